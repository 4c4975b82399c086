/*
 * Enumerates the error codes that an IResponse carries in its Error property.
 */
namespace GeniusNetworkAnalyzer.CommunicationBase
{
    public enum CommunicationError
    {
        /// <summary>
        /// None is the zero value, so a response whose Error was never assigned reads as None.
        /// </summary>
        None,
        ErrorOverrun,
        ErrorFrame,
        ErrorBufferOverflow,
        ErrorLength,
        ErrorChecksum,
        ErrorCommand,
        ErrorBreak,
        ErrorParity,
        ErrorVerify,
        ErrorTbd_A,
        ErrorTbd_B,
        ErrorTbd_C,
        ErrorTbd_D,
        ErrorTbd_E,
        ErrorParam,

        // Context specific errors:

        ErrorUnknown,
        NoRs232,
        Timeout,
        ConnectError
    }
}
