namespace Utilities.Tests
{
    using CommonUtils.Constants.Wording;
    using Xunit;

    public class BusyViewModelTests
    {
        private class AbortableViewModel : BusyViewModel
        {
            public object AbortedWith { get; private set; }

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
    }
}
