namespace GuiUtils.Mvvm
{
    using System.Windows.Controls;

    /// <summary>
    /// Base of the library's user controls.
    /// </summary>
    public class BaseUserControl : UserControl
    {
    }
}
