/*
 * Shows the clock, creating its own ClockViewModel when none is supplied, binding it as
 * DataContext and taking its font size from settings.
 */
namespace Utilities
{
    using GuiUtils.Properties;
    using System.Windows;

    public partial class ClockView
    {
        public ClockView()
            : this(new ClockViewModel())
        {
        }

        public ClockView(ClockViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();

            FontSize = Settings.Default.ClockDefaultFontSize;
        }
    }
}
