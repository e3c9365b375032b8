namespace MapiApplication
{
    partial class ProfileSettings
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

        private void InitializeComponent()
        {
            this.lblmessage = new System.Windows.Forms.Label();
            this.lbxAvailableProfiles = new System.Windows.Forms.ListBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnApplyProfile = new System.Windows.Forms.Button();
            this.btnCancelProfile = new System.Windows.Forms.Button();
            this.btnOkProfile = new System.Windows.Forms.Button();
            this.lblActiveProfile = new System.Windows.Forms.Label();
            this.cmbxGetAllProfiles = new System.Windows.Forms.ComboBox();
            this.tabGeneral = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRename = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabGeneral.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblmessage
            // 
            this.lblmessage.AutoSize = true;
            this.lblmessage.Location = new System.Drawing.Point(49, 27);
            this.lblmessage.Name = "lblmessage";
            this.lblmessage.Size = new System.Drawing.Size(240, 13);
            this.lblmessage.TabIndex = 0;
            this.lblmessage.Text = "The following profiles are set up on this computer:";
            // 
            // lbxAvailableProfiles
            // 
            this.lbxAvailableProfiles.FormattingEnabled = true;
            this.lbxAvailableProfiles.Location = new System.Drawing.Point(7, 56);
            this.lbxAvailableProfiles.Name = "lbxAvailableProfiles";
            this.lbxAvailableProfiles.Size = new System.Drawing.Size(282, 95);
            this.lbxAvailableProfiles.TabIndex = 1;
            // 
            // btnCopy
            // 
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(223, 157);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(66, 23);
            this.btnCopy.TabIndex = 5;
            this.btnCopy.Text = "&Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(151, 157);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(66, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(7, 157);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnApplyProfile
            // 
            this.btnApplyProfile.Enabled = false;
            this.btnApplyProfile.Location = new System.Drawing.Point(246, 297);
            this.btnApplyProfile.Name = "btnApplyProfile";
            this.btnApplyProfile.Size = new System.Drawing.Size(75, 23);
            this.btnApplyProfile.TabIndex = 8;
            this.btnApplyProfile.Text = "&Apply";
            this.btnApplyProfile.UseVisualStyleBackColor = true;
            this.btnApplyProfile.Click += new System.EventHandler(this.btnApplyProfile_Click);
            // 
            // btnCancelProfile
            // 
            this.btnCancelProfile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelProfile.Location = new System.Drawing.Point(165, 297);
            this.btnCancelProfile.Name = "btnCancelProfile";
            this.btnCancelProfile.Size = new System.Drawing.Size(75, 23);
            this.btnCancelProfile.TabIndex = 7;
            this.btnCancelProfile.Text = "Ca&ncel";
            this.btnCancelProfile.UseVisualStyleBackColor = true;
            this.btnCancelProfile.Click += new System.EventHandler(this.btnCancelProfile_Click);
            // 
            // btnOkProfile
            // 
            this.btnOkProfile.Location = new System.Drawing.Point(84, 297);
            this.btnOkProfile.Name = "btnOkProfile";
            this.btnOkProfile.Size = new System.Drawing.Size(75, 23);
            this.btnOkProfile.TabIndex = 6;
            this.btnOkProfile.Text = "&OK";
            this.btnOkProfile.UseVisualStyleBackColor = true;
            this.btnOkProfile.Click += new System.EventHandler(this.btnOkProfile_Click);
            // 
            // lblActiveProfile
            // 
            this.lblActiveProfile.AutoSize = true;
            this.lblActiveProfile.Location = new System.Drawing.Point(6, 192);
            this.lblActiveProfile.Name = "lblActiveProfile";
            this.lblActiveProfile.Size = new System.Drawing.Size(157, 13);
            this.lblActiveProfile.TabIndex = 0;
            this.lblActiveProfile.Text = "Default Profile on this computer:";
            // 
            // cmbxGetAllProfiles
            // 
            this.cmbxGetAllProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxGetAllProfiles.FormattingEnabled = true;
            this.cmbxGetAllProfiles.Location = new System.Drawing.Point(7, 218);
            this.cmbxGetAllProfiles.Name = "cmbxGetAllProfiles";
            this.cmbxGetAllProfiles.Size = new System.Drawing.Size(282, 21);
            this.cmbxGetAllProfiles.TabIndex = 6;
            this.cmbxGetAllProfiles.SelectedIndexChanged += new System.EventHandler(this.cmbxGetAllProfiles_SelectedIndexChanged);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tabPage1);
            this.tabGeneral.Location = new System.Drawing.Point(12, 12);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.SelectedIndex = 0;
            this.tabGeneral.Size = new System.Drawing.Size(313, 279);
            this.tabGeneral.TabIndex = 10;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRename);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.lblmessage);
            this.tabPage1.Controls.Add(this.lbxAvailableProfiles);
            this.tabPage1.Controls.Add(this.cmbxGetAllProfiles);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.lblActiveProfile);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.btnCopy);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(305, 253);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRename
            // 
            this.btnRename.Enabled = false;
            this.btnRename.Location = new System.Drawing.Point(79, 157);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(66, 23);
            this.btnRename.TabIndex = 3;
            this.btnRename.Text = "Re&name";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MapiApplication.Properties.Resources.ProfileSetting1;
            this.pictureBox1.Location = new System.Drawing.Point(13, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // ProfileSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 331);
            this.Controls.Add(this.btnApplyProfile);
            this.Controls.Add(this.tabGeneral);
            this.Controls.Add(this.btnOkProfile);
            this.Controls.Add(this.btnCancelProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ProfileSettings";
            this.Text = "Profile Settings";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProfileSettings_KeyDown);
            this.tabGeneral.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblmessage;
        private System.Windows.Forms.ListBox lbxAvailableProfiles;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnApplyProfile;
        private System.Windows.Forms.Button btnCancelProfile;
        private System.Windows.Forms.Button btnOkProfile;
        private System.Windows.Forms.Label lblActiveProfile;
        private System.Windows.Forms.ComboBox cmbxGetAllProfiles;
        private System.Windows.Forms.TabControl tabGeneral;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnRename;
    }
}
