namespace MapiApplication
{
    partial class frmCreateNew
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
            this.btnSend = new System.Windows.Forms.Button();
            this.lblToText = new System.Windows.Forms.Label();
            this.lblCcText = new System.Windows.Forms.Label();
            this.lblSubjectText = new System.Windows.Forms.Label();
            this.cmbTo = new System.Windows.Forms.ComboBox();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(12, 12);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(60, 73);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblToText
            // 
            this.lblToText.AutoSize = true;
            this.lblToText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToText.Location = new System.Drawing.Point(84, 15);
            this.lblToText.Name = "lblToText";
            this.lblToText.Size = new System.Drawing.Size(26, 13);
            this.lblToText.TabIndex = 0;
            this.lblToText.Text = "To:";
            // 
            // lblCcText
            // 
            this.lblCcText.AutoSize = true;
            this.lblCcText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCcText.Location = new System.Drawing.Point(84, 41);
            this.lblCcText.Name = "lblCcText";
            this.lblCcText.Size = new System.Drawing.Size(26, 13);
            this.lblCcText.TabIndex = 0;
            this.lblCcText.Text = "Cc:";
            // 
            // lblSubjectText
            // 
            this.lblSubjectText.AutoSize = true;
            this.lblSubjectText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectText.Location = new System.Drawing.Point(84, 67);
            this.lblSubjectText.Name = "lblSubjectText";
            this.lblSubjectText.Size = new System.Drawing.Size(54, 13);
            this.lblSubjectText.TabIndex = 0;
            this.lblSubjectText.Text = "Subject:";
            // 
            // cmbTo
            // 
            this.cmbTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTo.FormattingEnabled = true;
            this.cmbTo.Location = new System.Drawing.Point(144, 12);
            this.cmbTo.Name = "cmbTo";
            this.cmbTo.Size = new System.Drawing.Size(428, 21);
            this.cmbTo.TabIndex = 0;
            // 
            // txtCc
            // 
            this.txtCc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCc.Location = new System.Drawing.Point(144, 38);
            this.txtCc.Name = "txtCc";
            this.txtCc.Size = new System.Drawing.Size(428, 20);
            this.txtCc.TabIndex = 1;
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Location = new System.Drawing.Point(144, 64);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(428, 20);
            this.txtSubject.TabIndex = 2;
            // 
            // txtBody
            // 
            this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBody.Location = new System.Drawing.Point(12, 96);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(560, 254);
            this.txtBody.TabIndex = 3;
            this.txtBody.Text = "";
            // 
            // frmCreateNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.txtCc);
            this.Controls.Add(this.cmbTo);
            this.Controls.Add(this.lblSubjectText);
            this.Controls.Add(this.lblCcText);
            this.Controls.Add(this.lblToText);
            this.Controls.Add(this.btnSend);
            this.KeyPreview = true;
            this.Name = "frmCreateNew";
            this.Text = "New Mail";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateNew_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblToText;
        private System.Windows.Forms.Label lblCcText;
        private System.Windows.Forms.Label lblSubjectText;
        private System.Windows.Forms.ComboBox cmbTo;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.RichTextBox txtBody;
    }
}
