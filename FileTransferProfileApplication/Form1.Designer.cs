namespace FileTransferProfileApplication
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
            this.components = new System.ComponentModel.Container();
            this.tvFolderHierarchy = new System.Windows.Forms.TreeView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cmbServices = new System.Windows.Forms.ComboBox();
            this.btnDiscover = new System.Windows.Forms.Button();
            this.lblService = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCurrentDirectory = new System.Windows.Forms.TextBox();
            this.lblCurrentDirectory = new System.Windows.Forms.Label();
            this.btnOperation = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPushOperations = new System.Windows.Forms.ComboBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnRefreshFold = new System.Windows.Forms.Button();
            this.ftpManager1 = new EVRITRO.DevKit.Bluetooth.FileTransferProfile.BluetoothFTPManager();
            this.deviceServicesManager1 = new EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery.DeviceServicesManager();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvFolderHierarchy
            // 
            this.tvFolderHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolderHierarchy.Location = new System.Drawing.Point(3, 16);
            this.tvFolderHierarchy.Name = "tvFolderHierarchy";
            this.tvFolderHierarchy.Size = new System.Drawing.Size(398, 210);
            this.tvFolderHierarchy.TabIndex = 0;
            this.tvFolderHierarchy.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFolderHierarchy_NodeMouseClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnConnect);
            this.groupBox3.Controls.Add(this.cmbServices);
            this.groupBox3.Controls.Add(this.btnDiscover);
            this.groupBox3.Controls.Add(this.lblService);
            this.groupBox3.Controls.Add(this.cmbDevice);
            this.groupBox3.Controls.Add(this.lblDevice);
            this.groupBox3.Location = new System.Drawing.Point(35, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(404, 78);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select File Transfer Service on Remote Device";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(309, 45);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.Text = "&Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cmbServices
            // 
            this.cmbServices.FormattingEnabled = true;
            this.cmbServices.Location = new System.Drawing.Point(138, 47);
            this.cmbServices.Name = "cmbServices";
            this.cmbServices.Size = new System.Drawing.Size(155, 21);
            this.cmbServices.TabIndex = 5;
            this.cmbServices.Enter += new System.EventHandler(this.cmbServices_Enter);
            // 
            // btnDiscover
            // 
            this.btnDiscover.Location = new System.Drawing.Point(309, 19);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new System.Drawing.Size(75, 23);
            this.btnDiscover.TabIndex = 2;
            this.btnDiscover.Text = "&Refresh";
            this.btnDiscover.UseVisualStyleBackColor = true;
            this.btnDiscover.Click += new System.EventHandler(this.btnDiscover_Click);
            // 
            // lblService
            // 
            this.lblService.AutoSize = true;
            this.lblService.Location = new System.Drawing.Point(19, 50);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(104, 13);
            this.lblService.TabIndex = 4;
            this.lblService.Text = "File Transfer Service";
            // 
            // cmbDevice
            // 
            this.cmbDevice.FormattingEnabled = true;
            this.cmbDevice.Location = new System.Drawing.Point(138, 21);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(155, 21);
            this.cmbDevice.TabIndex = 3;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(19, 24);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(44, 13);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Device ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tvFolderHierarchy);
            this.groupBox1.Location = new System.Drawing.Point(35, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(404, 229);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Folder Hierarchy on Remote Device";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCurrentDirectory);
            this.groupBox2.Controls.Add(this.lblCurrentDirectory);
            this.groupBox2.Controls.Add(this.btnOperation);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmbPushOperations);
            this.groupBox2.Location = new System.Drawing.Point(38, 379);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(398, 99);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Push Operation";
            // 
            // txtCurrentDirectory
            // 
            this.txtCurrentDirectory.Location = new System.Drawing.Point(99, 25);
            this.txtCurrentDirectory.Name = "txtCurrentDirectory";
            this.txtCurrentDirectory.ReadOnly = true;
            this.txtCurrentDirectory.Size = new System.Drawing.Size(266, 20);
            this.txtCurrentDirectory.TabIndex = 4;
            // 
            // lblCurrentDirectory
            // 
            this.lblCurrentDirectory.AutoSize = true;
            this.lblCurrentDirectory.Location = new System.Drawing.Point(6, 25);
            this.lblCurrentDirectory.Name = "lblCurrentDirectory";
            this.lblCurrentDirectory.Size = new System.Drawing.Size(86, 13);
            this.lblCurrentDirectory.TabIndex = 3;
            this.lblCurrentDirectory.Text = "Current Directory";
            // 
            // btnOperation
            // 
            this.btnOperation.Location = new System.Drawing.Point(290, 61);
            this.btnOperation.Name = "btnOperation";
            this.btnOperation.Size = new System.Drawing.Size(75, 23);
            this.btnOperation.TabIndex = 2;
            this.btnOperation.Text = "&Go";
            this.btnOperation.UseVisualStyleBackColor = true;
            this.btnOperation.Click += new System.EventHandler(this.btnOperation_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Operation";
            // 
            // cmbPushOperations
            // 
            this.cmbPushOperations.FormattingEnabled = true;
            this.cmbPushOperations.Items.AddRange(new object[] {
            "Push File Sync",
            "Push File Async",
            "Push Folder Sync",
            "Push Folder Async"});
            this.cmbPushOperations.Location = new System.Drawing.Point(99, 61);
            this.cmbPushOperations.Name = "cmbPushOperations";
            this.cmbPushOperations.Size = new System.Drawing.Size(159, 21);
            this.cmbPushOperations.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(344, 484);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnRefreshFold
            // 
            this.btnRefreshFold.Location = new System.Drawing.Point(286, 350);
            this.btnRefreshFold.Name = "btnRefreshFold";
            this.btnRefreshFold.Size = new System.Drawing.Size(150, 23);
            this.btnRefreshFold.TabIndex = 7;
            this.btnRefreshFold.Text = "Refresh &Folder Listing";
            this.btnRefreshFold.UseVisualStyleBackColor = true;
            this.btnRefreshFold.Click += new System.EventHandler(this.btnRefreshFold_Click);
            // 
            // ftpManager1
            // 
            this.ftpManager1.NetworkStream = null;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 519);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnRefreshFold);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "FileTransferProfile Application";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tvFolderHierarchy;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.ComboBox cmbServices;
        private System.Windows.Forms.Button btnDiscover;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOperation;
        private System.Windows.Forms.ComboBox cmbPushOperations;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtCurrentDirectory;
        private System.Windows.Forms.Label lblCurrentDirectory;
        private System.Windows.Forms.Button btnRefreshFold;


        private EVRITRO.DevKit.Bluetooth.FileTransferProfile.BluetoothFTPManager ftpManager1;
        private EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery.DeviceServicesManager deviceServicesManager1;
    }
}
