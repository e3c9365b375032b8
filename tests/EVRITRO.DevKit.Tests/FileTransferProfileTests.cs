/*
 * Exercises the Bluetooth file-transfer manager and the file-transfer sample form end to end
 * against a device process that answers on local TCP listeners and serves a temporary folder. Each
 * test gets its own folder with a "storage" tree for the device side and a "local" tree for the
 * client side. StartDevice seeds the storage tree, writes the device XML, points the environment
 * variable at it, starts the listeners and discovers the service, and Dispose stops the listeners
 * and deletes the folder. The collection attribute keeps xUnit from running these tests in
 * parallel with others that share the STANDIN_BLUETOOTH variable.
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
    using System.Xml;
    using EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery;
    using EVRITRO.DevKit.Bluetooth.FileTransferProfile;
    using StandIn.Bluetooth;
    using Xunit;

    [Collection("STANDIN_BLUETOOTH")]
    public class FileTransferProfileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets a fresh folder. The "N"
        /// format gives 32 hex digits with no hyphens. Dispose removes the folder recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until StartDevice runs, which is why Dispose checks it before stopping
        /// anything.
        /// </summary>
        private List<TcpListener> listeners;

        private string Storage(string path)
        {
            // Maps a relative path into the device's tree. The "storage" segment must match the
            // folder attribute written into the device XML.
            return Path.Combine(this.folder, "storage", path);
        }

        private string Local(string path)
        {
            // Maps a relative path into the client's tree. With an empty path, Path.Combine
            // ignores the empty part and returns the local folder itself.
            return Path.Combine(this.folder, "local", path);
        }

        public void Dispose()
        {
            // Stopping the listeners closes the device side, so the folder is no longer being
            // served when it is deleted on the next line.
            if (this.listeners != null)
                this.listeners.ForEach(l => l.Stop());
            Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// Fills a storage folder, starts the stand-in device on a device file whose file-transfer
        /// service serves it (STANDIN_BLUETOOTH points at that file) and finds the service.
        /// </summary>
        private RemoteService StartDevice()
        {
            // Creating Pics also creates the storage folder. Together with readme.txt below, this
            // leaves the root with exactly one folder and one file, which is what the first
            // listing assertion expects.
            Directory.CreateDirectory(Storage("Pics"));
            // The client tree starts empty. Tests write their upload sources into it and download
            // into it.
            Directory.CreateDirectory(Local(""));
            File.WriteAllText(Storage("readme.txt"), "hello");
            File.WriteAllText(Storage(Path.Combine("Pics", "a.txt")), "picture");

            // A second file-transfer service without storage refuses the OBEX connect.
            string path = Path.Combine(this.folder, "devices.xml");
            // Both services use the same class, so a search by the file-transfer type returns
            // both. Each gets its own port from FreePort.
            File.WriteAllText(path, string.Format(
                "<devices host='127.0.0.1'><device name='Phone' address='00:00:00:00:00:01'><service name='Files' description='files' " +
                "class='00001106-0000-1000-8000-00805F9B34FB' port='{0}' folder='storage' /><service name='Refusing' description='no storage' " +
                "class='00001106-0000-1000-8000-00805F9B34FB' port='{1}' /></device></devices>", FreePort(), FreePort()));
            // This has to happen before the DeviceServicesManager below is created, because
            // discovery finds the device through this variable.
            Environment.SetEnvironmentVariable("STANDIN_BLUETOOTH", path);
            // The listeners are kept so Dispose can stop them.
            this.listeners = DeviceProgram.Start(path);

            DeviceServicesManager manager = new DeviceServicesManager();
            // The first device and its first matching service are used. The form test shows
            // discovery keeping the XML order, so this is the Files service with storage and not
            // the refusing one.
            return manager.DiscoverServicesByType(manager.DiscoverAllDevices()[0], ServiceType.OBEXFileTransfer)[0];
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused port. Reading it back and
            // stopping the probe frees that number for the device to bind.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string[] Names(XmlDocument listing, string element)
        {
            // Matches elements with the given tag at any depth and returns their name attributes
            // in document order. This lets the tests compare a listing's folders and files as
            // plain string arrays.
            return listing.GetElementsByTagName(element).Cast<XmlElement>().Select(e => e.GetAttribute("name")).ToArray();
        }

        [Fact]
        public void ManagerTransfersFilesAndFoldersAndRaisesOneEventPerOperation()
        {
            RemoteService service = StartDevice();
            List<string> events = new List<string>();
            // Adds "!" to an event's name when it carries an error, so the final list shows which
            // operations failed as well as their order.
            Func<Exception, string> mark = error => error == null ? "" : "!";
            using (BluetoothFTPManager ftp = new BluetoothFTPManager())
            {
                // Each completed operation adds one entry. The final comparison therefore checks
                // that every call raised exactly one event. Connect, Disconnect and
                // GetFolderListing have no handler and add nothing.
                ftp.SetCurrentDirectoryCompleted += (s, e) => events.Add("SetCurrentDirectory" + mark(e.Error));
                ftp.SendFileCompleted += (s, e) => events.Add("SendFile" + mark(e.Error));
                ftp.GetFileCompleted += (s, e) => events.Add("GetFile" + mark(e.Error));
                ftp.CreateFolderCompleted += (s, e) => events.Add("CreateFolder" + mark(e.Error));
                ftp.SendFolderCompleted += (s, e) => events.Add("SendFolder" + mark(e.Error));
                ftp.GetFolderCompleted += (s, e) => events.Add("GetFolder" + mark(e.Error));
                ftp.DeleteFileCompleted += (s, e) => events.Add("DeleteFile" + mark(e.Error));
                ftp.DeleteFolderCompleted += (s, e) => events.Add("DeleteFolder" + mark(e.Error));

                // The manager talks OBEX over whatever stream it is given, so the stream must be
                // set before Connect.
                ftp.NetworkStream = service.Connect();
                ftp.Connect();
                // The C# literal "\\" is a single backslash, which is the root. Later literals
                // such as "\\\\Pics" are the text \\Pics, which the test expects to address Pics
                // under the root.
                XmlDocument root = ftp.GetFolderListing("\\");
                Assert.Equal(new[] { "Pics" }, Names(root, "folder"));
                Assert.Equal(new[] { "readme.txt" }, Names(root, "file"));

                // Larger than the device's packet length: the body goes in several packets.
                byte[] big = new byte[10000];
                // A fixed seed gives the same 10000 bytes on every run, so a failure can be
                // reproduced.
                new Random(8).NextBytes(big);
                File.WriteAllBytes(Local("big.bin"), big);
                // SendFile takes no remote path. The file therefore lands in the folder set here,
                // which becomes storage/Pics/big.bin.
                ftp.SetCurrentDirectory("\\\\Pics");
                ftp.SendFile(Local("big.bin"));
                Assert.Equal(big, File.ReadAllBytes(Storage(Path.Combine("Pics", "big.bin"))));
                // GetFile returns the whole remote file as one byte array, reassembled from the
                // response packets.
                Assert.Equal(big, ftp.GetFile("\\\\Pics\\big.bin"));

                // With the true flag, one call is expected to create both New and Deep. The
                // existence check on the deepest level shows both were made.
                ftp.CreateFolder("\\\\Pics\\New\\Deep", true);
                Assert.True(Directory.Exists(Storage(Path.Combine("Pics", "New", "Deep"))));

                // Sent into the current folder, \Pics, where the operations before left it.
                Directory.CreateDirectory(Local(Path.Combine("Album", "Sub")));
                File.WriteAllText(Local(Path.Combine("Album", "Sub", "b.txt")), "bee");
                // The whole tree is sent, including the Sub folder and its file, and it is placed
                // under a folder named Album.
                ftp.SendFolder(Local("Album"));
                Assert.Equal("bee", File.ReadAllText(Storage(Path.Combine("Pics", "Album", "Sub", "b.txt"))));
                // The folder itself is recreated under "out", not just its contents, so b.txt ends
                // up at out/Album/Sub/b.txt.
                ftp.GetFolder("\\\\Pics\\Album", Local("out"));
                Assert.Equal("bee", File.ReadAllText(Local(Path.Combine("out", "Album", "Sub", "b.txt"))));

                ftp.DeleteFile("\\\\readme.txt");
                Assert.False(File.Exists(Storage("readme.txt")));

                // A failed operation leaves the current folder, \Pics, as it was.
                FTPException missing = Assert.Throws<FTPException>(() => ftp.GetFile("\\\\readme.txt"));
                // The message carries the name of the device's response code, so a missing file
                // can be told apart from other failures.
                Assert.Contains("NotFound", missing.Message);
                File.WriteAllText(Local("c.txt"), "sea");
                // c.txt landing in Pics shows that the current folder survived the failure. The
                // failed GetFile still raised its completed event with Error set, which is the
                // "GetFile!" entry in the final list.
                ftp.SendFile(Local("c.txt"));
                Assert.True(File.Exists(Storage(Path.Combine("Pics", "c.txt"))));

                // The true flag deletes Pics together with everything sent into it above.
                ftp.DeleteFolder("\\\\Pics", true);
                Assert.False(Directory.Exists(Storage("Pics")));

                // The asynchronous form raises its event once, with the result and the user state.
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    GetFileCompletedEventArgs result = null;
                    // This handler is added next to the recording one, so the asynchronous call
                    // also appends a plain "GetFile" as the last entry of the event list.
                    ftp.GetFileCompleted += (s, e) => { result = e; done.Set(); };
                    // c.txt is written again at the root because the earlier copy went away with
                    // Pics.
                    File.WriteAllText(Storage("c.txt"), "sea");
                    ftp.GetFileAsync("\\\\c.txt", "state");
                    // The wait is bounded at ten seconds, so a missing event fails the assertion
                    // instead of hanging the test.
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("sea", System.Text.Encoding.ASCII.GetString(result.FileContent));
                    Assert.Equal("state", result.UserState);
                }
                // The OBEX session is closed before the service connection under it.
                ftp.Disconnect();
            }
            service.Disconnect();
            // There are eleven entries. SetCurrentDirectory appears only once because paths passed
            // to the other operations do not raise it.
            Assert.Equal(new[] { "SetCurrentDirectory", "SendFile", "GetFile", "CreateFolder", "SendFolder", "GetFolder",
                                 "DeleteFile", "GetFile!", "SendFile", "DeleteFolder", "GetFile" }, events);
        }

        [Fact]
        public void FormConnectsAndListsTheRoot()
        {
            // The discovered service is not used. The form runs its own discovery through the
            // environment variable set inside StartDevice.
            StartDevice();
            using (Form form = new FileTransferProfileApplication.Form1())
            {
                form.Show();
                // Field reads the form's private control by its field name.
                ComboBox devices = Field<ComboBox>(form, "cmbDevice");
                Assert.Equal(new[] { "Phone" }, devices.Items.Cast<string>());
                devices.Text = "Phone";
                // The handler is called directly to fill the services list for the device typed
                // into the first combo box.
                Call(form, "cmbServices_Enter", EventArgs.Empty);
                ComboBox services = Field<ComboBox>(form, "cmbServices");
                Assert.Equal(new[] { "Files", "Refusing" }, services.Items.Cast<string>());

                // A refused OBEX connect closes the service connection again.
                services.Text = "Refusing";
                // MessageBoxes.Answer runs the call and dismisses the message boxes it raises. In
                // the MAPI tests it also returns their texts. Here the refusal is reported in such
                // a box.
                MessageBoxes.Answer(() => Call(form, "btnConnect_Click", EventArgs.Empty));
                NetworkStream refused = Field<NetworkStream>(form, "networkStream");
                // Writing to a disposed NetworkStream throws ObjectDisposedException. A one-byte
                // write is therefore a probe that the form closed the refused connection.
                Assert.Throws<ObjectDisposedException>(() => refused.Write(new byte[] { 1 }, 0, 1));

                // Discover closes the open connection; connecting again adds each handler once.
                services.Text = "Files";
                Call(form, "btnConnect_Click", EventArgs.Empty);
                NetworkStream first = Field<NetworkStream>(form, "networkStream");
                Call(form, "btnDiscover_Click", EventArgs.Empty);
                // The same probe, on the Files connection, shows that Discover closed it.
                Assert.Throws<ObjectDisposedException>(() => first.Write(new byte[] { 1 }, 0, 1));
                // Discover refills the combo boxes, so the device and the service are chosen again
                // before reconnecting.
                devices.Text = "Phone";
                Call(form, "cmbServices_Enter", EventArgs.Empty);
                services.Text = "Files";
                Call(form, "btnConnect_Click", EventArgs.Empty);
                BluetoothFTPManager ftp = Field<BluetoothFTPManager>(form, "ftpManager1");
                // The private delegate field behind the event holds every subscribed handler. A
                // single entry after two connects shows that the form did not subscribe a second
                // time, which would make each completed download run its handler twice.
                Assert.Single(((Delegate)typeof(BluetoothFTPManager).GetField("GetFileCompleted", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetValue(ftp)).GetInvocationList());

                TreeNode root = Field<TreeView>(form, "tvFolderHierarchy").Nodes[0];
                // A left click on the root node is what makes the form fetch the listing and fill
                // the tree.
                Call(form, "tvFolderHierarchy_NodeMouseClick", new TreeNodeMouseClickEventArgs(root, MouseButtons.Left, 1, 0, 0));
                // Files come before folders among the child nodes.
                Assert.Equal(new[] { "readme.txt", "Pics" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("\\", Field<TextBox>(form, "txtCurrentDirectory").Text);
                Call(form, "btnExit_Click", EventArgs.Empty);
            }
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name. The cast fails if the field holds another
            // type.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string handler, EventArgs e)
        {
            // Handlers are invoked with a null sender, so they must not depend on it.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, e });
        }
    }
}
