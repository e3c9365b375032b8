namespace EVRITRO.DevKit.PictureAcquisition
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using StandIn.PhotoAcquisition;

    #endregion

    /// <summary>
    /// Lets the user pick a photo device, and lists, deletes and imports the device's items.
    /// </summary>
    public class PictureAcquisitionManager
    {
        #region Fields

        /// <summary>
        /// Width and height of a thumbnail.
        /// </summary>
        private const int ThumbnailSize = 100;

        /// <summary>
        /// Id of the device last picked in a selection dialog; null until one is picked.
        /// </summary>
        private string selectedDeviceId;

        #endregion

        #region Device selection

        /// <summary>
        /// Shows the device-selection dialog with every kind of device.
        /// </summary>
        /// <returns>true when the user picked a device.</returns>
        public bool ShowAllDeviceDialog(IntPtr handle, string title, string buttonText)
        {
            DeviceFlag allDevices = 0;
            foreach (DeviceFlag kind in Enum.GetValues(typeof(DeviceFlag)))
                allDevices |= kind;
            return ShowDeviceSelectionDialog(handle, allDevices, title, buttonText);
        }

        /// <summary>
        /// Shows the device-selection dialog with the devices of the kinds in deviceFlag.
        /// </summary>
        /// <returns>true when the user picked a device.</returns>
        public bool ShowDeviceSelectionDialog(IntPtr handle, DeviceFlag deviceFlag, string title, string buttonText)
        {
            CheckText(title, "title");
            CheckText(buttonText, "buttonText");
            List<string> kinds = new List<string>();
            foreach (DeviceFlag kind in Enum.GetValues(typeof(DeviceFlag)))
            {
                if ((deviceFlag & kind) != 0)
                    kinds.Add(kind.ToString());
            }
            if (kinds.Count == 0)
                throw new ArgumentException("Choose at least one kind of device.", "deviceFlag");

            string deviceId = Host(() => PhotoDevices.SelectDevice(handle, kinds, title, buttonText));
            if (deviceId == null)
                return false;
            selectedDeviceId = deviceId;
            return true;
        }

        /// <summary>
        /// The device last picked in a selection dialog.
        /// </summary>
        public DeviceInfo GetSelectedDevice()
        {
            if (selectedDeviceId == null)
                throw new PictureAcquisitionException("No device has been selected.");
            PhotoDevice device = Device(selectedDeviceId);
            DeviceInfo deviceInfo = new DeviceInfo();
            deviceInfo.Id = device.Id;
            deviceInfo.FriendlyName = device.Name;
            deviceInfo.Type = (DeviceFlag)Enum.Parse(typeof(DeviceFlag), device.Kind);
            return deviceInfo;
        }

        /// <summary>
        /// Shows the import settings dialog.
        /// </summary>
        public void ShowImportSettings()
        {
            Host(() => PhotoDevices.ShowImportSettings());
        }

        #endregion

        #region Acquisition

        /// <summary>
        /// Imports every item of the device into the import settings' folder.
        /// </summary>
        /// <param name="interactive">true to show the progress window.</param>
        public void AcquireItems(string deviceId, bool interactive)
        {
            PhotoDevice device = Device(deviceId);
            Host(() => PhotoDevices.Import(device, PhotoDevices.Items(device), PhotoDevices.ImportFolder, interactive));
        }

        /// <summary>
        /// Imports every item of the device into folder.
        /// </summary>
        /// <param name="interactive">true to show the progress window.</param>
        public void AcquireItems(string deviceId, bool interactive, string folder)
        {
            PhotoDevice device = Device(deviceId);
            CheckText(folder, "folder");
            Host(() => PhotoDevices.Import(device, PhotoDevices.Items(device), folder, interactive));
        }

        /// <summary>
        /// Imports the named items of the device into folder.
        /// </summary>
        public void AcquireItems(string deviceId, List<string> items, string folder)
        {
            PhotoDevice device = Device(deviceId);
            if (items == null)
                throw new ArgumentNullException("items");
            if (items.Count == 0)
                throw new ArgumentException("Choose at least one item to import.", "items");
            CheckText(folder, "folder");
            foreach (string item in items)
                CheckItem(device, item);
            Host(() => PhotoDevices.Import(device, items, folder, false));
        }

        #endregion

        #region Device items

        /// <summary>
        /// The names of the device's items.
        /// </summary>
        public List<string> GetDeviceItems(string deviceId)
        {
            PhotoDevice device = Device(deviceId);
            return Host(() => PhotoDevices.Items(device));
        }

        /// <summary>
        /// Deletes one item from the device.
        /// </summary>
        public void DeleteItem(string item, string deviceId)
        {
            PhotoDevice device = Device(deviceId);
            CheckItem(device, item);
            Host(() => PhotoDevices.Delete(device, item));
        }

        /// <summary>
        /// One thumbnail per item, in the order of GetDeviceItems; each one's Tag is its item's name.
        /// Items that are not pictures get a blank thumbnail.
        /// </summary>
        public List<Image> GetThumbnails(string deviceId)
        {
            PhotoDevice device = Device(deviceId);
            List<Image> thumbnails = new List<Image>();
            foreach (string item in Host(() => PhotoDevices.Items(device)))
            {
                Image thumbnail = Thumbnail(Host(() => PhotoDevices.Read(device, item)));
                thumbnail.Tag = item;
                thumbnails.Add(thumbnail);
            }
            return thumbnails;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The connected device with this id.
        /// </summary>
        private static PhotoDevice Device(string deviceId)
        {
            CheckText(deviceId, "deviceId");
            PhotoDevice device = Host(() => PhotoDevices.Find(deviceId));
            if (device == null || !Enum.IsDefined(typeof(DeviceFlag), device.Kind))
                throw new PictureAcquisitionException("No device with the id '" + deviceId + "' is connected.");
            return device;
        }

        private static void CheckItem(PhotoDevice device, string item)
        {
            CheckText(item, "item");
            if (!Host(() => PhotoDevices.Items(device)).Contains(item))
                throw new PictureAcquisitionException("The device " + device.Name + " holds no item '" + item + "'.");
        }

        private static void CheckText(string value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
            if (value.Length == 0)
                throw new ArgumentException(name + " must not be empty.", name);
        }

        /// <summary>
        /// Scales a picture to fit ThumbnailSize; data that is no picture gives a blank one.
        /// </summary>
        private static Image Thumbnail(byte[] data)
        {
            Image picture;
            try
            {
                picture = Image.FromStream(new MemoryStream(data));
            }
            catch (ArgumentException)
            {
                return new Bitmap(ThumbnailSize, ThumbnailSize);
            }
            catch (OutOfMemoryException)
            {
                return new Bitmap(ThumbnailSize, ThumbnailSize);
            }
            using (picture)
            {
                float scale = Math.Min((float)ThumbnailSize / picture.Width, (float)ThumbnailSize / picture.Height);
                Bitmap thumbnail = new Bitmap(Math.Max(1, (int)(picture.Width * scale)), Math.Max(1, (int)(picture.Height * scale)));
                using (Graphics graphics = Graphics.FromImage(thumbnail))
                    graphics.DrawImage(picture, 0, 0, thumbnail.Width, thumbnail.Height);
                return thumbnail;
            }
        }

        /// <summary>
        /// Runs a call to the photo-acquisition host; its failures become PictureAcquisitionException.
        /// </summary>
        private static T Host<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (IOException ex)
            {
                throw new PictureAcquisitionException(ex.Message, ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new PictureAcquisitionException(ex.Message, ex);
            }
        }

        private static void Host(Action call)
        {
            Host(() => { call(); return true; });
        }

        #endregion
    }
}
