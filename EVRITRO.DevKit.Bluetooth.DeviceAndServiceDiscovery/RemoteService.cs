namespace EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery
{
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Threading;
    using StandIn.Bluetooth;

    /// <summary>
    /// A service of a remote Bluetooth device, found by service discovery, that can be connected
    /// to over RFCOMM.
    /// </summary>
    public class RemoteService
    {
        #region Delegates and Events

        /// <summary>
        /// Handles the end of an asynchronous connection.
        /// </summary>
        public delegate void ConnectionEventHandler(object sender, ConnectionEventArgs e);

        /// <summary>
        /// Handles the end of an asynchronous disconnection.
        /// </summary>
        public delegate void DisconnectionEventHandler(object sender, DisconnectionEventArgs e);

        /// <summary>
        /// Raised on the caller's thread when a <see cref="ConnectAsync"/> call ends.
        /// </summary>
        public event ConnectionEventHandler Connected;

        /// <summary>
        /// Raised on the caller's thread when a <see cref="DisconnectAsync"/> call ends.
        /// </summary>
        public event DisconnectionEventHandler Disconnected;

        #endregion

        #region Private Members

        /// <summary>
        /// Stream of the open connection, or null when not connected.
        /// </summary>
        private NetworkStream stream;

        #endregion

        #region Constructors

        internal RemoteService(string name, string description, DeviceAddress deviceAddress)
        {
            this.Name = name;
            this.Description = description;
            this.DeviceAddress = deviceAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the service's name (may be empty).
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the service's description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets the address the service is reached on.
        /// </summary>
        public DeviceAddress DeviceAddress { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Connects to the service.
        /// </summary>
        /// <returns>The stream of the connection.</returns>
        /// <exception cref="ServiceConnectionException">The connection could not be made.</exception>
        public NetworkStream Connect()
        {
            try
            {
                this.stream = new NetworkStream(BluetoothRadio.Connect(this.DeviceAddress.Port), true);
                return this.stream;
            }
            catch (SocketException ex)
            {
                // Callers that show the inner exception's message append it to this one.
                throw new ServiceConnectionException("Could not connect to service " + this.Name + ". ", ex);
            }
        }

        /// <summary>
        /// Closes the connection to the service, if one is open.
        /// </summary>
        public void Disconnect()
        {
            if (this.stream != null)
            {
                this.stream.Close();
                this.stream = null;
            }
        }

        /// <summary>
        /// Connects to the service in the background, then raises <see cref="Connected"/> on the
        /// caller's thread.
        /// </summary>
        /// <param name="taskId">Identifies the call; handed back as the event's UserState.</param>
        public void ConnectAsync(Guid taskId)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(taskId);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    this.Connect();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(delegate(object e) { this.OnConnected((ConnectionEventArgs)e); },
                                                 new ConnectionEventArgs(error, taskId));
            });
        }

        /// <summary>
        /// Disconnects from the service in the background, then raises <see cref="Disconnected"/>
        /// on the caller's thread.
        /// </summary>
        /// <param name="taskId">Identifies the call; handed back as the event's UserState.</param>
        public void DisconnectAsync(Guid taskId)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(taskId);
            ThreadPool.QueueUserWorkItem(delegate
            {
                Exception error = null;
                try
                {
                    this.Disconnect();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(delegate(object e) { this.OnDisconnected((DisconnectionEventArgs)e); },
                                                 new DisconnectionEventArgs(error, taskId));
            });
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="Connected"/> event.
        /// </summary>
        protected virtual void OnConnected(ConnectionEventArgs e)
        {
            ConnectionEventHandler handler = this.Connected;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the <see cref="Disconnected"/> event.
        /// </summary>
        protected virtual void OnDisconnected(DisconnectionEventArgs e)
        {
            DisconnectionEventHandler handler = this.Disconnected;
            if (handler != null)
                handler(this, e);
        }

        #endregion
    }
}
