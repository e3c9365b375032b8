using System;
using System.Windows.Forms;

namespace MapiApplication
{
    public partial class CopyProfile : Form
    {
        /// <summary>
        /// Builds the dialog for the profile selected in ProfileSettings.
        /// </summary>
        /// <param name="profileName">the selected profile's name</param>
        public CopyProfile(string profileName)
        {
            InitializeComponent();
            lblSelectedProfileName.Text = profileName;
        }


        /// <summary>
        /// The name of the new profile, a copy of the selected one.
        /// </summary>
        public string TbxBoxValue
        {
            get
            {
                return tbxProfileNewProfileName.Text;
            }
        }


        private void CopyProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// OK starts disabled in the designer and stays off while the box is empty, so OK never
        /// returns an empty name.
        /// </summary>
        private void tbxProfileNewProfileName_TextChanged(object sender, EventArgs e)
        {
            if (tbxProfileNewProfileName.Text != String.Empty)
            {
                btnOkCopyProfile.Enabled = true;
            }
            else
            {
                btnOkCopyProfile.Enabled = false;
            }
        }

    }
}
