namespace PowerManagementApplication
{
    partial class frmPowerManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabctrlPowerManagement = new System.Windows.Forms.TabControl();
            this.tabPageWindowsSecuirity = new System.Windows.Forms.TabPage();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbxOption = new System.Windows.Forms.GroupBox();
            this.cbxDisableWakeEvent = new System.Windows.Forms.CheckBox();
            this.gbxTimerSettings = new System.Windows.Forms.GroupBox();
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.tbxTimeSeconds = new System.Windows.Forms.TextBox();
            this.lblShutdownTime = new System.Windows.Forms.Label();
            this.cbxSetTimer = new System.Windows.Forms.CheckBox();
            this.cbxOptionForce = new System.Windows.Forms.CheckBox();
            this.lblSelectMode = new System.Windows.Forms.Label();
            this.cmbModes = new System.Windows.Forms.ComboBox();
            this.tabPagePowerSchemes = new System.Windows.Forms.TabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbxAvailablePowerSchemes = new System.Windows.Forms.ListBox();
            this.lblAvailablePowerSchemes = new System.Windows.Forms.Label();
            this.tbxActivePowerScheme = new System.Windows.Forms.TextBox();
            this.lblActivePowerScheme = new System.Windows.Forms.Label();
            this.tabPageBatteryStatus = new System.Windows.Forms.TabPage();
            this.lblBatteryLifePercentage = new System.Windows.Forms.Label();
            this.lblBatteryChargeState = new System.Windows.Forms.Label();
            this.progressBarBatteryLife = new System.Windows.Forms.ProgressBar();
            this.tbxBatteryLife = new System.Windows.Forms.TextBox();
            this.lblBatteryLife = new System.Windows.Forms.Label();
            this.tbxIsCharging = new System.Windows.Forms.TextBox();
            this.tbxBatteryChargeStatus = new System.Windows.Forms.TextBox();
            this.lblIsCharging = new System.Windows.Forms.Label();
            this.lblBatteryStatus = new System.Windows.Forms.Label();
            this.lblBatteryMessage = new System.Windows.Forms.Label();
            this.tabPagePowerSchemeValues = new System.Windows.Forms.TabPage();
            this.tbxSettingValue = new System.Windows.Forms.TextBox();
            this.lblSettingValue = new System.Windows.Forms.Label();
            this.tbxSelectedSetting = new System.Windows.Forms.TextBox();
            this.tbxSelectedSubGroup = new System.Windows.Forms.TextBox();
            this.tbxSelectedScheme = new System.Windows.Forms.TextBox();
            this.lblSelectedSetting = new System.Windows.Forms.Label();
            this.lblSelectedSubGroup = new System.Windows.Forms.Label();
            this.lblSelectedScheme = new System.Windows.Forms.Label();
            this.lblSetting = new System.Windows.Forms.Label();
            this.cmbSetting = new System.Windows.Forms.ComboBox();
            this.lblSubGroup = new System.Windows.Forms.Label();
            this.cmbSubGroup = new System.Windows.Forms.ComboBox();
            this.btnGetSettings = new System.Windows.Forms.Button();
            this.rdoDcSettings = new System.Windows.Forms.RadioButton();
            this.rdoAcSettings = new System.Windows.Forms.RadioButton();
            this.cmbSchemes = new System.Windows.Forms.ComboBox();
            this.lblSelectPowerScheme = new System.Windows.Forms.Label();
            this.btmClose = new System.Windows.Forms.Button();
            this.tmrRenderValues = new System.Windows.Forms.Timer(this.components);
            this.tabctrlPowerManagement.SuspendLayout();
            this.tabPageWindowsSecuirity.SuspendLayout();
            this.gbxOption.SuspendLayout();
            this.gbxTimerSettings.SuspendLayout();
            this.tabPagePowerSchemes.SuspendLayout();
            this.tabPageBatteryStatus.SuspendLayout();
            this.tabPagePowerSchemeValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlPowerManagement
            // 
            this.tabctrlPowerManagement.Controls.Add(this.tabPageWindowsSecuirity);
            this.tabctrlPowerManagement.Controls.Add(this.tabPagePowerSchemes);
            this.tabctrlPowerManagement.Controls.Add(this.tabPageBatteryStatus);
            this.tabctrlPowerManagement.Controls.Add(this.tabPagePowerSchemeValues);
            this.tabctrlPowerManagement.Location = new System.Drawing.Point(12, 12);
            this.tabctrlPowerManagement.Name = "tabctrlPowerManagement";
            this.tabctrlPowerManagement.SelectedIndex = 0;
            this.tabctrlPowerManagement.Size = new System.Drawing.Size(388, 415);
            this.tabctrlPowerManagement.TabIndex = 1;
            this.tabctrlPowerManagement.SelectedIndexChanged += new System.EventHandler(this.tabctrlPowerManagement_SelectedIndexChanged);
            // 
            // tabPageWindowsSecuirity
            // 
            this.tabPageWindowsSecuirity.Controls.Add(this.btnOk);
            this.tabPageWindowsSecuirity.Controls.Add(this.gbxOption);
            this.tabPageWindowsSecuirity.Controls.Add(this.lblSelectMode);
            this.tabPageWindowsSecuirity.Controls.Add(this.cmbModes);
            this.tabPageWindowsSecuirity.Location = new System.Drawing.Point(4, 22);
            this.tabPageWindowsSecuirity.Name = "tabPageWindowsSecuirity";
            this.tabPageWindowsSecuirity.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWindowsSecuirity.Size = new System.Drawing.Size(380, 389);
            this.tabPageWindowsSecuirity.TabIndex = 0;
            this.tabPageWindowsSecuirity.Text = "Windows Security";
            this.tabPageWindowsSecuirity.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(242, 349);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbxOption
            // 
            this.gbxOption.Controls.Add(this.cbxDisableWakeEvent);
            this.gbxOption.Controls.Add(this.gbxTimerSettings);
            this.gbxOption.Controls.Add(this.cbxSetTimer);
            this.gbxOption.Controls.Add(this.cbxOptionForce);
            this.gbxOption.Location = new System.Drawing.Point(18, 63);
            this.gbxOption.Name = "gbxOption";
            this.gbxOption.Size = new System.Drawing.Size(299, 270);
            this.gbxOption.TabIndex = 2;
            this.gbxOption.TabStop = false;
            this.gbxOption.Text = "Options";
            // 
            // cbxDisableWakeEvent
            // 
            this.cbxDisableWakeEvent.AutoSize = true;
            this.cbxDisableWakeEvent.Location = new System.Drawing.Point(17, 60);
            this.cbxDisableWakeEvent.Name = "cbxDisableWakeEvent";
            this.cbxDisableWakeEvent.Size = new System.Drawing.Size(120, 17);
            this.cbxDisableWakeEvent.TabIndex = 1;
            this.cbxDisableWakeEvent.Text = "&Disable wake event";
            this.cbxDisableWakeEvent.UseVisualStyleBackColor = true;
            // 
            // gbxTimerSettings
            // 
            this.gbxTimerSettings.Controls.Add(this.tbxMessage);
            this.gbxTimerSettings.Controls.Add(this.lblMessage);
            this.gbxTimerSettings.Controls.Add(this.lblSeconds);
            this.gbxTimerSettings.Controls.Add(this.tbxTimeSeconds);
            this.gbxTimerSettings.Controls.Add(this.lblShutdownTime);
            this.gbxTimerSettings.Location = new System.Drawing.Point(34, 127);
            this.gbxTimerSettings.Name = "gbxTimerSettings";
            this.gbxTimerSettings.Size = new System.Drawing.Size(232, 127);
            this.gbxTimerSettings.TabIndex = 3;
            this.gbxTimerSettings.TabStop = false;
            this.gbxTimerSettings.Text = "Timer Settings";
            this.gbxTimerSettings.EnabledChanged += new System.EventHandler(this.gbxTimerSettings_EnabledChanged);
            // 
            // tbxMessage
            // 
            this.tbxMessage.Location = new System.Drawing.Point(99, 69);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.Size = new System.Drawing.Size(117, 41);
            this.tbxMessage.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(8, 72);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "Message";
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(169, 31);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(53, 13);
            this.lblSeconds.TabIndex = 2;
            this.lblSeconds.Text = "second(s)";
            // 
            // tbxTimeSeconds
            // 
            this.tbxTimeSeconds.Location = new System.Drawing.Point(99, 28);
            this.tbxTimeSeconds.Name = "tbxTimeSeconds";
            this.tbxTimeSeconds.Size = new System.Drawing.Size(64, 20);
            this.tbxTimeSeconds.TabIndex = 1;
            // 
            // lblShutdownTime
            // 
            this.lblShutdownTime.AutoSize = true;
            this.lblShutdownTime.Location = new System.Drawing.Point(8, 31);
            this.lblShutdownTime.Name = "lblShutdownTime";
            this.lblShutdownTime.Size = new System.Drawing.Size(85, 13);
            this.lblShutdownTime.TabIndex = 0;
            this.lblShutdownTime.Text = "Shut Down After";
            // 
            // cbxSetTimer
            // 
            this.cbxSetTimer.AutoSize = true;
            this.cbxSetTimer.Location = new System.Drawing.Point(17, 95);
            this.cbxSetTimer.Name = "cbxSetTimer";
            this.cbxSetTimer.Size = new System.Drawing.Size(67, 17);
            this.cbxSetTimer.TabIndex = 2;
            this.cbxSetTimer.Text = "&Set timer";
            this.cbxSetTimer.UseVisualStyleBackColor = true;
            this.cbxSetTimer.CheckStateChanged += new System.EventHandler(this.cbxSetTimer_CheckStateChanged);
            // 
            // cbxOptionForce
            // 
            this.cbxOptionForce.AutoSize = true;
            this.cbxOptionForce.Location = new System.Drawing.Point(17, 28);
            this.cbxOptionForce.Name = "cbxOptionForce";
            this.cbxOptionForce.Size = new System.Drawing.Size(53, 17);
            this.cbxOptionForce.TabIndex = 0;
            this.cbxOptionForce.Text = "&Force";
            this.cbxOptionForce.UseVisualStyleBackColor = true;
            // 
            // lblSelectMode
            // 
            this.lblSelectMode.AutoSize = true;
            this.lblSelectMode.Location = new System.Drawing.Point(15, 30);
            this.lblSelectMode.Name = "lblSelectMode";
            this.lblSelectMode.Size = new System.Drawing.Size(67, 13);
            this.lblSelectMode.TabIndex = 1;
            this.lblSelectMode.Text = "Select Mode";
            // 
            // cmbModes
            // 
            this.cmbModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModes.FormattingEnabled = true;
            this.cmbModes.Items.AddRange(new object[] {
            "Lock Work Station",
            "Shut Down",
            "Restart",
            "Log Off",
            "Hibernate",
            "Power Off",
            "Stand By"});
            this.cmbModes.Location = new System.Drawing.Point(98, 27);
            this.cmbModes.Name = "cmbModes";
            this.cmbModes.Size = new System.Drawing.Size(219, 21);
            this.cmbModes.TabIndex = 1;
            this.cmbModes.SelectedIndexChanged += new System.EventHandler(this.cmbModes_SelectedIndexChanged);
            // 
            // tabPagePowerSchemes
            // 
            this.tabPagePowerSchemes.Controls.Add(this.btnDelete);
            this.tabPagePowerSchemes.Controls.Add(this.btnApply);
            this.tabPagePowerSchemes.Controls.Add(this.btnRefresh);
            this.tabPagePowerSchemes.Controls.Add(this.lbxAvailablePowerSchemes);
            this.tabPagePowerSchemes.Controls.Add(this.lblAvailablePowerSchemes);
            this.tabPagePowerSchemes.Controls.Add(this.tbxActivePowerScheme);
            this.tabPagePowerSchemes.Controls.Add(this.lblActivePowerScheme);
            this.tabPagePowerSchemes.Location = new System.Drawing.Point(4, 22);
            this.tabPagePowerSchemes.Name = "tabPagePowerSchemes";
            this.tabPagePowerSchemes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePowerSchemes.Size = new System.Drawing.Size(380, 389);
            this.tabPagePowerSchemes.TabIndex = 1;
            this.tabPagePowerSchemes.Text = "Power Schemes";
            this.tabPagePowerSchemes.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(214, 236);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(133, 236);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(52, 236);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbxAvailablePowerSchemes
            // 
            this.lbxAvailablePowerSchemes.FormattingEnabled = true;
            this.lbxAvailablePowerSchemes.Location = new System.Drawing.Point(161, 53);
            this.lbxAvailablePowerSchemes.Name = "lbxAvailablePowerSchemes";
            this.lbxAvailablePowerSchemes.Size = new System.Drawing.Size(128, 173);
            this.lbxAvailablePowerSchemes.TabIndex = 3;
            this.lbxAvailablePowerSchemes.SelectedIndexChanged += new System.EventHandler(this.lbxAvailablePowerSchemes_SelectedIndexChanged);
            // 
            // lblAvailablePowerSchemes
            // 
            this.lblAvailablePowerSchemes.AutoSize = true;
            this.lblAvailablePowerSchemes.Location = new System.Drawing.Point(16, 53);
            this.lblAvailablePowerSchemes.Name = "lblAvailablePowerSchemes";
            this.lblAvailablePowerSchemes.Size = new System.Drawing.Size(130, 13);
            this.lblAvailablePowerSchemes.TabIndex = 2;
            this.lblAvailablePowerSchemes.Text = "Available Power Schemes";
            // 
            // tbxActivePowerScheme
            // 
            this.tbxActivePowerScheme.Enabled = false;
            this.tbxActivePowerScheme.Location = new System.Drawing.Point(161, 16);
            this.tbxActivePowerScheme.Name = "tbxActivePowerScheme";
            this.tbxActivePowerScheme.Size = new System.Drawing.Size(128, 20);
            this.tbxActivePowerScheme.TabIndex = 1;
            // 
            // lblActivePowerScheme
            // 
            this.lblActivePowerScheme.AutoSize = true;
            this.lblActivePowerScheme.Location = new System.Drawing.Point(16, 19);
            this.lblActivePowerScheme.Name = "lblActivePowerScheme";
            this.lblActivePowerScheme.Size = new System.Drawing.Size(112, 13);
            this.lblActivePowerScheme.TabIndex = 0;
            this.lblActivePowerScheme.Text = "Active Power Scheme";
            // 
            // tabPageBatteryStatus
            // 
            this.tabPageBatteryStatus.Controls.Add(this.lblBatteryLifePercentage);
            this.tabPageBatteryStatus.Controls.Add(this.lblBatteryChargeState);
            this.tabPageBatteryStatus.Controls.Add(this.progressBarBatteryLife);
            this.tabPageBatteryStatus.Controls.Add(this.tbxBatteryLife);
            this.tabPageBatteryStatus.Controls.Add(this.lblBatteryLife);
            this.tabPageBatteryStatus.Controls.Add(this.tbxIsCharging);
            this.tabPageBatteryStatus.Controls.Add(this.tbxBatteryChargeStatus);
            this.tabPageBatteryStatus.Controls.Add(this.lblIsCharging);
            this.tabPageBatteryStatus.Controls.Add(this.lblBatteryStatus);
            this.tabPageBatteryStatus.Controls.Add(this.lblBatteryMessage);
            this.tabPageBatteryStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageBatteryStatus.Name = "tabPageBatteryStatus";
            this.tabPageBatteryStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBatteryStatus.Size = new System.Drawing.Size(380, 389);
            this.tabPageBatteryStatus.TabIndex = 2;
            this.tabPageBatteryStatus.Text = "Battery Status";
            this.tabPageBatteryStatus.UseVisualStyleBackColor = true;
            // 
            // lblBatteryLifePercentage
            // 
            this.lblBatteryLifePercentage.AutoSize = true;
            this.lblBatteryLifePercentage.Location = new System.Drawing.Point(295, 200);
            this.lblBatteryLifePercentage.Name = "lblBatteryLifePercentage";
            this.lblBatteryLifePercentage.Size = new System.Drawing.Size(0, 13);
            this.lblBatteryLifePercentage.TabIndex = 11;
            // 
            // lblBatteryChargeState
            // 
            this.lblBatteryChargeState.AutoSize = true;
            this.lblBatteryChargeState.Location = new System.Drawing.Point(24, 180);
            this.lblBatteryChargeState.Name = "lblBatteryChargeState";
            this.lblBatteryChargeState.Size = new System.Drawing.Size(105, 13);
            this.lblBatteryChargeState.TabIndex = 10;
            this.lblBatteryChargeState.Text = "Battery Charge State";
            this.lblBatteryChargeState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBarBatteryLife
            // 
            this.progressBarBatteryLife.Location = new System.Drawing.Point(27, 196);
            this.progressBarBatteryLife.Name = "progressBarBatteryLife";
            this.progressBarBatteryLife.Size = new System.Drawing.Size(261, 18);
            this.progressBarBatteryLife.TabIndex = 9;
            // 
            // tbxBatteryLife
            // 
            this.tbxBatteryLife.Enabled = false;
            this.tbxBatteryLife.Location = new System.Drawing.Point(155, 116);
            this.tbxBatteryLife.Name = "tbxBatteryLife";
            this.tbxBatteryLife.Size = new System.Drawing.Size(133, 20);
            this.tbxBatteryLife.TabIndex = 8;
            // 
            // lblBatteryLife
            // 
            this.lblBatteryLife.AutoSize = true;
            this.lblBatteryLife.Location = new System.Drawing.Point(24, 119);
            this.lblBatteryLife.Name = "lblBatteryLife";
            this.lblBatteryLife.Size = new System.Drawing.Size(60, 13);
            this.lblBatteryLife.TabIndex = 7;
            this.lblBatteryLife.Text = "Battery Life";
            // 
            // tbxIsCharging
            // 
            this.tbxIsCharging.Enabled = false;
            this.tbxIsCharging.Location = new System.Drawing.Point(155, 90);
            this.tbxIsCharging.Name = "tbxIsCharging";
            this.tbxIsCharging.Size = new System.Drawing.Size(133, 20);
            this.tbxIsCharging.TabIndex = 4;
            // 
            // tbxBatteryChargeStatus
            // 
            this.tbxBatteryChargeStatus.Enabled = false;
            this.tbxBatteryChargeStatus.Location = new System.Drawing.Point(155, 64);
            this.tbxBatteryChargeStatus.Name = "tbxBatteryChargeStatus";
            this.tbxBatteryChargeStatus.Size = new System.Drawing.Size(133, 20);
            this.tbxBatteryChargeStatus.TabIndex = 2;
            // 
            // lblIsCharging
            // 
            this.lblIsCharging.AutoSize = true;
            this.lblIsCharging.Location = new System.Drawing.Point(24, 93);
            this.lblIsCharging.Name = "lblIsCharging";
            this.lblIsCharging.Size = new System.Drawing.Size(60, 13);
            this.lblIsCharging.TabIndex = 3;
            this.lblIsCharging.Text = "Is Charging";
            // 
            // lblBatteryStatus
            // 
            this.lblBatteryStatus.AutoSize = true;
            this.lblBatteryStatus.Location = new System.Drawing.Point(24, 67);
            this.lblBatteryStatus.Name = "lblBatteryStatus";
            this.lblBatteryStatus.Size = new System.Drawing.Size(107, 13);
            this.lblBatteryStatus.TabIndex = 1;
            this.lblBatteryStatus.Text = "Battery ChargeStatus";
            // 
            // lblBatteryMessage
            // 
            this.lblBatteryMessage.AutoSize = true;
            this.lblBatteryMessage.Location = new System.Drawing.Point(24, 23);
            this.lblBatteryMessage.Name = "lblBatteryMessage";
            this.lblBatteryMessage.Size = new System.Drawing.Size(0, 13);
            this.lblBatteryMessage.TabIndex = 0;
            // 
            // tabPagePowerSchemeValues
            // 
            this.tabPagePowerSchemeValues.Controls.Add(this.tbxSettingValue);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSettingValue);
            this.tabPagePowerSchemeValues.Controls.Add(this.tbxSelectedSetting);
            this.tabPagePowerSchemeValues.Controls.Add(this.tbxSelectedSubGroup);
            this.tabPagePowerSchemeValues.Controls.Add(this.tbxSelectedScheme);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSelectedSetting);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSelectedSubGroup);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSelectedScheme);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSetting);
            this.tabPagePowerSchemeValues.Controls.Add(this.cmbSetting);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSubGroup);
            this.tabPagePowerSchemeValues.Controls.Add(this.cmbSubGroup);
            this.tabPagePowerSchemeValues.Controls.Add(this.btnGetSettings);
            this.tabPagePowerSchemeValues.Controls.Add(this.rdoDcSettings);
            this.tabPagePowerSchemeValues.Controls.Add(this.rdoAcSettings);
            this.tabPagePowerSchemeValues.Controls.Add(this.cmbSchemes);
            this.tabPagePowerSchemeValues.Controls.Add(this.lblSelectPowerScheme);
            this.tabPagePowerSchemeValues.Location = new System.Drawing.Point(4, 22);
            this.tabPagePowerSchemeValues.Name = "tabPagePowerSchemeValues";
            this.tabPagePowerSchemeValues.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePowerSchemeValues.Size = new System.Drawing.Size(380, 389);
            this.tabPagePowerSchemeValues.TabIndex = 3;
            this.tabPagePowerSchemeValues.Text = "Power Settings";
            this.tabPagePowerSchemeValues.UseVisualStyleBackColor = true;
            // 
            // tbxSettingValue
            // 
            this.tbxSettingValue.Location = new System.Drawing.Point(163, 313);
            this.tbxSettingValue.Name = "tbxSettingValue";
            this.tbxSettingValue.ReadOnly = true;
            this.tbxSettingValue.Size = new System.Drawing.Size(190, 20);
            this.tbxSettingValue.TabIndex = 18;
            // 
            // lblSettingValue
            // 
            this.lblSettingValue.AutoSize = true;
            this.lblSettingValue.Location = new System.Drawing.Point(16, 316);
            this.lblSettingValue.Name = "lblSettingValue";
            this.lblSettingValue.Size = new System.Drawing.Size(103, 13);
            this.lblSettingValue.TabIndex = 17;
            this.lblSettingValue.Text = "Power Setting Value";
            // 
            // tbxSelectedSetting
            // 
            this.tbxSelectedSetting.Location = new System.Drawing.Point(163, 284);
            this.tbxSelectedSetting.Name = "tbxSelectedSetting";
            this.tbxSelectedSetting.ReadOnly = true;
            this.tbxSelectedSetting.Size = new System.Drawing.Size(190, 20);
            this.tbxSelectedSetting.TabIndex = 16;
            // 
            // tbxSelectedSubGroup
            // 
            this.tbxSelectedSubGroup.Location = new System.Drawing.Point(163, 258);
            this.tbxSelectedSubGroup.Name = "tbxSelectedSubGroup";
            this.tbxSelectedSubGroup.ReadOnly = true;
            this.tbxSelectedSubGroup.Size = new System.Drawing.Size(190, 20);
            this.tbxSelectedSubGroup.TabIndex = 15;
            // 
            // tbxSelectedScheme
            // 
            this.tbxSelectedScheme.Location = new System.Drawing.Point(163, 232);
            this.tbxSelectedScheme.Name = "tbxSelectedScheme";
            this.tbxSelectedScheme.ReadOnly = true;
            this.tbxSelectedScheme.Size = new System.Drawing.Size(190, 20);
            this.tbxSelectedScheme.TabIndex = 14;
            // 
            // lblSelectedSetting
            // 
            this.lblSelectedSetting.AutoSize = true;
            this.lblSelectedSetting.Location = new System.Drawing.Point(16, 287);
            this.lblSelectedSetting.Name = "lblSelectedSetting";
            this.lblSelectedSetting.Size = new System.Drawing.Size(118, 13);
            this.lblSelectedSetting.TabIndex = 13;
            this.lblSelectedSetting.Text = "Selected Power Setting";
            // 
            // lblSelectedSubGroup
            // 
            this.lblSelectedSubGroup.AutoSize = true;
            this.lblSelectedSubGroup.Location = new System.Drawing.Point(16, 261);
            this.lblSelectedSubGroup.Name = "lblSelectedSubGroup";
            this.lblSelectedSubGroup.Size = new System.Drawing.Size(134, 13);
            this.lblSelectedSubGroup.TabIndex = 12;
            this.lblSelectedSubGroup.Text = "Selected Setting Subgroup";
            // 
            // lblSelectedScheme
            // 
            this.lblSelectedScheme.AutoSize = true;
            this.lblSelectedScheme.Location = new System.Drawing.Point(16, 235);
            this.lblSelectedScheme.Name = "lblSelectedScheme";
            this.lblSelectedScheme.Size = new System.Drawing.Size(124, 13);
            this.lblSelectedScheme.TabIndex = 11;
            this.lblSelectedScheme.Text = "Selected Power Scheme";
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Location = new System.Drawing.Point(16, 142);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(73, 13);
            this.lblSetting.TabIndex = 10;
            this.lblSetting.Text = "Power Setting";
            // 
            // cmbSetting
            // 
            this.cmbSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetting.FormattingEnabled = true;
            this.cmbSetting.Location = new System.Drawing.Point(163, 139);
            this.cmbSetting.Name = "cmbSetting";
            this.cmbSetting.Size = new System.Drawing.Size(190, 21);
            this.cmbSetting.TabIndex = 9;
            this.cmbSetting.SelectedIndexChanged += new System.EventHandler(this.cmbSetting_SelectedIndexChanged);
            // 
            // lblSubGroup
            // 
            this.lblSubGroup.AutoSize = true;
            this.lblSubGroup.Location = new System.Drawing.Point(16, 89);
            this.lblSubGroup.Name = "lblSubGroup";
            this.lblSubGroup.Size = new System.Drawing.Size(89, 13);
            this.lblSubGroup.TabIndex = 8;
            this.lblSubGroup.Text = "Setting Subgroup";
            // 
            // cmbSubGroup
            // 
            this.cmbSubGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubGroup.FormattingEnabled = true;
            this.cmbSubGroup.Location = new System.Drawing.Point(163, 89);
            this.cmbSubGroup.Name = "cmbSubGroup";
            this.cmbSubGroup.Size = new System.Drawing.Size(190, 21);
            this.cmbSubGroup.TabIndex = 7;
            this.cmbSubGroup.SelectedIndexChanged += new System.EventHandler(this.cmbSubGroup_SelectedIndexChanged);
            // 
            // btnGetSettings
            // 
            this.btnGetSettings.Location = new System.Drawing.Point(244, 184);
            this.btnGetSettings.Name = "btnGetSettings";
            this.btnGetSettings.Size = new System.Drawing.Size(109, 23);
            this.btnGetSettings.TabIndex = 6;
            this.btnGetSettings.Text = "&Get Setting Value";
            this.btnGetSettings.UseVisualStyleBackColor = true;
            this.btnGetSettings.Click += new System.EventHandler(this.btnGetSettings_Click);
            // 
            // rdoDcSettings
            // 
            this.rdoDcSettings.AutoSize = true;
            this.rdoDcSettings.Location = new System.Drawing.Point(145, 54);
            this.rdoDcSettings.Name = "rdoDcSettings";
            this.rdoDcSettings.Size = new System.Drawing.Size(121, 17);
            this.rdoDcSettings.TabIndex = 5;
            this.rdoDcSettings.TabStop = true;
            this.rdoDcSettings.Text = "&DC Related Settings";
            this.rdoDcSettings.UseVisualStyleBackColor = true;
            // 
            // rdoAcSettings
            // 
            this.rdoAcSettings.AutoSize = true;
            this.rdoAcSettings.Checked = true;
            this.rdoAcSettings.Location = new System.Drawing.Point(19, 54);
            this.rdoAcSettings.Name = "rdoAcSettings";
            this.rdoAcSettings.Size = new System.Drawing.Size(120, 17);
            this.rdoAcSettings.TabIndex = 4;
            this.rdoAcSettings.TabStop = true;
            this.rdoAcSettings.Text = "&AC Related Settings";
            this.rdoAcSettings.UseVisualStyleBackColor = true;
            this.rdoAcSettings.CheckedChanged += new System.EventHandler(this.rdoAcSettings_CheckedChanged);
            // 
            // cmbSchemes
            // 
            this.cmbSchemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchemes.FormattingEnabled = true;
            this.cmbSchemes.Location = new System.Drawing.Point(163, 17);
            this.cmbSchemes.Name = "cmbSchemes";
            this.cmbSchemes.Size = new System.Drawing.Size(190, 21);
            this.cmbSchemes.TabIndex = 3;
            this.cmbSchemes.SelectedIndexChanged += new System.EventHandler(this.cmbSchemes_SelectedIndexChanged);
            // 
            // lblSelectPowerScheme
            // 
            this.lblSelectPowerScheme.AutoSize = true;
            this.lblSelectPowerScheme.Location = new System.Drawing.Point(16, 20);
            this.lblSelectPowerScheme.Name = "lblSelectPowerScheme";
            this.lblSelectPowerScheme.Size = new System.Drawing.Size(112, 13);
            this.lblSelectPowerScheme.TabIndex = 2;
            this.lblSelectPowerScheme.Text = "Select Power Scheme";
            // 
            // btmClose
            // 
            this.btmClose.Location = new System.Drawing.Point(278, 433);
            this.btmClose.Name = "btmClose";
            this.btmClose.Size = new System.Drawing.Size(75, 23);
            this.btmClose.TabIndex = 1;
            this.btmClose.Text = "&Close";
            this.btmClose.UseVisualStyleBackColor = true;
            this.btmClose.Click += new System.EventHandler(this.btmClose_Click);
            // 
            // tmrRenderValues
            // 
            this.tmrRenderValues.Interval = 5000;
            this.tmrRenderValues.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmPowerManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(416, 473);
            this.Controls.Add(this.btmClose);
            this.Controls.Add(this.tabctrlPowerManagement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(376, 499);
            this.Name = "frmPowerManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Power Management - Coding4Fun";
            this.Load += new System.EventHandler(this.frmPowerManagement_Load);
            this.tabctrlPowerManagement.ResumeLayout(false);
            this.tabPageWindowsSecuirity.ResumeLayout(false);
            this.tabPageWindowsSecuirity.PerformLayout();
            this.gbxOption.ResumeLayout(false);
            this.gbxOption.PerformLayout();
            this.gbxTimerSettings.ResumeLayout(false);
            this.gbxTimerSettings.PerformLayout();
            this.tabPagePowerSchemes.ResumeLayout(false);
            this.tabPagePowerSchemes.PerformLayout();
            this.tabPageBatteryStatus.ResumeLayout(false);
            this.tabPageBatteryStatus.PerformLayout();
            this.tabPagePowerSchemeValues.ResumeLayout(false);
            this.tabPagePowerSchemeValues.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabctrlPowerManagement;
        private System.Windows.Forms.TabPage tabPageWindowsSecuirity;
        private System.Windows.Forms.TabPage tabPagePowerSchemes;
        private System.Windows.Forms.ComboBox cmbModes;
        private System.Windows.Forms.TabPage tabPageBatteryStatus;
        private System.Windows.Forms.Label lblSelectMode;
        private System.Windows.Forms.GroupBox gbxOption;
        private System.Windows.Forms.CheckBox cbxSetTimer;
        private System.Windows.Forms.CheckBox cbxOptionForce;
        private System.Windows.Forms.CheckBox cbxDisableWakeEvent;
        private System.Windows.Forms.GroupBox gbxTimerSettings;
        private System.Windows.Forms.Label lblShutdownTime;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.TextBox tbxTimeSeconds;
        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btmClose;
        private System.Windows.Forms.TextBox tbxActivePowerScheme;
        private System.Windows.Forms.Label lblActivePowerScheme;
        private System.Windows.Forms.Label lblAvailablePowerSchemes;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ListBox lbxAvailablePowerSchemes;
        private System.Windows.Forms.TextBox tbxIsCharging;
        private System.Windows.Forms.TextBox tbxBatteryChargeStatus;
        private System.Windows.Forms.Label lblIsCharging;
        private System.Windows.Forms.Label lblBatteryStatus;
        private System.Windows.Forms.Label lblBatteryMessage;
        private System.Windows.Forms.TextBox tbxBatteryLife;
        private System.Windows.Forms.Label lblBatteryLife;
        private System.Windows.Forms.ProgressBar progressBarBatteryLife;
        private System.Windows.Forms.Timer tmrRenderValues;
        private System.Windows.Forms.Label lblBatteryLifePercentage;
        private System.Windows.Forms.Label lblBatteryChargeState;
        private System.Windows.Forms.TabPage tabPagePowerSchemeValues;
        private System.Windows.Forms.Label lblSelectPowerScheme;
        private System.Windows.Forms.ComboBox cmbSchemes;
        private System.Windows.Forms.RadioButton rdoDcSettings;
        private System.Windows.Forms.RadioButton rdoAcSettings;
        private System.Windows.Forms.Button btnGetSettings;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.ComboBox cmbSetting;
        private System.Windows.Forms.Label lblSubGroup;
        private System.Windows.Forms.ComboBox cmbSubGroup;
        private System.Windows.Forms.TextBox tbxSettingValue;
        private System.Windows.Forms.Label lblSettingValue;
        private System.Windows.Forms.TextBox tbxSelectedSetting;
        private System.Windows.Forms.TextBox tbxSelectedSubGroup;
        private System.Windows.Forms.TextBox tbxSelectedScheme;
        private System.Windows.Forms.Label lblSelectedSetting;
        private System.Windows.Forms.Label lblSelectedSubGroup;
        private System.Windows.Forms.Label lblSelectedScheme;
    }
}
