using System;
using System.ComponentModel;

namespace EVRITRO.DevKit.Bluetooth.FileTransferProfile
{
    /// <summary>
    /// Result of <see cref="BluetoothFTPManager.SetCurrentDirectory"/>; Error is null on success.
    /// </summary>
    public class SetCurrentDirectoryCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SetCurrentDirectoryCompletedEventArgs(Exception error, object userState)
            : base(error, false, userState)
        {
        }
    }

    /// <summary>
    /// Result of a file get; FileContent holds the file's bytes on success.
    /// </summary>
    public class GetFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetFileCompletedEventArgs(string remoteFilePath, byte[] fileContent, Exception error, object userState)
            : base(error, false, userState)
        {
            this.RemoteFilePath = remoteFilePath;
            this.FileContent = fileContent;
        }

        /// <summary>Gets the remote path of the file.</summary>
        public string RemoteFilePath { get; private set; }

        /// <summary>Gets the file's bytes, or null when the get failed.</summary>
        public byte[] FileContent { get; private set; }
    }

    /// <summary>
    /// Result of a folder get.
    /// </summary>
    public class GetFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetFolderCompletedEventArgs(string remoteFolderPath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.RemoteFolderPath = remoteFolderPath;
        }

        /// <summary>Gets the remote path of the folder.</summary>
        public string RemoteFolderPath { get; private set; }
    }

    /// <summary>
    /// Result of a file send.
    /// </summary>
    public class SendFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SendFileCompletedEventArgs(string localFilePath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.LocalFilePath = localFilePath;
        }

        /// <summary>Gets the local path of the file sent.</summary>
        public string LocalFilePath { get; private set; }
    }

    /// <summary>
    /// Result of a folder send.
    /// </summary>
    public class SendFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        public SendFolderCompletedEventArgs(string localFolderPath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.LocalFolderPath = localFolderPath;
        }

        /// <summary>Gets the local path of the folder sent.</summary>
        public string LocalFolderPath { get; private set; }
    }

    /// <summary>
    /// Result of a file delete.
    /// </summary>
    public class DeleteFileCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DeleteFileCompletedEventArgs(string remoteFilePath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.RemoteFilePath = remoteFilePath;
        }

        /// <summary>Gets the remote path of the file.</summary>
        public string RemoteFilePath { get; private set; }
    }

    /// <summary>
    /// Result of a folder delete.
    /// </summary>
    public class DeleteFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DeleteFolderCompletedEventArgs(string remoteFolderPath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.RemoteFolderPath = remoteFolderPath;
        }

        /// <summary>Gets the remote path of the folder.</summary>
        public string RemoteFolderPath { get; private set; }
    }

    /// <summary>
    /// Result of a folder creation.
    /// </summary>
    public class CreateFolderCompletedEventArgs : AsyncCompletedEventArgs
    {
        public CreateFolderCompletedEventArgs(string remoteFolderPath, Exception error, object userState)
            : base(error, false, userState)
        {
            this.RemoteFolderPath = remoteFolderPath;
        }

        /// <summary>Gets the remote path of the folder.</summary>
        public string RemoteFolderPath { get; private set; }
    }
}
