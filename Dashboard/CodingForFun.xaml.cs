/*
 * Drives a page that offers peer-to-peer sample projects. It adds the shared navigation menu, then
 * checks once for a single toolkit DLL under the user's Personal folder to choose between two
 * states. When the DLL is missing, the download button is shown and wired, and the sample buttons
 * are hidden with no handlers attached. When it is present, the download button is hidden and each
 * sample button gets its own handler. Every sample handler passes a path relative to the Personal
 * folder to Utility, which resolves it and either opens a solution in the IDE or opens a folder
 * through the shell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.IO;
using Dashboard.controls;

namespace Dashboard
{
    /// <summary>
    /// Interaction logic for CodingForFun.xaml
    /// </summary>
    public partial class CodingForFun : Page
    {
        /// <summary>
        /// Holds this page's own menu instance; each page builds a separate one rather than sharing
        /// a single menu.
        /// </summary>
        NavMenu _navMenu;

        public CodingForFun()
        {
            this.InitializeComponent();

            // The menu must receive this page because its buttons navigate through the page's
            // NavigationService, and it only appears once it is added to mainGrid.
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            // These two links are wired in both install states, unlike the sample buttons below,
            // which depend on the check.
            learnMore.Click += new RoutedEventHandler(learnMore_Click);
            downloadLink.Click += new RoutedEventHandler(downloadLink_Click);            

            // The check runs only at construction, so installing the toolkit while this page is
            // open changes nothing until the page is created again.
            if (!IsP2PInstalled())
            {
                // The download button gets its click handler only in this branch, so it is both
                // shown and active only when the DLL is absent.
                download.Visibility = System.Windows.Visibility.Visible;
                download.Click += new RoutedEventHandler(download_Click);

                // Hidden rather than Collapsed keeps each button's layout space, so the grid does
                // not reflow when the samples are unavailable.
                p2p1Browse.Visibility = System.Windows.Visibility.Hidden;
                p2p1RunWPFVB.Visibility = System.Windows.Visibility.Hidden;
                p2p1RunWPFVCS.Visibility = System.Windows.Visibility.Hidden;
                p2p1VB.Visibility = System.Windows.Visibility.Hidden;
                p2p1VCS.Visibility = System.Windows.Visibility.Hidden;

                p2p2Browse.Visibility = System.Windows.Visibility.Hidden;
                p2p2RunWPFVB.Visibility = System.Windows.Visibility.Hidden;
                p2p2RunWPFVCS.Visibility = System.Windows.Visibility.Hidden;
                p2p2VB.Visibility = System.Windows.Visibility.Hidden;
                p2p2VCS.Visibility = System.Windows.Visibility.Hidden;

                p2p3Browse.Visibility = System.Windows.Visibility.Hidden;
                p2p3RunWPFVB.Visibility = System.Windows.Visibility.Hidden;
                p2p3RunWPFVCS.Visibility = System.Windows.Visibility.Hidden;
                p2p3VB.Visibility = System.Windows.Visibility.Hidden;
                p2p3VCS.Visibility = System.Windows.Visibility.Hidden;

                // The fourth group has only Browse and the two RunWPF buttons and no WinForms VB
                // or VCS pair, so three controls are hidden here instead of five.
                p2p4Browse.Visibility = System.Windows.Visibility.Hidden;
                p2p4RunWPFVB.Visibility = System.Windows.Visibility.Hidden;
                p2p4RunWPFVCS.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                // The download button has no handler in this branch, so even if it were made
                // visible later it would do nothing.
                download.Visibility = System.Windows.Visibility.Hidden;

                // Groups map to sample folders: p2p1 to ChatFilePicture, p2p2 to ChatMusic, p2p3
                // to ChatVideo and p2p4 to Advanced. VB and VCS open the WinForms solutions,
                // RunWPFVB and RunWPFVCS open the WPF solutions, and Browse opens the sample
                // folder.
                p2p1Browse.Click += new RoutedEventHandler(p2p1Browse_Click);
                p2p1RunWPFVB.Click += new RoutedEventHandler(p2p1RunWPFVB_Click);
                p2p1RunWPFVCS.Click += new RoutedEventHandler(p2p1RunWPFVCS_Click);
                p2p1VB.Click += new RoutedEventHandler(p2p1VB_Click);
                p2p1VCS.Click += new RoutedEventHandler(p2p1VCS_Click);

                p2p2Browse.Click += new RoutedEventHandler(p2p2Browse_Click);
                p2p2RunWPFVB.Click += new RoutedEventHandler(p2p2RunWPFVB_Click);
                p2p2RunWPFVCS.Click += new RoutedEventHandler(p2p2RunWPFVCS_Click);
                p2p2VB.Click += new RoutedEventHandler(p2p2VB_Click);
                p2p2VCS.Click += new RoutedEventHandler(p2p2VCS_Click);

                p2p3Browse.Click += new RoutedEventHandler(p2p3Browse_Click);
                p2p3RunWPFVB.Click += new RoutedEventHandler(p2p3RunWPFVB_Click);
                p2p3RunWPFVCS.Click += new RoutedEventHandler(p2p3RunWPFVCS_Click);
                p2p3VB.Click += new RoutedEventHandler(p2p3VB_Click);
                p2p3VCS.Click += new RoutedEventHandler(p2p3VCS_Click);

                p2p4Browse.Click += new RoutedEventHandler(p2p4Browse_Click);
                p2p4RunWPFVB.Click += new RoutedEventHandler(p2p4RunWPFVB_Click);
                p2p4RunWPFVCS.Click += new RoutedEventHandler(p2p4RunWPFVCS_Click);
            }
        }

        /// <summary>
        /// Treats the toolkit as installed when one control DLL exists at a fixed relative path
        /// under the Personal folder, with no version or registry check. Because Path.Combine
        /// builds on the current Personal folder, a relocated Documents folder moves the check
        /// along with it.
        /// </summary>
        private bool IsP2PInstalled()
        {
            string file = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"EVRITRO\Evritro Vista P2P Toolkit\Binaries\EVRITRO_P2PWPFControls.dll");
            return System.IO.File.Exists(file);            
        }

        /// <summary>
        /// Opens the same address as download_Click, and Utility swallows any failure, so a missing
        /// browser produces no message.
        /// </summary>
        void downloadLink_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103741");
        }
#region Events
        void learnMore_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=102900");
        }
        void download_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103741");
        }
        
        /// <summary>
        /// Despite the Run name, this opens the Advanced WPF C# solution in the IDE instead of
        /// running it; Utility prefixes the relative path with the Personal folder and finds the
        /// executable through the registry.
        /// </summary>
        private void p2p4RunWPFVCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\Advanced\WPF\VCS\Advanced.sln");
        }
        private void p2p4RunWPFVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\Advanced\WPF\VB\Advanced.sln");
        }
        /// <summary>
        /// Opens the Advanced sample folder through the shell; LaunchApplication silently does
        /// nothing if that folder is not under the Personal folder.
        /// </summary>
        private void p2p4Browse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\Advanced");
        }

        /// <summary>
        /// VSVersion.CSharp makes Utility look for the C# express registry key and executable
        /// before it falls back to the full IDE.
        /// </summary>
        private void p2p3VCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatVideo\WinForms\VCS\ChatVideo.sln");
        }
        /// <summary>
        /// VSVersion.VB reads the VB express key and falls back to the full IDE key when that key
        /// is missing.
        /// </summary>
        private void p2p3VB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatVideo\WinForms\VB\ChatVideo.sln");
        }
        private void p2p3RunWPFVCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatVideo\WPF\VCS\ChatVideo.sln");
        }
        private void p2p3RunWPFVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatVideo\WPF\VB\ChatVideo.sln");
        }
        /// <summary>
        /// Browse handlers name only the sample's top folder, so the user chooses between the
        /// WinForms and WPF variants in the opened window.
        /// </summary>
        private void p2p3Browse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatVideo");
        }

        private void p2p2VCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatMusic\WinForms\VCS\ChatMusic.sln");
        }
        private void p2p2VB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatMusic\WinForms\VB\ChatMusic.sln");
        }
        private void p2p2RunWPFVCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatMusic\WPF\VCS\ChatMusic.sln");
        }
        private void p2p2RunWPFVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatMusic\WPF\VB\ChatMusic.sln");
        }
        private void p2p2Browse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatMusic");
        }

        /// <summary>
        /// Same pattern as the groups above; only the sample folder name differs between p2p1 and
        /// the others.
        /// </summary>
        private void p2p1VCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatFilePicture\WinForms\VCS\ChatFilePicture.sln");
        }
        private void p2p1VB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatFilePicture\WinForms\VB\ChatFilePicture.sln");
        }
        private void p2p1RunWPFVCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatFilePicture\WPF\VCS\ChatFilePicture.sln");
        }
        private void p2p1RunWPFVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatFilePicture\WPF\VB\ChatFilePicture.sln");
        }
        private void p2p1Browse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Vista P2P Toolkit\Samples\ChatFilePicture");
        }
#endregion
    }
}
