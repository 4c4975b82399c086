/*
 * Checks for, downloads and applies ClickOnce updates, and re-raises the deployment's progress and
 * completion as its own events. GetUpdateStatus and CanUpdate query the deployment synchronously.
 * UpdateApplication only starts an asynchronous download. Its outcome arrives later through
 * UpdateProgress and UpdateCompleted, or at once through UpdateError when no activation context
 * exists. The three events keep their handlers in private delegate fields, which are changed by
 * compare-and-swap loops and read once into a local before raising. After a successful
 * UpdateCompleted, a caller can use RestartApplication to run the new version.
 */
namespace Utilities
{
    using CommonUtils.EventArgs;
    using System;
    using System.ComponentModel;
    using System.Deployment.Application;

    public class ClickOnceUpdater : IProgress
    {
        /// <summary>
        /// These are the handler lists behind the three events. Each stays null until its first
        /// subscriber is added, and only the add and remove accessors replace them.
        /// </summary>
        private ErrorEventHandler _updateError;

        private UpdateCompletedEventHandler _updateCompleted;

        private UpdateProgressEventHandler _updateProgress;

        /// <summary>
        /// Returns NotDeployedViaClickOnce without touching CurrentDeployment when not network deployed,
        /// because CurrentDeployment throws in that case. Otherwise it contacts the deployment
        /// server, so it can block and can throw on network failure.
        /// </summary>
        public ClickOnceUpdateStatus GetUpdateStatus()
        {
            if (ApplicationDeployment.IsNetworkDeployed == false)
            {
                return ClickOnceUpdateStatus.NotDeployedViaClickOnce;
            }

            UpdateCheckInfo updateInfo = ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate();
            // Required is tested before available, so a mandatory update reports
            // UpdateRequired even when UpdateAvailable is also true.
            if (updateInfo.IsUpdateRequired)
            {
                return ClickOnceUpdateStatus.UpdateRequired;
            }

            if (updateInfo.UpdateAvailable)
            {
                return ClickOnceUpdateStatus.UpdateAvailable;
            }

            return ClickOnceUpdateStatus.NoUpdateAvailable;
        }

        /// <summary>
        /// GetUpdateStatus is called here only to rule out a non-network-deployed application,
        /// where CurrentDeployment would throw. A deployed one is then asked again through
        /// CheckForUpdate, which returns true when a newer version is available.
        /// </summary>
        public bool CanUpdate()
        {
            if (GetUpdateStatus() == ClickOnceUpdateStatus.NotDeployedViaClickOnce)
            {
                return false;
            }

            return ApplicationDeployment.CurrentDeployment.CheckForUpdate();
        }

        public void UpdateApplication()
        {
            // A null activation context makes the method report a Medium-level error and return
            // without touching CurrentDeployment or starting a download.
            ActivationContext entryPointActivationContext = AppDomain.CurrentDomain.ActivationContext;
            if (entryPointActivationContext == null)
            {
                string msg = "No entry point activation context found in AppDomain.CurrentDomain.ActivationContext. This application might not be a partial trust Click Once application. Automatic updates its only for Partial Trust Click once application.";
                // The error is raised synchronously, before UpdateApplication returns, so a
                // subscriber must already be attached to see it.
                OnUpdateError(new ErrorEventArgs(null,
                                                    ExceptionType.ApplicationException,
                                                    ErrorLevel.Medium,
                                                    msg,
                                                    null));
                return;
            }

            ApplicationDeployment appDeployment = ApplicationDeployment.CurrentDeployment;
            // Handlers are removed before they are added, so a retry still delivers each
            // deployment event once.
            appDeployment.UpdateCompleted -= UpdateCompletedCallback;
            appDeployment.UpdateCompleted += UpdateCompletedCallback;
            appDeployment.UpdateProgressChanged -= UpdateProgressCallback;
            appDeployment.UpdateProgressChanged += UpdateProgressCallback;
            // UpdateAsync returns at once. Progress and completion are raised later by the
            // deployment and forwarded by the two callbacks, with this updater as sender.
            appDeployment.UpdateAsync();
        }

        /// <summary>
        /// Re-raises the deployment's completion with the same args, so Error and Cancelled reach
        /// subscribers unchanged.
        /// </summary>
        private void UpdateCompletedCallback(object sender, AsyncCompletedEventArgs e)
        {
            OnUpdateCompleted(e);
        }

        /// <summary>
        /// The args keep their runtime type, so subscribers can cast them to
        /// DeploymentProgressChangedEventArgs to read byte counts.
        /// </summary>
        private void UpdateProgressCallback(object sender, ProgressChangedEventArgs e)
        {
            OnUpdateProgress(e);
        }

        private void OnUpdateCompleted(AsyncCompletedEventArgs args)
        {
            // The field is copied to a local so that a handler removed on another thread, between
            // the null check and the call, cannot leave a null delegate to invoke.
            // OnUpdateProgress and OnUpdateError follow the same pattern.
            UpdateCompletedEventHandler updateCompleted = _updateCompleted;
            if (updateCompleted != null)
            {
                updateCompleted(this,
                                args);
            }
        }

