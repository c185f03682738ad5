/*
 * Command codes grouped by high nibble: 0x2x for get, set and power commands, 0x4x for measured
 * values, 0x6x for identity and version queries, and 0x7A for reset. Unlike the other command
 * enums, the base type is int, so storing a code in a byte needs an explicit cast; every value
 * fits, since the largest is 0x7A.
 */
namespace UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler
{
    public enum UpsCommands
    {
        CMD_UPS_GET_ERROR_CODE              = 0x20,
        CMD_UPS_GET_SET_OUTPUT              = 0x21,
        CMD_UPS_GET_SET_INPUT               = 0x22,
        CMD_UPS_SET_POWER_OFF               = 0x23,
        /// <summary>
        /// 0x24 to 0x2E have no member, so 0x2F stands apart from the 0x20 to 0x23 run.
        /// </summary>
        CMD_UPS_GET_SET_SHUTDOWN_FLAG_OS    = 0x2F,
        CMD_UPS_GET_STATUS_FLAGS            = 0x40,
        CMD_UPS_GET_INPUT_VOLTAGE           = 0x41,
        CMD_UPS_GET_INPUT_CURRENT           = 0x42,
        CMD_UPS_GET_OUTPUT_VOLTAGE          = 0x43,
        CMD_UPS_GET_OUTPUT_CURRENT          = 0x44,
        CMD_UPS_GET_BATTERY_VOLTAGE         = 0x45,
        CMD_UPS_GET_BATTERY_CURRENT         = 0x46,
        CMD_UPS_GET_BATTERY_SOC             = 0x47,
        CMD_UPS_GET_BATTERY_SOH             = 0x48,   
        CMD_UPS_GET_BATTERY_CYCLES          = 0x49,
        CMD_UPS_GET_BATTERY_TEMPERATURE     = 0x4A,
        CMD_UPS_GET_BATTERY_TIME2FULL       = 0x4B,
        CMD_UPS_GET_BATTERY_TIME2EMPTY      = 0x4C,
        /// <summary>
        /// 0x4D to 0x5F have no member; the identity codes start a new run at 0x60.
        /// </summary>
        CMD_UPS_GET_MANUFACTURER            = 0x60,
        CMD_UPS_GET_SERIALNUMBER            = 0x61,
        CMD_UPS_GET_DEVICENAME              = 0x62,
        CMD_UPS_GET_FIRMWARE                = 0x63,
        CMD_UPS_GET_BATTERY_NAME            = 0x64,
        CMD_UPS_GET_CORE_VERSION            = 0x65,
        CMD_UPS_GET_CPU_CORE_TEMPERATURE    = 0x66,
        CMD_UPS_GET_HW_VERSION              = 0x67,
        CMD_UPS_RESET_PARAMETERS            = 0x7A,
    }
}
