using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVRITRO.DevKit.PictureAcquisition;
using System.Drawing;

namespace PictureAcquisitionApplication
{
    public partial class DeviceItemsDetailsInThumbnails : Form
    {
        /// <summary>
        /// Instance for PictureAcquisitionManager
        /// </summary>
        private PictureAcquisitionManager pictureAcquisitionManager;
        /// <summary>
        /// Device id
        /// </summary>
        private string deviceIdNew = string.Empty;

        /// <summary>
        /// List of images for device items.
        /// </summary>
        private List<Image> deviceItems = new List<Image>();

        /// <summary>
        /// These three lists run in parallel. Index i in each one belongs to the same thumbnail, so
        /// every add, remove or reorder must touch all three together.
        /// </summary>
        List<PictureBox> lstPictureBox = new List<PictureBox>();
        List<Label> lstLabel = new List<Label>();
        List<CheckBox> lstCheckBox = new List<CheckBox>();
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceItemsDetailsInThumbnails()
        {
            // This only builds the designer controls. No manager or device id is set, so no
            // thumbnails are loaded.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="manager">Instance of PictureAcquisitionManager</param>
        /// <param name="deviceId">device id</param>
        public DeviceItemsDetailsInThumbnails(PictureAcquisitionManager manager,string deviceId)
        {
            deviceIdNew = deviceId; 
            pictureAcquisitionManager = manager;
            // Must come after the fields are set and before loading, because the panel that
            // receives the thumbnails is created here.
            InitializeComponent();
            GetDeviceItemsDetailsInThumbnails(deviceIdNew);

        }
        /// <summary>
        /// Method to display thumbnails for each device item
        /// </summary>
        private void GetDeviceItemsDetailsInThumbnails(string deviceIdNew)
        {
            // Keep the ArgumentNullException handler ahead of ArgumentException, which is its base
            // class. C# rejects a catch clause that an earlier clause already covers. The same
            // order is used in the delete and import methods.
            try
            {
                //Set the cursor as wait cursor
                Cursor.Current = Cursors.WaitCursor;

                //Get device items images.
                deviceItems = pictureAcquisitionManager.GetThumbnails(deviceIdNew);


                RenderingThumbNails();
                

                
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentNullException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void RenderingThumbNails()
        {

            // This runs only from the constructor, while the lists are still empty, so iImage is
            // also the index of the controls added for the current image.
            int iImage = 0;
            foreach (Image image in deviceItems)
            {
                lstPictureBox.Add(new PictureBox());
                lstLabel.Add(new Label());
                lstCheckBox.Add(new CheckBox());

                //To display one thumbnail panle horiztntally
                if (iImage % 2 != 0)
                {
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).BeginInit();

                    // Odd indices go in the right column and row = iImage / 2 with 130 pixels per
                    // row. Example: index 3 is row 1, so the picture is at (215, 140), the label
                    // at (215, 245) and the checkbox at (345, 188).
                    lstPictureBox[iImage].Location = new Point(215, 10 + (iImage / 2) * 130);
                    lstLabel[iImage].Location = new Point(215, 115 + (iImage / 2) * 130);
                    lstLabel[iImage].Size = new System.Drawing.Size(205, 15);
                    // Each image's Tag must be non-null. Its text becomes the label, and delete
                    // and import later send that label text to the manager as the item name.
                    lstLabel[iImage].Text = image.Tag.ToString();

                    ////to display checkbox
                    lstCheckBox[iImage].Location = new Point(345, 58 + (iImage / 2) * 130);
                    // With empty text, only the box itself is shown, to the right of the picture.
                    lstCheckBox[iImage].Text = string.Empty;
                    lstCheckBox[iImage].Size = new Size(20, 20);

                    lstPictureBox[iImage].Size = new Size(100, 100);
                    lstPictureBox[iImage].Image = image;


                    pnlDeviceItemInThumbNails.Controls.Add(lstPictureBox[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstLabel[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstCheckBox[iImage]);
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).EndInit();
                }

                //For the display first column.
                if (iImage % 2 == 0)
                {
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).BeginInit();

                    // Even indices go in the left column. Example: index 2 is row 1, so the
                    // picture is at (10, 140) and the checkbox at (140, 188).
                    lstPictureBox[iImage].Location = new Point(10, 10 + (iImage / 2) * 130);
                    lstLabel[iImage].Location = new Point(10, 115 + (iImage / 2) * 130);
                    lstLabel[iImage].Size = new System.Drawing.Size(205, 15);
                    lstLabel[iImage].Text = image.Tag.ToString();

                    ////to display checkbox
                    lstCheckBox[iImage].Location = new Point(140, 58 + (iImage / 2) * 130);
                    lstCheckBox[iImage].Text = string.Empty;
                    lstCheckBox[iImage].Size = new Size(20, 20);

                    lstPictureBox[iImage].Size = new Size(100, 100);
                    lstPictureBox[iImage].Image = image;


                    pnlDeviceItemInThumbNails.Controls.Add(lstPictureBox[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstLabel[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstCheckBox[iImage]);
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).EndInit();

                }
                iImage++;
            }
        }
        private void RenderingThumbNailsFromPictureBox()
        {
            int iImage = 0;
            for (iImage = 0; iImage < lstPictureBox.Count; iImage++)
            {
                //To display one thumbnail panle horiztntally
                if (iImage % 2 != 0)
                {
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).BeginInit();

                    // Positions depend only on the current index, so survivors move up to fill the
                    // gaps left by deleted items. Example: with three items and item 0 deleted,
                    // old item 2 becomes index 1 and moves from (10, 140) to (215, 10).
                    lstPictureBox[iImage].Location = new Point(215, 10 + (iImage / 2) * 130);
                    lstLabel[iImage].Location = new Point(215, 115 + (iImage / 2) * 130);

                    ////to display checkbox
                    lstCheckBox[iImage].Location = new Point(345, 58 + (iImage / 2) * 130);

                    // The controls are added again because DeletePictureDataFromLists removed
                    // every one of them from the panel.
                    pnlDeviceItemInThumbNails.Controls.Add(lstPictureBox[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstLabel[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstCheckBox[iImage]);
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).EndInit();
                }

                //For the display first column.
                if (iImage % 2 == 0)
                {
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).BeginInit();

                    lstPictureBox[iImage].Location = new Point(10, 10 + (iImage / 2) * 130);
                    lstLabel[iImage].Location = new Point(10, 115 + (iImage / 2) * 130);

                    ////to display checkbox
                    lstCheckBox[iImage].Location = new Point(140, 58 + (iImage / 2) * 130);


                    pnlDeviceItemInThumbNails.Controls.Add(lstPictureBox[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstLabel[iImage]);
                    pnlDeviceItemInThumbNails.Controls.Add(lstCheckBox[iImage]);
                    ((System.ComponentModel.ISupportInitialize)(lstPictureBox[iImage])).EndInit();

                }
            }
        }/// <summary>
        /// This method will delete the selected device items
        /// </summary>
        /// <param name="deviceIdNew">Device id</param>
        private void DeleteDeviceItemInThumbnails(string deviceIdNew)
        {
            try
            {
                int selectedItemCount = 0;
                int selectedValues = 0;
                List<int> lstValues = new List<int>();
                List<int> lstValuesRemaining = new List<int>();
                //Added to check which checkbox selected and notselected;
                for (selectedItemCount = 0; selectedItemCount < lstCheckBox.Count; selectedItemCount++)
                {
                    // A single pass splits the indices into ticked and unticked ones, both in
                    // ascending order, so the survivors keep their on-screen order.
                    if (lstCheckBox[selectedItemCount].Checked)
                        lstValues.Add(selectedItemCount);
                    else
                        lstValuesRemaining.Add(selectedItemCount);
                }


                //Set the cursor as wait cursor
                Cursor.Current = Cursors.WaitCursor;
                // The panel is changed once the DeleteItem calls have returned or one has thrown;
                // the items from a failed one on stay shown and ticked, in their order. With
                // nothing ticked, no item is deleted and the layout is rebuilt unchanged.
                try
                {
                    for (selectedValues = 0; selectedValues < lstValues.Count; selectedValues++)
                    {
                        //Delete the device items.
                        string photoName = lstLabel[lstValues[selectedValues]].Text;
                        pictureAcquisitionManager.DeleteItem(photoName, deviceIdNew);
                    }
                }
                finally
                {
                    lstValuesRemaining.AddRange(lstValues.GetRange(selectedValues, lstValues.Count - selectedValues));
                    lstValuesRemaining.Sort();

                    //Remove selected device items
                    DeletePictureDataFromLists(lstValuesRemaining);
                    // This must follow the list swap so that it lays out only the surviving controls.
                    RenderingThumbNailsFromPictureBox();
                }

                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
            }
            catch (ArgumentNullException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method will remove selected items from list.
        /// </summary>
        private void DeletePictureDataFromLists(List<int> remainingPhotos)
        {
            // The new lists are filled from indices into the old lists, so they must be built
            // before the old lists are replaced.
            List<PictureBox> newListOfPictureBoxes = new List<PictureBox>();
            List<Label> newListOfLabels = new List<Label>();
            List<CheckBox> newListOfCheckBoxes = new List<CheckBox>();

            foreach (int count in remainingPhotos)
            {
                newListOfPictureBoxes.Add(lstPictureBox[count]);
                newListOfLabels.Add(lstLabel[count]);
                newListOfCheckBoxes.Add(lstCheckBox[count]);
            }
            int i = 0;
            // The old count is captured because every old control, kept or not, is taken off the
            // panel.
            int j = lstPictureBox.Count;

            for (i = 0; i < j; i++)
            {
                pnlDeviceItemInThumbNails.Controls.Remove(lstPictureBox[i]);
                pnlDeviceItemInThumbNails.Controls.Remove(lstLabel[i]);
                pnlDeviceItemInThumbNails.Controls.Remove(lstCheckBox[i]);
                // The controls of deleted items, and their pictures, are released.
                if (!remainingPhotos.Contains(i))
                {
                    lstPictureBox[i].Image.Dispose();
                    lstPictureBox[i].Dispose();
                    lstLabel[i].Dispose();
                    lstCheckBox[i].Dispose();
                }
            }

            // From here on, the three lists hold only the survivors, still parallel and in their
            // original order.
            lstPictureBox = newListOfPictureBoxes;
            lstLabel = newListOfLabels;
            lstCheckBox = newListOfCheckBoxes;

        }

        /// <summary>
        /// Method to import the selected items
        /// </summary>
        /// <param name="deviceIdNew">device id</param>
        private void AcquireSelectedDeviceItemsInThumbnails(string deviceIdNew)
        {
            try
            {
               
                int selectedItemCount = 0;
                int selectedValues = 0;
                List<int> lstValues = new List<int>();
                List<string> lstItemNames = new List<string>();
                //Added to check which checkbox selected and notselected;
                for (selectedItemCount = 0; selectedItemCount < lstCheckBox.Count; selectedItemCount++)
                {
                    // Only ticked indices are collected, in ascending order.
                    if (lstCheckBox[selectedItemCount].Checked)
                        lstValues.Add(selectedItemCount);

                }
                for (selectedValues = 0; selectedValues < lstValues.Count; selectedValues++)
                {
                    // The item names are the label texts, which come from each image's Tag.
                    lstItemNames.Add(lstLabel[lstValues[selectedValues]].Text);
                }
                
                using (FolderBrowserDialog folderbrowseDialog = new FolderBrowserDialog())
                {
                    folderbrowseDialog.Description = "Choose folder to import selected files";
                    folderbrowseDialog.ShowNewFolderButton = true;
                    // Cancelling the dialog imports nothing. On OK, the folder passed to AcquireItems
                    // always ends with a backslash.
                    if (DialogResult.OK == folderbrowseDialog.ShowDialog())
                    {
                        //Set the cursor as wait cursor
                        Cursor.Current = Cursors.WaitCursor;
                        //To acquire and save the items.
                        pictureAcquisitionManager.AcquireItems(deviceIdNew,lstItemNames, folderbrowseDialog.SelectedPath+"\\");
                    
                        //Set Cursor as default cursor.
                        Cursor.Current = Cursors.Default;
                    }
                }

            }
            catch (ArgumentNullException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (PictureAcquisitionException exception)
            {
                //Set Cursor as default cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(exception.Message, "Picture Acquisition",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Method for delete button functionality
        /// </summary>
        private void btnDeleteDeviceItemsInThumbnails_Click(object sender, EventArgs e)
        {
            DeleteDeviceItemInThumbnails(deviceIdNew);
        }
        /// <summary>
        /// Method for Import button functionality
        /// </summary>
        private void btnDeviceItemDetailsInThumbnailsImport_Click(object sender, EventArgs e)
        {
            AcquireSelectedDeviceItemsInThumbnails(deviceIdNew);
        }
        /// <summary>
        /// Method for close button functionality
        /// </summary>
        private void btnCloseDeviceItemsInThumbnails_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape reaches this handler even when a child control has focus, because KeyPreview is
        /// set to true in the designer.
        /// </summary>
        private void DeviceItemsDetailsInThumbnails_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
                Close();
                
        }
    }
}
