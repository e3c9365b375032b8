namespace MapiApplication
{
    partial class CopyProfile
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
            this.lblSelectedProfile = new System.Windows.Forms.Label();
            this.lblSelectedProfileName = new System.Windows.Forms.Label();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.btnOkCopyProfile = new System.Windows.Forms.Button();
            this.btnCancelCopyProfile = new System.Windows.Forms.Button();
            this.tbxProfileNewProfileName = new System.Windows.Forms.TextBox();
            this.lblCopyProfile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedProfile
            // 
            this.lblSelectedProfile.AutoSize = true;
            this.lblSelectedProfile.Location = new System.Drawing.Point(9, 71);
            this.lblSelectedProfile.Name = "lblSelectedProfile";
            this.lblSelectedProfile.Size = new System.Drawing.Size(39, 13);
            this.lblSelectedProfile.TabIndex = 0;
            this.lblSelectedProfile.Text = "Profile:";
            // 
            // lblSelectedProfileName
            // 
            this.lblSelectedProfileName.AutoEllipsis = true;
            this.lblSelectedProfileName.Location = new System.Drawing.Point(85, 71);
            this.lblSelectedProfileName.Name = "lblSelectedProfileName";
            this.lblSelectedProfileName.Size = new System.Drawing.Size(143, 13);
            this.lblSelectedProfileName.TabIndex = 0;
            // 
            // lblProfileName
            // 
            this.lblProfileName.AutoSize = true;
            this.lblProfileName.Location = new System.Drawing.Point(9, 94);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(70, 13);
            this.lblProfileName.TabIndex = 0;
            this.lblProfileName.Text = "New Profile Name:";
            // 
            // btnOkCopyProfile
            // 
            this.btnOkCopyProfile.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkCopyProfile.Enabled = false;
            this.btnOkCopyProfile.Location = new System.Drawing.Point(234, 17);
            this.btnOkCopyProfile.Name = "btnOkCopyProfile";
            this.btnOkCopyProfile.Size = new System.Drawing.Size(75, 23);
            this.btnOkCopyProfile.TabIndex = 2;
            this.btnOkCopyProfile.Text = "&OK";
            this.btnOkCopyProfile.UseVisualStyleBackColor = true;
            // 
            // btnCancelCopyProfile
            // 
            this.btnCancelCopyProfile.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelCopyProfile.Location = new System.Drawing.Point(234, 46);
            this.btnCancelCopyProfile.Name = "btnCancelCopyProfile";
            this.btnCancelCopyProfile.Size = new System.Drawing.Size(75, 23);
            this.btnCancelCopyProfile.TabIndex = 3;
            this.btnCancelCopyProfile.Text = "&Cancel";
            this.btnCancelCopyProfile.UseVisualStyleBackColor = true;
            // 
            // tbxProfileNewProfileName
            // 
            this.tbxProfileNewProfileName.Location = new System.Drawing.Point(12, 110);
            this.tbxProfileNewProfileName.Name = "tbxProfileNewProfileName";
            this.tbxProfileNewProfileName.Size = new System.Drawing.Size(188, 20);
            this.tbxProfileNewProfileName.TabIndex = 1;
            this.tbxProfileNewProfileName.TextChanged += new System.EventHandler(this.tbxProfileNewProfileName_TextChanged);
            // 
            // lblCopyProfile
            // 
            this.lblCopyProfile.AutoSize = true;
            this.lblCopyProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyProfile.Location = new System.Drawing.Point(58, 25);
            this.lblCopyProfile.Name = "lblCopyProfile";
            this.lblCopyProfile.Size = new System.Drawing.Size(112, 15);
            this.lblCopyProfile.TabIndex = 0;
            this.lblCopyProfile.Text = "Copy Profile";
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
            // CopyProfile
            // 
            this.AcceptButton = this.btnOkCopyProfile;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 142);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblCopyProfile);
            this.Controls.Add(this.tbxProfileNewProfileName);
            this.Controls.Add(this.btnCancelCopyProfile);
            this.Controls.Add(this.btnOkCopyProfile);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.lblSelectedProfileName);
            this.Controls.Add(this.lblSelectedProfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "CopyProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy Profile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CopyProfile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectedProfile;
        private System.Windows.Forms.Label lblSelectedProfileName;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.Button btnOkCopyProfile;
        private System.Windows.Forms.Button btnCancelCopyProfile;
        private System.Windows.Forms.TextBox tbxProfileNewProfileName;
        private System.Windows.Forms.Label lblCopyProfile;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
