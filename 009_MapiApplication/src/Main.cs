using System;
using System.Windows.Forms;

namespace MapiApplication
{
    public partial class Main : Form
    {
        /// <summary>
        /// The active profile's name: ProfileSettings sets it when a profile is applied, the label
        /// at the bottom of this form shows it and the mail client logs on with it.
        /// </summary>
        public static string profileName;

        public Main()
        {
            InitializeComponent();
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
