using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

using EVRITRO.DevKit.Bluetooth.ObjectExchange;

namespace EVRITRO.DevKit.Bluetooth.FileTransferProfile
{
    /// <summary>
    /// Browses and transfers the files of a remote device through its OBEX File Transfer
    /// service, over the stream of a connected service.
    /// </summary>
    /// <remarks>
    /// Remote paths are those of the folder tree: "\" is the root, and the separators are
    /// backslashes, any number of them ("\\Pics\a.txt"). Every public operation that has a
    /// Completed event raises it exactly once, on the caller's thread, whether it is called
    /// synchronously or asynchronously, and whether it succeeds or fails; the steps it is made
    /// of raise none.
    /// </remarks>
    public class BluetoothFTPManager : Component
    {
        #region Delegates and Events

        public delegate void SetCurrentDirectoryCompletedEventHandler(object sender, SetCurrentDirectoryCompletedEventArgs e);
        public delegate void GetFileCompletedEventHandler(object sender, GetFileCompletedEventArgs e);
        public delegate void GetFolderCompletedEventHandler(object sender, GetFolderCompletedEventArgs e);
        public delegate void SendFileCompletedEventHandler(object sender, SendFileCompletedEventArgs e);
        public delegate void SendFolderCompletedEventHandler(object sender, SendFolderCompletedEventArgs e);
        public delegate void DeleteFileCompletedEventHandler(object sender, DeleteFileCompletedEventArgs e);
        public delegate void DeleteFolderCompletedEventHandler(object sender, DeleteFolderCompletedEventArgs e);
        public delegate void CreateFolderCompletedEventHandler(object sender, CreateFolderCompletedEventArgs e);

        public event SetCurrentDirectoryCompletedEventHandler SetCurrentDirectoryCompleted;
        public event GetFileCompletedEventHandler GetFileCompleted;
        public event GetFolderCompletedEventHandler GetFolderCompleted;
        public event SendFileCompletedEventHandler SendFileCompleted;
        public event SendFolderCompletedEventHandler SendFolderCompleted;
        public event DeleteFileCompletedEventHandler DeleteFileCompleted;
        public event DeleteFolderCompletedEventHandler DeleteFolderCompleted;
        public event CreateFolderCompletedEventHandler CreateFolderCompleted;

        #endregion

        #region Private Members

        /// <summary>
        /// Target header of the connect request: the UUID of the OBEX Folder Browsing service.
        /// </summary>
        private static readonly byte[] FolderBrowsingTarget = {
            0xF9, 0xEC, 0x7B, 0xC4, 0x95, 0x3C, 0x11, 0xD2, 0x98, 0x4E, 0x52, 0x54, 0x00, 0xDC, 0x9E, 0x09 };

        private const string FolderListingType = "x-obex/folder-listing";

        /// <summary>
        /// Largest packet this side receives; the device's answer may lower the size used.
        /// </summary>
        private const ushort ClientMaxPacketLength = 0x4000;

        /// <summary>
        /// SetPath flags: bit 0 backs up a level, bit 1 forbids creating the folder.
        /// </summary>
        private const byte SetPathChild = 0x02;
        private const byte SetPathCreate = 0x00;
        private const byte SetPathParent = 0x03;

        private NetworkStream networkStream;

        /// <summary>
        /// ConnectionID the device answered on connect, sent with every later request.
        /// </summary>
        private byte[] connectionId;

        /// <summary>
        /// Largest packet either side accepts, agreed on connect.
        /// </summary>
        private int maxPacketLength = 255;

        /// <summary>
        /// Folder the device is in, as the segments below the root.
        /// </summary>
        private List<string> currentFolder = new List<string>();

        /// <summary>
        /// Keeps one operation at a time on the stream.
        /// </summary>
        private readonly object sync = new object();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BluetoothFTPManager"/> class.
        /// </summary>
        public BluetoothFTPManager()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the stream of the connected file-transfer service.
        /// </summary>
        public NetworkStream NetworkStream
        {
            get { return networkStream; }
            set { networkStream = value; }
        }

        #endregion

        #region Session

