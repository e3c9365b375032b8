// Stands for the remote Bluetooth devices in range and the SDP records of their services: they are
// read from the device file (XML) whose path is the setting STANDIN_BLUETOOTH.
//
// <devices host="127.0.0.1">
//   <device name="Phone" address="00:11:22:33:44:55">
//     <service name="File Transfer" description="..." class="00001106-0000-1000-8000-00805F9B34FB"
//              port="47101" folder="storage/Phone" />
//   </device>
// </devices>
//
// host is the address on this machine where the services listen; class is the Bluetooth service class id; port is the loopback TCP port that stands for the RFCOMM
// channel; folder (optional, file-transfer services) is the device's storage, relative to the
// device file or absolute.
namespace StandIn.Bluetooth
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Xml;

    /// <summary>
    /// A remote device in range, as the device file lists it.
    /// </summary>
    public class DeviceRecord
    {
        public string Name { get; set; }

        /// <summary>
        /// Bluetooth address (BTH_ADDR) made from the file's "00:11:22:33:44:55" form.
        /// </summary>
        public ulong Address { get; set; }

        public List<ServiceRecord> Services { get; private set; }

        public DeviceRecord()
        {
            this.Services = new List<ServiceRecord>();
        }
    }

    /// <summary>
    /// A service record of a remote device, as the device file lists it.
    /// </summary>
    public class ServiceRecord
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public Guid ServiceClassId { get; set; }

        /// <summary>
        /// Loopback TCP port that stands for the RFCOMM channel.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Full path of the device's storage (file-transfer services), or null.
        /// </summary>
        public string Folder { get; set; }
    }

    /// <summary>
    /// Reads the device file.
    /// </summary>
    public static class DeviceFile
    {
        /// <summary>
        /// Name of the setting (environment variable) that holds the device file's path.
        /// </summary>
        public const string Setting = "STANDIN_BLUETOOTH";

        /// <summary>
        /// Reads the devices of the file that the setting names.
        /// </summary>
        /// <exception cref="InvalidOperationException">The setting is not set.</exception>
        public static List<DeviceRecord> Load()
        {
            return Load(SettingPath());
        }

        /// <summary>
        /// The path of the device file that the setting names.
        /// </summary>
        /// <exception cref="InvalidOperationException">The setting is not set.</exception>
        public static string SettingPath()
        {
            string path = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The setting " + Setting + " does not name a device file.");
            return path;
        }

        /// <summary>
        /// Reads the address on this machine where the services of the given device file listen.
        /// </summary>
        public static IPAddress LoadHost(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return IPAddress.Parse(document.DocumentElement.GetAttribute("host"));
        }

        /// <summary>
        /// Reads the devices of the given device file.
        /// </summary>
        public static List<DeviceRecord> Load(string path)
        {
            path = Path.GetFullPath(path);
            XmlDocument document = new XmlDocument();
            document.Load(path);

            List<DeviceRecord> devices = new List<DeviceRecord>();
            foreach (XmlElement deviceNode in document.SelectNodes("/devices/device"))
            {
                DeviceRecord device = new DeviceRecord();
                device.Name = deviceNode.GetAttribute("name");
                device.Address = ulong.Parse(deviceNode.GetAttribute("address").Replace(":", string.Empty), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                foreach (XmlElement serviceNode in deviceNode.SelectNodes("service"))
                {
                    ServiceRecord service = new ServiceRecord();
                    service.Name = serviceNode.GetAttribute("name");
                    service.Description = serviceNode.GetAttribute("description");
                    service.ServiceClassId = new Guid(serviceNode.GetAttribute("class"));
                    service.Port = int.Parse(serviceNode.GetAttribute("port"), CultureInfo.InvariantCulture);
                    string folder = serviceNode.GetAttribute("folder");
                    if (folder.Length > 0)
                        service.Folder = Path.Combine(Path.GetDirectoryName(path), folder);
                    device.Services.Add(service);
                }
                devices.Add(device);
            }
            return devices;
        }
    }
}
