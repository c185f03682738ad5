/*
 * Byte-sized register addresses, one per member, so casting a member to byte gives its address.
 * The values run from 0x00 to 0x2A with gaps: 0x03, 0x18 and 0x19 have no member, so casting those
 * bytes back yields an unnamed enum value.
 */
namespace UpsiXXyyLibraryV2.CommonDevices.Ltc3350
{
    /// <summary>
    /// Register and device addresses
    /// </summary>
    public enum Ltc3350Registers : byte
    {
        CLEAR_ALARMS                        = 0x00,
        MASK_ALARMS                         = 0x01,
        MASK_MONITOR_STATUS                 = 0x02,
        /// <summary>
        /// Alarm levels from 0x07 to 0x16 come in pairs, a low or cold level followed by a high or
        /// hot one for the same quantity. The exceptions are the single charge-undercurrent,
        /// input-overcurrent, ESR-high and capacitance-low entries.
        /// </summary>
        CAPACITANCE_ESR_PERIOD              = 0x04,
        VCAP_DAC_REFERENCE                  = 0x05,
        CAP_VOLTAGE_SHUNT_SETTING           = 0x06,
        CAP_UNDERVOLTAGE_ALARM_LEVEL        = 0x07,
        CAP_OVERVOLTAGE_ALARM_LEVEL         = 0x08,
        GPI_UNDERVOLTAGE_ALARM_LEVEL        = 0x09,
        GPI_OVERVOLTAGE_ALARM_LEVEL         = 0x0A,
        VIN_UNDERVOLTAGE_ALARM_LEVEL        = 0x0B,
        VIN_OVERVOLTAGE_ALARM_LEVEL         = 0x0C,
        VCAP_UNDERVOLTAGE_ALARM_LEVEL       = 0x0D,
        VCAP_OVERVOLTAGE_ALARM_LEVEL        = 0x0E,
        VOUT_UNDERVOLTAGE_ALARM_LEVEL       = 0x0F,
        VOUT_OVERVOLTAGE_ALARM_LEVEL        = 0x10,
        INPUT_OVERCURRENT_ALARM_LEVEL       = 0x11,
        CHARGE_UNDERCURRENT_ALARM_LEVEL     = 0x12,
        DIE_TEMPERATURE_COLD_ALARM_LEVEL    = 0x13,
        DIE_TEMPERATURE_HOT_ALARM_LEVEL     = 0x14,
        ESR_HIGH_ALARM_LEVEL                = 0x15,
        CAPACITANCE_LOW_ALARM_LEVEL         = 0x16,
        CONTROL_REGISTER                    = 0x17,
        NUMBER_OF_CAPS_CONFIGURED           = 0x1A,
        /// <summary>
        /// Status and measured-value addresses from 0x1B to 0x2A are contiguous, so one sequential
        /// run can cover all of them.
        /// </summary>
        CHARGER_STATUS_REGISTER             = 0x1B,
        MONITOR_STATUS_REGISTER             = 0x1C,
        ACTIVE_ALARMS_REGISTER              = 0x1D,
        MEASURED_CAPACITANCE_VALUE          = 0x1E,
        MEASURED_ESR_VALUE                  = 0x1F,
        /// <summary>
        /// The four capacitor voltage addresses are consecutive, so capacitor n is at
        /// CAP1_VOLTAGE_VALUE + (n - 1); for example, n = 3 gives 0x22.
        /// </summary>
        CAP1_VOLTAGE_VALUE                  = 0x20,
        CAP2_VOLTAGE_VALUE                  = 0x21,
        CAP3_VOLTAGE_VALUE                  = 0x22,
        CAP4_VOLTAGE_VALUE                  = 0x23,
        GPI_VOLTAGE_VALUE                   = 0x24,
        VIN_VOLTAGE_VALUE                   = 0x25,
        VCAP_VOLTAGE_VALUE                  = 0x26,
        VOUT_VOLTAGE_VALUE                  = 0x27,
        IN_CURRENT_VALUE                    = 0x28,
        CHARGE_CURRENT_VALUE                = 0x29,
        DIE_TEMPERATUR_VALUE                = 0x2A,
    }
}
