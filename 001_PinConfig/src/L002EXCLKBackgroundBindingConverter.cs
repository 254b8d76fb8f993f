/*
 * Two single-value converters check one clock input against the range 1 to 16. One colours the
 * field red when the input is out of range and light blue when it is in range. The other returns a
 * warning tooltip only when the input is out of range. Both parse the bound value the same way, so
 * a value that fails to parse counts as 0 and is flagged.
 */
using System;
using System.Windows.Media;

namespace PinConfig
{
    internal class L002EXCLKBackgroundBindingConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input = 0;
            try
            {
                input = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // Both bounds are inclusive, so 1 and 16 stay light blue, while 0.5 or 16.1 turn red.
            if ((input < 1) || (input > 16))
                return Brushes.Red;
            else
                return Brushes.LightBlue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    internal class L002EXCLKToolTipBindingConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input = 0;
            try
            {
                input = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // A new tooltip is built on every conversion. If the style lookup fails, the failure
            // is swallowed and the tooltip keeps its default style.
            System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();
            try
            {
                toolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            toolTip.Content = @"The ECLK must be >= 1MHZ and <= 16MHZ";
            // Returning null leaves in-range values with no tooltip at all.
            if ((input < 1) || (input > 16))
                return toolTip;
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
