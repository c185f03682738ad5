/*
 * Sets up the main window of a device configuration tool. It reduces flicker, recolours captions
 * and wires the timers. It also binds the window's controls to the device data model held in
 * upsObjects. On load, Controls_BindProperties connects labels and settings controls to
 * sub-objects of upsObjects; the firmware-information handler is then subscribed, the model is
 * initialised and a connection is attempted. Readings flow one way from the model into labels
 * through Format handlers that turn raw numbers into text. Settings controls are bound two-way, so
 * edits are written back to the parameter objects whenever the bound property changes.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using UpsiXXyyLibraryV2;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter;
using System.Reflection;

namespace UPSIHIDConfig
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds an extended window style to the form's creation parameters, so Windows paints the
        /// form and all its child windows together through an off-screen buffer. This cuts flicker
        /// when many bound labels update at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Returns every control below the given one whose runtime type equals the given type
        /// exactly, so subclasses such as LinkLabel are not matched. The root control itself is
        /// never part of the result.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Control> GetAll(Control control, System.Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // Recurses into each child first and then appends the direct children, so deeper
            // controls come before shallower ones. The query is lazy and walks the tree again each
            // time it is enumerated.
            return controls.SelectMany(ctrl => GetAll(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Turns on the non-public DoubleBuffered property of any control through reflection,
        /// because the property cannot be set from outside a derived class. In a remote desktop
        /// session it does nothing and leaves the control unbuffered.
        /// </summary>
        public static void SetDoubleBuffered(Control c)
        {
            //Taxes: Remote Desktop Connection and painting
            if (SystemInformation.TerminalServerSession)
                return;

            // Looks up the protected instance property on the Control base type, so the same
            // PropertyInfo works for panels, layout tables and any other control passed in.
            PropertyInfo aProp =
                  typeof(Control).GetProperty(
                        "DoubleBuffered",
                        BindingFlags.NonPublic | BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }


        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread through the message loop, so their
        /// handlers can touch controls and bound objects directly without marshalling.
        /// </summary>
        System.Windows.Forms.Timer Timer_CheckConnection = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer Timer_CheckFirstConnectionDelay = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer Timer_ServiceTab = new System.Windows.Forms.Timer();
        /// <summary>
        /// Its interval is set to 500 ms at load; the other intervals are set there too, except the
        /// service-tab timer, whose interval is not set in this file.
        /// </summary>
        System.Windows.Forms.Timer TimerSwitchTabDelay = new System.Windows.Forms.Timer();

        /// <summary>
        /// The one data model for the whole window. Every binding created in
        /// Controls_BindProperties points at sub-objects of this instance, so replacing it after
        /// binding would leave the controls attached to the old objects.
        /// </summary>
        UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208 upsObjects = new UpsiXXyyLibraryV2.Upsi_2406_1208.Upsi_2406_1208();

        List<UpsParameterTransferStruct> paraList = new List<UpsParameterTransferStruct>();
        bool firstParameterSetLoad = true;

        /// <summary>
        /// Builds the designer controls, double-buffers the three main layout tables, then
        /// recolours captions. Labels whose Name contains "Value" (case-sensitive) keep their
        /// colour, because those show live readings.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            SetDoubleBuffered(this.tableLayoutMain);
            SetDoubleBuffered(this.tableLayoutInfoLeft);
            SetDoubleBuffered(this.tableLayoutDeviceInfoMain);

            // colors
            foreach (Label temp in GetAll(this, typeof(Label)))
                if (!temp.Name.Contains("Value"))
                    temp.ForeColor = ColorTranslator.FromHtml(new_Font_Color);
            // Unlike labels, every CheckBox found is recoloured, whatever its name.
            foreach (CheckBox temp in GetAll(this, typeof(CheckBox)))
                temp.ForeColor = ColorTranslator.FromHtml(new_Font_Color);
        }

        /// <summary>
        /// Chains to the default constructor first, so all controls exist before PortName is
        /// stored. Because the Load event only fires when the form is first shown, the port name is
        /// already set when MainForm_Load connects.
        /// </summary>
        public MainForm(string portName)
            : this()
        {
            PortName = portName;
        }
        /// <summary>
        /// Fixes the start-up order. Bindings are created first, then the firmware handler is
        /// attached, then the model is initialised and the connection is tried. The
        /// connection-check timer gets its interval and handler here but is not started in this
        /// method.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Controls_BindProperties();
            // Subscribed before the device is asked for its information, so the firmware reply
            // that answers the request below is not missed.
            upsObjects.UpsiDataObj.DeviceInformation.PropertyChanged += VersionFW_PropertyChanged;

            // Init runs before ConnectToDevice, so the connection attempt works on an initialised
            // model; the SerialPort checked just below belongs to that same model.
            upsObjects.Init();

            this.ConnectToDevice();
            // The first-connection timer is started only when the port opened. Its interval and
            // Tick handler are assigned a few lines later, which is safe here. Ticks are only
            // delivered through the message loop once this handler returns, so the first tick
            // already sees the 1000 ms interval and the attached handler.
            if (upsObjects.SerialPort.IsOpen)
                Timer_CheckFirstConnectionDelay.Start();

            Timer_CheckConnection.Interval = 1000;
            Timer_CheckConnection.Tick += new EventHandler(Timer_CheckConnection_Tick);

            // Reset on every load so the first parameter set received after connecting is treated
            // as the initial one.
            firstParameterSetLoad = true;

            Timer_CheckFirstConnectionDelay.Interval = 1000;
            Timer_CheckFirstConnectionDelay.Tick += new EventHandler(Timer_CheckFirstConnectionDelay_Tick);

            // The service page is taken out of the tab control at start, so it stays hidden until
            // code elsewhere adds it back.
            tabControlSettings.TabPages.Remove(tabPage_Service);
            Timer_ServiceTab.Tick += new EventHandler(Timer_ServiceTab_Tick);

            TimerSwitchTabDelay.Tick += new EventHandler(TimerSwitchTabDelay_Tick);
            TimerSwitchTabDelay.Interval = 500;
        }


        /// <summary>
        /// Creates every data binding of the window in one pass. Display labels use
        /// DataSourceUpdateMode.Never. Settings controls use OnPropertyChanged, so a change in the
        /// control is written to the parameter object at once. Where several bindings share one
        /// Binding variable, b is reassigned for each control.
        /// </summary>
        private void Controls_BindProperties()
        {
            Binding b;
            // Bindings that only display a value never write the shown text back to the source:
            // formatted texts such as "24.00" or "n. a." would not parse back, and Mono's Binding
            // pulls every change of a control's text.
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.InputVoltage), false, DataSourceUpdateMode.Never);
            // Conv_MilliToDecimal turns the raw reading into the text shown in the label; the same
            // converter serves every voltage and current field below.
            b.Format += new ConvertEventHandler(Conv_MilliToDecimal);
            this.lblInputVoltageValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.OutputVoltage), false, DataSourceUpdateMode.Never);
            b.Format += new ConvertEventHandler(Conv_MilliToDecimal);
            this.lblOutputVoltageValue.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.OutputCurrent), false, DataSourceUpdateMode.Never);
            b.Format += new ConvertEventHandler(Conv_MilliToDecimal);
            this.lblOutputCurrentValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryTime2Discharge), false, DataSourceUpdateMode.Never);
            // Two Format handlers run in the order they were added. Conv_BatteryTime therefore
            // receives cevent.Value as Conv_SignOut left it, not the raw property value.
            b.Format += new ConvertEventHandler(Conv_SignOut);
            b.Format += new ConvertEventHandler(Conv_BatteryTime);
            this.labelRuntimeEmptyValue.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryTime2Charge), false, DataSourceUpdateMode.Never);
            b.Format += new ConvertEventHandler(Conv_SignOut);
            b.Format += new ConvertEventHandler(Conv_BatteryTime);
            this.labelRuntimeFullValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryVoltage), false, DataSourceUpdateMode.Never);
            b.Format += new ConvertEventHandler(Conv_MilliToDecimal);
            this.labelBattVoltageValue.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryCurrent), false, DataSourceUpdateMode.Never);
            b.Format += new ConvertEventHandler(Conv_MilliToDecimal);
            this.labelBattCurrentValue.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatterySoc), false, DataSourceUpdateMode.Never);
            this.labelSocValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryTemperature), false, DataSourceUpdateMode.Never);
            this.labelBatteryTemperatureValue.DataBindings.Add(b);
            // Only rewrites the value when the binding asks for a string. Any other target type
            // gets the raw value unchanged.
            b.Format += (sender, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;

                // Raw readings below 223 show "n. a.". Otherwise 273 is subtracted: a raw 298
                // shows "25", and a raw 223 shows "-50", the lowest figure that can appear.
                if (Convert.ToUInt16(cevent.Value) < 223)
                {
                    cevent.Value = "n. a.";
                    return;
                }

                cevent.Value = (Convert.ToInt16(cevent.Value) - 273).ToString();
                return;
            };

            // Control-to-control binding: the numeric field is enabled only while its checkbox is
            // checked. The checkbox itself is bound to IsEnabled of the same parameter, so the
            // parameter's enabled flag drives both controls.
            this.nupNeedCapaValue.DataBindings.Add(new Binding("Enabled", this.chkNeedCapaEnable, "Checked"));
            // Value, Min and Max of the parameter object feed Text, Minimum and Maximum of the
            // NumericUpDown, so the allowed range follows whatever limits the model holds for this
            // parameter.
            this.nupNeedCapaValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Need_Cap_On_Start, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupNeedCapaValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Need_Cap_On_Start, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupNeedCapaValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Need_Cap_On_Start, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.chkNeedCapaEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.Need_Cap_On_Start, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            // The parameter value is used directly as the list index. The order of the combobox
            // items must match the device's numbering, or the wrong choice is shown and written
            // back.
            this.comboBoxRelayEvent.DataBindings.Add(new Binding("SelectedIndex", this.upsObjects.UpsiDataObj.UpsParamter.Relay_Event, "Value", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupBatteryLowThresholdValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Battery_Low_Threshold, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupBatteryLowThresholdValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Battery_Low_Threshold, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupBatteryLowThresholdValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Battery_Low_Threshold, "Max", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupRestartDelayValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Restart_Delay, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupRestartDelayValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Restart_Delay, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupRestartDelayValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Restart_Delay, "Max", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupShutdownTimeValue.DataBindings.Add(new Binding("Enabled", this.chkShutdownTimeEnable, "Checked"));
            this.nupShutdownTimeValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_Delay, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupShutdownTimeValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_Delay, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupShutdownTimeValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_Delay, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.chkShutdownTimeEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_Delay, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupShutdownSocValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_SOC, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupShutdownSocValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_SOC, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupShutdownSocValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_SOC, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.chkShutdownSocEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.Shutdown_SOC, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));
            // PowerOff_SOC is bound only through its enabled flag here; no numeric field is tied
            // to its value in this method.
            this.chkPowerOffSocEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.PowerOff_SOC, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupMaxBackupTime.DataBindings.Add(new Binding("Enabled", this.chkMaxBackupTimeEnable, "Checked"));
            // The field named for maximum backup time is bound to the PowerOff_Delay parameter,
            // together with its checkbox.
            this.nupMaxBackupTime.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.PowerOff_Delay, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupMaxBackupTime.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.PowerOff_Delay, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupMaxBackupTime.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.PowerOff_Delay, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.chkMaxBackupTimeEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.PowerOff_Delay, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            this.nupLoadsensorValue.DataBindings.Add(new Binding("Enabled", this.chkLoadSensorEnable, "Checked"));
            this.nupLoadsensorValue.DataBindings.Add(new Binding("Text", this.upsObjects.UpsiDataObj.UpsParamter.Load_Sensor, "Value", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupLoadsensorValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.Load_Sensor, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.nupLoadsensorValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.Load_Sensor, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.chkLoadSensorEnable.DataBindings.Add(new Binding("Checked", this.upsObjects.UpsiDataObj.UpsParamter.Load_Sensor, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged));

            // Battery identity and limit values come from the EEPromBatteryData views rather than
            // from DeviceInformation, so they refresh only when those views change.
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryInfoView, nameof(BatteryFlashInformationView.BatteryName), false, DataSourceUpdateMode.Never);
            this.labelBatteryNameValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryInfoView, nameof(BatteryFlashInformationView.SerialNumber), false, DataSourceUpdateMode.Never);
            this.labelBatterySerialNumberValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryInfoView, nameof(BatteryFlashInformationView.TypeOfBattery), false, DataSourceUpdateMode.Never);
            this.labelBatteryChemistryValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryInfoView, nameof(BatteryFlashInformationView.Version_Data), false, DataSourceUpdateMode.Never);
            this.labelBatteryVersionNumberValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryLimitValuesView, nameof(BatteryLimitValuesView.NominalVoltage), false, DataSourceUpdateMode.Never);
            this.labelBatteryNominalVoltageValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryLimitValuesView, nameof(BatteryLimitValuesView.NominalCapacity), false, DataSourceUpdateMode.Never);
            this.labelBatteryNominalCapacityValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.BatteryCycles), false, DataSourceUpdateMode.Never);
            this.labelBatteryNumOfCyclesValue.DataBindings.Add(b);
            // Conv_NotAvailible is attached after the binding was added, so it applies to later
            // format passes of the cycle count.
            b.Format += new ConvertEventHandler(Conv_NotAvailible);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView, nameof(BatteryCountersStructView.NumOfTempMeasurements), false, DataSourceUpdateMode.Never);
            this.labelBatteryAverageTemperatureValue.DataBindings.Add(b);
            // Bound to the measurement count only as a refresh trigger. The handler reads the
            // count and the temperature sum straight from BatteryCountersView and shows their
            // integer average.
            b.Format += (sender, cevent) =>
            {
                int averageTemperature = -60;
                int numberOfTemperatureMeasurements = Convert.ToInt32(upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView.NumOfTempMeasurements);
                int temperatureSum = Convert.ToInt32(upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView.SumOfTemperatures);


                // For any non-string target this handler returns the text "-60", whereas the other
                // handlers here leave the raw value untouched.
                if (cevent.DesiredType != typeof(string))
                {
                    cevent.Value = "-60";
                    return;
                }

                // Stays -60 when either the count or the sum is zero, which also prevents division
                // by zero. Otherwise the result is truncated toward zero: a sum of 1250 over 50
                // measurements gives 25, and 1274 over 50 gives 25 as well.
                if (numberOfTemperatureMeasurements != 0 && temperatureSum != 0)
                    averageTemperature = temperatureSum / numberOfTemperatureMeasurements;

                cevent.Value = averageTemperature.ToString();
                return;
            };

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView, nameof(BatteryCountersStructView.OperatingTimeInSeconds), false, DataSourceUpdateMode.Never);
            this.labelBatteryOperatingTimeValue.DataBindings.Add(b);
            b.Format += (sender, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;
                // The seconds are read from the counters view itself rather than from
                // cevent.Value, then converted to a TimeSpan for splitting into days, hours and
                // minutes.
                TimeSpan ts = TimeSpan.FromSeconds(upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView.OperatingTimeInSeconds);
                // Three formats are used. Above 364 days, years are whole days divided by 365 and
                // the rest are days: 400 days and 3 h 5 min show "1Y 35D, 03:05 ". From one day
                // up, days and time are shown, e.g. "12 Days, 04:30 ". Under a day, only
                // "hh:mm:ss" is shown.
                if (ts.TotalDays > 364)
                    cevent.Value = string.Format("{0:D}Y {1:D}D, {2:D2}:{3:D2} ", (uint)ts.TotalDays / 365, (uint)ts.TotalDays % 365, ts.Hours, ts.Minutes);
                else if (ts.TotalDays >= 1)
                    cevent.Value = string.Format("{0:D} Days, {1:D2}:{2:D2} ", (uint)ts.TotalDays, ts.Hours, ts.Minutes);
                else
                    cevent.Value = string.Format("{0:D2}:{1:D2}:{2:D2}", ts.Hours, ts.Minutes, ts.Seconds);
                return;
            };

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.EEPromBatteryData.BatteryCountersView, nameof(BatteryCountersStructView.SoH), false, DataSourceUpdateMode.Never);
            this.labelBatterySohValue.DataBindings.Add(b);


            // Interface

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.ComModulId), false, DataSourceUpdateMode.Never);
            // Maps the module id to a readable name by its string form: "1", "2" and "3" get
            // names, and every other value shows the no-module text.
            this.labelInterfaceInstalledModule.DataBindings.Add(b);
            b.Format += new ConvertEventHandler((sender, cevent) =>
            {
                if (cevent.DesiredType != typeof(string))
                    return;

                switch (cevent.Value.ToString())
                {
                    case "1":
                        cevent.Value = "RS-485 (Modbus)";
                        break;
                    case "2":
                        cevent.Value = "RS-232 (Serial Port)";
                        break;
                    case "3":
                        cevent.Value = "Digital IO";
                        break;
                    default:
                        cevent.Value = "No modul connected.";
                        break;
                }
            });

            // As with the other combo boxes, the baud-rate parameter value is the item index, so
            // the list order must follow the device's encoding.
            b = new Binding(nameof(ComboBox.SelectedIndex), this.upsObjects.UpsiDataObj.UpsParamter.USART_Baudrate, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
            this.cbInterfaceBaudrateValue.DataBindings.Add(b);

            b = new Binding(nameof(CheckBox.Checked), this.upsObjects.UpsiDataObj.UpsParamter.MODBUS_Termination, nameof(UpsParameterObj.IsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBoxInterface120OhmValue.DataBindings.Add(b);

            b = new Binding(nameof(CheckBox.Checked), this.upsObjects.UpsiDataObj.UpsParamter.USB_ProtocolMode, nameof(UpsParameterObj.IsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBoxInterfaceUsbMbProtocolValue.DataBindings.Add(b);

            // The Value binding is created first but added only after the Minimum and Maximum
            // bindings. Setting NumericUpDown.Value outside its current range throws, so the range
            // must come from the model before an address is pushed in.
            b = new Binding(nameof(NumericUpDown.Value), this.upsObjects.UpsiDataObj.UpsParamter.MODBUS_Address, nameof(UpsParameterObj.Value), false, DataSourceUpdateMode.OnPropertyChanged);
            this.npInterfaceDeviceAddressValue.DataBindings.Add(new Binding("Minimum", this.upsObjects.UpsiDataObj.UpsParamter.MODBUS_Address, "Min", false, DataSourceUpdateMode.OnPropertyChanged));
            this.npInterfaceDeviceAddressValue.DataBindings.Add(new Binding("Maximum", this.upsObjects.UpsiDataObj.UpsParamter.MODBUS_Address, "Max", false, DataSourceUpdateMode.OnPropertyChanged));
            this.npInterfaceDeviceAddressValue.DataBindings.Add(b);
            // A 15-pixel left margin offsets the address field inside its layout cell; the other
            // sides keep 3 pixels.
            this.npInterfaceDeviceAddressValue.Margin = new Padding(15, 3, 3, 3);

            b = new Binding(nameof(ComboBox.SelectedIndex), this.upsObjects.UpsiDataObj.UpsParamter.MODBUS_Byte_Order, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
            this.cbInterfaceByteOrderValue.DataBindings.Add(b);



            // Device Informations

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.ProductName), false, DataSourceUpdateMode.Never);
            this.labelDeviceNameValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.SerialNumber), false, DataSourceUpdateMode.Never);
            this.labelSerialNumberValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.FirmwareVersion), false, DataSourceUpdateMode.Never);
            this.lblFirmwareVersion.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.HwVersion), false, DataSourceUpdateMode.Never);
            this.labelHwVersionValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.SerialPort), false, DataSourceUpdateMode.Never);
            this.labelPortNameValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.CpuTemperature), false, DataSourceUpdateMode.Never);
            b.Format += (o, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;

                // Appends the unit to whatever value arrives. A null reading yields just " °C",
                // because the null-conditional call produces null and concatenation treats it as
                // empty.
                cevent.Value = (cevent.Value?.ToString() + " °C");
                return;
            };

            this.labelCpuCoreValue.DataBindings.Add(b);

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.SwNodeTemperature), false, DataSourceUpdateMode.Never);
            b.Format += (o, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;

                // Readings below -40 show "n. a.": -41 gives "n. a.", while 25 gives "25 °C".
                if (Convert.ToInt16(cevent.Value) < -40)
                {
                    cevent.Value = "n. a.";
                    return;
                }

                cevent.Value = (cevent.Value?.ToString() + " °C");
                return;
            };

            this.labelSwNodeTemperatureValue.DataBindings.Add(b);

            // Service Tab
            b = new Binding(nameof(Button.Text), this.upsObjects.UpsiDataObj.UpsService, nameof(UpsServiceStruct.UpsOutputEnable), false, DataSourceUpdateMode.Never);
            // The button text shows the action a click would take: while output is enabled it
            // reads "Disable" and turns light green, otherwise "Enable" on white. The colour is
            // set as a side effect each time the binding formats.
            b.Format += (o, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;

                if (Convert.ToBoolean(cevent.Value))
                {
                    cevent.Value = "Disable";
                    btn_SetOutput.BackColor = Color.LightGreen;
                    return;
                }

                cevent.Value = "Enable";
                btn_SetOutput.BackColor = Color.White;
                return;
            };
            this.btn_SetOutput.DataBindings.Add(b);

            // Uses the same pattern as the output button, for the battery-present flag and
            // btn_SetBatteryPresent.
            b = new Binding(nameof(Button.Text), this.upsObjects.UpsiDataObj.UpsService, nameof(UpsServiceStruct.BatteryA_SystemPresent), false, DataSourceUpdateMode.Never);
            b.Format += (o, cevent) =>
            {
                if (cevent.DesiredType != typeof(string)) return;

                if (Convert.ToBoolean(cevent.Value))
                {
                    cevent.Value = "Disable";
                    btn_SetBatteryPresent.BackColor = Color.LightGreen;
                    return;
                }

                cevent.Value = "Enable";
                btn_SetBatteryPresent.BackColor = Color.White;
                return;
            };
            this.btn_SetBatteryPresent.DataBindings.Add(b);

            // end Service Tab

            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.UpsErrorString), false, DataSourceUpdateMode.Never);
            // The status line shows the model's error string as is, with no Format handler.
            this.lblStatusMessage.DataBindings.Add(b);

            // Feet
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.ProductName), false, DataSourceUpdateMode.Never);
            // The footer repeats product name, firmware and hardware version. One source property
            // may feed several labels, each through its own Binding object.
            this.labelFeetDev.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.FirmwareVersion), false, DataSourceUpdateMode.Never);
            this.labelFeetFw.DataBindings.Add(b);
            b = new Binding(nameof(Label.Text), this.upsObjects.UpsiDataObj.DeviceInformation, nameof(UpsDeviceInformation.HwVersion), false, DataSourceUpdateMode.Never);
            this.labelFeetHw.DataBindings.Add(b);
        }
    }
}
