/*
 * Application-scoped settings of the GUI library, read through one shared, synchronized instance.
 */
namespace GuiUtils.Properties
{
    using System.Configuration;

    /// <summary>
    /// The GUI library's application settings.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        [DefaultSettingValue("14")]
        public double ClockDefaultFontSize
        {
            get
            {
                // The indexer returns object; with nothing stored it holds the default "14"
                // converted to the double 14.
                return (double)this[nameof(ClockDefaultFontSize)];
            }
        }
    }
}
