/*
 * Holds the UPS's configurable parameters as named objects and fills them from a binary block read
 * from the device. WriteBinaryListToStruct cuts the block into fixed-size records, converts each
 * into a UpsParameterStruct kept in a slot array, and then WriteParameterStructToFields routes
 * every slot by its Id into the matching named object. The named objects are created once in the
 * constructor and afterwards only updated in place, so references that callers hold stay valid
 * across reads. The slot array lives as long as the instance and keeps its contents between reads.
 */
using System;
using System.Runtime.InteropServices; // Marshal
using UpsiXXyyLibraryV2.Protocols.BinaryProtocol;
using UpsiXXyyLibraryV2.BaseClasses;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter
{
    /// <summary>
    /// The parameters are public fields, not properties, so assigning a new object to one of them
    /// bypasses SetField entirely.
    /// </summary>
    public class UpsParameters : AbstractNotifyPropertyChanged, ICloneable
    {
        public UpsParameterObj Load_Sensor;
        public UpsParameterObj PowerOff_Delay;
        public UpsParameterObj Shutdown_Delay;
        public UpsParameterObj Restart_Delay;
        public UpsParameterObj Need_Cap_On_Start;
        public UpsParameterObj Ignition_Timer;
        public UpsParameterObj Shutdown_SOC;
        public UpsParameterObj Battery_Low_Threshold;
        public UpsParameterObj Relay_Event;
        public UpsParameterObj RS232_StaticSignal;
        public UpsParameterObj PowerOff_SOC;
        public UpsParameterObj USB_ProtocolMode;
        public UpsParameterObj USART_Baudrate;
        public UpsParameterObj MODBUS_Address;
        public UpsParameterObj MODBUS_Termination;
        public UpsParameterObj MODBUS_Byte_Order;

        // Store binary data, one slot per id of the list
        UpsParameterStruct[] parameterStruct = new UpsParameterStruct[(int)UpsParametersId.UPS_PARA_SIZE_OF_LIST];

        /// <summary>
        /// Every named field gets its own object here, and SetParameterObject depends on that
        /// because it writes into them with no null check.
        /// </summary>
        public UpsParameters()
        {
            Load_Sensor = new UpsParameterObj();
            PowerOff_Delay = new UpsParameterObj();
            Shutdown_Delay = new UpsParameterObj();
            Restart_Delay = new UpsParameterObj();
            Need_Cap_On_Start = new UpsParameterObj();
            Ignition_Timer = new UpsParameterObj();
            Shutdown_SOC = new UpsParameterObj();
            Battery_Low_Threshold = new UpsParameterObj();
            Relay_Event = new UpsParameterObj();
            RS232_StaticSignal = new UpsParameterObj();
            PowerOff_SOC = new UpsParameterObj();
            USB_ProtocolMode = new UpsParameterObj();
            USART_Baudrate = new UpsParameterObj();
            MODBUS_Address = new UpsParameterObj();
            MODBUS_Termination = new UpsParameterObj();
            MODBUS_Byte_Order = new UpsParameterObj();
        }

        /// <summary>
        /// Parses consecutive fixed-size records, one per UpsParameterStruct, and then copies them
        /// into the named fields. Parsing stops after UPS_PARA_SIZE_OF_LIST records (17), and any
        /// bytes beyond that are ignored. For example, with 10-byte records a 40-byte buffer fills
        /// slots 0 to 3.
        /// </summary>
        public void WriteBinaryListToStruct(byte[] data)
        {
            // One structure size
            int structLength = System.Runtime.InteropServices.Marshal.SizeOf(parameterStruct[0]);
            // Scratch buffer reused for every record; only its first structLength bytes are
            // refreshed on each pass, and those hold the current record.
            byte[] oneData = new byte[data.Length];
            int dataPos = 0;
            // Index of the next slot to fill, which also counts the records parsed so far and is
            // what the bound check in the loop compares against.
            int parameterStructPos = 0;

            // Convert read binary data to corresponded structs and store it into a struct 
            while (dataPos < data.Length)
            {
                // Never write past the fixed slot array, even when the device sends more records.
                if (parameterStructPos == parameterStruct.Length)
                    break;

                // One data must be copied to specific struct
                Buffer.BlockCopy(data, dataPos, oneData, 0, structLength);

                // Convert data to struct type and store it in a list
                parameterStruct[parameterStructPos++] = BinaryProtocol.ConvertBytesToStruct<UpsParameterStruct>(oneData);

                // Advances by one record, so with 10-byte records the second pass copies bytes 10
                // to 19 into slot 1.
                dataPos += structLength;
            }

            // Write parameter structs to the parameter fields
            WriteParameterStructToFields();
        }

        /// <summary>
        /// Walks all slots. Slots the last read did not fill still hold their earlier or default
        /// contents and are applied again.
        /// </summary>
        public void WriteParameterStructToFields()
        {
            // Slots are applied in order, so if two slots carry the same Id, the later slot's
            // values are the ones left in the named object.
            foreach (var item in parameterStruct)
            {
                WriteStructToField(item);
            }
        }

        /// <summary>
        /// Copies the six record values into an existing object rather than replacing it. For a
        /// numeric isEnabled, Convert.ToBoolean gives false for 0 and true for any other value, so
        /// 2 becomes true.
        /// </summary>
        private void SetParameterObject(UpsParameterObj parObj, UpsParameterStruct newData)
        {
            parObj.Id = newData.Id;
            parObj.Min = newData.Min;
            parObj.Max = newData.Max;
            parObj.StdValue = newData.stdValue;
            parObj.IsEnabled = Convert.ToBoolean(newData.isEnabled);
            parObj.Value = newData.Value;
        }

        /// <summary>
        /// Picks the target field by Id alone; the slot position plays no part, so records can
        /// arrive in any order.
        /// </summary>
        private void WriteStructToField(UpsParameterStruct data)
        {
            // Each case writes exactly one named field, so one record can never change more than
            // one parameter.
            switch (data.Id)
            {
                case UpsParametersId.UPS_PARA_LOAD_SENSOR:
                    SetParameterObject(Load_Sensor, data);
                    break;
                case UpsParametersId.UPS_PARA_POWER_OFF_DELAY:
                    SetParameterObject(PowerOff_Delay, data);
                    break;
                case UpsParametersId.UPS_PARA_SHUTDOWN_DELAY:
                    SetParameterObject(Shutdown_Delay, data);
                    break;
                case UpsParametersId.UPS_PARA_RESTART_DELAY:
                    SetParameterObject(Restart_Delay, data);
                    break;
                case UpsParametersId.UPS_PARA_NEED_CAPA_ON_START:
                    SetParameterObject(Need_Cap_On_Start, data);
                    break;
                case UpsParametersId.UPS_PARA_IGNITION_TIMER:
                    SetParameterObject(Ignition_Timer, data);
                    break;
                case UpsParametersId.UPS_PARA_OS_SHUTDOWN_SOC:
                    SetParameterObject(Shutdown_SOC, data);
                    break;
                case UpsParametersId.UPS_PARA_BATT_LOW_THRESHOLD:
                    SetParameterObject(Battery_Low_Threshold, data);
                    break;
                case UpsParametersId.UPS_PARA_RELAY_EVENT:
                    SetParameterObject(Relay_Event, data);
                    break;
                case UpsParametersId.UPS_PARA_RS232_STATIC:
                    SetParameterObject(RS232_StaticSignal, data);
                    break;
                case UpsParametersId.UPS_PARA_POWER_OFF_UPS_SOC:
                    SetParameterObject(PowerOff_SOC, data);
                    break;
                case UpsParametersId.UPS_PARA_USB_PROTOCOL_MODE:
                    SetParameterObject(USB_ProtocolMode, data);
                    break;
                case UpsParametersId.UPS_PARA_USART_BAUDRATE:
                    SetParameterObject(USART_Baudrate, data);
                    break;
                case UpsParametersId.UPS_PARA_MODBUS_ADDRESS:
                    SetParameterObject(MODBUS_Address, data);
                    break;
                case UpsParametersId.UPS_PARA_MODBUS_TERMINATION:
                    SetParameterObject(MODBUS_Termination, data);
                    break;
                case UpsParametersId.UPS_PARA_MODBUS_BYTE_ORDER:
                    SetParameterObject(MODBUS_Byte_Order, data);
                    break;
                // The dummy id, the list-size marker and any value outside the listed ids are
                // dropped silently, leaving every named field unchanged.
                case UpsParametersId.UPS_PARA_DUMMY_NOT_USE:
                case UpsParametersId.UPS_PARA_SIZE_OF_LIST:
                default:
                    break;
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same UpsParameterObj instances and the
        /// same slot array, so a later read into either object also changes what the other one
        /// shows.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }
}
