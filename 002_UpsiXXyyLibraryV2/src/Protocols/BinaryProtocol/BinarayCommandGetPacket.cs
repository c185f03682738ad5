using System.Runtime.InteropServices;

namespace UpsiXXyyLibraryV2.Protocols.BinaryProtocol
{
    /// <summary>
    /// A request with no payload. Pack = 1 keeps it at five bytes on the wire: start sign, the
    /// three header bytes and the end sign.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinarayCommandGetPacket
    {
        public byte startByte;
        public BinarayHeader Header;
        public byte endByte;

        /// <summary>
        /// A null header starts with a zeroed one, to be filled in by the caller.
        /// </summary>
        public BinarayCommandGetPacket(BinarayHeader? header)
        {
            startByte = BinaryProtocol.startByte[0];
            Header = header ?? new BinarayHeader();
            endByte = BinaryProtocol.endByte[0];
        }
    }
}
