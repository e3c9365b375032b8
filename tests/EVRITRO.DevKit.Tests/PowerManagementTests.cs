/*
 * Exercises frmPowerManagement and PowerManager against a per-test folder named by STANDIN_POWER,
 * which holds a schemes.txt and an empty power_supply directory. schemes.txt has one record per
 * line, with fields split by " | ": the active scheme, whether hibernate is on, then each scheme
 * followed by its subgroups and settings, where a setting line carries a name, a description and
 * two values. The form is built and shown only after the variable is set. Tests then drive its
 * private controls and handlers by reflection and read back calls.log, the scheme file or the
 * form.
 */
namespace EVRITRO.DevKit.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using EVRITRO.DevKit.PowerManagement;
    using PowerManagementApplication;
    using Xunit;

    [Collection("STANDIN_POWER")]
    public class PowerManagementTests : IDisposable
    {
        /// <summary>
        /// A GUID suffix gives each test its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "power-" + Guid.NewGuid().ToString("N"));
        private readonly frmPowerManagement form;

        public PowerManagementTests()
        {
            // power_supply starts empty; the battery test adds a battery directory under it.
            Directory.CreateDirectory(Path.Combine(this.folder, "power_supply"));
            // Home is active and hibernate is on; Home has Display with "Off after" 10 and 5,
            // Travel has Sleep with "Sleep after" 30 and 15, and the settings test reads 30 under
            // AC and 15 under DC.
            File.WriteAllLines(Path.Combine(this.folder, "schemes.txt"), new[]
            {
                "active | Home",
                "hibernate | on",
                "scheme | Home | home scheme",
                "subgroup | Display | display group",
                "setting | Off after | display off | 10 | 5",
                "scheme | Travel | travel scheme",
                "subgroup | Sleep | sleep group",
                "setting | Sleep after | sleep delay | 30 | 15",
            });
            // Must come before the form is built.
            Environment.SetEnvironmentVariable("STANDIN_POWER", this.folder);
            this.form = new frmPowerManagement();
            // Shown so that tab changes and handlers run on a live form.
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            Environment.SetEnvironmentVariable("STANDIN_POWER", null);
            Directory.Delete(this.folder, true);
        }

        private T Field<T>(string name)
        {
            // Reads a private field of the single form instance; a wrong name makes GetField
            // return null and the cast fail.
            return (T)typeof(frmPowerManagement).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.form);
        }

        private void Call(string name, params object[] args)
        {
            MethodInfo method = typeof(frmPowerManagement).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            // Any method with parameters is treated as an event handler and gets the form as
            // sender with EventArgs.Empty; parameterless ones such as Shutdown get no arguments.
            method.Invoke(this.form, method.GetParameters().Length == 0 ? null : new object[] { this.form, EventArgs.Empty });
        }

        private string[] Log()
        {
            string path = Path.Combine(this.folder, "calls.log");
            // Drops the first 20 characters of every line so only the call text is compared; a
            // missing log counts as no calls.
            return File.Exists(path) ? File.ReadAllLines(path).Select(line => line.Substring(20)).ToArray() : new string[0];
        }

        [Fact]
        public void EveryModeReachesTheLogWithItsOptions()
        {
            // Index 0 of cmbModes is logged as Lock, and each later index maps to the next line of
            // the expected log.
            Field<ComboBox>("cmbModes").SelectedIndex = 0;
            Call("btnOk_Click");

            // Shut Down with a timer; the confirmation dialog disables the form meanwhile, which
            // must not wipe the timer input.
            Field<ComboBox>("cmbModes").SelectedIndex = 1;
            Field<CheckBox>("cbxOptionForce").Checked = true;
            Field<CheckBox>("cbxSetTimer").CheckState = CheckState.Checked;
            Field<TextBox>("tbxTimeSeconds").Text = "30";
            Field<TextBox>("tbxMessage").Text = "Back soon";
            this.form.Enabled = false;
            this.form.Enabled = true;
            Assert.Equal("30", Field<TextBox>("tbxTimeSeconds").Text);
            // The log line carries force, the 30-second delay and the quoted message taken from
            // the controls.
            Call("Shutdown");

            Field<ComboBox>("cmbModes").SelectedIndex = 2;
            Call("Reboot");
            Field<ComboBox>("cmbModes").SelectedIndex = 3;
            Field<CheckBox>("cbxOptionForce").Checked = true;
            Call("LogOff");
            Field<ComboBox>("cmbModes").SelectedIndex = 4;
            Call("Hibernate");
            Field<ComboBox>("cmbModes").SelectedIndex = 5;
            Field<CheckBox>("cbxOptionForce").Checked = true;
            Call("PowerOff");
            Field<ComboBox>("cmbModes").SelectedIndex = 6;
            Field<CheckBox>("cbxDisableWakeEvent").Checked = true;
            Call("StandByComputer");
            // A direct call also logs, with the delay and message passed in.
            new PowerManager().RebootComputer("Updates", 5, false);

            Assert.Equal(new[]
            {
                "Lock",
                "Shutdown force=True delay=30 message=\"Back soon\"",
                "Reboot force=False",
                "LogOff force=True",
                "Hibernate force=False disableWakeEvent=False",
                "PowerOff force=True",
                "Standby force=False disableWakeEvent=True",
                "Reboot force=False delay=5 message=\"Updates\"",
            }, Log());
        }

        [Fact]
        public void RefusedCallsThrowAndReachNoLog()
        {
            string schemes = Path.Combine(this.folder, "schemes.txt");
            // Turning hibernate off in the file makes HibernateComputer refuse with
            // InvalidOperationException.
            File.WriteAllText(schemes, File.ReadAllText(schemes).Replace("hibernate | on", "hibernate | off"));
            Assert.Throws<InvalidOperationException>(() => new PowerManager().HibernateComputer(false));

            // With no folder configured, both an action and a scheme query throw
            // PowerManagerException.
            Environment.SetEnvironmentVariable("STANDIN_POWER", null);
            Assert.Throws<PowerManagerException>(() => new PowerManager().ShutdownComputer(true));
            Assert.Throws<PowerManagerException>(() => new PowerManager().GetActivePowerScheme());
            // None of the refused calls wrote a log line.
            Assert.Empty(Log());
        }

        [Fact]
        public void ApplyAndDeleteChangeTheSchemeFile()
        {
            PowerManager manager = new PowerManager();
            string schemes = Path.Combine(this.folder, "schemes.txt");

            // The active line in the file is rewritten, and the form's refresh then shows the new
            // scheme.
            manager.SetActivePowerScheme("Travel");
            Assert.Contains("active | Travel", File.ReadAllLines(schemes));
            Call("btnRefresh_Click");
            Assert.Equal("Travel", Field<TextBox>("tbxActivePowerScheme").Text);

            // The active scheme cannot be deleted.
            Assert.Throws<PowerManagerException>(() => manager.DeletePowerScheme("Travel"));
            // Deleting Home also drops its subgroup and setting lines, which leaves Travel as the
            // only scheme.
            manager.DeletePowerScheme("Home");
            Assert.DoesNotContain(File.ReadAllLines(schemes), line => line.Contains("Home") || line.Contains("Display"));
            Assert.Equal(new[] { "Travel" }, manager.GetAvailablePowerSchemes());

            // Empty and null names throw ArgumentNullException; an unknown name throws
            // ArgumentException.
            Assert.Throws<ArgumentNullException>(() => manager.SetActivePowerScheme(string.Empty));
            Assert.Throws<ArgumentNullException>(() => manager.DeletePowerScheme(null));
            Assert.Throws<ArgumentException>(() => manager.SetActivePowerScheme("Nowhere"));
        }

        [Fact]
        public void SettingsShowTheChosenSchemesAcAndDcValues()
        {
            // Selecting tab 3, the settings page, fills cmbSchemes with the scheme names in file
            // order.
            Field<TabControl>("tabctrlPowerManagement").SelectedIndex = 3;
            ComboBox schemes = Field<ComboBox>("cmbSchemes");
            Assert.Equal(new object[] { "Home", "Travel" }, schemes.Items.Cast<object>());

            // Travel is not the active scheme: its own subgroups are listed.
            schemes.SelectedIndex = 1;
            // Travel's own subgroup is listed even though Home is the active scheme.
            Assert.Equal(new object[] { "Sleep" }, Field<ComboBox>("cmbSubGroup").Items.Cast<object>());
            Field<ComboBox>("cmbSubGroup").SelectedIndex = 0;
            Field<ComboBox>("cmbSetting").SelectedIndex = 0;

            // AC is the default, so the first read shows 30.
            Call("btnGetSettings_Click");
            Assert.Equal("30", Field<TextBox>("tbxSettingValue").Text);
            // The descriptions from the file appear as tooltips on the selected scheme, subgroup
            // and setting boxes.
            Assert.Equal("sleep group", Field<ToolTip>("toolTip").GetToolTip(Field<TextBox>("tbxSelectedSubGroup")));
            Assert.Equal("travel scheme", Field<ToolTip>("toolTip").GetToolTip(Field<TextBox>("tbxSelectedScheme")));

            // Switching to DC shows the second value, 15.
            Field<RadioButton>("rdoDcSettings").Checked = true;
            Call("btnGetSettings_Click");
            Assert.Equal("15", Field<TextBox>("tbxSettingValue").Text);
            Assert.Equal("sleep delay", Field<ToolTip>("toolTip").GetToolTip(Field<TextBox>("tbxSelectedSetting")));
        }

        [Fact]
        public void BatteryStatusShowsAGivenBatteryAndNoneWithout()
        {
            // The battery folder holds one-line type, capacity and status files, each with a
            // trailing newline.
            string battery = Path.Combine(this.folder, "power_supply", "BAT0");
            Directory.CreateDirectory(battery);
            File.WriteAllText(Path.Combine(battery, "type"), "Battery\n");
            File.WriteAllText(Path.Combine(battery, "capacity"), "80\n");
            File.WriteAllText(Path.Combine(battery, "status"), "Charging\n");

            // Tab 2 shows the battery page: capacity 80 is reported as High, 80% and a progress
            // value of 80, and the status Charging as True.
            Field<TabControl>("tabctrlPowerManagement").SelectedIndex = 2;
            Assert.Equal("High", Field<TextBox>("tbxBatteryChargeStatus").Text);
            Assert.Equal("True", Field<TextBox>("tbxIsCharging").Text);
            Assert.Equal("80%", Field<TextBox>("tbxBatteryLife").Text);
            Assert.Equal(80, Field<ProgressBar>("progressBarBatteryLife").Value);
            Assert.Equal(string.Empty, Field<Label>("lblBatteryMessage").Text);

            Directory.Delete(battery, true);
            // The tick rereads the folder; with the battery gone the message appears and the life
            // box is cleared.
            Call("timer1_Tick");
            Assert.Equal("Battery not found.", Field<Label>("lblBatteryMessage").Text);
            Assert.Equal(string.Empty, Field<TextBox>("tbxBatteryLife").Text);
        }
    }
}
