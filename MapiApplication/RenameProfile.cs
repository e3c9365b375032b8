using System;
using System.Windows.Forms;

namespace MapiApplication
{
    public partial class RenameProfile : Form
    {
        /// <summary>
        /// Builds the dialog for the profile selected in ProfileSettings.
        /// </summary>
        /// <param name="profileName">the selected profile's name</param>
        public RenameProfile(string profileName)
        {
            InitializeComponent();
            lblSelectedProfileName.Text = profileName;
        }


        /// <summary>
        /// The new name of the selected profile.
        /// </summary>
        public string TbxBoxValue
        {
            get
            {
                return tbxProfileNewProfileName.Text;
            }
        }


        private void RenameProfile_KeyDown(object sender, KeyEventArgs e)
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
                btnOkRenameProfile.Enabled = true;
            }
            else
            {
                btnOkRenameProfile.Enabled = false;
            }
        }

    }
}
