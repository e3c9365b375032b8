/*
 * Shows a page of four sample groups (calendar, contacts, speech and preview handlers), each with
 * buttons to browse its folder, run its binary, or open its Visual Basic or C# solution. The
 * constructor loads the markup, adds a navigation menu to the main grid and subscribes every
 * button's Click. Each handler passes a fixed relative path to Utility: LaunchExpress with a
 * VSVersion for .sln files, and LaunchApplication for executables and folders.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Media3D;

namespace Dashboard
{
    /// <summary>
    /// Passed to Utility.LaunchExpress with each solution path; VB handlers pass VB with a VB
    /// folder path, C# handlers pass CSharp with a VCS folder path.
    /// </summary>
    public enum VSVersion{
        VB,
        CSharp
    }

    public partial class VistaAPIs : System.Windows.Controls.Page
    {
        /// <summary>
        /// Created with this page as its argument and held by mainGrid once added.
        /// </summary>
        controls.NavMenu _navMenu;
        public VistaAPIs()
        {
            // Must come first: LoadComponent assigns mainGrid and every button field, which are
            // null before it, so the lines below would throw.
            InitializeComponent();
            _navMenu = new Dashboard.controls.NavMenu(this);
            // Added after the markup's children, so at equal ZIndex the menu renders on top of
            // them.
            mainGrid.Children.Add(_navMenu);

            // A button added to the markup needs its own subscription here, since Connect only
            // assigns fields and hooks no events.
            calBrowse.Click += new RoutedEventHandler(calBrowse_Click);
            calRunApp.Click += new RoutedEventHandler(calRunApp_Click);
            calCS.Click += new RoutedEventHandler(calCS_Click);
            calVB.Click += new RoutedEventHandler(calVB_Click);

            contactsBrowse.Click += new RoutedEventHandler(contactsBrowse_Click);
            contactsRunApp.Click += new RoutedEventHandler(contactsRunApp_Click);
            contactsCS.Click += new RoutedEventHandler(contactsCS_Click);
            contactsVB.Click += new RoutedEventHandler(contactsVB_Click);

            speechBrowse.Click += new RoutedEventHandler(speechBrowse_Click);
            speechRunApp.Click += new RoutedEventHandler(speechRunApp_Click);
            speechCS.Click += new RoutedEventHandler(speechCS_Click);
            speechVB.Click += new RoutedEventHandler(speechVB_Click);

            previewBrowse.Click += new RoutedEventHandler(previewBrowse_Click);
            previewRunApp.Click += new RoutedEventHandler(previewRunApp_Click);
            previewCS.Click += new RoutedEventHandler(previewCS_Click);
            previewVB.Click += new RoutedEventHandler(previewVB_Click);
        }

        #region ----- Click handlers ----

        /// <summary>
        /// Solution handlers come in pairs that differ only in VSVersion and the VB or VCS path
        /// segment.
        /// </summary>
        void previewVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Preview Handlers\Samples\VB\PreviewHandler.sln");
        }

        void previewCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Preview Handlers\Samples\VCS\PreviewHandler.sln");
        }

        /// <summary>
        /// Run handlers point at an executable in the group's Binaries folder.
        /// </summary>
        void previewRunApp_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Preview Handlers\Binaries\PreviewHandlerHostSample.exe");
        }

        /// <summary>
        /// Browse handlers pass the group's root folder, so LaunchApplication receives a directory
        /// here rather than an .exe.
        /// </summary>
        void previewBrowse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Preview Handlers");
        }

        void speechVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\SpeechAPI\Samples\code\vb\SpeechApplication.sln");
        }

        void speechCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\SpeechAPI\Samples\code\vcs\SpeechApplication.sln");
        }

        void speechRunApp_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\SpeechAPI\Binaries\SpeechApplication.exe");
        }

        void speechBrowse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\SpeechAPI");
        }

        void contactsVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Contacts\Samples\VB\DesktopSample\ContactsDesktopSample.sln");
        }

        void contactsCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Contacts\Samples\VCS\DesktopSample\ContactsDesktopSample.sln");
        }

        void contactsRunApp_Click(object sender, RoutedEventArgs e)
        {       
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Contacts\Binaries\ContactsDesktopSample.exe");
        }

        void contactsBrowse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Contacts");
        }

        void calVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.VB, @"EVRITRO\EVRITRO Developer Kit 2008\Calendar\Samples\VB\CalendaringSample.sln");
        }

        void calCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchExpress(VSVersion.CSharp, @"EVRITRO\EVRITRO Developer Kit 2008\Calendar\Samples\VCS\CalendaringSample.sln");
        }

        void calRunApp_Click(object sender, RoutedEventArgs e)
        {
            // The calendar executable is CalendarSample.exe while its solutions are
            // CalendaringSample.sln; each path is a separate literal, not derived from another.
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Calendar\Binaries\CalendarSample.exe");
        }

        void calBrowse_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchApplication(@"EVRITRO\EVRITRO Developer Kit 2008\Calendar");
        }

        #endregion

    }
}
