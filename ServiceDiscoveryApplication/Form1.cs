using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery;

namespace ServiceDiscoveryApplication
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// List of Bluetooth Devices in the range
        /// </summary>
        List<Device> deviceList;

        /// <summary>
        /// List of Bluetooth Services found in a device
        /// </summary>
        List<RemoteService> serviceList;

        /// <summary>
        /// List of connected services in the device
        /// </summary>
        List<RemoteService> connectedServicesList;

        public Form1()
        {
            InitializeComponent();
            // The lists must exist before Form1_Load, because InitializeForm calls Clear on
            // deviceList and serviceList.
            deviceList = new List<Device>();
            serviceList = new List<RemoteService>();
            connectedServicesList = new List<RemoteService>();
        }

        private void cbServiceSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These strings must match the designer item texts. When nothing is selected, Text is
            // empty, neither branch runs, and the type controls keep their current visibility.
            if (cbServiceSearchType.Text == "Discover all services")//Discover all services option
            {
                lblServiceTypeText.Visible = false;
                cbServiceType.Visible = false;
            }
            else if (cbServiceSearchType.Text == "Discover by service type")//Discover services by type option
            {
                lblServiceTypeText.Visible = true;
                cbServiceType.Visible = true;
            }
        }

        private void lstServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing or refilling lstServices can raise this event with no selection, which is
            // ignored here.
            if (lstServices.SelectedIndex != -1)
            {
                try
                {
                    //Retrieve the selected item's description
                    RemoteService selectedService = this.GetSelectedService();

                    //Set form controls about selected service
                    lblServiceName.Text = selectedService.Name;//Service Name
                    lblServiceDesc.Text = selectedService.Description;//Service Description

                    // This may swap selectedService for the stored connected instance. The labels
                    // above were already filled from the discovered one, and the values the match
                    // relies on are the same.
                    if (this.IsServiceConnected(ref selectedService))
                    {
                        btnConnectSync.Enabled = false;
                        btnConnectAsync.Enabled = false;
                        btnDisconnectAsync.Enabled = true;
                        btnDisconnectSync.Enabled = true;
                    }
                    else
                    {
                        btnConnectSync.Enabled = true;
                        btnConnectAsync.Enabled = true;
                        btnDisconnectAsync.Enabled = false;
                        btnDisconnectSync.Enabled = false;

                    }
                }
                catch
                {
                    // If the lookup fails, the connect buttons are offered again, so the user is
                    // not left with no action.
                    MessageBox.Show("An unexpected error occured while getting service information.", "Service Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnConnectSync.Enabled = true;
                    btnConnectAsync.Enabled = true;
                    btnDisconnectAsync.Enabled = false;
                    btnDisconnectSync.Enabled = false;
                }
            }
        }

        #region DISCOVER SERVICES
        /// <summary>
        /// Button Click event for discovering all services, or, by service type
        /// within a specified device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchService_Click(object sender, EventArgs e)
        {
            // The validation returns sit inside the try so that the finally block still restores
            // the cursor and button state.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (this.lstDevices.SelectedIndex == -1)
                {
                    MessageBox.Show("Select a device!");
                    return;
                }

                if (this.cbServiceSearchType.SelectedIndex == -1)
                {
                    MessageBox.Show("Select a Search Type!");
                    return;
                }

                // These strings must match the combo box items set in the designer. Renaming an
                // item there silently changes which branch runs.
                if (this.cbServiceSearchType.Text == "Discover by service type" &&
                        this.cbServiceType.SelectedIndex == -1)
                {
                    MessageBox.Show("Select a Service Type!");
                    return;
                }

                Device selectedDevice = this.GetSelectedDevice();

                if (this.cbServiceSearchType.Text == "Discover by service type")
                {
                    // Without a matching case serviceList keeps its previous contents.
                    switch (this.cbServiceType.Text)
                    {
                        case "File Transfer Profile":
                            this.serviceList = this.deviceServicesManager1.DiscoverServicesByType(selectedDevice,
                                                        ServiceType.OBEXFileTransfer);
                            break;
                        case "Serial Port Profile":
                            this.serviceList = this.deviceServicesManager1.DiscoverServicesByType(selectedDevice,
                                        ServiceType.SerialPortProfile);
                            break;
                        case "Object Push Profile":
                            this.serviceList = this.deviceServicesManager1.DiscoverServicesByType(selectedDevice,
                                        ServiceType.OBEXObjectPush);
                            break;
                    }
                }
                else//Service Type = "Discover all services"
                    this.serviceList = this.deviceServicesManager1.DiscoverAllServices(selectedDevice);

                //clear the services list
                lstServices.Items.Clear();

                if (this.serviceList != null && this.serviceList.Count > 0)
                {
                    //Fill the concerning list box with results
                    foreach (RemoteService service in this.serviceList)
                    {
                        // Services with an empty name are never listed, so they can never be
                        // selected or connected.
                        if (!string.IsNullOrEmpty(service.Name))
                            this.lstServices.Items.Add(service.Name);
                    }
                }

                // The last condition covers a discovery that returned services whose names were
                // all empty.
                if (serviceList == null || serviceList.Count == 0 || lstServices.Items.Count == 0)
                {
                    MessageBox.Show("No service was found.", "Service Discovery", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("An unexpected error was raised during service discovery.", "Service Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The service list was just rebuilt with nothing selected, so no connect or
                // disconnect action applies until a service is picked.
                this.btnConnectAsync.Enabled = false;
                this.btnConnectSync.Enabled = false;
                this.btnDisconnectAsync.Enabled = false;
                this.btnDisconnectSync.Enabled = false;

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region RETRIEVE DEVICE LIST - DISCOVER ALL DEVICES
        /// <summary>
        /// Event handler method for discovering devices within the range
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchDevices_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is reset before discovery so that entries from a previous run never mix
                // with the new device list.
                this.InitializeForm();

                this.Cursor = Cursors.WaitCursor;

                //Discovers all the devices in the range and retrieves them in a list
                this.deviceList = this.deviceServicesManager1.DiscoverAllDevices();

                // A null or empty result both mean no device was found.
                if (this.deviceList != null && this.deviceList.Count > 0)
                {
                    //Iterate over the deviceList and add each device to the device listbox
                    foreach (Device device in this.deviceList)
                    {
                        this.lstDevices.Items.Add(device.Name);
                    }
                }
                else
                {
                    MessageBox.Show("No device was found.", "Device Discovery", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
                MessageBox.Show("An unexpected error was raised during device discovery.", "Device Discovery", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        private void Form1_Load(object sender, EventArgs e)
        {
            // The device search runs once at startup, and the same handler serves the Refresh
            // button.
            btnSearchDevices_Click(sender, e);
        }

        /// <summary>
        /// This method initializes the form to its initial state
        /// </summary>
        private void InitializeForm()
        {
            lstDevices.Items.Clear();
            lstServices.Items.Clear();
            // Resetting the search type makes the user choose again before Discover can pass
            // validation.
            cbServiceSearchType.SelectedIndex = -1;//No item selected
            cbServiceType.SelectedIndex = -1;//No item selected
            cbServiceSearchType.Enabled = false;
            cbServiceType.Enabled = false;
            btnSearchService.Enabled = false;
            btnConnectSync.Enabled = false;
            btnConnectAsync.Enabled = false;
            btnDisconnectSync.Enabled = false;
            btnDisconnectAsync.Enabled = false;
            // connectedServicesList is not cleared here. Connections made before a refresh are
            // still found by IsServiceConnected after devices and services are rediscovered. A
            // discovery may have left either list null.
            if (this.deviceList != null)
                this.deviceList.Clear();
            if (this.serviceList != null)
                this.serviceList.Clear();
            this.lblServiceName.Text = string.Empty;
            this.lblServiceDesc.Text = string.Empty;
        }

        private void lstDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDevices.SelectedIndex != -1)//Item on the list is selected
            {
                cbServiceSearchType.Enabled = true;
                cbServiceType.Enabled = true;
                lstServices.Enabled = true;
                btnSearchService.Enabled = true;
                lstServices.Items.Clear();
                lblServiceName.Text = string.Empty;
                lblServiceDesc.Text = string.Empty;
                btnConnectSync.Enabled = false;
                btnConnectAsync.Enabled = false;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
                // Picking another device invalidates the previous device's services, so they are
                // dropped along with their list box entries (a discovery may have left none).
                if (this.serviceList != null)
                    this.serviceList.Clear();
            }
        }

        /// <summary>
        /// Synchronous service connection to the selected service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectSync_Click(object sender, EventArgs e)
        {
            //LOCAL VARIABLES
            RemoteService selectedService = null;

            //INITIALIZE
            this.Cursor = Cursors.WaitCursor;
            btnConnectSync.Enabled = false;
            btnConnectAsync.Enabled = false;

            try
            {
                //Retrieve the selected service
                selectedService = this.GetSelectedService();

                //Don't subscribe to SelectedService.Connected event
                //because it is used for Asynchronous Connection
                selectedService.Connected -= new RemoteService.ConnectionEventHandler(selectedService_AsyncConnected);

                //Synchronous Connect
                selectedService.Connect();

                MessageBox.Show("Synchronous Connection to service " + selectedService.Name + " successful!");

                // The same instance that connected is stored, which lets IsServiceConnected return
                // it for the disconnect buttons.
                this.connectedServicesList.Add(selectedService);

                // Only the disconnect buttons are enabled. The connect buttons were disabled on
                // entry and stay so while connected.
                btnDisconnectSync.Enabled = true;
                btnDisconnectAsync.Enabled = true;
            }
            catch (ServiceConnectionException ex)//Error during service connection
            {
                MessageBox.Show("An error occurred during Synchronous Connection to " + selectedService.Name + Environment.NewLine +
                                    "Error Details: " + ex.Message,
                                    "Service Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The connection failed, so the state returns to disconnected with only the
                // connect buttons enabled.
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
            }
            catch
            {
                MessageBox.Show("An unexpected error was raised during Synchronous Connection to " + selectedService.Name,
                                    "Service Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Event handler for SelectedService.Connected event
        /// called when Asynchronous connection attempt ends
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectedService_AsyncConnected(object sender, ConnectionEventArgs e)
        {
            RemoteService service = sender as RemoteService;
            if (service != null && e.Error == null)
            {
                MessageBox.Show("Asynchronous connection to service " + service.Name + " successful!");
                // The sender is the instance that connected, so IsServiceConnected later hands
                // back this object for disconnecting.
                this.connectedServicesList.Add(service);
                btnDisconnectSync.Enabled = true;
                btnDisconnectAsync.Enabled = true;
            }
            else
            {
                MessageBox.Show("An unexpected error was raised during Asynchronous Connection to " + service.Name + Environment.NewLine +
                                    "Error Details: " + e.Error.Message,
                                    "Service Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The connection failed, so the state returns to disconnected with only the
                // connect buttons enabled.
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
            }
        }

        /// <summary>
        /// Asynchronous service connection to the selected service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConnectAsync_Click(object sender, EventArgs e)
        {
            //LOCAL VARIABLES
            RemoteService selectedService = null;

            //INITIALIZE
            this.Cursor = Cursors.WaitCursor;
            btnConnectSync.Enabled = false;
            btnConnectAsync.Enabled = false;

            try
            {
                //Retrieve the selected service
                selectedService = this.GetSelectedService();

                //Don't subscribe to SelectedService.Connected event
                //if it is already subscribed
                selectedService.Connected -= new RemoteService.ConnectionEventHandler(selectedService_AsyncConnected);
                // Removing the handler before adding it keeps exactly one subscription on this
                // instance, so repeated clicks do not stack handlers and show one message box per
                // click.
                selectedService.Connected += new RemoteService.ConnectionEventHandler(selectedService_AsyncConnected);

                //Asynchronous Connect
                selectedService.ConnectAsync(Guid.NewGuid());
            }
            catch (ServiceConnectionException ex)//Error during service connection
            {
                MessageBox.Show("An error occurred during Asynchronous Connection to " + selectedService.Name + Environment.NewLine +
                                    "Error Details: " + ex.Message,
                                    "Service Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred during Asynchronous Connection to " + selectedService.Name + Environment.NewLine +
                                    "Error Details: " + ex.Message,
                                    "Service Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
                btnDisconnectSync.Enabled = false;
                btnDisconnectAsync.Enabled = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Synchronous service disconnection from the selected service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisconnectSync_Click(object sender, EventArgs e)
        {
            //LOCAL VARIABLES
            RemoteService selectedService = null;

            //INITIALIZE
            this.Cursor = Cursors.WaitCursor;
            btnDisconnectSync.Enabled = false;
            btnDisconnectAsync.Enabled = false;

            try
            {
                //Retrieve the selected service
                selectedService = this.GetSelectedService();

                // After this call selectedService is the instance held in connectedServicesList
                // when connected. That lets Disconnect act on it and lets Remove below find that
                // same instance.
                bool connected = this.IsServiceConnected(ref selectedService);

                if (connected)
                {
                    //Don't subscribe to SelectedService.Disconnected event
                    //because it is used for Asynchronous disonnection
                    selectedService.Disconnected -= new RemoteService.DisconnectionEventHandler(selectedService_AsyncDisconnected);

                    selectedService.Disconnect();
                }

                MessageBox.Show("Synchronous Disconnection from service " + selectedService.Name + " successful!");

                this.connectedServicesList.Remove(selectedService);

                // Only the connect buttons are re-enabled. The disconnect buttons were disabled on
                // entry.
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
            }
            catch
            {
                MessageBox.Show("An unexpected error was raised during Synchronous Disonnection to " + selectedService.Name,
                                    "Service Disconnection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The service is still treated as connected, so only the disconnect buttons are
                // offered again.
                btnConnectSync.Enabled = false;
                btnConnectAsync.Enabled = false;
                btnDisconnectSync.Enabled = true;
                btnDisconnectAsync.Enabled = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Event handler for SelectedService.Disconnected event
        /// called when Asynchronous disconnection attempt ends
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectedService_AsyncDisconnected(object sender, DisconnectionEventArgs e)
        {
            RemoteService service = sender as RemoteService;
            if (service != null && e.Error == null)
            {
                MessageBox.Show("Asynchronous disconnection from service " + service.Name + " successful!");
                this.connectedServicesList.Remove(service);
                btnConnectSync.Enabled = true;
                btnConnectAsync.Enabled = true;
            }
            else
            {
                MessageBox.Show("An unexpected error was raised during Asynchronous Disconnection to " + service.Name,
                                    "Service Disconnection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The disconnect failed and the service stays in connectedServicesList, so only
                // the disconnect buttons are offered again.
                btnConnectSync.Enabled = false;
                btnConnectAsync.Enabled = false;
                btnDisconnectSync.Enabled = true;
                btnDisconnectAsync.Enabled = true;
            }
        }

        /// <summary>
        /// Asynchronous service disconnection from the selected service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisconnectAsync_Click(object sender, EventArgs e)
        {
            //LOCAL VARIABLES
            RemoteService selectedService = null;

            //INITIALIZE
            this.Cursor = Cursors.WaitCursor;
            btnDisconnectSync.Enabled = false;
            btnDisconnectAsync.Enabled = false;

            try
            {
                //Retrieve the selected service
                selectedService = this.GetSelectedService();

                // After this call selectedService is the instance that was connected, so the
                // handler is attached to, and DisconnectAsync called on, the object that holds the
                // connection.
                bool connected = this.IsServiceConnected(ref selectedService);

                if (connected)
                {
                    //Asynchronous Disconnection
                    selectedService.Disconnected -= new RemoteService.DisconnectionEventHandler(selectedService_AsyncDisconnected);
                    // Removing the handler before adding it keeps exactly one subscription on this
                    // instance, so repeated clicks do not stack handlers and show one message box
                    // per click.
                    selectedService.Disconnected += new RemoteService.DisconnectionEventHandler(selectedService_AsyncDisconnected);

                    // A fresh Guid is passed on every call. The connect buttons stay disabled
                    // until selectedService_AsyncDisconnected reports the result.
                    selectedService.DisconnectAsync(Guid.NewGuid());
                }
            }
            catch
            {
                MessageBox.Show("An unexpected error was raised during Asynchronous Disconnection to " + selectedService.Name,
                                    "Service Disconnection", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The service is still treated as connected, so only the disconnect buttons are
                // offered again.
                btnConnectSync.Enabled = false;
                btnConnectAsync.Enabled = false;
                btnDisconnectSync.Enabled = true;
                btnDisconnectAsync.Enabled = true;
            }
            finally
            {
                this.Cursor = Cursors.Default;            
            }
        }

        /// <summary>
        /// This method retrieves the selected device's additional information
        /// among the devices discovered.
        /// </summary>
        /// <returns></returns>
        Device GetSelectedDevice()
        {
            // The list box holds names only, so lookup goes by name. With duplicate names the
            // first device in deviceList wins.
            foreach (Device device in this.deviceList)
            {
                if (this.lstDevices.Items.Contains(device.Name) && device.Name == this.lstDevices.Text)
                {
                    return device;//Device found
                }
            }

            // Callers catch this with their general catch blocks and show their own error message.
            throw new Exception("Device could not be found.");
        }

        /// <summary>
        /// This method retrieves the selected service's additional information
        /// among the services discovered.
        /// </summary>
        /// <returns></returns>
        RemoteService GetSelectedService()
        {
            // The list box holds names only, and services with empty names are skipped when it is
            // filled. Its index therefore does not match serviceList, and lookup goes by name.
            // With duplicate names the first match wins.
            foreach (RemoteService service in this.serviceList)
            {
                if (lstServices.Items.Contains(service.Name) && service.Name == lstServices.Text)
                {
                    return service;//Service found
                }
            }

            throw new Exception("Service could not be found.");
        }

        /// <summary>
        /// This method changes the passed service to connected version if it is already connected.
        /// </summary>
        /// <param name="service">Service to search among the connected services</param>
        /// <returns>true if service found in the connected services list, otherwise == false</returns>
        bool IsServiceConnected(ref RemoteService service)
        {
            foreach (RemoteService aService in this.connectedServicesList)
            {
                // Name, description and device address together identify a service across
                // discovery runs. Object identity cannot be used because each discovery returns
                // new instances.
                if (aService.Name == service.Name &&
                    aService.Description == service.Description &&
                    aService.DeviceAddress.Address == service.DeviceAddress.Address)
                {
                    // The ref parameter is overwritten with the instance stored at connect time. A
                    // rediscovered service is a new object, and the caller must disconnect the
                    // instance that was actually connected.
                    service = aService;
                    return true;//Service is found
                }
            }

            return false;
        }

    }
}
