/*
 * Declares a receiver that takes byte chunks with counts, reports completion and returns an
 * IResponse.
 */
namespace GeniusNetworkAnalyzer.CommunicationBase
{
    public interface IResponseAnalyzer
    {
        IResponse GetResponse();
        bool IsReceiveComplete();
        void AddReceivedBytes(byte[] receivedBytes, int byteCount);
    }
}
