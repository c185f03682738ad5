/*
 * Holds the device's identification, live readings and connection state as notifying properties,
 * so bound controls follow each value as it is set. Every setter goes through SetField. The error
 * code setter also rewrites the error text through ErrorText, but only when SetField reports a
 * change. FirmwareVersion and VersionFW are separate: the text is stored as given, and nothing in
 * this class fills VersionFW's numbers.
 */
using System;
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects
{
    /// <summary>
    /// Identification, live values and connection state of the device, in the units the device
    /// sends: millivolts and milliamperes, Kelvin for the battery temperature, percent for SoC
    /// and SoH.
    /// </summary>
    [Serializable]
    public class UpsDeviceInformation : AbstractNotifyPropertyChanged
    {
        /// <summary>
        /// Strings start empty rather than null, so bound controls and checks such as BatteryName
        /// != string.Empty have a value before the first answer arrives.
        /// </summary>
        private string productName = string.Empty;
        private string serialNumber = string.Empty;
        private string firmwareVersion = string.Empty;
        private string hwVersion = string.Empty;
        private string hwManufacturer = string.Empty;
        private string batteryName = string.Empty;
        /// <summary>
        /// These two temperatures are signed ints, unlike the unsigned readings below, so values
        /// below zero can be held.
        /// </summary>
        private int cpuTemperature;
        private int swNodeTemperature;
        private ushort inputVoltage;
        private ushort inputCurrent;
        private ushort outputVoltage;
        private ushort outputCurrent;
        private ushort batteryVoltage;
        /// <summary>
        /// This is the only signed current. The tests read 450 while the charger is on and -100
        /// after SendUpsCharger_Cmd(false), so the sign carries the direction of flow.
        /// </summary>
        private short batteryCurrent;
        private byte batterySoc;
        private byte batterySoh;
        /// <summary>
        /// This value is in Kelvin, so 298 is about 25 degrees Celsius.
        /// </summary>
        private ushort batteryTemperature;
        private ushort batteryCycles;
        private ushort batteryTime2Charge;
        private ushort batteryTime2Discharge;
        private byte upsErrorCode;
        /// <summary>
        /// This text is written only through UpsErrorCode's setter, so it always matches the last
        /// code that changed.
        /// </summary>
        private string upsErrorString = string.Empty;
        private byte comModulId;
        private string serialPort = string.Empty;
        /// <summary>
        /// This flag mirrors SerialPort.IsOpen only when someone sets it, as ConnectVcom does. This
        /// class does not watch the port.
        /// </summary>
        private bool isConnected;

        public string ProductName { get => productName; set => SetField(ref productName, value); }
        public string SerialNumber { get => serialNumber; set => SetField(ref serialNumber, value); }
        /// <summary>
        /// The firmware text is kept as the device sends it, such as "1.6". Setting it does not
        /// update VersionFW.
        /// </summary>
        public string FirmwareVersion { get => firmwareVersion; set => SetField(ref firmwareVersion, value); }
        public string HwVersion { get => hwVersion; set => SetField(ref hwVersion, value); }
        public string HwManufacturer { get => hwManufacturer; set => SetField(ref hwManufacturer, value); }
        public string BatteryName { get => batteryName; set => SetField(ref batteryName, value); }
        public int CpuTemperature { get => cpuTemperature; set => SetField(ref cpuTemperature, value); }
        public int SwNodeTemperature { get => swNodeTemperature; set => SetField(ref swNodeTemperature, value); }
        public ushort InputVoltage { get => inputVoltage; set => SetField(ref inputVoltage, value); }
        public ushort InputCurrent { get => inputCurrent; set => SetField(ref inputCurrent, value); }
        public ushort OutputVoltage { get => outputVoltage; set => SetField(ref outputVoltage, value); }
        public ushort OutputCurrent { get => outputCurrent; set => SetField(ref outputCurrent, value); }
        public ushort BatteryVoltage { get => batteryVoltage; set => SetField(ref batteryVoltage, value); }
        public short BatteryCurrent { get => batteryCurrent; set => SetField(ref batteryCurrent, value); }
        public byte BatterySoc { get => batterySoc; set => SetField(ref batterySoc, value); }
        public byte BatterySoh { get => batterySoh; set => SetField(ref batterySoh, value); }
        public ushort BatteryTemperature { get => batteryTemperature; set => SetField(ref batteryTemperature, value); }
        public ushort BatteryCycles { get => batteryCycles; set => SetField(ref batteryCycles, value); }
        public ushort BatteryTime2Charge { get => batteryTime2Charge; set => SetField(ref batteryTime2Charge, value); }
        public ushort BatteryTime2Discharge { get => batteryTime2Discharge; set => SetField(ref batteryTime2Discharge, value); }
        public byte ComModulId { get => comModulId; set => SetField(ref comModulId, value); }
        public string SerialPort { get => serialPort; set => SetField(ref serialPort, value); }
        public bool IsConnected { get => isConnected; set => SetField(ref isConnected, value); }

        /// <summary>
        /// Parsed from FirmwareVersion by its listeners.
        /// </summary>
        public Version VersionFW { get; } = new Version();

        /// <summary>
        /// Setting the code sets UpsErrorString too.
        /// </summary>
        public byte UpsErrorCode
        {
            get => upsErrorCode;
            set
            {
                // A real change is needed to rewrite the text. Setting the same code again leaves
                // UpsErrorString and its listeners alone.
                if (SetField(ref upsErrorCode, value))
                {
                    // This goes through the private setter, so UpsErrorString raises its own
                    // change. For example, code 24 gives "Shut down preparation (24)".
                    UpsErrorString = ErrorText(value);
                }
            }
        }

        /// <summary>
        /// The state name with its code, so the text changes with every code, also between codes
        /// of the same name; empty for code 0.
        /// </summary>
        public string UpsErrorString { get => upsErrorString; private set => SetField(ref upsErrorString, value); }

        /// <summary>
        /// Maps a code to its state name with the code in parentheses. Code 0 gives an empty
        /// string, and codes not listed fall to the default.
        /// </summary>
        private static string ErrorText(byte code)
        {
            switch (code)
            {
                case 0: return string.Empty;
                case 1: return "Connected (1)";
                case 2: return "Jump to ISP (2)";
                case 3: return "Jump to App (3)";
                // Codes 4 and 11 share a name, and only the number in parentheses tells them
                // apart.
                case 4: return "1st Ctrl Conn. Delay (4)";
                case 11: return "1st Ctrl Conn. Delay (11)";
                case 12: return "1st Connect (12)";
                case 21: return "Shortly (wait time) (21)";
                case 22: return "OFF (22)";
                case 23: return "ON (23)";
                case 24: return "Shut down preparation (24)";
                case 25: return "Power Off (25)";
                case 99: return "Ready Cant Power Off (99)";
                // The byte is concatenated in decimal, so code 7 gives "Unknown state (7)".
                default: return "Unknown state (" + code + ")";
            }
        }
    }
}