        /// <summary>
        /// Opens the OBEX session with the device's folder-browsing service, in its root folder.
        /// </summary>
        /// <exception cref="FTPException">The device refused the connection.</exception>
        public void Connect()
        {
            lock (sync)
            {
                ObjectExchangeItem request = new ObjectExchangeItem(ObjectExchangeOpcode.Connect);
                request.AddHeader(ObjectExchangeHeaderType.ObexVersionNumber, new byte[] { 0x10 });
                request.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { 0x00 });
                request.AddHeader(ObjectExchangeHeaderType.MaxObexPacketLength,
                    new byte[] { ClientMaxPacketLength >> 8, ClientMaxPacketLength & 0xFF });
                request.AddHeader(ObjectExchangeHeaderType.Target, FolderBrowsingTarget);

                ObjectExchangeItem response = Check(Exchange(request), "Connect");
                connectionId = response.HeaderTypeExists(ObjectExchangeHeaderType.ConnectionID)
                    ? response.GetHeader(ObjectExchangeHeaderType.ConnectionID) : null;
                if (response.HeaderTypeExists(ObjectExchangeHeaderType.MaxObexPacketLength))
                {
                    byte[] length = response.GetHeader(ObjectExchangeHeaderType.MaxObexPacketLength);
                    maxPacketLength = Math.Min(ClientMaxPacketLength, (length[0] << 8) | length[1]);
                }
                currentFolder.Clear();
            }
        }

