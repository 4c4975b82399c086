namespace GuiUtils.Mvvm
{
    using CommonUtils.Mvvm;
    using System.Windows;

    /// <summary>
    /// Base of the library's windows: sizing, placement, resizing and view model are given at
    /// construction.
    /// </summary>
    public class BaseWindow : Window
    {
        /// <summary>
        /// The CommonUtils enums are numbered as WPF's SizeToContent and ResizeMode.
        /// </summary>
        public BaseWindow(EnumSizeToContent sizeToContent,
                          WindowStartupLocation startupLocation,
                          ResizeModeEnum resizeMode,
                          ViewModelBase viewModel)
        {
            SizeToContent = (SizeToContent)sizeToContent;
            WindowStartupLocation = startupLocation;
            ResizeMode = (ResizeMode)resizeMode;
            DataContext = viewModel;
        }
    }
}
