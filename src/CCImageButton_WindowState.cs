/*
 * Implements an image button whose visible state is held in three live Content properties (image,
 * background, opacity). The handlers overwrite these by copying from the Normal, Focus or Down
 * sets as the pointer, keyboard focus and checked flag change. Mouse enter and got-focus copy the
 * Focus set. Mouse leave and lost-focus copy the checked look when CCIBWSIsCheckedThis is true and
 * the Normal set otherwise, and mouse up raises the bubbling CCIBWSClick event. Because values are
 * copied rather than bound, a later change to a Normal, Focus or Down property takes effect only
 * at the next state change.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Installer.CustomControl{
    public class CCImageButton_WindowState : Control{
        /// <summary>
        /// Changing this flag runs CCIBWSIsCheckedThisPropertyChanged, which at once swaps the
        /// Content properties to the checked or normal look. WPF skips the callback when the new
        /// value equals the old one, so setting false on a fresh control (default false) leaves the
        /// Content properties untouched.
        /// </summary>
        public static readonly DependencyProperty CCIBWSIsCheckedThisProperty = DependencyProperty.Register("CCIBWSIsCheckedThis", typeof(bool), typeof(CCImageButton_WindowState),new PropertyMetadata(false, CCIBWSIsCheckedThisPropertyChanged));
        [Description("是否保持选中当前按钮")]
        public bool CCIBWSIsCheckedThis{
            get { return (bool)GetValue(CCIBWSIsCheckedThisProperty); }
            set { SetValue(CCIBWSIsCheckedThisProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSBackgroundCornerRadiusProperty = DependencyProperty.Register("CCIBWSBackgroundCornerRadius", typeof(CornerRadius), typeof(CCImageButton_WindowState),new PropertyMetadata(new CornerRadius(2)));
        [Description("背景圆角角度")]
        public CornerRadius CCIBWSBackgroundCornerRadius{
            get { return (CornerRadius)GetValue(CCIBWSBackgroundCornerRadiusProperty); }
            set { SetValue(CCIBWSBackgroundCornerRadiusProperty, value); }
        }

        /// <summary>
        /// Live background that the handlers overwrite. Until the first state change it keeps its
        /// Transparent default rather than CCIBWSNormalBackground, so a Normal value set alone
        /// takes effect only after a leave, lost-focus or checked change.
        /// </summary>
        public static readonly DependencyProperty CCIBWSContentBackgroundProperty = DependencyProperty.Register("CCIBWSContentBackground", typeof(Brush), typeof(CCImageButton_WindowState),new PropertyMetadata(Brushes.Transparent));
        [Description("当前背景色")]
        public Brush CCIBWSContentBackground{
            get { return (Brush)GetValue(CCIBWSContentBackgroundProperty); }
            set { SetValue(CCIBWSContentBackgroundProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSNormalBackgroundProperty = DependencyProperty.Register("CCIBWSNormalBackground", typeof(Brush), typeof(CCImageButton_WindowState),new PropertyMetadata(Brushes.Transparent));
        [Description("默认背景色")]
        public Brush CCIBWSNormalBackground{
            get { return (Brush)GetValue(CCIBWSNormalBackgroundProperty); }
            set { SetValue(CCIBWSNormalBackgroundProperty, value); }
        }

        /// <summary>
        /// The default brush is one instance, created at type initialization and shared as the
        /// default by every button that does not set its own.
        /// </summary>
        public static readonly DependencyProperty CCIBWSFocusBackgroundProperty = DependencyProperty.Register("CCIBWSFocusBackground", typeof(Brush), typeof(CCImageButton_WindowState),new PropertyMetadata(new SolidColorBrush(Color.FromRgb(238, 44, 44))));
        [Description("焦点背景色")]
        public Brush CCIBWSFocusBackground{
            get { return (Brush)GetValue(CCIBWSFocusBackgroundProperty); }
            set { SetValue(CCIBWSFocusBackgroundProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSDownBackgroundProperty = DependencyProperty.Register("CCIBWSDownBackground", typeof(Brush), typeof(CCImageButton_WindowState),new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 0, 0))));
        [Description("按下背景色")]
        public Brush CCIBWSDownBackground{
            get { return (Brush)GetValue(CCIBWSDownBackgroundProperty); }
            set { SetValue(CCIBWSDownBackgroundProperty, value); }
        }

        /// <summary>
        /// Live opacity, copied from the Normal, Focus or Down opacity; all four default to 1.0, so
        /// opacity changes only if a caller sets one of the sources.
        /// </summary>
        public static readonly DependencyProperty CCIBWSContentOpacityProperty = DependencyProperty.Register("CCIBWSContentOpacity", typeof(Double), typeof(CCImageButton_WindowState),new PropertyMetadata(1.0));
        [Description("当前透明度")]
        public Double CCIBWSContentOpacity{
            get { return (Double)GetValue(CCIBWSContentOpacityProperty); }
            set { SetValue(CCIBWSContentOpacityProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSNormalOpacityProperty = DependencyProperty.Register("CCIBWSNormalOpacity", typeof(Double), typeof(CCImageButton_WindowState),new PropertyMetadata(1.0));
        [Description("默认透明度")]
        public Double CCIBWSNormalOpacity{
            get { return (Double)GetValue(CCIBWSNormalOpacityProperty); }
            set { SetValue(CCIBWSNormalOpacityProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSFocusOpacityProperty = DependencyProperty.Register("CCIBWSFocusOpacity", typeof(Double), typeof(CCImageButton_WindowState),new PropertyMetadata(1.0));
        [Description("焦点透明度")]
        public Double CCIBWSFocusOpacity{
            get { return (Double)GetValue(CCIBWSFocusOpacityProperty); }
            set { SetValue(CCIBWSFocusOpacityProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSDownOpacityProperty = DependencyProperty.Register("CCIBWSDownOpacity", typeof(Double), typeof(CCImageButton_WindowState),new PropertyMetadata(1.0));
        [Description("按下透明度")]
        public Double CCIBWSDownOpacity{
            get { return (Double)GetValue(CCIBWSDownOpacityProperty); }
            set { SetValue(CCIBWSDownOpacityProperty, value); }
        }

        /// <summary>
        /// Live image with no registered default, so it is null until a state change copies
        /// CCIBWSNormalImage or CCIBWSFocusImage into it.
        /// </summary>
        public static readonly DependencyProperty CCIBWSContentImageProperty = DependencyProperty.Register("CCIBWSContentImage", typeof(ImageSource), typeof(CCImageButton_WindowState));
        [Description("当前图片")]
        public ImageSource CCIBWSContentImage{
            get { return (ImageSource)GetValue(CCIBWSContentImageProperty); }
            set { SetValue(CCIBWSContentImageProperty, value); }
        }

        public static readonly DependencyProperty CCIBWSNormalImageProperty = DependencyProperty.Register("CCIBWSNormalImage", typeof(ImageSource), typeof(CCImageButton_WindowState));
        [Description("默认图片")]
        public ImageSource CCIBWSNormalImage{
            get { return (ImageSource)GetValue(CCIBWSNormalImageProperty); }
            set { SetValue(CCIBWSNormalImageProperty, value); }
        }

        /// <summary>
        /// Serves both the hover/focus look and the checked look; the Down set supplies only
        /// background and opacity.
        /// </summary>
        public static readonly DependencyProperty CCIBWSFocusImageProperty = DependencyProperty.Register("CCIBWSFocusImage", typeof(ImageSource), typeof(CCImageButton_WindowState));
        [Description("焦点图片")]
        public ImageSource CCIBWSFocusImage{
            get { return (ImageSource)GetValue(CCIBWSFocusImageProperty); }
            set { SetValue(CCIBWSFocusImageProperty, value); }
        }


        /// <summary>
        /// Overriding DefaultStyleKey makes WPF look up the theme style keyed by this type instead
        /// of the plain Control style.
        /// </summary>
        static CCImageButton_WindowState(){
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCImageButton_WindowState), new FrameworkPropertyMetadata(typeof(CCImageButton_WindowState)));
        }
        /// <summary>
        /// Copies values at the moment the flag changes. If XAML sets CCIBWSIsCheckedThis to True
        /// before CCIBWSFocusImage, CCIBWSContentImage receives the still-null focus image and
        /// keeps it until the next leave or lost-focus. The as-cast yields null for anything that
        /// is not a boolean, and the null check skips that case.
        /// </summary>
        public static void CCIBWSIsCheckedThisPropertyChanged(object sender, DependencyPropertyChangedEventArgs args){
            CCImageButton_WindowState button = sender as CCImageButton_WindowState;
            bool? isChecked = args.NewValue as bool?;
            if(isChecked != null){
                // The checked look pairs the Focus image with the Down background and opacity;
                // there is no separate Down image. OnLostFocus and OnMouseLeave apply the same
                // combination, so change all three places together.
                if((bool)isChecked){
                    button.CCIBWSContentImage = button.CCIBWSFocusImage;
                    button.CCIBWSContentBackground = button.CCIBWSDownBackground;
                    button.CCIBWSContentOpacity = button.CCIBWSDownOpacity;
                }else{
                    button.CCIBWSContentImage = button.CCIBWSNormalImage;
                    button.CCIBWSContentBackground = button.CCIBWSNormalBackground;
                    button.CCIBWSContentOpacity = button.CCIBWSNormalOpacity;
                }
            }
        }

        /// <summary>
        /// Keyboard focus shows the hover look even when the button is checked; the checked look
        /// returns only on lost-focus or mouse leave.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e){
            base.OnGotFocus(e);
            CCIBWSContentImage = CCIBWSFocusImage;
            CCIBWSContentBackground = CCIBWSFocusBackground;
            CCIBWSContentOpacity = CCIBWSFocusOpacity;
        }
        /// <summary>
        /// Does not look at the pointer position, so losing focus while the pointer is still over
        /// the button drops the hover look until the mouse re-enters.
        /// </summary>
        protected override void OnLostFocus(RoutedEventArgs e){
            base.OnLostFocus(e);
            if(CCIBWSIsCheckedThis){
                CCIBWSContentImage = CCIBWSFocusImage;
                CCIBWSContentBackground = CCIBWSDownBackground;
                CCIBWSContentOpacity = CCIBWSDownOpacity;
            }else{
                CCIBWSContentImage = CCIBWSNormalImage;
                CCIBWSContentBackground = CCIBWSNormalBackground;
                CCIBWSContentOpacity = CCIBWSNormalOpacity;
            }
        }

        /// <summary>
        /// Registered with Bubble routing, so an ancestor can handle clicks from many buttons with
        /// one handler and tell them apart by the event source.
        /// </summary>
        public static readonly RoutedEvent CCIBWSClickEvent = EventManager.RegisterRoutedEvent("CCIBWSClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CCImageButton_WindowState));
        [Description("点击事件")]
        public event RoutedEventHandler CCIBWSClick{
            add { AddHandler(CCIBWSClickEvent, value); }
            remove { RemoveHandler(CCIBWSClickEvent, value); }
        }

        /// <summary>
        /// Virtual so a subclass can run code around raising CCIBWSClick. The args carry only the
        /// event, so handlers identify the button through routing.
        /// </summary>
        protected virtual void OnCCIBWSClick(){
            RoutedEventArgs args = new RoutedEventArgs(CCIBWSClickEvent);
            RaiseEvent(args);
        }
        /// <summary>
        /// While the pointer is over the button, hover wins over the checked look, replacing the
        /// Down background with the Focus background.
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e){
            CCIBWSContentImage = CCIBWSFocusImage;
            CCIBWSContentBackground = CCIBWSFocusBackground;
            CCIBWSContentOpacity = CCIBWSFocusOpacity;
        }
        protected override void OnMouseLeave(MouseEventArgs e){
            // Leaving restores the checked look if checked, or the normal look otherwise.
            if(!CCIBWSIsCheckedThis){
                CCIBWSContentImage = CCIBWSNormalImage;
                CCIBWSContentBackground = CCIBWSNormalBackground;
                CCIBWSContentOpacity = CCIBWSNormalOpacity;
            }else{
                CCIBWSContentImage = CCIBWSFocusImage;
                CCIBWSContentBackground = CCIBWSDownBackground;
                CCIBWSContentOpacity = CCIBWSDownOpacity;
            }
        }
        /// <summary>
        /// Changes only background and opacity and leaves the current image. Marking the event
        /// handled stops the bubbling MouseDown from reaching ancestor handlers that do not opt in
        /// to handled events.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e){
            CCIBWSContentBackground = CCIBWSDownBackground;
            CCIBWSContentOpacity = CCIBWSDownOpacity;
            e.Handled = true;
        }
        /// <summary>
        /// Raises CCIBWSClick on every mouse-up that reaches the control, for any mouse button.
        /// When checked, it keeps the Down background and opacity from mouse down instead of
        /// returning to the Focus pair.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs e){
            if(!CCIBWSIsCheckedThis){
                CCIBWSContentBackground = CCIBWSFocusBackground;
                CCIBWSContentOpacity = CCIBWSFocusOpacity;
            }
            OnCCIBWSClick();
            e.Handled = true;
        }
    }
}
