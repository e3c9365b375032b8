/*
 * Dialog that collects a new profile name; OK stays disabled until the text box holds text, and
 * the caller reads the name through TbxBoxValue after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace MapiApplication
{
    public partial class AddProfile : Form
    {
        public AddProfile()
        {
            InitializeComponent();
        }


        public string TbxBoxValue
        {
            get
            {
                return tbxProfileNewProfileName.Text;
            }
        }


        private void AddProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void tbxProfileNewProfileName_TextChanged(object sender, EventArgs e)
        {
            // Empty text disables OK, so the dialog cannot return OK with an empty name; text made
            // only of spaces still enables it.
            if (tbxProfileNewProfileName.Text != String.Empty)
            {
                btnOkAddProfile.Enabled = true;
            }
            else
            {
                btnOkAddProfile.Enabled = false;
            }
        }

    }
}
