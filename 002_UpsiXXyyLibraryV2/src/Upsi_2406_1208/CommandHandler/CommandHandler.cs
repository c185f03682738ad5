/*
 * Drives a serial link to a UPS through one BinaryProtocol object. Outgoing methods build request
 * packets or raw frames and write them to the port. Replies come back through the protocol's
 * callback and are decoded into the shared Upsi_DataObjects. Init wires this class to the protocol
 * object and the port's events; sends go through that protocol object's ComInterface. Each handler
 * reads the payload and then the end byte from the port before it stores values. Polling runs on
 * System.Timers timers in one of two modes, and a lock with the started flag keeps callbacks from
 * restarting timers after a stop.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using UpsiXXyyLibraryV2.Interfaces;
using RJCP.IO.Ports;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;
using UpsiXXyyLibraryV2.Upsi_2406_1208.IO;
using UpsiXXyyLibraryV2.Protocols.BinaryProtocol;
using static UpsiXXyyLibraryV2.Protocols.BinaryProtocol.BinaryProtocol;
using System.Timers;
using Mirotec.BatteryDataStructure;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects.UpsParameter;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208.CommandHandler
{
	/// <summary>
	/// Implements ICallbackFunction so the BinaryProtocol object can hand each received packet back
	/// to this class for decoding.
	/// </summary>
	public class CommandHandler : ICallbackFunction
	{
		/// <summary>
		/// Shared target of every decoder below. Replies are written into its sub-objects rather
		/// than returned, so callers read results from here after a reply has arrived.
		/// </summary>
		private Upsi_DataObjects dataObjects;
		/// <summary>
		/// Created in the constructor and used in both directions. Its ComInterface writes every
		/// outgoing packet, and its transferPacket holds the header of the packet being decoded.
		/// </summary>
		private BinaryProtocol comPortTransferHandler;
		/// <summary>
		/// Created on the first start of either polling mode and reused afterwards. Both modes
		/// share it, and the started flag lets only one of them run at a time.
		/// </summary>
		private System.Timers.Timer RoundRobinIntervall;
		/// <summary>
		/// Set by both start methods and cleared by StopRoundRobin under roundRobinLock. A second
		/// start while it is true returns without doing anything.
		/// </summary>
		public bool IsRoundRobinStarted = false;
		/// <summary>
		/// Taken while a timer callback restarts a timer and while StopRoundRobin clears the
		/// started flag, so no callback restarts a timer after a stop.
		/// </summary>
		private readonly object roundRobinLock = new object();
		/// <summary>
		/// Cursor of the step-by-step pass in DoRoundRobin. It moves from Cmd_StartOfList through
		/// the device indexes to Cmd_EndOfList.
		/// </summary>
		private UpsCmdDeviceIndex CommandRoundRobinDeviceIndex;
		/// <summary>
		/// Fires every 4 ms during the step-by-step pass, with one packet per tick. StartRoundRobin
		/// turns AutoReset off.
		/// </summary>
		private System.Timers.Timer commandSendIntervall = new System.Timers.Timer(4);
		public CommandHandler(Upsi_DataObjects obj)
		{
			// Null is rejected with ArgumentException, so dataObjects is never null after
			// construction.
			if (obj != null)
			{
				dataObjects = obj;
				comPortTransferHandler = new BinaryProtocol();
			}
			else
			{
				throw new ArgumentException("Parameter 'obj' cannot be null");
			}
		}

		/// <summary>
		/// Connects this object as the protocol's callback and the port manager as its interface,
		/// then subscribes to the port's data and error events. A null port throws
		/// ArgumentException, and calling it twice subscribes the handlers twice.
		/// </summary>
		public void Init(UpsiXXyyLibraryV2.Upsi_2406_1208.IO.SerialPortManager comPortObj)
		{
			if (comPortObj != null)
			{
				comPortTransferHandler.connectCallbackFunction(this);
				comPortTransferHandler.connectInterface(comPortObj);

				comPortObj.DataReceived += new EventHandler<SerialDataReceivedEventArgs>(SerialPort_DataReceived);
				comPortObj.ErrorReceived += new EventHandler<SerialErrorReceivedEventArgs>(SerialPort_ErrorReceived);
			}
			else
			{
				throw new ArgumentException("Parameter 'comPortObj' cannot be null");
			}
		}

		/// <summary>
		/// Each receive event hands parsing to the protocol object. Packets come back to this class
		/// through callbackFunction, which Init registered.
		/// </summary>
		private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// data received from serialport
			comPortTransferHandler.ProtocolHandler();
		}

		private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			SerialError Errors = e.EventType;
		}

		/// <summary>
		/// The sender is cast to BinaryProtocol, so any other sender type throws
		/// InvalidCastException.
		/// </summary>
		void ICallbackFunction.callbackFunction(object sender)
		{
			CmdHandling((BinaryProtocol)sender);
		}

		private void CmdHandling(BinaryProtocol sender)
		{
			// The header's device index picks the handler. For an unknown index this class reads
			// neither the payload nor the end byte.
			switch ((UpsCmdDeviceIndex)sender.transferPacket.dataPacket.Header.CmdDeviceIndex)
			{
				case UpsCmdDeviceIndex.Cmd_UpsIndex:
					CmdUps_Handling(sender);
					break;
				case UpsCmdDeviceIndex.Cmd_LpcAdcIndex:
					CmdLpcAdc_Handling(sender);
					break;
				case UpsCmdDeviceIndex.Cmd_Ltc3350Index:
					CmdLtc3350_Handling(sender);
					break;
				case UpsCmdDeviceIndex.Cmd_BatteryAIndex:
					// The battery handler takes the battery object as a parameter, and only
					// Battery_A is routed to it here.
					CmdBattery_Handling(sender, dataObjects.Battery_A);
					break;
				case UpsCmdDeviceIndex.Cmd_UpsService:
					CmdUpsService_Handling(sender);
					break;
				case UpsCmdDeviceIndex.Cmd_UpsParameter:
					CmdUpsParameterHandling(sender);
					break;
				default:
					break;
			}
		}

		private void CmdUps_Handling(BinaryProtocol sender)
		{
			UpsCommands Cmd = (UpsCommands)sender.transferPacket.dataPacket.Header.Command;
			// The payload length is the header's packet size minus the fixed header size. For
			// example, a SizeOfPacket of 5 with a 3-byte header leaves 2 payload bytes.
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			// The payload is read before the end byte, so the next byte on the port is the
			// packet's terminator. Reading them in the other order would misalign the stream.
			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			// A mismatched end byte marks the packet INVALID and discards the payload that was
			// already read.
			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				sender.Error = Errors.INVALID;
				return;
			}

			// An empty payload leaves Error unchanged, unlike the success path and the
			// unknown-command path.
			if (dataAvailable == null || dataAvailable.Length == 0)
			{
				return;
			}

			switch (Cmd)
			{
				case UpsCommands.CMD_UPS_GET_DEVICENAME:
					// Strings use Encoding.Default, the platform's default encoding, and keep any
					// padding bytes the device sends.
					dataObjects.DeviceInformation.ProductName = Encoding.Default.GetString(dataAvailable);
					break;
				case UpsCommands.CMD_UPS_GET_FIRMWARE:
					dataObjects.DeviceInformation.FirmwareVersion = Encoding.Default.GetString(dataAvailable);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_NAME:
					dataObjects.DeviceInformation.BatteryName = Encoding.Default.GetString(dataAvailable);
					break;
				case UpsCommands.CMD_UPS_GET_CPU_CORE_TEMPERATURE:
					// The byte is read as signed, so 0xF6 becomes -10.
					dataObjects.DeviceInformation.CpuTemperature = (sbyte)dataAvailable[0];
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_TEMPERATURE:
					// BitConverter reads in the machine's byte order, which is little-endian on
					// common hardware. On such a machine the bytes {0x2C, 0x01} give 300.
					dataObjects.DeviceInformation.BatteryTemperature = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_CYCLES:
					dataObjects.DeviceInformation.BatteryCycles = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_HW_VERSION:
					dataObjects.DeviceInformation.HwVersion = Encoding.Default.GetString(dataAvailable);
					break;
				case UpsCommands.CMD_UPS_GET_SERIALNUMBER:
					dataObjects.DeviceInformation.SerialNumber = Encoding.Default.GetString(dataAvailable);
					break;
				case UpsCommands.CMD_UPS_GET_ERROR_CODE:
					dataObjects.DeviceInformation.UpsErrorCode = dataAvailable[0];
					break;
				case UpsCommands.CMD_UPS_GET_INPUT_VOLTAGE:
					dataObjects.DeviceInformation.InputVoltage = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_INPUT_CURRENT:
					dataObjects.DeviceInformation.InputCurrent = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_OUTPUT_VOLTAGE:
					dataObjects.DeviceInformation.OutputVoltage = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_OUTPUT_CURRENT:
					dataObjects.DeviceInformation.OutputCurrent = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_VOLTAGE:
					dataObjects.DeviceInformation.BatteryVoltage = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_CURRENT:
					// This is the only signed 16-bit reading here. The bytes {0x18, 0xFC} give
					// -1000 on little-endian machines.
					dataObjects.DeviceInformation.BatteryCurrent = BitConverter.ToInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_SOC:
					dataObjects.DeviceInformation.BatterySoc = dataAvailable[0];
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_SOH:
					dataObjects.DeviceInformation.BatterySoh = dataAvailable[0];
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_TIME2FULL:
					dataObjects.DeviceInformation.BatteryTime2Charge = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_BATTERY_TIME2EMPTY:
					dataObjects.DeviceInformation.BatteryTime2Discharge = BitConverter.ToUInt16(dataAvailable, 0);
					break;
				case UpsCommands.CMD_UPS_GET_MANUFACTURER:
					dataObjects.DeviceInformation.HwManufacturer = Encoding.Default.GetString(dataAvailable);
					break;
				// These replies are accepted without storing anything, and they still end with
				// Error set to OK.
				case UpsCommands.CMD_UPS_GET_SET_OUTPUT:
				case UpsCommands.CMD_UPS_GET_SET_INPUT:
				case UpsCommands.CMD_UPS_SET_POWER_OFF:
				case UpsCommands.CMD_UPS_GET_SET_SHUTDOWN_FLAG_OS:
				case UpsCommands.CMD_UPS_GET_STATUS_FLAGS:
				case UpsCommands.CMD_UPS_GET_CORE_VERSION:
					break;
				// An unknown command is marked INVALID and returns before the OK at the end.
				default:
					sender.Error = Errors.INVALID;
					return;
			}

			sender.Error = Errors.OK;
		}

		private void CmdLpcAdc_Handling(BinaryProtocol sender)
		{
			var cmd = (UpsLpcAdcCommands)sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			// Payloads longer than 4 bytes are rejected, because each reading is taken as one
			// 32-bit integer from offset 0. Successful decodes leave Error unchanged, unlike
			// CmdUps_Handling.
			if (dataSize > 4)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			switch (cmd)
			{
				case UpsLpcAdcCommands.CMD_UPS_ADC_CPU_TEMP:
					dataObjects.Adc.CpuTemperature = BitConverter.ToInt32(dataAvailable, 0);
					break;
				case UpsLpcAdcCommands.CMD_UPS_ADC_OUTPUTCURRENT:
					dataObjects.Adc.OutputCurrent = BitConverter.ToInt32(dataAvailable, 0);
					break;
				case UpsLpcAdcCommands.CMD_UPS_ADC_INPUT_VOLTAGE:
					dataObjects.Adc.InputVoltage = BitConverter.ToInt32(dataAvailable, 0);
					break;
				case UpsLpcAdcCommands.CMD_UPS_ADC_ANALOG_READ:
					dataObjects.Adc.AnalogReadVoltage = BitConverter.ToInt32(dataAvailable, 0);
					break;
				default:
					sender.Error = Errors.INVALID;
					break;
			}
		}

		private void CmdLtc3350_Handling(BinaryProtocol sender)
		{
			// The command byte is cast straight to an LTC3350 register enum, and the LTC3350
			// object decodes the payload for that register.
			var cmd = (UpsiXXyyLibraryV2.CommonDevices.Ltc3350.Ltc3350Registers)sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			// The array is passed by ref, so ValueHandler can replace the caller's reference.
			dataObjects.LTC3350.ValueHandler(cmd, ref dataAvailable);
		}

		private void CmdBattery_Handling(BinaryProtocol sender, UpsiXXyyLibraryV2.CommonDevices.Batteries.StdSBS battery)
		{
			// The command byte is treated as an SBS register and decoded by the battery object
			// that was passed in.
			UpsiXXyyLibraryV2.CommonDevices.Batteries.StdSBSRegisters cmd = (UpsiXXyyLibraryV2.CommonDevices.Batteries.StdSBSRegisters)sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			battery.ValueHandler(cmd, ref dataAvailable);
		}

		private void CmdUpsService_Handling(BinaryProtocol sender)
		{
			var cmd = (UpsServiceCommands)sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			switch (cmd)
			{
				case UpsServiceCommands.CMD_UPS_SET_BATTERY_A_PRESENT:
					// ToBoolean reads byte 0 and treats any non-zero value as true.
					dataObjects.UpsService.BatteryA_SystemPresent = BitConverter.ToBoolean(dataAvailable, 0);
					break;
				case UpsServiceCommands.CMD_UPS_SET_BATTERY_B_PRESENT:
					dataObjects.UpsService.BatteryB_SystemPresent = BitConverter.ToBoolean(dataAvailable, 0);
					break;
				case UpsServiceCommands.CMD_UPS_SET_OUTPUT:
					dataObjects.UpsService.UpsOutputEnable = BitConverter.ToBoolean(dataAvailable, 0);
					break;
				case UpsServiceCommands.CMD_UPS_SET_CHARGER:
					// The value is inverted to match SendUpsCharger_Cmd, which sends !val. A byte
					// equal to what was sent therefore gives back the caller's original value.
					dataObjects.UpsService.UpsLoaderEnable = !BitConverter.ToBoolean(dataAvailable, 0);
					break;
				case UpsServiceCommands.CMD_UPS_GET_LOADED_BATT:
					// A payload smaller than the marshalled BatteryDataStructures size cannot fill
					// the structure. In that case Status_WriteEEPROM is set to 1 instead of
					// loading.
					if (dataAvailable.Length < Marshal.SizeOf(typeof(BatteryDataStructures)))
					{
						dataObjects.EEPromBatteryData.Status_WriteEEPROM = 1;
					}
					else
					{
						dataObjects.EEPromBatteryData.LoadFromByteArray(dataAvailable);
					}
					break;
				case UpsServiceCommands.CMD_UPS_SET_BATT_EEPROM:
					dataObjects.EEPromBatteryData.Status_WriteEEPROM = dataAvailable[0];
					break;
				case UpsServiceCommands.CMD_UPS_GET_BATT_FROM_EEPROM:
					// The reply is split by length. Up to 4 bytes is a status reply whose first
					// byte becomes the status, so a 3-byte reply stores its first byte. A longer
					// payload still short of the structure size sets status 1, and anything at
					// least the structure size is loaded.
					if (dataAvailable.Length <= 4)
					{
						dataObjects.EEPromBatteryData.Status_WriteEEPROM = dataAvailable[0];
					}
					else if (dataAvailable.Length < Marshal.SizeOf(typeof(BatteryDataStructures)))
					{
						dataObjects.EEPromBatteryData.Status_WriteEEPROM = 1;
					}
					else
					{
						dataObjects.EEPromBatteryData.LoadFromByteArray(dataAvailable);
					}
					break;
				case UpsServiceCommands.CMD_UPS_GET_MODBUS_INSTALLED:
					// The first payload byte is stored as ComModulId.
					dataObjects.DeviceInformation.ComModulId = dataAvailable[0];
					break;
				case UpsServiceCommands.CMD_UPS_SET_USB_STRINGS:
				default:
					break;
			}
		}

		private void CmdUpsParameterHandling(BinaryProtocol sender)
		{
			// The command stays a plain byte. Only 0 is handled, which is the command
			// Send_GetUpsParameters sends.
			byte Cmd = sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);

			if (sender.ComInterface.getByte() != sender.transferPacket.endByte)
			{
				sender.Error = Errors.INVALID;
				return;
			}

			switch (Cmd)
			{
				case 0:
					// WriteBinaryListToStruct takes the whole payload. Other command values are
					// read and dropped without setting Error.
					dataObjects.UpsParamter.WriteBinaryListToStruct(dataAvailable);
					break;
			}
		}

		private void CmdUpsLogHandling(BinaryProtocol sender)
		{
			byte Cmd = sender.transferPacket.dataPacket.Header.Command;
			int dataSize = sender.transferPacket.dataPacket.Header.SizeOfPacket - BinaryProtocol.SizeOfBinaryHeader;

			if ((Cmd > 0) && (Cmd < 65))
			{
				sender.ComInterface.getBytes(out byte[] dataAvailable, dataSize);
			}
		}

		/// <summary>
		/// Writes a fixed five-byte sequence straight to the port, without any packet building.
		/// </summary>
		public void SendTestCommand()
		{
			byte[] testData = { 0x1, 0x3, 0x2, 0x20, 0x4 };
			comPortTransferHandler.ComInterface.sendBytes(testData, testData.Length);
		}

		/// <summary>
		/// Builds a one-byte service packet. Convert.ToByte turns true into 1 and false into 0.
		/// </summary>
		public void SendBatteryA_Cmd(bool val)
		{
			byte[] data = new byte[1];
			data[0] = Convert.ToByte(val);
			BinaryTransferPacket transferPacket = new BinaryTransferPacket();
			transferPacket.dataPacket.Data = data;
			transferPacket.dataPacket.Header.CmdDeviceIndex = (byte)UpsCmdDeviceIndex.Cmd_UpsService;
			transferPacket.dataPacket.Header.Command = (byte)UpsServiceCommands.CMD_UPS_SET_BATTERY_A_PRESENT;
			// SizeOfPacket counts the header plus the payload, so with one data byte it is
			// SizeOfBinaryHeader + 1.
			transferPacket.dataPacket.Header.SizeOfPacket = (byte)(BinaryProtocol.SizeOfBinaryHeader + transferPacket.dataPacket.Data.Length);

			// Nothing is sent when the conversion returns null.
			var packet = BinaryProtocol.ConvertStructToBytes<BinaryTransferPacket>(transferPacket);
			if (packet != null)
			{
				comPortTransferHandler.ComInterface.sendBytes(packet, packet.Length);
			}
		}

		/// <summary>
		/// Same as SendBatteryA_Cmd except for the command id.
		/// </summary>
		public void SendBatteryB_Cmd(bool val)
		{
			byte[] data = new byte[1];
			data[0] = Convert.ToByte(val);
			BinaryTransferPacket transferPacket = new BinaryTransferPacket();
			transferPacket.dataPacket.Data = data;
			transferPacket.dataPacket.Header.CmdDeviceIndex = (byte)UpsCmdDeviceIndex.Cmd_UpsService;
			transferPacket.dataPacket.Header.Command = (byte)UpsServiceCommands.CMD_UPS_SET_BATTERY_B_PRESENT;
			transferPacket.dataPacket.Header.SizeOfPacket = (byte)(BinaryProtocol.SizeOfBinaryHeader + transferPacket.dataPacket.Data.Length);

			var packet = BinaryProtocol.ConvertStructToBytes<BinaryTransferPacket>(transferPacket);
			if (packet != null)
			{
				comPortTransferHandler.ComInterface.sendBytes(packet, packet.Length);
			}
		}

		/// <summary>
		/// Same as SendBatteryA_Cmd except for the command id.
		/// </summary>
		public void SendUpsOutput_Cmd(bool val)
		{
			byte[] data = new byte[1];
			data[0] = Convert.ToByte(val);
			BinaryTransferPacket transferPacket = new BinaryTransferPacket();
			transferPacket.dataPacket.Data = data;
			transferPacket.dataPacket.Header.CmdDeviceIndex = (byte)UpsCmdDeviceIndex.Cmd_UpsService;
			transferPacket.dataPacket.Header.Command = (byte)UpsServiceCommands.CMD_UPS_SET_OUTPUT;
			transferPacket.dataPacket.Header.SizeOfPacket = (byte)(BinaryProtocol.SizeOfBinaryHeader + transferPacket.dataPacket.Data.Length);

			var packet = BinaryProtocol.ConvertStructToBytes<BinaryTransferPacket>(transferPacket);
			if (packet != null)
			{
				comPortTransferHandler.ComInterface.sendBytes(packet, packet.Length);
			}
		}

		/// <summary>
		/// The argument is inverted before sending, so true goes out as 0. CmdUpsService_Handling
		/// inverts the reply back.
		/// </summary>
		public void SendUpsCharger_Cmd(bool val)
		{
			byte[] data = new byte[1];
			data[0] = Convert.ToByte(!val);
			BinaryTransferPacket transferPacket = new BinaryTransferPacket();
			transferPacket.dataPacket.Data = data;
			transferPacket.dataPacket.Header.CmdDeviceIndex = (byte)UpsCmdDeviceIndex.Cmd_UpsService;
			transferPacket.dataPacket.Header.Command = (byte)UpsServiceCommands.CMD_UPS_SET_CHARGER;
			transferPacket.dataPacket.Header.SizeOfPacket = (byte)(BinaryProtocol.SizeOfBinaryHeader + transferPacket.dataPacket.Data.Length);

			var packet = BinaryProtocol.ConvertStructToBytes<BinaryTransferPacket>(transferPacket);
			if (packet != null)
			{
				comPortTransferHandler.ComInterface.sendBytes(packet, packet.Length);
			}
		}

		public void Send_GetUpsParameters()
		{
			// Sends command 0 under the parameter device index. CmdUpsParameterHandling decodes
			// the reply.
			Send_GetCommandToUps((UpsCmdDeviceIndex)UpsCmdDeviceIndex.Cmd_UpsParameter, 0);
		}

		/// <summary>
		/// Sends six header-only requests back to back. CmdUps_Handling decodes each reply into
		/// DeviceInformation.
		/// </summary>
		public void Send_GetDeviceInformations()
		{
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_SERIALNUMBER);
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_HW_VERSION);
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_MANUFACTURER);
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_DEVICENAME);
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_FIRMWARE);
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_NAME);
		}

		public void Send_SetParamter(UpsParameterTransferStruct paraStruct)
		{
			BinaryTransferPacket transferPacket = new BinaryTransferPacket();
			byte[] data = new byte[3];
			// These two ids are skipped and nothing is sent for them.
			switch ((UpsParametersId)paraStruct.Id)
			{
				case UpsParametersId.UPS_PARA_DUMMY_NOT_USE:
				case UpsParametersId.UPS_PARA_SIZE_OF_LIST:
					return;

				default:
					data[0] = Convert.ToByte(paraStruct.isEnabled);
					// The value goes out little-endian after the enable byte. A Value of 0x1234
					// becomes {enabled, 0x34, 0x12}, and bits above 16 are dropped.
					data[1] = (byte)(paraStruct.Value);
					data[2] = (byte)(paraStruct.Value >> 8);

					// This packet sets its own start and end bytes from the protocol's tables and
					// is serialised with GetByteStreamFromTransferpacket.
					transferPacket.startByte = startByte[0];
					transferPacket.dataPacket.Header.SizeOfPacket = (byte)(BinaryProtocol.SizeOfBinaryHeader + 3);
					transferPacket.dataPacket.Header.CmdDeviceIndex = (byte)UpsCmdDeviceIndex.Cmd_UpsParameter;
					transferPacket.dataPacket.Header.Command = (byte)paraStruct.Id;
					transferPacket.dataPacket.Data = data;
					transferPacket.endByte = endByte[0];
					var packet = BinaryProtocol.GetByteStreamFromTransferpacket(transferPacket);
					comPortTransferHandler.ComInterface.sendBytes(packet, packet.Length);
					break;
			}
		}

		public void Send_SetStandardParameter()
		{
			// Sends the character 'z' as the command byte under the UPS device index, through the
			// same header-only request used by the getters.
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)'z');
		}

		public void Send_FW_Flashing()
		{
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService, (byte)UpsServiceCommands.CMD_UPS_FW_UPDATE);
		}

		/// <summary>
		/// Writes a raw frame of 27 bytes: a fixed four-byte prefix, hw padded with zeros or cut to
		/// 9 ASCII bytes, sn padded or cut to 13, and a closing byte 4. Under Encoding.ASCII,
		/// non-ASCII characters become '?'.
		/// </summary>
		public void Send_WriteHwAndSn(string hw, string sn)
		{
			byte[] start = { 1, 25, 6, 35 };
			byte[] ende = { 4 };

			byte[] temp_hw = Encoding.ASCII.GetBytes(hw);
			Array.Resize(ref temp_hw, 9);

			byte[] temp_sn = Encoding.ASCII.GetBytes(sn);
			Array.Resize(ref temp_sn, 13);

			var cat2_nd = temp_hw.Concat(temp_sn);

			var result = start.Concat(cat2_nd.Concat(ende)).ToArray();

			comPortTransferHandler.ComInterface.sendBytes(result, result.Length);
		}

		/// <summary>
		/// Builds a request with no data. The packet is constructed with null and its size field
		/// set to 3, then converted and written to the port.
		/// </summary>
		public void Send_GetCommandToUps(UpsCmdDeviceIndex ind, byte command)
		{
			BinarayCommandGetPacket Packet = new BinarayCommandGetPacket(null);
			Packet.Header.SizeOfPacket = 3;
			Packet.Header.CmdDeviceIndex = (byte)ind;
			Packet.Header.Command = command;

			var s_data = BinaryProtocol.ConvertStructToBytes(Packet);
			comPortTransferHandler.ComInterface.sendBytes(s_data, s_data.Length);
		}

		/// <summary>
		/// Writes a raw 8-byte frame: a fixed prefix ending with the I2C address, then the memory
		/// address in machine byte order, then a closing byte 4. On little-endian hardware 0x0102
		/// goes out as 0x02, 0x01.
		/// </summary>
		public void SendCmd_ReadBatteryDataFromEEPROM(byte i2cAddress, UInt16 memAddress)
		{
			byte[] start = { 1, 6, 6, 36, i2cAddress };
			byte[] mem = BitConverter.GetBytes(memAddress);
			byte[] ende = { 4 };
			byte[] result = start.Concat(mem.Concat(ende)).ToArray();
			comPortTransferHandler.ComInterface.sendBytes(result, result.Length);
		}

		/// <summary>
		/// This overload takes no address and uses the header-only request path. The
		/// GET_BATT_FROM_EEPROM case decodes the reply.
		/// </summary>
		public void SendCmd_ReadBatteryDataFromEEPROM()
		{
			Send_GetCommandToUps(UpsCmdDeviceIndex.Cmd_UpsService, (byte)UpsServiceCommands.CMD_UPS_GET_BATT_FROM_EEPROM);
		}

		public void SendCmd_WriteBatteryDataToEEPROM(byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data cannot be null");
			// The limit keeps data.Length + 3 within one byte, since 250 data bytes give a length
			// byte of 253.
			if (data.Length > 250)
				throw new ArgumentOutOfRangeException("data size is to high (>250)");

			// The second byte is the data length plus 3. For example, 10 data bytes put 13 there
			// and make a 15-byte frame.
			byte[] start = { 1, (byte)(data.Length + 3), 6, 37 };
			byte[] ende = { 4 };

			var dat = start.Concat(data.Concat(ende)).ToArray();

			comPortTransferHandler.ComInterface.sendBytes(dat, dat.Length);
		}
		#region RoundRobin

		/// <summary>
		/// Intervals outside 500 to 10000 ms are silently ignored, and nothing starts. The 4 ms
		/// command timer sends one pass; at its end the interval timer pauses for the interval
		/// and then starts the next pass.
		/// </summary>
		public void StartRoundRobin(double intervall)
		{
			if ((intervall < 500) || (intervall > 10000))
			{
				return;
			}

			if (IsRoundRobinStarted)
			{
				return;
			}

			// The interval is applied only when the timer is created here, and a later start
			// reuses the timer unchanged. StartHIDRoundRobin, by contrast, sets Interval on every
			// start.
			if (RoundRobinIntervall == null)
			{
				RoundRobinIntervall = new System.Timers.Timer(intervall);
			}
			if (RoundRobinIntervall == null)
			{
				return;
			}

			// StopRoundRobin removes these handlers again, so each start adds them once.
			commandSendIntervall.AutoReset = false;
			commandSendIntervall.Elapsed += CommandSendIntervall_Elapsed;

			RoundRobinIntervall.AutoReset = false;
			RoundRobinIntervall.Elapsed += RoundRobinIntervall_Elapsed;

			// Every pass begins at the start marker, and the first DoRoundRobin step moves past
			// it.
			CommandRoundRobinDeviceIndex = UpsCmdDeviceIndex.Cmd_StartOfList;
			IsRoundRobinStarted = true;
			// Only the command timer starts here. CommandSendIntervall_Elapsed starts the interval
			// timer when the pass reaches the end.
			commandSendIntervall.Start();
		}

		/// <summary>
		/// Polling mode that sends the fifteen SendCmd_Prio_1 requests on each tick. Intervals
		/// outside 500 to 10000 ms fall back to 1000 ms instead of being ignored.
		/// </summary>
		public void StartHIDRoundRobin(double intervall)
		{
			double interval = intervall;

			if ((intervall < 500) || (intervall > 10000))
			{
				interval = 1000;
			}

			if (IsRoundRobinStarted)
			{
				return;
			}

			if (RoundRobinIntervall == null)
			{
				RoundRobinIntervall = new System.Timers.Timer(interval);
			}
			if (RoundRobinIntervall == null)
			{
				return;
			}

			RoundRobinIntervall.AutoReset = false;
			RoundRobinIntervall.Interval = interval;
			// This handler shares RoundRobinIntervall with the step-by-step mode, and
			// StopRoundRobin removes it.
			RoundRobinIntervall.Elapsed += Timer_Elapsed_SendCmd_Prio_1;
			IsRoundRobinStarted = true;
			RoundRobinIntervall.Start();
		}

		public void StopRoundRobin()
		{
			// The flag is cleared under the lock first. A callback that is already running then
			// cannot restart a timer through StartIfRunning.
			lock (roundRobinLock)
			{
				IsRoundRobinStarted = false;
			}
			commandSendIntervall.Stop();
			if (RoundRobinIntervall != null)
			{
				RoundRobinIntervall.Stop();
				// Every handler either start added is detached.
				RoundRobinIntervall.Elapsed -= Timer_Elapsed_SendCmd_Prio_1;
				// Removing a handler that was never added has no effect, so one stop method serves
				// both modes.
				RoundRobinIntervall.Elapsed -= RoundRobinIntervall_Elapsed;
			}
			commandSendIntervall.Elapsed -= CommandSendIntervall_Elapsed;
			// The cursor is reset so the next StartRoundRobin begins a fresh pass.
			CommandRoundRobinDeviceIndex = UpsCmdDeviceIndex.Cmd_StartOfList;
		}

		/// <summary>
		/// AutoReset is false, and the timer is restarted only after the send. This keeps ticks
		/// from overlapping if a send takes longer than 4 ms. When the pass has reached the end
		/// of the list, the interval timer is started instead.
		/// </summary>
		private void CommandSendIntervall_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The sender is the timer that raised the event, which here is commandSendIntervall.
			Timer timer = (Timer)sender;
			timer.Stop();
			// An index left at the end marker is wrapped back to the start before stepping.
			if (CommandRoundRobinDeviceIndex == UpsCmdDeviceIndex.Cmd_EndOfList)
			{
				CommandRoundRobinDeviceIndex = UpsCmdDeviceIndex.Cmd_StartOfList;
			}

			DoRoundRobin();
			// The step just reached the end marker, so the pause timer runs next instead of
			// another 4 ms tick.
			if (CommandRoundRobinDeviceIndex == UpsCmdDeviceIndex.Cmd_EndOfList)
			{
				StartIfRunning(RoundRobinIntervall);
				return;
			}
			StartIfRunning(timer);
		}

		/// <summary>
		/// Restarts a round robin timer unless StopRoundRobin has run since the start.
		/// </summary>
		private void StartIfRunning(Timer timer)
		{
			lock (roundRobinLock)
			{
				if (IsRoundRobinStarted)
				{
					timer.Start();
				}
			}
		}

		/// <summary>
		/// Ends the pause between passes. If the cursor is at the end marker, it resets the cursor
		/// and restarts the 4 ms command timer; otherwise the timer stays stopped.
		/// </summary>
		private void RoundRobinIntervall_Elapsed(object sender, ElapsedEventArgs e)
		{
			Timer timer = (Timer)sender;
			timer.Stop();
			if (CommandRoundRobinDeviceIndex == UpsCmdDeviceIndex.Cmd_EndOfList)
			{
				CommandRoundRobinDeviceIndex = UpsCmdDeviceIndex.Cmd_StartOfList;
				StartIfRunning(commandSendIntervall);
				return;
			}
		}


		/// <summary>
		/// Stopping, sending and then restarting keeps ticks from overlapping when the fifteen
		/// sends take longer than the interval.
		/// </summary>
		private void Timer_Elapsed_SendCmd_Prio_1(object sender, ElapsedEventArgs e)
		{
			Timer timer = (Timer)sender;
			timer.Stop();
			SendCmd_Prio_1();
			StartIfRunning(timer);
		}

		public void SendCmd_Prio_1()
		{
			byte[,] cmdList = {
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_ERROR_CODE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_INPUT_VOLTAGE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_INPUT_CURRENT },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_OUTPUT_VOLTAGE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_OUTPUT_CURRENT },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_VOLTAGE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_CURRENT },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_SOC },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_SOH },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_TIME2FULL },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_STATUS_FLAGS },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_TIME2EMPTY },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_TEMPERATURE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_CPU_CORE_TEMPERATURE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_CYCLES }
			};

			// Length counts all 30 elements and Rank is 2, so the result is 15 rows. This equals
			// the row count only because each row has exactly two columns.
			int numOfCommands = cmdList.Length / cmdList.Rank;
			// One packet object is reused, and each iteration serialises it before the next
			// iteration overwrites its header.
			BinarayCommandGetPacket Packet = new BinarayCommandGetPacket(null);
			for (int i = 0; i < numOfCommands; i++)
			{
				Packet.Header.SizeOfPacket = 3;
				Packet.Header.CmdDeviceIndex = cmdList[i, 0];
				Packet.Header.Command = cmdList[i, 1];

				var s_data = BinaryProtocol.ConvertStructToBytes(Packet);
				comPortTransferHandler.ComInterface.sendBytes(s_data, s_data.Length);
			}
		}

		/// <summary>
		/// Sends four of the Prio_1 requests. Here 8 elements divided by rank 2 gives 4 rows.
		/// </summary>
		public void SendCmd_Prio_5()
		{
			byte[,] cmdList = {
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_TIME2EMPTY },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_TEMPERATURE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_CPU_CORE_TEMPERATURE },
				{ (byte)UpsCmdDeviceIndex.Cmd_UpsIndex, (byte)UpsCommands.CMD_UPS_GET_BATTERY_CYCLES} };

			int numOfCommands = cmdList.Length / cmdList.Rank;
			BinarayCommandGetPacket Packet = new BinarayCommandGetPacket(null);
			for (int i = 0; i < numOfCommands; i++)
			{
				Packet.Header.SizeOfPacket = 3;
				Packet.Header.CmdDeviceIndex = cmdList[i, 0];
				Packet.Header.Command = cmdList[i, 1];

				var s_data = BinaryProtocol.ConvertStructToBytes(Packet);
				comPortTransferHandler.ComInterface.sendBytes(s_data, s_data.Length);
			}
		}

		/// <summary>
		/// Takes one step of the pass per call and always sends one packet. The cursor advances by
		/// a case-specific amount, and a device's turn ends when its register source returns its
		/// end value.
		/// </summary>
		private void DoRoundRobin()
		{
			BinarayCommandGetPacket Packet = new BinarayCommandGetPacket(null);
			// 0xFF is the command sent for steps that only move the cursor. Those steps also leave
			// the header's device index unset.
			byte Cmd = 0xFF;

			switch (CommandRoundRobinDeviceIndex)
			{
				case UpsCmdDeviceIndex.Cmd_StartOfList:
					// These cases only move the cursor, by 3, 2 and 1 respectively, following
					// UpsCmdDeviceIndex's numbering.
					CommandRoundRobinDeviceIndex += 3;
					break;
				case UpsCmdDeviceIndex.Cmd_UpsIndex:
					CommandRoundRobinDeviceIndex += 2;
					break;
				case UpsCmdDeviceIndex.Cmd_LpcAdcIndex:
					CommandRoundRobinDeviceIndex += 1;
					break;
				case UpsCmdDeviceIndex.Cmd_Ltc3350Index:
					Packet.Header.CmdDeviceIndex = (byte)CommandRoundRobinDeviceIndex;
					// The LTC3350 object supplies one register per step. When it returns 0, the
					// cursor moves to the next index, and that 0 is still sent in this step's
					// packet.
					Cmd = dataObjects.LTC3350.RoundRobin_GetNextRegister();
					CommandRoundRobinDeviceIndex = (Cmd != 0) ? CommandRoundRobinDeviceIndex : (UpsCmdDeviceIndex)(CommandRoundRobinDeviceIndex + 1);
					break;
				case UpsCmdDeviceIndex.Cmd_BatteryAIndex:
					Packet.Header.CmdDeviceIndex = (byte)CommandRoundRobinDeviceIndex;
					// The battery's turn ends when the next register is 1, and that register is
					// still sent before the cursor moves on.
					Cmd = dataObjects.Battery_A.RoundRobin_GetNextRegister();
					CommandRoundRobinDeviceIndex = (Cmd != 1) ? CommandRoundRobinDeviceIndex : (UpsCmdDeviceIndex)(CommandRoundRobinDeviceIndex + 1);
					break;
				case UpsCmdDeviceIndex.Cmd_UpsService:
					CommandRoundRobinDeviceIndex += 1;
					break;
				case UpsCmdDeviceIndex.Cmd_UpsParameter:
					CommandRoundRobinDeviceIndex += 1;
					break;
				// The index is left at the end marker. After the interval's pause,
				// RoundRobinIntervall_Elapsed wraps it back to the start.
				case UpsCmdDeviceIndex.Cmd_EndOfList:
					break;
				default:
					// Any other index steps by one.
					CommandRoundRobinDeviceIndex += 1;
					break;
			}

			Packet.Header.SizeOfPacket = 3;
			Packet.Header.Command = Cmd;

			var s_data = BinaryProtocol.ConvertStructToBytes(Packet);
			comPortTransferHandler.ComInterface.sendBytes(s_data, s_data.Length);
		}
		#endregion
	}
}
