using System.Runtime.InteropServices;

namespace UpsiXXyyLibraryV2.Protocols.BinaryProtocol
{
    /// <summary>
    /// Data is a managed array reference, so this struct cannot be copied as one contiguous block;
    /// the header and data are serialised separately.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinaryDataPacket
    {
        /// <summary>
        /// Header of data transfer packet
        /// </summary>
        public BinarayHeader Header;
        /// <summary>
        /// Data of data transfer packet
        /// </summary>
        public byte[] Data;  
    }
}
