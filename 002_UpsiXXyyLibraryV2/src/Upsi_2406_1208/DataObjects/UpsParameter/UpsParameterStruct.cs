/*
 * Parameter ids plus two packed layouts: a full record with limits and a default, and a shorter
 * transfer record holding only the id, enabled flag and value. Pack = 1 removes padding, so fields
 * follow each other byte for byte.
 */
using System.Runtime.InteropServices;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter
{
    public enum UpsParametersId : byte
    {
        UPS_PARA_DUMMY_NOT_USE                  = 0x00,
        UPS_PARA_LOAD_SENSOR                    = 0x01,
        UPS_PARA_POWER_OFF_DELAY                = 0x02,
        UPS_PARA_SHUTDOWN_DELAY                 = 0x03,
        UPS_PARA_RESTART_DELAY                  = 0x04,
        UPS_PARA_NEED_CAPA_ON_START             = 0x05,
        UPS_PARA_IGNITION_TIMER                 = 0x06,
        UPS_PARA_OS_SHUTDOWN_SOC                = 0x07,
        UPS_PARA_BATT_LOW_THRESHOLD             = 0x08,
        UPS_PARA_RELAY_EVENT                    = 0x09,
        UPS_PARA_RS232_STATIC                   = 0x0A,
        UPS_PARA_POWER_OFF_UPS_SOC              = 0x0B,
        UPS_PARA_USB_PROTOCOL_MODE              = 0x0C,
        UPS_PARA_USART_BAUDRATE                 = 0x0D,
        UPS_PARA_MODBUS_ADDRESS                 = 0x0E,
        UPS_PARA_MODBUS_TERMINATION             = 0x0F,
        UPS_PARA_MODBUS_BYTE_ORDER              = 0x10,
        /// <summary>
        /// UPS_PARA_SIZE_OF_LIST (0x11 = 17) is one past the last id, so it counts ids 0x00 to
        /// 0x10, including the dummy.
        /// </summary>
        UPS_PARA_SIZE_OF_LIST                   = 0x11,
    }


    /// <summary>
    /// With Pack = 1, Marshal.SizeOf gives 1 + 2 + 2 + 2 + 1 + 2 = 10 bytes, with Value at offset
    /// 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UpsParameterStruct
    {
        public UpsParametersId Id;
        public ushort Min;
        public ushort Max;
        public ushort stdValue;
        public byte isEnabled;
        public ushort Value;
    }


    /// <summary>
    /// Without a MarshalAs attribute, a bool field marshals as a 4-byte BOOL, so Marshal.SizeOf
    /// here is 1 + 4 + 2 = 7 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UpsParameterTransferStruct
    {
        public UpsParametersId Id;
        public bool isEnabled;
        public ushort Value;
    }
}
