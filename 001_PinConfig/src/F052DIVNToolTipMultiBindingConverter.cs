/*
 * Builds a tooltip describing a PLL frequency computed from bound values, and uses the warning
 * style when the value leaves the inclusive Min–Max range. The inputs and formula match the
 * background converter for this value: a flag picks the source, which is divided by one divider
 * and multiplied by another. Both styles are found through the static MainWindow.mainWindow, and
 * the warning text quotes the current Min and Max.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class F052DIVNToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults equal the background converter's, so the colour and the message agree
        /// unless one instance is given other bounds.
        /// </summary>
        public F052DIVNToolTipMultiBindingConverter() : base()
        {
            Min = 384;
            Max = 512;
        }

        public F052DIVNToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // When values[0] is not "True" the result is null, so the element shows no tooltip at
            // all.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // Example: source 12, divider 4 and multiplier 128 give 12/4*128 = 384,
                        // which is exactly Min and therefore gets the normal style.
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[5].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[5].ToString().Substring(1));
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
            // A new ToolTip is built on every conversion.
            ToolTip displayToolTip = new ToolTip();
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // Style and Content share one try, so if the resource lookup fails the tooltip
                    // is returned with no text.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    // Numbers format with the current culture. A value of 520 under the defaults
                    // reads "PLL FIN/DIVR*DIVN is 520.000M. The value must be >= 384MHZ and <=
                    // 512MHZ".
                    displayToolTip.Content = "PLL FIN/DIVR*DIVN is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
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
                    displayToolTip.Content = "PLL FIN/DIVR*DIVN is " + pllINM.ToString("F3") + "M";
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
