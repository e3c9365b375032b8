// Stands for the Windows Bluetooth radio: device inquiry (BluetoothFindFirstDevice/NextDevice),
// SDP service lookup (WSALookupServiceBegin/Next) and the RFCOMM socket connect (AF_BTH). Devices
// and services come from the device file named by STANDIN_BLUETOOTH; an RFCOMM channel is a TCP
// port on the device file's host (on this machine).
namespace StandIn.Bluetooth
{
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// The local Bluetooth radio.
    /// </summary>
    public static class BluetoothRadio
    {
        /// <summary>
        /// Inquiry: the devices in range.
        /// </summary>
        public static List<DeviceRecord> FindDevices()
        {
            return DeviceFile.Load();
        }

        /// <summary>
        /// SDP lookup: the service records of the device with the given address (none when the
        /// device is out of range).
        /// </summary>
        public static List<ServiceRecord> LookupServices(ulong address)
        {
            foreach (DeviceRecord device in DeviceFile.Load())
            {
                if (device.Address == address)
                    return device.Services;
            }
            return new List<ServiceRecord>();
        }

        /// <summary>
        /// Opens an RFCOMM connection on the given channel.
        /// </summary>
        /// <exception cref="SocketException">Nothing listens on the channel.</exception>
        public static Socket Connect(int channel)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(new IPEndPoint(DeviceFile.LoadHost(DeviceFile.SettingPath()), channel));
            }
            catch
            {
                socket.Close();
                throw;
            }
            return socket;
        }
    }
}
