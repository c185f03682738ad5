namespace UpsiXXyyLibraryV2.Protocols.BinaryProtocol
{
    /// <summary>
    /// One whole frame: start byte, header and data, end byte. The start and end bytes default to
    /// the protocol's signs, so a packet that sets neither still makes a whole frame.
    /// </summary>
    public class BinaryTransferPacket
    {
        public byte startByte = BinaryProtocol.startByte[0];
        public BinaryDataPacket dataPacket;
        public byte endByte = BinaryProtocol.endByte[0];
    }
}
