/*
 * Builds the tooltip that goes with the ratio check. It computes the same ratio as
 * L018DIVBackgroundMultiBindingConverter and returns no tooltip when either flag is off. Otherwise
 * it reports the value, using a warning style when the value is outside Min to Max and a normal
 * style when it is inside.
 */
using System;
using System.Windows.Controls;

namespace PinConfig
{
    public class L018DIVToolTipMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public double Min { get; set; }
        public double Max { get; set; }

        /// <summary>
        /// These defaults match the defaults of L018DIVBackgroundMultiBindingConverter, so both
        /// converters flag the same range unless one of them is changed.
        /// </summary>
        public L018DIVToolTipMultiBindingConverter()
        {
            Min = 4;
            Max = 32;
        }

        public L018DIVToolTipMultiBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input = 0;
            if (values[0].ToString() == "True" && values[1].ToString() == "True")
                try
                {
                    input = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                }
                catch
                {
                }
            else
                return null;

            ToolTip toolTip = new ToolTip();

            if ((input < Min) || (input > Max))
            {
                // The style and the content share one try, so a failed style lookup also skips the
                // content and an empty tooltip is returned.
                try
                {
                    toolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    // With the defaults and a ratio of 3, this reads: PLL FIN is 3.000M. The value
                    // must be >= 4MHZ and <= 32MHZ. A parse failure shows 0.000.
                    toolTip.Content = @"PLL FIN is " + input.ToString("F3") + @"M. The value must be >= " + Min.ToString() + @"MHZ and <= " + Max.ToString() + @"MHZ";
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    toolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipNormalStyle");
                    toolTip.Content = @"PLL FIN is " + input.ToString("F3") + @"M";
                }
                catch
                {
                }
            }
            return toolTip;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
