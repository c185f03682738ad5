/*
 * BinaryProtocol.ProtocolHandler calls this once per received header, passing itself as sender.
 */
namespace UpsiXXyyLibraryV2.Interfaces
{
    public interface ICallbackFunction
    {
        void callbackFunction(object sender);
    }
}
