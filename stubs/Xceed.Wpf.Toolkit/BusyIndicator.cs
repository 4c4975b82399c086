// Stand-in for the Extended WPF Toolkit's BusyIndicator, which the package registry here does not
// serve. It holds only what ProgressView.xaml uses: IsBusy and BusyContent, under the toolkit's
// XAML namespace.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Shows BusyContent while IsBusy is true, and nothing otherwise.
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false, OnBusyChanged));

        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register(nameof(BusyContent), typeof(object), typeof(BusyIndicator), new PropertyMetadata(null, OnBusyChanged));

        public bool IsBusy
        {
            get
            {
                return (bool)GetValue(IsBusyProperty);
            }
            set
            {
                SetValue(IsBusyProperty, value);
            }
        }

        public object BusyContent
        {
            get
            {
                return GetValue(BusyContentProperty);
            }
            set
            {
                SetValue(BusyContentProperty, value);
            }
        }

        private static void OnBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var indicator = (BusyIndicator)d;
            indicator.Content = indicator.IsBusy ? indicator.BusyContent : null;
        }
    }
}
