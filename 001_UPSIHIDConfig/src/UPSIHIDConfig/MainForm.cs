/*
 * Supplies the main window's control fields and a set of data-binding converters that turn raw
 * device values into display text. Each converter takes a ConvertEventArgs and acts only when the
 * requested target type is string. Otherwise it returns and leaves the value as it was. Two
 * converters replace the 0xFFFF marker with placeholder text. One scales milli-units to a
 * two-decimal string. Conv_BatteryTime leaves the value alone and only sets the runtime unit
 * labels from the battery name read through upsObjects.
 */
using System;
using System.Windows.Forms;
using UPSIHIDConfig.Controls;
using UpsiXXyyLibraryV2;
using UpsiXXyyLibraryV2.Upsi_2406_1208;

namespace UPSIHIDConfig
{
    public partial class MainForm : Form
    {
		/// <summary>
		/// References to the normal and production firmware-update windows and the battery-data
		/// window; they stay null until assigned.
		/// </summary>
		private FormFirmwareUpdate fwFormNormal;
		private FormFirmwareUpdateProduction fwFormProduction;
		private BatteryProgrammer.FormBatteryData formBatteryData;
		/// <summary>
		/// A colour held as a hex string; being const, its value is fixed at compile time for every
		/// use.
		/// </summary>
		private const string new_Font_Color = "#1f2837";
		/// <summary>
		/// Port name string; it starts as null.
		/// </summary>
		private String PortName;
		/// <summary>
		/// Container the designer uses for the form's non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer-generated controls follow. Most readings pair a Value label with a fixed
		/// caption and a Unit label. The settings sit on the UPS, shutdown, battery, interface,
		/// service and info tabs.
		/// </summary>
		private PictureBox picBoxFirmenLogo;
		private TableLayoutPanel tableLayoutMain;
		private TableLayoutPanel tableLayoutHeader;
		private PictureBox picBoxProgramLogo;
		private Label labelProgramTitle;
		private Button btnResetParameter;
		private Label labelPortNameValue;
		private OpenFileDialog openFileDialogFwFile;
		private TableLayoutPanel tableLayoutUpsStatus;
		private Label lblStatusMessage;
		private TabControl tabControlSettings;
		private TabPage tabPage_UPS;
		private CheckBox chkLoadSensorEnable;
		private NumericUpDown nupLoadsensorValue;
		private Label labelLoadSensorUnit;
		private Label labelShutdownSocUnit;
		private NumericUpDown nupShutdownSocValue;
		private CheckBox chkShutdownSocEnable;
		private CheckBox chkPowerOffSocEnable;
		private CheckBox chkShutdownTimeEnable;
		private NumericUpDown nupShutdownTimeValue;
		private Label labelShutdownTimerUnit;
		private Label labelRestartDelay;
		private NumericUpDown nupRestartDelayValue;
		private Label labelRestartDelayUnit;
		private Label labelBatteryLowThreshold;
		private NumericUpDown nupBatteryLowThresholdValue;
		private Label labelBatteryLowThresholdUnit;
		private TabPage tabPage_Shutdown;
		private TabPage tabPage_Batterie;
		private TableLayoutPanel tableLayoutPanelShutdownMain;
		private TableLayoutPanel tableLayoutPanelMainFooter;
		private TabPage tabPageInterface;
		private CheckBox chkMaxBackupTimeEnable;
		private NumericUpDown nupMaxBackupTime;
		private Label labelMaxBackupTimeUnit;
		private Button buttonSaveParameter;
		private LedBulb ledBulbStatus;
		private TableLayoutPanel tableLayoutDeviceInfoMain;
		private TableLayoutPanel tableLayoutInfoRight;
		private Label labelInputVoltage;
		private Label lblInputVoltageValue;
		private Label labelInputVoltageUnit;
		private Label labelOutputVoltage;
		private Label lblOutputVoltageValue;
		private Label labelOutputVoltageUnit;
		private Label labelOutputCurrent;
		private Label lblOutputCurrentValue;
		private Label labelOutputCurrentUnit;
		private Label labelRuntimeFull;
		private Label labelRuntimeFullValue;
		private Label labelRuntimeFullUnit;
		private Label labelRuntimeEmpty;
		private Label labelRuntimeEmptyValue;
		private Label labelRuntimeEmptyUnit;
		private PictureBox pictureBoxMiddle;
		private TableLayoutPanel tableLayoutInfoLeft;
		private Label labelBattVoltage;
		private Label labelBattVoltageValue;
		private Label labelBattVoltageUnit;
		private Label labelBattCurrent;
		private Label labelBattCurrentValue;
		private Label labelBattCurrentUnit;
		private Label labelSoc;
		private Label labelSocValue;
		private Label labelSocUnit;
		private Label labelBatteryTemperature;
		private Label labelBatteryTemperatureValue;
		private Label labelBatteryTemperatureUnit;
		private TabPage tabPage_Service;
		private TabPage tabPage_Info;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label label1;
		private Button btn_SetOutput;
		private Panel panel_SetOutput;
		private Panel panel_SetBatteryPresent;
		private Label label3;
		private Button btn_SetBatteryPresent;
		private Panel panel_AdcOffset;
		private Label label4;
		private Button btn_ResetAdcOffset;
		private Panel panel_SoCoVol;
		private Label label6;
		private Button btn_SetSocVoltage;
		private Panel panel_GoIntoIsp;
		private Button btn_GoIntoIsp;
		private Panel panel_RestartSystem;
		private Label label8;
		private Button btn_RestartSystem;
		private Panel panel9;
		private Label labelNeedCapaUnit;
		private NumericUpDown nupNeedCapaValue;
		private CheckBox chkNeedCapaEnable;
		private Panel panelBatteryLowThreshold;
		private Panel panel11;
		private Panel panel10;
		private Label labelRelayEventUnit;
		private ComboBox comboBoxRelayEvent;
		private Label labelRelayEventThreshold;
		private Panel panel13;
		private Panel panel14;
		private Panel panel16;
		private Panel panel15;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private Panel panel_UsbModbus;
		private Panel panel_120Ohm;
		private Panel panel_ByteOrder;
		private Panel panel_DeviceAddress;
		private Label lblInterfaceDeviceId;
		private Panel panel_Baudrate;
		private ComboBox cbInterfaceBaudrateValue;
		private Label lblInterfaceBaudrate;
		private Panel panel_2ndInterface;
		private Label labelInterfaceInstalledModule;
		private Label labelInterfaceModule;
		private CheckBox checkBoxInterfaceUsbMbProtocolValue;
		private Label labelInterfaceModbusUsb;
		private CheckBox checkBoxInterface120OhmValue;
		private Label lblInterfaceTermination;
		private ComboBox cbInterfaceByteOrderValue;
		private Label lblInterfaceByteOrder;
		private NumericUpDown npInterfaceDeviceAddressValue;
		private TableLayoutPanel tableLayoutPanel3;
		private Panel panel26;
		private Panel panel25;
		private Panel panel24;
		private Panel panel23;
		private Panel panel22;
		private Panel panel21;
		private Panel panel20;
		private Panel panel19;
		private Label labelBatteryChemistry;
		private Panel panel18;
		private Label labelBatterySerialNumberValue;
		private Label labelBatterieSerialNumber;
		private Panel panel17;
		private Label labelBatteryNameValue;
		private Label labelBatteryName;
		private Label labelBatteryNumOfCycles;
		private Label labelBatteryNominalCapacity;
		private Label labelBatteryNominalVoltage;
		private Label labelBatteryOperatingTimeValue;
		private Label labelBatteryOperatingTime;
		private Label labelBatteryVersionNumberValue;
		private Label labelBatteryVersionNumber;
		private Label labelBatteryChemistryValue;
		private Label labelBatterySohValue;
		private Label labelBatterySoH;
		private Label labelBatteryAverageTemperatureUnit;
		private Label labelBatteryAverageTemperatureValue;
		private Label labelBatteryAverageTemperature;
		private Label labelBatteryNumberOfCyclesUnit;
		private Label labelBatteryNumOfCyclesValue;
		private Label labelBatteryNominalCapacityUnit;
		private Label labelBatteryNominalCapacityValue;
		private Label labelBatteryNominalVoltageUnit;
		private Label labelBatteryNominalVoltageValue;
		private Label labelBatterySoHUnit;
		private TableLayoutPanel tableLayoutPanel4;
		private Panel panel31;
		private Panel panel29;
		private Panel panel27;
		private Panel panel28;
		private Panel panel30;
		private Panel panel_ConverterTemperature;
		private Label labelFirmware;
		private Label labelSerialNumber;
		private Label labelDeviceName;
		private Label labelHwVersion;
		private Label labelCpuCore;
		private Label labelSwNodeTemperature;
		private Label labelSerialNumberValue;
		private Label labelDeviceNameValue;
		private Label labelHwVersionValue;
		private Label lblFirmwareVersion;
		private Label labelCpuCoreValue;
		private Label labelSwNodeTemperatureValue;
		private Label label7;
		private Label labelFeetFw;
		private Label labelFeetDev;
		private Panel panel1;
		private Label label2;
		private Button btn_PowerOff;
		private TableLayoutPanel tableLayoutPanel5;
		private Label labelFeetHw;
		private Label label5;
		private Label label9;
		private TableLayoutPanel tableLayoutPanel6;
		private Label label10;

