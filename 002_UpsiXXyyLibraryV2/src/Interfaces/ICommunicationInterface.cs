namespace UpsiXXyyLibraryV2.Interfaces
{
    /// <summary>
    /// Byte transport the binary protocol runs over, so the protocol does not depend on a
    /// particular port type.
    /// </summary>
    public interface ICommunicationInterface
    {
        /// <summary>
        /// FLushes the receive buffer
        /// </summary>
        void FlushRxBuffer();

        /// <summary>
        /// FLushes the transmit buffer
        /// </summary>
        void FlushTxBuffer();

        /// <summary>
        /// Get the count of bytes in the receive buffer
        /// </summary>
        /// <returns>The count of bytes in the receive buffer</returns>
        int getRxCount();

        /// <summary>
        /// Get the count of bytes in the transmit buffer
        /// </summary>
        /// <returns>The count of bytes in the transmit buffer</returns>
        int getTxCount();

        /// <summary>
        /// Send one byte
        /// </summary>
        /// <param name="data">The send data</param>
        void sendByte(byte data);

        /// <summary>
        /// Send bytes
        /// </summary>
        /// <param name="data">The send data</param>
        /// <param name="length">The max data length to send</param>
        /// <returns>The count of sent bytes</returns>
        int sendBytes(byte[] data, int length);

        /// <summary>
        /// Get one byte
        /// </summary>
        /// <returns>The received data</returns>
        byte getByte();

        /// <summary>
        /// Get bytes
        /// </summary>
        /// <param name="data">The received data</param>
        /// <param name="length">The max data length to get</param>
        /// <returns>The count of received bytes</returns>
        int getBytes(out byte[] data, int length);
    }
}
