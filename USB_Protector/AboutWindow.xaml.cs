namespace USB_Protector {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// AboutWindow
    /// </summary>
    public partial class AboutWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        internal AboutWindow MessageWind;
        internal System.Windows.Controls.Label labelClose;
        private bool _contentLoaded;
        public AboutWindow() {
            this.InitializeComponent();
            this.Topmost = true;
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
        }
        private void MessageWind_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            DragMove();
        }
        private void labelClose_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            labelClose.Foreground = System.Windows.Media.Brushes.Red;
        }
        private void labelClose_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            labelClose.Foreground = Brushes.LightGray;
        }
        private void labelClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            MessageWind.Close();
        }
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/USB Protector;component/aboutwindow.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MessageWind = ((USB_Protector.AboutWindow)(target));
            
            #line 8 "..\..\aboutwindow.xaml"
            this.MessageWind.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.MessageWind_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            case 2:
            this.labelClose = ((System.Windows.Controls.Label)(target));
            
            #line 101 "..\..\aboutwindow.xaml"
            this.labelClose.MouseEnter += new System.Windows.Input.MouseEventHandler(this.labelClose_MouseEnter);
            
            #line default
            #line hidden
            
            #line 101 "..\..\aboutwindow.xaml"
            this.labelClose.MouseLeave += new System.Windows.Input.MouseEventHandler(this.labelClose_MouseLeave);
            
            #line default
            #line hidden
            
            #line 101 "..\..\aboutwindow.xaml"
            this.labelClose.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.labelClose_MouseLeftButtonDown);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
