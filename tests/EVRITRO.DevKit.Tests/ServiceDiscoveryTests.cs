/*
 * Tests the service-discovery form and RemoteService connections against a devices.xml written
 * into a temp folder and named by STANDIN_BLUETOOTH. The file lists Phone, with file-transfer,
 * object-push and two serial-port services, one of them nameless, and Laptop with one
 * file-transfer service. Each service gets a loopback port that was free when the file was
 * written. Form tests drive private controls and handlers by reflection. Connection tests also
 * start listeners from DeviceProgram.Start on those ports and stop them afterwards.
 */
namespace EVRITRO.DevKit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery;
    using StandIn.Bluetooth;
    using Xunit;

    [Collection("STANDIN_BLUETOOTH")]
    public class ServiceDiscoveryTests : IDisposable
    {
        /// <summary>
        /// WriteDeviceFile creates this folder and Dispose deletes it, so every test must call that
        /// method first.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "sd-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// Service class UUIDs built on the Bluetooth base UUID for OBEX file transfer, serial port
        /// and OBEX object push, used as each service's class attribute.
        /// </summary>
        private const string Ftp = "00001106-0000-1000-8000-00805F9B34FB";
        private const string Spp = "00001101-0000-1000-8000-00805F9B34FB";
        private const string Opp = "00001105-0000-1000-8000-00805F9B34FB";

        /// <summary>
        /// Writes a device file with free ports in a temp folder and points STANDIN_BLUETOOTH at it.
        /// </summary>
        private string WriteDeviceFile()
        {
            Directory.CreateDirectory(this.folder);
            string path = Path.Combine(this.folder, "devices.xml");
            File.WriteAllText(path,
                "<devices host='127.0.0.1'><device name='Phone' address='00:00:00:00:00:01'>" +
                Service("Files", "phone files", Ftp) + Service("Push", "push box", Opp) +
                Service("", "nameless", Spp) + Service("Modem", "modem port", Spp) +
                "</device><device name='Laptop' address='00:00:00:00:00:02'>" +
                Service("Share", "laptop files", Ftp) + "</device></devices>");
            // Set only once the file is complete.
            Environment.SetEnvironmentVariable("STANDIN_BLUETOOTH", path);
            return path;
        }

        private static string Service(string name, string description, string serviceClass)
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once, so the
            // port is only recorded and not held.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return string.Format("<service name='{0}' description='{1}' class='{2}' port='{3}' />", name, description, serviceClass, port);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // Handlers get a null sender and EventArgs.Empty.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string[] Items(ListBox list)
        {
            // The cast expects every entry to be a string; any other entry would throw.
            return list.Items.Cast<string>().ToArray();
        }

        private static string[] Discover(Form form, int searchType, int serviceType)
        {
            // A service type index of -1 leaves no type selected, as used with search type 0.
            Field<ComboBox>(form, "cbServiceSearchType").SelectedIndex = searchType;
            Field<ComboBox>(form, "cbServiceType").SelectedIndex = serviceType;
            Click(form, "btnSearchService_Click");
            // Returns the names shown once the search handler has run.
            return Items(Field<ListBox>(form, "lstServices"));
        }

        private static RemoteService FindService(string name)
        {
            DeviceServicesManager manager = new DeviceServicesManager();
            // Always takes the first device, Phone; each call makes a new manager and so new
            // RemoteService instances.
            return manager.DiscoverAllServices(manager.DiscoverAllDevices()[0]).First(s => s.Name == name);
        }

        [Fact]
        public void FormListsDevicesServicesAndDetailsAndKeepsConnectedServiceAfterRediscovery()
        {
            WriteDeviceFile();
            using (Form form = new ServiceDiscoveryApplication.Form1())
            {
                form.Show();
                ListBox devices = Field<ListBox>(form, "lstDevices");
                // Devices appear in file order.
                Assert.Equal(new[] { "Phone", "Laptop" }, Items(devices));

                devices.SelectedIndex = 0;
                // The nameless serial-port service is left out of the list, so Modem sits at index
                // 2.
                Assert.Equal(new[] { "Files", "Push", "Modem" }, Discover(form, 0, -1));

                ListBox services = Field<ListBox>(form, "lstServices");
                services.SelectedIndex = 2;
                Assert.Equal("Modem", Field<Label>(form, "lblServiceName").Text);
                Assert.Equal("modem port", Field<Label>(form, "lblServiceDesc").Text);
                // A service that is not yet connected can be connected.
                Assert.True(Field<Button>(form, "btnConnectSync").Enabled);

                // A connected service (as the connect handlers store it) is found again after a
                // refresh and a new discovery, which return new instances.
                Field<List<RemoteService>>(form, "connectedServicesList").Add(FindService("Modem"));
                Click(form, "btnSearchDevices_Click");
                devices.SelectedIndex = 0;
                Discover(form, 0, -1);
                services.SelectedIndex = 2;
                Assert.True(Field<Button>(form, "btnDisconnectSync").Enabled);
                // After rediscovery Modem is recognised as connected, so only disconnect is
                // offered.
                Assert.False(Field<Button>(form, "btnConnectSync").Enabled);
            }
        }

        [Fact]
        public void FormDiscoversOnlyServicesOfTheChosenType()
        {
            WriteDeviceFile();
            using (Form form = new ServiceDiscoveryApplication.Form1())
            {
                form.Show();
                Field<ListBox>(form, "lstDevices").SelectedIndex = 0;
                // With search type 1, each service type index picks one class: 0 file transfer, 1
                // serial port, 2 object push; the nameless serial-port service is again not shown.
                Assert.Equal(new[] { "Files" }, Discover(form, 1, 0));
                Assert.Equal(new[] { "Modem" }, Discover(form, 1, 1));
                Assert.Equal(new[] { "Push" }, Discover(form, 1, 2));
            }
        }

        [Fact]
        public void ConnectAndDisconnectBothWaysAgainstTheStandInDevice()
        {
            // Listeners must be running on the file's ports before any connect.
            List<TcpListener> listeners = DeviceProgram.Start(WriteDeviceFile());
            try
            {
                RemoteService service = FindService("Modem");
                NetworkStream stream = service.Connect();
                stream.Write(new byte[] { 1 }, 0, 1);
                service.Disconnect();
                // Disconnect closes the stream that Connect returned, so later writes fail.
                Assert.Throws<ObjectDisposedException>(() => stream.Write(new byte[] { 1 }, 0, 1));

                // Non-null starting values keep the Null assertions from passing if an event never
                // fires.
                Exception connectError = new Exception("not raised");
                Exception disconnectError = new Exception("not raised");
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    service.Connected += (sender, e) => { connectError = e.Error; done.Set(); };
                    service.ConnectAsync(Guid.NewGuid());
                    // Waits at most ten seconds for Connected; the Reset then makes the next wait
                    // need a fresh Disconnected signal.
                    Assert.True(done.WaitOne(10000));
                    done.Reset();
                    service.Disconnected += (sender, e) => { disconnectError = e.Error; done.Set(); };
                    service.DisconnectAsync(Guid.NewGuid());
                    Assert.True(done.WaitOne(10000));
                }
                Assert.Null(connectError);
                Assert.Null(disconnectError);
            }
            finally
            {
                listeners.ForEach(l => l.Stop());
            }
        }

        [Fact]
        public void ConnectWithoutListenerFailsBothWays()
        {
            WriteDeviceFile();
            RemoteService service = FindService("Modem");
            // No listener was started, so the synchronous connect throws.
            Assert.Throws<ServiceConnectionException>(() => service.Connect());

            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                service.Connected += (sender, e) => { error = e.Error; done.Set(); };
                service.ConnectAsync(Guid.NewGuid());
                Assert.True(done.WaitOne(10000));
            }
            // The asynchronous path reports the same failure through the event's Error instead of
            // throwing.
            Assert.IsType<ServiceConnectionException>(error);
        }
    }
}
