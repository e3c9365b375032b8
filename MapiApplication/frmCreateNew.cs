using System;
using System.Collections.Generic;
using System.Windows.Forms;

// MAPI 
using EVRITRO.DevKit.Messaging;

namespace MapiApplication
{
    public partial class frmCreateNew : Form
    {
        /// <summary>
        /// The mail client's MapiManager, logged on to its profile; the mail is sent with it.
        /// </summary>
        MapiManager objMapiManager;
        /// <summary>
        /// The mail client's list of names sent to (null for a reply): offered in the To box, and
        /// each To name of a sent mail is added to it.
        /// </summary>
        List<string> recipientList;

        /// <summary>
        /// Builds the form for a new mail.
        /// </summary>
        /// <param name="mapiManager">the mail client's MapiManager</param>
        /// <param name="recipientList">the mail client's names sent to</param>
        public frmCreateNew(MapiManager mapiManager, ref List<string> recipientList)
        {
            InitializeComponent();
            objMapiManager = mapiManager;
            this.recipientList = recipientList;
            foreach (string name in recipientList)
            {
                cmbTo.Items.Add(name);
            }
        }

        /// <summary>
        /// Builds the form filled in, for a reply.
        /// </summary>
        /// <param name="mapiManager">the mail client's MapiManager</param>
        /// <param name="to">To names, separated by ';'</param>
        /// <param name="cc">Cc names, separated by ';'</param>
        public frmCreateNew(MapiManager mapiManager, string to, string cc, string subject, string body)
        {
            InitializeComponent();
            objMapiManager = mapiManager;
            cmbTo.Text = to;
            txtCc.Text = cc;
            txtSubject.Text = subject;
            txtBody.Text = body;
        }

        /// <summary>
        /// Splits the names of a To or Cc box at ';'.
        /// </summary>
        private List<string> GetList(string names)
        {
            List<string> list = new List<string>();
            foreach (string name in names.Split(';'))
            {
                if (name.Trim() != String.Empty)
                {
                    list.Add(name.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// Sends the mail and closes the form.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> toList = GetList(cmbTo.Text);
                objMapiManager.SendMail(toList, GetList(txtCc.Text), txtSubject.Text, txtBody.Text);
                if (recipientList != null)
                {
                    foreach (string name in toList)
                    {
                        if (!recipientList.Contains(name))
                        {
                            recipientList.Add(name);
                        }
                    }
                }
                this.Close();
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

        private void frmCreateNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
