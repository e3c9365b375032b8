namespace Dashboard {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Dashboard.controls;


    /// <summary>
    /// Interaction logic for FaceBook.xaml
    /// </summary>
    public partial class FaceBook : Page {

        private NavMenu _navMenu;

        public FaceBook() {
            InitializeComponent();
            _navMenu = new NavMenu(this);
            mainGrid.Children.Add(_navMenu);
            downloadLink.Click += new RoutedEventHandler(downloadLink_Click);
        }

        private void downloadLink_Click(object sender, RoutedEventArgs e) {
            // Like the Home page's links, this one opens a web address through LaunchURL instead of
            // a path under the kit folder.
            Utility.LaunchURL("http://go.microsoft.com/fwlink/?LinkID=91179&clcid=0X409");
        }
    }
}
