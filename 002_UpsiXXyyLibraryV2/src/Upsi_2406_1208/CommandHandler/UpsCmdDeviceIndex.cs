/*
 * Byte-sized device indexes. Index 5 has no member, and Cmd_StartOfList (0) and Cmd_EndOfList (9)
 * mark the ends.
 */
namespace UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler
{
    public enum UpsCmdDeviceIndex : byte
    {
        Cmd_StartOfList = 0,
        Cmd_UpsIndex = 1,
        Cmd_LpcAdcIndex = 2,
        Cmd_Ltc3350Index = 3,
        Cmd_BatteryAIndex = 4,
        Cmd_UpsService = 6,
        Cmd_UpsParameter = 7,
        Cmd_Ups_Log = 8,
        Cmd_EndOfList = 9,
    }
}