		/// <summary>
		/// Formats a value stored in thousandths as units with exactly two decimals, for readings
		/// such as voltages and currents.
		/// </summary>
		private void Conv_MilliToDecimal(object sender, ConvertEventArgs cevent)
		{
			// If a non-string target is requested, returning leaves the raw value untouched, so a
			// conversion back to the number is not affected.
			if (cevent.DesiredType != typeof(string))
			{
				return;
			}
			cevent.Value = (Convert.ToDouble(cevent.Value) / 1000.0).ToString("F2");
		}
		/// <summary>
		/// Shows "n. a." when a reading carries the 0xFFFF marker and passes every other value
		/// through unchanged.
		/// </summary>
		private void Conv_NotAvailible(object sender, ConvertEventArgs cevent)
		{
			if (cevent.DesiredType != typeof(string))
			{
				return;
			}

			// Convert.ToUInt16 throws OverflowException for values below 0 or above 65535, so the
			// bound value must fit in 16 unsigned bits. A value of 65535 (0xFFFF) is replaced, and
			// any other value stays as it was.
			if (Convert.ToUInt16(cevent.Value) == 0xFFFF )
			{
				cevent.Value = "n. a.";
				return;
			}
		}
		/// <summary>
		/// Works the same way as Conv_NotAvailible but writes "--" for the 0xFFFF marker, so a
		/// missing reading shows as a dash.
		/// </summary>
		private void Conv_SignOut(object sender, ConvertEventArgs cevent)
		{
			if (cevent.DesiredType != typeof(string))
			{
				return;
			}

			if (Convert.ToUInt16(cevent.Value) == 0xFFFF)
			{
				cevent.Value = "--";
				return;
			}
		}

