using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using UpsiXXyyLibraryV2.Interfaces;

namespace UpsiXXyyLibraryV2.Protocols.BinaryProtocol
{
    /// <summary>
    /// States of the receive and command cycle, listed in the order a packet moves through them.
    /// </summary>
    public enum TransferStates
    {
        NOTHING,
        WAIT_FOR_START_SIGN,
        WAIT_FOR_HEADER,
        WAIT_FOR_DATA,
        DO_COMMAND,
        TRANSFER,
    }

    public enum Errors
    {
        OK,
        INVALID_START_SIGN,
        INVALID_HEADER,
        INVALID_STOP_SIGN,
        TIMEOUT_NO_DATA,
        /// <summary>
        /// Reported when a required interface or callback reference is null.
        /// </summary>
        INTERFACE_CALLB_NULL,
        INVALID,
    }

    /// <summary>
    /// Frames on the wire: start sign 0x01, header (size = 3 + data length, device index,
    /// command), data, end sign 0x04. ProtocolHandler reads the start sign and the header of each
    /// frame received and hands it to the connected callback, which reads the data and the end
    /// sign itself.
    /// </summary>
    public class BinaryProtocol
    {
        public static readonly byte[] startByte = { 0x01 };
        public static readonly byte[] endByte = { 0x04 };
        public static readonly int SizeOfBinaryHeader = Marshal.SizeOf(typeof(BinarayHeader));

        /// <summary>
        /// How long a started frame may take to arrive whole.
        /// </summary>
        private const int FrameTimeoutMs = 200;

        private ICallbackFunction callback;

        /// <summary>
        /// Header of the frame being handled, with the start and end signs it must carry.
        /// </summary>
        public BinaryTransferPacket transferPacket = new BinaryTransferPacket();
        public Errors Error = Errors.OK;
        public TransferStates State = TransferStates.NOTHING;

        public ICommunicationInterface ComInterface { get; private set; }

        public void connectCallbackFunction(ICallbackFunction callbackFunction) => callback = callbackFunction;

        public void connectInterface(ICommunicationInterface comInterface) => ComInterface = comInterface;

        /// <summary>
        /// Handles every frame already received. Bytes before a start sign are skipped with
        /// INVALID_START_SIGN; a frame that does not arrive whole ends with TIMEOUT_NO_DATA.
        /// </summary>
        public void ProtocolHandler()
        {
            if (ComInterface == null || callback == null)
            {
                Error = Errors.INTERFACE_CALLB_NULL;
                return;
            }
            lock (this)
            {
                while (ComInterface.getRxCount() > 0)
                {
                    State = TransferStates.WAIT_FOR_START_SIGN;
                    if (ComInterface.getByte() != startByte[0])
                    {
                        Error = Errors.INVALID_START_SIGN;
                        continue;
                    }

                    State = TransferStates.WAIT_FOR_HEADER;
                    if (!WaitForBytes(SizeOfBinaryHeader) || ComInterface.getBytes(out byte[] header, SizeOfBinaryHeader) != SizeOfBinaryHeader)
                    {
                        Error = Errors.TIMEOUT_NO_DATA;
                        break;
                    }
                    transferPacket.dataPacket.Header = ConvertBytesToStruct<BinarayHeader>(header);
                    if (transferPacket.dataPacket.Header.SizeOfPacket < SizeOfBinaryHeader)
                    {
                        Error = Errors.INVALID_HEADER;
                        continue;
                    }

                    // The data and the end sign must be there before the callback reads them.
                    State = TransferStates.WAIT_FOR_DATA;
                    if (!WaitForBytes(transferPacket.dataPacket.Header.SizeOfPacket - SizeOfBinaryHeader + 1))
                    {
                        Error = Errors.TIMEOUT_NO_DATA;
                        break;
                    }

                    State = TransferStates.DO_COMMAND;
                    Error = Errors.OK;
                    callback.callbackFunction(this);
                }
                State = TransferStates.NOTHING;
            }
        }

        private bool WaitForBytes(int count)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (ComInterface.getRxCount() < count)
            {
                if (watch.ElapsedMilliseconds > FrameTimeoutMs)
                {
                    return false;
                }
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>
        /// Marshals a struct to its bytes. A BinaryTransferPacket holds its data as an array
        /// reference, so it is serialised in parts by GetByteStreamFromTransferpacket.
        /// </summary>
        public static byte[] ConvertStructToBytes<T>(T obj)
        {
            if (obj is BinaryTransferPacket packet)
            {
                return GetByteStreamFromTransferpacket(packet);
            }
            int size = Marshal.SizeOf(obj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// Reads a struct from the start of data, which must hold at least its size.
        /// </summary>
        public static T ConvertBytesToStruct<T>(byte[] data) where T : struct
        {
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Start byte, header, data and end byte of the packet, in wire order.
        /// </summary>
        public static byte[] GetByteStreamFromTransferpacket(BinaryTransferPacket packet)
        {
            return new[] { packet.startByte }
                .Concat(ConvertStructToBytes(packet.dataPacket.Header))
                .Concat(packet.dataPacket.Data ?? new byte[0])
                .Concat(new[] { packet.endByte })
                .ToArray();
        }
    }
}
