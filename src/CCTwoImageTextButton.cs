/*
 * Implements a button that shows text over one of two background images. It switches between them
 * by flipping two Visibility properties rather than by copying an image: the Normal one starts
 * Visible and the Focus one Collapsed. Each hover or focus change flips both flags together and
 * copies the matching text brush into CCTITBForeground. Mouse enter and got-focus select the Focus
 * side, mouse leave and lost-focus the Normal side, and mouse up raises the bubbling CCTITBClick
 * event. Only the two visibility properties and CCTITBForeground are changed by the code; sizes,
 * text, font size and opacity are plain settings.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Installer.CustomControl{
    public class CCTwoImageTextButton : Control{
        /// <summary>
        /// Image for the normal state. It pairs with CCTITBNormalWidth and CCTITBNormalHeight,
        /// which have no registered default and so start at 0.0.
        /// </summary>
        public static readonly DependencyProperty CCTITBNormalBackgroundProperty = DependencyProperty.Register("CCTITBNormalBackground", typeof(ImageSource), typeof(CCTwoImageTextButton));
        [Description("默认背景")]
        public ImageSource CCTITBNormalBackground{
            get { return (ImageSource)GetValue(CCTITBNormalBackgroundProperty); }
            set { SetValue(CCTITBNormalBackgroundProperty, value); }
        }

        public static readonly DependencyProperty CCTITBNormalWidthProperty = DependencyProperty.Register("CCTITBNormalWidth", typeof(double), typeof(CCTwoImageTextButton));
        [Description("默认背景宽度")]
        public double CCTITBNormalWidth{
            get { return (double)GetValue(CCTITBNormalWidthProperty); }
            set { SetValue(CCTITBNormalWidthProperty, value); }
        }

        public static readonly DependencyProperty CCTITBNormalHeightProperty = DependencyProperty.Register("CCTITBNormalHeight", typeof(double), typeof(CCTwoImageTextButton));
        [Description("默认背景高度")]
        public double CCTITBNormalHeight{
            get { return (double)GetValue(CCTITBNormalHeightProperty); }
            set { SetValue(CCTITBNormalHeightProperty, value); }
        }

        /// <summary>
        /// Starts Visible while CCTITBFocusVisibility starts Collapsed. The handlers always set the
        /// two to opposite values, so exactly one is Visible unless a caller sets them directly.
        /// </summary>
        public static readonly DependencyProperty CCTITBNormalVisibilityProperty = DependencyProperty.Register("CCTITBNormalVisibility", typeof(Visibility), typeof(CCTwoImageTextButton),new PropertyMetadata(Visibility.Visible));
        [Description("默认背景是否可见")]
        public Visibility CCTITBNormalVisibility{
            get { return (Visibility)GetValue(CCTITBNormalVisibilityProperty); }
            set { SetValue(CCTITBNormalVisibilityProperty, value); }
        }

        public static readonly DependencyProperty CCTITBFocusBackgroundProperty = DependencyProperty.Register("CCTITBFocusBackground", typeof(ImageSource), typeof(CCTwoImageTextButton));
        [Description("焦点背景")]
        public ImageSource CCTITBFocusBackground{
            get { return (ImageSource)GetValue(CCTITBFocusBackgroundProperty); }
            set { SetValue(CCTITBFocusBackgroundProperty, value); }
        }

        public static readonly DependencyProperty CCTITBFocusWidthProperty = DependencyProperty.Register("CCTITBFocusWidth", typeof(double), typeof(CCTwoImageTextButton));
        [Description("焦点背景宽度")]
        public double CCTITBFocusWidth{
            get { return (double)GetValue(CCTITBFocusWidthProperty); }
            set { SetValue(CCTITBFocusWidthProperty, value); }
        }

        public static readonly DependencyProperty CCTITBFocusHeightProperty = DependencyProperty.Register("CCTITBFocusHeight", typeof(double), typeof(CCTwoImageTextButton));
        [Description("焦点背景高度")]
        public double CCTITBFocusHeight{
            get { return (double)GetValue(CCTITBFocusHeightProperty); }
            set { SetValue(CCTITBFocusHeightProperty, value); }
        }

        /// <summary>
        /// Collapsed by default so that, before any hover or focus, the initial state matches the
        /// Normal side.
        /// </summary>
        public static readonly DependencyProperty CCTITBFocusVisibilityProperty = DependencyProperty.Register("CCTITBFocusVisibility", typeof(Visibility), typeof(CCTwoImageTextButton),new PropertyMetadata(Visibility.Collapsed));
        [Description("焦点背景是否可见")]
        public Visibility CCTITBFocusVisibility{
            get { return (Visibility)GetValue(CCTITBFocusVisibilityProperty); }
            set { SetValue(CCTITBFocusVisibilityProperty, value); }
        }

        public static readonly DependencyProperty CCTITBTextProperty = DependencyProperty.Register("CCTITBText", typeof(string), typeof(CCTwoImageTextButton));
        [Description("文本")]
        public string CCTITBText{
            get { return (string)GetValue(CCTITBTextProperty); }
            set { SetValue(CCTITBTextProperty, value); }
        }

        /// <summary>
        /// Live text brush with no registered default, so it is null until the first enter, leave
        /// or focus change copies CCTITBNormalForeground or CCTITBFocusForeground into it.
        /// </summary>
        public static readonly DependencyProperty CCTITBForegroundProperty = DependencyProperty.Register("CCTITBForeground", typeof(Brush), typeof(CCTwoImageTextButton));
        [Description("当前文本颜色")]
        public Brush CCTITBForeground{
            get { return (Brush)GetValue(CCTITBForegroundProperty); }
            set { SetValue(CCTITBForegroundProperty, value); }
        }

        public static readonly DependencyProperty CCTITBNormalForegroundProperty = DependencyProperty.Register("CCTITBNormalForeground", typeof(Brush), typeof(CCTwoImageTextButton));
        [Description("默认文本颜色")]
        public Brush CCTITBNormalForeground{
            get { return (Brush)GetValue(CCTITBNormalForegroundProperty); }
            set { SetValue(CCTITBNormalForegroundProperty, value); }
        }

        public static readonly DependencyProperty CCTITBFocusForegroundProperty = DependencyProperty.Register("CCTITBFocusForeground", typeof(Brush), typeof(CCTwoImageTextButton));
        [Description("焦点文本颜色")]
        public Brush CCTITBFocusForeground{
            get { return (Brush)GetValue(CCTITBFocusForegroundProperty); }
            set { SetValue(CCTITBFocusForegroundProperty, value); }
        }

        /// <summary>
        /// Defaults to 14 device-independent units. The d suffix makes the literal a double, which
        /// the property type requires because WPF rejects a default whose type does not match.
        /// </summary>
        public static readonly DependencyProperty CCTITBFontSizeProperty = DependencyProperty.Register("CCTITBFontSize", typeof(double), typeof(CCTwoImageTextButton),new PropertyMetadata(14d));
        [Description("文本字号")]
        public double CCTITBFontSize{
            get { return (double)GetValue(CCTITBFontSizeProperty); }
            set { SetValue(CCTITBFontSizeProperty, value); }
        }

        public static readonly DependencyProperty CCTITBFontOpacityProperty = DependencyProperty.Register("CCTITBFontOpacity", typeof(double), typeof(CCTwoImageTextButton),new PropertyMetadata(1.0));
        [Description("文本透明度")]
        public double CCTITBFontOpacity{
            get { return (double)GetValue(CCTITBFontOpacityProperty); }
            set { SetValue(CCTITBFontOpacityProperty, value); }
        }

        /// <summary>
        /// Overriding DefaultStyleKey makes WPF apply the theme style keyed by this type.
        /// </summary>
        static CCTwoImageTextButton(){
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCTwoImageTextButton), new FrameworkPropertyMetadata(typeof(CCTwoImageTextButton)));
        }
        /// <summary>
        /// Makes the same three assignments as OnMouseEnter; keep the two in step when changing the
        /// hover look.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e){
            base.OnGotFocus(e);
            CCTITBForeground = CCTITBFocusForeground;
            CCTITBNormalVisibility = Visibility.Collapsed;
            CCTITBFocusVisibility = Visibility.Visible;
        }
        /// <summary>
        /// Restores the Normal side without checking the pointer, so tabbing away while hovering
        /// drops the hover look until the mouse re-enters.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e){
            base.OnLostFocus(e);
            CCTITBForeground = CCTITBNormalForeground;
            CCTITBNormalVisibility = Visibility.Visible;
            CCTITBFocusVisibility = Visibility.Collapsed;
        }

        protected override void OnMouseEnter(MouseEventArgs e){
            CCTITBForeground = CCTITBFocusForeground;
            CCTITBNormalVisibility = Visibility.Collapsed;
            CCTITBFocusVisibility = Visibility.Visible;
        }

        /// <summary>
        /// Restores the Normal side even while the button keeps keyboard focus.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e){
            CCTITBForeground = CCTITBNormalForeground;
            CCTITBNormalVisibility = Visibility.Visible;
            CCTITBFocusVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Handling the press stops the bubbling MouseDown from reaching ancestors; the look does
        /// not change on press.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e){
            e.Handled = true;
        }

        /// <summary>
        /// Raises CCTITBClick on every mouse-up that reaches the control, for any mouse button and
        /// whether or not the press began here.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs e){
            OnCCTITBClick();
            e.Handled = true;
        }

        /// <summary>
        /// Bubble routing lets an ancestor handle clicks from several of these buttons with one
        /// handler.
        /// </summary>
        public static readonly RoutedEvent CCTITBClickEvent = EventManager.RegisterRoutedEvent("CCTITBClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CCTwoImageTextButton));
        [Description("点击事件")]
        public event RoutedEventHandler CCTITBClick{
            add { AddHandler(CCTITBClickEvent, value); }
            remove { RemoveHandler(CCTITBClickEvent, value); }
        }

        /// <summary>
        /// Virtual so a subclass can add work around raising CCTITBClick.
        /// </summary>
        protected virtual void OnCCTITBClick(){
            RoutedEventArgs args=new RoutedEventArgs(CCTITBClickEvent);
            RaiseEvent(args);
        }
    }
}
