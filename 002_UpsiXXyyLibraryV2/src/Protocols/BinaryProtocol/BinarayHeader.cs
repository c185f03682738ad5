using System.Runtime.InteropServices;

namespace UpsiXXyyLibraryV2.Protocols.BinaryProtocol
{
    /// <summary>
    /// Pack = 1 keeps this at exactly three bytes with no padding, matching the wire order size,
    /// device, command.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinarayHeader
    {
        /// <summary>
        /// Size of whole packet (header + data) 
        /// </summary>
        public byte SizeOfPacket;
      
        /// <summary>
        /// Device address 
        /// </summary>
        public byte CmdDeviceIndex;     

        /// <summary>
        /// Command for device
        /// </summary>
        public byte Command;
    }
}
