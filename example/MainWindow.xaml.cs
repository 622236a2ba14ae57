using System;
using System.Windows;

namespace Installer.CustomControl.Example{
    /// <summary>
    /// One window showing each control of Installer.CustomControl. It starts itself from Main.
    /// </summary>
    public partial class MainWindow : Window{
        [STAThread]
        public static void Main(){
            new Application().Run(new MainWindow());
        }

        public MainWindow(){
            InitializeComponent();
        }

        /// <summary>
        /// Handles the bubbling CCIBWSClick of all three caption buttons; the raising button is the
        /// event's source.
        /// </summary>
        private void CaptionButton_Click(object sender, RoutedEventArgs e){
            if(e.Source == MinimiseButton){
                WindowState = WindowState.Minimized;
            }else if(e.Source == MaximiseButton){
                WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
            }else if(e.Source == CloseButton){
                Close();
            }
        }

        /// <summary>
        /// Keeps the maximise button's selected look while the window is maximised, however it
        /// got there.
        /// </summary>
        private void Window_StateChanged(object sender, EventArgs e){
            MaximiseButton.CCIBWSIsCheckedThis = WindowState == WindowState.Maximized;
        }

        private void Button_Click(object sender, RoutedEventArgs e){
            ClickedText.Text = e.Source.GetType().Name + " raised " + e.RoutedEvent.Name;
        }
    }
}
