namespace Utilities
{
    using CommonUtils.Constants.Wording;
    using CommonUtils.EventArgs;
    using GuiUtils.Mvvm;
    using System.Windows.Input;

    /// <summary>
    /// Represents the view model for all views that are busy control.
    /// </summary>
    public abstract class BusyViewModel
    : ViewModelBase
    {
        private bool _isBusy;

        private string _busyContent;

        private bool _rssiBusyControl;

        public bool IsBusy{ get { return _isBusy; } set { _isBusy = value; NotifyPropertyChanged(); } }
        public string BusyContent{ get { return _busyContent; } set { _busyContent = value; NotifyPropertyChanged(); } }

        /// <summary>
        /// Whether or not the CBusyControl is visible.
        /// </summary>
        public bool RssiBusyControl { get { return _rssiBusyControl; } set { _rssiBusyControl = value; NotifyPropertyChanged(); } }

        /// <summary>
        /// Command to handle abort button press on busy control
        /// </summary>
        public ICommand AbortCommand { get; protected set;}

        public BusyViewModel()
        {
            // BusyContent is set to the standard wait wording, so derived views show it until they
            // replace it.
            BusyContent = UserConfirmation.WaitWhileProccessing;

            // The abort command routes to the derived class. Can-execute defaults to true unless
            // it is overridden.
            AbortCommand = new RelayCommand(AbortCommandExecute, AbortCommandCanExecute);
        }

        protected abstract void AbortCommandExecute(object obj);

        /// <summary>
        /// Override to disable the abort button while aborting isn't allowed.
        /// </summary>
        protected virtual bool AbortCommandCanExecute(object arg) => true;
    }
}
