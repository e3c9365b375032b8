/*
 * Drives a Windows Forms client that browses and transfers files on a remote Bluetooth device over
 * an OBEX file transfer service. Control flows from device discovery (on load or Refresh), to
 * listing the chosen device's file transfer services when the service box gains focus, to Connect,
 * which opens the service stream, hands it to ftpManager1, subscribes the completion handlers and
 * adds the root tree node. After that, left-clicking a folder node fetches its XML listing and
 * turns it into child nodes, the node context menu pulls, deletes or creates items, and the Go
 * button pushes local files or folders. The click handlers and the completion handlers share
 * selectedNode, isAsync and the text of txtCurrentDirectory: a synchronous operation clears
 * isAsync so the matching completion handler only restores it, and txtCurrentDirectory holds the
 * remote folder that some handlers return to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVRITRO.DevKit.Bluetooth.DeviceAndServiceDiscovery;
using EVRITRO.DevKit.Bluetooth.FileTransferProfile;
using System.Xml;
using System.Net.Sockets;

namespace FileTransferProfileApplication
{
    public partial class Form1 : Form
    {
        #region Variables

        /// <summary>
        /// Devices from the last discovery. cmbDevice holds their names in the same order, and
        /// cmbServices_Enter finds a device again by comparing its name with the combo text, so
        /// when two devices share a name the first one wins.
        /// </summary>
        List<Device> devList;
        /// <summary>
        /// Service picked in btnConnect_Click. CloseServiceConnection does not clear it, so it
        /// keeps referring to the last connected service.
        /// </summary>
        RemoteService FTPService;
        /// <summary>
        /// Stream returned when the service connection opens; it is handed to ftpManager1 as the
        /// transport for its OBEX operations.
        /// </summary>
        NetworkStream networkStream;

        /// <summary>
        /// File transfer services of the device that was named in cmbDevice when the service box
        /// last gained focus; btnConnect_Click searches this list by display name.
        /// </summary>
        List<RemoteService> FTPServiceList;

        /// <summary>
        /// Tree node last clicked with either mouse button. The context menu handler acts on it and
        /// GetFolderListing adds children to it, so it must be set before either of them runs.
        /// </summary>
        TreeNode selectedNode;
        /// <summary>
        /// True while no synchronous operation is running. A synchronous call clears it, and any
        /// completion handler that runs while it is false treats the event as belonging to that
        /// call: it skips the asynchronous result message, does its bookkeeping and sets the flag
        /// back to true.
        /// </summary>
        Boolean isAsync = true;
        
        #endregion

        #region Constructor

        public Form1()
        {
            InitializeComponent();
        }
        #endregion

        #region Discover and connect Buttons Events
        /// <summary>
        /// Starts a fresh discovery. It resets the connection and tree controls to their
        /// unconnected state, closes any open service connection and refills the device list, so
        /// after Refresh the user must pick a device and service and connect again.
        /// </summary>
        private void btnDiscover_Click(object sender, EventArgs e)
        {
            try
            {
                cmbDevice.Items.Clear();
                cmbServices.Items.Clear();
                cmbDevice.Text = "";
                cmbServices.Text = "";
                cmbServices.Enabled = false;
                btnConnect.Enabled = false;
                btnOperation.Enabled = false;
                tvFolderHierarchy.Nodes.Clear();
                txtCurrentDirectory.Text = "";
                btnRefreshFold.Enabled = false;
                // The finally block resets the cursor, so it comes back even when discovery
                // throws.
                this.Cursor = Cursors.WaitCursor;
                // The tree and operation buttons that used the old connection were just cleared,
                // so the stream is detached from ftpManager1 and the last service is disconnected
                // before the new discovery starts.
                CloseServiceConnection();

                // The call is made directly in the click handler, so the window stays busy until
                // discovery returns.
                devList = deviceServicesManager1.DiscoverAllDevices();
                if (devList.Count > 0)
                {
                    foreach (Device dev in devList)
                    {
                        cmbDevice.Items.Add(dev.Name);
                    }
                }

                // Services can be browsed only when at least one device was found. With an empty
                // list the service box stays disabled from the reset above.
                if (devList.Count > 0)
                {
                    cmbServices.Enabled = true;
                }
                
            }
            catch (Exception ex)
            {
                String error = ex.Message;

                // The inner exception's message goes on its own line, so both levels of the
                // failure are shown.
                if (ex.InnerException != null)
                    error = error + Environment.NewLine + ex.InnerException.Message;

                MessageBox.Show("Unable to discover devices. " + error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds the service list each time the service box gains focus, so it always matches
        /// the device currently named in cmbDevice. When no device matches that name, the list
        /// stays empty and Connect is not enabled by this handler.
        /// </summary>
        private void cmbServices_Enter(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so that switching devices never leaves the previous device's
                // services in the list.
                cmbServices.Items.Clear();
                if (devList != null && devList.Count > 0)
                {
                    foreach (Device device in devList)
                    {
                        // The combo text can be typed as well as picked, so only an exact name
                        // match finds a device.
                        if (device.Name == cmbDevice.Text)
                        {
                            // Only OBEX file transfer services are requested. The result replaces
                            // FTPServiceList, which btnConnect_Click searches later.
                            FTPServiceList = deviceServicesManager1.DiscoverServicesByType(device, ServiceType.OBEXFileTransfer);
                            if (FTPServiceList != null && FTPServiceList.Count > 0)
                            {
                                foreach (RemoteService svc in FTPServiceList)
                                {
                                    cmbServices.Items.Add(svc.Name);
                                }
                            }
                            // Stops at the first device whose name matches.
                            break;
                        }

                    }
                }

                // Connect becomes usable only once at least one service is listed.
                if (cmbServices.Items.Count > 0)
                {
                    btnConnect.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                //Connect Button should be disabled.
                btnConnect.Enabled = false;
                // The service box stays enabled so the user can retry by leaving and re-entering
                // it, which runs this handler again.
                cmbServices.Enabled = true;
                // No connection can be used after a failed service lookup, so the tree is
                // disabled.
                tvFolderHierarchy.Enabled = false;

                String error = ex.Message;
                if (ex.InnerException != null)
                    error += ex.InnerException.Message;

                MessageBox.Show("Unable to discover services on remote device. " + error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            
        }
        /// <summary>
        /// Connects to the service named in cmbServices and prepares ftpManager1. The order
        /// matters: the service stream opens first, is then assigned to ftpManager1, the completion
        /// handlers are subscribed, and only then is the OBEX session opened. A failure at any step
        /// therefore reaches a catch block before the root node is added to the tree.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // An empty selection is rejected before any connection is tried. The early return
                // still passes through finally, which restores the cursor.
                if (string.IsNullOrEmpty(cmbServices.Text))
                {
                    MessageBox.Show("Please select a service for performing File Transfer operations.", "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbServices.Focus();
                    return;
                }

                //Finding the matching service.
                foreach (RemoteService svc in FTPServiceList)
                {
                    // Matches on display name. If the text matches no service, the loop ends
                    // without connecting and no control changes.
                    if (cmbServices.Text == svc.Name)
                    {
                        // Kept so that CloseServiceConnection and the Exit button can disconnect
                        // this service later.
                        FTPService = svc;

                        //Connecting with the Device.
                        networkStream = FTPService.Connect();
                        // Selection controls are locked and operation controls unlocked as soon as
                        // the service stream opens. If the OBEX connect below throws, the catch
                        // blocks unlock selection again.
                        btnConnect.Enabled = false;
                        cmbServices.Enabled = false;
                        tvFolderHierarchy.Enabled = true;
                        btnOperation.Enabled = true;
                        btnRefreshFold.Enabled = true;

                        //Setting connecter stream.
                        ftpManager1.NetworkStream = networkStream;

                        //Adding event handler to the FTPManager component; each is removed first,
                        //so a second Connect does not add it twice.
                        ftpManager1.CreateFolderCompleted -= new BluetoothFTPManager.CreateFolderCompletedEventHandler(ftpManager1_CreateFolderCompleted);
                        ftpManager1.CreateFolderCompleted += new BluetoothFTPManager.CreateFolderCompletedEventHandler(ftpManager1_CreateFolderCompleted);
                        ftpManager1.DeleteFileCompleted -= new BluetoothFTPManager.DeleteFileCompletedEventHandler(ftpManager1_DeleteFileCompleted);
                        ftpManager1.DeleteFileCompleted += new BluetoothFTPManager.DeleteFileCompletedEventHandler(ftpManager1_DeleteFileCompleted);
                        ftpManager1.DeleteFolderCompleted -= new BluetoothFTPManager.DeleteFolderCompletedEventHandler(ftpManager1_DeleteFolderCompleted);
                        ftpManager1.DeleteFolderCompleted += new BluetoothFTPManager.DeleteFolderCompletedEventHandler(ftpManager1_DeleteFolderCompleted);

                        ftpManager1.GetFileCompleted -= new BluetoothFTPManager.GetFileCompletedEventHandler(ftpManager1_GetFileCompleted);
                        ftpManager1.GetFileCompleted += new BluetoothFTPManager.GetFileCompletedEventHandler(ftpManager1_GetFileCompleted);
                        ftpManager1.GetFolderCompleted -= new BluetoothFTPManager.GetFolderCompletedEventHandler(ftpManager1_GetFolderCompleted);
                        ftpManager1.GetFolderCompleted += new BluetoothFTPManager.GetFolderCompletedEventHandler(ftpManager1_GetFolderCompleted);

                        ftpManager1.SendFileCompleted -= new BluetoothFTPManager.SendFileCompletedEventHandler(ftpManager1_SendFileCompleted);
                        ftpManager1.SendFileCompleted += new BluetoothFTPManager.SendFileCompletedEventHandler(ftpManager1_SendFileCompleted);
                        ftpManager1.SendFolderCompleted -= new BluetoothFTPManager.SendFolderCompletedEventHandler(ftpManager1_SendFolderCompleted);
                        ftpManager1.SendFolderCompleted += new BluetoothFTPManager.SendFolderCompletedEventHandler(ftpManager1_SendFolderCompleted);

                        ftpManager1.SetCurrentDirectoryCompleted -= new BluetoothFTPManager.SetCurrentDirectoryCompletedEventHandler(ftpManager1_SetCurrentDirectoryCompleted);
                        ftpManager1.SetCurrentDirectoryCompleted += new BluetoothFTPManager.SetCurrentDirectoryCompletedEventHandler(ftpManager1_SetCurrentDirectoryCompleted);

                        //Now establish a OBEX Connection with remote device.
                        ftpManager1.Connect();

                        // The root node's text is a single backslash and its Tag is "folder". The
                        // click handlers test that Tag to decide whether a node can be listed and
                        // can get subfolders. TreeNode.FullPath joins node texts with the tree's
                        // path separator, so a child named Docs gets the root's backslash, then
                        // the separator backslash, then Docs.
                        TreeNode parentNode = new TreeNode("\\");
                        parentNode.Tag = "folder";
                        tvFolderHierarchy.Nodes.Add(parentNode);
                        // Stops at the first service whose name matches.
                        break;
                    }
                }

             }
            catch (ServiceConnectionException se)
            {
                //Connect Button should be re enabled.
                btnConnect.Enabled = true;
                // Selection is unlocked again so the user can pick a service and retry.
                cmbServices.Enabled = true;
                tvFolderHierarchy.Enabled = false;


                String error = se.Message;

                if (se.InnerException != null)
                    error += se.InnerException.Message;


                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FTPException fe)
            {
                //Connect Button should be re enabled.
                btnConnect.Enabled = true;
                cmbServices.Enabled = true;
                tvFolderHierarchy.Enabled = false;
                // Closes the stream and service that were opened before the failure, so a retry
                // starts from an unconnected state.
                CloseServiceConnection();

                String error = fe.Message;
                if (fe.InnerException != null)

                    error += fe.InnerException.Message;
                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            catch (Exception ex)
            {
                //Connect Button should be re enabled.
                btnConnect.Enabled = true;
                cmbServices.Enabled = true;
                tvFolderHierarchy.Enabled = false;
                // Any other failure ends the same way as the FTP failure above: selection is
                // unlocked and the connection is closed.
                CloseServiceConnection();


                String error = ex.Message;

                if (ex.InnerException != null)
                    error += ex.InnerException.Message;

                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early return for an empty selection.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the service connection, if one is open, so that connecting again does not leave
        /// it open.
        /// </summary>
        private void CloseServiceConnection()
        {
            // The stream is detached from ftpManager1 before the service is disconnected, so the
            // manager no longer holds the stream of the service being closed. When nothing was
            // ever connected, FTPService is null and clearing this reference is the only effect.
            ftpManager1.NetworkStream = null;
            if (FTPService != null)
            {
                // FTPService keeps its value after this call, so a later close or Exit acts on
                // this same service again.
                FTPService.Disconnect();
            }
        }
        #endregion

        #region Async OBEX operation events
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX SetCurrentDirectory 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_SetCurrentDirectoryCompleted(object sender, SetCurrentDirectoryCompletedEventArgs e)
        {
            // This operation shows no message in either mode. The handler's only effect is to set
            // isAsync back to true when a synchronous call cleared it.
            if (isAsync)
            {
                return;
            }
            else
            {
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX SendFolder 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_SendFolderCompleted(object sender, SendFolderCompletedEventArgs e)
        {
            // When isAsync is true, the event is treated as the result of SendFolderAsync and
            // reported to the user. Otherwise it is the bookkeeping for a synchronous folder send.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    //Remote directory is set to previous Directory
                    MessageBox.Show("Asynchronous Send Folder Operation Completed. " + Environment.NewLine + "Folder Name:" + e.LocalFolderPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // txtCurrentDirectory acts as the stored remote location. For example, after
                    // the user lists the Docs folder the box holds its path, and the remote
                    // directory is set back to it once the folder push finishes. A failed push
                    // makes no directory change.
                    ftpManager1.SetCurrentDirectory(txtCurrentDirectory.Text);
                    return;
                }
                else
                {
                    String error = e.Error.Message;

                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // A synchronous send restores the remote directory only if it succeeded. The flag
                // is reset on both outcomes.
                if (e.Error == null)
                {
                    //Remote directory is set to previous Directory
                    ftpManager1.SetCurrentDirectory(txtCurrentDirectory.Text);
                }
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX SendFile 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_SendFileCompleted(object sender, SendFileCompletedEventArgs e)
        {
            // Success shows the local file that was sent. Failure shows the error, with the inner
            // message on a new line.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    MessageBox.Show("Asynchronous Send File Operation Completed. " + Environment.NewLine + "File Name:" + e.LocalFilePath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    String error = e.Error.Message;

                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // btnOperation_Click already reported the synchronous send, so this branch only
                // restores the flag.
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX GetFolder 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_GetFolderCompleted(object sender, GetFolderCompletedEventArgs e)
        {
            // An asynchronous folder pull is reported by its remote folder path. The local target
            // was chosen before GetFolderAsync was called and is not shown here.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    MessageBox.Show("Asynchronous Get Folder Operation Completed. " + Environment.NewLine + "Folder Name:" + e.RemoteFolderPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    String error = "An Asynchronous Get Folder Operation has failed. Error details: " + e.Error.Message;
                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // The synchronous folder pull shows its own message in
                // contextMenuStrip1_ItemClicked, so this branch only restores the flag.
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX GetFile 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_GetFileCompleted(object sender, GetFileCompletedEventArgs e)
        {
            // For an asynchronous file pull, the bytes arrive in the event and are written here.
            // The target folder is read from folderBrowserDialog1 when the event arrives, not when
            // the pull started, so it is whatever folder the dialog last returned.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    try
                    {
                        // If the dialog holds no folder, the received bytes are not written and no
                        // message appears.
                        if (!string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                        {
                            // The local name is the part of the remote path after its last
                            // backslash, so a path ending in Docs\a.txt gives a.txt. A path with
                            // no backslash gives LastIndexOf -1, and Substring(0) then keeps the
                            // whole string. GetLocalTargetPath throws for names that would land
                            // outside the chosen folder.
                            System.IO.File.WriteAllBytes(GetLocalTargetPath(folderBrowserDialog1.SelectedPath, e.RemoteFilePath.Substring(e.RemoteFilePath.LastIndexOf('\\') + 1)), e.FileContent);
                            MessageBox.Show("Asynchronous Get File Operation Completed. " + Environment.NewLine + "File Name:" + e.RemoteFilePath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Path and write errors are caught here, so a bad local target is reported
                        // as a failed pull and does not escape the event handler.
                        String error = "An Asynchronous Get File Operation has failed. Error details: " + ex.Message;
                        if (ex.InnerException != null)
                            error = error + Environment.NewLine + ex.InnerException.Message;

                        MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                else
                {
                    String error = "An Asynchronous Get File Operation has failed. Error details: " + e.Error.Message;
                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // A synchronous pull writes its own file in contextMenuStrip1_ItemClicked, so the
                // bytes carried by this event are not used.
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX DeleteFolder 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_DeleteFolderCompleted(object sender, DeleteFolderCompletedEventArgs e)
        {
            // After a folder delete, txtCurrentDirectory moves to the deleted folder's parent on
            // success, and to the folder itself on failure.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    MessageBox.Show("Asynchronous Delete Folder Operation Completed. " + Environment.NewLine + "Folder Name:" + e.RemoteFolderPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    string parentFolder = e.RemoteFolderPath;
                    // Cuts the path at its last backslash to get the parent. For example, a path
                    // ending in \Docs\Old becomes one ending in \Docs.
                    parentFolder = parentFolder.Substring(0, parentFolder.LastIndexOf("\\"));
                    txtCurrentDirectory.Text = parentFolder;
                    return;
                }
                else
                {
                    String error = "An Asynchronous Delete Folder Operation has failed. Error details: " + e.Error.Message;
                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The folder was not deleted, so the box shows it as the current folder.
                    txtCurrentDirectory.Text = e.RemoteFolderPath;
                    return;
                }
            }
            else
            {
                // The synchronous path updates the box in the same way but shows no message,
                // because the click handler has already shown one.
                if (e.Error == null)
                {
                    string parentFolder = e.RemoteFolderPath;
                    parentFolder = parentFolder.Substring(0, parentFolder.LastIndexOf("\\"));
                    txtCurrentDirectory.Text = parentFolder;
                }
                else
                {
                    txtCurrentDirectory.Text = e.RemoteFolderPath;
                }
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX DeleteFile 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_DeleteFileCompleted(object sender, DeleteFileCompletedEventArgs e)
        {
            // Unlike folder deletion, file deletion leaves txtCurrentDirectory unchanged in both
            // modes.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    MessageBox.Show("Asynchronous Delete File Operation Completed. " + Environment.NewLine + "File Name:" + e.RemoteFilePath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    String error = "An Asynchronous Delete File Operation has failed. Error details: " + e.Error.Message;
                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                isAsync = true;
                return;
            }
        }
        /// <summary>
        /// Event raise from BluetoothFTPManager componenet for asynchronous OBEX CreateFolder 
        /// method.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void ftpManager1_CreateFolderCompleted(object sender, CreateFolderCompletedEventArgs e)
        {
            // A successful creation is followed by setting the remote directory back to
            // txtCurrentDirectory, as after a folder send. A failure leaves the remote directory
            // alone.
            if (isAsync)
            {
                if (e.Error == null)
                {
                    MessageBox.Show("Asynchronous Create Folder Operation Completed. " + Environment.NewLine + "Folder Name:" + e.RemoteFolderPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ftpManager1.SetCurrentDirectory(txtCurrentDirectory.Text);
                    return;
                }
                else
                {
                    String error = "An Asynchronous Create Folder Operation has failed. Error details: " + e.Error.Message;
                    if (e.Error.InnerException != null)
                        error = error + Environment.NewLine + e.Error.InnerException.Message;

                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Synchronous creation makes the same directory restore, without a message, and
                // then resets the flag.
                if (e.Error == null)
                {
                    ftpManager1.SetCurrentDirectory(txtCurrentDirectory.Text);
                }
                isAsync = true;
                return;
            }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// This method perform discover all devices as soon as windows forms will be loaded.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void Form1_Load(object sender, EventArgs e)
        {

            // Puts every control into its unconnected state before the first discovery. This is
            // the same reset btnDiscover_Click performs, but no connection is closed here because
            // FTPService is still null when the form loads.
            cmbDevice.Items.Clear();
            cmbServices.Items.Clear();
            cmbDevice.Text = "";
            cmbServices.Text = "";
            cmbServices.Enabled = false;
            btnConnect.Enabled = false;
            btnOperation.Enabled = false;
            tvFolderHierarchy.Nodes.Clear();
            txtCurrentDirectory.Text = "";
            btnRefreshFold.Enabled = false;

            try
            {

                // Discovery runs as the form loads, so the device list is filled when the window
                // appears. A failure only shows a message and leaves the controls in their reset
                // state.
                devList = deviceServicesManager1.DiscoverAllDevices();
                if (devList.Count > 0)
                {
                    foreach (Device dev in devList)
                    {
                        cmbDevice.Items.Add(dev.Name);
                    }
                }

                if (devList.Count > 0)
                {
                    cmbServices.Enabled = true;
                }


            }
            catch (Exception ex)
            {
                String error = ex.Message;

                if (ex.InnerException != null)
                    error = error + Environment.NewLine + ex.InnerException.Message;

                MessageBox.Show("Unable to discover devices." + error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// This event get fired as soon as any node will be selected in Treeview control.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide information about node and click event.</param>
        private void tvFolderHierarchy_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click rebuilds the context menu for the clicked node. Any other button lists
            // a folder's contents and does nothing for a file node.
            if (e.Button == MouseButtons.Right)
            {
                // Stored because contextMenuStrip1_ItemClicked runs later and needs to know which
                // node was right-clicked.
                selectedNode = e.Node;
                // The menu is rebuilt on every right-click, so the folder-only items do not linger
                // after a previous folder node.
                contextMenuStrip1.Items.Clear();
                contextMenuStrip1.Items.Add("Pull Sync");
                contextMenuStrip1.Items.Add("Pull Async");
                contextMenuStrip1.Items.Add("Delete Sync");
                contextMenuStrip1.Items.Add("Delete Async");

                // Fetch create folder option only for foldrs... 
                if (e.Node.Tag.ToString() == "folder")
                {
                    // These item texts must match the case labels in contextMenuStrip1_ItemClicked
                    // exactly. A renamed item falls to the default case and does nothing.
                    contextMenuStrip1.Items.Add("Create SubFolder Sync");
                    contextMenuStrip1.Items.Add("Create SubFolder Async");
                }

                contextMenuStrip1.Show();
                // The strip is attached to the node here and detached again when one of its items
                // is clicked.
                selectedNode.ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                // Set before listing, because GetFolderListing adds its children to selectedNode
                // and does not look up a node by path.
                selectedNode = e.Node;
                this.Cursor = Cursors.WaitCursor;
                if (e.Node.Tag.ToString() == "folder")
                {
                    // Existing children are removed first, so clicking a folder again replaces its
                    // listing. GetFolderListing removes duplicate folders but does not check files
                    // for duplicates.
                    if (e.Node.GetNodeCount(false) > 0)
                    {
                        e.Node.Nodes.Clear();
                    }
                    //Populate this folder listing.
                    GetFolderListing(e.Node.FullPath);
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// This event get fired as soon as any item will be selected in contextMenustrip control.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide information about node and click event.</param>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Read before the menu is hidden. The switch below relies on the same strings that
            // tvFolderHierarchy_NodeMouseClick adds.
            string selectedItem = e.ClickedItem.Text;
            // Detaches the menu from the node it was attached to on the right-click.
            selectedNode.ContextMenuStrip = null;
            contextMenuStrip1.Hide();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                switch (selectedItem)
                {
                    case "Pull Sync":
                        // Pull Sync asks for the local folder first. Cancelling the dialog does
                        // nothing and leaves isAsync untouched.
                        if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                        {
                            // Cleared before the call, so the GetFolderCompleted and
                            // GetFileCompleted handlers treat an event raised while it is false as
                            // bookkeeping for this pull.
                            isAsync = false;
                            if (selectedNode.Tag.ToString() == "folder")
                            {
                                //Copy Folder to local Path.
                                try
                                {
                                    if (!string.IsNullOrEmpty(selectedNode.FullPath) && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                                    {
                                        // The manager receives both the remote folder and the
                                        // local target. The message below is reached only if the
                                        // call returns without throwing.
                                        ftpManager1.GetFolder(selectedNode.FullPath, folderBrowserDialog1.SelectedPath);
                                        MessageBox.Show("Synchronous Get Folder Operation Completed. " + Environment.NewLine + "Received Folder: " + selectedNode.FullPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string error = "A Synchronous Get Folder Operation has failed. Error details: " + ex.Message;

                                    if (ex.InnerException != null)
                                        error = error + ex.InnerException.Message;

                                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                //Copy File to local Path.
                                try
                                {
                                    if (!string.IsNullOrEmpty(selectedNode.FullPath) && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                                    {
                                        // C# evaluates arguments from left to right, so the local
                                        // path is built and checked before GetFile runs; when the
                                        // name is rejected, the file is never fetched. The file is
                                        // saved under the node's text, which is the name shown in
                                        // the tree.
                                        System.IO.File.WriteAllBytes(GetLocalTargetPath(folderBrowserDialog1.SelectedPath, selectedNode.Text), ftpManager1.GetFile(selectedNode.FullPath));
                                        MessageBox.Show("Synchronous Get File Operation Completed. " + Environment.NewLine + "Received File: " + selectedNode.FullPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string error = "A Synchronous Get File Operation has failed. Error details: " + ex.Message;

                                    if (ex.InnerException != null)
                                        error = error + ex.InnerException.Message;

                                    MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        break;

                    case "Pull Async":
                        // Asynchronous pulls leave isAsync true, so the completion handlers report
                        // their results.
                        if (selectedNode.Tag.ToString() == "folder")
                        {
                            //Copy Folder to local Path.
                            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
                                    && !string.IsNullOrEmpty(selectedNode.FullPath) && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                            {
                                // Folder pulls pass the local target to the manager; file pulls
                                // below do not.
                                ftpManager1.GetFolderAsync(selectedNode.FullPath, folderBrowserDialog1.SelectedPath, null);
                            }
                        }
                        else
                        {
                            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK
                                && !string.IsNullOrEmpty(selectedNode.FullPath) && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                            {
                                // Only the remote path is passed. ftpManager1_GetFileCompleted
                                // reads the local folder from folderBrowserDialog1 when the bytes
                                // arrive.
                                ftpManager1.GetFileAsync(selectedNode.FullPath, null);
                            }
                        }
                        break;

                    case "Delete Sync":
                        // Cleared before the folder or file check, so both branches run with the
                        // flag off.
                        isAsync = false;
                        if (selectedNode.Tag.ToString() == "folder")
                        {
                            //Delete Folder synchronously.
                            try
                            {

                                if (!string.IsNullOrEmpty(selectedNode.FullPath))
                                {
                                    // The message appears only if the call returns without
                                    // throwing. The tree is not updated, so the deleted node stays
                                    // visible until its parent is listed again.
                                    ftpManager1.DeleteFolder(selectedNode.FullPath, true);
                                    MessageBox.Show("Synchronous Delete Folder Operation Completed. " + Environment.NewLine + "Deleted Folder: " + selectedNode.FullPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {

                                string error = "A Synchronous Delete Folder Operation has failed. Error details: " + ex.Message;

                                if (ex.InnerException != null)
                                    error = error + ex.InnerException.Message;

                                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            //Delete File synchronously.
                            try
                            {
                                if (!string.IsNullOrEmpty(selectedNode.FullPath))
                                {
                                    // As with folders, the deleted file's node stays in the tree
                                    // until its parent folder is listed again.
                                    ftpManager1.DeleteFile(selectedNode.FullPath);
                                    MessageBox.Show("Synchronous Delete File Operation Completed. " + Environment.NewLine + "Deleted File: " + selectedNode.FullPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            catch (Exception ex)
                            {
                                string error = "A Synchronous Delete File Operation has failed. Error details: " + ex.Message;

                                if (ex.InnerException != null)
                                    error = error + ex.InnerException.Message;

                                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        break;

                    case "Delete Async":
                        // Asynchronous deletes leave isAsync true and report through the
                        // completion handlers. An empty path ends the case without making a call.
                        if (selectedNode.Tag.ToString() == "folder")
                        {
                            //Delete Folder asynchronously.
                            if (string.IsNullOrEmpty(selectedNode.FullPath))
                                break;
                            ftpManager1.DeleteFolderAsync(selectedNode.FullPath, true, null);
                        }
                        else
                        {
                            //Delete File asynchronously.
                            if (string.IsNullOrEmpty(selectedNode.FullPath))
                                break;
                            ftpManager1.DeleteFileAsync(selectedNode.FullPath, null);
                        }
                        break;

                    case "Create SubFolder Sync":
                        //Create a Folder.
                        try
                        {
                            string fName = "";
                            if (selectedNode.Tag.ToString() == "folder")
                            {
                                // Asks again while the answer is made only of spaces. For example,
                                // "   " brings the prompt back, while a real name, or the empty
                                // string InputBox returns on Cancel, ends the loop.
                                do
                                {
                                    fName = Microsoft.VisualBasic.Interaction.InputBox("Enter a folder name. ", "Create Folder", "Folder1", 200, 200);
                                } while (fName != "Folder1" && fName != string.Empty && string.IsNullOrEmpty(fName.Trim()));


                                // An empty answer skips creation, so Cancel creates nothing. A
                                // name that passes is used as typed, including any leading or
                                // trailing spaces.
                                if (!string.IsNullOrEmpty(fName.Trim()) && !string.IsNullOrEmpty(selectedNode.FullPath))
                                {
                                    // Cleared only when a folder will actually be created, so a
                                    // cancelled prompt leaves the flag true.
                                    isAsync = false;
                                    // The new folder's remote path is the parent's FullPath, a
                                    // backslash, then the entered name. For example, a parent
                                    // ending in \Docs with the name New gives a path ending in
                                    // \Docs\New.
                                    ftpManager1.CreateFolder(selectedNode.FullPath + "\\" + fName, true);
                                    MessageBox.Show("Synchronous Create Folder Operation Completed. " + Environment.NewLine + "Created Folder: " + fName + " At location " + selectedNode.FullPath + " on remote device.", "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string error = "A Synchronous Create Folder Operation has failed. Error details: " + ex.Message;

                            if (ex.InnerException != null)
                                error = error + ex.InnerException.Message;

                            MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;


                    case "Create SubFolder Async":
                        //Create a Folder.
                        {
                            // Uses the same prompt and checks as the synchronous case, but isAsync
                            // stays true so ftpManager1_CreateFolderCompleted reports the result.
                            if (selectedNode.Tag.ToString() == "folder")
                            {
                                string fName = "";
                                do
                                {
                                    fName = Microsoft.VisualBasic.Interaction.InputBox("Enter a folder name. ", "Create Folder", "Folder1", 200, 200);
                                } while (fName != "Folder1" && fName != string.Empty && string.IsNullOrEmpty(fName.Trim()));


                                if (!string.IsNullOrEmpty(fName.Trim()) && !string.IsNullOrEmpty(selectedNode.FullPath))
                                {
                                    ftpManager1.CreateFolderAsync(selectedNode.FullPath + "\\" + fName, true, null);
                                }
                            }
                        }
                        break;
                    // Any unrecognised item text does nothing.
                    default:
                        break;
                }
            }
            finally
            {
                // Restores the cursor on every path, including the early breaks inside the cases.
                this.Cursor = Cursors.Default;

            }
        }
        /// <summary>
        /// This event get fired when any push operation will be clicked.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void btnOperation_Click(object sender, EventArgs e)
        {
            // The operation is chosen by the combo text, so a blank or typed value that matches no
            // case does nothing. Each synchronous case clears isAsync only after its dialog
            // returns OK, and each asynchronous case leaves the flag true.
            switch (cmbPushOperations.Text)
            {
                case "Push File Sync":
                    try
                    {
                        if (openFileDialog1.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(openFileDialog1.FileName))
                        {
                            isAsync = false;
                            // Only the local file name is passed; no remote target folder is given
                            // here.
                            ftpManager1.SendFile(openFileDialog1.FileName);
                            MessageBox.Show("Synchronous Send File Operation Completed." + Environment.NewLine + "Pushed File: " + openFileDialog1.FileName, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    catch (Exception ex)
                    {
                        string error = "A Synchronous Send File Operation has failed. Error details: " + ex.Message;

                        if (ex.InnerException != null)
                            error = error + ex.InnerException.Message;

                        MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case "Push File Async":
                    if (openFileDialog1.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(openFileDialog1.FileName))
                    {
                        // The null argument is the user state for the asynchronous call;
                        // ftpManager1_SendFileCompleted does not read it.
                        ftpManager1.SendFileAsync(openFileDialog1.FileName, null);
                    }
                    break;
                case "Push Folder Sync":
                    try
                    {

                        if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                        {
                            isAsync = false;
                            ftpManager1.SendFolder(folderBrowserDialog1.SelectedPath);
                            MessageBox.Show("Synchronous Send Folder Operation Completed. " + Environment.NewLine + "Pushed Folder: " + folderBrowserDialog1.SelectedPath, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        string error = "A Synchronous Send Folder Operation has failed. Error details: " + ex.Message;

                        if (ex.InnerException != null)
                            error = error + ex.InnerException.Message;

                        MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case "Push Folder Async":

                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                    {
                        ftpManager1.SendFolderAsync(folderBrowserDialog1.SelectedPath, null);
                    }
                    break;
            }
        }
        /// <summary>
        /// This event get fired as soon as Exit button will be clicked.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Tears down in the reverse order of btnConnect_Click: the OBEX session first, then
            // the service connection.
            try
            {
                // The OBEX disconnect is tried only while ftpManager1 still holds a stream. It is
                // skipped when no connection was made and after CloseServiceConnection has run.
                if (ftpManager1.NetworkStream != null)
                {
                    ftpManager1.Disconnect();
                }

                if (FTPService != null)
                {
                    FTPService.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Failures from the file transfer layer, thrown directly or wrapped as the inner
                // exception, get their own message. Anything else is reported as an error
                // disconnecting from the device.
                if (ex is FTPException || ex.InnerException is FTPException)
                    MessageBox.Show("An Error occured while disconnecting from File Transfer Service on remote device. " + ex.Message, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("An Error occured while disconnecting from remote device. " + ex.Message, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs in finally, so the form closes even after a failed disconnect and its error
                // message.
                this.Close();
            }
        }
        /// <summary>
        /// This event get fired as soon as Refresh folder button will be clicked.
        /// </summary>
        /// <param name="sender">Object which raised the event.</param>
        /// <param name="e">It will provide user state.</param>
        private void btnRefreshFold_Click(object sender, EventArgs e)
        {
            // Resets browsing to the root. The remote directory is set first, and the tree is
            // replaced only if that succeeds, so a failure leaves the old tree in place.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ftpManager1.SetCurrentDirectory(@"\");
                tvFolderHierarchy.Nodes.Clear();
                // The new root has no children; each folder is listed again only when it is
                // clicked.
                TreeNode parentNode = new TreeNode("\\");
                parentNode.Tag = "folder";
                tvFolderHierarchy.Nodes.Add(parentNode);
                // The box now holds the root, so later directory restores in the completion
                // handlers return here.
                txtCurrentDirectory.Text = "\\";
            }
            catch (Exception ex)
            {
                String error = ex.Message;

                if (ex.InnerException != null)
                    error += ex.InnerException.Message;


                MessageBox.Show("Error in Setting current directory to that of root directory. " + error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Builds the local path for a received file and makes sure it lies inside the chosen folder.
        /// </summary>
        /// <param name="baseFolder">Local folder selected by the user.</param>
        /// <param name="fileName">File name as reported by the remote device.</param>
        private static string GetLocalTargetPath(string baseFolder, string fileName)
        {
            // Normalises the chosen folder and makes it end with a separator before the prefix
            // test. Without the separator, a root of C:\Down would also match C:\Downloads\a.txt.
            string root = System.IO.Path.GetFullPath(baseFolder);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                root += System.IO.Path.DirectorySeparatorChar;

            string target = System.IO.Path.GetFullPath(System.IO.Path.Combine(root, fileName));
            // Rejects any target that does not start with the root, compared without regard to
            // case. It also rejects a target equal to the root itself, which an empty name
            // produces: C:\Down\ combined with "" resolves to C:\Down\, whose length equals the
            // root's.
            if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase) || target.Length == root.Length)
                throw new System.IO.IOException("The file name \"" + fileName + "\" does not denote a file inside " + baseFolder + ".");

            return target;
        }
        /// <summary>
        /// Get & Parse Folder listing as provided by remote device.
        /// </summary>
        /// <param name="folderPath">Folder path whose listing need to be done.</param>
        private void GetFolderListing(string folderPath)
        {
            // Asks ftpManager1 for the folder's XML listing and turns each file and folder element
            // that has a name attribute into a child of selectedNode, files first and then
            // folders. Every exception, including connection and XML errors, is caught here and
            // shown, so callers carry on normally.
            try
            {
                //Get Xml Document containing folder listing.
                XmlDocument folderListing = ftpManager1.GetFolderListing(folderPath);

                //Show the current folder.
                txtCurrentDirectory.Text = folderPath;
                // The directory box was updated before this check, so it shows folderPath even
                // when the listing is null and no child is added.
                if (folderListing != null)
                {
                    //Get Folder.
                    XmlNodeList folders = folderListing.GetElementsByTagName("folder");

                    //Get Files.
                    XmlNodeList files = folderListing.GetElementsByTagName("file");

                    //Add files.
                    if (files != null && files.Count > 0)
                    {
                        // Files are added without a duplicate check; callers clear the node's
                        // children first.
                        foreach (XmlNode file in files)
                        {
                            XmlAttributeCollection attrs = file.Attributes;
                            // Elements with no attributes, or with no name attribute, are skipped.
                            if (attrs != null && attrs.Count > 0)
                            {
                                XmlNode attrName = attrs.GetNamedItem("name");
                                if (attrName != null)
                                {
                                    // The "file" Tag makes a click do nothing on this node and
                                    // keeps the subfolder items off its context menu.
                                    TreeNode fileNode = new TreeNode(attrName.Value);
                                    fileNode.Tag = "file";
                                    // Children go under selectedNode, not under a node looked up
                                    // from folderPath. Callers must set selectedNode to the node
                                    // whose path they pass.
                                    selectedNode.Nodes.Add(fileNode);
                                }
                            }
                        }
                    }

                    //Add Folder.
                    if (folders != null && folders.Count > 0)
                    {
                        foreach (XmlNode folder in folders)
                        {
                            XmlAttributeCollection attrs = folder.Attributes;
                            if (attrs != null && attrs.Count > 0)
                            {
                                XmlNode attrName = attrs.GetNamedItem("name");
                                if (attrName != null)
                                {
                                    // Tagged "folder" so that clicking the node lists it and its
                                    // context menu offers subfolder creation.
                                    TreeNode folderNode = new TreeNode(attrName.Value);
                                    folderNode.Tag = "folder";

                                    // A folder is skipped when any existing child, file or folder,
                                    // already has the same text. Because files are added first, a
                                    // folder that shares a file's name does not appear.
                                    bool alreadyListed = false;
                                    foreach (TreeNode fNode in selectedNode.Nodes)
                                    {
                                        if (fNode.Text == folderNode.Text)
                                        {
                                            alreadyListed = true;
                                            break;
                                        }
                                    }

                                    if (!alreadyListed)
                                    {
                                        selectedNode.Nodes.Add(folderNode);
                                    }
                                    else
                                        continue;
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                String error = ex.Message;

                if (ex.InnerException != null)
                    error += ex.InnerException.Message;

                MessageBox.Show(error, "FileTransferProfile Application", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion     
    }
}
