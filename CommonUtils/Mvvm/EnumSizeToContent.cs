namespace CommonUtils.Mvvm
{
    /// <summary>
    /// How a window sizes itself to its content; numbered as WPF's SizeToContent.
    /// </summary>
    public enum EnumSizeToContent
    {
        None = 0,
    }
}
