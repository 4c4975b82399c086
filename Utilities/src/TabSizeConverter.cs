/*
 * Sizes tab headers from a multi-binding of total width, minimum header width and total header
 * width. The converter parameter is a margin taken off both sides, and conversion works one way
 * only.
 */
namespace Utilities
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Sets the tabs to be override Width to the minimum width if one item, or one width if two items.
    /// </summary>
    public class TabSizeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The values must be boxed doubles in this order, or the casts throw.
            double totalWidth = (double)values[0];
            double minHeaderWidth = (double)values[1];
            double totalHeaderWidth = (double)values[2];
            double effectiveWidth = totalWidth - (System.Convert.ToDouble(parameter) * 2);
            // Example: a totalWidth of 500, parameter 10, minHeaderWidth 80 and totalHeaderWidth
            // 240 give an effective width of 480 and a tab of 160. A totalHeaderWidth of 600
            // exceeds 480, so 480 is returned instead.
            double tabWidth = (effectiveWidth / totalHeaderWidth) * minHeaderWidth;
            if (totalHeaderWidth > effectiveWidth)
                return effectiveWidth;

            return tabWidth;
        }

        public object[] ConvertBack(object value,
                                    Type[] targetTypes,
                                    object parameter,
                                    CultureInfo culture)
        {
            throw new Exception(@"Method Not Implimented (UIUtilities/Tabs/TabSizes/TabSizeConverter");
        }
    }
}
