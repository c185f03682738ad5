/*
 * Keeps the latest reading of each polled Smart Battery register and tells bound controls when one
 * changes. RoundRobin_GetNextRegister yields the register code to read next, and ValueHandler
 * takes a register code with its raw bytes, decodes the word and sets the matching property. Every
 * setter goes through SetField, so PropertyChanged fires only when a value really changes. The
 * poll position and the values are shared state of one instance; ResetAllProperties returns both
 * to their start, and Clone gives a separate copy of them.
 */
using System;
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.CommonDevices.Batteries
{
    /// <summary>
    /// Last known value of each polled register of a Smart Battery (SBS), as the battery sends
    /// it: millivolts, milliamperes (signed, negative while discharging), 0.1 Kelvin, minutes,
    /// percent and milliampere hours.
    /// </summary>
    [Serializable]
    public class StdSBS : AbstractNotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// The polled registers in ascending order; RemainingCapacityAlarm comes first, so it is
        /// returned when the cycle wraps.
        /// </summary>
        private static readonly StdSBSRegisters[] PolledRegisters = (StdSBSRegisters[])Enum.GetValues(typeof(StdSBSRegisters));

        /// <summary>
        /// Position in PolledRegisters of the register returned last.
        /// </summary>
        private int RoundRobinRegisterCounter = 0;

        /// <summary>
        /// Backing fields in register order. They start at zero, so the reset in the constructor
        /// finds nothing to change and raises no event for them.
        /// </summary>
        private ushort remainingCapacityAlarm;
        private ushort remainingTimeAlarm;
        private ushort batteryMode;
        private ushort temperature;
        private ushort voltage;
        /// <summary>
        /// Current and AverageCurrent are signed because ValueHandler reads them with
        /// BitConverter.ToInt16; every other field takes its two bytes unsigned.
        /// </summary>
        private short current;
        private short averageCurrent;
        private ushort maxError;
        private ushort relativeStateOfCharge;
        private ushort absoluteStateOfCharge;
        private ushort remainingCapacity;
        private ushort fullChargeCapacity;
        private ushort runTimeToEmpty;
        private ushort averageTimeToEmpty;
        private ushort averageTimeToFull;
        private ushort chargingCurrent;
        private ushort chargingVoltage;
        private ushort batteryStatus;
        private ushort cycleCount;
        private ushort designCapacity;
        private ushort designVoltage;
        private ushort specificationInfo;
        private ushort manufactureDate;
        private ushort serialNumber;

        /// <summary>
        /// Assigning the value already held is a no-op with no event. The event carries the
        /// property's own name, which CallerMemberName supplies to SetField.
        /// </summary>
        public ushort RemainingCapacityAlarm { get => remainingCapacityAlarm; set => SetField(ref remainingCapacityAlarm, value); }
        public ushort RemainingTimeAlarm { get => remainingTimeAlarm; set => SetField(ref remainingTimeAlarm, value); }
        public ushort BatteryMode { get => batteryMode; set => SetField(ref batteryMode, value); }
        public ushort Temperature { get => temperature; set => SetField(ref temperature, value); }
        public ushort Voltage { get => voltage; set => SetField(ref voltage, value); }
        public short Current { get => current; set => SetField(ref current, value); }
        public short AverageCurrent { get => averageCurrent; set => SetField(ref averageCurrent, value); }
        public ushort MaxError { get => maxError; set => SetField(ref maxError, value); }
        public ushort RelativeStateOfCharge { get => relativeStateOfCharge; set => SetField(ref relativeStateOfCharge, value); }
        public ushort AbsoluteStateOfCharge { get => absoluteStateOfCharge; set => SetField(ref absoluteStateOfCharge, value); }
        public ushort RemainingCapacity { get => remainingCapacity; set => SetField(ref remainingCapacity, value); }
        public ushort FullChargeCapacity { get => fullChargeCapacity; set => SetField(ref fullChargeCapacity, value); }
        public ushort RunTimeToEmpty { get => runTimeToEmpty; set => SetField(ref runTimeToEmpty, value); }
        public ushort AverageTimeToEmpty { get => averageTimeToEmpty; set => SetField(ref averageTimeToEmpty, value); }
        public ushort AverageTimeToFull { get => averageTimeToFull; set => SetField(ref averageTimeToFull, value); }
        public ushort ChargingCurrent { get => chargingCurrent; set => SetField(ref chargingCurrent, value); }
        public ushort ChargingVoltage { get => chargingVoltage; set => SetField(ref chargingVoltage, value); }
        public ushort BatteryStatus { get => batteryStatus; set => SetField(ref batteryStatus, value); }
        public ushort CycleCount { get => cycleCount; set => SetField(ref cycleCount, value); }
        public ushort DesignCapacity { get => designCapacity; set => SetField(ref designCapacity, value); }
        public ushort DesignVoltage { get => designVoltage; set => SetField(ref designVoltage, value); }
        public ushort SpecificationInfo { get => specificationInfo; set => SetField(ref specificationInfo, value); }
        public ushort ManufactureDate { get => manufactureDate; set => SetField(ref manufactureDate, value); }
        public ushort SerialNumber { get => serialNumber; set => SetField(ref serialNumber, value); }

        /// <summary>
        /// The counter is also 0 already, so a new instance starts its poll order at 0x02 whether
        /// or not this reset runs.
        /// </summary>
        public StdSBS()
        {
            ResetAllProperties();
        }

        /// <summary>
        /// Stores a raw little-endian register value in the property that belongs to the register.
        /// </summary>
        public void ValueHandler(StdSBSRegisters cmd, ref byte[] rawValue)
        {
            // A null array or one with fewer than two bytes leaves every property unchanged. Bytes
            // past the second are ignored, because each case reads exactly two bytes from offset
            // 0.
            if (rawValue == null || rawValue.Length < 2)
            {
                return;
            }
            // A byte cast to the enum that matches none of its members falls through every case
            // and changes nothing.
            switch (cmd)
            {
                case StdSBSRegisters.RemainingCapacityAlarm:
                    // BitConverter follows the machine's byte order, which is little-endian on the
                    // usual x86 and ARM targets. For example, bytes 0x2C 0x01 give 0x012C, which
                    // is 300.
                    RemainingCapacityAlarm = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.RemainingTimeAlarm:
                    RemainingTimeAlarm = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.BatteryMode:
                    BatteryMode = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.Temperature:
                    // The value is in 0.1 Kelvin: bytes 0xA6 0x0B give 0x0BA6 = 2982, which is
                    // 298.2 K, about 25 °C.
                    Temperature = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.Voltage:
                    Voltage = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.Current:
                    // Read signed so that discharge comes out negative: bytes 0x18 0xFC give
                    // 0xFC18, which ToInt16 turns into -1000 mA rather than 64536.
                    Current = BitConverter.ToInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.AverageCurrent:
                    AverageCurrent = BitConverter.ToInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.MaxError:
                    MaxError = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.RelativeStateOfCharge:
                    RelativeStateOfCharge = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.AbsoluteStateOfCharge:
                    AbsoluteStateOfCharge = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.RemainingCapacity:
                    RemainingCapacity = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.FullChargeCapacity:
                    FullChargeCapacity = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.RunTimeToEmpty:
                    RunTimeToEmpty = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.AverageTimeToEmpty:
                    AverageTimeToEmpty = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.AverageTimeToFull:
                    AverageTimeToFull = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.ChargingCurrent:
                    ChargingCurrent = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.ChargingVoltage:
                    ChargingVoltage = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.BatteryStatus:
                    BatteryStatus = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.CycleCount:
                    CycleCount = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.DesignCapacity:
                    DesignCapacity = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.DesignVoltage:
                    DesignVoltage = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.SpecificationInfo:
                    SpecificationInfo = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.ManufactureDate:
                    ManufactureDate = BitConverter.ToUInt16(rawValue, 0);
                    break;
                case StdSBSRegisters.SerialNumber:
                    SerialNumber = BitConverter.ToUInt16(rawValue, 0);
                    break;
            }
        }

        /// <summary>
        /// Returns the next register to poll. Starting from a reset counter the sequence is 0x02,
        /// 0x03, 0x08 … 0x1C, then 0x01 when the cycle wraps, and 0x02 again.
        /// </summary>
        public byte RoundRobin_GetNextRegister()
        {
            // The counter is incremented before it is read, so index 0 is skipped on the first
            // call and reached only when the cycle wraps. With 24 registers, index 23 (0x1C) is
            // followed by (23 + 1) % 24 = 0, which is 0x01.
            RoundRobinRegisterCounter = (RoundRobinRegisterCounter + 1) % PolledRegisters.Length;
            // Casting back to byte gives the enum member's numeric code, not its position in the
            // array.
            return (byte)PolledRegisters[RoundRobinRegisterCounter];
        }

        /// <summary>
        /// Puts the poll order back to its start and zeroes every register value.
        /// </summary>
        public void ResetAllProperties()
        {
            // Zeroing the counter makes the next poll return 0x02, the same as after construction.
            RoundRobinRegisterCounter = 0;
            // Each assignment goes through SetField, so only properties that were nonzero raise
            // PropertyChanged. Resetting an object that is already all zero raises nothing.
            RemainingCapacityAlarm = 0;
            RemainingTimeAlarm = 0;
            BatteryMode = 0;
            Temperature = 0;
            Voltage = 0;
            Current = 0;
            AverageCurrent = 0;
            MaxError = 0;
            RelativeStateOfCharge = 0;
            AbsoluteStateOfCharge = 0;
            RemainingCapacity = 0;
            FullChargeCapacity = 0;
            RunTimeToEmpty = 0;
            AverageTimeToEmpty = 0;
            AverageTimeToFull = 0;
            ChargingCurrent = 0;
            ChargingVoltage = 0;
            BatteryStatus = 0;
            CycleCount = 0;
            DesignCapacity = 0;
            DesignVoltage = 0;
            SpecificationInfo = 0;
            ManufactureDate = 0;
            SerialNumber = 0;
        }

        /// <summary>
        /// The copy is shallow and includes the poll counter and the event handler list held at
        /// that moment, so changes on the copy notify those same handlers. A later subscription on
        /// either object does not reach the other, because adding or removing a handler builds a
        /// new list.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