		/// <summary>
		/// Leaves the runtime value as it is and only switches the unit labels for full and empty
		/// runtime, based on the battery name. It runs as a side effect of formatting and needs
		/// upsObjects and its BatteryName to be set first, because ToUpper is called on the name.
		/// </summary>
		private void Conv_BatteryTime(object sender, ConvertEventArgs cevent)
		{
			// convert runtime
			if (cevent.DesiredType != typeof(string)) return;

			// check battery chemie
			if (upsObjects.UpsiDataObj.DeviceInformation.BatteryName.ToUpper().Contains("SUC"))
			{
				// SUC is tested first, so a name that contains SUC shows seconds even if it also
				// contains LFP, LIO or PB. Because the name is upper-cased before the check, "suc"
				// in any case matches.
				labelRuntimeFullUnit.Text = "sec.";
				labelRuntimeEmptyUnit.Text = "sec.";
				return;
			}
			// LFP, LIO and PB are checked in turn and all give minutes, so their order only
			// matters in that the first match returns.
			if (upsObjects.UpsiDataObj.DeviceInformation.BatteryName.ToUpper().Contains("LFP"))
			{
				labelRuntimeFullUnit.Text = "min.";
				labelRuntimeEmptyUnit.Text = "min.";
				return;
			}
			if (upsObjects.UpsiDataObj.DeviceInformation.BatteryName.ToUpper().Contains("LIO"))
			{
				labelRuntimeFullUnit.Text = "min.";
				labelRuntimeEmptyUnit.Text = "min.";
				return;
			}
			if (upsObjects.UpsiDataObj.DeviceInformation.BatteryName.ToUpper().Contains("PB"))
			{
				labelRuntimeFullUnit.Text = "min.";
				labelRuntimeEmptyUnit.Text = "min.";
				return;
			}
			// When none of the four tags is in the name, both unit labels are cleared, and the
			// bound value still shows with no unit.
			labelRuntimeFullUnit.Text = string.Empty;
			labelRuntimeEmptyUnit.Text = string.Empty;
		}
	}
}
