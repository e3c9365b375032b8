/*
 * Shows one device's friendly name, id and type in a fixed dialog that closes on OK or Escape.
 */
using System;
using System.Windows.Forms;
using EVRITRO.DevKit.PictureAcquisition;

namespace PictureAcquisitionApplication
{
    public partial class DeviceDetails : Form
    {

        /// <summary>
        /// Consturctor
        /// </summary>
        public DeviceDetails()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Consturctor
        /// </summary>
        /// <param name="deviceInfo"></param>
        public DeviceDetails(DeviceInfo deviceInfo)
        {
            // InitializeComponent must come first, since it creates the labels filled below.
            InitializeComponent();
            lblFriendlyNameText.Text = deviceInfo.FriendlyName;
            lblIdText.Text = deviceInfo.Id;
            lblTypeText.Text = deviceInfo.Type.ToString();


        }

        private void btnDeviceDetailsOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DeviceDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees Escape even when the OK button has focus, because the designer sets
            // KeyPreview.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
