/*
 * Turns an update provider's events into one line of status text for the download window. The
 * constructor subscribes to error, completion and progress, and each handler overwrites
 * ProgressText, so the view shows only the latest event. IsBusy is kept for binding but is not set
 * here.
 */
namespace Utilities
{
    using CommonUtils.EventArgs;
    using GuiUtils.Mvvm;
    using System;
    using System.Deployment.Application;

    /// <summary>
    /// View model class that represents the download window.
    /// </summary>
    public class ProgressViewModel : ViewModelBase
    {
        private string _progressText;

        private bool _isBusy;

        /// <summary>
        /// Whether or not the CBusyControl is visible.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                _isBusy = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The text about the progress, will be diaplayed in the control.
        /// </summary>
        public string ProgressText
        {
            get
            {
                return _progressText;
            }
            set
            {
                _progressText = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="progress">Progress provider.</param>
        public ProgressViewModel(IProgress progress)
        {
            // Now subscribe to asynchronous events.
            progress.UpdateError += (sender, args) =>
            {
                ProgressText = args.Message;
            };

            progress.UpdateCompleted += (sender, args) =>
            {
                // A null Error shows the success text, and this includes a cancelled update that
                // carries no Error. Otherwise the exception's message is shown.
                switch (args.Error)
                {
                    case null:
                        ProgressText = "Update completed";
                        break;
                    default:
                        ProgressText = args.Error.Message;
                        break;
                }
            };

            progress.UpdateProgress += (sender, args) =>
            {
                // Progress args of any other type are ignored, leaving the previous text in place.
                var deploymentArgs = args as DeploymentProgressChangedEventArgs;
                if (deploymentArgs == null)
                {
                    return;
                }

                // A BytesTotal of exactly 1 shows the checking text. Any other total is shown in
                // whole kilobytes by integer division, so 1536000 of 3072000 bytes reads
                // "Downloaded 1500 kb of 3000 kb." and a total under 1024 bytes reads as 0 kb.
                switch (deploymentArgs.BytesTotal)
                {
                    case 1:
                        ProgressText = "Checking for update";
                        break;
                    default:
                        ProgressText = string.Format("Downloaded {0} kb of {1} kb.",
                                            deploymentArgs.BytesCompleted / 1024,
                                            deploymentArgs.BytesTotal / 1024);
                        break;
                }
            };
        }
    }
}
