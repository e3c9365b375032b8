using EVRITRO.DevKit.Messaging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace MapiApplication
{
    public class MailClient : Form
    {
        #region Initialization

        /// <summary>
        /// Initialize instance of MapiManager class.
        /// </summary>
        MapiManager objMapiManager = new MapiManager();
        /// <summary>
        /// For storing email attributes.
        /// </summary>
        List<Mail> mails = new List<Mail>();
        string toolTipToNames = string.Empty;
        string toolTipCcNames = string.Empty;
        string toolTipAttachmentNames=string.Empty;
        string toolTipSubjectNames = string.Empty;
        string toolTipFromNames = string.Empty;
        /// <summary>
        /// Tooltip for email attributes.
        /// </summary>
        ToolTip tp = new ToolTip();
        /// <summary>
        /// For storing the names mails were sent to.
        /// </summary>
        List<string> recipientList = new List<string>();

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MailClient()
        {

        }
        /// <summary>
        /// Initialize components.
        /// </summary>
        /// <param name="profileName">MAPI profile name</param>
        public MailClient(string profileName)
        {
            InitializeComponent();
            //Adding Columns
            AddColumnsToGrid();
            //Re-size datagridview columns
            SetColumnsWidth();

            try
            {
                //Call login
                objMapiManager.Logon(profileName);
                //Populate datagridview
                GetAllMails();
            }

            catch (MapiManagerException m)
            {
                MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (InvalidOperationException i)
            {
                MessageBox.Show(i.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (ArgumentException a)
            {
                MessageBox.Show(a.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adding columns to datagridview.
        /// </summary>
        private void AddColumnsToGrid()
        {
            dgInbox.Columns.Add("Id", "Id");
            dgInbox.Columns.Add("From", "From");
            dgInbox.Columns.Add("Subject", "Subject");
            dgInbox.Columns.Add("Received", "Received");
        }

        /// <summary>
        /// Resizing columns.
        /// </summary>
        private void SetColumnsWidth()
        {
            try
            {
                int c = dgInbox.ColumnCount - 1;
                if (c != 0)
                {
                    int w = dgInbox.Width / c;
                    foreach (DataGridViewColumn col in dgInbox.Columns)
                    {
                        col.Width = w;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes email from mailbox and delete rows from datagridview.
        /// </summary>
        private void DeleteMail()
        {
            try
            {
                DataGridViewSelectedRowCollection row = dgInbox.SelectedRows;
                foreach (DataGridViewRow r in row)
                {
                    string mailId = r.Cells[0].Value.ToString();
                    //delete mail
                    objMapiManager.DeleteMail(mailId);
                    //remove deleted rows from datagridview
                    dgInbox.Rows.Remove(r);
                }
            }

            catch (MapiManagerException m)
            {
                MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (ArgumentNullException a)
            {
                MessageBox.Show(a.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (ArgumentException ax)
            {
                MessageBox.Show(ax.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gets email attributes and display them on labels.
        /// </summary>
        private void GetMailDetails()
        {

            DataGridViewSelectedRowCollection row = dgInbox.SelectedRows;

            foreach (DataGridViewRow dr in row)
            {
                if (dr.Cells["Id"].Value != null)
                {
                    string id = dr.Cells["Id"].Value.ToString();

                    foreach (Mail m in mails)
                    {
                        if (m.Id == id)
                        {
                            lblfrom.Text = DisplayText(m.From);
                            toolTipFromNames = m.From;

                            string to = GetNames(m.ToList);
                            lblTo.Text = DisplayText(to);
                            toolTipToNames = to;

                            lblSubject.Text = DisplayText(m.Subject);
                            toolTipSubjectNames = m.Subject;

                            string cc = GetNames(m.CcList);
                            lblCc.Text = DisplayText(cc);
                            toolTipCcNames = cc;

                            txtMailBody.Text = m.MessageBody;

                            //Attachments
                            FillAttachCombo(m.Attachments);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Populate AttachCombo with attachment names.
        /// </summary>
        /// <param name="list">Contains attachment list of email.</param>
        private void FillAttachCombo(List<string> list)
        {
            cmbAttachments.Items.Clear();
            if (list != null)
            {
                foreach (string s in list)
                {
                    cmbAttachments.Items.Add(s);
                }
                cmbAttachments.SelectedIndex = 0;
                cmbAttachments.Enabled = true;
                btnSave.Enabled = true;
            }
            else
            {
                cmbAttachments.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Set tooltip.
        /// </summary>
        /// <param name="ctl">Control for tooltip</param>
        /// <param name="s">Text for tooltip.</param>
        private void ToolTipDisplay(Control ctl, string s)
        {
            tp.RemoveAll();
            tp.SetToolTip(ctl, s);
        }

        /// <summary>
        /// Returns specified number of characters from given string.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string DisplayText(string str)
        {
            string displayText = string.Empty;
            int n = 35;
            if (str != null)
            {
                if (str.Length > n)
                {
                    displayText = str.Substring(0, n - 3);
                    displayText = displayText + "...";
                }
                else
                {
                    return str;
                }
            }
            return displayText;
        }

        /// <summary>
        /// Concatenates names from given list.
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string GetNames(List<string> list)
        {
            string names = string.Empty;
            if (list != null)
            {
                if (list.Count > 1)
                {
                    for (int i = 0; i < list.Count - 1; i++)
                    {
                        names += list[i];
                        names += ";";
                    }
                    names += list[list.Count - 1];
                }

                if (list.Count == 1)
                {
                    names = list[0];
                }
            }

            return names;
        }

        /// <summary>
        /// Populates dataGridview.
        /// </summary>
        private void GetAllMails()
        {
            try
            {
                mails = objMapiManager.GetAvailableMails();
                foreach (Mail mail in mails)
                {
                    dgInbox.Rows.Add(mail.Id, mail.From, mail.Subject, mail.Date);
                }
                // Mono selects the first row before its cells are filled: show the selected mail now.
                GetMailDetails();

                dgInbox.Columns["Id"].Visible = false;
            }
            catch (MapiManagerException m)
            {
                MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Logoff user upon closing form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MailClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                objMapiManager.Logoff();
            }
            catch (MapiManagerException m)
            {
                MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (InvalidOperationException i)
            {
                MessageBox.Show(i.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Re-size datagridview columns.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgInbox_SizeChanged(object sender, EventArgs e)
        {
            SetColumnsWidth();
        }

        /// <summary>
        /// Call frmCreateNew form to create new email. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripCreateNew_Click(object sender, EventArgs e)
        {
            frmCreateNew frm = new frmCreateNew(objMapiManager, ref recipientList);
            frm.Show();
        }

        /// <summary>
        /// Call DeleteMail method.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            DeleteMail();
        }

        /// <summary>
        /// Call method to get email details.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgInbox_SelectionChanged(object sender, EventArgs e)
        {
            GetMailDetails();
        }

        /// <summary>
        /// Implement key events on form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteMail();
                // Handled, or the grid deletes the next selected row from view as well.
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens frmCreateNew to display details and info to create email.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnReply_Click(object sender, EventArgs e)
        {

            // The labels show From and Subject cut to 35 characters; the tooltip fields hold them whole.
            frmCreateNew frm = new frmCreateNew(objMapiManager, toolTipFromNames, string.Empty, "Re: " + toolTipSubjectNames, txtMailBody.Text);
            frm.Show();

        }

        /// <summary>
        /// Opens frmCreateNew to display to/cc details and info to create new email.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnReplyAll_Click(object sender, EventArgs e)
        {
            string toString = string.Empty;
            string ccString = string.Empty;

            DataGridViewSelectedRowCollection row = dgInbox.SelectedRows;
            foreach (DataGridViewRow dr in row)
            {
                if (dr.Cells["Id"].Value != null)
                {
                    string id = dr.Cells["Id"].Value.ToString();

                    foreach (Mail m in mails)
                    {
                        if (m.Id == id)
                        {
                            if (m.From.EndsWith(";"))
                            {
                                toString = m.From + GetNames(m.ToList);
                            }
                            else
                            {
                                toString = m.From + ";" + GetNames(m.ToList);
                            }

                            ccString = GetNames(m.CcList);

                            frmCreateNew frm = new frmCreateNew(objMapiManager, toString, ccString, "Re: " + m.Subject, txtMailBody.Text);
                            frm.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes datagridview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnRefresh_Click(object sender, EventArgs e)
        {
            dgInbox.Rows.Clear();
            GetAllMails();
        }

        /// <summary>
        /// Display tooltip on hover event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblfrom_MouseHover(object sender, EventArgs e)
        {
            ToolTipDisplay(sender as Label, toolTipFromNames);
        }

        /// <summary>
        /// Display tooltip on hover event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTo_MouseHover(object sender, EventArgs e)
        {
            ToolTipDisplay(sender as Label, toolTipToNames);
        }

        /// <summary>
        /// Display tooltip on hover event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSubject_MouseHover(object sender, EventArgs e)
        {
            ToolTipDisplay(sender as Label, toolTipSubjectNames);
        }

        /// <summary>
        /// Display tooltip on hover event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCc_MouseHover(object sender, EventArgs e)
        {
            ToolTipDisplay(sender as Label, toolTipCcNames);
        }
        
        /// <summary>
        /// Saves attachment to specified file path.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Dlg = new FolderBrowserDialog();
            DataGridViewSelectedRowCollection row = dgInbox.SelectedRows;
            Dlg.Description = "Please select path to save the file:";
            Dlg.ShowNewFolderButton = true;

            //get path from user to save attachment
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.String directoryPath = Dlg.SelectedPath;

                    objMapiManager.SaveAttachment(row[0].Cells["Id"].Value.ToString(), cmbAttachments.SelectedIndex, directoryPath + "\\", cmbAttachments.Text,false);
                }
                catch (MapiManagerException m)
                {
                    MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentNullException a)
                {
                    MessageBox.Show(a.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (ArgumentException ax)
                {
                    MessageBox.Show(ax.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            Dlg.Dispose();
        }
        #endregion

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailClient));
            this.lblTo = new System.Windows.Forms.Label();
            this.lblfrom = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblToText = new System.Windows.Forms.Label();
            this.lblFromText = new System.Windows.Forms.Label();
            this.dgInbox = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbAttachments = new System.Windows.Forms.ComboBox();
            this.lblAttachmentText = new System.Windows.Forms.Label();
            this.lblCc = new System.Windows.Forms.Label();
            this.lblCcText = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblSubjectText = new System.Windows.Forms.Label();
            this.txtMailBody = new System.Windows.Forms.RichTextBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripCreateNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnReply = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnReplyAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnRefresh = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgInbox)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTo
            // 
            this.lblTo.AutoEllipsis = true;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(367, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(0, 13);
            this.lblTo.TabIndex = 6;
            this.lblTo.MouseHover += new System.EventHandler(this.lblTo_MouseHover);
            // 
            // lblfrom
            // 
            this.lblfrom.AutoSize = true;
            this.lblfrom.Location = new System.Drawing.Point(87, 9);
            this.lblfrom.Name = "lblfrom";
            this.lblfrom.Size = new System.Drawing.Size(0, 13);
            this.lblfrom.TabIndex = 5;
            this.lblfrom.MouseHover += new System.EventHandler(this.lblfrom_MouseHover);
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.textBox2.Enabled = false;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(3, 3);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(727, 23);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "  Inbox";
            // 
            // lblToText
            // 
            this.lblToText.AutoSize = true;
            this.lblToText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToText.Location = new System.Drawing.Point(335, 9);
            this.lblToText.Name = "lblToText";
            this.lblToText.Size = new System.Drawing.Size(26, 13);
            this.lblToText.TabIndex = 2;
            this.lblToText.Text = "To:";
            // 
            // lblFromText
            // 
            this.lblFromText.AutoSize = true;
            this.lblFromText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromText.Location = new System.Drawing.Point(9, 9);
            this.lblFromText.Name = "lblFromText";
            this.lblFromText.Size = new System.Drawing.Size(38, 13);
            this.lblFromText.TabIndex = 1;
            this.lblFromText.Text = "From:";
            // 
            // dgInbox
            // 
            this.dgInbox.AllowUserToAddRows = false;
            this.dgInbox.AllowUserToResizeRows = false;
            this.dgInbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgInbox.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgInbox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgInbox.Location = new System.Drawing.Point(3, 26);
            this.dgInbox.MultiSelect = false;
            this.dgInbox.Name = "dgInbox";
            this.dgInbox.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgInbox.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgInbox.RowHeadersVisible = false;
            this.dgInbox.RowTemplate.ReadOnly = true;
            this.dgInbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgInbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInbox.Size = new System.Drawing.Size(727, 203);
            this.dgInbox.TabIndex = 0;
            this.dgInbox.SizeChanged += new System.EventHandler(this.dgInbox_SizeChanged);
            this.dgInbox.SelectionChanged += new System.EventHandler(this.dgInbox_SelectionChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.textBox2);
            this.splitContainer1.Panel1.Controls.Add(this.dgInbox);
            this.splitContainer1.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.cmbAttachments);
            this.splitContainer1.Panel2.Controls.Add(this.lblAttachmentText);
            this.splitContainer1.Panel2.Controls.Add(this.lblCc);
            this.splitContainer1.Panel2.Controls.Add(this.lblCcText);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubjectText);
            this.splitContainer1.Panel2.Controls.Add(this.lblTo);
            this.splitContainer1.Panel2.Controls.Add(this.lblfrom);
            this.splitContainer1.Panel2.Controls.Add(this.lblToText);
            this.splitContainer1.Panel2.Controls.Add(this.lblFromText);
            this.splitContainer1.Panel2.Controls.Add(this.txtMailBody);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.splitContainer1.Size = new System.Drawing.Size(1071, 546);
            this.splitContainer1.SplitterDistance = 232;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(338, 51);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmbAttachments
            // 
            this.cmbAttachments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAttachments.FormattingEnabled = true;
            this.cmbAttachments.Location = new System.Drawing.Point(93, 53);
            this.cmbAttachments.Name = "cmbAttachments";
            this.cmbAttachments.Size = new System.Drawing.Size(239, 21);
            this.cmbAttachments.TabIndex = 12;
            // 
            // lblAttachmentText
            // 
            this.lblAttachmentText.AutoSize = true;
            this.lblAttachmentText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAttachmentText.Location = new System.Drawing.Point(9, 55);
            this.lblAttachmentText.Name = "lblAttachmentText";
            this.lblAttachmentText.Size = new System.Drawing.Size(75, 13);
            this.lblAttachmentText.TabIndex = 11;
            this.lblAttachmentText.Text = "Attachment:";
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(367, 33);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(0, 13);
            this.lblCc.TabIndex = 10;
            this.lblCc.MouseHover += new System.EventHandler(this.lblCc_MouseHover);
            // 
            // lblCcText
            // 
            this.lblCcText.AutoSize = true;
            this.lblCcText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCcText.Location = new System.Drawing.Point(335, 33);
            this.lblCcText.Name = "lblCcText";
            this.lblCcText.Size = new System.Drawing.Size(26, 13);
            this.lblCcText.TabIndex = 9;
            this.lblCcText.Text = "Cc:";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(90, 33);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(0, 13);
            this.lblSubject.TabIndex = 8;
            this.lblSubject.MouseHover += new System.EventHandler(this.lblSubject_MouseHover);
            // 
            // lblSubjectText
            // 
            this.lblSubjectText.AutoSize = true;
            this.lblSubjectText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubjectText.Location = new System.Drawing.Point(9, 33);
            this.lblSubjectText.Name = "lblSubjectText";
            this.lblSubjectText.Size = new System.Drawing.Size(54, 13);
            this.lblSubjectText.TabIndex = 7;
            this.lblSubjectText.Text = "Subject:";
            // 
            // txtMailBody
            // 
            this.txtMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMailBody.Location = new System.Drawing.Point(3, 80);
            this.txtMailBody.Name = "txtMailBody";
            this.txtMailBody.ReadOnly = true;
            this.txtMailBody.Size = new System.Drawing.Size(727, 172);
            this.txtMailBody.TabIndex = 0;
            this.txtMailBody.Text = "";
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(5, 28);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(54, 193);
            this.treeView1.TabIndex = 6;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCreateNew,
            this.toolStripDelete,
            this.toolStripBtnReply,
            this.toolStripBtnReplyAll,
            this.toolStripBtnRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(733, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripCreateNew
            // 
            this.toolStripCreateNew.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripCreateNew.Image = global::MapiApplication.Properties.Resources._new;
            this.toolStripCreateNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCreateNew.Name = "toolStripCreateNew";
            this.toolStripCreateNew.Size = new System.Drawing.Size(103, 22);
            this.toolStripCreateNew.Text = "&Create New";
            this.toolStripCreateNew.Click += new System.EventHandler(this.toolStripCreateNew_Click);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripDelete.Image = global::MapiApplication.Properties.Resources.delete;
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(70, 22);
            this.toolStripDelete.Text = "&Delete";
            this.toolStripDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // toolStripBtnReply
            // 
            this.toolStripBtnReply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnReply.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripBtnReply.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnReply.Image")));
            this.toolStripBtnReply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnReply.Name = "toolStripBtnReply";
            this.toolStripBtnReply.Size = new System.Drawing.Size(48, 22);
            this.toolStripBtnReply.Text = "&Reply";
            this.toolStripBtnReply.Click += new System.EventHandler(this.toolStripBtnReply_Click);
            // 
            // toolStripBtnReplyAll
            // 
            this.toolStripBtnReplyAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtnReplyAll.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripBtnReplyAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnReplyAll.Name = "toolStripBtnReplyAll";
            this.toolStripBtnReplyAll.Size = new System.Drawing.Size(86, 22);
            this.toolStripBtnReplyAll.Text = "Reply to &All";
            this.toolStripBtnReplyAll.Click += new System.EventHandler(this.toolStripBtnReplyAll_Click);
            // 
            // toolStripBtnRefresh
            // 
            this.toolStripBtnRefresh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.toolStripBtnRefresh.Image = global::MapiApplication.Properties.Resources.refresh123;
            this.toolStripBtnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRefresh.Name = "toolStripBtnRefresh";
            this.toolStripBtnRefresh.Size = new System.Drawing.Size(79, 22);
            this.toolStripBtnRefresh.Text = "Re&fresh";
            this.toolStripBtnRefresh.Click += new System.EventHandler(this.toolStripBtnRefresh_Click);
            // 
            // MailClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 518);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "MailClient";
            this.Text = "Mail Client";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MailClient_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgInbox)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStripButton toolStripDelete;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ToolStripButton toolStripCreateNew;
        private System.Windows.Forms.Label lblfrom;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label lblToText;
        private System.Windows.Forms.Label lblFromText;
        private System.Windows.Forms.DataGridView dgInbox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox txtMailBody;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label lblSubjectText;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblCcText;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.ToolStripButton toolStripBtnReply;
        private System.Windows.Forms.ToolStripButton toolStripBtnReplyAll;
        private System.Windows.Forms.ToolStripButton toolStripBtnRefresh;
        private System.Windows.Forms.Label lblAttachmentText;
        private System.Windows.Forms.ComboBox cmbAttachments;
        private System.Windows.Forms.Button btnSave;
    }
}
