/*
 * Each response exposes one CommunicationError, which callers can both read and set.
 */
namespace GeniusNetworkAnalyzer.CommunicationBase
{
    public interface IResponse
    {
        CommunicationError Error { get; set; }
    }
}
