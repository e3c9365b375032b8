namespace ServiceDiscoveryApplication
{
    partial class Form1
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearchDevices = new System.Windows.Forms.Button();
            this.lstDevices = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSearchService = new System.Windows.Forms.Button();
            this.cbServiceType = new System.Windows.Forms.ComboBox();
            this.lblServiceTypeText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbServiceSearchType = new System.Windows.Forms.ComboBox();
            this.lstServices = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblServiceName = new System.Windows.Forms.Label();
            this.lblServiceDesc = new System.Windows.Forms.Label();
            this.btnConnectSync = new System.Windows.Forms.Button();
            this.btnDisconnectSync = new System.Windows.Forms.Button();
            this.btnConnectAsync = new System.Windows.Forms.Button();
            this.btnDisconnectAsync = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.deviceServicesManager1 = new EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery.DeviceServicesManager();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearchDevices);
            this.groupBox1.Controls.Add(this.lstDevices);
            this.groupBox1.Location = new System.Drawing.Point(27, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(204, 275);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Discovery:";
            // 
            // btnSearchDevices
            // 
            this.btnSearchDevices.Location = new System.Drawing.Point(59, 212);
            this.btnSearchDevices.Name = "btnSearchDevices";
            this.btnSearchDevices.Size = new System.Drawing.Size(75, 23);
            this.btnSearchDevices.TabIndex = 2;
            this.btnSearchDevices.Text = "Refresh";
            this.btnSearchDevices.UseVisualStyleBackColor = true;
            this.btnSearchDevices.Click += new System.EventHandler(this.btnSearchDevices_Click);
            // 
            // lstDevices
            // 
            this.lstDevices.FormattingEnabled = true;
            this.lstDevices.Location = new System.Drawing.Point(22, 34);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(158, 160);
            this.lstDevices.TabIndex = 2;
            this.lstDevices.SelectedIndexChanged += new System.EventHandler(this.lstDevices_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSearchService);
            this.groupBox2.Controls.Add(this.cbServiceType);
            this.groupBox2.Controls.Add(this.lblServiceTypeText);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cbServiceSearchType);
            this.groupBox2.Controls.Add(this.lstServices);
            this.groupBox2.Location = new System.Drawing.Point(260, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(268, 275);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Service Discovery:";
            // 
            // btnSearchService
            // 
            this.btnSearchService.Enabled = false;
            this.btnSearchService.Location = new System.Drawing.Point(87, 111);
            this.btnSearchService.Name = "btnSearchService";
            this.btnSearchService.Size = new System.Drawing.Size(75, 23);
            this.btnSearchService.TabIndex = 5;
            this.btnSearchService.Text = "Discover";
            this.btnSearchService.UseVisualStyleBackColor = true;
            this.btnSearchService.Click += new System.EventHandler(this.btnSearchService_Click);
            // 
            // cbServiceType
            // 
            this.cbServiceType.Enabled = false;
            this.cbServiceType.FormattingEnabled = true;
            this.cbServiceType.Items.AddRange(new object[] {
            "File Transfer Profile",
            "Serial Port Profile",
            "Object Push Profile"});
            this.cbServiceType.Location = new System.Drawing.Point(107, 76);
            this.cbServiceType.Name = "cbServiceType";
            this.cbServiceType.Size = new System.Drawing.Size(141, 21);
            this.cbServiceType.TabIndex = 4;
            this.cbServiceType.Visible = false;
            // 
            // lblServiceTypeText
            // 
            this.lblServiceTypeText.AutoSize = true;
            this.lblServiceTypeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceTypeText.Location = new System.Drawing.Point(18, 80);
            this.lblServiceTypeText.Name = "lblServiceTypeText";
            this.lblServiceTypeText.Size = new System.Drawing.Size(86, 13);
            this.lblServiceTypeText.TabIndex = 3;
            this.lblServiceTypeText.Text = "Service Type:";
            this.lblServiceTypeText.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(18, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Search Type:";
            // 
            // cbServiceSearchType
            // 
            this.cbServiceSearchType.Enabled = false;
            this.cbServiceSearchType.FormattingEnabled = true;
            this.cbServiceSearchType.Items.AddRange(new object[] {
            "Discover all services",
            "Discover by service type"});
            this.cbServiceSearchType.Location = new System.Drawing.Point(107, 38);
            this.cbServiceSearchType.Name = "cbServiceSearchType";
            this.cbServiceSearchType.Size = new System.Drawing.Size(141, 21);
            this.cbServiceSearchType.TabIndex = 1;
            this.cbServiceSearchType.SelectedIndexChanged += new System.EventHandler(this.cbServiceSearchType_SelectedIndexChanged);
            // 
            // lstServices
            // 
            this.lstServices.Enabled = false;
            this.lstServices.FormattingEnabled = true;
            this.lstServices.Location = new System.Drawing.Point(21, 151);
            this.lstServices.Name = "lstServices";
            this.lstServices.Size = new System.Drawing.Size(227, 108);
            this.lstServices.TabIndex = 0;
            this.lstServices.SelectedIndexChanged += new System.EventHandler(this.lstServices_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(28, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Description:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(28, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Service Name:";
            // 
            // lblServiceName
            // 
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.Location = new System.Drawing.Point(122, 31);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.Size = new System.Drawing.Size(0, 13);
            this.lblServiceName.TabIndex = 2;
            // 
            // lblServiceDesc
            // 
            this.lblServiceDesc.Location = new System.Drawing.Point(122, 62);
            this.lblServiceDesc.Name = "lblServiceDesc";
            this.lblServiceDesc.Size = new System.Drawing.Size(345, 33);
            this.lblServiceDesc.TabIndex = 3;
            // 
            // btnConnectSync
            // 
            this.btnConnectSync.Enabled = false;
            this.btnConnectSync.Location = new System.Drawing.Point(66, 117);
            this.btnConnectSync.Name = "btnConnectSync";
            this.btnConnectSync.Size = new System.Drawing.Size(149, 23);
            this.btnConnectSync.TabIndex = 4;
            this.btnConnectSync.Text = "Connect Synchronously";
            this.btnConnectSync.UseVisualStyleBackColor = true;
            this.btnConnectSync.Click += new System.EventHandler(this.btnConnectSync_Click);
            // 
            // btnDisconnectSync
            // 
            this.btnDisconnectSync.Enabled = false;
            this.btnDisconnectSync.Location = new System.Drawing.Point(275, 117);
            this.btnDisconnectSync.Name = "btnDisconnectSync";
            this.btnDisconnectSync.Size = new System.Drawing.Size(149, 23);
            this.btnDisconnectSync.TabIndex = 5;
            this.btnDisconnectSync.Text = "Disconnect Synchronously";
            this.btnDisconnectSync.UseVisualStyleBackColor = true;
            this.btnDisconnectSync.Click += new System.EventHandler(this.btnDisconnectSync_Click);
            // 
            // btnConnectAsync
            // 
            this.btnConnectAsync.Enabled = false;
            this.btnConnectAsync.Location = new System.Drawing.Point(66, 146);
            this.btnConnectAsync.Name = "btnConnectAsync";
            this.btnConnectAsync.Size = new System.Drawing.Size(149, 23);
            this.btnConnectAsync.TabIndex = 6;
            this.btnConnectAsync.Text = "Connect Asynchronously";
            this.btnConnectAsync.UseVisualStyleBackColor = true;
            this.btnConnectAsync.Click += new System.EventHandler(this.btnConnectAsync_Click);
            // 
            // btnDisconnectAsync
            // 
            this.btnDisconnectAsync.Enabled = false;
            this.btnDisconnectAsync.Location = new System.Drawing.Point(275, 146);
            this.btnDisconnectAsync.Name = "btnDisconnectAsync";
            this.btnDisconnectAsync.Size = new System.Drawing.Size(149, 23);
            this.btnDisconnectAsync.TabIndex = 9;
            this.btnDisconnectAsync.Text = "Disconnect Asynchronously";
            this.btnDisconnectAsync.UseVisualStyleBackColor = true;
            this.btnDisconnectAsync.Click += new System.EventHandler(this.btnDisconnectAsync_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDisconnectAsync);
            this.groupBox3.Controls.Add(this.btnConnectAsync);
            this.groupBox3.Controls.Add(this.btnDisconnectSync);
            this.groupBox3.Controls.Add(this.btnConnectSync);
            this.groupBox3.Controls.Add(this.lblServiceDesc);
            this.groupBox3.Controls.Add(this.lblServiceName);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(31, 329);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(497, 191);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Selected service:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 548);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Discovery";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSearchDevices;
        private System.Windows.Forms.ListBox lstDevices;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbServiceSearchType;
        private System.Windows.Forms.ListBox lstServices;
        private System.Windows.Forms.ComboBox cbServiceType;
        private System.Windows.Forms.Label lblServiceTypeText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearchService;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblServiceName;
        private System.Windows.Forms.Label lblServiceDesc;
        private System.Windows.Forms.Button btnConnectSync;
        private System.Windows.Forms.Button btnDisconnectSync;
        private System.Windows.Forms.Button btnConnectAsync;
        private System.Windows.Forms.Button btnDisconnectAsync;
        private System.Windows.Forms.GroupBox groupBox3;
        private EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery.DeviceServicesManager deviceServicesManager1;
    }
}
