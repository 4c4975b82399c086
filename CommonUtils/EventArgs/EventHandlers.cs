/*
 * Delegate types through which an update reports errors, progress and completion to subscribers.
 */
namespace CommonUtils.EventArgs
{
    using System.ComponentModel;

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public delegate void UpdateCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    public delegate void UpdateProgressEventHandler(object sender, ProgressChangedEventArgs e);
}
