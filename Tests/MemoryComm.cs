using System.Collections.Generic;
using UpsiXXyyLibraryV2.Interfaces;

namespace UpsTests
{
    /// <summary>
    /// A transport that hands out the bytes it was given, for protocol tests without a port.
    /// </summary>
    public class MemoryComm : ICommunicationInterface
    {
        private readonly Queue<byte> rx;

        public MemoryComm(params byte[] received) => rx = new Queue<byte>(received);

        public void FlushRxBuffer() => rx.Clear();
        public void FlushTxBuffer() { }
        public int getRxCount() => rx.Count;
        public int getTxCount() => 0;
        public void sendByte(byte data) { }
        public int sendBytes(byte[] data, int length) => length;
        public byte getByte() => rx.Count > 0 ? rx.Dequeue() : (byte)0;

        public int getBytes(out byte[] data, int length)
        {
            data = new byte[length];
            int n = 0;
            while (n < length && rx.Count > 0)
            {
                data[n++] = rx.Dequeue();
            }
            return n;
        }
    }
}
