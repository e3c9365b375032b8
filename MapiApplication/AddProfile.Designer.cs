namespace MapiApplication
{
    partial class AddProfile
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
            this.lblProfileName = new System.Windows.Forms.Label();
            this.btnOkAddProfile = new System.Windows.Forms.Button();
            this.btnCancelAddProfile = new System.Windows.Forms.Button();
            this.tbxProfileNewProfileName = new System.Windows.Forms.TextBox();
            this.lblCreateNewProfile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProfileName
            // 
            this.lblProfileName.AutoSize = true;
            this.lblProfileName.Location = new System.Drawing.Point(9, 71);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(70, 13);
            this.lblProfileName.TabIndex = 0;
            this.lblProfileName.Text = "Profile Name:";
            // 
            // btnOkAddProfile
            // 
            this.btnOkAddProfile.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkAddProfile.Enabled = false;
            this.btnOkAddProfile.Location = new System.Drawing.Point(234, 17);
            this.btnOkAddProfile.Name = "btnOkAddProfile";
            this.btnOkAddProfile.Size = new System.Drawing.Size(75, 23);
            this.btnOkAddProfile.TabIndex = 2;
            this.btnOkAddProfile.Text = "&OK";
            this.btnOkAddProfile.UseVisualStyleBackColor = true;
            // 
            // btnCancelAddProfile
            // 
            this.btnCancelAddProfile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelAddProfile.Location = new System.Drawing.Point(234, 46);
            this.btnCancelAddProfile.Name = "btnCancelAddProfile";
            this.btnCancelAddProfile.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddProfile.TabIndex = 3;
            this.btnCancelAddProfile.Text = "&Cancel";
            this.btnCancelAddProfile.UseVisualStyleBackColor = true;
            // 
            // tbxProfileNewProfileName
            // 
            this.tbxProfileNewProfileName.Location = new System.Drawing.Point(12, 87);
            this.tbxProfileNewProfileName.Name = "tbxProfileNewProfileName";
            this.tbxProfileNewProfileName.Size = new System.Drawing.Size(188, 20);
            this.tbxProfileNewProfileName.TabIndex = 1;
            this.tbxProfileNewProfileName.TextChanged += new System.EventHandler(this.tbxProfileNewProfileName_TextChanged);
            // 
            // lblCreateNewProfile
            // 
            this.lblCreateNewProfile.AutoSize = true;
            this.lblCreateNewProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateNewProfile.Location = new System.Drawing.Point(58, 25);
            this.lblCreateNewProfile.Name = "lblCreateNewProfile";
            this.lblCreateNewProfile.Size = new System.Drawing.Size(112, 15);
            this.lblCreateNewProfile.TabIndex = 0;
            this.lblCreateNewProfile.Text = "Create New Profile ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MapiApplication.Properties.Resources.AddProfile;
            this.pictureBox1.Location = new System.Drawing.Point(12, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // AddProfile
            // 
            this.AcceptButton = this.btnOkAddProfile;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 119);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblCreateNewProfile);
            this.Controls.Add(this.tbxProfileNewProfileName);
            this.Controls.Add(this.btnCancelAddProfile);
            this.Controls.Add(this.btnOkAddProfile);
            this.Controls.Add(this.lblProfileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "AddProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Profile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddProfile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.Button btnOkAddProfile;
        private System.Windows.Forms.Button btnCancelAddProfile;
        private System.Windows.Forms.TextBox tbxProfileNewProfileName;
        private System.Windows.Forms.Label lblCreateNewProfile;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
