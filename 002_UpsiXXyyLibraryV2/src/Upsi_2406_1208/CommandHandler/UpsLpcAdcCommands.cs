/*
 * Byte-sized ADC command codes, consecutive from 0x00 to 0x03.
 */
namespace UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler
{
    public enum UpsLpcAdcCommands : byte
    {
        CMD_UPS_ADC_CPU_TEMP        = 0x00,
        CMD_UPS_ADC_OUTPUTCURRENT   = 0x01,
        CMD_UPS_ADC_INPUT_VOLTAGE   = 0x02,
        CMD_UPS_ADC_ANALOG_READ     = 0x03,
    }
}
