/*
 * Marks a field red when a PLL output frequency computed from bound values falls outside an
 * inclusive range, by default 12 to 64, and transparent otherwise. The formula is the source over
 * values[3], times values[5], over values[6]. values[2] chooses values[1] or values[4] as the
 * source, and values[0] gates the whole check.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class F052PDBackgroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults match the tooltip converter for the same value.
        /// </summary>
        public F052PDBackgroundMultiBindingConverter() : base()
        {
            Min = 12;
            Max = 64;
        }

        public F052PDBackgroundMultiBindingConverter(double min, double max) : base()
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
                        // Example: 12/3*128/16 = 32, which is inside the default range, so the
                        // field is transparent. Each divider or multiplier text loses its first
                        // character before parsing.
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
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[6].ToString().Substring(1));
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
            // After a failed parse pllINM is still 0 and falls below Min, which gives red. If
            // values[0] was not "True", the method has already returned transparent.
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
