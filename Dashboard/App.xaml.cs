/*
 * Creates the application, loads its XAML once with Window1.xaml as the startup page, and runs the
 * message loop.
 */
namespace Dashboard {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    /// <summary>
    /// Application
    /// </summary>
    public partial class App : System.Windows.Application {        
        /// <summary>
        /// Set on the first InitializeComponent call so later calls return without loading the
        /// resources again.
        /// </summary>
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            
            #line 1 "..\..\app.xaml"
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
            System.Uri resourceLocater = new System.Uri("/IxmeLia;component/app.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\app.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main() {
            Dashboard.App app = new Dashboard.App();
            app.InitializeComponent();
            // Run comes after InitializeComponent so StartupUri is already set when the loop
            // starts.
            app.Run();
        }
    }
}
