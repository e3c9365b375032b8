/*
 * Backs the web services page: it adds the shared NavMenu to its grid and wires four buttons. The
 * browse and run buttons go to Utility.LaunchApplication with the sample folder and its
 * executable. The C# and VB buttons go to Utility.LaunchExpress with a language value and a
 * solution path.
 */
namespace Dashboard {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Dashboard.controls;


    /// <summary>
    /// Interaction logic for WebServices.xaml
    /// </summary>
    public partial class WebServices : Page {

        private NavMenu _navMenu;

        public WebServices() {
            // Creates mainGrid and the four buttons used by the following lines, so it must run
            // first.
            InitializeComponent();
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            webServiceBrowse.Click += new RoutedEventHandler(webServiceBrowse_Click);
            webServiceRunApp.Click += new RoutedEventHandler(webServiceRunApp_Click);
            webServiceCS.Click += new RoutedEventHandler(webServiceCS_Click);
            webServiceVB.Click += new RoutedEventHandler(webServiceVB_Click);
        }

        private void webServiceVB_Click(object sender, RoutedEventArgs e) {
            // The two solution paths differ only in the vb or vcs folder; the solution file name
            // is the same.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Web Services\Samples\vb\EVRITRO.DevKit.WebServicesDemo.sln");
        }

        private void webServiceCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Web Services\Samples\vcs\EVRITRO.DevKit.WebServicesDemo.sln");
        }

        private void webServiceRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Web Services\Binaries\EVRITRO.DevKit.WebServicesDemo.exe");
        }

        private void webServiceBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Web Services");
        }
    }
}
