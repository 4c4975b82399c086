/*
 * Tests BusyViewModel through a small subclass that records what its abort command was executed
 * with. One test checks the default busy wording and that AbortCommand routes to the overridable
 * handler. The other checks the change notifications the busy properties raise.
 */
namespace Utilities.Tests
{
    using CommonUtils.Constants.Wording;
    using System.Collections.Generic;
    using Xunit;

    public class BusyViewModelTests
    {
        private class AbortableViewModel : BusyViewModel
        {
            public object AbortedWith { get; private set; }

            /// <summary>
            /// Only stores the parameter, so the test can see that Execute reached this override.
            /// </summary>
            protected override void AbortCommandExecute(object obj)
            {
                AbortedWith = obj;
            }
        }

        [Fact]
        public void AbortCommandReachesTheDerivedViewModel()
        {
            var viewModel = new AbortableViewModel();
            Assert.Equal(UserConfirmation.WaitWhileProccessing, viewModel.BusyContent);
            Assert.True(viewModel.AbortCommand.CanExecute(null));

            viewModel.AbortCommand.Execute("abort");

            Assert.Equal("abort", viewModel.AbortedWith);
        }

        [Fact]
        public void BusyStateChangesNotifyBoundViews()
        {
            var viewModel = new AbortableViewModel();
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            viewModel.IsBusy = true;
            viewModel.BusyContent = "Loading";
            viewModel.RssiBusyControl = true;

            // Exact order and count: each setter must notify once, with its own property name.
            Assert.Equal(new[] { nameof(BusyViewModel.IsBusy), nameof(BusyViewModel.BusyContent), nameof(BusyViewModel.RssiBusyControl) }, changed);
        }
    }
}
