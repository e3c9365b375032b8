namespace PictureAcquisitionApplication
{
    partial class DeviceDetails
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIdText = new System.Windows.Forms.Label();
            this.lblTypeText = new System.Windows.Forms.Label();
            this.lblFriendlyNameText = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblFriendlyName = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.btnDeviceDetailsOk = new System.Windows.Forms.Button();
            this.gbxDeviceDetails = new System.Windows.Forms.GroupBox();
            this.gbxDeviceDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblIdText
            // 
            this.lblIdText.AutoSize = true;
            this.lblIdText.Location = new System.Drawing.Point(107, 59);
            this.lblIdText.Name = "lblIdText";
            this.lblIdText.Size = new System.Drawing.Size(38, 13);
            this.lblIdText.TabIndex = 3;
            this.lblIdText.Text = "sdrgsd";
            // 
            // lblTypeText
            // 
            this.lblTypeText.AutoSize = true;
            this.lblTypeText.Location = new System.Drawing.Point(107, 81);
            this.lblTypeText.Name = "lblTypeText";
            this.lblTypeText.Size = new System.Drawing.Size(29, 13);
            this.lblTypeText.TabIndex = 5;
            this.lblTypeText.Text = "fdsfs";
            // 
            // lblFriendlyNameText
            // 
            this.lblFriendlyNameText.AutoSize = true;
            this.lblFriendlyNameText.Location = new System.Drawing.Point(107, 33);
            this.lblFriendlyNameText.Name = "lblFriendlyNameText";
            this.lblFriendlyNameText.Size = new System.Drawing.Size(38, 13);
            this.lblFriendlyNameText.TabIndex = 1;
            this.lblFriendlyNameText.Text = "sdrgsd";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 81);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(74, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Device Type: ";
            // 
            // lblFriendlyName
            // 
            this.lblFriendlyName.AutoSize = true;
            this.lblFriendlyName.Location = new System.Drawing.Point(6, 33);
            this.lblFriendlyName.Name = "lblFriendlyName";
            this.lblFriendlyName.Size = new System.Drawing.Size(80, 13);
            this.lblFriendlyName.TabIndex = 0;
            this.lblFriendlyName.Text = "Friendly Name: ";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(6, 59);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(59, 13);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "Device Id: ";
            // 
            // btnDeviceDetailsOk
            // 
            this.btnDeviceDetailsOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDeviceDetailsOk.Location = new System.Drawing.Point(110, 112);
            this.btnDeviceDetailsOk.Name = "btnDeviceDetailsOk";
            this.btnDeviceDetailsOk.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceDetailsOk.TabIndex = 6;
            this.btnDeviceDetailsOk.Text = "&OK";
            this.btnDeviceDetailsOk.UseVisualStyleBackColor = true;
            this.btnDeviceDetailsOk.Click += new System.EventHandler(this.btnDeviceDetailsOk_Click);
            // 
            // gbxDeviceDetails
            // 
            this.gbxDeviceDetails.Controls.Add(this.lblFriendlyName);
            this.gbxDeviceDetails.Controls.Add(this.lblIdText);
            this.gbxDeviceDetails.Controls.Add(this.lblFriendlyNameText);
            this.gbxDeviceDetails.Controls.Add(this.btnDeviceDetailsOk);
            this.gbxDeviceDetails.Controls.Add(this.lblTypeText);
            this.gbxDeviceDetails.Controls.Add(this.lblId);
            this.gbxDeviceDetails.Controls.Add(this.lblType);
            this.gbxDeviceDetails.Location = new System.Drawing.Point(8, 6);
            this.gbxDeviceDetails.Name = "gbxDeviceDetails";
            this.gbxDeviceDetails.Size = new System.Drawing.Size(196, 143);
            this.gbxDeviceDetails.TabIndex = 0;
            this.gbxDeviceDetails.TabStop = false;
            // 
            // DeviceDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 156);
            this.Controls.Add(this.gbxDeviceDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DeviceDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Details";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceDetails_KeyDown);
            this.gbxDeviceDetails.ResumeLayout(false);
            this.gbxDeviceDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblIdText;
        private System.Windows.Forms.Label lblTypeText;
        private System.Windows.Forms.Label lblFriendlyNameText;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblFriendlyName;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Button btnDeviceDetailsOk;
        private System.Windows.Forms.GroupBox gbxDeviceDetails;
    }
}
