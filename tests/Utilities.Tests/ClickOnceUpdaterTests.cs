/*
 * Tests ClickOnceUpdater and ProgressViewModel in a process not started through ClickOnce, and
 * ProgressViewModel against a hand-driven IProgress. The helper raises progress and completion on
 * demand, so the view model's reaction to each event can be checked step by step.
 */
namespace Utilities.Tests
{
    using CommonUtils.EventArgs;
    using System;
    using System.ComponentModel;
    using Xunit;

    public class ClickOnceUpdaterTests
    {
        private class CompletingProgress : IProgress
        {
            public event UpdateProgressEventHandler UpdateProgress;

            public event UpdateCompletedEventHandler UpdateCompleted;

            /// <summary>
            /// Subscriptions are dropped, so no error event ever reaches the view model from this
            /// source.
            /// </summary>
            event ErrorEventHandler IProgress.UpdateError
            {
                add
                {
                }
                remove
                {
                }
            }

            public void Report(ProgressChangedEventArgs args)
            {
                UpdateProgress(this, args);
            }

            public void Complete(Exception error)
            {
                // Not cancelled; a null error means success.
                UpdateCompleted(this, new AsyncCompletedEventArgs(error, false, null));
            }
        }

        [Fact]
        public void AProgramNotStartedThroughClickOnceCannotUpdate()
        {
            var updater = new ClickOnceUpdater();

            Assert.Equal(ClickOnceUpdateStatus.NotDeployedViaClickOnce, updater.GetUpdateStatus());
            Assert.False(updater.CanUpdate());
        }

        [Fact]
        public void UpdateWithoutActivationContextShowsTheErrorAndDoesNotComplete()
        {
            var updater = new ClickOnceUpdater();
            var viewModel = new ProgressViewModel(updater);
            bool completed = false;
            updater.UpdateCompleted += (sender, args) => completed = true;

            updater.UpdateApplication();

            // The error reaches the view model as text, and the completed event is not raised.
            Assert.StartsWith("No entry point activation context found", viewModel.ProgressText);
            Assert.False(completed);
        }

        [Fact]
        public void ProgressTextShowsCompletionOrItsErrorAndIgnoresOtherProgress()
        {
            var progress = new CompletingProgress();
            var viewModel = new ProgressViewModel(progress);

            // A progress percentage leaves ProgressText untouched.
            progress.Report(new ProgressChangedEventArgs(50, null));
            Assert.Null(viewModel.ProgressText);

            progress.Complete(null);
            Assert.Equal("Update completed", viewModel.ProgressText);

            // A later completion overwrites the text with the exception's message.
            progress.Complete(new InvalidOperationException("download failed"));
            Assert.Equal("download failed", viewModel.ProgressText);
        }
    }
}