        /// <summary>
        /// Closes the OBEX session; the service connection stays open.
        /// </summary>
        /// <exception cref="FTPException">The device refused the disconnection.</exception>
        public void Disconnect()
        {
            lock (sync)
            {
                Check(Exchange(NewRequest(ObjectExchangeOpcode.Disconnect)), "Disconnect");
                connectionId = null;
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Makes a remote folder the current one, the folder that sent files and folders go to.
        /// </summary>
        /// <param name="remoteFolderPath">Remote folder path; "\" is the root.</param>
        public void SetCurrentDirectory(string remoteFolderPath)
        {
            Run(delegate { Navigate(Split(remoteFolderPath), false); },
                delegate(Exception error) { OnSetCurrentDirectoryCompleted(new SetCurrentDirectoryCompletedEventArgs(error, null)); });
        }

        /// <summary>
        /// Makes a remote folder the current one and gets its x-obex/folder-listing document,
        /// whose folder and file elements carry the entries' names.
        /// </summary>
        /// <param name="remoteFolderPath">Remote folder path; "\" is the root.</param>
        public XmlDocument GetFolderListing(string remoteFolderPath)
        {
            lock (sync)
            {
                Navigate(Split(remoteFolderPath), false);
                return Listing();
            }
        }

        /// <summary>
        /// Gets the content of a remote file.
        /// </summary>
        /// <param name="remoteFilePath">Remote file path.</param>
        public byte[] GetFile(string remoteFilePath)
        {
            byte[] content = null;
            Run(delegate { content = ReceiveFile(remoteFilePath); },
                delegate(Exception error) { OnGetFileCompleted(new GetFileCompletedEventArgs(remoteFilePath, content, error, null)); });
            return content;
        }

        /// <summary>
        /// Gets the content of a remote file in the background.
        /// </summary>
        public void GetFileAsync(string remoteFilePath, object userState)
        {
            byte[] content = null;
            RunAsync(delegate { content = ReceiveFile(remoteFilePath); },
                delegate(Exception error) { OnGetFileCompleted(new GetFileCompletedEventArgs(remoteFilePath, content, error, userState)); },
                userState);
        }

        /// <summary>
        /// Copies a remote folder with all its content into a local folder.
        /// </summary>
        /// <param name="remoteFolderPath">Remote folder path.</param>
        /// <param name="localFolderPath">Local folder that receives the copy.</param>
        public void GetFolder(string remoteFolderPath, string localFolderPath)
        {
            Run(delegate { ReceiveFolder(remoteFolderPath, localFolderPath); },
                delegate(Exception error) { OnGetFolderCompleted(new GetFolderCompletedEventArgs(remoteFolderPath, error, null)); });
        }

        /// <summary>
        /// Copies a remote folder with all its content into a local folder in the background.
        /// </summary>
        public void GetFolderAsync(string remoteFolderPath, string localFolderPath, object userState)
        {
            RunAsync(delegate { ReceiveFolder(remoteFolderPath, localFolderPath); },
                delegate(Exception error) { OnGetFolderCompleted(new GetFolderCompletedEventArgs(remoteFolderPath, error, userState)); },
                userState);
        }

        /// <summary>
        /// Sends a local file into the current remote folder.
        /// </summary>
        /// <param name="localFilePath">Local file path.</param>
        public void SendFile(string localFilePath)
        {
            Run(delegate { Put(Path.GetFileName(localFilePath), File.ReadAllBytes(localFilePath)); },
                delegate(Exception error) { OnSendFileCompleted(new SendFileCompletedEventArgs(localFilePath, error, null)); });
        }

        /// <summary>
        /// Sends a local file into the current remote folder in the background.
        /// </summary>
        public void SendFileAsync(string localFilePath, object userState)
        {
            RunAsync(delegate { Put(Path.GetFileName(localFilePath), File.ReadAllBytes(localFilePath)); },
                delegate(Exception error) { OnSendFileCompleted(new SendFileCompletedEventArgs(localFilePath, error, userState)); },
                userState);
        }

        /// <summary>
        /// Sends a local folder with all its content into the current remote folder.
        /// </summary>
        /// <param name="localFolderPath">Local folder path.</param>
        public void SendFolder(string localFolderPath)
        {
            Run(delegate { Returning(delegate { SendLocalFolder(localFolderPath); }); },
                delegate(Exception error) { OnSendFolderCompleted(new SendFolderCompletedEventArgs(localFolderPath, error, null)); });
        }

        /// <summary>
        /// Sends a local folder with all its content into the current remote folder in the
        /// background.
        /// </summary>
        public void SendFolderAsync(string localFolderPath, object userState)
        {
            RunAsync(delegate { Returning(delegate { SendLocalFolder(localFolderPath); }); },
                delegate(Exception error) { OnSendFolderCompleted(new SendFolderCompletedEventArgs(localFolderPath, error, userState)); },
                userState);
        }

        /// <summary>
        /// Deletes a remote file.
        /// </summary>
        /// <param name="remoteFilePath">Remote file path.</param>
        public void DeleteFile(string remoteFilePath)
        {
            Run(delegate { DeleteRemoteFile(remoteFilePath); },
                delegate(Exception error) { OnDeleteFileCompleted(new DeleteFileCompletedEventArgs(remoteFilePath, error, null)); });
        }

        /// <summary>
        /// Deletes a remote file in the background.
        /// </summary>
        public void DeleteFileAsync(string remoteFilePath, object userState)
        {
            RunAsync(delegate { DeleteRemoteFile(remoteFilePath); },
                delegate(Exception error) { OnDeleteFileCompleted(new DeleteFileCompletedEventArgs(remoteFilePath, error, userState)); },
                userState);
        }

        /// <summary>
        /// Deletes a remote folder; the folder's parent becomes the current folder.
        /// </summary>
        /// <param name="remoteFolderPath">Remote folder path.</param>
        /// <param name="deleteContent">True to delete the folder's files and folders first;
        /// else the device refuses a folder that is not empty.</param>
        public void DeleteFolder(string remoteFolderPath, bool deleteContent)
        {
            Run(delegate { DeleteRemoteFolder(remoteFolderPath, deleteContent); },
                delegate(Exception error) { OnDeleteFolderCompleted(new DeleteFolderCompletedEventArgs(remoteFolderPath, error, null)); });
        }

        /// <summary>
        /// Deletes a remote folder in the background.
        /// </summary>
        public void DeleteFolderAsync(string remoteFolderPath, bool deleteContent, object userState)
        {
            RunAsync(delegate { DeleteRemoteFolder(remoteFolderPath, deleteContent); },
                delegate(Exception error) { OnDeleteFolderCompleted(new DeleteFolderCompletedEventArgs(remoteFolderPath, error, userState)); },
                userState);
        }

        /// <summary>
        /// Creates a remote folder.
        /// </summary>
        /// <param name="remoteFolderPath">Remote path of the new folder.</param>
        /// <param name="createParents">True to create the missing folders above it too; else
        /// they must exist.</param>
        public void CreateFolder(string remoteFolderPath, bool createParents)
        {
            Run(delegate { CreateRemoteFolder(remoteFolderPath, createParents); },
                delegate(Exception error) { OnCreateFolderCompleted(new CreateFolderCompletedEventArgs(remoteFolderPath, error, null)); });
        }

        /// <summary>
        /// Creates a remote folder in the background.
        /// </summary>
        public void CreateFolderAsync(string remoteFolderPath, bool createParents, object userState)
        {
            RunAsync(delegate { CreateRemoteFolder(remoteFolderPath, createParents); },
                delegate(Exception error) { OnCreateFolderCompleted(new CreateFolderCompletedEventArgs(remoteFolderPath, error, userState)); },
                userState);
        }

        #endregion

        #region Event Raisers

        protected virtual void OnSetCurrentDirectoryCompleted(SetCurrentDirectoryCompletedEventArgs e)
        {
            if (SetCurrentDirectoryCompleted != null)
                SetCurrentDirectoryCompleted(this, e);
        }

        protected virtual void OnGetFileCompleted(GetFileCompletedEventArgs e)
        {
            if (GetFileCompleted != null)
                GetFileCompleted(this, e);
        }

        protected virtual void OnGetFolderCompleted(GetFolderCompletedEventArgs e)
        {
            if (GetFolderCompleted != null)
                GetFolderCompleted(this, e);
        }

        protected virtual void OnSendFileCompleted(SendFileCompletedEventArgs e)
        {
            if (SendFileCompleted != null)
                SendFileCompleted(this, e);
        }

        protected virtual void OnSendFolderCompleted(SendFolderCompletedEventArgs e)
        {
            if (SendFolderCompleted != null)
                SendFolderCompleted(this, e);
        }

        protected virtual void OnDeleteFileCompleted(DeleteFileCompletedEventArgs e)
        {
            if (DeleteFileCompleted != null)
                DeleteFileCompleted(this, e);
        }

        protected virtual void OnDeleteFolderCompleted(DeleteFolderCompletedEventArgs e)
        {
            if (DeleteFolderCompleted != null)
                DeleteFolderCompleted(this, e);
        }

        protected virtual void OnCreateFolderCompleted(CreateFolderCompletedEventArgs e)
        {
            if (CreateFolderCompleted != null)
                CreateFolderCompleted(this, e);
        }

        #endregion

        #region Running

        /// <summary>
        /// Runs an operation on the caller's thread, then raises its Completed event once, with
        /// the error if it failed (the error is then thrown on).
        /// </summary>
        private void Run(Action work, Action<Exception> completed)
        {
            try
            {
                lock (sync)
                {
                    work();
                }
            }
            catch (Exception ex)
            {
                completed(ex);
                throw;
            }
            completed(null);
        }

        /// <summary>
        /// Runs an operation in the background, then raises its Completed event once on the
        /// caller's thread.
        /// </summary>
        private void RunAsync(Action work, Action<Exception> completed, object userState)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(userState);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    lock (sync)
                    {
                        work();
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(delegate { completed(error); }, null);
            });
        }

