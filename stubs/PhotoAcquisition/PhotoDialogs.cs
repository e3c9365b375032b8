// Stand-in for the windows that Windows photo acquisition shows: the device-selection dialog, the
// import settings dialog and the import progress window.
namespace StandIn.PhotoAcquisition
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Lists devices; the accept button closes it with OK once one is picked.
    /// </summary>
    internal sealed class DeviceSelectionDialog : Form
    {
        internal readonly ListBox Devices = new ListBox();

        internal DeviceSelectionDialog(List<PhotoDevice> devices, string title, string buttonText)
        {
            Button accept = new Button { Text = buttonText, DialogResult = DialogResult.OK, Enabled = false, Location = new Point(136, 168) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(217, 168) };
            Devices.SetBounds(12, 12, 280, 148);
            Devices.Items.AddRange(devices.ToArray());
            Devices.SelectedIndexChanged += delegate { accept.Enabled = Devices.SelectedItem != null; };
            Devices.DoubleClick += delegate { if (Devices.SelectedItem != null) DialogResult = DialogResult.OK; };
            Text = title;
            ClientSize = new Size(304, 203);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AcceptButton = accept;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { Devices, accept, cancel });
        }
    }

    /// <summary>
    /// Shows the import folder for editing.
    /// </summary>
    internal sealed class ImportSettingsDialog : Form
    {
        internal readonly TextBox Folder = new TextBox();

        internal ImportSettingsDialog(string folder)
        {
            Label label = new Label { Text = "Import pictures to:", AutoSize = true, Location = new Point(12, 12) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(236, 60) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(317, 60) };
            Folder.SetBounds(12, 32, 380, 20);
            Folder.Text = folder;
            Text = "Import Settings";
            ClientSize = new Size(404, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, Folder, ok, cancel });
        }
    }

    /// <summary>
    /// Shows which item an import is copying.
    /// </summary>
    internal sealed class ProgressWindow : Form
    {
        private readonly Label item = new Label { AutoSize = true, Location = new Point(12, 12) };
        private readonly ProgressBar bar = new ProgressBar();

        internal ProgressWindow(string deviceName, int count)
        {
            bar.SetBounds(12, 36, 300, 20);
            bar.Maximum = count;
            Text = "Importing from " + deviceName;
            ClientSize = new Size(324, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            Controls.AddRange(new Control[] { item, bar });
            Show();
        }

        internal void Step(string name, int done)
        {
            item.Text = "Importing " + name + " (" + (done + 1) + " of " + bar.Maximum + ")";
            bar.Value = done;
            Application.DoEvents();
        }
    }
}
