/*
 * Backs the utilities page: after adding the shared NavMenu to its grid, it wires sixteen buttons,
 * four each for picture acquisition, power management, telephony and desktop search samples. In
 * every group the browse button hands the sample folder to Utility.LaunchApplication, and the run
 * button hands it a prebuilt executable. The C# and VB buttons hand Utility.LaunchExpress a
 * language value and a solution path. Paths are relative and resolved by Utility. No handler
 * catches exceptions, so a launch failure propagates out of the click handler.
 */
namespace Dashboard {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Dashboard.controls;


    /// <summary>
    /// Interaction logic for Utilities.xaml
    /// </summary>
    public partial class Utilities : Page {
        
        /// <summary>
        /// Kept for the page's lifetime, though the constructor is its only user.
        /// </summary>
        private NavMenu _navMenu;

        public Utilities() {
            // Assigns mainGrid and every named button, so it has to run before the menu is added
            // and the handlers are wired.
            InitializeComponent();
            // The menu gets this page as its argument and is appended to mainGrid after the
            // children declared in markup.
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            //Set events
            pictureBrowse.Click += new RoutedEventHandler(pictureBrowse_Click);
            // These picture buttons share control and handler names with the samples page, but
            // they belong to this class and open a different sample folder.
            pictureRunApp.Click += new RoutedEventHandler(pictureRunApp_Click);
            pictureCS.Click += new RoutedEventHandler(pictureCS_Click);
            pictureVB.Click += new RoutedEventHandler(pictureVB_Click);
            powerBrowse.Click += new RoutedEventHandler(powerBrowse_Click);
            powerRunApp.Click += new RoutedEventHandler(powerRunApp_Click);
            powerCS.Click += new RoutedEventHandler(powerCS_Click);
            powerVB.Click += new RoutedEventHandler(powerVB_Click);
            telephonyBrowse.Click += new RoutedEventHandler(telephonyBrowse_Click);
            telephonyRunApp.Click += new RoutedEventHandler(telephonyRunApp_Click);
            telephonyCS.Click += new RoutedEventHandler(telephonyCS_Click);
            telephonyVB.Click += new RoutedEventHandler(telephonyVB_Click);
            searchBrowse.Click += new RoutedEventHandler(searchBrowse_Click);
            searchRunApp.Click += new RoutedEventHandler(searchRunApp_Click);
            searchCS.Click += new RoutedEventHandler(searchCS_Click);
            searchVB.Click += new RoutedEventHandler(searchVB_Click);
        }

        private void searchVB_Click(object sender, RoutedEventArgs e) {
            // This group's solutions live under Samples with upper-case VB and VCS folders, while
            // the telephony group uses lower-case vb and vcs folders.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Windows Desktop Search\Samples\VB\WindowsDesktopSearchApplication.sln");
        }

        private void searchCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Windows Desktop Search\Samples\VCS\WindowsDesktopSearchApplication.sln");
        }

        private void searchRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Windows Desktop Search\Binaries\DesktopSearchApplication.exe");
        }

        private void searchBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Windows Desktop Search");
        }

        private void telephonyVB_Click(object sender, RoutedEventArgs e) {
            // The VB and C# telephony solutions have different file names, so a change to one path
            // does not carry over to the other by swapping the folder alone.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\TelephonyAPI\Samples\vb\TapiSampleApplication.sln");
        }

        private void telephonyCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\TelephonyAPI\Samples\vcs\Telephony.sln");
        }

        private void telephonyRunApp_Click(object sender, RoutedEventArgs e) {
            // The run binary shares its base name with the VB solution, not with the C# one.
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\TelephonyAPI\Binaries\TapiSampleApplication.exe");
        }

        private void telephonyBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\TelephonyAPI");
        }

        private void powerVB_Click(object sender, RoutedEventArgs e) {
            // The power group follows the same layout as desktop search: Samples, then VB or VCS,
            // then one solution name for both languages.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Power Management\Samples\VB\PowerManagementApplication.sln");

        }

        private void powerCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Power Management\Samples\VCS\PowerManagementApplication.sln");
        }

        private void powerRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Power Management\Binaries\PowerManagementApplication.exe");
        }

        private void powerBrowse_Click(object sender, RoutedEventArgs e) {
            // Passes the sample folder rather than a file, so the result depends on how
            // LaunchApplication treats a directory.
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Power Management");
        }

        private void pictureVB_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Picture Acquisition\Samples\VB\PictureAcquisitionApplication.sln");
        }

        private void pictureCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Picture Acquisition\Samples\VCS\PictureAcquisitionApplication.sln");
        }

        private void pictureRunApp_Click(object sender, RoutedEventArgs e) {
            // Launches the prebuilt executable from the Binaries folder, the layout shared by
            // every run button on this page.
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Picture Acquisition\Binaries\PictureAcquisitionApplication.exe");
        }

        private void pictureBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Picture Acquisition");
        }
    }
}