        /// <summary>
        /// Runs steps that move through the remote folders, then returns to the folder that was
        /// current before, also when a step failed.
        /// </summary>
        private void Returning(Action work)
        {
            List<string> start = new List<string>(currentFolder);
            try
            {
                work();
            }
            finally
            {
                Navigate(start, false);
            }
        }

        #endregion

        #region Steps

        private byte[] ReceiveFile(string remoteFilePath)
        {
            byte[] content = null;
            List<string> path = Split(remoteFilePath);
            Returning(delegate
            {
                Navigate(path.GetRange(0, path.Count - 1), false);
                content = Get(path[path.Count - 1]);
            });
            return content;
        }

        private void ReceiveFolder(string remoteFolderPath, string localFolderPath)
        {
            List<string> path = Split(remoteFolderPath);
            Returning(delegate
            {
                Navigate(path, false);
                // The root has no name: its content goes straight into the local folder.
                ReceiveCurrentFolder(path.Count == 0 ? localFolderPath
                    : Path.Combine(localFolderPath, Path.GetFileName(path[path.Count - 1])));
            });
        }

        /// <summary>
        /// Copies the current remote folder's content into a local folder, going down into its
        /// subfolders and back.
        /// </summary>
        private void ReceiveCurrentFolder(string localFolderPath)
        {
            Directory.CreateDirectory(localFolderPath);
            XmlDocument listing = Listing();
            foreach (XmlElement file in listing.GetElementsByTagName("file"))
            {
                string name = file.GetAttribute("name");
                File.WriteAllBytes(Path.Combine(localFolderPath, Path.GetFileName(name)), Get(name));
            }
            foreach (XmlElement folder in listing.GetElementsByTagName("folder"))
            {
                string name = folder.GetAttribute("name");
                Enter(name, false);
                ReceiveCurrentFolder(Path.Combine(localFolderPath, Path.GetFileName(name)));
                Leave();
            }
        }

