using System.Runtime.InteropServices;

namespace Mirotec.BatteryDataStructure
{
    /// <summary>
    /// Identification of the pack. Strings are fixed-size ASCII fields, zero padded, so one
    /// character less than the field size is kept.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct BatteryFlashInformation
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string BatteryName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string SerialNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string TypeOfBattery;
        public ushort Version_Data;
    }

    /// <summary>
    /// Nominal voltage in millivolts and capacity in milliampere hours.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BatteryLimitValues
    {
        public ushort NominalVoltage;
        public ushort NominalCapacity;
    }

    /// <summary>
    /// Counters the device keeps for the pack: temperatures in degrees Celsius summed over the
    /// measurements, operating time in seconds, state of health in percent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BatteryCountersStruct
    {
        public uint NumOfTempMeasurements;
        public int SumOfTemperatures;
        public uint OperatingTimeInSeconds;
        public byte SoH;
    }

    /// <summary>
    /// The battery record in the device's EEPROM. Pack = 1 makes Marshal.SizeOf its size on the
    /// wire, 59 bytes, well within the 250 bytes one write frame carries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BatteryDataStructures
    {
        public BatteryFlashInformation FlashInformation;
        public BatteryLimitValues LimitValues;
        public BatteryCountersStruct Counters;
    }
}
