using System.ComponentModel;
using System.Windows.Forms;
using BatteryProgrammer;
using UPSIHIDConfig;
using UpsiXXyyLibraryV2.Upsi_2406_1208;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;
using Xunit;
using static UpsTests.ProgramTests;

namespace UpsTests
{
    /// <summary>
    /// The dialogs the main window opens, on the main window's device object.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void FirmwareUpdateDialogPutsTheDeviceIntoUpdateMode()
        {
            using (StandIn standIn = new StandIn("COM52"))
            {
                WithProgram("COM52", app =>
                {
                    Upsi_2406_1208 ups = app.Field<Upsi_2406_1208>("upsObjects");
                    using (RunningForm<FormFirmwareUpdate> dialog = new RunningForm<FormFirmwareUpdate>(() => new FormFirmwareUpdate(ups)))
                    {
                        Assert.Equal("UPSI-2406", dialog.Text("labelProductName"));
                        Assert.Equal("2.5", dialog.Text("labelFirmwareVersion"));
                        Click(dialog, "buttonUpdateMode");
                        dialog.WaitText("labelUpsErrorString", "Jump to ISP (2)");
                        StandIn.Wait(() => standIn.Count("error_code = 2") == 1, "error_code = 2");
                    }
                });
            }
        }

        [Fact]
        public void ProductionDialogWritesHwVersionAndSerialNumber()
        {
            using (StandIn standIn = new StandIn("COM53"))
            {
                WithProgram("COM53", app =>
                {
                    Upsi_2406_1208 ups = app.Field<Upsi_2406_1208>("upsObjects");
                    using (RunningForm<FormFirmwareUpdateProduction> dialog = new RunningForm<FormFirmwareUpdateProduction>(() => new FormFirmwareUpdateProduction(ups)))
                    {
                        Assert.Equal("HW-1.3", dialog.Text("textBoxHwVersion"));
                        dialog.Do(f =>
                        {
                            dialog.Control<TextBox>("textBoxHwVersion").Text = "HW-2.1";
                            dialog.Control<TextBox>("textBoxSerialNumber").Text = "SN-2026-0042";
                        });
                        Click(dialog, "buttonWriteHwAndSn");
                        app.WaitText("labelSerialNumberValue", "SN-2026-0042");
                        app.WaitText("labelHwVersionValue", "HW-2.1");
                        StandIn.Wait(() => standIn.Count("state: serial = 'SN-2026-0042'") == 1, "state: serial = 'SN-2026-0042'");
                    }
                });
            }
        }

        [Fact]
        public void BatteryDataDialogEditsAndWritesTheRecord()
        {
            using (StandIn standIn = new StandIn("COM54"))
            {
                WithProgram("COM54", app =>
                {
                    Upsi_2406_1208 ups = app.Field<Upsi_2406_1208>("upsObjects");
                    using (RunningForm<FormBatteryData> dialog = new RunningForm<FormBatteryData>(() => new FormBatteryData(ups, true)))
                    {
                        BatteryEEPromData record = (BatteryEEPromData)dialog.On(f => dialog.Control<PropertyGrid>("propertyGridRecord").SelectedObject);
                        StandIn.Wait(() => standIn.Count("command 0x26") == 2, "the dialog's read");
                        dialog.Do(f =>
                        {
                            // As the grid sets a value.
                            TypeDescriptor.GetProperties(record.BatteryInfoView)["SerialNumber"].SetValue(record.BatteryInfoView, "BP-4711");
                            TypeDescriptor.GetProperties(record.BatteryCountersView)["OperatingTimeInSeconds"].SetValue(record.BatteryCountersView, 3723u);
                        });
                        Click(dialog, "buttonWrite");
                        StandIn.Wait(() => standIn.Count("state: record") == 1, "the written record");
                        dialog.WaitText("labelStatus", "0");
                    }
                });

                WithProgram("COM54", app =>
                {
                    app.WaitText("labelBatterySerialNumberValue", "BP-4711");
                    Assert.Equal("01:02:03", app.Text("labelBatteryOperatingTimeValue"));
                });
            }
        }
    }
}
