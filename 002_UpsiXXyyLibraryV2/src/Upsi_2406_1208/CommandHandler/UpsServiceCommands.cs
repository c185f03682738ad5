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
        CMD_UPS_GET_BATT_FROM_EEPROM = 0x26
    }
}
