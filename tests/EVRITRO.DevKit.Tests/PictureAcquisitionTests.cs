/*
 * Drives the picture-acquisition manager and its two item forms against a devices folder built
 * afresh for each test under the temp directory. The constructor writes small PNG files into
 * per-kind device folders and points STANDIN_PHOTO at them. Dispose puts back the earlier value
 * and deletes the tree, so every test starts from the same four pictures. Private controls and
 * click handlers are reached by reflection, and their effects are checked both on screen and on
 * disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVRITRO.DevKit.PictureAcquisition;
using PictureAcquisitionApplication;
using Xunit;

namespace EVRITRO.DevKit.Tests
{
    /// <summary>
    /// 010 and the picture-acquisition manager of 005, on a devices folder made per test: the camera
    /// Camera (a.png, b.png) and the portable device Phone (blue.png, red.png).
    /// </summary>
    [Collection("STANDIN_PHOTO")]
    public class PictureAcquisitionTests : IDisposable
    {
        /// <summary>
        /// A GUID-named root per test instance keeps runs from seeing each other's files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "photo-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body changes the variable, so this holds
        /// whatever the process had and Dispose can restore it; the Collection attribute keeps
        /// xUnit from running tests that share this variable in parallel.
        /// </summary>
        private readonly string previous = Environment.GetEnvironmentVariable("STANDIN_PHOTO");
        /// <summary>
        /// One manager per test; the selection test relies on it remembering the chosen device
        /// between calls.
        /// </summary>
        private readonly PictureAcquisitionManager manager = new PictureAcquisitionManager();

        public PictureAcquisitionTests()
        {
            string devices = Path.Combine(root, "devices");
            // The layout is devices/kind/name, and the kind folder sets the device type: the
            // filter test sees Phone, under WPD, reported as DeviceFlag.WPD.
            Picture(Path.Combine(devices, "WIADigitalCamera", "Camera"), "a.png", "b.png");
            Picture(Path.Combine(devices, "WPD", "Phone"), "blue.png", "red.png");
            // Set last, once the files exist.
            Environment.SetEnvironmentVariable("STANDIN_PHOTO", devices);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("STANDIN_PHOTO", previous);
            // The recursive delete also removes the chosen and all folders made by the import
            // test.
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Creates the folder, then saves a blank 4 by 3 bitmap as a PNG for each name, so the
        /// thumbnail test has readable images.
        /// </summary>
        private static void Picture(string folder, params string[] names)
        {
            Directory.CreateDirectory(folder);
            foreach (string name in names)
            {
                using (Bitmap bitmap = new Bitmap(4, 3))
                    bitmap.Save(Path.Combine(folder, name), ImageFormat.Png);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a misspelled name makes GetField return null
            // and the call fail with NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static string[] Names(DataGridView grid)
        {
            // The first cell of each row holds the item name.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value.ToString()).ToArray();
        }

        private string Device(string kind, string name)
        {
            return Path.Combine(root, "devices", kind, name);
        }

        [Fact]
        public void DeviceItemsAreListed()
        {
            // Without the form being shown, the grid already holds the Phone items in name order.
            using (DeviceItemsDetails form = new DeviceItemsDetails(manager, "Phone"))
                Assert.Equal(new[] { "blue.png", "red.png" }, Names(Field<DataGridView>(form, "dgViewItemName")));
        }

        [Fact]
        public void DeviceItemsDetailsDeletesTheSelectedItem()
        {
            using (DeviceItemsDetails form = new DeviceItemsDetails(manager, "Phone"))
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dgViewItemName");
                // Clearing first leaves red.png, row 1, as the only selected row.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // The handler is invoked directly with a null sender.
                typeof(DeviceItemsDetails).GetMethod("btnDeleteDeviceItems_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                Assert.Equal(new[] { "blue.png" }, Names(grid));
                // The file is gone from the device folder as well as from the grid.
                Assert.Equal(new[] { "blue.png" }, Directory.GetFiles(Device("WPD", "Phone")).Select(Path.GetFileName).ToArray());
            }
        }

        [Fact]
        public void ImportCopiesExactlyTheChosenItems()
        {
            string chosen = Path.Combine(root, "chosen");
            // The destination folder does not exist yet; the test expects AcquireItems to create
            // it.
            manager.AcquireItems("Phone", new List<string> { "red.png" }, chosen);
            Assert.Equal(new[] { "red.png" }, Directory.GetFiles(chosen).Select(Path.GetFileName).ToArray());
            // The byte comparison shows the item is copied unchanged.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Device("WPD", "Phone"), "red.png")), File.ReadAllBytes(Path.Combine(chosen, "red.png")));

            string all = Path.Combine(root, "all");
            // With false the source stays: the camera folder still holds both files afterwards.
            manager.AcquireItems("Camera", false, all);
            // Sorted because Directory.GetFiles gives no guaranteed order.
            Assert.Equal(new[] { "a.png", "b.png" }, Directory.GetFiles(all).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(2, Directory.GetFiles(Device("WIADigitalCamera", "Camera")).Length);
        }

        [Fact]
        public void ThumbnailsCarryTheirItemNames()
        {
            // A non-picture file is still listed, in name order between the two PNGs, and still
            // gets a thumbnail image.
            File.WriteAllText(Path.Combine(Device("WPD", "Phone"), "notes.txt"), "no picture");
            using (DeviceItemsDetailsInThumbnails form = new DeviceItemsDetailsInThumbnails(manager, "Phone"))
            {
                Assert.Equal(new[] { "blue.png", "notes.txt", "red.png" }, Field<List<Label>>(form, "lstLabel").Select(l => l.Text).ToArray());
                Assert.All(Field<List<PictureBox>>(form, "lstPictureBox"), box => Assert.NotNull(box.Image));
            }
        }

        [Fact]
        public void ThumbnailsDeleteDropsTheDeletedItemsAlsoWhenALaterOneFails()
        {
            // Phone now holds blue, green and red, and the check boxes follow that order.
            Picture(Device("WPD", "Phone"), "green.png");
            using (DeviceItemsDetailsInThumbnails form = new DeviceItemsDetailsInThumbnails(manager, "Phone"))
            {
                form.Show();
                List<CheckBox> ticks = Field<List<CheckBox>>(form, "lstCheckBox");
                ticks.ForEach(box => box.Checked = true);
                // blue.png, the first, is left unticked; green and red are ticked for deletion.
                ticks[0].Checked = false;
                // Removing red.png from disk under the form makes its delete fail while the delete
                // of green.png succeeds.
                File.Delete(Path.Combine(Device("WPD", "Phone"), "red.png"));
                MessageBoxes.Answer(() => typeof(DeviceItemsDetailsInThumbnails).GetMethod("btnDeleteDeviceItemsInThumbnails_Click",
                    BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));

                // green.png is deleted, red.png fails: it stays shown and ticked after blue.png.
                Assert.Equal(new[] { "blue.png", "red.png" }, Field<List<Label>>(form, "lstLabel").Select(l => l.Text).ToArray());
                Assert.Equal(new[] { false, true }, Field<List<CheckBox>>(form, "lstCheckBox").Select(c => c.Checked).ToArray());
                // Only blue.png remains on disk.
                Assert.Equal(new[] { "blue.png" }, Directory.GetFiles(Device("WPD", "Phone")).Select(Path.GetFileName).ToArray());
            }
        }

        [Fact]
        public void DeviceFilterOffersOnlyDevicesOfTheCheckedKinds()
        {
            List<string> offered = null;
            EventHandler pick = null;
            // Runs on each idle pass of the UI loop until a form holding a ListBox is open. It
            // then unhooks itself, records the offered entries, picks the first and closes the
            // dialog with OK.
            pick = delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<ListBox>().Any());
                if (dialog == null)
                    return;
                Application.Idle -= pick;
                ListBox list = dialog.Controls.OfType<ListBox>().First();
                offered = list.Items.Cast<object>().Select(o => o.ToString()).ToList();
                list.SelectedIndex = 0;
                dialog.DialogResult = DialogResult.OK;
            };
            Application.Idle += pick;
            try
            {
                // The filter asks only for WPD devices and WIA scanners, so Camera, under
                // WIADigitalCamera, is left out.
                Assert.True(manager.ShowDeviceSelectionDialog(IntPtr.Zero, DeviceFlag.WPD | DeviceFlag.WIAScanner, "Devices Connected", "Import"));
            }
            finally
            {
                // Unhooks even if the dialog never appeared, so the handler does not outlive the
                // test.
                Application.Idle -= pick;
            }

            Assert.Equal(new[] { "Phone (WPD)" }, offered);
            // The manager keeps the choice made in the dialog and returns it here.
            DeviceInfo device = manager.GetSelectedDevice();
            Assert.Equal("Phone", device.FriendlyName);
            Assert.Equal(DeviceFlag.WPD, device.Type);
        }

        [Fact]
        public void UnknownDevicesItemsAndEmptyArgumentsFail()
        {
            // "Scanner" is no device, green.png is not on Phone, and this fresh manager has no
            // selected device yet; the empty name list and the zero flags are refused as well.
            Assert.Throws<PictureAcquisitionException>(() => manager.GetDeviceItems("Scanner"));
            Assert.Throws<PictureAcquisitionException>(() => manager.DeleteItem("green.png", "Phone"));
            Assert.Throws<PictureAcquisitionException>(() => manager.GetSelectedDevice());
            Assert.Throws<ArgumentNullException>(() => manager.GetThumbnails(null));
            Assert.Throws<ArgumentException>(() => manager.AcquireItems("Phone", new List<string>(), root));
            Assert.Throws<ArgumentException>(() => manager.ShowDeviceSelectionDialog(IntPtr.Zero, 0, "Devices", "Import"));
            // None of the failing calls touched the Phone folder.
            Assert.Equal(2, Directory.GetFiles(Device("WPD", "Phone")).Length);
        }
    }
}
