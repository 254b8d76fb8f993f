/*
 * Builds a tooltip reporting the PLL output: the divided input times values[6], over values[7]. It
 * uses the warning style with the limits when the output leaves the inclusive Min–Max range, and
 * the normal style otherwise. values[0] enables it, values[2] picks the direct or pre-divided
 * source, and styles are looked up through the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class L018ODToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// The default range equals the background converter's, so colour and message agree unless
        /// one instance gets different bounds.
        /// </summary>
        public L018ODToolTipMultiBindingConverter() : base()
        {
            Min = 15;
            Max = 84;
        }

        public L018ODToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // Disabled inputs give null, so no tooltip appears.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // Example: 12/3*40/2 = 80, shown as "PLL FOUT is 80.000M" in the normal
                        // style.
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1)) / System.Convert.ToDouble(values[7].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Example: 24/2/3*50/2 = 100, above 84, which gives the warning text with
                        // both limits.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1)) / System.Convert.ToDouble(values[7].ToString().Substring(1));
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
            // A failed parse leaves 0, which under the defaults is reported with the warning
            // style.
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // Style and text share one try, so a missing resource returns a tooltip with
                    // no content.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    displayToolTip.Content = "PLL FOUT is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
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
                    displayToolTip.Content = "PLL FOUT is " + pllINM.ToString("F3") + "M";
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