        /// <summary>
        /// Creates a folder named like the local one in the current remote folder and sends the
        /// local folder's content into it.
        /// </summary>
        private void SendLocalFolder(string localFolderPath)
        {
            Enter(Path.GetFileName(localFolderPath.TrimEnd(Path.DirectorySeparatorChar)), true);
            foreach (string file in Directory.GetFiles(localFolderPath))
            {
                Put(Path.GetFileName(file), File.ReadAllBytes(file));
            }
            foreach (string folder in Directory.GetDirectories(localFolderPath))
            {
                SendLocalFolder(folder);
            }
            Leave();
        }

        private void DeleteRemoteFile(string remoteFilePath)
        {
            List<string> path = Split(remoteFilePath);
            Returning(delegate
            {
                Navigate(path.GetRange(0, path.Count - 1), false);
                Delete(path[path.Count - 1]);
            });
        }

        private void DeleteRemoteFolder(string remoteFolderPath, bool deleteContent)
        {
            List<string> path = Split(remoteFolderPath);
            if (path.Count == 0)
            {
                throw new FTPException("The root folder cannot be deleted.");
            }
            Navigate(path, false);
            if (deleteContent)
            {
                DeleteCurrentFolderContent();
            }
            Leave();
            Delete(path[path.Count - 1]);
        }

        private void DeleteCurrentFolderContent()
        {
            XmlDocument listing = Listing();
            foreach (XmlElement file in listing.GetElementsByTagName("file"))
            {
                Delete(file.GetAttribute("name"));
            }
            foreach (XmlElement folder in listing.GetElementsByTagName("folder"))
            {
                string name = folder.GetAttribute("name");
                Enter(name, false);
                DeleteCurrentFolderContent();
                Leave();
                Delete(name);
            }
        }

        private void CreateRemoteFolder(string remoteFolderPath, bool createParents)
        {
            List<string> path = Split(remoteFolderPath);
            Returning(delegate
            {
                Navigate(path.GetRange(0, path.Count - 1), createParents);
                Enter(path[path.Count - 1], true);
            });
        }

        #endregion

        #region OBEX Requests

        /// <summary>
        /// Splits a remote path into its folder and file names; "\" gives none.
        /// </summary>
        private static List<string> Split(string remotePath)
        {
            return new List<string>(remotePath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Goes to the root, then down the given folders, creating missing ones if asked.
        /// </summary>
        private void Navigate(List<string> folders, bool create)
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.SetPath);
            request.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { SetPathChild });
            request.AddHeader(ObjectExchangeHeaderType.Constants, new byte[] { 0x00 });
            request.AddHeader(ObjectExchangeHeaderType.Name, string.Empty);
            Check(Exchange(request), "Set Path to the root folder");
            currentFolder.Clear();

