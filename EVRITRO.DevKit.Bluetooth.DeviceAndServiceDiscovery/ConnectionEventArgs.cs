namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Result of an asynchronous connection to a remote service; Error is null on success.
    /// </summary>
    public class ConnectionEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionEventArgs"/> class.
        /// </summary>
        /// <param name="error">The error that made the connection fail, or null.</param>
        /// <param name="taskId">The task id given to ConnectAsync.</param>
        public ConnectionEventArgs(Exception error, Guid taskId)
            : base(error, false, taskId)
        {
        }
    }

    /// <summary>
    /// Result of an asynchronous disconnection from a remote service; Error is null on success.
    /// </summary>
    public class DisconnectionEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DisconnectionEventArgs"/> class.
        /// </summary>
        /// <param name="error">The error that made the disconnection fail, or null.</param>
        /// <param name="taskId">The task id given to DisconnectAsync.</param>
        public DisconnectionEventArgs(Exception error, Guid taskId)
            : base(error, false, taskId)
        {
        }
    }
}
