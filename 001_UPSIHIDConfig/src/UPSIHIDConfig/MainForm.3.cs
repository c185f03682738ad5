/*
 * Keeps a serial connection to the UPS alive, turns tab switches into device read requests and
 * save prompts, and adapts labels, the status LED and option lists to what the device reports.
 * Timer_CheckConnection polls the port and, when it has closed, reconnects through
 * ConnectToDevice. After a reconnect, Timer_CheckFirstConnectionDelay walks all tabs once and then
 * clears firstParameterSetLoad, which until then silences the tab handlers' requests and prompts.
 * Edits to parameter controls show the save button through ParameterValues_Changed unless
 * Timer_CheckFirstConnectionDelay or TimerSwitchTabDelay is running, so values loaded in those
 * windows do not count as user edits. FirmwareVersionDifferences rebuilds the relay-event list and
 * the optional panels from the product name and firmware version whenever the firmware version
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using UPSIHIDConfig;
using UPSIHIDConfig.Controls;

using UpsiXXyyLibraryV2;
using UpsiXXyyLibraryV2.Upsi_2406_1208;
using BatteryProgrammer;

using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter;
using UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler;

namespace UPSIHIDConfig
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One-shot: stopping the timer ends the quiet period after a tab switch or parameter
        /// reset, because ParameterValues_Changed keeps the save button hidden only while this
        /// timer is enabled.
        /// </summary>
        private void TimerSwitchTabDelay_Tick(object sender, EventArgs e)
        {
            Timer tTmp = sender as Timer;
            tTmp?.Stop();
        }

        /// <summary>
        /// Only a FirmwareVersion change matters. The string is parsed into VersionFW first,
        /// because FirmwareVersionDifferences reads VersionFW, and then the relay list and panels
        /// are rebuilt. A null argument or any other property name does nothing.
        /// </summary>
        private void VersionFW_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.PropertyName == "FirmwareVersion")
                {
                    upsObjects.UpsiDataObj.DeviceInformation.VersionFW.SetVersionFromString
                        (upsObjects.UpsiDataObj.DeviceInformation.FirmwareVersion);
                    FirmwareVersionDifferences();
                }
            }
        }
        /// <summary>
        /// Ends the window opened in tabControlSettings_Click: after one tick the timer stops, and
        /// the service page is removed from the tab control if it is still there.
        /// </summary>
        private void Timer_ServiceTab_Tick(object sender, EventArgs e)
        {
            Timer tTmp = sender as Timer;
            tTmp?.Stop();
            if(tabControlSettings.TabPages.Contains(tabPage_Service))
            {
                tabControlSettings.TabPages.Remove(tabPage_Service);
            }
        }

        /// <summary>
        /// Runs once after a successful reconnect. The sender is cast and used without a null
        /// check, so this handler must only be wired to a Timer.
        /// </summary>
        private void Timer_CheckFirstConnectionDelay_Tick(object sender, EventArgs e)
        {
            Timer src = sender as Timer;
            src.Stop();

            // The current page is remembered here and selected again after the walk, so the user
            // ends up where they were.
            TabPage lastTab = tabControlSettings.SelectedTab;
            // Selects every page from last to first; with five tabs that is indices 4, 3, 2, 1, 0.
            // While firstParameterSetLoad is not yet cleared, the Selecting and Deselecting
            // handlers send no requests and show no save prompt. Any exception from SelectTab is
            // swallowed, so one failing page does not stop the walk.
            for (int i = tabControlSettings.TabCount; i > 0; i--)
            {
                try
                {
                    tabControlSettings.SelectTab(i - 1);
                    // This timer is already stopped, so if a page switch triggers
                    // ParameterValues_Changed, the save button could appear. Hiding it after each
                    // selection keeps the walk from leaving it visible.
                    buttonSaveParameter.Visible = false;
                }
                catch
                {
                }
            }
            // The flag is cleared only after the original page is back, so from here on tab
            // switches request data and offer to save.
            tabControlSettings.SelectTab(lastTab);
            firstParameterSetLoad = false;
        }

        /// <summary>
        /// Polling watchdog that does nothing while the port is open. Once the port is closed, the
        /// timer stops itself, data transfer is stopped and the device is marked disconnected
        /// before a reconnect is tried.
        /// </summary>
        private void Timer_CheckConnection_Tick(object sender, EventArgs e)
        {
            if(upsObjects.SerialPort.IsOpen == false)
            {
                Timer src = sender as Timer;
                src.Stop();

                upsObjects.StopTransfer();
                upsObjects.UpsiDataObj.DeviceInformation.IsConnected = false;
                // This text contains the "Disconnected" marker that labelPortNameValue_TextChanged
                // checks to colour the label and reset the error code.
                upsObjects.UpsiDataObj.DeviceInformation.SerialPort = "Disconnected!";
                buttonSaveParameter.Visible = false;
                // ConnectToDevice restarts this timer whether or not the port opened, so a failed
                // attempt is simply retried on a later tick.
                ConnectToDevice();
                if(upsObjects.SerialPort.IsOpen)
                {
                    // Only a successful reopen starts the walk through the tabs.
                    Timer_CheckFirstConnectionDelay.Start();
                }
            }
        }
        /// <summary>
        /// Opens the port named by PortName. Transfer starts only if the device then reports itself
        /// connected, but the connection watchdog is started either way, so a failed connect keeps
        /// being retried.
        /// </summary>
        private void ConnectToDevice()
        {
            upsObjects.ConnectVcom(PortName);
            if (upsObjects.UpsiDataObj.DeviceInformation.IsConnected)
            {
                upsObjects.StartTransfer();
            }
            Timer_CheckConnection.Start();
        }

        /// <summary>
        /// Copies Id, IsEnabled and Value into a transfer struct and sends it as one set-parameter
        /// command; no reply is awaited or checked here.
        /// </summary>
        private void SaveParameterToDevice(UpsParameterObj paraObj)
        {
            UpsParameterTransferStruct tmpUpsPara = new UpsParameterTransferStruct();
            tmpUpsPara.Id = paraObj.Id;
            tmpUpsPara.isEnabled = paraObj.IsEnabled;
            tmpUpsPara.Value = paraObj.Value;
            upsObjects.cmdHandler.Send_SetParamter(tmpUpsPara);
        }
        /// <summary>
        /// Maps a tab caption, upper-cased so that "Shutdown" matches "SHUTDOWN", to the parameters
        /// on that page and sends each one separately: four for UPS, five for SHUTDOWN and five for
        /// INTERFACE. Any other caption, such as BATTERY or INFO, sends nothing. The save button is
        /// hidden in every case, so an unmatched caption also clears the pending-change marker.
        /// </summary>
        private void SaveChangedParamters(string TabPageName)
        {
            switch(TabPageName.ToUpperInvariant())
            {
                case "UPS":
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Need_Cap_On_Start);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Relay_Event);                
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Battery_Low_Threshold);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Restart_Delay);
                    break;
                    
                case "SHUTDOWN":
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Shutdown_Delay);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Shutdown_SOC);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.PowerOff_SOC);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.PowerOff_Delay);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.Load_Sensor);
                    break;

                case "INTERFACE":
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.USB_ProtocolMode);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.USART_Baudrate);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.MODBUS_Address);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.MODBUS_Termination);
                    this.SaveParameterToDevice(upsObjects.UpsiDataObj.UpsParamter.MODBUS_Byte_Order);
                    break;
            }
            buttonSaveParameter.Visible = false;
        }

        private void lblBattCurrentValueBlanking(object sender, EventArgs e)
        {
        }

        private void lblRuntimeToEmptyValue_TextChanged(object sender, EventArgs e)
        {
            // Writing "---" raises this handler again; since "---" matches none of the three
            // tests, the second pass leaves the text alone.
            Label srcLabel = (Label)sender;
            // replace errors 
            if (srcLabel.Text == "65535" || srcLabel.Text == "0" || srcLabel.Text == String.Empty)
            {
                srcLabel.Text = "---";
            }
        }

        /// <summary>
        /// Readings below 8 are shown as "---": for example "7.9" is blanked and "12.3" stays. The
        /// early return ends the re-entrant call after "---" is written. Text that Double.Parse
        /// rejects under the current culture stays as it is, because the exception is swallowed.
        /// </summary>
        private void lblInputVoltageValue_TextChanged(object sender, EventArgs e)
        {
            Label srcLabel = (Label)sender;
            if(srcLabel.Text == "---" || srcLabel.Text == String.Empty)
            {
                return;
            }
            try
            {
                if (Double.Parse(srcLabel.Text) < 8) { srcLabel.Text = "---"; }
            }
            catch
            {
                // Do nothing!
            }
        }
        /// <summary>
        /// Picks the unit shown after both runtime values from the pack label, ignoring case. Text
        /// containing "SUC" gives seconds, text containing "NONE" gives no unit, and anything else,
        /// including an empty label, gives minutes. "SUC" is tested first, so text with both
        /// substrings gets seconds.
        /// </summary>
        private void lblBatteryPackValue_TextChanged(object sender, EventArgs e)
        {
            Label srcLabel = (Label)sender;
            if (srcLabel.Text.ToUpper().Contains("SUC"))
            {
                this.labelRuntimeFullUnit.Text = this.labelRuntimeEmptyUnit.Text = "sec.";
            }
            else if (srcLabel.Text.ToUpper().Contains("NONE"))
            {
                this.labelRuntimeFullUnit.Text = this.labelRuntimeEmptyUnit.Text = String.Empty;
            }
            else
            {
                this.labelRuntimeFullUnit.Text = this.labelRuntimeEmptyUnit.Text = "min.";
            }

        }

        /// <summary>
        /// Opens a firmware update window, keeping one instance of each kind. Exactly Ctrl+Shift,
        /// with no other modifier, opens the production form; any other combination opens the
        /// normal one. A form is created only when its field is null or the earlier form has been
        /// disposed; otherwise Activate just brings the existing one forward.
        /// </summary>
        private void labelFirmware_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                if (this.fwFormProduction == null)
                {
                    this.fwFormProduction = new FormFirmwareUpdateProduction(this.upsObjects);
                    // Show(this) makes the main form the owner of the update window.
                    this.fwFormProduction.Show(this);
                }
                else
                {
                    if (this.fwFormProduction.IsDisposed)
                    {
                        this.fwFormProduction = new FormFirmwareUpdateProduction(this.upsObjects);
                        this.fwFormProduction.Show(this);
                    }
                }
                this.fwFormProduction.Activate();
            }
            else
            {
                if(this.fwFormNormal == null)
                {
                    this.fwFormNormal = new FormFirmwareUpdate(this.upsObjects);
                    this.fwFormNormal.Show(this);
                }
                else
                {
                    if(this.fwFormNormal.IsDisposed)
                    {
                        this.fwFormNormal = new FormFirmwareUpdate(this.upsObjects);
                        this.fwFormNormal.Show(this);
                    }
                }
                this.fwFormNormal.Activate();
            }
        }
        /// <summary>
        /// Any text containing "Disconnected" turns the label coral and sets UpsErrorCode to 0,
        /// which lblStatusMessage_TextChanged maps to a dark LED the next time it runs. Any other
        /// text is shown in dark slate grey.
        /// </summary>
        private void labelPortNameValue_TextChanged(object sender, EventArgs e)
        {
            Label tmpSender = sender as Label;
            if (tmpSender.Text.Contains("Disconnected"))
            {
                tmpSender.ForeColor = Color.Coral;
                upsObjects.UpsiDataObj.DeviceInformation.UpsErrorCode = 0;
            }
            else
            {
                tmpSender.ForeColor = Color.DarkSlateGray;
            }
        }
        private void LabelMouseEnter_Underline(object sender, EventArgs e)
        {
            Label tmpSender = sender as Label;
            // Font is immutable, so a new Font with the same family and size is built. OR-ing in
            // the flag keeps the existing styles; for example, Bold becomes Bold|Underline.
            FontStyle eFontStyle = tmpSender.Font.Style;
            eFontStyle |= FontStyle.Underline;
            tmpSender.Cursor = Cursors.Hand;
            tmpSender.Font = new Font(tmpSender.Font.FontFamily, tmpSender.Font.Size, eFontStyle);
        }

        private void LabelMouseLeave_DeUnderline(object sender, EventArgs e)
        {
            Label tmpSender = sender as Label;
            FontStyle eFontStyle = tmpSender.Font.Style;
            tmpSender.Cursor = Cursors.Default;
            // AND with the complement clears only Underline, so Bold|Underline returns to Bold,
            // undoing LabelMouseEnter_Underline.
            eFontStyle &= ~FontStyle.Underline;
            tmpSender.Font = new Font(tmpSender.Font.FontFamily, tmpSender.Font.Size, eFontStyle);
        }

        /// <summary>
        /// Only a click with exactly Ctrl+Shift+Alt does anything. As with the firmware forms, one
        /// battery data window is reused until it is disposed, but this one is shown without an
        /// owner.
        /// </summary>
        private void labelConnectedPack_Click(object sender, EventArgs e)
        {
            if(ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt))
            {
                if (this.formBatteryData == null)
                {
                    this.formBatteryData = new FormBatteryData(this.upsObjects, true);
                    this.formBatteryData.Show();
                }
                else
                {
                    if (this.formBatteryData.IsDisposed)
                    {
                        this.formBatteryData = new FormBatteryData(this.upsObjects, true);
                        this.formBatteryData.Show();
                    }
                }
                this.formBatteryData.Activate();
            }
        }

        /// <summary>
        /// Shared by both SOC check boxes, told apart by Name, and keeps them mutually exclusive.
        /// Checking one clears the other; that re-enters this handler with Checked false, which
        /// skips to the enable logic. The outer call then reports a parameter change. Unchecking a
        /// box does not call ParameterValues_Changed itself.
        /// </summary>
        private void chkShutdownPowerSocEnable_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox srcChkBox = (CheckBox)sender;
            // Check for Shutdown_SOC or PowerOff_SOC!
            if(srcChkBox.Checked)
            {
                switch(srcChkBox.Name)
                {
                    case "chkShutdownSocEnable":
                        this.chkPowerOffSocEnable.Checked = false;
                        break;
                    case "chkPowerOffSocEnable":
                        this.chkShutdownSocEnable.Checked = false;
                        break;
                }
                this.ParameterValues_Changed(this, EventArgs.Empty);
            }

            // With neither box checked, both are enabled again. Example: checking
            // chkPowerOffSocEnable while chkShutdownSocEnable is set leaves only the power-off box
            // checked and nupShutdownSocValue enabled. Unchecking it afterwards leaves both boxes
            // clear and the value box disabled.
            if(this.chkShutdownSocEnable.Checked == false && this.chkPowerOffSocEnable.Checked == false)
            {
                this.chkShutdownSocEnable.Enabled = true;
                this.chkPowerOffSocEnable.Enabled = true;
            }

            // Enable / Disable Battery Low Threshold Value
            if (chkShutdownSocEnable.Checked || chkPowerOffSocEnable.Checked)
            {
                nupShutdownSocValue.Enabled = true;
            }
            else
            {
                nupShutdownSocValue.Enabled = false;
            }
        }
        /// <summary>
        /// Drives the status LED from UpsErrorCode, not from the label text; the text change only
        /// signals a refresh. Most codes set a colour and Blink(500), while code 12 uses
        /// Blink(125), a quarter of that value. Code 99 holds the LED steadily on in green, and 0
        /// and every unlisted code stop blinking and switch it off.
        /// </summary>
        private void lblStatusMessage_TextChanged(object sender, EventArgs e)
        {
            switch (upsObjects.UpsiDataObj.DeviceInformation.UpsErrorCode)
            {
                case 0:
                    // Blink(0) comes before the On assignment here and in cases 99 and default, so
                    // the steady state is set last.
                    ledBulbStatus.Blink(0);
                    ledBulbStatus.On = false;
                    break;
                case 1:
                    ledBulbStatus.Color = Color.SkyBlue;
                    ledBulbStatus.Blink(500);
                    // Connected
                    break;
                case 2:
                    ledBulbStatus.Color = Color.Gold;
                    ledBulbStatus.Blink(500);
                    // Jump to ISP
                    break;
                case 3:
                    ledBulbStatus.Color = Color.Gold;
                    ledBulbStatus.Blink(500);
                    // Jump to App
                    break;
                case 4:
                    ledBulbStatus.Color = Color.Gold;
                    ledBulbStatus.Blink(500);
                    // 1st Ctrl Conn. Delay
                    break;
                case 11:
                    ledBulbStatus.Color = Color.LightGreen;
                    ledBulbStatus.Blink(500);
                    // 1st Ctrl Conn. Delay
                    break;
                case 12:
                    ledBulbStatus.Color = Color.OrangeRed;
                    ledBulbStatus.Blink(125);
                    // 1st Connect
                    break;
                case 21:
                    ledBulbStatus.Color = Color.Orange;
                    ledBulbStatus.Blink(500);
                    //Shortly (wait time)
                    break;
                case 22:
                    ledBulbStatus.Color = Color.OrangeRed;
                    ledBulbStatus.Blink(500);
                    //OFF
                    break;
                case 23:
                    ledBulbStatus.Color = Color.OrangeRed;
                    ledBulbStatus.Blink(500);
                    //ON
                    break;
                case 24:
                    ledBulbStatus.Color = Color.OrangeRed;
                    ledBulbStatus.Blink(500);
                    // Shut down prepearation
                    break;
                case 25:
                    ledBulbStatus.Color = Color.OrangeRed;
                    ledBulbStatus.Blink(500);
                    // Power Off
                    break;
                case 99:
                    ledBulbStatus.Color = Color.LightGreen;
                    ledBulbStatus.Blink(0);
                    ledBulbStatus.On = true;
                    // Ready Cant Power Off
                    break;
                default:
                    ledBulbStatus.Blink(0);
                    ledBulbStatus.On = false;
                    break;
            }
        }
        /// <summary>
        /// Requests fresh device data for the page being entered, keyed on its upper-cased caption.
        /// UPS and SHUTDOWN both ask for the full parameter set, BATTERY reads battery data from
        /// EEPROM, and INFO reads device information. Nothing is sent while firstParameterSetLoad
        /// is set, and the selection is never cancelled.
        /// </summary>
        private void tabControlSettings_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if(this.firstParameterSetLoad == false)
            {              
                switch (e.TabPage.Text.ToUpperInvariant())
                {
                    case "UPS":
                        this.upsObjects.cmdHandler.Send_GetUpsParameters();
                        break;
                    case "SHUTDOWN":
                        this.upsObjects.cmdHandler.Send_GetUpsParameters();
                        break;
                    case "BATTERY":
                        this.upsObjects.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM();
                        break;
                    case "INTERFACE":
                        // INTERFACE first asks whether a Modbus module is installed and then
                        // requests the parameter set, like UPS and SHUTDOWN.
                        this.upsObjects.cmdHandler.
                           Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                            (byte)UpsServiceCommands.CMD_UPS_GET_MODBUS_INSTALLED);//0x27
                        this.upsObjects.cmdHandler.Send_GetUpsParameters();

                        break;
                    case "INFO":
                        this.upsObjects.cmdHandler.Send_GetDeviceInformations();
                        break;              
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Here e.TabPage is the page being left, so a confirmed save sends that page's parameters,
        /// not those of the page being entered. The whole handler is skipped while
        /// firstParameterSetLoad is set.
        /// </summary>
        private void tabControlSettings_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage != null)
            {
                if (this.firstParameterSetLoad == false)
                {
                    if (buttonSaveParameter.Visible)
                    {
                        if (MessageBox.Show("Parameter values have changed!\nDo you want to save it?",
                            "UPSGen2 - Save Parameter", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                             == DialogResult.Yes)
                        {
                            this.SaveChangedParamters(e.TabPage.Text);
                        }
                    }
                    // The button is hidden whatever the answer. TimerSwitchTabDelay is started so
                    // that control changes after the switch do not show the button again until the
                    // timer ticks.
                    this.buttonSaveParameter.Visible = false;
                    this.TimerSwitchTabDelay.Start();
                }
            }
        }

        /// <summary>
        /// Common handler for parameter edits; nothing happens while the relay-event box has no
        /// selection. The battery-low threshold panel is enabled only for entries whose text
        /// contains "LOW" in any case, such as "Battery Low - NC" or "Battery Defect &amp; Low -
        /// NO", and disabled for "Power Fail - NO".
        /// </summary>
        private void ParameterValues_Changed(object sender, EventArgs e)
        {
            if (this.comboBoxRelayEvent.SelectedItem != null)
            {
                if (this.comboBoxRelayEvent.SelectedItem.ToString().ToUpper().Contains("LOW"))
                {
                    this.panelBatteryLowThreshold.Enabled = true;
                }
                else
                {
                    this.panelBatteryLowThreshold.Enabled = false;
                }
                // While either delay timer runs, the change is treated as data from the device
                // rather than a user edit, so the save button stays hidden.
                if(this.Timer_CheckFirstConnectionDelay.Enabled || this.TimerSwitchTabDelay.Enabled)
                {
                    this.buttonSaveParameter.Visible = false;
                }
                else
                {
                    this.buttonSaveParameter.Visible = true;
                }
            }
        }

        /// <summary>
        /// Saves the page currently shown, using the same caption mapping as the prompt on tab
        /// change.
        /// </summary>
        private void buttonSaveParameter_Click(object sender, EventArgs e)
        {
            SaveChangedParamters(this.tabControlSettings.SelectedTab.Text);
        }

        /// <summary>
        /// Asks the device to restore its standard parameters. TimerSwitchTabDelay is started so
        /// that control changes during the delay do not show the save button.
        /// </summary>
        private void btnResetParameter_Click(object sender, EventArgs e)
        {
            this.upsObjects.cmdHandler.Send_SetStandardParameter();
            this.TimerSwitchTabDelay.Start();
        }

        /// <summary>
        /// Enables the interface panels that fit the installed module, matched on the exact label
        /// text. RS-485 enables all of them, RS-232 only the baud rate, and Digital IO or any other
        /// text none.
        /// </summary>
        private void labelInterfaceInstalledModule_TextChanged(object sender, EventArgs e)
        {
            Label tmpLabel = (Label)sender;
            switch (tmpLabel.Text)
            {
                case "RS-485 (Modbus)":
                    this.panel_Baudrate.Enabled = true;
                    this.panel_120Ohm.Enabled = true;
                    this.panel_ByteOrder.Enabled = true;
                    this.panel_ByteOrder.Enabled = true;
                    this.panel_DeviceAddress.Enabled = true;
                    break;
                case "RS-232 (Serial Port)":
                    this.panel_Baudrate.Enabled = true;
                    this.panel_120Ohm.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_DeviceAddress.Enabled = false;
                    break;
                case "Digital IO":
                    this.panel_Baudrate.Enabled = false;
                    this.panel_120Ohm.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_DeviceAddress.Enabled = false;
                    break;
                default:
                    this.panel_Baudrate.Enabled = false;
                    this.panel_120Ohm.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_ByteOrder.Enabled = false;
                    this.panel_DeviceAddress.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Dispatches the service page buttons by control Name; senders that are not Buttons, and
        /// unknown names, are ignored. The two toggle buttons decide by their own caption: text
        /// containing "Disable" sends false, anything else sends true.
        /// </summary>
        private void btn_ServiceButton_Click(object sender, EventArgs e)
        {
            if (sender is Button btnSender)
            {
                switch(btnSender.Name)
                {
                    case "btn_SetOutput":
                        if(btnSender.Text.Contains("Disable"))
                        {
                            this.upsObjects.cmdHandler.SendUpsOutput_Cmd(false);
                        }
                        else
                        {
                            this.upsObjects.cmdHandler.SendUpsOutput_Cmd(true);

                        }
                        break;
                    case "btn_SetBatteryPresent":
                        if(btnSender.Text.Contains("Disable"))
                        {
                            this.upsObjects.cmdHandler.SendBatteryA_Cmd(false);
                        }
                        else
                        {
                            this.upsObjects.cmdHandler.SendBatteryA_Cmd(true);
                        }
                        break;
                    case "btn_ResetAdcOffset":
                        // The ADC offset is cleared first and the system is restarted second, in
                        // that order.
                        this.upsObjects.cmdHandler.
                            Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                            (byte)UpsServiceCommands.CMD_UPS_CLR_ADC_OFFSET);
                        this.upsObjects.cmdHandler.
                           Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                           (byte)UpsServiceCommands.CMD_UPS_RESTART_SYSTEM);
                        break;
                    case "btn_SetSocVoltage":
                        this.upsObjects.cmdHandler.
                            Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                            (byte)UpsServiceCommands.CMD_UPS_READ_SOC_NOW);
                        break;
                    case "btn_GoIntoIsp":
                        this.upsObjects.cmdHandler.
                            Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                            (byte)UpsServiceCommands.CMD_UPS_FW_UPDATE);
                        break;
                    case "btn_RestartSystem":
                        this.upsObjects.cmdHandler.
                           Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService,
                           (byte)UpsServiceCommands.CMD_UPS_RESTART_SYSTEM);
                        break;
                    case "btn_PowerOff":
                        // Power-off goes through the Cmd_UpsIndex command group, unlike the other
                        // service buttons, which use Cmd_UpsService.
                        this.upsObjects.cmdHandler.
                          Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex,
                          (byte)UpsCommands.CMD_UPS_SET_POWER_OFF);
                        break;
                }
            }
        }

        /// <summary>
        /// A click on the tab control with exactly Ctrl+Shift+Alt adds the service page if it is
        /// missing and selects it. It also starts Timer_ServiceTab, whose tick removes the page
        /// again after 15000 ms.
        /// </summary>
        private void tabControlSettings_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == (Keys.Shift | Keys.Control | Keys.Alt))
            {
                Timer_ServiceTab.Interval = 15000;
                Timer_ServiceTab.Start();
                if (this.tabControlSettings.TabPages.Contains(tabPage_Service) == false)
                {
                    tabControlSettings.TabPages.Add(tabPage_Service);
                }
                if (this.tabControlSettings.TabPages.Contains(tabPage_Service))
                {
                    this.tabControlSettings.SelectTab(tabPage_Service);
                }
            }
        }
        /// <summary>
        /// Rebuilds the relay-event list and the visibility of optional panels from the product
        /// name and firmware version. The list always starts with the same seven entries, the first
        /// one empty; later branches only append, so existing positions never shift. Product names
        /// are tested by substring in this order: plain UPSI-1208/2406, their R2 variants,
        /// UPSI-2412, UPSI-2415, then anything else.
        /// </summary>
        private void FirmwareVersionDifferences()
        {
            UpsiXXyyLibraryV2.Version tmpFwVersion = upsObjects.UpsiDataObj.DeviceInformation.VersionFW;

            this.comboBoxRelayEvent.Items.Clear();
            // The combo box is bound through SelectedIndex, so each entry's position is the bound
            // value, and entry order matters.
            this.comboBoxRelayEvent.Items.AddRange(new object[] {"",
                                            "Power Fail - NC",
                                            "Power Fail - NO",
                                            "Shutdown Impuls",
                                            "Battery Low - NC",
                                            "Battery Defect - NC",
                                            "Battery Defect & Low - NC"});


            // Plain UPSI-1208 and UPSI-2406 without "R2"; the R2 models take the branch below.
            if ((this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-1208") &&
                    !(this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("R2"))) ||
                (this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-2406") &&
                    !(this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("R2"))))
            {
                // Starts from the reduced layout; only firmware 2.4 to 2.9 shows the status table
                // and the power-off SOC box again. For example, "UPSI-2406" with firmware 2.6 ends
                // with ten relay entries, while 2.3 or 3.0 keeps seven entries and the reduced
                // layout.
                this.tableLayoutUpsStatus.Visible = false;
                this.chkPowerOffSocEnable.Visible = false;
                this.panel_DeviceAddress.Visible = false;
                this.panel_ByteOrder.Visible = false;
                this.panel_120Ohm.Visible = false;
                this.panel_UsbModbus.Visible = false;
                this.panel_ConverterTemperature.Visible = false;
                this.panel_Baudrate.Enabled = false;

                switch (tmpFwVersion.Major)
                {
                    case 2:
                        {                            
                            switch (tmpFwVersion.Minor)
                            {
                                case 4:
                                    this.tableLayoutUpsStatus.Visible = true;
                                    this.chkPowerOffSocEnable.Visible = true;
                                    break;
                                case 5:
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                    this.comboBoxRelayEvent.Items.AddRange(new object[] {   "Battery Low - NO",
                                                                                "Battery Defect - NO",
                                                                                "Battery Defect & Low - NO"});
                                    this.tableLayoutUpsStatus.Visible = true;
                                    this.chkPowerOffSocEnable.Visible = true;
                                    break;
                            }
                        }
                        break;
                }
            }
            else if(this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-1208R2") ||
                this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-2406R2"))
            {
                // R2 models always get the three NO variants, giving ten entries. Firmware 1.5 to
                // 1.9 adds the two "any fail" entries, giving twelve; major 0, minor 0 to 4 and
                // any other version add nothing more.
                this.tableLayoutUpsStatus.Visible = true;
                this.chkPowerOffSocEnable.Visible = true;
                this.panel_DeviceAddress.Visible = true;
                this.panel_ByteOrder.Visible = true;
                this.panel_120Ohm.Visible = true;
                this.panel_UsbModbus.Visible = true;
                this.panel_ConverterTemperature.Visible = false;

                this.comboBoxRelayEvent.Items.AddRange(new object[] {   "Battery Low - NO",
                                                                        "Battery Defect - NO",
                                                                        "Battery Defect & Low - NO"});
                switch (tmpFwVersion.Major)
                {
                    case 0: break;
                    case 1:
                        switch (tmpFwVersion.Minor)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                                break;

                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                                this.comboBoxRelayEvent.Items.AddRange(new object[] {   "any fail - NC",
                                                                   "any fail - NO"});
                                break;
                        }
                        break;
                }
            }
            else if(this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-2412"))
            {
                // UPSI-2412 follows the same version rules as the plain models, except that the
                // Enabled state of panel_Baudrate is left unchanged here.
                this.tableLayoutUpsStatus.Visible = false;
                this.chkPowerOffSocEnable.Visible = false;
                this.panel_DeviceAddress.Visible = false;
                this.panel_ByteOrder.Visible = false;
                this.panel_120Ohm.Visible = false;
                this.panel_UsbModbus.Visible = false;
                this.panel_ConverterTemperature.Visible = false;
                switch (tmpFwVersion.Major)
                {
                    case 0: break;
                    case 2:
                        switch (tmpFwVersion.Minor)
                        {
                            case 4:
                                this.tableLayoutUpsStatus.Visible = true;
                                this.chkPowerOffSocEnable.Visible = true;
                                break;
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                                this.comboBoxRelayEvent.Items.AddRange(new object[] {   "Battery Low - NO",
                                                                    "Battery Defect - NO",
                                                                    "Battery Defect & Low - NO"});
                                this.tableLayoutUpsStatus.Visible = true;
                                this.chkPowerOffSocEnable.Visible = true;
                                break;
                        }
                        break;
                }
            }
            else if(this.upsObjects.UpsiDataObj.DeviceInformation.ProductName.Contains("UPSI-2415"))
            {
                // UPSI-2415 is the only branch that shows the converter temperature panel.
                // Firmware 1.2 to 1.9 adds the "any fail" entries on top of the ten.
                this.tableLayoutUpsStatus.Visible = true;
                this.chkPowerOffSocEnable.Visible = true;
                this.panel_DeviceAddress.Visible = true;
                this.panel_ByteOrder.Visible = true;
                this.panel_120Ohm.Visible = true;
                this.panel_UsbModbus.Visible = true;
                this.panel_ConverterTemperature.Visible = true;

                this.comboBoxRelayEvent.Items.AddRange(new object[] {   "Battery Low - NO",
                                                                        "Battery Defect - NO",
                                                                        "Battery Defect & Low - NO"});
                switch (tmpFwVersion.Major)
                {
                    case 0: break;
                    case 1:
                        switch (tmpFwVersion.Minor)
                        {
                            case 0:
                            case 1:
                                break;

                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                                this.comboBoxRelayEvent.Items.AddRange(new object[] {   "any fail - NC",
                                                                   "any fail - NO"});
                                break;
                        }
                        break;
                }


            }
            else
            {
                // Names matching no known model only get the status table and power-off box shown;
                // the other panels keep whatever state they had.
                this.tableLayoutUpsStatus.Visible = true;
                this.chkPowerOffSocEnable.Visible = true;
            }
            // Clearing the list cleared the selection, so the device's relay event is shown again.
            this.comboBoxRelayEvent.DataBindings[nameof(ComboBox.SelectedIndex)].ReadValue();
        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing true; the base
        /// disposal runs only once a window handle has been created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (this.IsHandleCreated)
            {
                base.Dispose(disposing);
            }
        }
    }
}
