/*
 * Backs a page that adds the shared NavMenu to its grid and wires eight buttons, four for a
 * Bluetooth sample and four for a messaging sample. Both groups follow one pattern. The browse
 * button hands the sample folder to Utility.LaunchApplication, and the run button hands it a
 * prebuilt executable. The C# and VB buttons hand Utility.LaunchExpress a language value and a
 * solution path. All paths are relative, so Utility decides where they resolve, and every handler
 * here swallows exceptions.
 */
namespace Dashboard {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Dashboard.controls;


    /// <summary>
    /// Interaction logic for Communication.xaml
    /// </summary>
    public partial class Communication : Page {

        /// <summary>
        /// Holds the menu built for this page; only the constructor touches it.
        /// </summary>
        private NavMenu _navMenu;

        public Communication() {
            // Must come first, because it assigns mainGrid and the named buttons; touching them
            // before this call would throw NullReferenceException.
            InitializeComponent();
            // The menu receives this page as its argument and is then appended to mainGrid after
            // the children the markup already placed there.
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            blueToothBrowse.Click += new RoutedEventHandler(blueToothBrowse_Click);
            bluetoothRunApp.Click += new RoutedEventHandler(bluetoothRunApp_Click);
            blueToothCS.Click += new RoutedEventHandler(blueToothCS_Click);
            blueToothVB.Click += new RoutedEventHandler(blueToothVB_Click);

            messagingBrowse.Click += new RoutedEventHandler(messagingBrowse_Click);
            messagingRunApp.Click += new RoutedEventHandler(messagingRunApp_Click);
            messagingCS.Click += new RoutedEventHandler(messagingCS_Click);
            messagingVB.Click += new RoutedEventHandler(messagingVB_Click);
        }

        private void messagingVB_Click(object sender, RoutedEventArgs e) {
            // Any exception the launch throws is dropped here, so a failed click does nothing
            // visible; every other handler on this page does the same.
            try {
                Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Messaging API\Samples\VB\MapiApplication.sln");
            }
            catch (Exception) {
            }
        }

        private void messagingCS_Click(object sender, RoutedEventArgs e) {
            try {
                Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Messaging API\Samples\VCS\MapiApplication.sln");
            }
            catch (Exception) {
            }
        }

        private void messagingRunApp_Click(object sender, RoutedEventArgs e) {
            try {
                Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Messaging API\Binaries\MapiApplication.exe");
            }
            catch (Exception) {
            }
        }

        private void messagingBrowse_Click(object sender, RoutedEventArgs e) {
            try {
                // Passes the sample's root folder rather than an executable, so the result depends
                // on how LaunchApplication treats a directory.
                Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Messaging API");
            }
            catch {
            }
        }

        private void blueToothVB_Click(object sender, RoutedEventArgs e) {
            try {
                // The Bluetooth solution sits two folders deeper than the messaging one, under
                // DeviceAndServiceDiscovery, so the two groups' paths do not share one layout.
                Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Bluetooth\Samples\VB\DeviceAndServiceDiscovery\DeviceDiscoveryApplication\DeviceDiscoveryApplication.sln");
            }
            catch (Exception) {
            }
        }

        private void blueToothCS_Click(object sender, RoutedEventArgs e) {
            try {
                Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Bluetooth\Samples\VCS\DeviceAndServiceDiscovery\DeviceDiscoveryApplication\DeviceDiscoveryApplication.sln");
            }
            catch {
            }
        }

        private void bluetoothRunApp_Click(object sender, RoutedEventArgs e) {
            try {
                Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Bluetooth\Binaries\DeviceDiscoveryApplication.exe");
            }
            catch {
            }
        }

        private void blueToothBrowse_Click(object sender, RoutedEventArgs e) {
            try {
                Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Bluetooth");
            }
            catch {
            }
        }
    }
}
