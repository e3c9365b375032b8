/*
 * Runs a tabbed power-management window on top of one PowerManager instance. The first tab runs a
 * chosen session or power action. The second lists, activates and deletes power schemes. The third
 * polls battery status, and the fourth drills from scheme to subgroup to setting to show one
 * value. Handlers keep enabled states in step with the chosen mode or selection, delegate each
 * action to PowerManager and show its exceptions in message boxes. Switching tabs rebuilds the
 * page now shown, and the battery timer runs only while the Battery Status tab is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EVRITRO.DevKit.PowerManagement;

namespace PowerManagementApplication
{
    public partial class frmPowerManagement : Form
    {
        #region Member Variables

        /// <summary>
        /// One manager serves every tab, so all scheme, battery and shutdown calls go through this
        /// instance.
        /// </summary>
        PowerManager powerManager = new PowerManager();

        /// <summary>
        /// Holds the last scheme read for the Power Settings tab. InitializeSubGroupList,
        /// InitializeSettingsList and btnGetSettings_Click each overwrite it with a fresh AC or DC
        /// read instead of reusing an older one.
        /// </summary>
        private PowerScheme schemeValue;

        /// <summary>
        /// Created with the form and given its delays in frmPowerManagement_Load.
        /// btnGetSettings_Click fills it with descriptions, and ClearPowerSettingTextBoxes empties
        /// it.
        /// </summary>
        private ToolTip toolTip = new ToolTip();

        #endregion

        #region Constructor

        public frmPowerManagement()
        {
            // Must run first, because it creates the controls and wires the SelectedIndexChanged
            // handler that the next line fires.
            InitializeComponent();

            // Moving from no selection to index 0 raises cmbModes_SelectedIndexChanged, which
            // already applies the Lock Work Station layout.
            cmbModes.SelectedIndex = 0; //Lock Work Station

            // This call resets the checkboxes and turns Force and Set timer back on, so the two
            // lines after it turn them off again to match case 0 of cmbModes_SelectedIndexChanged.
            InitializeWindowsSecurityTab();
            cbxSetTimer.Enabled = false;
            cbxOptionForce.Enabled = false;
        }

        #endregion


        #region Utility Methods
        //Init TabPageWindowsSecurity
        private void InitializeWindowsSecurityTab()
        {
            // Baseline shared by every mode: all options unticked, Force and Set timer usable,
            // wake event off. Each caller then disables what its mode cannot use.
            cbxOptionForce.Enabled = true;
            cbxOptionForce.Checked = false;
            cbxDisableWakeEvent.Enabled = false;
            cbxDisableWakeEvent.Checked = false;
            cbxSetTimer.Enabled = true;
            // Unticking Set timer raises cbxSetTimer_CheckStateChanged, which disables the timer
            // group. The next line makes sure the group is disabled even when the box was already
            // unticked.
            cbxSetTimer.Checked = false;
            gbxTimerSettings.Enabled = false;
        }

        //Init TabPagePowerSchemes
        private void InitializePowerSchemeTab()
        {
            // Apply and Delete stay off until lbxAvailablePowerSchemes_SelectedIndexChanged sees a
            // selection.
            btnRefresh.Enabled = true;
            btnApply.Enabled = false;
            btnDelete.Enabled = false;
        }

        private void InitializeBatteryStatusTab()
        {
            // Only the text boxes are blanked, so the progress bar and percentage label keep their
            // last values.
            tbxBatteryChargeStatus.Text = string.Empty;
            tbxBatteryLife.Text = string.Empty;
            tbxIsCharging.Text = string.Empty;
        }

        private void InitializeBatteryStatusLabels(Boolean state)
        {
            // Greys out or restores the captions and the bar as one group. The value text boxes
            // are disabled in the designer and are not touched here.
            lblBatteryStatus.Enabled = state;
            lblIsCharging.Enabled = state;
            lblBatteryLife.Enabled = state;
            lblBatteryChargeState.Enabled = state;
            progressBarBatteryLife.Enabled = state;
            lblBatteryLifePercentage.Enabled = state;
        }

        //Shut down the computer
        private void Shutdown()
        {
            try
            {
                // Force and the message are read before the branch, but the message reaches
                // PowerManager only on the timed path.
                bool forceValue = cbxOptionForce.Checked;
                string timeMessage = tbxMessage.Text;

                if (cbxSetTimer.Checked)
                {
                    //validate inputs
                    uint timeSeconds;

                    try
                    {
                        // Convert.ToUInt32 throws for empty text, letters, or anything outside 0
                        // to 4294967295. For example, "30" gives 30, while "-5" or "" shows the
                        // prompt below.
                        timeSeconds = Convert.ToUInt32(tbxTimeSeconds.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Please specify positive integer value.",
                                         "Power Management",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Asterisk);
                        // Returning here skips the shutdown call. This inner catch handles the
                        // conversion failure, so the outer handlers only see errors from
                        // PowerManager.
                        return;
                    }

                    //delegate the operation to PowerManager
                    powerManager.ShutdownComputer(timeMessage, timeSeconds, forceValue);
                }
                else
                {
                    //delegate the operation to PowerManager
                    powerManager.ShutdownComputer(forceValue);
                }
            }
            catch (PowerManagerException powerManageExcep)
            {
                // A PowerManagerException is shown as an error, while an ArgumentException from
                // the call is shown as a warning.
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentException argExcep)
            {
                MessageBox.Show(argExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
            }

        }

        //Reboot the computer
        private void Reboot()
        {
            try
            {
                // Same flow as Shutdown: the delay is parsed only when Set timer is ticked, and
                // bad input returns before RebootComputer is called.
                bool forceValue = cbxOptionForce.Checked;
                string timeMessage = tbxMessage.Text;

                if (cbxSetTimer.Checked)
                {
                    //validate inputs
                    uint timeSeconds;

                    try
                    {
                        timeSeconds = Convert.ToUInt32(tbxTimeSeconds.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Please specify positive integer value.",
                                         "Power Management",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Asterisk);

                        return;
                    }

                    //delegate the operation to PowerManager
                    powerManager.RebootComputer(timeMessage, timeSeconds, forceValue);
                }
                else
                {
                    //delegate the operation to PowerManager
                    powerManager.RebootComputer(forceValue);
                }
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentException argExcep)
            {
                MessageBox.Show(argExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
            }
        }

        //LogOff the Current User
        private void LogOff()
        {
            try
            {
                // Log off takes only the Force flag. Mode 3 disables Set timer, so no delay or
                // message applies.
                bool forceValue = cbxOptionForce.Checked;

                //delegate the operation to PowerManager
                powerManager.LogOffCurrentUser(forceValue);
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        //Power off the computer
        private void PowerOff()
        {
            try
            {
                bool forceValue = cbxOptionForce.Checked;

                //delegate the operation to PowerManager
                powerManager.PowerOffComputer(forceValue);
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        //Hibernate the computer
        private void Hibernate()
        {
            try
            {
                // Besides PowerManagerException, this action also shows an
                // InvalidOperationException from HibernateComputer as an error.
                bool forceValue = cbxOptionForce.Checked;

                //delegate the operation to PowerManager
                powerManager.HibernateComputer(forceValue);
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (InvalidOperationException invalidExcep)
            {
                MessageBox.Show(invalidExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        //Stand By the computer
        private void StandByComputer()
        {
            try
            {
                bool forceValue = cbxOptionForce.Checked;
                // Disable wake event is read only here, and mode 6 is the only mode that enables
                // its checkbox.
                bool disableWakeEvent = cbxDisableWakeEvent.Checked;

                //delegate the operation to PowerManager
                powerManager.StandbyComputer(forceValue, disableWakeEvent);
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        // Locks the computer.
        private void LockWorkStation()
        {
            try
            {
                // No Force flag is passed, which matches mode 0 disabling that checkbox.
                powerManager.LockWorkStation();
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        //Show Active Power Scheme
        private void ShowActivePowerScheme()
        {
            try
            {
                // If the call fails, the text box keeps its previous scheme name.
                tbxActivePowerScheme.Text = powerManager.GetActivePowerScheme();
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        //Show available power scheme  
        private void ShowAvailablePowerScheme()
        {
            try
            {
                // The list is cleared before the call, so a failure leaves it empty rather than
                // showing an older list.
                lbxAvailablePowerSchemes.Items.Clear();

                // Items are added in the order PowerManager returns them.
                List<string> availablePowerSchemes = powerManager.GetAvailablePowerSchemes();

                foreach (string powerScheme in availablePowerSchemes)
                {
                    lbxAvailablePowerSchemes.Items.Add(powerScheme);
                }
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        private void RenderBatteryValues(BatteryStatus batteryStatus)
        {
            // The 0xF7 mask keeps every bit of the flag except 0x08 before the result is named.
            // For example, a flag of 0x09 becomes 0x01.
            BatteryFlag batteryChargeStatus = (BatteryFlag)((byte)batteryStatus.BatteryFlag & 0x0F7);
            tbxBatteryChargeStatus.Text = batteryChargeStatus.ToString();

            // For example, a value of 85 is shown as "85%".
            tbxBatteryLife.Text = batteryStatus.BatteryLifePercent.ToString() + "%";

            tbxIsCharging.Text = batteryStatus.Charging.ToString();

            if (batteryStatus.BatteryPresent)
            {
                // The designer leaves the bar at its default 0 to 100 range, so the percent is
                // assigned unchanged.
                progressBarBatteryLife.Value = batteryStatus.BatteryLifePercent;
                lblBatteryLifePercentage.Text = batteryStatus.BatteryLifePercent.ToString() + "%";
            }

        }

        private void CheckForBattery()
        {

            try
            {
                // Status is read once per call. The Battery Status tab calls this on entry and on
                // each tick of tmrRenderValues.
                BatteryStatus batteryStatus = powerManager.GetBatteryStatus();

                if (batteryStatus.BatteryPresent)
                {
                    lblBatteryMessage.Text = string.Empty;

                    RenderBatteryValues(batteryStatus);

                    InitializeBatteryStatusLabels(true);
                }
                else
                {
                    // With no battery, the message turns red, the text boxes are blanked and all
                    // captions are greyed out.
                    lblBatteryMessage.ForeColor = Color.Red;
                    lblBatteryMessage.Text = "Battery not found.";

                    InitializeBatteryStatusTab();

                    InitializeBatteryStatusLabels(false);
                }
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        #endregion


        #region Event Handler Methods

        private void frmPowerManagement_Load(object sender, EventArgs e)
        {
            // Delays are in milliseconds: a tip appears after 1 ms and stays for 5 seconds.
            // ShowAlways keeps tips available even when the form is not active.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1;
            toolTip.ReshowDelay = 1;
            toolTip.ShowAlways = true;
        }

        //Initialize all the Tab Pages on page index change
        private void tabctrlPowerManagement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each case rebuilds the page just shown. Only case 2 leaves tmrRenderValues running,
            // so battery polling stops as soon as another tab is chosen.
            int selectedIndex = tabctrlPowerManagement.SelectedIndex;

            switch (selectedIndex)
            {
                case 0: //Windows Security
                    DisableTimer();
                    break;
                case 1: //Power Schemes
                    InitializePowerSchemeTab();

                    ShowActivePowerScheme();
                    ShowAvailablePowerScheme();

                    DisableTimer();
                    break;
                case 2: //Battery Status
                    // Values are cleared and read at once, so the tab is filled without waiting
                    // 5000 ms for the first tick.
                    InitializeBatteryStatusTab();

                    //check for presence of battery
                    CheckForBattery();

                    EnableTimer();
                    break;
                case 3: //Power Settings
                    InitializePowerSettingTab();

                    DisableTimer();
                    break;
            }
        }


        //Close the Application
        private void btmClose_Click(object sender, EventArgs e)
        {
            // Application.Exit ends the message loop for every open form, not just this one.
            Application.Exit();
        }


        //Set Params forms and tabpages
        private void cmbModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode starts from InitializeWindowsSecurityTab and then disables what it cannot
            // use. Only Shut Down and Restart keep Set timer, only Stand By enables Disable wake
            // event, and Lock Work Station also disables Force. These choices match the options
            // each action method reads.
            int selectedIndex = cmbModes.SelectedIndex;

            switch (selectedIndex)
            {
                case 1: //Shut Down
                    InitializeWindowsSecurityTab();
                    break;
                case 2: //Restart
                    InitializeWindowsSecurityTab();
                    break;
                case 3: //Log Off
                    InitializeWindowsSecurityTab();
                    cbxSetTimer.Enabled = false;
                    break;
                case 4: //Hibernate
                    InitializeWindowsSecurityTab();
                    cbxSetTimer.Enabled = false;
                    break;
                case 5: //Power Off
                    InitializeWindowsSecurityTab();
                    cbxSetTimer.Enabled = false;
                    break;
                case 6: //Stand By
                    InitializeWindowsSecurityTab();
                    cbxSetTimer.Enabled = false;
                    cbxDisableWakeEvent.Enabled = true;
                    break;
                case 0:	//Lock Work Station
                    InitializeWindowsSecurityTab();
                    cbxSetTimer.Enabled = false;
                    cbxOptionForce.Enabled = false;
                    break;   
            }
        }
        //Windows Security Tab : ****************
        private void cbxSetTimer_CheckStateChanged(object sender, EventArgs e)
        {
            // Ticking enables the delay and message fields. Unticking disables them, which clears
            // them through gbxTimerSettings_EnabledChanged.
            if (cbxSetTimer.CheckState == CheckState.Checked)
                gbxTimerSettings.Enabled = true;
            else
                gbxTimerSettings.Enabled = false;
        }
        //Timer setting groupbox
        private void gbxTimerSettings_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling the group wipes the delay and message. Unchecking Set timer or switching
            // mode, which calls InitializeWindowsSecurityTab, therefore never leaves stale timer
            // input for a later shutdown or restart. A modal dialog (the "Are you sure?" before a
            // timed shutdown) also disables the group under Mono, with Set timer still ticked.
            if (!gbxTimerSettings.Enabled && !cbxSetTimer.Checked)
            {
                tbxTimeSeconds.Text = string.Empty;
                tbxMessage.Text = string.Empty;
            }
        }

        //Execute windows commands
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The index follows the order of the designer's mode list, from 0 for Lock Work
            // Station to 6 for Stand By.
            int selectedIndex = cmbModes.SelectedIndex;

            // Every mode except locking asks for confirmation first. Cancel, which closing the
            // dialog also returns, aborts before any action.
            if (selectedIndex > 0)
            {
                DialogResult result = MessageBox.Show("Are you sure?",
                                                    "Power Management",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                    return;
            }

            switch (selectedIndex)
            {
                case 0: //Lock Work Station
                    LockWorkStation();
                    break;
                case 1: //ShutDown
                    Shutdown();
                    break;
                case 2: //Reboot
                    Reboot();
                    break;
                case 3: //Log Off
                    LogOff();
                    break;
                case 4: //Hibernate
                    Hibernate();
                    break;
                case 5: //PowerOff
                    PowerOff();
                    break;
                case 6: //Stand By
                    StandByComputer();
                    break;
            }
        }
        //Power Schemes Tab: ********************

        private void lbxAvailablePowerSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change enables both buttons. They go off again only when the tab is
            // reopened through InitializePowerSchemeTab.
            btnApply.Enabled = true;
            btnDelete.Enabled = true;
        }
        //Refresh button ..(Refresh active and available Power Schemes)
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowActivePowerScheme();
            ShowAvailablePowerScheme();
        }

        //Apply button (Activates selected scheme)
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // lbxAvailablePowerSchemes.Text is the selected item's text, or empty when nothing
                // is selected.
                DialogResult result = MessageBox.Show("Are you sure?",
                                                     "Power Management",
                                                     MessageBoxButtons.OKCancel,
                                                     MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                    powerManager.SetActivePowerScheme(lbxAvailablePowerSchemes.Text);
                else
                    return;

            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentNullException)
            {
                // This handler must stay above the ArgumentException one. ArgumentNullException
                // derives from ArgumentException, and C# rejects a catch made unreachable by an
                // earlier, broader one.
                MessageBox.Show("Please Select Power scheme",
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException argExcep)
            {
                MessageBox.Show(argExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
            }

            // Reached after success or after any caught error, but not after Cancel, which returns
            // first. The text box then shows the scheme that is actually active.
            ShowActivePowerScheme();
        }
        //Delete button (Deletes selected scheme)
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                // Same confirmation and error handling as btnApply_Click, but for deletion.
                DialogResult result = MessageBox.Show("Are you sure?",
                                                     "Power Management",
                                                     MessageBoxButtons.OKCancel,
                                                     MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                    powerManager.DeletePowerScheme(lbxAvailablePowerSchemes.Text);
                else
                    return;
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Please Select Power scheme",
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException argExcep)
            {
                MessageBox.Show(argExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Asterisk);
            }

            // Reloads the list after a delete or a caught error, so it shows the schemes that
            // remain. Cancel skips this.
            ShowAvailablePowerScheme();
        }

        //Battery Status Tab: ********************
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 5000 ms while the Battery Status tab is shown. The text boxes are blanked
            // first, so a failed read leaves them empty instead of showing old values.
            InitializeBatteryStatusTab();
            CheckForBattery();
        }

        private void EnableTimer()
        {
            // The 5000 ms interval is set in the designer.
            tmrRenderValues.Enabled = true;
            tmrRenderValues.Start();
        }

        private void DisableTimer()
        {
            // Called on every tab except Battery Status, so polling never runs in the background.
            tmrRenderValues.Stop();
            tmrRenderValues.Enabled = false;
        }

        #endregion

        #region Event Handling methods for Power Settings Tab Page

        private void DisableComboBox(ComboBox cmbBox)
        {
            // Clearing the items also clears the selection, so the dependent list starts empty.
            cmbBox.Items.Clear();
            cmbBox.Enabled = false;
        }

        private void InitializePowerSettingTab()
        {
            try
            {
                // The Get button is turned back on only when a setting is chosen, in
                // cmbSetting_SelectedIndexChanged.
                btnGetSettings.Enabled = false;

                // The returned name is not used. If the call throws, the catch below runs before
                // any control is cleared or the scheme list is refilled.
                powerManager.GetActivePowerScheme();
                // cmbSchemes itself stays enabled. The subgroup and setting lists are emptied and
                // disabled until a scheme and a subgroup are chosen.
                cmbSchemes.Items.Clear();
                ClearPowerSettingTextBoxes();
                DisableComboBox(cmbSubGroup);
                DisableComboBox(cmbSetting);

                List<string> availablePowerSchemes = powerManager.GetAvailablePowerSchemes();

                foreach (string powerScheme in availablePowerSchemes)
                {
                    cmbSchemes.Items.Add(powerScheme);
                }
            }
            catch (PowerManagerException powerManageExcep)
            {
                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
        }

        private void cmbSubGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a subgroup rebuilds the setting list for it and drops any value shown for
            // an earlier choice.
            InitializeSettingsList();
            ClearPowerSettingTextBoxes();
        }

        private void cmbSchemes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a scheme rebuilds the subgroup list. The setting list is emptied because
            // its names belonged to the old subgroup.
            InitializeSubGroupList();
            cmbSetting.Items.Clear();
            ClearPowerSettingTextBoxes();
        }

        private void InitializeSubGroupList()
        {
            try
            {
                // The wait cursor is reset to Default on success and in each catch branch.
                Cursor.Current = Cursors.WaitCursor;

                cmbSubGroup.Enabled = true;
                // The selected name picks the scheme. Whether AC or DC values are read depends on
                // the radio button at this moment.
                string selectedScheme = cmbSchemes.Text;

                if (rdoAcSettings.Checked)
                {
                    schemeValue = powerManager.ReadPowerSchemeACValue(selectedScheme);
                }
                else
                {
                    schemeValue = powerManager.ReadPowerSchemeDCValue(selectedScheme);

                }

                

                // Subgroup names are listed in the order found in schemeValue.SubGroups.
                cmbSubGroup.Items.Clear();

                foreach (SettingSubGroup subGroup in schemeValue.SubGroups)
                {
                    cmbSubGroup.Items.Add(subGroup.Name);
                }

                Cursor.Current = Cursors.Default;

            }
            catch (PowerManagerException powerManageExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentNullException argNullExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argNullExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException argExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
        }

        private void InitializeSettingsList()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                cmbSetting.Enabled = true;
                btnGetSettings.Enabled = false;

                if (rdoAcSettings.Checked)
                {
                    // The scheme is read again here, so the setting list reflects the AC or DC
                    // choice current when the subgroup is selected.
                    schemeValue = powerManager.ReadPowerSchemeACValue(cmbSchemes.Text);
                }
                else
                {
                    schemeValue = powerManager.ReadPowerSchemeDCValue(cmbSchemes.Text);

                }

    

                // Subgroups are matched by display name with an exact, case-sensitive comparison.
                // The first match supplies the setting names and ends the search.
                foreach (SettingSubGroup subGroup in schemeValue.SubGroups)
                {
                    if (string.Equals(subGroup.Name, cmbSubGroup.Text))
                    {
                        cmbSetting.Items.Clear();

                        foreach (PowerSetting powerSetting in subGroup.PowerSettings)
                        {
                            cmbSetting.Items.Add(powerSetting.Name);
                        }

                        break;
                    }
                }

                Cursor.Current = Cursors.Default;

            }
            catch (PowerManagerException powerManageExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentNullException argNullExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argNullExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException argExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }


        }

        private void ClearPowerSettingTextBoxes()
        {
            // This method also disables the Get button and removes all tooltips. Callers that want
            // the button enabled must enable it after this call.
            tbxSelectedScheme.Text = string.Empty;
            tbxSelectedSubGroup.Text = string.Empty;
            tbxSelectedSetting.Text = string.Empty;
            tbxSettingValue.Text = string.Empty;
            btnGetSettings.Enabled = false;

            toolTip.RemoveAll();
        }

        private void btnGetSettings_Click(object sender, EventArgs e)
        {
            // Reads the scheme afresh instead of using the stored schemeValue, so the value
            // reflects the current AC or DC choice.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
               
              
                if (rdoAcSettings.Checked)
                {
                    schemeValue = powerManager.ReadPowerSchemeACValue(cmbSchemes.Text);
                }
                else
                {
                    schemeValue = powerManager.ReadPowerSchemeDCValue(cmbSchemes.Text);

                }

                // Scheme, subgroup and setting are found by name. If the setting name is absent
                // under the current AC or DC read, the loops end without filling anything and the
                // boxes stay blank.
                foreach (SettingSubGroup subGroup in schemeValue.SubGroups)
                {
                    if (string.Equals(subGroup.Name, cmbSubGroup.Text))
                    {
                        foreach (PowerSetting powerSetting in subGroup.PowerSettings)
                        {
                            if (string.Equals(powerSetting.Name, cmbSetting.Text))
                            {
                                tbxSelectedScheme.Text = cmbSchemes.Text;
                                tbxSelectedSubGroup.Text = cmbSubGroup.Text;
                                tbxSelectedSetting.Text = cmbSetting.Text;
                                tbxSettingValue.Text = powerSetting.Value;

                                // Each box gets the description of its own level as a tooltip.
                                // ClearPowerSettingTextBoxes removes the tooltips together with
                                // the values.
                                toolTip.SetToolTip(tbxSelectedScheme, schemeValue.Description);
                                toolTip.SetToolTip(tbxSelectedSubGroup, subGroup.Description);
                                toolTip.SetToolTip(tbxSelectedSetting, powerSetting.Description);

                              
                                break;
                            }
                        }

                        // Stops after the first matching subgroup, whether or not the setting was
                        // found in it.
                        break;
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            catch (PowerManagerException powerManageExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(powerManageExcep.Message,
                                 "Power Management",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Error);
            }
            catch (ArgumentNullException argNullExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argNullExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
            catch (ArgumentException argExcep)
            {
                Cursor.Current = Cursors.Default;

                MessageBox.Show(argExcep.Message,
                               "Power Management",
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
        }

        private void cmbSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: ClearPowerSettingTextBoxes disables the Get button, so it is enabled
            // again afterwards.
            ClearPowerSettingTextBoxes();
            btnGetSettings.Enabled = true;
        }

        private void rdoAcSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Only the AC radio button is wired, but checking DC unchecks AC in the same
            // container, so this handler runs for both directions.
            bool retain = false;

            // Whether a setting was ready to read is captured before ClearPowerSettingTextBoxes
            // disables the button. The lists are not rebuilt, so the next Get reads the same names
            // under the new AC or DC choice.
            if (btnGetSettings.Enabled)
            {
                retain = true;
            }

            ClearPowerSettingTextBoxes();

            if (retain)
            {
                btnGetSettings.Enabled = true;
            }
        }

        #endregion
    }
}
