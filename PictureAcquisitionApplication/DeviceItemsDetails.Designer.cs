namespace PictureAcquisitionApplication
{
    partial class DeviceItemsDetails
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
            this.dgViewItemName = new System.Windows.Forms.DataGridView();
            this.ItemsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDeleteDeviceItems = new System.Windows.Forms.Button();
            this.btnRefreshDeviceItems = new System.Windows.Forms.Button();
            this.btnCloseDeviceItems = new System.Windows.Forms.Button();
            this.lbldeviceItemsDescription = new System.Windows.Forms.Label();
            this.btnDeviceItemDetailsImport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewItemName)).BeginInit();
            this.SuspendLayout();
            // 
            // dgViewItemName
            // 
            this.dgViewItemName.AllowUserToAddRows = false;
            this.dgViewItemName.AllowUserToDeleteRows = false;
            this.dgViewItemName.AllowUserToOrderColumns = true;
            this.dgViewItemName.AllowUserToResizeRows = false;
            this.dgViewItemName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewItemName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemsName});
            this.dgViewItemName.Location = new System.Drawing.Point(12, 38);
            this.dgViewItemName.Name = "dgViewItemName";
            this.dgViewItemName.ReadOnly = true;
            this.dgViewItemName.RowHeadersVisible = false;
            this.dgViewItemName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgViewItemName.Size = new System.Drawing.Size(506, 362);
            this.dgViewItemName.TabIndex = 0;
            // 
            // ItemsName
            // 
            this.ItemsName.HeaderText = "Item's name";
            this.ItemsName.MinimumWidth = 200;
            this.ItemsName.Name = "ItemsName";
            this.ItemsName.ReadOnly = true;
            this.ItemsName.Width = 500;
            // 
            // btnDeleteDeviceItems
            // 
            this.btnDeleteDeviceItems.Location = new System.Drawing.Point(281, 406);
            this.btnDeleteDeviceItems.Name = "btnDeleteDeviceItems";
            this.btnDeleteDeviceItems.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteDeviceItems.TabIndex = 1;
            this.btnDeleteDeviceItems.Text = "&Delete";
            this.btnDeleteDeviceItems.UseVisualStyleBackColor = true;
            this.btnDeleteDeviceItems.Click += new System.EventHandler(this.btnDeleteDeviceItems_Click);
            // 
            // btnRefreshDeviceItems
            // 
            this.btnRefreshDeviceItems.Location = new System.Drawing.Point(362, 406);
            this.btnRefreshDeviceItems.Name = "btnRefreshDeviceItems";
            this.btnRefreshDeviceItems.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshDeviceItems.TabIndex = 2;
            this.btnRefreshDeviceItems.Text = "&Refresh";
            this.btnRefreshDeviceItems.UseVisualStyleBackColor = true;
            this.btnRefreshDeviceItems.Click += new System.EventHandler(this.btnRefreshDeviceItems_Click);
            // 
            // btnCloseDeviceItems
            // 
            this.btnCloseDeviceItems.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseDeviceItems.Location = new System.Drawing.Point(443, 406);
            this.btnCloseDeviceItems.Name = "btnCloseDeviceItems";
            this.btnCloseDeviceItems.Size = new System.Drawing.Size(75, 23);
            this.btnCloseDeviceItems.TabIndex = 3;
            this.btnCloseDeviceItems.Text = "&Close";
            this.btnCloseDeviceItems.UseVisualStyleBackColor = true;
            this.btnCloseDeviceItems.Click += new System.EventHandler(this.btnCloseDeviceItems_Click);
            // 
            // lbldeviceItemsDescription
            // 
            this.lbldeviceItemsDescription.AutoSize = true;
            this.lbldeviceItemsDescription.Location = new System.Drawing.Point(12, 9);
            this.lbldeviceItemsDescription.Name = "lbldeviceItemsDescription";
            this.lbldeviceItemsDescription.Size = new System.Drawing.Size(206, 13);
            this.lbldeviceItemsDescription.TabIndex = 4;
            this.lbldeviceItemsDescription.Text = "Following are the items in selected device:";
            // 
            // btnDeviceItemDetailsImport
            // 
            this.btnDeviceItemDetailsImport.Location = new System.Drawing.Point(200, 406);
            this.btnDeviceItemDetailsImport.Name = "btnDeviceItemDetailsImport";
            this.btnDeviceItemDetailsImport.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceItemDetailsImport.TabIndex = 5;
            this.btnDeviceItemDetailsImport.Text = "Import";
            this.btnDeviceItemDetailsImport.UseVisualStyleBackColor = true;
            this.btnDeviceItemDetailsImport.Click += new System.EventHandler(this.btnDeviceItemDetailsImport_Click);
            // 
            // DeviceItemsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 435);
            this.Controls.Add(this.btnDeviceItemDetailsImport);
            this.Controls.Add(this.lbldeviceItemsDescription);
            this.Controls.Add(this.dgViewItemName);
            this.Controls.Add(this.btnCloseDeviceItems);
            this.Controls.Add(this.btnRefreshDeviceItems);
            this.Controls.Add(this.btnDeleteDeviceItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "DeviceItemsDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Items";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DeviceItemsDetails_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewItemName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgViewItemName;
        private System.Windows.Forms.Button btnDeleteDeviceItems;
        private System.Windows.Forms.Button btnRefreshDeviceItems;
        private System.Windows.Forms.Button btnCloseDeviceItems;
        private System.Windows.Forms.Label lbldeviceItemsDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemsName;
        private System.Windows.Forms.Button btnDeviceItemDetailsImport;
    }
}
