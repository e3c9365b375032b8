namespace PictureAcquisitionApplication
{
    partial class DeviceItemsDetailsInThumbnails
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
            this.btnDeviceItemDetailsInThumbnailsImport = new System.Windows.Forms.Button();
            this.lbldeviceItemsDescription = new System.Windows.Forms.Label();
            this.btnCloseDeviceItemsInThumbnails = new System.Windows.Forms.Button();
            this.btnDeleteDeviceItemsInThumbnails = new System.Windows.Forms.Button();
            this.pnlDeviceItemInThumbNails = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnDeviceItemDetailsInThumbnailsImport
            // 
            this.btnDeviceItemDetailsInThumbnailsImport.Location = new System.Drawing.Point(218, 368);
            this.btnDeviceItemDetailsInThumbnailsImport.Name = "btnDeviceItemDetailsInThumbnailsImport";
            this.btnDeviceItemDetailsInThumbnailsImport.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceItemDetailsInThumbnailsImport.TabIndex = 11;
            this.btnDeviceItemDetailsInThumbnailsImport.Text = "Import";
            this.btnDeviceItemDetailsInThumbnailsImport.UseVisualStyleBackColor = true;
            this.btnDeviceItemDetailsInThumbnailsImport.Click += new System.EventHandler(this.btnDeviceItemDetailsInThumbnailsImport_Click);
            // 
            // lbldeviceItemsDescription
            // 
            this.lbldeviceItemsDescription.AutoSize = true;
            this.lbldeviceItemsDescription.Location = new System.Drawing.Point(-111, -78);
            this.lbldeviceItemsDescription.Name = "lbldeviceItemsDescription";
            this.lbldeviceItemsDescription.Size = new System.Drawing.Size(206, 13);
            this.lbldeviceItemsDescription.TabIndex = 10;
            this.lbldeviceItemsDescription.Text = "Following are the items in selected device:";
            // 
            // btnCloseDeviceItemsInThumbnails
            // 
            this.btnCloseDeviceItemsInThumbnails.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseDeviceItemsInThumbnails.Location = new System.Drawing.Point(380, 368);
            this.btnCloseDeviceItemsInThumbnails.Name = "btnCloseDeviceItemsInThumbnails";
            this.btnCloseDeviceItemsInThumbnails.Size = new System.Drawing.Size(75, 23);
            this.btnCloseDeviceItemsInThumbnails.TabIndex = 9;
            this.btnCloseDeviceItemsInThumbnails.Text = "&Close";
            this.btnCloseDeviceItemsInThumbnails.UseVisualStyleBackColor = true;
            this.btnCloseDeviceItemsInThumbnails.Click += new System.EventHandler(this.btnCloseDeviceItemsInThumbnails_Click);
            // 
            // btnDeleteDeviceItemsInThumbnails
            // 
            this.btnDeleteDeviceItemsInThumbnails.Location = new System.Drawing.Point(299, 368);
            this.btnDeleteDeviceItemsInThumbnails.Name = "btnDeleteDeviceItemsInThumbnails";
            this.btnDeleteDeviceItemsInThumbnails.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteDeviceItemsInThumbnails.TabIndex = 7;
            this.btnDeleteDeviceItemsInThumbnails.Text = "&Delete";
            this.btnDeleteDeviceItemsInThumbnails.UseVisualStyleBackColor = true;
            this.btnDeleteDeviceItemsInThumbnails.Click += new System.EventHandler(this.btnDeleteDeviceItemsInThumbnails_Click);
            // 
            // pnlDeviceItemInThumbNails
            // 
            this.pnlDeviceItemInThumbNails.AutoScroll = true;
            this.pnlDeviceItemInThumbNails.Location = new System.Drawing.Point(12, 12);
            this.pnlDeviceItemInThumbNails.Name = "pnlDeviceItemInThumbNails";
            this.pnlDeviceItemInThumbNails.Size = new System.Drawing.Size(443, 350);
            this.pnlDeviceItemInThumbNails.TabIndex = 12;
            // 
            // DeviceItemsDetailsInThumbnails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 394);
            this.Controls.Add(this.pnlDeviceItemInThumbNails);
            this.Controls.Add(this.btnDeviceItemDetailsInThumbnailsImport);
            this.Controls.Add(this.lbldeviceItemsDescription);
            this.Controls.Add(this.btnCloseDeviceItemsInThumbnails);
            this.Controls.Add(this.btnDeleteDeviceItemsInThumbnails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DeviceItemsDetailsInThumbnails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Items Details InThumbnails";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceItemsDetailsInThumbnails_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnDeviceItemDetailsInThumbnailsImport;
        private System.Windows.Forms.Label lbldeviceItemsDescription;
        private System.Windows.Forms.Button btnCloseDeviceItemsInThumbnails;
        private System.Windows.Forms.Button btnDeleteDeviceItemsInThumbnails;
        private System.Windows.Forms.Panel pnlDeviceItemInThumbNails;
    }
}
