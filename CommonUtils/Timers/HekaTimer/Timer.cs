namespace CommonUtils.Timers.HekaTimer
{
    using System;

    /// <summary>
    /// Raises Tick on a pool thread every interval, starting one interval after construction.
    /// </summary>
    public class Timer
    {
        private readonly System.Threading.Timer _timer;

        public Timer(int intervalMilliseconds)
        {
            _timer = new System.Threading.Timer(state => Tick?.Invoke(this, EventArgs.Empty),
                                                null,
                                                intervalMilliseconds,
                                                intervalMilliseconds);
        }

        public event EventHandler Tick;
    }
}
