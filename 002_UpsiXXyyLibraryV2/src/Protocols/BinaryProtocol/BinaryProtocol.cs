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
}
