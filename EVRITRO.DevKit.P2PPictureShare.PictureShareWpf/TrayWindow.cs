/*
 * Runs the application as a hidden WPF window behind the tray icon. The constructor builds the
 * icon and wires its events. Once the window has loaded, it is hidden and the peer channel is
 * created; a failure at that point is reported and the window closes. Publishing sends every file
 * directly inside the share folder, the folder items open Explorer, and both Exit and closing the
 * window clean up and shut the application down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;


namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    /// <summary>
    /// Interaction logic for TrayWindow.xaml
    /// </summary>
    public partial class TrayWindow : Window
    {
        private const String TrayMessage = "Shares pictures using Windows Peer to Peer technology";
        private const String PublishMessage = "Publishing shared pictures...";

        private NotifyIconControl _nIcon;
        private PictureSharePeerChannel _peerChannel;
        
        public TrayWindow()
        {        
            this.InitializeComponent();
            InitializeTrayApp();
            
            this.WindowState = WindowState.Minimized;
            this.Loaded += new RoutedEventHandler(TrayWindow_Loaded);
            this.Closed += new EventHandler(TrayWindow_Closed);
        }

        /// <summary>
        /// Closing after a failed connection in TrayWindow_Loaded also lands here, so _peerChannel
        /// may still be null when Cleanup runs.
        /// </summary>
        void TrayWindow_Closed(object sender, EventArgs e)
        {
            Cleanup();
        }

        void nIcon_ExitSelected(object sender, EventArgs e)
        {
            Cleanup();
        }

        private void Cleanup()
        {
            if (_nIcon != null)
            {
                _nIcon.Dispose();
            }

            if (_peerChannel != null)
            {
                _peerChannel.Close();
            }

            //make sure everything gets shutdown
            Application.Current.Shutdown();
        }

        private void TrayWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //hide window
            this.Visibility = Visibility.Hidden;

            // A connection failure surfaces as InvalidOperationException; closing the window then
            // runs Cleanup through Closed and ends the application.
            try
            {
                _peerChannel = new PictureSharePeerChannel();
            }
            catch (InvalidOperationException ie)
            {
                //maybe needs credentials setup
                MessageBox.Show(ie.Message, "Peer-to-peer Error", MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }      
        }

        private void InitializeTrayApp()
        {
            _nIcon = new NotifyIconControl();
            _nIcon.ShowConfigWindowSelected += new EventHandler<EventArgs>(nIcon_ShowConfigWindowSelected);
            _nIcon.PublishSelected += new EventHandler<EventArgs>(nIcon_PublishSelected);
            _nIcon.OpenInFolder += new EventHandler<EventArgs>(_nIcon_OpenInFolder);
            _nIcon.OpenOutFolder += new EventHandler<EventArgs>(_nIcon_OpenOutFolder);
            _nIcon.ExitSelected += new EventHandler<EventArgs>(nIcon_ExitSelected);

            //setup default tray text
            _nIcon.TrayText = TrayMessage;
        }

        /// <summary>
        /// Explorer is started with the folder path from the current settings as its argument.
        /// </summary>
        void _nIcon_OpenOutFolder(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo("explorer.exe", SettingsWrapper.ShareFolder);
            Process.Start(info);
        }

        void _nIcon_OpenInFolder(object sender, EventArgs e)
        {
            ProcessStartInfo info = new ProcessStartInfo("explorer.exe", SettingsWrapper.CacheFolder);
            Process.Start(info);
        }

        /// <summary>
        /// Sends synchronously, one file at a time. Directory.GetFiles lists only the folder's top
        /// level, and files that are not images are dropped inside SendPicture. ShareFolder must be
        /// an absolute path, because the listed paths are built on it and SendPicture rejects paths
        /// that are not rooted.
        /// </summary>
        void nIcon_PublishSelected(object sender, EventArgs e)
        {
            this._nIcon.TrayText = PublishMessage;

            //go through folder(s) - publish all contents
            String[] files = Directory.GetFiles(SettingsWrapper.ShareFolder);

            foreach (String file in files)
            {
                _peerChannel.SendPicture(file);
            }
        
            this._nIcon.TrayText = TrayMessage;
        }

        /// <summary>
        /// Each selection creates and shows a new configuration window.
        /// </summary>
        void nIcon_ShowConfigWindowSelected(object sender, EventArgs e)
        {
            //show configuration window
            ConfigurationWindow win = new ConfigurationWindow();
            win.Show();
        }
    }
}
