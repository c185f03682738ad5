/*
 * Runs the library's device jobs end to end through Upsi_2406_1208. Each test opens a StandIn on
 * its own COM port. A test connects with Connect, sends commands through cmdHandler, then waits
 * with StandIn.Wait until the data objects show the answer before asserting, because answers are
 * applied on the port's thread, not during the call. standIn.Count with a text counts what the
 * StandIn recorded, which is how polling, stopping and single deliveries are checked.
 */
using System.Linq;
using System.Threading;
using UpsiXXyyLibraryV2.Upsi_2406_1208;
using UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter;
using Xunit;

namespace UpsTests
{
    /// <summary>
    /// The library's device jobs against the stand-in, through the device object as a program
    /// joins it.
    /// </summary>
    public class DeviceJobsTests
    {
        /// <summary>
        /// Init must come first, because ConnectVcom uses the SerialPort that Init creates. The two
        /// asserts stop a failed open here, not in a later wait.
        /// </summary>
        private static Upsi_2406_1208 Connect(StandIn standIn)
        {
            Upsi_2406_1208 ups = new Upsi_2406_1208();
            ups.Init();
            // An explicit name avoids ConnectVcom's fallback to the first port found.
            ups.ConnectVcom(standIn.Port);
            Assert.True(ups.UpsiDataObj.DeviceInformation.IsConnected);
            Assert.Equal(standIn.Port, ups.UpsiDataObj.DeviceInformation.SerialPort);
            return ups;
        }

