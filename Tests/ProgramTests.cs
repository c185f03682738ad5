using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UPSIHIDConfig;
using UPSIHIDConfig.Controls;
using UpsiXXyyLibraryV2.Upsi_2406_1208;
using Xunit;

namespace UpsTests
{
    /// <summary>
    /// The configuration program's jobs against the stand-in, its window running as
    /// Program.Main runs it.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Starts the window on the port and waits until its first load of every tab is done.
        /// </summary>
        internal static RunningForm<MainForm> Start(string port, bool waitForLoad = true)
        {
            RunningForm<MainForm> app = new RunningForm<MainForm>(() => new MainForm(port));
            if (waitForLoad)
            {
                UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.Upsi_DataObjects data = app.Field<Upsi_2406_1208>("upsObjects").UpsiDataObj;
                StandIn.Wait(() => !app.On(f => app.Field<bool>("firstParameterSetLoad")) && data.DeviceInformation.BatteryName != string.Empty
                    && data.UpsParamter.MODBUS_Byte_Order.Max != 0 && data.EEPromBatteryData.BatteryCountersView.SoH != 0, "the first load");
                app.Do(f => { });
            }
            return app;
        }

        /// <summary>
        /// Runs a job on the program's window started on the port, and ends the program after.
        /// </summary>
        internal static void WithProgram(string port, Action<RunningForm<MainForm>> job) => WithProgram(port, true, job);

        internal static void WithProgram(string port, bool waitForLoad, Action<RunningForm<MainForm>> job)
        {
            RunningForm<MainForm> app = Start(port, waitForLoad);
            try
            {
                job(app);
            }
            finally
            {
                Close(app);
            }
        }

        /// <summary>
        /// Stops the timers and the polling and closes the port before the window, as ending the
        /// program does.
        /// </summary>
        internal static void Close(RunningForm<MainForm> app)
        {
            app.Do(f =>
            {
                foreach (FieldInfo timer in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(t => t.FieldType == typeof(Timer)))
                {
                    ((Timer)timer.GetValue(f)).Stop();
                }
                Upsi_2406_1208 ups = app.Field<Upsi_2406_1208>("upsObjects");
                ups.StopTransfer();
                ups.SerialPort.ClosePort();
            });
            app.Dispose();
        }

