/*
 * Implements a two-state image button: a Normal and a Focus image and background are copied into
 * the live CCTwoIBContentImage and CCTwoIBContentBackground properties as the pointer and keyboard
 * focus come and go. Mouse enter and got-focus apply the Focus pair, mouse leave and lost-focus
 * apply the Normal pair, and mouse up raises the bubbling CCTwoIBClick event. There is no pressed
 * or checked look.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Installer.CustomControl{
    public class CCTwoImageButton : Control{
        public static readonly DependencyProperty CCTwoIBBackgroundCornerRadiusProperty = DependencyProperty.Register("CCTwoIBBackgroundCornerRadius", typeof(CornerRadius), typeof(CCTwoImageButton),new PropertyMetadata(new CornerRadius(2)));
        [Description("背景圆角角度")]
        public CornerRadius CCTwoIBBackgroundCornerRadius{
            get { return (CornerRadius)GetValue(CCTwoIBBackgroundCornerRadiusProperty); }
            set { SetValue(CCTwoIBBackgroundCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Live background. It keeps its Transparent default until the first enter, leave or focus
        /// change copies a Normal or Focus value in.
        /// </summary>
        public static readonly DependencyProperty CCTwoIBContentBackgroundProperty = DependencyProperty.Register("CCTwoIBContentBackground", typeof(Brush), typeof(CCTwoImageButton),new PropertyMetadata(Brushes.Transparent));
        [Description("当前背景色")]
        public Brush CCTwoIBContentBackground{
            get { return (Brush)GetValue(CCTwoIBContentBackgroundProperty); }
            set { SetValue(CCTwoIBContentBackgroundProperty, value); }
        }

        public static readonly DependencyProperty CCTwoIBNormalBackgroundProperty = DependencyProperty.Register("CCTwoIBNormalBackground", typeof(Brush), typeof(CCTwoImageButton),new PropertyMetadata(Brushes.Transparent));
        [Description("默认背景色")]
        public Brush CCTwoIBNormalBackground{
            get { return (Brush)GetValue(CCTwoIBNormalBackgroundProperty); }
            set { SetValue(CCTwoIBNormalBackgroundProperty, value); }
        }

        /// <summary>
        /// This default brush is one instance, shared by every button that does not set its own.
        /// </summary>
        public static readonly DependencyProperty CCTwoIBFocusBackgroundProperty = DependencyProperty.Register("CCTwoIBFocusBackground", typeof(Brush), typeof(CCTwoImageButton),new PropertyMetadata(new SolidColorBrush(Color.FromRgb(113, 113, 126))));
        [Description("焦点背景色")]
        public Brush CCTwoIBFocusBackground{
            get { return (Brush)GetValue(CCTwoIBFocusBackgroundProperty); }
            set { SetValue(CCTwoIBFocusBackgroundProperty, value); }
        }

        /// <summary>
        /// Live image with no default, so it stays null until the first state change, even when
        /// CCTwoIBNormalImage is set.
        /// </summary>
        public static readonly DependencyProperty CCTwoIBContentImageProperty = DependencyProperty.Register("CCTwoIBContentImage", typeof(ImageSource), typeof(CCTwoImageButton));
        [Description("当前图片")]
        public ImageSource CCTwoIBContentImage{
            get { return (ImageSource)GetValue(CCTwoIBContentImageProperty); }
            set { SetValue(CCTwoIBContentImageProperty, value); }
        }

        public static readonly DependencyProperty CCTwoIBNormalImageProperty = DependencyProperty.Register("CCTwoIBNormalImage", typeof(ImageSource), typeof(CCTwoImageButton));
        [Description("默认图片")]
        public ImageSource CCTwoIBNormalImage{
            get { return (ImageSource)GetValue(CCTwoIBNormalImageProperty); }
            set { SetValue(CCTwoIBNormalImageProperty, value); }
        }

        public static readonly DependencyProperty CCTwoIBFocusImageProperty = DependencyProperty.Register("CCTwoIBFocusImage", typeof(ImageSource), typeof(CCTwoImageButton));
        [Description("焦点图片")]
        public ImageSource CCTwoIBFocusImage{
            get { return (ImageSource)GetValue(CCTwoIBFocusImageProperty); }
            set { SetValue(CCTwoIBFocusImageProperty, value); }
        }


        /// <summary>
        /// Overriding DefaultStyleKey makes WPF apply the theme style keyed by this type.
        /// </summary>
        static CCTwoImageButton(){
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCTwoImageButton), new FrameworkPropertyMetadata(typeof(CCTwoImageButton)));
        }
        protected override void OnGotFocus(RoutedEventArgs e){
            base.OnGotFocus(e);
            CCTwoIBContentImage = CCTwoIBFocusImage;
            CCTwoIBContentBackground = CCTwoIBFocusBackground;
        }
        /// <summary>
        /// Restores the Normal pair regardless of the pointer, so tabbing away while hovering drops
        /// the hover look until the mouse re-enters.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e){
            base.OnLostFocus(e);
            CCTwoIBContentImage = CCTwoIBNormalImage;
            CCTwoIBContentBackground = CCTwoIBNormalBackground;
        }

        /// <summary>
        /// Bubble routing lets an ancestor handle clicks from several buttons with one handler.
        /// </summary>
        public static readonly RoutedEvent CCTwoIBClickEvent = EventManager.RegisterRoutedEvent("CCTwoIBClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CCTwoImageButton));
        [Description("点击事件")]
        public event RoutedEventHandler CCTwoIBClick{
            add { AddHandler(CCTwoIBClickEvent, value); }
            remove { RemoveHandler(CCTwoIBClickEvent, value); }
        }

        protected virtual void OnCCTwoIBClick(){
            RoutedEventArgs args = new RoutedEventArgs(CCTwoIBClickEvent);
            RaiseEvent(args);
        }

        protected override void OnMouseEnter(MouseEventArgs e){
            CCTwoIBContentImage = CCTwoIBFocusImage;
            CCTwoIBContentBackground = CCTwoIBFocusBackground;
        }

        /// <summary>
        /// Restores the Normal pair even if the button still has keyboard focus, so the focus look
        /// is lost until focus leaves and returns.
        /// </summary>
        protected override void OnMouseLeave(MouseEventArgs e){
            CCTwoIBContentImage = CCTwoIBNormalImage;
            CCTwoIBContentBackground = CCTwoIBNormalBackground;
        }

        /// <summary>
        /// Handling the press stops the bubbling MouseDown from reaching ancestors; nothing visual
        /// changes on press.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e){
            e.Handled = true;
        }

        /// <summary>
        /// Raises CCTwoIBClick on every mouse-up that reaches the control, for any mouse button and
        /// whether or not the press started here.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs e){
            OnCCTwoIBClick();
            e.Handled = true;
        }
    }
}