        private void OnUpdateProgress(ProgressChangedEventArgs args)
        {
            UpdateProgressEventHandler updateProgress = _updateProgress;
            if (updateProgress != null)
            {
                updateProgress(this,
                               args);
            }
        }

        /// <summary>
        /// The handler list is updated without a lock. Each pass combines the last value read with
        /// the new handler, and CompareExchange stores the result only if the field still holds
        /// that value. Otherwise the loop retries with the current value that CompareExchange
        /// returned. The same loop guards remove and the other two events.
        /// </summary>
        public event ErrorEventHandler UpdateError
        {
            add
            {
                ErrorEventHandler errorEventHandler;
                ErrorEventHandler updateError = _updateError;
                do
                {
                    errorEventHandler = updateError;
                    // Example: this thread reads null, then another thread adds handler B.
                    // CompareExchange finds B instead of null and returns B, so the loop retries
                    // by combining B with this handler.
                    ErrorEventHandler newErrorEventHandler = (ErrorEventHandler)Delegate.Combine(errorEventHandler, value);
                    updateError = System.Threading.Interlocked.CompareExchange(ref _updateError, newErrorEventHandler, errorEventHandler);
                }
                while (updateError != errorEventHandler);
            }
            remove
            {
                ErrorEventHandler errorEventHandler;
                ErrorEventHandler updateError = _updateError;
                do
                {
                    errorEventHandler = updateError;
                    // Delegate.Remove drops the last occurrence of value and returns the list
                    // unchanged when value was never added, so removing an unknown handler stores
                    // the same list again.
                    ErrorEventHandler newErrorEventHandler = (ErrorEventHandler)Delegate.Remove(errorEventHandler, value);
                    updateError = System.Threading.Interlocked.CompareExchange(ref _updateError, newErrorEventHandler, errorEventHandler);
                }
                while (updateError != errorEventHandler);
            }
        }

        /// <summary>
        /// A derived updater can override how errors are raised. An override that does not call
        /// this base method stops UpdateError subscribers from being called.
        /// </summary>
        protected virtual void OnUpdateError(CommonUtils.EventArgs.ErrorEventArgs args)
        {
            ErrorEventHandler updateError = _updateError;
            if (updateError != null)
            {
                updateError(this,
                            args);
            }
        }

        public event UpdateCompletedEventHandler UpdateCompleted
        {
            add
            {
                UpdateCompletedEventHandler updateCompletedEventHandler;
                UpdateCompletedEventHandler updateCompleted = _updateCompleted;
                do
                {
                    updateCompletedEventHandler = updateCompleted;
                    UpdateCompletedEventHandler newUpdateCompletedEventHandler = (UpdateCompletedEventHandler)Delegate.Combine(updateCompletedEventHandler, value);
                    updateCompleted = System.Threading.Interlocked.CompareExchange(ref _updateCompleted, newUpdateCompletedEventHandler, updateCompletedEventHandler);
                }
                while (updateCompleted != updateCompletedEventHandler);
            }
            remove
            {
                UpdateCompletedEventHandler updateCompletedEventHandler;
                UpdateCompletedEventHandler updateCompleted = _updateCompleted;
                do
                {
                    updateCompletedEventHandler = updateCompleted;
                    UpdateCompletedEventHandler newUpdateCompletedEventHandler = (UpdateCompletedEventHandler)Delegate.Remove(updateCompletedEventHandler, value);
                    updateCompleted = System.Threading.Interlocked.CompareExchange(ref _updateCompleted, newUpdateCompletedEventHandler, updateCompletedEventHandler);
                }
                while (updateCompleted != updateCompletedEventHandler);
            }
        }

        public event UpdateProgressEventHandler UpdateProgress
        {
            add
            {
                UpdateProgressEventHandler updateProgressEventHandler;
                UpdateProgressEventHandler updateProgress = _updateProgress;
                do
                {
                    updateProgressEventHandler = updateProgress;
                    UpdateProgressEventHandler newUpdateProgressEventHandler = (UpdateProgressEventHandler)Delegate.Combine(updateProgressEventHandler, value);
                    updateProgress = System.Threading.Interlocked.CompareExchange(ref _updateProgress, newUpdateProgressEventHandler, updateProgressEventHandler);
                }
                while (updateProgress != updateProgressEventHandler);
            }
            remove
            {
                UpdateProgressEventHandler updateProgressEventHandler;
                UpdateProgressEventHandler updateProgress = _updateProgress;
                do
                {
                    updateProgressEventHandler = updateProgress;
                    UpdateProgressEventHandler newUpdateProgressEventHandler = (UpdateProgressEventHandler)Delegate.Remove(updateProgressEventHandler, value);
                    updateProgress = System.Threading.Interlocked.CompareExchange(ref _updateProgress, newUpdateProgressEventHandler, updateProgressEventHandler);
                }
                while (updateProgress != updateProgressEventHandler);
            }
        }

        /// <summary>
        /// Starts the application again, through its deployment when network deployed so that the
        /// updated version runs, and shuts this instance down.
        /// </summary>
        public void RestartApplication()
        {
            // The following Shutdown is needed because the Windows Forms restart does not end a
            // WPF application's run.
            System.Windows.Forms.Application.Restart();
            System.Windows.Application.Current.Shutdown();
        }
    }
}
