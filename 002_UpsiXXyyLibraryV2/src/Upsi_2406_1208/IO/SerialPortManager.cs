/*
 * Wraps an RJCP SerialPortStream behind ICommunicationInterface, passing settings and events
 * straight through to the stream. A port is set up either through the property setters after the
 * parameterless constructor or by the second constructor, and then opened with OpenPort. The read
 * and write helpers never let exceptions escape: a timeout is reported as a zero result, while any
 * other error closes the port, so IsOpen is how callers tell a dead link from an idle one.
 */
using RJCP.IO.Ports;
using System;
using System.Windows;
using UpsiXXyyLibraryV2.Interfaces;


namespace UpsiXXyyLibraryV2.Upsi_2406_1208.IO
{
    public class SerialPortManager : ICommunicationInterface
    {
        private SerialPortStream serialPortStream;

        public SerialPortManager()
        {
            serialPortStream = new SerialPortStream();
        }

        /// <summary>
        /// Only port name and baud rate come from the caller; the frame is set to 8 data bits, one
        /// stop bit and no parity, and can still be changed through the properties before OpenPort.
        /// </summary>
        public SerialPortManager(string portname, int baudrate)
        {
            serialPortStream = new SerialPortStream(portname, baudrate)
            {
                DataBits = 8,
                StopBits = RJCP.IO.Ports.StopBits.One,
                Parity = RJCP.IO.Ports.Parity.None, 
            };
        }

        #region ICommunicationInterface implementation
        public bool IsOpen => serialPortStream.IsOpen;
        public string PortName { get => serialPortStream.PortName; set => serialPortStream.PortName = value; }
        public int Baudrate { get => serialPortStream.BaudRate; set => serialPortStream.BaudRate = value; }
        public int DataBits { get => serialPortStream.DataBits; set => serialPortStream.DataBits = value; }
        public StopBits StopBits { get => serialPortStream.StopBits; set => serialPortStream.StopBits = value; }
        public Parity Parity { get => serialPortStream.Parity; set => serialPortStream.Parity = value; }
        public bool DtrEnable { get => serialPortStream.DtrEnable; set => serialPortStream.DtrEnable = value; }

        /// <summary>
        /// Handlers are attached to the underlying stream itself, so removing one needs the same
        /// delegate instance that was added.
        /// </summary>
        public event EventHandler<SerialDataReceivedEventArgs> DataReceived
        {
            add => serialPortStream.DataReceived += value;
            remove => serialPortStream.DataReceived -= value;
        }
        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived 
        {
            add => serialPortStream.ErrorReceived += value;
            remove => serialPortStream.ErrorReceived -= value;
        }

        public void OpenPort()
        {
            serialPortStream.DiscardInBuffer();
            serialPortStream.DiscardOutBuffer();
            // Both timeouts are set before opening, so a read with no incoming data ends in a
            // TimeoutException after about 50 ms, which getByte and getBytes turn into a 0 result.
            serialPortStream.WriteTimeout = 50;
            serialPortStream.ReadTimeout = 50;
            serialPortStream.Open();        
        }

        public void ClosePort()
        {
            serialPortStream.Close();
        }

        public PortDescription[] GetPortDescription() => SerialPortStream.GetPortDescriptions();

        public string[] GetPortNames() => SerialPortStream.GetPortNames();

        public void FlushRxBuffer() => serialPortStream.DiscardInBuffer();

        public void FlushTxBuffer() => serialPortStream.DiscardOutBuffer();

        /// <summary>
        /// A timeout returns 0 and leaves the port open; any other read error closes the port and
        /// returns 0. That 0 looks the same as a received zero byte, so callers should check IsOpen.
        /// </summary>
        public byte getByte()
        {
            try
            {
                return (byte)serialPortStream.ReadByte();
            }
            catch (TimeoutException)
            {
                return 0;
            }
            catch (Exception)
            {
                ClosePort();
                return 0;
            }
        }

        /// <summary>
        /// On failure data is null and the return is 0; only a timeout leaves the port open. On
        /// success the return can be less than length, and only that many bytes of data are valid.
        /// </summary>
        public int getBytes(out byte[] data, int length)
        {
            try
            {
                data = new byte[length];
                // Read returns how many bytes actually arrived, which may be fewer than requested
                // once some data is available.
                return serialPortStream.Read(data, 0, length);
            }
            catch (TimeoutException)
            {
                data = null;
                return 0;
            }
            catch (Exception)
            {
                ClosePort();
                data = null;
                return 0;
            }
        }

        public int getRxCount() => serialPortStream.BytesToRead;

        public int getTxCount() => serialPortStream.BytesToWrite;

        public void sendByte(byte data)
        {
            try
            {
                serialPortStream.WriteByte(data);
            }
            catch (Exception)
            {
                ClosePort();
            }

        }

        public int sendBytes(byte[] data, int length)
        {
            // A closed port returns 0 at once without trying to write, unlike sendByte, which
            // always tries and closes the port if the write fails.
            if (IsOpen == false)
                return 0;
            try
            {
                // The result is how much the driver's outgoing queue grew: with 0 bytes queued
                // before, writing 10 bytes of which 4 leave at once leaves 6 queued, and 6 is
                // returned.
                int bytesToWrite = serialPortStream.BytesToWrite;
                serialPortStream.Write(data, 0, length);
                return serialPortStream.BytesToWrite - bytesToWrite;
            }
            catch 
            {
                ClosePort();
                return 0;
            }
        }
        #endregion
    }
}
