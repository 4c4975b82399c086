/*
 * Writes timestamped debug lines to the console when the static Enabled flag, false by default, is
 * set. Each line is written on a background task under a shared lock, so lines never interleave
 * but may appear out of call order.
 */
namespace Utilities
{
    using System;

    public abstract class DebugLogger
    {
        private static string _debugLog = @"Trace Log: c:\Users\Steve\Desktop\c.txt";
        public static bool Enabled;
        private static object sync;
        static DebugLogger()
        {
            Enabled = false;
            sync = new object();
        }
        public static void Log(object objectToLog)
        {
            if (Enabled == true)
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    lock (sync)
                    {
                        System.Console.WriteLine(string.Format("[{0}]", DateTime.Now.ToString(CommonUtils.Constants.DateFormat.DateFormatString.DateFormatLongMonthName)) + " - " + objectToLog + "\r\n");
                    }
                });
            }
        }
    }
}