        internal static void Click<T>(RunningForm<T> app, string button) where T : Form
        {
            app.Do(f => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Control<Button>(button), new object[] { EventArgs.Empty }));
        }

        private static void SelectTab(RunningForm<MainForm> app, string page)
        {
            app.Do(f => app.Control<TabControl>("tabControlSettings").SelectedTab = app.Control<TabPage>(page));
            // Values that arrive while the tab switch delay runs are not taken for edits.
            StandIn.Wait(() => !app.On(f => app.Field<Timer>("TimerSwitchTabDelay").Enabled), "the tab switch delay");
        }

        [Fact]
        public void StartsDisconnectedAndReconnectsWhenTheDeviceComes()
        {
            WithProgram("COM41", false, app =>
            {
                app.WaitText("labelPortNameValue", "Disconnected!");
                Assert.Equal(Color.Coral, app.On(f => app.Control<Label>("labelPortNameValue").ForeColor));
                using (new StandIn("COM41"))
                {
                    app.WaitText("labelPortNameValue", "COM41");
                    app.WaitText("labelFeetDev", "UPSI-2406");
                    Assert.Equal(Color.DarkSlateGray, app.On(f => app.Control<Label>("labelPortNameValue").ForeColor));
                    app.WaitText("comboBoxRelayEvent", "Power Fail - NC");
                }
                // Another model's relay list still shows the device's relay event.
                using (new StandIn("COM41", "--name UPSI-1208R2 --fw 1.6"))
                {
                    app.WaitText("labelFeetFw", "1.6");
                    app.WaitText("comboBoxRelayEvent", "Power Fail - NC");
                }
            });
        }

        [Fact]
        public void LiveValuesAndStatusShow()
        {
            using (new StandIn("COM42"))
            {
                WithProgram("COM42", false, app =>
                {
                    app.WaitText("labelBatteryTemperatureValue", "25");
                    app.WaitText("lblInputVoltageValue", "24.00");
                    Assert.Equal("23.80", app.Text("lblOutputVoltageValue"));
                    Assert.Equal("1.20", app.Text("lblOutputCurrentValue"));
                    Assert.Equal("13.20", app.Text("labelBattVoltageValue"));
                    Assert.Equal("0.45", app.Text("labelBattCurrentValue"));
                    Assert.Equal("80", app.Text("labelSocValue"));
                    app.WaitText("labelRuntimeEmptyValue", "120");
                    Assert.Equal("30", app.Text("labelRuntimeFullValue"));
                    Assert.Equal("min.", app.Text("labelRuntimeFullUnit"));
                    Assert.Equal("Ready Cant Power Off (99)", app.Text("lblStatusMessage"));
                    LedBulb led = app.Control<LedBulb>("ledBulbStatus");
                    Assert.Equal(Color.LightGreen, app.On(f => led.Color));
                    Assert.True(app.On(f => led.On));
                });
            }
        }

        [Theory]
        [InlineData("COM43", "UPSI-2406", "2.5", 10, false, false, "min.")]
        [InlineData("COM44", "UPSI-1208R2", "1.6", 12, true, false, "min.")]
        [InlineData("COM45", "UPSI-2415", "1.2", 12, true, true, "sec.")]
        public void InfoTabAndOptionsFollowProductAndFirmware(string port, string product, string firmware, int relayEvents, bool modbusPanels, bool converterTemperature, string runtimeUnit)
        {
            string battery = runtimeUnit == "sec." ? "SUC-CAP" : "LFP-7Ah";
            using (new StandIn(port, $"--name {product} --fw {firmware} --battery {battery}"))
            {
                WithProgram(port, app =>
                {
                    SelectTab(app, "tabPage_Info");
                    app.WaitText("lblFirmwareVersion", firmware);
                    Assert.Equal(product, app.Text("labelDeviceNameValue"));
                    Assert.Equal("SN-000123", app.Text("labelSerialNumberValue"));
                    Assert.Equal("HW-1.3", app.Text("labelHwVersionValue"));
                    app.WaitText("labelCpuCoreValue", "38 °C");
                    Assert.Equal(firmware, app.Text("labelFeetFw"));
                    Assert.Equal(converterTemperature, app.On(f => app.Control<Panel>("panel_ConverterTemperature").Visible));
                    Assert.Equal(relayEvents, app.On(f => app.Control<ComboBox>("comboBoxRelayEvent").Items.Count));
                    SelectTab(app, "tabPageInterface");
                    Assert.Equal(modbusPanels, app.On(f => app.Control<Panel>("panel_DeviceAddress").Visible));
                    app.WaitText("labelRuntimeFullUnit", runtimeUnit);
                });
            }
        }

        [Fact]
        public void UpsTabEditIsSavedAndComesBackAfterRestart()
        {
            using (StandIn standIn = new StandIn("COM46"))
            {
                WithProgram("COM46", app =>
                {
                    app.WaitText("nupRestartDelayValue", "10");
                    Assert.False(app.On(f => app.Control<Button>("buttonSaveParameter").Visible));
                    app.Do(f => app.Control<NumericUpDown>("nupRestartDelayValue").Value = 42);
                    app.Do(f => app.Control<ComboBox>("comboBoxRelayEvent").SelectedIndex = 4);
                    Assert.True(app.On(f => app.Control<Button>("buttonSaveParameter").Visible));
                    Assert.True(app.On(f => app.Control<Panel>("panelBatteryLowThreshold").Enabled));
                    Click(app, "buttonSaveParameter");
                    StandIn.Wait(() => standIn.Count("parameter 0x04 = 42") == 1 && standIn.Count("parameter 0x09 = 4") == 1, "the saved values");
                });

                WithProgram("COM46", app =>
                {
                    app.WaitText("nupRestartDelayValue", "42");
                    Assert.Equal("Battery Low - NC", app.On(f => app.Control<ComboBox>("comboBoxRelayEvent").SelectedItem));
                });
            }
        }

        [Fact]
        public void ShutdownTabSocOptionsExcludeEachOtherAndAreSaved()
        {
            using (StandIn standIn = new StandIn("COM47"))
            {
                WithProgram("COM47", app =>
                {
                    SelectTab(app, "tabPage_Shutdown");
                    app.WaitText("nupShutdownTimeValue", "60");
                    Assert.True(app.On(f => app.Control<CheckBox>("chkShutdownSocEnable").Checked));
                    app.Do(f => app.Control<CheckBox>("chkPowerOffSocEnable").Checked = true);
                    Assert.False(app.On(f => app.Control<CheckBox>("chkShutdownSocEnable").Checked));
                    app.Do(f => app.Control<NumericUpDown>("nupShutdownTimeValue").Value = 120);
                    Assert.True(app.On(f => app.Control<Button>("buttonSaveParameter").Visible));
                    Click(app, "buttonSaveParameter");
                    StandIn.Wait(() => standIn.Count("parameter 0x0B = 10, enabled 1") == 1, "the saved values");
                    StandIn.Wait(() => standIn.Count("parameter 0x07 = 30, enabled 0") == 1, "parameter 0x07 = 30, enabled 0");
                    StandIn.Wait(() => standIn.Count("parameter 0x03 = 120, enabled 1") == 1, "parameter 0x03 = 120, enabled 1");
                });

                WithProgram("COM47", app =>
                {
                    SelectTab(app, "tabPage_Shutdown");
                    app.WaitText("nupShutdownTimeValue", "120");
                    Assert.True(app.On(f => app.Control<CheckBox>("chkPowerOffSocEnable").Checked));
                    Assert.False(app.On(f => app.Control<CheckBox>("chkShutdownSocEnable").Checked));
                });
            }
        }

        [Fact]
        public void BatteryTabShowsTheEepromRecord()
        {
            using (new StandIn("COM48"))
            {
                WithProgram("COM48", app =>
                {
                    SelectTab(app, "tabPage_Batterie");
                    app.WaitText("labelBatteryNameValue", "LFP 12V 7Ah");
                    Assert.Equal("BP-000815", app.Text("labelBatterySerialNumberValue"));
                    Assert.Equal("LFP", app.Text("labelBatteryChemistryValue"));
                    Assert.Equal("12800", app.Text("labelBatteryNominalVoltageValue"));
                    Assert.Equal("7000", app.Text("labelBatteryNominalCapacityValue"));
                    Assert.Equal("42", app.Text("labelBatteryNumOfCyclesValue"));
                    Assert.Equal("25", app.Text("labelBatteryAverageTemperatureValue"));
                    Assert.Equal("3 Days, 01:02 ", app.Text("labelBatteryOperatingTimeValue"));
                    Assert.Equal("97", app.Text("labelBatterySohValue"));
                });
            }
        }

        [Fact]
        public void InterfaceTabLoadsAndSavesPerModule()
        {
            using (StandIn standIn = new StandIn("COM49", "--name UPSI-2406R2 --fw 1.6 --module 2"))
            {
                WithProgram("COM49", app =>
                {
                    SelectTab(app, "tabPageInterface");
                    app.WaitText("labelInterfaceInstalledModule", "RS-232 (Serial Port)");
                    Assert.True(app.On(f => app.Control<Panel>("panel_Baudrate").Enabled));
                    Assert.False(app.On(f => app.Control<Panel>("panel_120Ohm").Enabled));
                    Assert.Equal("19200", app.Text("cbInterfaceBaudrateValue"));
                    app.Do(f => app.Control<ComboBox>("cbInterfaceBaudrateValue").SelectedIndex = 4);
                    app.Do(f => app.Control<CheckBox>("checkBoxInterfaceUsbMbProtocolValue").Checked = true);
                    Click(app, "buttonSaveParameter");
                    StandIn.Wait(() => standIn.Count("parameter 0x0D = 4") == 1 && standIn.Count("parameter 0x0C = 0, enabled 1") == 1, "the saved values");
                });
            }
        }

        [Fact]
        public void ResetParametersBringsTheStandardValuesBack()
        {
            using (StandIn standIn = new StandIn("COM50"))
            {
                WithProgram("COM50", app =>
                {
                    app.Do(f => app.Control<NumericUpDown>("nupRestartDelayValue").Value = 33);
                    Click(app, "buttonSaveParameter");
                    StandIn.Wait(() => standIn.Count("parameter 0x04 = 33") == 1, "the saved value");
                    Click(app, "btnResetParameter");
                    app.WaitText("nupRestartDelayValue", "10");
                    StandIn.Wait(() => standIn.Count("parameters reset") == 1, "parameters reset");
                    Assert.False(app.On(f => app.Control<Button>("buttonSaveParameter").Visible));
                });
            }
        }

        [Fact]
        public void ServiceButtonsReachTheDevice()
        {
            using (StandIn standIn = new StandIn("COM51"))
            {
                WithProgram("COM51", app =>
                {
                    Click(app, "btn_SetOutput");
                    Click(app, "btn_SetBatteryPresent");
                    app.WaitText("btn_SetOutput", "Disable");
                    app.WaitText("btn_SetBatteryPresent", "Disable");
                    Click(app, "btn_SetOutput");
                    app.WaitText("lblOutputVoltageValue", "0.00");
                    Click(app, "btn_SetSocVoltage");
                    app.WaitText("labelSocValue", "87");
                    Click(app, "btn_ResetAdcOffset");
                    StandIn.Wait(() => standIn.Count("adc_offset = 0") == 1 && standIn.Count("output = True") == 1, "the offset cleared and a restart");

                    LedBulb led = app.Control<LedBulb>("ledBulbStatus");
                    Click(app, "btn_GoIntoIsp");
                    app.WaitText("lblStatusMessage", "Jump to ISP (2)");
                    Assert.Equal(Color.Gold, app.On(f => led.Color));
                    Click(app, "btn_PowerOff");
                    app.WaitText("lblStatusMessage", "Power Off (25)");
                    Assert.Equal(Color.OrangeRed, app.On(f => led.Color));
                    Click(app, "btn_RestartSystem");
                    app.WaitText("lblStatusMessage", "Ready Cant Power Off (99)");
                });
            }
        }
    }
}
