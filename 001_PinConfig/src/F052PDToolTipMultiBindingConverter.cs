/*
 * Builds a tooltip reporting a PLL output frequency. It uses the warning style and quotes the
 * limits when the value leaves the inclusive Min–Max range, and the normal style otherwise. The
 * computation matches the background converter for this value: the source over values[3], times
 * values[5], over values[6], with values[2] picking values[1] or values[4]. Resources are fetched
 * through the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class F052PDToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// The default range is the same as the background converter's, so colour and message agree
        /// unless one instance is given different bounds.
        /// </summary>
        public F052PDToolTipMultiBindingConverter() : base()
        {
            Min = 12;
            Max = 64;
        }

        public F052PDToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // Disabled inputs give null, so no tooltip is shown.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[6].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // For example, source 24, values[3] 3, values[5] 128 and values[6] 32 give
                        // 24/3*128/32 = 32, shown as "PLL FOUT is 32.000M".
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[6].ToString().Substring(1));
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
            // A failed parse leaves 0, which under the defaults is reported as "PLL FOUT is
            // 0.000M" together with the limits.
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // Content is set only after the style lookup succeeds, inside the same try.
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
