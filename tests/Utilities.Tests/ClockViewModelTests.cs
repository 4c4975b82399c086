/*
 * Checks that ClockViewModel starts with the long-month format and keeps Date current as the clock
 * ticks.
 */
namespace Utilities.Tests
{
    using CommonUtils.Constants.DateFormat;
    using System;
    using System.Globalization;
    using System.Threading;
    using Xunit;

    public class ClockViewModelTests
    {
        [Fact]
        public void DateFollowsTheClockInTheCurrentDateFormat()
        {
            var viewModel = new ClockViewModel();
            Assert.Equal(DateFormatString.DateFormatLongMonthName, viewModel.DateFormat);

            // Date stays null until the first tick, hence the wait.
            Assert.True(SpinWait.SpinUntil(() => viewModel.Date != null, 5000));
            DateTime shown = DateTime.ParseExact(viewModel.Date, DateFormatString.DateFormatLongMonthName, CultureInfo.CurrentCulture);
            Assert.InRange(shown, DateTime.Now.AddSeconds(-5), DateTime.Now);

            // A quoted literal formats to exactly "changed", so seeing it proves a tick used the
            // new format.
            viewModel.DateFormat = "'changed'";
            Assert.True(SpinWait.SpinUntil(() => viewModel.Date == "changed", 5000));
        }
    }
}
