/*
 * Captures console output to check that DebugLogger writes only while enabled and starts each line
 * with a bracketed time stamp.
 */
namespace Utilities.Tests
{
    using System;
    using System.IO;
    using System.Threading;
    using Xunit;

    public class DebugLoggerTests
    {
        [Fact]
        public void LogWritesTimeStampedLinesOnlyWhileEnabled()
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                DebugLogger.Enabled = false;
                DebugLogger.Log("hidden");
                DebugLogger.Enabled = true;
                DebugLogger.Log("shown");

                // Waits up to five seconds in case the line is written after Log returns.
                Assert.True(SpinWait.SpinUntil(() => output.ToString().Contains("shown"), 5000));
                Assert.Matches(@"^\[[^\]]+\] - shown", output.ToString());
                Assert.DoesNotContain("hidden", output.ToString());
            }
            finally
            {
                // Enabled and Console.Out are shared state, so both are reset for other tests.
                DebugLogger.Enabled = false;
                Console.SetOut(console);
            }
        }
    }
}
