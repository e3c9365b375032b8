/*
 * Provides the navigation menu that each page embeds. The hosting page is passed to the
 * constructor, and each button handler points that page's NavigationService at another XAML page
 * by relative URI. Home and CodingForFun each create their own instance, so there is a fresh menu
 * per page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using System.IO.IsolatedStorage;

namespace Dashboard.controls
{
    /// <summary>
    /// Interaction logic for NavMenu.xaml
    /// </summary>
    public partial class NavMenu : UserControl
    {
        /// <summary>
        /// Must be the page this menu sits in, because every handler navigates through that page's
        /// NavigationService.
        /// </summary>
        Page _parent;
        public NavMenu(Page parent)
        {
            _parent = parent;
            InitializeComponent();
        }

        private void CommBtnClick(object sender, RoutedEventArgs e)
        {
            // Setting Source starts navigation of the hosting frame, and the relative URI resolves
            // against the current page, so each target must sit beside these pages.
            _parent.NavigationService.Source = new Uri("Communication.xaml", UriKind.Relative);
        }

        private void UtilBtnClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("Utilities.xaml", UriKind.Relative);
        }

        private void APIBtnClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("VistaAPIs.xaml", UriKind.Relative);
        }

        private void SampleBtnClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("Samples.xaml", UriKind.Relative);
        }
        private void LogoClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("Home.xaml", UriKind.Relative);
        }
        private void P2PDevKitClick(object sender, RoutedEventArgs e)
        {
           // This handler opens the page that lists the peer-to-peer samples and their install
           // check.
           _parent.NavigationService.Source = new Uri("CodingForFun.xaml", UriKind.Relative);
        }

        private void WebServicesClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("WebServices.xaml", UriKind.Relative);
        }
        private void FaceBookClick(object sender, RoutedEventArgs e)
        {
            _parent.NavigationService.Source = new Uri("FaceBook.xaml", UriKind.Relative);
        }
    }
}
