// Stand-in for the serial port package RJCP.IO.Ports (SerialPortStream), which the package
// registry here does not serve. It holds only the members that SerialPortManager and
// CommandHandler use. A port name is a path: the UPS stand-in (stubs/ups_device.py) links a
// pseudo-terminal as COMn in the working directory, and this class reads and writes it as a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace RJCP.IO.Ports
{
    public enum StopBits
    {
        One,
        One5,
        Two,
    }

    public enum Parity
    {
        None,
        Odd,
        Even,
        Mark,
        Space,
    }

    public enum SerialData
    {
        NoData,
        Chars,
        Eof,
    }

    public enum SerialError
    {
        NoError,
        Frame,
        Overrun,
        RXOver,
        RXParity,
        TXFull,
    }

    public class SerialDataReceivedEventArgs : EventArgs
    {
        public SerialDataReceivedEventArgs(SerialData eventType)
        {
            EventType = eventType;
        }

        public SerialData EventType { get; }
    }

    public class SerialErrorReceivedEventArgs : EventArgs
    {
        public SerialErrorReceivedEventArgs(SerialError eventType)
        {
            EventType = eventType;
        }

        public SerialError EventType { get; }
    }

    public class PortDescription
    {
        public PortDescription(string port, string description)
        {
            Port = port;
            Description = description;
        }

        public string Port { get; }

        public string Description { get; }
    }

    /// <summary>
    /// A serial port opened as a file. A background thread polls it and moves the received bytes
    /// into a buffer; DataReceived is raised on a second thread of the port, one handler call at a
    /// time, so a handler may wait for further bytes while the reader goes on filling the buffer.
    /// </summary>
    public class SerialPortStream
    {
        private readonly Queue<byte> rxBuffer = new Queue<byte>();
        private readonly object closeLock = new object();
        /// <summary>
        /// The port is opened twice, for reading and for writing, so the reader thread and a
        /// writer never share one stream's state.
        /// </summary>
        private FileStream stream;
        private FileStream writer;
        private Thread reader;

        public SerialPortStream()
        {
        }

        public SerialPortStream(string port, int baud)
        {
            PortName = port;
            BaudRate = baud;
        }

        public event EventHandler<SerialDataReceivedEventArgs> DataReceived;

        public event EventHandler<SerialErrorReceivedEventArgs> ErrorReceived;

        public string PortName { get; set; }

        public int BaudRate { get; set; } = 115200;

        public int DataBits { get; set; } = 8;

        public StopBits StopBits { get; set; } = StopBits.One;

        public Parity Parity { get; set; } = Parity.None;

        public bool DtrEnable { get; set; }

        public bool IsOpen => stream != null;

        /// <summary>
        /// Milliseconds Read and ReadByte wait for data; -1 waits for ever.
        /// </summary>
        public int ReadTimeout { get; set; } = -1;

        public int WriteTimeout { get; set; } = -1;

        public int BytesToRead
        {
            get
            {
                lock (rxBuffer)
                {
                    return rxBuffer.Count;
                }
            }
        }

        /// <summary>
        /// Writes go straight to the file, so nothing is ever pending.
        /// </summary>
        public int BytesToWrite => 0;

        /// <summary>
        /// Lists the COMn entries of the working directory.
        /// </summary>
        public static string[] GetPortNames()
        {
            return Directory.GetFileSystemEntries(Environment.CurrentDirectory, "COM*")
                .Select(Path.GetFileName)
                .Where(name => Regex.IsMatch(name, @"^COM\d+$"))
                .OrderBy(name => name)
                .ToArray();
        }

        public static PortDescription[] GetPortDescriptions()
        {
            return GetPortNames().Select(name => new PortDescription(name, "Pseudo-terminal " + name)).ToArray();
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open");
            }
            if (string.IsNullOrEmpty(PortName))
            {
                throw new InvalidOperationException("No port name is set");
            }
            FileStream opened = new FileStream(PortName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            writer = new FileStream(PortName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            DiscardInBuffer();
            stream = opened;
            AutoResetEvent dataArrived = new AutoResetEvent(false);
            reader = new Thread(() => ReadLoop(opened, dataArrived)) { IsBackground = true, Name = "SerialPortStream " + PortName };
            reader.Start();
            new Thread(() => EventLoop(opened, dataArrived)) { IsBackground = true, Name = "SerialPortStream events " + PortName }.Start();
        }

        public void Close()
        {
            FileStream closing = Interlocked.Exchange(ref stream, null);
            if (closing != null && reader != Thread.CurrentThread)
            {
                // The reader polls with a short timeout and ends once the stream is no longer the
                // open one, so it never reads from a closed handle.
                reader.Join(1000);
            }
            Release(closing);
        }

        /// <summary>
        /// Disposes the streams one caller at a time: the reader thread after a hang-up and a
        /// closing caller can get here together, and two disposals of one handle at once fail.
        /// </summary>
        private void Release(FileStream own)
        {
            lock (closeLock)
            {
                own?.Dispose();
                writer?.Dispose();
            }
        }

        public void DiscardInBuffer()
        {
            lock (rxBuffer)
            {
                rxBuffer.Clear();
            }
        }

        public void DiscardOutBuffer()
        {
        }

        public int ReadByte()
        {
            byte[] one = new byte[1];
            Read(one, 0, 1);
            return one[0];
        }

        /// <summary>
        /// Returns as soon as at least one byte is there, at most count; throws TimeoutException
        /// when none arrives within ReadTimeout.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed");
            }
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            lock (rxBuffer)
            {
                while (rxBuffer.Count == 0)
                {
                    int wait = ReadTimeout < 0 ? 100 : (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (wait <= 0 || !IsOpen)
                    {
                        throw new TimeoutException("No data within the read timeout");
                    }
                    Monitor.Wait(rxBuffer, Math.Min(wait, 100));
                }
                int n = Math.Min(count, rxBuffer.Count);
                for (int i = 0; i < n; i++)
                {
                    buffer[offset + i] = rxBuffer.Dequeue();
                }
                return n;
            }
        }

        public void WriteByte(byte value) => Write(new[] { value }, 0, 1);

        public void Write(byte[] buffer, int offset, int count)
        {
            FileStream current = writer;
            if (stream == null || current == null)
            {
                throw new InvalidOperationException("The port is closed");
            }
            lock (current)
            {
                current.Write(buffer, offset, count);
                current.Flush();
            }
        }

        private void ReadLoop(FileStream own, AutoResetEvent dataArrived)
        {
            byte[] chunk = new byte[256];
            PollFd poll = new PollFd { fd = own.SafeFileHandle.DangerousGetHandle().ToInt32(), events = PollIn };
            try
            {
                while (stream == own)
                {
                    poll.revents = 0;
                    if (NativePoll(ref poll, 1, 100) <= 0 || stream != own)
                    {
                        continue;
                    }
                    if ((poll.revents & PollIn) == 0)
                    {
                        throw new IOException("The device hung up");
                    }
                    int n = own.Read(chunk, 0, chunk.Length);
                    if (n <= 0)
                    {
                        throw new IOException("The device hung up");
                    }
                    lock (rxBuffer)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            rxBuffer.Enqueue(chunk[i]);
                        }
                        Monitor.PulseAll(rxBuffer);
                    }
                    dataArrived.Set();
                }
            }
            catch (Exception)
            {
                // The far end is gone: the port closes, as a removed USB port does.
                if (Interlocked.CompareExchange(ref stream, null, own) == own)
                {
                    Release(own);
                    ErrorReceived?.Invoke(this, new SerialErrorReceivedEventArgs(SerialError.Frame));
                }
            }
        }

        /// <summary>
        /// Raises DataReceived while the stream is the open one; each call handles all bytes there
        /// by then, and bytes that arrive during a call raise the next one.
        /// </summary>
        private void EventLoop(FileStream own, AutoResetEvent dataArrived)
        {
            while (stream == own)
            {
                if (dataArrived.WaitOne(100) && BytesToRead > 0)
                {
                    DataReceived?.Invoke(this, new SerialDataReceivedEventArgs(SerialData.Chars));
                }
            }
        }

        private const short PollIn = 0x0001;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", EntryPoint = "poll", SetLastError = true)]
        private static extern int NativePoll(ref PollFd fds, uint nfds, int timeout);
    }
}
