/*
 * Lets the user edit the fade pause interval: the constructor shows the stored setting, OK checks
 * the entry and saves it, and Cancel closes without saving.
 */
using System.Windows;

namespace EVRITRO.DevKit.RSS.ScreenSaverWPF
{
    public partial class OptionsWindow
    {
        public OptionsWindow()
        {
            InitializeComponent();
            this.pauseTextBox.Text = SettingsWrapper.FadePauseInterval.ToString();
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            int result = -1;
            bool parseRes = int.TryParse(this.pauseTextBox.Text, out result);
            // Rejects non-numeric text as well as zero or negative numbers, so "abc" or "0" shows
            // a message and keeps the window open for correction.
            if (result <= 0 || !parseRes)
            {
                MessageBox.Show(ResourcesWrapper.ValueGreaterThanZeroText, ResourcesWrapper.InvalidInputText, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            SettingsWrapper.FadePauseInterval = result;
            Close();
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
