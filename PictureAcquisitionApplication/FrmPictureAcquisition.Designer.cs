namespace PictureAcquisitionApplication
{
    partial class FrmPictureAcquisition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rdbtnAcquisition = new System.Windows.Forms.RadioButton();
            this.rdbtnSettingsDialog = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkbxSupressProgressDialog = new System.Windows.Forms.CheckBox();
            this.chkbxWPDdevices = new System.Windows.Forms.CheckBox();
            this.chkbxCardRecorderDevice = new System.Windows.Forms.CheckBox();
            this.chkbxWIAcameras = new System.Windows.Forms.CheckBox();
            this.chkbxAllDevice = new System.Windows.Forms.CheckBox();
            this.chkbxWIAscanners = new System.Windows.Forms.CheckBox();
            this.chkbxDigitalVideoCameras = new System.Windows.Forms.CheckBox();
            this.chkbxSTIdevices = new System.Windows.Forms.CheckBox();
            this.chkbxOfflineDevices = new System.Windows.Forms.CheckBox();
            this.chkbxFSdevices = new System.Windows.Forms.CheckBox();
            this.rdbtnDeviceInfo = new System.Windows.Forms.RadioButton();
            this.pnlDeviceSelectionOptions = new System.Windows.Forms.Panel();
            this.pnlAcquisitionControl = new System.Windows.Forms.Panel();
            this.tbxTargetLocation = new System.Windows.Forms.TextBox();
            this.chkbxTargetLocation = new System.Windows.Forms.CheckBox();
            this.rdbtnDeviceItems = new System.Windows.Forms.RadioButton();
            this.rdbtnDeviceItemDetailsInThumbnail = new System.Windows.Forms.RadioButton();
            this.pnlDeviceSelectionOptions.SuspendLayout();
            this.pnlAcquisitionControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbtnAcquisition
            // 
            this.rdbtnAcquisition.AutoSize = true;
            this.rdbtnAcquisition.Location = new System.Drawing.Point(12, 21);
            this.rdbtnAcquisition.Name = "rdbtnAcquisition";
            this.rdbtnAcquisition.Size = new System.Drawing.Size(76, 17);
            this.rdbtnAcquisition.TabIndex = 0;
            this.rdbtnAcquisition.Text = "&Acquisition";
            this.rdbtnAcquisition.UseVisualStyleBackColor = true;
            this.rdbtnAcquisition.CheckedChanged += new System.EventHandler(this.rdbtnDeviceSelectionDialog_CheckedChanged);
            // 
            // rdbtnSettingsDialog
            // 
            this.rdbtnSettingsDialog.AutoSize = true;
            this.rdbtnSettingsDialog.Location = new System.Drawing.Point(12, 285);
            this.rdbtnSettingsDialog.Name = "rdbtnSettingsDialog";
            this.rdbtnSettingsDialog.Size = new System.Drawing.Size(96, 17);
            this.rdbtnSettingsDialog.TabIndex = 4;
            this.rdbtnSettingsDialog.Text = "&Settings Dialog";
            this.rdbtnSettingsDialog.UseVisualStyleBackColor = true;
            this.rdbtnSettingsDialog.CheckedChanged += new System.EventHandler(this.rdbtnSettingsDialog_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(272, 350);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(353, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkbxSupressProgressDialog
            // 
            this.chkbxSupressProgressDialog.AutoSize = true;
            this.chkbxSupressProgressDialog.Location = new System.Drawing.Point(7, 3);
            this.chkbxSupressProgressDialog.Name = "chkbxSupressProgressDialog";
            this.chkbxSupressProgressDialog.Size = new System.Drawing.Size(141, 17);
            this.chkbxSupressProgressDialog.TabIndex = 0;
            this.chkbxSupressProgressDialog.Text = "Supress Progress Dialog";
            this.chkbxSupressProgressDialog.UseVisualStyleBackColor = true;
            // 
            // chkbxWPDdevices
            // 
            this.chkbxWPDdevices.AutoSize = true;
            this.chkbxWPDdevices.Location = new System.Drawing.Point(182, 26);
            this.chkbxWPDdevices.Name = "chkbxWPDdevices";
            this.chkbxWPDdevices.Size = new System.Drawing.Size(130, 17);
            this.chkbxWPDdevices.TabIndex = 3;
            this.chkbxWPDdevices.Text = "Include WPD devices";
            this.chkbxWPDdevices.UseVisualStyleBackColor = true;
            // 
            // chkbxCardRecorderDevice
            // 
            this.chkbxCardRecorderDevice.AutoSize = true;
            this.chkbxCardRecorderDevice.Location = new System.Drawing.Point(182, 3);
            this.chkbxCardRecorderDevice.Name = "chkbxCardRecorderDevice";
            this.chkbxCardRecorderDevice.Size = new System.Drawing.Size(175, 17);
            this.chkbxCardRecorderDevice.TabIndex = 1;
            this.chkbxCardRecorderDevice.Text = "Include Card Recorder Devices";
            this.chkbxCardRecorderDevice.UseVisualStyleBackColor = true;
            // 
            // chkbxWIAcameras
            // 
            this.chkbxWIAcameras.AutoSize = true;
            this.chkbxWIAcameras.Location = new System.Drawing.Point(3, 3);
            this.chkbxWIAcameras.Name = "chkbxWIAcameras";
            this.chkbxWIAcameras.Size = new System.Drawing.Size(128, 17);
            this.chkbxWIAcameras.TabIndex = 0;
            this.chkbxWIAcameras.Text = "Include WIA cameras";
            this.chkbxWIAcameras.UseVisualStyleBackColor = true;
            // 
            // chkbxAllDevice
            // 
            this.chkbxAllDevice.AutoSize = true;
            this.chkbxAllDevice.Location = new System.Drawing.Point(36, 44);
            this.chkbxAllDevice.Name = "chkbxAllDevice";
            this.chkbxAllDevice.Size = new System.Drawing.Size(115, 17);
            this.chkbxAllDevice.TabIndex = 1;
            this.chkbxAllDevice.Text = "Include All devices";
            this.chkbxAllDevice.UseVisualStyleBackColor = true;
            this.chkbxAllDevice.CheckedChanged += new System.EventHandler(this.chkbxAllDevice_CheckedChanged);
            // 
            // chkbxWIAscanners
            // 
            this.chkbxWIAscanners.AutoSize = true;
            this.chkbxWIAscanners.Location = new System.Drawing.Point(3, 26);
            this.chkbxWIAscanners.Name = "chkbxWIAscanners";
            this.chkbxWIAscanners.Size = new System.Drawing.Size(131, 17);
            this.chkbxWIAscanners.TabIndex = 2;
            this.chkbxWIAscanners.Text = "Include WIA scanners";
            this.chkbxWIAscanners.UseVisualStyleBackColor = true;
            // 
            // chkbxDigitalVideoCameras
            // 
            this.chkbxDigitalVideoCameras.AutoSize = true;
            this.chkbxDigitalVideoCameras.Location = new System.Drawing.Point(182, 49);
            this.chkbxDigitalVideoCameras.Name = "chkbxDigitalVideoCameras";
            this.chkbxDigitalVideoCameras.Size = new System.Drawing.Size(167, 17);
            this.chkbxDigitalVideoCameras.TabIndex = 5;
            this.chkbxDigitalVideoCameras.Text = "Include Digital Video Cameras";
            this.chkbxDigitalVideoCameras.UseVisualStyleBackColor = true;
            // 
            // chkbxSTIdevices
            // 
            this.chkbxSTIdevices.AutoSize = true;
            this.chkbxSTIdevices.Location = new System.Drawing.Point(3, 49);
            this.chkbxSTIdevices.Name = "chkbxSTIdevices";
            this.chkbxSTIdevices.Size = new System.Drawing.Size(121, 17);
            this.chkbxSTIdevices.TabIndex = 4;
            this.chkbxSTIdevices.Text = "Include STI devices";
            this.chkbxSTIdevices.UseVisualStyleBackColor = true;
            // 
            // chkbxOfflineDevices
            // 
            this.chkbxOfflineDevices.AutoSize = true;
            this.chkbxOfflineDevices.Location = new System.Drawing.Point(182, 72);
            this.chkbxOfflineDevices.Name = "chkbxOfflineDevices";
            this.chkbxOfflineDevices.Size = new System.Drawing.Size(134, 17);
            this.chkbxOfflineDevices.TabIndex = 0;
            this.chkbxOfflineDevices.Text = "Include Offline devices";
            this.chkbxOfflineDevices.UseVisualStyleBackColor = true;
            // 
            // chkbxFSdevices
            // 
            this.chkbxFSdevices.AutoSize = true;
            this.chkbxFSdevices.Location = new System.Drawing.Point(3, 72);
            this.chkbxFSdevices.Name = "chkbxFSdevices";
            this.chkbxFSdevices.Size = new System.Drawing.Size(117, 17);
            this.chkbxFSdevices.TabIndex = 6;
            this.chkbxFSdevices.Text = "Include FS devices";
            this.chkbxFSdevices.UseVisualStyleBackColor = true;
            // 
            // rdbtnDeviceInfo
            // 
            this.rdbtnDeviceInfo.AutoSize = true;
            this.rdbtnDeviceInfo.Location = new System.Drawing.Point(12, 262);
            this.rdbtnDeviceInfo.Name = "rdbtnDeviceInfo";
            this.rdbtnDeviceInfo.Size = new System.Drawing.Size(80, 17);
            this.rdbtnDeviceInfo.TabIndex = 3;
            this.rdbtnDeviceInfo.Text = "&Device Info";
            this.rdbtnDeviceInfo.UseVisualStyleBackColor = true;
            this.rdbtnDeviceInfo.CheckedChanged += new System.EventHandler(this.rdbtnDeviceInfo_CheckedChanged);
            // 
            // pnlDeviceSelectionOptions
            // 
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxWIAcameras);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxWIAscanners);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxOfflineDevices);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxFSdevices);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxDigitalVideoCameras);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxSTIdevices);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxCardRecorderDevice);
            this.pnlDeviceSelectionOptions.Controls.Add(this.chkbxWPDdevices);
            this.pnlDeviceSelectionOptions.Location = new System.Drawing.Point(59, 67);
            this.pnlDeviceSelectionOptions.Name = "pnlDeviceSelectionOptions";
            this.pnlDeviceSelectionOptions.Size = new System.Drawing.Size(369, 99);
            this.pnlDeviceSelectionOptions.TabIndex = 1;
            // 
            // pnlAcquisitionControl
            // 
            this.pnlAcquisitionControl.Controls.Add(this.tbxTargetLocation);
            this.pnlAcquisitionControl.Controls.Add(this.chkbxTargetLocation);
            this.pnlAcquisitionControl.Controls.Add(this.chkbxSupressProgressDialog);
            this.pnlAcquisitionControl.Location = new System.Drawing.Point(36, 172);
            this.pnlAcquisitionControl.Name = "pnlAcquisitionControl";
            this.pnlAcquisitionControl.Size = new System.Drawing.Size(392, 79);
            this.pnlAcquisitionControl.TabIndex = 2;
            // 
            // tbxTargetLocation
            // 
            this.tbxTargetLocation.Location = new System.Drawing.Point(31, 49);
            this.tbxTargetLocation.Name = "tbxTargetLocation";
            this.tbxTargetLocation.Size = new System.Drawing.Size(361, 20);
            this.tbxTargetLocation.TabIndex = 2;
            // 
            // chkbxTargetLocation
            // 
            this.chkbxTargetLocation.AutoSize = true;
            this.chkbxTargetLocation.Location = new System.Drawing.Point(7, 26);
            this.chkbxTargetLocation.Name = "chkbxTargetLocation";
            this.chkbxTargetLocation.Size = new System.Drawing.Size(101, 17);
            this.chkbxTargetLocation.TabIndex = 1;
            this.chkbxTargetLocation.Text = "Target Location";
            this.chkbxTargetLocation.UseVisualStyleBackColor = true;
            this.chkbxTargetLocation.CheckedChanged += new System.EventHandler(this.chkbxTargetLocation_CheckedChanged);
            // 
            // rdbtnDeviceItems
            // 
            this.rdbtnDeviceItems.AutoSize = true;
            this.rdbtnDeviceItems.Location = new System.Drawing.Point(12, 308);
            this.rdbtnDeviceItems.Name = "rdbtnDeviceItems";
            this.rdbtnDeviceItems.Size = new System.Drawing.Size(87, 17);
            this.rdbtnDeviceItems.TabIndex = 5;
            this.rdbtnDeviceItems.TabStop = true;
            this.rdbtnDeviceItems.Text = "Device &Items";
            this.rdbtnDeviceItems.UseVisualStyleBackColor = true;
            this.rdbtnDeviceItems.CheckedChanged += new System.EventHandler(this.rdbtnDeviceItems_CheckedChanged);
            // 
            // rdbtnDeviceItemDetailsInThumbnail
            // 
            this.rdbtnDeviceItemDetailsInThumbnail.AutoSize = true;
            this.rdbtnDeviceItemDetailsInThumbnail.Location = new System.Drawing.Point(12, 331);
            this.rdbtnDeviceItemDetailsInThumbnail.Name = "rdbtnDeviceItemDetailsInThumbnail";
            this.rdbtnDeviceItemDetailsInThumbnail.Size = new System.Drawing.Size(159, 17);
            this.rdbtnDeviceItemDetailsInThumbnail.TabIndex = 9;
            this.rdbtnDeviceItemDetailsInThumbnail.TabStop = true;
            this.rdbtnDeviceItemDetailsInThumbnail.Text = "Device Items As &Thumbnails";
            this.rdbtnDeviceItemDetailsInThumbnail.UseVisualStyleBackColor = true;
            this.rdbtnDeviceItemDetailsInThumbnail.CheckedChanged += new System.EventHandler(this.rdbtnDeviceItemDetailsInThumbnail_CheckedChanged);
            // 
            // FrmPictureAcquisition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 385);
            this.Controls.Add(this.rdbtnDeviceItemDetailsInThumbnail);
            this.Controls.Add(this.rdbtnDeviceItems);
            this.Controls.Add(this.pnlAcquisitionControl);
            this.Controls.Add(this.pnlDeviceSelectionOptions);
            this.Controls.Add(this.rdbtnDeviceInfo);
            this.Controls.Add(this.chkbxAllDevice);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rdbtnSettingsDialog);
            this.Controls.Add(this.rdbtnAcquisition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmPictureAcquisition";
            this.Text = "Picture Acquisition";
            this.pnlDeviceSelectionOptions.ResumeLayout(false);
            this.pnlDeviceSelectionOptions.PerformLayout();
            this.pnlAcquisitionControl.ResumeLayout(false);
            this.pnlAcquisitionControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdbtnAcquisition;
        private System.Windows.Forms.RadioButton rdbtnSettingsDialog;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkbxSupressProgressDialog;
        private System.Windows.Forms.CheckBox chkbxWPDdevices;
        private System.Windows.Forms.CheckBox chkbxCardRecorderDevice;
        private System.Windows.Forms.CheckBox chkbxWIAcameras;
        private System.Windows.Forms.CheckBox chkbxAllDevice;
        private System.Windows.Forms.CheckBox chkbxWIAscanners;
        private System.Windows.Forms.CheckBox chkbxDigitalVideoCameras;
        private System.Windows.Forms.CheckBox chkbxSTIdevices;
        private System.Windows.Forms.CheckBox chkbxOfflineDevices;
        private System.Windows.Forms.CheckBox chkbxFSdevices;
        private System.Windows.Forms.RadioButton rdbtnDeviceInfo;
        private System.Windows.Forms.Panel pnlDeviceSelectionOptions;
        private System.Windows.Forms.Panel pnlAcquisitionControl;
        private System.Windows.Forms.CheckBox chkbxTargetLocation;
        private System.Windows.Forms.TextBox tbxTargetLocation;
        private System.Windows.Forms.RadioButton rdbtnDeviceItems;
        private System.Windows.Forms.RadioButton rdbtnDeviceItemDetailsInThumbnail;
    }
}
