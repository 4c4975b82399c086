namespace UtilitiesExample
{
    using System;
    using System.Threading;
    using Utilities;

    /// <summary>
    /// Checks for a ClickOnce update, asks for one through the progress view model, and prints the
    /// clock in the date format given as the first argument.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var updater = new ClickOnceUpdater();
            var progress = new ProgressViewModel(updater);
            Console.WriteLine("Update status: " + updater.GetUpdateStatus());
            Console.WriteLine("Can update: " + updater.CanUpdate());
            updater.UpdateApplication();
            Console.WriteLine("Progress: " + progress.ProgressText);

            var clock = new ClockViewModel();
            if (args.Length > 0)
            {
                clock.DateFormat = args[0];
            }

            // The clock ticks every 100 ms, so it has shown the format by now.
            Thread.Sleep(300);
            Console.WriteLine("Clock: " + clock.Date);
        }
    }
}