        [Fact]
        public void DeviceInformationArrivesAfterStartTransfer()
        {
            // The arguments set the product name and firmware text that the asserts below expect
            // back.
            using (StandIn standIn = new StandIn("COM31", "--name UPSI-1208R2 --fw 1.6"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                ups.StartTransfer();
                UpsDeviceInformation info = ups.UpsiDataObj.DeviceInformation;
                // The wait is on BatteryName alone, and the asserts then read every other field,
                // so those must be filled by the time BatteryName is.
                StandIn.Wait(() => info.BatteryName != string.Empty, "the device information");
                Assert.Equal("UPSI-1208R2", info.ProductName);
                Assert.Equal("1.6", info.FirmwareVersion);
                Assert.Equal("SN-000123", info.SerialNumber);
                Assert.Equal("HW-1.3", info.HwVersion);
                Assert.Equal("UPS stand-in", info.HwManufacturer);
                Assert.Equal("LFP 12V 7Ah", info.BatteryName);
                ups.StopTransfer();
            }
        }

        [Fact]
        public void HidRoundRobinFollowsTheDeviceUntilStopped()
        {
            using (StandIn standIn = new StandIn("COM32"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                UpsDeviceInformation info = ups.UpsiDataObj.DeviceInformation;
                // The HID poll is started directly, at 500 ms, without the one-time reads that
                // StartTransfer sends first.
                ups.cmdHandler.StartHIDRoundRobin(500);
                // Once BatteryCycles reads 42, the asserts expect the whole set of live values
                // from that pass.
                StandIn.Wait(() => info.BatteryCycles == 42, "the live values");
                Assert.Equal(99, info.UpsErrorCode);
                Assert.Equal(24000, info.InputVoltage);
                Assert.Equal(1500, info.InputCurrent);
                Assert.Equal(23800, info.OutputVoltage);
                Assert.Equal(1200, info.OutputCurrent);
                Assert.Equal(13200, info.BatteryVoltage);
                Assert.Equal(450, info.BatteryCurrent);
                Assert.Equal(80, info.BatterySoc);
                Assert.Equal(95, info.BatterySoh);
                Assert.Equal(30, info.BatteryTime2Charge);
                Assert.Equal(120, info.BatteryTime2Discharge);
                Assert.Equal(298, info.BatteryTemperature);
                Assert.Equal(38, info.CpuTemperature);

                // With the charger off, the battery current turns negative.
                ups.cmdHandler.SendUpsCharger_Cmd(false);
                StandIn.Wait(() => info.BatteryCurrent == -100, "the battery to discharge");

                ups.StopTransfer();
                // 700 ms is longer than the 500 ms interval, so a poll already under way ends
                // before the count is taken. The next 1200 ms covers more than two intervals, so
                // any poll still running would raise the count.
                Thread.Sleep(700);
                int polls = standIn.Count("command 0x41");
                Thread.Sleep(1200);
                Assert.Equal(polls, standIn.Count("command 0x41"));
            }
        }

        [Fact]
        public void ParametersAreReadSetAndResetToStandard()
        {
            using (StandIn standIn = new StandIn("COM33"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                UpsParameters parameters = ups.UpsiDataObj.UpsParamter;
                ups.cmdHandler.Send_GetUpsParameters();
                // The Id of MODBUS_Byte_Order being set is taken as the list having arrived.
                StandIn.Wait(() => parameters.MODBUS_Byte_Order.Id == UpsParametersId.UPS_PARA_MODBUS_BYTE_ORDER, "the parameter list");
                Assert.Equal(60, parameters.Shutdown_Delay.Value);
                Assert.Equal(600, parameters.Shutdown_Delay.Max);
                Assert.Equal(UpsParametersId.UPS_PARA_RS232_STATIC, parameters.RS232_StaticSignal.Id);
                Assert.Equal(247, parameters.MODBUS_Address.Max);
                Assert.Equal(1, parameters.USART_Baudrate.Value);

                // The wait is on the result of the following read, so the check sees what the
                // device holds after the set, with IsEnabled also expected false.
                ups.cmdHandler.Send_SetParamter(new UpsParameterTransferStruct { Id = UpsParametersId.UPS_PARA_SHUTDOWN_DELAY, isEnabled = false, Value = 345 });
                ups.cmdHandler.Send_GetUpsParameters();
                StandIn.Wait(() => parameters.Shutdown_Delay.Value == 345, "the new value");
                Assert.False(parameters.Shutdown_Delay.IsEnabled);

                // Resetting to standard must restore both the value 60 and the enable flag.
                ups.cmdHandler.Send_SetStandardParameter();
                ups.cmdHandler.Send_GetUpsParameters();
                StandIn.Wait(() => parameters.Shutdown_Delay.Value == 60, "the standard value");
                Assert.True(parameters.Shutdown_Delay.IsEnabled);
            }
        }

        [Fact]
        public void ServiceCommandsReachTheDevice()
        {
            using (StandIn standIn = new StandIn("COM34"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                UpsServiceStruct service = ups.UpsiDataObj.UpsService;
                UpsDeviceInformation info = ups.UpsiDataObj.DeviceInformation;
                ups.cmdHandler.SendUpsOutput_Cmd(true);
                ups.cmdHandler.SendBatteryA_Cmd(true);
                ups.cmdHandler.SendBatteryB_Cmd(true);
                ups.cmdHandler.SendUpsCharger_Cmd(true);
                // All four switches are sent on before the single wait, so the wait passes only
                // when every one is reported.
                StandIn.Wait(() => service.UpsOutputEnable && service.BatteryA_SystemPresent && service.BatteryB_SystemPresent && service.UpsLoaderEnable, "the switches on");
                ups.cmdHandler.SendUpsOutput_Cmd(false);
                ups.cmdHandler.SendUpsCharger_Cmd(false);
                StandIn.Wait(() => !service.UpsOutputEnable && !service.UpsLoaderEnable, "output and charger off");
                // Exactly one line is expected, because the single SendUpsOutput_Cmd(false) must
                // arrive once.
                StandIn.Wait(() => standIn.Count("state: output = False") == 1, "state: output = False");

                ups.cmdHandler.Send_FW_Flashing();
                ups.cmdHandler.SendCmd_Prio_1();
                // Code 2 is the update state, and its text from ErrorText is "Jump to ISP (2)".
                StandIn.Wait(() => info.UpsErrorCode == 2, "the update mode");
                Assert.Contains("Jump to ISP", info.UpsErrorString);

                // The new values are checked by reading the device information back, not by
                // trusting the write.
                ups.cmdHandler.Send_WriteHwAndSn("HW-2.0", "SN-NEW-42");
                ups.cmdHandler.Send_GetDeviceInformations();
                StandIn.Wait(() => info.SerialNumber == "SN-NEW-42" && info.HwVersion == "HW-2.0", "the new HW version and serial number");
            }
        }

        [Fact]
        public void EepromBatteryRecordIsReadAndWritten()
        {
            using (StandIn standIn = new StandIn("COM35"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                BatteryEEPromData eeprom = ups.UpsiDataObj.EEPromBatteryData;
                ups.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM();
                StandIn.Wait(() => eeprom.BatteryCountersView.SoH == 97, "the record");
                Assert.Equal("LFP 12V 7Ah", eeprom.BatteryInfoView.BatteryName);
                Assert.Equal("BP-000815", eeprom.BatteryInfoView.SerialNumber);
                Assert.Equal(7000, eeprom.BatteryLimitValuesView.NominalCapacity);
                Assert.Equal(25000, eeprom.BatteryCountersView.SumOfTemperatures);

                eeprom.BatteryInfoView.SerialNumber = "BP-4711";
                eeprom.BatteryCountersView.SoH = 80;
                // A nonzero start value makes the wait for 0 prove that a status answer arrived,
                // since 0 would otherwise already match.
                eeprom.Status_WriteEEPROM = 9;
                ups.cmdHandler.SendCmd_WriteBatteryDataToEEPROM(eeprom.ToByteArray());
                StandIn.Wait(() => eeprom.Status_WriteEEPROM == 0, "the write status");

                // The views are cleared first, so reading 80 and "BP-4711" can only come from the
                // record read back.
                eeprom.BatteryInfoView.SerialNumber = "";
                eeprom.BatteryCountersView.SoH = 0;
                // With the arguments 0x50 and 0, the read returns the record just written.
                ups.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM(0x50, 0);
                StandIn.Wait(() => eeprom.BatteryCountersView.SoH == 80, "the written record");
                Assert.Equal("BP-4711", eeprom.BatteryInfoView.SerialNumber);

                // With 0x51, the expected answer is status 1, not a record.
                ups.cmdHandler.SendCmd_ReadBatteryDataFromEEPROM(0x51, 0);
                StandIn.Wait(() => eeprom.Status_WriteEEPROM == 1, "the status of a missing EEPROM");
                // Three bytes, far short of the 59-byte record, are expected to be refused with
                // status 2.
                ups.cmdHandler.SendCmd_WriteBatteryDataToEEPROM(new byte[] { 1, 2, 3 });
                StandIn.Wait(() => eeprom.Status_WriteEEPROM == 2, "the refused write");
            }
        }

        [Fact]
        public void FullRoundRobinDecodesRegistersAndPausesForTheInterval()
        {
            using (StandIn standIn = new StandIn("COM36"))
            {
                Upsi_2406_1208 ups = Connect(standIn);
                Upsi_DataObjects data = ups.UpsiDataObj;
                ups.cmdHandler.StartRoundRobin(2000);
                // RemainingCapacityAlarm reading 700 is taken as a whole pass having finished, so
                // the asserts expect its other registers too.
                StandIn.Wait(() => data.Battery_A.RemainingCapacityAlarm == 700, "a whole pass");
                Assert.Equal(25000u, data.LTC3350.MeasuredCapacitorStackCapacitance);
                Assert.Equal(3, data.LTC3350.NumberOfCapacitorsInstalled);
                Assert.Equal(24000, data.LTC3350.MeasuredVinVoltage);
                Assert.Equal(13200, data.Battery_A.Voltage);
                Assert.Equal(42, data.Battery_A.CycleCount);

                // One pass, then the interval's pause.
                Thread.Sleep(1000);
                Assert.Equal(1, standIn.Count("index 3 command 0x1E"));

                // A second start while running adds nothing.
                ups.cmdHandler.StopRoundRobin();
                // These are two starts after a stop, and together they must add exactly one pass.
                // The count reaches 2 and still reads 2 a second later.
                ups.cmdHandler.StartRoundRobin(2000);
                ups.cmdHandler.StartRoundRobin(2000);
                StandIn.Wait(() => standIn.Count("index 3 command 0x1E") == 2, "the next pass");
                Thread.Sleep(1000);
                Assert.Equal(2, standIn.Count("index 3 command 0x1E"));
                StandIn.Wait(() => standIn.Count("index 4 command 0x17") == 2, "index 4 command 0x17");
                ups.cmdHandler.StopRoundRobin();

                // This is a single request outside the round robin, and it still updates the ADC
                // object.
                ups.cmdHandler.Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_LpcAdcIndex, (byte)UpsLpcAdcCommands.CMD_UPS_ADC_ANALOG_READ);
                StandIn.Wait(() => data.Adc.AnalogReadVoltage == 1662, "the ADC value");
            }
        }

        [Fact]
        public void ClosedPortShowsAndReconnects()
        {
            Upsi_2406_1208 ups;
            using (StandIn standIn = new StandIn("COM37"))
            {
                ups = Connect(standIn);
                // Nothing to read within the timeout leaves the port open.
                Assert.Equal(0, ups.SerialPort.getByte());
                Assert.True(ups.SerialPort.IsOpen);
            }
            // Disposing the StandIn ends the device on COM37, and the port is expected to close on
            // its own.
            StandIn.Wait(() => !ups.SerialPort.IsOpen, "the port to close");
            // The open fails and is caught, so the device information shows "Disconnected!" and
            // IsConnected is false.
            ups.ConnectVcom("COM37");
            Assert.Equal("Disconnected!", ups.UpsiDataObj.DeviceInformation.SerialPort);
            Assert.False(ups.UpsiDataObj.DeviceInformation.IsConnected);

            using (new StandIn("COM37", "--name UPSI-2415"))
            {
                // The same Upsi_2406_1208 and data objects reconnect. ProductName changing to
                // "UPSI-2415" shows that the existing DeviceInformation object keeps receiving
                // answers.
                ups.ConnectVcom("COM37");
                Assert.True(ups.UpsiDataObj.DeviceInformation.IsConnected);
                ups.cmdHandler.Send_GetDeviceInformations();
                StandIn.Wait(() => ups.UpsiDataObj.DeviceInformation.ProductName == "UPSI-2415", "the new device");
            }
        }
    }
}
