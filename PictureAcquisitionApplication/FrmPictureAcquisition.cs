/*
 * Main dialog of a WinForms app: the user picks one of five modes with radio buttons, then presses
 * OK to run it through a single shared PictureAcquisitionManager. The radio button and checkbox
 * change handlers enable the device-filter panel and the acquisition options only in Acquisition
 * mode. In every other mode they grey these controls out but keep their values. Each operation
 * first shows a device selection dialog from the manager. Only if that returns true does it read
 * the chosen device with GetSelectedDevice, and then it either imports items or opens a detail
 * form. ArgumentNullException, ArgumentException and PictureAcquisitionException are reported in
 * message boxes, and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVRITRO.DevKit.PictureAcquisition;

namespace PictureAcquisitionApplication
{
    public partial class FrmPictureAcquisition : Form
    {
        // PictureAcquisitionManager object
        PictureAcquisitionManager pictureAcquisitionManager = new PictureAcquisitionManager();

        // DeviceInfo Object
        private DeviceInfo deviceInfo = new DeviceInfo();

        // DeviceDetails Object
        private DeviceDetails deviceDetails = new DeviceDetails();

        //The Constructor which initializes the InitializeComponent and FrmPictureAcquisitionInitialize()
        public FrmPictureAcquisition()
        {
                // InitializeComponent must run first because it creates the controls and attaches
                // the change handlers, and FrmPictureAcquisitionInitialize sets its starting
                // states through those handlers.
                InitializeComponent();
                FrmPictureAcquisitionInitialize();
        }

        //Method to initialize the checkbox and radio button in the form
        private void FrmPictureAcquisitionInitialize()
        {

            // Checking this radio button fires rdbtnDeviceSelectionDialog_CheckedChanged, which
            // sets chkbxAllDevice to true; since that box starts unchecked, its own handler runs
            // as well, so the device panel is already disabled with every device box checked
            // before the next line.
            rdbtnAcquisition.Checked = true;
            chkbxAllDevice.Checked = true;
            chkbxSupressProgressDialog.Checked = false;
            // Applies the Acquisition-mode layout directly too; with all-devices checked this
            // disables the device panel, checks all eight device boxes and enables the acquisition
            // panel.
            RdbtnDeviceSelectionDialogChecked();
            // These radio buttons are already unchecked by default, so setting them false raises
            // no CheckedChanged and leaves the Acquisition layout in place.
            rdbtnDeviceInfo.Checked = false;
            rdbtnSettingsDialog.Checked = false;
            rdbtnDeviceItems.Checked = false;
        }

        #region Function to disable/enable necessary controls depending on the radio button selected option.
        /// <summary>
        /// Layout for Acquisition mode, driven by the all-devices box: when it is checked the
        /// device panel is locked with every device box checked, and when it is cleared the panel
        /// opens with every device box cleared, so the user starts picking from none. It is called
        /// at startup, from the all-devices handler and from the Acquisition radio handler.
        /// </summary>
        private void RdbtnDeviceSelectionDialogChecked()
        {
            chkbxAllDevice.Enabled = true;  //Enable the checkbox

            if (chkbxAllDevice.Checked)
            {
                pnlDeviceSelectionOptions.Enabled = false;   // Disable the panel that contains the checkbox
                chkbxWIAcameras.Checked = true;              // Check all checkboxes on the panel
                chkbxWIAscanners.Checked = true;
                chkbxSTIdevices.Checked = true;
                chkbxFSdevices.Checked = true;
                chkbxCardRecorderDevice.Checked = true;
                chkbxWPDdevices.Checked = true;
                chkbxDigitalVideoCameras.Checked = true;
                chkbxOfflineDevices.Checked = true;
            }
            else
            {
                // Because all eight boxes are cleared here, unticking all-devices leaves the flag
                // set empty until the user ticks at least one device.
                pnlDeviceSelectionOptions.Enabled = true;   // Enable the panel that contains the checkbox
                chkbxWIAcameras.Checked = false;            // Uncheck all checkboxes on the panel
                chkbxWIAscanners.Checked = false;
                chkbxSTIdevices.Checked = false;
                chkbxFSdevices.Checked = false;
                chkbxCardRecorderDevice.Checked = false;
                chkbxWPDdevices.Checked = false;
                chkbxDigitalVideoCameras.Checked = false;
                chkbxOfflineDevices.Checked = false;
            }
            pnlAcquisitionControl.Enabled = true;       // Enable the panel that contains the checkbox
            // Keeps the text box's Enabled flag matching the Target Location check state, because
            // DeviceSelectionDialogOperation reads that flag to choose the AcquireItems overload.
            if (chkbxTargetLocation.Checked)
            {
                chkbxTargetLocation.Checked = true;
                tbxTargetLocation.Enabled = true;
            }
            else
            {
                chkbxTargetLocation.Checked = false;
                tbxTargetLocation.Enabled = false;
            }

            if (chkbxSupressProgressDialog.Checked)
                chkbxSupressProgressDialog.Checked = true;
            else
                chkbxSupressProgressDialog.Checked = false;

        }

        /// <summary>
        /// Layout for every non-acquisition mode: both option panels and the all-devices box are
        /// disabled while each checkbox keeps its check state. Target-location and progress
        /// settings survive a return to Acquisition, but device picks do not, because the
        /// Acquisition handler forces all-devices on.
        /// </summary>
        private void RdbtnDeviceSelectionDialogUnchecked()
        {
            pnlDeviceSelectionOptions.Enabled = false;   // Disable the panel that contains the checkbox
            chkbxAllDevice.Enabled = false;              // Disable the checkbox            
             if (chkbxAllDevice.Checked)                 // Do not change the states of controls on the panel 
                    chkbxAllDevice.Checked = true;        //that contains the device checkbox
             else
                 chkbxAllDevice.Checked = false;

            if (chkbxWIAcameras.Checked)
                chkbxWIAcameras.Checked = true;
            else
                chkbxWIAcameras.Checked = false;

            if (chkbxWIAscanners.Checked)
                chkbxWIAscanners.Checked = true;
            else
                chkbxWIAscanners.Checked = false;


            if (chkbxSTIdevices.Checked)
                chkbxSTIdevices.Checked = true;
            else
                chkbxSTIdevices.Checked = false;

            if (chkbxFSdevices.Checked)
                chkbxFSdevices.Checked = true;
            else
                chkbxFSdevices.Checked = false;

            if (chkbxCardRecorderDevice.Checked)
                chkbxCardRecorderDevice.Checked = true;
            else
                chkbxCardRecorderDevice.Checked = false;

            if (chkbxWPDdevices.Checked)
                chkbxWPDdevices.Checked = true;
            else
                chkbxWPDdevices.Checked = false;

            if (chkbxDigitalVideoCameras.Checked)
                chkbxDigitalVideoCameras.Checked = true;
            else
                chkbxDigitalVideoCameras.Checked = false;

            if (chkbxOfflineDevices.Checked)
                chkbxOfflineDevices.Checked = true;
            else
                chkbxOfflineDevices.Checked = false;

            // Disabling this panel greys the target-location box, its text box and the progress
            // option together without altering their values.
            pnlAcquisitionControl.Enabled = false;       // Disable the panel that contains the checkbox
            if (chkbxTargetLocation.Checked)              // Do not change the states of controls on the panel 
                chkbxTargetLocation.Checked = true;       //that contains the device checkbox
            else
                chkbxTargetLocation.Checked = false;

            if (chkbxSupressProgressDialog.Checked)
                chkbxSupressProgressDialog.Checked = true;
            else
                chkbxSupressProgressDialog.Checked = false;
        }

        #endregion

        #region DeviceSelection methods

        /// <summary>
        /// Acquisition flow: reads the options, shows either the all-devices dialog or a dialog
        /// built from device flags, and if that returns true imports items from the chosen device,
        /// with or without the typed target location.
        /// </summary>
        private void DeviceSelectionDialogOperation()
        {
            List<DeviceFlag> deviceTypesList = new List<DeviceFlag>();
            // Stays false unless a selection dialog is shown and returns true, so an empty flag
            // set or a dismissed dialog skips the import.
            bool showDeviceSelectionDialog = false;
            bool isInteractive = false;
            // new DeviceFlag() is the enum's zero value, meaning no device type; the later
            // deviceFlags == 0 test relies on this starting point.
            DeviceFlag deviceFlags = new DeviceFlag();

            try
            {
                // The import runs interactively unless the suppress box is checked.
                if (!chkbxSupressProgressDialog.Checked)
                    isInteractive = true;

                if (chkbxAllDevice.Checked)
                {
                    showDeviceSelectionDialog = pictureAcquisitionManager.ShowAllDeviceDialog(Handle,
                        "Devices Connected", "Import");
                }
                else
                {
                    // The non-short-circuit | evaluates all eight Checked properties; the block
                    // runs when at least one device box is ticked, otherwise deviceFlags stays
                    // zero.
                    if (chkbxCardRecorderDevice.Checked | chkbxDigitalVideoCameras.Checked | chkbxFSdevices.Checked
                        | chkbxOfflineDevices.Checked | chkbxSTIdevices.Checked | chkbxWIAcameras.Checked
                        | chkbxWIAscanners.Checked | chkbxWPDdevices.Checked)
                    {

                        //Check each selected device and combine its flag
                        if (chkbxCardRecorderDevice.Checked)
                            deviceFlags = DeviceFlag.CardRecorder;
                        // Example: with only WIA cameras and WIA scanners ticked, the first
                        // assignment is skipped and the result is WIADigitalCamera | WIAScanner.
                        if (chkbxDigitalVideoCameras.Checked)
                            deviceFlags |= DeviceFlag.DigitalVideoCamera;                            
                        if (chkbxFSdevices.Checked)
                            deviceFlags |= DeviceFlag.CardRecorder;                            
                        if (chkbxOfflineDevices.Checked)
                            deviceFlags |= DeviceFlag.OfflineDevice;                            
                        if (chkbxSTIdevices.Checked)
                            deviceFlags |= DeviceFlag.ImageDevice;                            
                        if (chkbxWIAcameras.Checked)
                            deviceFlags |= DeviceFlag.WIADigitalCamera;                            
                        if (chkbxWIAscanners.Checked)
                            deviceFlags |= DeviceFlag.WIAScanner;                            
                        if (chkbxWPDdevices.Checked)
                            deviceFlags |= DeviceFlag.WPD;

                    }

                    //When none of the Device Selection DialogBox check Box selected then 
                    //show message 'Select atleast one device'
                    if (deviceFlags == 0)
                    {
                        // Reached when all-devices is off and no device box is ticked; no dialog
                        // is shown and no import follows.
                        MessageBox.Show("Please select atleast one device!", "Picture Acquisition",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    }
                    else
                    {
                        // The combined flags go to the filtered dialog, and its return value
                        // decides whether the import below runs.
                        showDeviceSelectionDialog = pictureAcquisitionManager.ShowDeviceSelectionDialog(Handle,
                            deviceFlags, "Devices Connected", "Import");
                    }
                }

                // The text box is enabled only while Target Location is ticked in Acquisition
                // mode, and that state selects the AcquireItems overload with or without a
                // destination.
                if (showDeviceSelectionDialog == true)
                {
                    // Import pictures
                    if (tbxTargetLocation.Enabled == false)
                    {
                        // GetSelectedDevice must follow a dialog that returned true, since it
                        // reads the device chosen there; its Id identifies the source passed to
                        // AcquireItems.
                        deviceInfo=pictureAcquisitionManager.GetSelectedDevice();
                        pictureAcquisitionManager.AcquireItems(deviceInfo.Id, isInteractive);
                    }
                    else
                    {
                        deviceInfo=pictureAcquisitionManager.GetSelectedDevice();
                        // The target text is passed exactly as typed.
                        pictureAcquisitionManager.AcquireItems(deviceInfo.Id, isInteractive, tbxTargetLocation.Text);
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // ArgumentNullException is caught before ArgumentException because it derives from
                // it, and C# rejects a catch clause placed after one for its base type. Each
                // handler only shows the message.
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch(PictureAcquisitionException ex)
            {
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Device Info methods

        /// <summary>
        /// Device Info flow: shows the all-devices dialog and, when it returns true, opens a modal
        /// DeviceDetails form for the chosen device.
        /// </summary>
        private void DeviceInfoOperation()
        {
            // The initial true is overwritten by the dialog result before it is read.
            bool showDeviceSelectionDialog = true;
                try
                {
                    // Display Device Selection Dialog Box
                    showDeviceSelectionDialog = pictureAcquisitionManager.ShowAllDeviceDialog(Handle, "Devices Connected", "Get Device Info");

                    //If all things goes well then Device Selection DialogBox will appear on the screen
                    //Choose any one of the available devices listed in the above said dialog box
                    if (showDeviceSelectionDialog == true)
                    {
                        deviceInfo = pictureAcquisitionManager.GetSelectedDevice();

                        // The using block disposes the details form once its modal ShowDialog
                        // returns.
                        using (DeviceDetails form = new DeviceDetails(deviceInfo))
                        {
                            form.ShowDialog();
                        }
                    }
                }
                    // Handle exceptions
                catch (ArgumentNullException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch(PictureAcquisitionException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        #endregion

        #region Device Items methods

        /// <summary>
        /// Same pattern as DeviceInfoOperation, but the child form receives the shared manager and
        /// the device Id rather than the DeviceInfo, so it works through the same manager instance
        /// that made the selection.
        /// </summary>
        private void DeviceItemsOperation()
        {
            bool showDeviceSelectionDialog = true;
                try
                {
                    // Display Device Selection Dialog Box
                    showDeviceSelectionDialog = pictureAcquisitionManager.ShowAllDeviceDialog(Handle, "Devices Connected", "Get Items");
                
                    //If all things goes well then Device Selection DialogBox will appear on the screen
                    //Choose any one of the available devices listed in the above said dialog box
                    if (showDeviceSelectionDialog == true)
                    {
                       deviceInfo= pictureAcquisitionManager.GetSelectedDevice();

                        using (DeviceItemsDetails form = new DeviceItemsDetails(pictureAcquisitionManager, deviceInfo.Id))
                        {
                            form.ShowDialog();
                        }
                    }
                }
                    // Handle exceptions
                catch (ArgumentNullException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (PictureAcquisitionException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        #endregion

        #region Device Items As Thumbnails methods

        /// <summary>
        /// Matches DeviceItemsOperation apart from the form type; both show the same dialog
        /// caption.
        /// </summary>
        private void DeviceItemsInThumbnailsOperation()
        {
            bool showDeviceSelectionDialog = true;
                try
                {
                    // Display Device Selection Dialog Box
                    showDeviceSelectionDialog = pictureAcquisitionManager.ShowAllDeviceDialog(Handle, "Devices Connected", "Get Items");

                    //If all things goes well then Device Selection DialogBox will appear on the screen
                    //Choose any one of the available devices listed in the above said dialog box
                    if (showDeviceSelectionDialog == true)
                    {
                        deviceInfo = pictureAcquisitionManager.GetSelectedDevice();

                        using (DeviceItemsDetailsInThumbnails form = new DeviceItemsDetailsInThumbnails(pictureAcquisitionManager, deviceInfo.Id))
                        {
                            form.ShowDialog();
                        }
                    }
                }
                    // Handle exceptions
                catch (ArgumentNullException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (PictureAcquisitionException ex)
                {
                    MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
        }

        #endregion

        #region ControlStateChange methods

        /// <summary>
        /// Wired only to the Acquisition radio button. All five radio buttons sit directly on the
        /// form and form one group, so this handler runs both when Acquisition becomes checked and
        /// when another mode takes its place.
        /// </summary>
        private void rdbtnDeviceSelectionDialog_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnAcquisition.Checked)
            {
                // Forcing all-devices on resets any earlier per-device picks: if the box was off,
                // its own handler runs first and checks every device box.
                chkbxAllDevice.Checked = true;
                RdbtnDeviceSelectionDialogChecked();
            }
            else
                RdbtnDeviceSelectionDialogUnchecked();           
        }

        /// <summary>
        /// Acts only in Acquisition mode, because elsewhere the box is disabled and the disabling
        /// code reassigns its existing value, which raises no event.
        /// </summary>
        private void chkbxAllDevice_CheckedChanged(object sender, EventArgs e)
        {
            RdbtnDeviceSelectionDialogChecked();
        }  

        /// <summary>
        /// The four other mode handlers act only when their button becomes checked; the change away
        /// from Acquisition is also handled by the Acquisition handler.
        /// </summary>
        private void rdbtnDeviceInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnDeviceInfo.Checked)
            {
                RdbtnDeviceSelectionDialogUnchecked();
            }
        }

        private void rdbtnSettingsDialog_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnSettingsDialog.Checked)
            {
                RdbtnDeviceSelectionDialogUnchecked();
            }
        }

        private void rdbtnDeviceItemDetailsInThumbnail_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnDeviceItemDetailsInThumbnail.Checked)
            {
                RdbtnDeviceSelectionDialogUnchecked();
            }
        }

        private void rdbtnDeviceItems_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnDeviceItems.Checked)
            {
                RdbtnDeviceSelectionDialogUnchecked();
            }
        }

        /// <summary>
        /// Keeps the text box enabled only while the box is ticked, which decides whether
        /// DeviceSelectionDialogOperation passes a destination.
        /// </summary>
        private void chkbxTargetLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbxTargetLocation.Checked)
                tbxTargetLocation.Enabled = true;
            else
                tbxTargetLocation.Enabled = false;
        }
     
        #endregion

        #region Button click methods

        /// <summary>
        /// Runs the operation for whichever radio button is checked, and only one can be, since
        /// they share a group. The acquisition, info and item operations catch these three
        /// exception types themselves, so these handlers chiefly cover ShowImportSettings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (rdbtnAcquisition.Checked)
                {
                    DeviceSelectionDialogOperation();
                }
                else if (rdbtnDeviceInfo.Checked)
                {
                    DeviceInfoOperation();
                }
                else if (rdbtnSettingsDialog.Checked == true)
                {
                    pictureAcquisitionManager.ShowImportSettings(); // Display Settings Dialog
                }
                else if (rdbtnDeviceItems.Checked)
                {
                    DeviceItemsOperation();
                }
                else if (rdbtnDeviceItemDetailsInThumbnail.Checked)
                {
                    DeviceItemsInThumbnailsOperation();
                }
            }
            catch (ArgumentNullException ex)
            {
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException ex)
            {
                MessageBox.Show(ex.Message, "Picture Acquisition", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Application.Exit closes all of the application's open forms and ends its message loops,
        /// not just this dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

    }
}
