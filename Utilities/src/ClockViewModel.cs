namespace Utilities
{
    using CommonUtils.Constants.DateFormat;
    using CommonUtils.Timers.HekaTimer;
    using GuiUtils.Mvvm;
    using System;

    public class ClockViewModel : ViewModelBase
    {
        private string _date;

        private Timer _timer;

        private string _dateFormat;

        public string Date
        {
            get
            {
                return _date;
            }
            private set
            {
                _date = value;
                NotifyPropertyChanged();
            }
        }

        public string DateFormat
        {
            get
            {
                return _dateFormat;
            }
            set
            {
                _dateFormat = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// DateFormat is assigned before the tick handler exists, so the first tick always has a
        /// format to use.
        /// </summary>
        public ClockViewModel()
        {
            DateFormat = DateFormatString.
                DateFormatLongMonthName;

            // The timer ticks every 100 ms, and each tick rebuilds Date with the current format,
            // so a DateFormat change shows on the next tick.
            _timer = new Timer(100);

            _timer.Tick += (s, e) =>
                Date = DateTime.Now.ToString(DateFormat);
        }
    }
}
