/*
 * Colours a field red when the PLL output falls outside an inclusive range, by default 15 to 84.
 * The output is the divided input times values[6], over values[7]. values[0] gates the check, and
 * values[2] picks values[1] over values[3], or values[4] over values[5] and then values[3], as the
 * divided input.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class L018ODBackgroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults match the tooltip converter for the same value.
        /// </summary>
        public L018ODBackgroundMultiBindingConverter() : base()
        {
            Min = 15;
            Max = 84;
        }

        public L018ODBackgroundMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // Example: 12/3*40/2 = 80, which is inside the range, so the field is
                        // transparent.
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
                        // Example: 24/2/3*40/2 = 80 as well. Each divider or multiplier text loses
                        // its first character before parsing.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1)) / System.Convert.ToDouble(values[7].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                return Brushes.Transparent;
            }
            // A parse failure leaves 0, which is below 15 and shows red. A nonzero source over a
            // zero divider gives Infinity, which is also red.
            if (pllINM < Min || pllINM > Max)
                return Brushes.Red;
            else
                return Brushes.Transparent;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
