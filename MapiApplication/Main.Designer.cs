namespace MapiApplication
{
    partial class Main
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
            this.btnProfileSettings = new System.Windows.Forms.Button();
            this.btnMailClient = new System.Windows.Forms.Button();
            this.lblActiveProfile = new System.Windows.Forms.Label();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnProfileSettings
            // 
            this.btnProfileSettings.Location = new System.Drawing.Point(58, 17);
            this.btnProfileSettings.Name = "btnProfileSettings";
            this.btnProfileSettings.Size = new System.Drawing.Size(120, 23);
            this.btnProfileSettings.TabIndex = 0;
            this.btnProfileSettings.Text = "&Profile Settings...";
            this.btnProfileSettings.UseVisualStyleBackColor = true;
            this.btnProfileSettings.Click += new System.EventHandler(this.btnProfileSettings_Click);
            // 
            // btnMailClient
            // 
            this.btnMailClient.Location = new System.Drawing.Point(189, 17);
            this.btnMailClient.Name = "btnMailClient";
            this.btnMailClient.Size = new System.Drawing.Size(120, 23);
            this.btnMailClient.TabIndex = 1;
            this.btnMailClient.Text = "&Mail Client...";
            this.btnMailClient.UseVisualStyleBackColor = true;
            this.btnMailClient.Click += new System.EventHandler(this.btnMailClient_Click);
            // 
            // lblActiveProfile
            // 
            this.lblActiveProfile.AutoSize = true;
            this.lblActiveProfile.Location = new System.Drawing.Point(9, 71);
            this.lblActiveProfile.Name = "lblActiveProfile";
            this.lblActiveProfile.Size = new System.Drawing.Size(72, 13);
            this.lblActiveProfile.TabIndex = 2;
            this.lblActiveProfile.Text = "Active Profile:";
            // 
            // lblProfileName
            // 
            this.lblProfileName.AutoSize = true;
            this.lblProfileName.Location = new System.Drawing.Point(87, 71);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(0, 13);
            this.lblProfileName.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MapiApplication.Properties.Resources.ProfileSetting1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(30, 30);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 93);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblProfileName);
            this.Controls.Add(this.lblActiveProfile);
            this.Controls.Add(this.btnMailClient);
            this.Controls.Add(this.btnProfileSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MAPI Application";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnProfileSettings;
        private System.Windows.Forms.Button btnMailClient;
        private System.Windows.Forms.Label lblActiveProfile;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