            foreach (string folder in folders)
            {
                Enter(folder, create);
            }
        }

        /// <summary>
        /// Goes down into a child of the current folder, creating it first if asked.
        /// </summary>
        private void Enter(string name, bool create)
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.SetPath);
            request.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { create ? SetPathCreate : SetPathChild });
            request.AddHeader(ObjectExchangeHeaderType.Constants, new byte[] { 0x00 });
            request.AddHeader(ObjectExchangeHeaderType.Name, name);
            Check(Exchange(request), (create ? "Create Folder " : "Set Path to ") + name);
            currentFolder.Add(name);
        }

        /// <summary>
        /// Goes up to the parent of the current folder.
        /// </summary>
        private void Leave()
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.SetPath);
            request.AddHeader(ObjectExchangeHeaderType.Flags, new byte[] { SetPathParent });
            request.AddHeader(ObjectExchangeHeaderType.Constants, new byte[] { 0x00 });
            Check(Exchange(request), "Set Path to the parent folder");
            currentFolder.RemoveAt(currentFolder.Count - 1);
        }

        /// <summary>
        /// Gets the current folder's listing.
        /// </summary>
        private XmlDocument Listing()
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.GetFinal);
            request.AddHeader(ObjectExchangeHeaderType.Type, FolderListingType);
            XmlDocument listing = new XmlDocument();
            // The listing's DOCTYPE names a DTD that is not fetched.
            listing.XmlResolver = null;
            listing.Load(new MemoryStream(Receive(request, "Get Folder Listing")));
            return listing;
        }

        /// <summary>
        /// Gets a file of the current folder by name.
        /// </summary>
        private byte[] Get(string name)
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.GetFinal);
            request.AddHeader(ObjectExchangeHeaderType.Name, name);
            return Receive(request, "Get " + name);
        }

        /// <summary>
        /// Sends a get request, then asks for the rest for as long as the device answers
        /// Continue, gathering the body.
        /// </summary>
        private byte[] Receive(ObjectExchangeItem request, string operation)
        {
            MemoryStream body = new MemoryStream();
            while (true)
            {
                ObjectExchangeItem response = Exchange(request);
                if (response.Opcode != ObjectExchangeOpcode.ContinueFinal)
                {
                    Check(response, operation);
                }
                foreach (ObjectExchangeHeaderType type in new ObjectExchangeHeaderType[] { ObjectExchangeHeaderType.Body, ObjectExchangeHeaderType.EndOfBody })
                {
                    if (response.HeaderTypeExists(type))
                    {
                        byte[] part = response.GetHeader(type);
                        body.Write(part, 0, part.Length);
                    }
                }
                if (response.Opcode != ObjectExchangeOpcode.ContinueFinal)
                {
                    return body.ToArray();
                }
                request = NewRequest(ObjectExchangeOpcode.GetFinal);
            }
        }

        /// <summary>
        /// Puts a file into the current folder, its body split to fit the agreed packet length.
        /// </summary>
        private void Put(string name, byte[] content)
        {
            int offset = 0;
            bool last;
            do
            {
                ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.Put);
                if (offset == 0)
                {
                    request.AddHeader(ObjectExchangeHeaderType.Name, name);
                    request.AddHeader(ObjectExchangeHeaderType.Length, BigEndian(content.Length));
                }
                // 3 bytes for the body header's code and length.
                int size = Math.Min(content.Length - offset, maxPacketLength - request.PacketSize - 3);
                byte[] part = new byte[size];
                Array.Copy(content, offset, part, 0, size);
                offset += size;
                last = offset == content.Length;
                if (last)
                {
                    request.Opcode = ObjectExchangeOpcode.PutFinal;
                    request.AddHeader(ObjectExchangeHeaderType.EndOfBody, part);
                    Check(Exchange(request), "Put " + name);
                }
                else
                {
                    request.AddHeader(ObjectExchangeHeaderType.Body, part);
                    ObjectExchangeItem response = Exchange(request);
                    if (response.Opcode != ObjectExchangeOpcode.ContinueFinal)
                    {
                        Check(response, "Put " + name);
                    }
                }
            }
            while (!last);
        }

        /// <summary>
        /// Deletes a file or an empty folder of the current folder: a put without body.
        /// </summary>
        private void Delete(string name)
        {
            ObjectExchangeItem request = NewRequest(ObjectExchangeOpcode.PutFinal);
            request.AddHeader(ObjectExchangeHeaderType.Name, name);
            Check(Exchange(request), "Delete " + name);
        }

        /// <summary>
        /// Makes a request that carries the session's ConnectionID.
        /// </summary>
        private ObjectExchangeItem NewRequest(ObjectExchangeOpcode opcode)
        {
            ObjectExchangeItem request = new ObjectExchangeItem(opcode);
            if (connectionId != null)
            {
                request.AddHeader(ObjectExchangeHeaderType.ConnectionID, connectionId);
            }
            return request;
        }

        /// <summary>
        /// Throws an FTPException unless the device answered Success.
        /// </summary>
        private static ObjectExchangeItem Check(ObjectExchangeItem response, string operation)
        {
            if (response.Opcode != ObjectExchangeOpcode.SuccessFinal)
            {
                throw new FTPException(string.Format("The remote device refused {0}: {1} (0x{2:X2}).",
                    operation, response.Opcode, (byte)response.Opcode));
            }
            return response;
        }

        /// <summary>
        /// Writes a request to the stream and reads the device's response packet.
        /// </summary>
        private ObjectExchangeItem Exchange(ObjectExchangeItem request)
        {
            byte[] packet = request.GetByteStream();
            networkStream.Write(packet, 0, packet.Length);

            byte[] head = ReadBytes(3);
            int length = (head[1] << 8) | head[2];
            if (length < 3)
            {
                throw new IOException("The remote device sent a malformed OBEX packet.");
            }
            byte[] response = new byte[length];
            Array.Copy(head, response, 3);
            Array.Copy(ReadBytes(length - 3), 0, response, 3, length - 3);
            return new ObjectExchangeItem(response);
        }

        private byte[] ReadBytes(int count)
        {
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = networkStream.Read(data, read, count - read);
                if (n == 0)
                {
                    throw new IOException("The remote device closed the connection.");
                }
                read += n;
            }
            return data;
        }

        private static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        #endregion
    }
}
