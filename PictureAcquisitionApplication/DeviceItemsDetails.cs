/*
 * Shows the items stored on one device in a single-column grid, and lets the user refresh the
 * list, delete items or import them into a folder through the PictureAcquisitionManager passed in
 * by the caller. The constructor stores the manager and device id, builds the controls and then
 * fills the grid, and every later action reads those same two fields. Delete and import take item
 * names from the first cell of the selected rows and pass them to the manager with the device id.
 * Argument and PictureAcquisitionException errors are shown in an error message box instead of
 * propagating out of the form.
 */
using EVRITRO.DevKit.PictureAcquisition;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PictureAcquisitionApplication
{
    /// <summary>
    /// Device items details.
    /// </summary>
    public partial class DeviceItemsDetails : Form
    {
        /// <summary>
        /// Set only by the two-argument constructor, so it stays null when the form is built with
        /// the parameterless one.
        /// </summary>
        private PictureAcquisitionManager pictureAcquisitionManager;
        /// <summary>
        /// Device id passed to every manager call; it stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string deviceIdNew = string.Empty;
        #region Canstructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PictureAcquisitionApplication.DeviceItemsDetails"/> class.
        /// </summary>
        public DeviceItemsDetails()
        {
            // Only builds the controls: no manager is set and no items are loaded.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PictureAcquisitionApplication.DeviceItemsDetails"/> class.
        /// </summary>
        /// <param name='manager'>
        /// Manager.
        /// </param>
        /// <param name='deviceId'>
        /// Device identifier.
        /// </param>
        public DeviceItemsDetails(PictureAcquisitionManager manager, string deviceId)
        {
            deviceIdNew = deviceId;
            pictureAcquisitionManager = manager;
            // The grid exists only after InitializeComponent, so the item load must come after it;
            // storing both fields first lets that load use them.
            InitializeComponent();
            GetDeviceItemsDetails(deviceIdNew);
        }
        #endregion
        #region Class funtioins
        /// <summary>
        /// Gets the device items details.
        /// </summary>
        /// <param name='deviceIdNew'>
        /// To retrieve device items of..
        /// </param>
        private void GetDeviceItemsDetails(string deviceIdNew)
        {
            // ArgumentNullException is caught before ArgumentException because it derives from it;
            // putting the base class first would make the later catch unreachable, which C#
            // rejects at compile time. Every method here uses the same order.
            try
            {
                // Each name becomes one new row appended after any rows already in the grid, so a
                // reload must clear the grid first, as the refresh handler does.
                List<string> itemList = pictureAcquisitionManager.GetDeviceItems(deviceIdNew);
                foreach (string item in itemList)
                {
                    dgViewItemName.Rows.Add(item);
                }
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException pae)
            {
                MessageBox.Show(pae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the device item.
        /// </summary>
        /// <param name='deviceIdNew'>
        /// To delete
        /// </param>
        private void DeleteDeviceItem(string deviceIdNew)
        {
            try
            {
                // With FullRowSelect set on the grid, selecting any cell selects its whole row, so
                // this collection holds whole rows.
                DataGridViewSelectedRowCollection selectedText = dgViewItemName.SelectedRows;
                string itemNeedToDelete;
                foreach (DataGridViewRow selectedRow in selectedText)
                {
                    // Cell 0 is the grid's only column and holds the item name that the manager
                    // identifies the item by.
                    itemNeedToDelete = selectedRow.Cells[0].Value.ToString();
                    // The device item is deleted before its row is removed, so if the manager
                    // throws, that row stays listed and the loop stops; rows handled earlier are
                    // already gone from both the device and the grid.
                    pictureAcquisitionManager.DeleteItem(itemNeedToDelete, deviceIdNew);
                    dgViewItemName.Rows.Remove(selectedRow);
                }
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException pae)
            {
                MessageBox.Show(pae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Acquires the selected device items.
        /// </summary>
        /// <param name='deviceIdNew'>
        /// Device identifier.
        /// </param>
        private void AcquireSelectedDeviceItems(string deviceIdNew)
        {
            try
            {
                DataGridViewSelectedRowCollection itemSelected = dgViewItemName.SelectedRows;
                // Names are collected before the folder dialog opens; with no rows selected the
                // list is empty and is still passed to the manager if the user clicks OK.
                List<string> acquisitionItemList = new List<string>();
                string itemName;
                foreach (DataGridViewRow selectedItem in itemSelected)
                {
                    itemName = selectedItem.Cells[0].Value.ToString();
                    acquisitionItemList.Add(itemName);
                }
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = "Choose folder to import selected files";
                    folderBrowserDialog.ShowNewFolderButton = true;
                    // Any result other than OK, such as cancelling the dialog, skips the import
                    // and leaves nothing changed.
                    if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                    {
                        // A backslash is appended so the manager receives a folder path ending in
                        // a separator; for example C:\Pictures is passed as C:\Pictures\.
                        pictureAcquisitionManager.AcquireItems(deviceIdNew, acquisitionItemList, folderBrowserDialog.SelectedPath + @"\");
                    }
                }
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException pae)
            {
                MessageBox.Show(pae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region UI Events
        /// <summary>
        /// Refreshes the list of device items.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void btnRefreshDeviceItems_Click(object sender, System.EventArgs e)
        {
            //Reload the items of the device.  
            try
            {
                // Clearing first keeps the reload from listing every item twice, because
                // GetDeviceItemsDetails only appends rows.
                dgViewItemName.Rows.Clear();
                GetDeviceItemsDetails(deviceIdNew);
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException pae)
            {
                MessageBox.Show(pae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the device items.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void btnDeleteDeviceItems_Click(object sender, System.EventArgs e)
        {
            try
            {
                // DeleteDeviceItem already catches and shows these exception kinds, so this
                // handler only delegates to it.
                DeleteDeviceItem(deviceIdNew);
            }
            catch (ArgumentNullException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException ae)
            {
                MessageBox.Show(ae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException pae)
            {
                MessageBox.Show(pae.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void btnCloseDeviceItems_Click(object sender, System.EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel, so a caller that opened the
            // form modally gets Cancel when it closes this way.
            Close();
        }

        /// <summary>
        /// keyDown event function of DeviceItemsDetails class.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void DeviceItemsDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is turned on in the designer code, so the form receives Escape even while
            // the grid or a button has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }      
        }
        #endregion
        
        private void btnDeviceItemDetailsImport_Click(object sender, EventArgs e)
        {
            // No try block is needed here because AcquireSelectedDeviceItems catches and shows the
            // same exception kinds itself.
            AcquireSelectedDeviceItems(deviceIdNew);
        }

    }
}
