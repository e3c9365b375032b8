/*
 * A settings dialog for stored values. The constructor copies the cache folder, share folder,
 * maximum picture size, peer address and password from SettingsWrapper into text boxes. The two
 * browse handlers only change a folder box. The save handler checks the size text, then writes the
 * boxes back. The boxes are the window's only state.
 */
using System;
using System.Windows;
using W32F = System.Windows.Forms;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    public partial class ConfigurationWindow : Window
    {
        /// <summary>
        /// Fills each box from the stored settings.
        /// </summary>
        public ConfigurationWindow()
        {
            InitializeComponent();
            textBoxCacheFolder.Text = SettingsWrapper.CacheFolder;
            textBoxShareFolder.Text = SettingsWrapper.ShareFolder;
            // The decimal text written here is what the save handler later compares the box
            // against.
            textBoxPictureSize.Text = SettingsWrapper.MaxPictureSize.ToString();
            textBoxP2PAddress.Text = SettingsWrapper.P2PAddress;
            textBoxP2PPassword.Text = SettingsWrapper.P2PPassword;
        }

        private void OnSelectCacheFolder(object sender, RoutedEventArgs e)
        {
            W32F.FolderBrowserDialog folderDialog = new W32F.FolderBrowserDialog();
            folderDialog.Description = "Select the folder to store incoming pictures";
            W32F.DialogResult result = folderDialog.ShowDialog();

            // Cancel or closing the dialog leaves the box as it was.
            if (result == W32F.DialogResult.OK)
            {
                // Only the box changes; nothing reaches SettingsWrapper until the settings are
                // saved.
                textBoxCacheFolder.Text = folderDialog.SelectedPath;
            }
        }
       
        private void OnSelectShareFolder(object sender, RoutedEventArgs e)
        {
            W32F.FolderBrowserDialog folderDialog = new W32F.FolderBrowserDialog();
            folderDialog.Description = "Select the folder containing pictures to share";
            W32F.DialogResult result = folderDialog.ShowDialog();

            if (result == W32F.DialogResult.OK)
            {
                textBoxShareFolder.Text = folderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Only fields that differ are written back, and each write saves on its own; a picture
        /// size that is not a number from 0 to 4294967295 saves nothing. The changes only apply
        /// once the channel is created again.
        /// </summary>
        private void OnSaveSettings(object sender, RoutedEventArgs e)
        {
            UInt32 pictureSize;
            // The size is checked before any other field is compared, so text such as "-1" or
            // "5000000000" also drops folder, address and password edits made in the same session.
            if (!UInt32.TryParse(textBoxPictureSize.Text, out pictureSize))
            {
                MessageBox.Show(this, "The picture size must be a number from 0 to 4294967295.");
                return;
            }

            //return settings that have changed to
            //wrapper
            if ( textBoxCacheFolder.Text != SettingsWrapper.CacheFolder )
            {
                SettingsWrapper.CacheFolder = textBoxCacheFolder.Text;
            }

            if (textBoxShareFolder.Text != SettingsWrapper.ShareFolder)
            {
                SettingsWrapper.ShareFolder = textBoxShareFolder.Text;
            }

            // The comparison is on text, not numbers: "0800" differs from the stored "800", so 800
            // is written again although the parsed value is the same.
            if (textBoxPictureSize.Text != SettingsWrapper.MaxPictureSize.ToString())
            {
                SettingsWrapper.MaxPictureSize = pictureSize;
            }

            if (textBoxP2PAddress.Text != SettingsWrapper.P2PAddress)
            {
                SettingsWrapper.P2PAddress = textBoxP2PAddress.Text;
            }

            if (textBoxP2PPassword.Text != SettingsWrapper.P2PPassword)
            {
                SettingsWrapper.P2PPassword = textBoxP2PPassword.Text;
            }
        }
    }
}
