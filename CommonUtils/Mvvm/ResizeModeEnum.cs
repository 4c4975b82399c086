namespace CommonUtils.Mvvm
{
    /// <summary>
    /// Whether and how a window can be resized; numbered as WPF's ResizeMode.
    /// </summary>
    public enum ResizeModeEnum
    {
        NoResize = 0,
    }
}
