/*
 * Builds the home page: it adds the shared navigation menu through LoadControls and wires nine
 * links and tiles, each of which hands one fixed web address to Utility.LaunchURL. Apart from the
 * menu field there is no shared state, and each click handler works on its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Dashboard.controls;

namespace Dashboard
{
    /// <summary>
    /// Interaction logic for Home.xaml
    /// </summary>
    public partial class Home : Page
    {
        /// <summary>
        /// Set once by LoadControls and held for the page's lifetime.
        /// </summary>
        NavMenu _navMenu;

        public Home()
        {
            this.InitializeComponent();

            // LoadControls must run after InitializeComponent, because mainGrid is assigned only
            // when the XAML loads.
            LoadControls();
            downloadLink.Click += new RoutedEventHandler(downloadLink_Click);
            supportLink.Click += new RoutedEventHandler(supportLink_Click);
            EVRITROLink.Click += new RoutedEventHandler(EVRITROLink_Click);
            beginnerLink.Click += new RoutedEventHandler(beginnerLink_Click);
            rectVB.Click += new RoutedEventHandler(rectVB_Click);
            rectCS.Click += new RoutedEventHandler(rectCS_Click);
            rectC.Click += new RoutedEventHandler(rectC_Click);
            rectVWD.Click += new RoutedEventHandler(rectVWD_Click);
            rectSQL.Click += new RoutedEventHandler(rectSQL_Click);
        }

        /// <summary>
        /// Passes this page to the menu so the menu's buttons can navigate through the page's
        /// NavigationService.
        /// </summary>
        private void LoadControls()
        {
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
        }

        /// <summary>
        /// Each rect tile opens one fixed address. LaunchURL catches every exception, so a failed
        /// launch leaves the page unchanged and shows no error.
        /// </summary>
        void rectSQL_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103145");
        }

        void rectVWD_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103144&clcid=0x409");
        }

        void rectC_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103143");
        }

        void rectCS_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103142");
        }

        void rectVB_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkId=103141");
        }

        /// <summary>
        /// The four text links follow the same pattern as the tiles: one fixed address each, with
        /// no check on whether the launch worked.
        /// </summary>
        void beginnerLink_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkID=102898&clcid=0X409");
        }

        void EVRITROLink_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkID=102899&clcid=0X409");
        }

        void supportLink_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkID=102897&clcid=0X409");
        }

        void downloadLink_Click(object sender, RoutedEventArgs e)
        {
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkID=102896&clcid=0X409");
        }
    }
}
