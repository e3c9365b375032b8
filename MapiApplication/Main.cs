using System;
using System.Windows.Forms;
using EVRITRO.DevKit.Messaging;

namespace MapiApplication
{
    public partial class Main : Form
    {
        /// <summary>
        /// The active profile's name: MAPI's default profile at start, then the one ProfileSettings
        /// applies; the label at the bottom of this form shows it and the mail client logs on with it.
        /// </summary>
        public static string profileName;

        public Main()
        {
            InitializeComponent();
            try
            {
                profileName = new MapiManager().GetDefaultProfile();
                lblProfileName.Text = profileName;
            }
            catch (MapiManagerException m)
            {
                MessageBox.Show(m.Message, "MAPI Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the ProfileSettings dialog, then the profile it applied.
        /// </summary>
        private void btnProfileSettings_Click(object sender, EventArgs e)
        {
            ProfileSettings profileSettings = new ProfileSettings();
            profileSettings.ShowDialog();
            profileSettings.Dispose();
            lblProfileName.Text = profileName;
        }

        /// <summary>
        /// Opens the mail client on the active profile.
        /// </summary>
        private void btnMailClient_Click(object sender, EventArgs e)
        {
            MailClient mailClient = new MailClient(Main.profileName);
            mailClient.Show();
        }
    }
}
