namespace GuiUtils.Mvvm
{
    using System;
    using System.Windows;

    /// <summary>
    /// The arguments of a message box that a view model asks its view to show.
    /// </summary>
    public class MessageBoxEventArgs : EventArgs
    {
        public string Message { get; set; }

        public string Title { get; set; }

        public MessageBoxButton Button { get; set; }

        public MessageBoxImage Icon { get; set; }

        public MessageBoxResult DefaultResult { get; set; }
    }
}
