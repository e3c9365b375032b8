// Stand-in for Windows photo acquisition: the photo devices connected to the machine (cameras,
// scanners, card readers, portable devices), their items, and the import of those items with the
// import settings. A device is a folder under the devices folder that the environment variable
// STANDIN_PHOTO names, sitting in a folder named after its kind (e.g. WPD/Phone); its folder name
// is its id and name, unique in the devices folder; its files are its items. The import settings
// keep their target folder in ImportSettings.txt in the devices folder.
namespace StandIn.PhotoAcquisition
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// A connected photo device.
    /// </summary>
    public sealed class PhotoDevice
    {
        /// <summary>Device id: its folder name.</summary>
        public string Id { get; private set; }

        /// <summary>The name the device shows.</summary>
        public string Name { get; private set; }

        /// <summary>The kind of device, the name of the folder it sits in.</summary>
        public string Kind { get; private set; }

        internal string Folder { get; private set; }

        internal PhotoDevice(string kind, string folder)
        {
            Kind = kind;
            Folder = folder;
            Name = Path.GetFileName(folder);
            Id = Name;
        }

        public override string ToString()
        {
            return Name + " (" + Kind + ")";
        }
    }

    /// <summary>
    /// The photo devices under the devices folder, and what can be done with their items.
    /// </summary>
    public static class PhotoDevices
    {
        /// <summary>
        /// The devices folder that STANDIN_PHOTO names.
        /// </summary>
        public static string DevicesFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("STANDIN_PHOTO");
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    throw new DirectoryNotFoundException("No devices folder: set STANDIN_PHOTO to an existing folder.");
                return folder;
            }
        }

        private static string SettingsFile
        {
            get { return Path.Combine(DevicesFolder, "ImportSettings.txt"); }
        }

        /// <summary>
        /// The folder that imports go to when the caller names none.
        /// </summary>
        public static string ImportFolder
        {
            get
            {
                string file = SettingsFile;
                string folder = File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
                return folder.Length > 0 ? folder : Path.Combine(DevicesFolder, "Imported");
            }
            set
            {
                File.WriteAllText(SettingsFile, value);
            }
        }

        /// <summary>
        /// The connected devices of the given kinds.
        /// </summary>
        public static List<PhotoDevice> List(IEnumerable<string> kinds)
        {
            List<PhotoDevice> devices = new List<PhotoDevice>();
            foreach (string kind in kinds)
            {
                string kindFolder = Path.Combine(DevicesFolder, kind);
                if (!Directory.Exists(kindFolder))
                    continue;
                string[] folders = Directory.GetDirectories(kindFolder);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string folder in folders)
                    devices.Add(new PhotoDevice(kind, folder));
            }
            return devices;
        }

        /// <summary>
        /// The device with this id, or null when no such device is connected.
        /// </summary>
        public static PhotoDevice Find(string id)
        {
            if (id.IndexOfAny(new[] { '/', '\\' }) >= 0 || id.Trim('.').Length == 0)
                return null;
            string[] kindFolders = Directory.GetDirectories(DevicesFolder);
            Array.Sort(kindFolders, StringComparer.OrdinalIgnoreCase);
            foreach (string kindFolder in kindFolders)
            {
                if (Directory.Exists(Path.Combine(kindFolder, id)))
                    return new PhotoDevice(Path.GetFileName(kindFolder), Path.Combine(kindFolder, id));
            }
            return null;
        }

        /// <summary>
        /// The names of the device's items.
        /// </summary>
        public static List<string> Items(PhotoDevice device)
        {
            List<string> items = new List<string>();
            foreach (string file in Directory.GetFiles(device.Folder))
                items.Add(Path.GetFileName(file));
            items.Sort(StringComparer.OrdinalIgnoreCase);
            return items;
        }

        /// <summary>
        /// The content of one item.
        /// </summary>
        public static byte[] Read(PhotoDevice device, string item)
        {
            return File.ReadAllBytes(Path.Combine(device.Folder, item));
        }

        /// <summary>
        /// Removes one item from the device.
        /// </summary>
        public static void Delete(PhotoDevice device, string item)
        {
            File.Delete(Path.Combine(device.Folder, item));
        }

        /// <summary>
        /// Copies the items into the folder, showing the progress window when interactive.
        /// </summary>
        public static void Import(PhotoDevice device, IList<string> items, string folder, bool interactive)
        {
            Directory.CreateDirectory(folder);
            ProgressWindow progress = interactive ? new ProgressWindow(device.Name, items.Count) : null;
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (progress != null)
                        progress.Step(items[i], i);
                    File.Copy(Path.Combine(device.Folder, items[i]), Path.Combine(folder, items[i]), true);
                }
            }
            finally
            {
                if (progress != null)
                    progress.Close();
            }
        }

        /// <summary>
        /// The device-selection dialog: lists the devices of the given kinds and returns the id of
        /// the one picked, or null when none was.
        /// </summary>
        public static string SelectDevice(IntPtr owner, IEnumerable<string> kinds, string title, string buttonText)
        {
            using (DeviceSelectionDialog dialog = new DeviceSelectionDialog(List(kinds), title, buttonText))
            {
                if (dialog.ShowDialog(Control.FromHandle(owner)) != DialogResult.OK)
                    return null;
                return ((PhotoDevice)dialog.Devices.SelectedItem).Id;
            }
        }

        /// <summary>
        /// The import settings dialog: shows and changes the import folder.
        /// </summary>
        public static void ShowImportSettings()
        {
            using (ImportSettingsDialog dialog = new ImportSettingsDialog(ImportFolder))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    ImportFolder = dialog.Folder.Text.Trim();
            }
        }
    }
}
