/*
 * Declares three events through which an update reports progress, completion and errors.
 */
using CommonUtils.EventArgs;

namespace Utilities
{
    public interface IProgress
    {
        event UpdateProgressEventHandler UpdateProgress;
        event UpdateCompletedEventHandler UpdateCompleted;
        event ErrorEventHandler UpdateError;
    }
}
