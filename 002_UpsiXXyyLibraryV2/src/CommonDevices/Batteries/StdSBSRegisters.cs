/*
 * Lists the Smart Battery register codes that StdSBS decodes and polls. Each member's value is the
 * byte used as the register command, and their ascending order sets the poll order.
 */
namespace UpsiXXyyLibraryV2.CommonDevices.Batteries
{
    /// <summary>
    /// Word registers of a Smart Battery (SBS) that are polled. RemainingCapacityAlarm, the
    /// lowest, marks the end of a poll cycle.
    /// </summary>
    public enum StdSBSRegisters : byte
    {
        RemainingCapacityAlarm              = 0x01,
        RemainingTimeAlarm                  = 0x02,
        BatteryMode                         = 0x03,
        /// <summary>
        /// Codes 0x04 to 0x07 are not members, so those registers are neither polled nor decoded.
        /// </summary>
        Temperature                         = 0x08,
        Voltage                             = 0x09,
        Current                             = 0x0A,
        AverageCurrent                      = 0x0B,
        MaxError                            = 0x0C,
        RelativeStateOfCharge               = 0x0D,
        AbsoluteStateOfCharge               = 0x0E,
        RemainingCapacity                   = 0x0F,
        FullChargeCapacity                  = 0x10,
        RunTimeToEmpty                      = 0x11,
        AverageTimeToEmpty                  = 0x12,
        AverageTimeToFull                   = 0x13,
        ChargingCurrent                     = 0x14,
        ChargingVoltage                     = 0x15,
        BatteryStatus                       = 0x16,
        CycleCount                          = 0x17,
        DesignCapacity                      = 0x18,
        DesignVoltage                       = 0x19,
        SpecificationInfo                   = 0x1A,
        ManufactureDate                     = 0x1B,
        /// <summary>
        /// The highest code, so it is the last register of a cycle before the wrap back to 0x01.
        /// </summary>
        SerialNumber                        = 0x1C,
    }
}
