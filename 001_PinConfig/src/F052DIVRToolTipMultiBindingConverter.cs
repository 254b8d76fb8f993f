/*
 * Produces a tooltip reporting a source frequency divided by one divider. It uses the warning
 * style and quotes the limits when the result is outside the inclusive Min–Max range. The inputs
 * match the background converter for the same value: values[0] enables it, values[2] chooses
 * values[1] over values[4], and values[3] holds the divider. Styles come from resources found
 * through the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class F052DIVRToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        public F052DIVRToolTipMultiBindingConverter() : base()
        {
            Min = 4;
            Max = 12;
        }

        public F052DIVRToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // The method returns null when this is disabled, so no tooltip appears.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // For example, 16 over a divider of 2 gives 8, shown as "PLL FIN/DIVR is
                        // 8.000M" in the normal style.
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // A parse failure in either branch leaves 0, which the range check then
                        // reports as out of range under the default Min of 4.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                return null;
            }
            ToolTip displayToolTip = new ToolTip();
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // The style lookup comes before the text in the same try, so a missing
                    // resource leaves the tooltip blank.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    displayToolTip.Content = "PLL FIN/DIVR is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipNormalStyle");
                    displayToolTip.Content = "PLL FIN/DIVR is " + pllINM.ToString("F3") + "M";
                }
                catch
                {
                }
            }
            return displayToolTip;
        }

        /// <summary>
        /// ConvertBack always throws, so this converter only works in one-way bindings.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
