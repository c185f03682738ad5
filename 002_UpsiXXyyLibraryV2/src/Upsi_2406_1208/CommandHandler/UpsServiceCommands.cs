namespace UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler
{
    /// <summary>
    /// Sent with the Cmd_UpsService device index.
    /// </summary>
    public enum UpsServiceCommands : byte
    {
        CMD_UPS_SET_USB_STRINGS = 0x10,
        CMD_UPS_SET_BATTERY_A_PRESENT = 0x11,
        CMD_UPS_SET_BATTERY_B_PRESENT = 0x12,
        CMD_UPS_SET_OUTPUT = 0x13,
        CMD_UPS_SET_CHARGER = 0x14,
        CMD_UPS_GET_LOADED_BATT = 0x24,
        CMD_UPS_SET_BATT_EEPROM = 0x25,
        CMD_UPS_GET_BATT_FROM_EEPROM = 0x26,
        CMD_UPS_GET_MODBUS_INSTALLED = 0x27,
        /// <summary>
        /// Codes from here on carry no data. 0x23 is taken by the HW version and serial number
        /// frame.
        /// </summary>
        CMD_UPS_FW_UPDATE = 0x30,
        CMD_UPS_RESTART_SYSTEM = 0x31,
        CMD_UPS_CLR_ADC_OFFSET = 0x32,
        CMD_UPS_READ_SOC_NOW = 0x33
    }
}
