using System;
using System.Linq;
using UpsiXXyyLibraryV2.Upsi_2406_1208.DataObjects;
using UpsiXXyyLibraryV2.Upsi_2406_1208.IO;

namespace UpsiXXyyLibraryV2.Upsi_2406_1208
{
    /// <summary>
    /// The device as a program uses it: its data objects, the serial port and the command
    /// handler that joins them. UpsiDataObj exists from construction, so controls can be bound
    /// before Init.
    /// </summary>
    public class Upsi_2406_1208
    {
        public Upsi_DataObjects UpsiDataObj { get; } = new Upsi_DataObjects();

        public SerialPortManager SerialPort { get; private set; }

        public CommandHandler.CommandHandler cmdHandler { get; private set; }

        /// <summary>
        /// Creates the port and the command handler and connects them.
        /// </summary>
        public void Init()
        {
            SerialPort = new SerialPortManager();
            cmdHandler = new CommandHandler.CommandHandler(UpsiDataObj);
            cmdHandler.Init(SerialPort);
        }

        /// <summary>
        /// Opens the port, the first one found when portName is null, and shows the result in
        /// DeviceInformation: the port name, or "Disconnected!" when it did not open.
        /// </summary>
        public void ConnectVcom(string portName)
        {
            if (!SerialPort.IsOpen)
            {
                try
                {
                    SerialPort.PortName = portName ?? SerialPort.GetPortNames().FirstOrDefault();
                    SerialPort.OpenPort();
                }
                catch (Exception)
                {
                    // Not there (yet): the caller retries.
                }
            }
            UpsiDataObj.DeviceInformation.IsConnected = SerialPort.IsOpen;
            UpsiDataObj.DeviceInformation.SerialPort = SerialPort.IsOpen ? SerialPort.PortName : "Disconnected!";
        }

        /// <summary>
        /// Requests the device information, the parameter list and the EEPROM battery record, then
        /// polls the live values once a second.
        /// </summary>
        public void StartTransfer()
        {
            cmdHandler.Send_GetDeviceInformations();
            cmdHandler.Send_GetUpsParameters();
            cmdHandler.SendCmd_ReadBatteryDataFromEEPROM();
            cmdHandler.StartHIDRoundRobin(1000);
        }

        public void StopTransfer()
        {
            cmdHandler.StopRoundRobin();
        }
    }
}
