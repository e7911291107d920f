namespace USB_Protector {
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        internal USB_Protector.MainWindow MainWind;
        
        internal System.Windows.Controls.Label LabelClose;
        
        internal System.Windows.Controls.Label LabelMinimise;
        
        internal System.Windows.Controls.Image ImageSecurity;
        
        internal System.Windows.Controls.Label label1;
        
        internal System.Windows.Controls.Label LabelStatus;
        
        internal System.Windows.Controls.Label LabelStatusDescription;
        
        internal System.Windows.Controls.Button ButtonScan;
        
        internal System.Windows.Controls.Button ButtonAnalyse;
        
        internal System.Windows.Controls.Button ButtonAbout;
        
        internal System.Windows.Controls.Grid grid1;
        
        internal System.Windows.Controls.ListView listView1;
        
        internal System.Windows.Controls.Button ButtonDelete;
        
        internal System.Windows.Controls.Button ButtonUnhide;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/USB Protector;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\mainwindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.MainWind = ((USB_Protector.MainWindow)(target));
            
            #line 8 "..\..\mainwindow.xaml"
            this.MainWind.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.Window_MouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 8 "..\..\mainwindow.xaml"
            this.MainWind.Activated += new System.EventHandler(this.MainWind_Activated);
            
            #line default
            #line hidden
            
            #line 8 "..\..\mainwindow.xaml"
            this.MainWind.Deactivated += new System.EventHandler(this.MainWind_Deactivated);
            
            #line default
            #line hidden
            return;
            case 2:
            this.LabelClose = ((System.Windows.Controls.Label)(target));
            
            #line 89 "..\..\mainwindow.xaml"
            this.LabelClose.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.label1_MouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 89 "..\..\mainwindow.xaml"
            this.LabelClose.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LabelClose_MouseEnter);
            
            #line default
            #line hidden
            
            #line 89 "..\..\mainwindow.xaml"
            this.LabelClose.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LabelClose_MouseLeave);
            
            #line default
            #line hidden
            return;
            case 3:
            this.LabelMinimise = ((System.Windows.Controls.Label)(target));
            
            #line 95 "..\..\mainwindow.xaml"
            this.LabelMinimise.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.LabelMinimise_MouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 95 "..\..\mainwindow.xaml"
            this.LabelMinimise.MouseLeave += new System.Windows.Input.MouseEventHandler(this.LabelMinimise_MouseLeave);
            
            #line default
            #line hidden
            
            #line 95 "..\..\mainwindow.xaml"
            this.LabelMinimise.MouseEnter += new System.Windows.Input.MouseEventHandler(this.LabelMinimise_MouseEnter);
            
            #line default
            #line hidden
            return;
            case 4:
            this.ImageSecurity = ((System.Windows.Controls.Image)(target));
            return;
            case 5:
            this.label1 = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.LabelStatus = ((System.Windows.Controls.Label)(target));
            return;
            case 7:
            this.LabelStatusDescription = ((System.Windows.Controls.Label)(target));
            return;
            case 8:
            this.ButtonScan = ((System.Windows.Controls.Button)(target));
            
            #line 190 "..\..\mainwindow.xaml"
            this.ButtonScan.Click += new System.Windows.RoutedEventHandler(this.ButtonScan_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            this.ButtonAnalyse = ((System.Windows.Controls.Button)(target));
            
            #line 191 "..\..\mainwindow.xaml"
            this.ButtonAnalyse.Click += new System.Windows.RoutedEventHandler(this.ButtonAnalyse_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            this.ButtonAbout = ((System.Windows.Controls.Button)(target));
            
            #line 199 "..\..\mainwindow.xaml"
            this.ButtonAbout.Click += new System.Windows.RoutedEventHandler(this.ButtonAbout_Click);
            
            #line default
            #line hidden
            return;
            case 11:
            this.grid1 = ((System.Windows.Controls.Grid)(target));
            return;
            case 12:
            this.listView1 = ((System.Windows.Controls.ListView)(target));
            return;
            case 13:
            this.ButtonDelete = ((System.Windows.Controls.Button)(target));
            
            #line 216 "..\..\mainwindow.xaml"
            this.ButtonDelete.Click += new System.Windows.RoutedEventHandler(this.ButtonDelete_Click);
            
            #line default
            #line hidden
            return;
            case 14:
            this.ButtonUnhide = ((System.Windows.Controls.Button)(target));
            
            #line 219 "..\..\mainwindow.xaml"
            this.ButtonUnhide.Click += new System.Windows.RoutedEventHandler(this.ButtonUnhide_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
