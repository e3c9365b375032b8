/*
 * Backs the samples page: it adds the shared NavMenu to its grid and wires twelve buttons, four
 * each for a picture-sharing sample, an RSS screen saver and a sound recorder. Browse buttons pass
 * a sample folder to Utility.LaunchApplication, and run buttons pass it an executable. The C# and
 * VB buttons pass Utility.LaunchExpress a language value and a solution path. Unlike the
 * communication page, no handler here catches exceptions, so a failed launch propagates out of the
 * click handler.
 */
namespace Dashboard {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Dashboard.controls;


    /// <summary>
    /// Interaction logic for Samples.xaml
    /// </summary>
    public partial class Samples : Page {

        private NavMenu _navMenu;

        public Samples() {
            // Creates mainGrid and the named buttons; the menu insertion and event wiring below
            // would hit null fields if run before it.
            InitializeComponent();
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            //Set events
            pictureBrowse.Click += new RoutedEventHandler(pictureBrowse_Click);
            pictureRunApp.Click += new RoutedEventHandler(pictureRunApp_Click);
            pictureCS.Click += new RoutedEventHandler(pictureCS_Click);
            pictureVB.Click += new RoutedEventHandler(pictureVB_Click);
            // Each button gets exactly one handler, and no handler is shared between buttons, so
            // renaming a button in the markup means renaming it here as well.
            rssBrowse.Click += new RoutedEventHandler(rssBrowse_Click);
            rssRunApp.Click += new RoutedEventHandler(rssRunApp_Click);
            rssCS.Click += new RoutedEventHandler(rssCS_Click);
            rssVB.Click += new RoutedEventHandler(rssVB_Click);
            soundBrowse.Click += new RoutedEventHandler(soundBrowse_Click);
            soundRunApp.Click += new RoutedEventHandler(soundRunApp_Click);
            soundCS.Click += new RoutedEventHandler(soundCS_Click);
            soundVB.Click += new RoutedEventHandler(soundVB_Click);
        }

        private void soundVB_Click(object sender, RoutedEventArgs e) {
            // The sound recorder keeps its solutions under Samples, while the picture and RSS
            // samples use Source, so paths cannot be built from one pattern.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\DXSoundRecorder\Samples\VB\DXSoundRecorder.sln");
        }

        private void soundCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\DXSoundRecorder\Samples\vcs\DXSoundRecorder.sln");
        }

        private void soundRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\DXSoundRecorder\Binaries\DXSoundRecorderExample.exe");
        }

        private void soundBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\DXSoundRecorder");
        }

        private void pictureVB_Click(object sender, RoutedEventArgs e) {
            // Solution path for the picture-sharing sample, under its Source folder with a VB
            // subfolder; the C# handler below differs only in VCS.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\P2PPictureShare\Source\VB\PictureShareWpf.sln");
        }

        private void pictureCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\P2PPictureShare\Source\VCS\PictureShareWpf.sln");
        }

        private void pictureRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\P2PPictureShare\Binaries\EVRITRO.DevKit.P2PPictureShare.PictureShareWpf.exe");
        }

        private void pictureBrowse_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\P2PPictureShare");
        }

        private void rssVB_Click(object sender, RoutedEventArgs e) {
            // Only the two RSS handlers pass a third argument, false, to LaunchExpress. What it
            // switches is decided inside LaunchExpress, and the other solution buttons leave it
            // out.
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\RSSScreenSaver\Source\VB\ScreenSaverWpf.sln", false);
        }

        private void rssCS_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\RSSScreenSaver\Source\VCS\ScreenSaverWpf.sln", false);
        }

        private void rssRunApp_Click(object sender, RoutedEventArgs e) {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\RSSScreenSaver\Binaries\EVRITRO.DevKit.RSS.ScreenSaverWPF.exe");
        }

        private void rssBrowse_Click(object sender, RoutedEventArgs e) {
            // Like every browse handler, this one hands over the folder itself rather than a file.
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\RSSScreenSaver");
        }
    }
}
