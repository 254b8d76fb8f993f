/*
 * Colours a field red when a PLL frequency computed from bound values falls outside an inclusive
 * range, and transparent otherwise. Convert picks the source frequency by a flag, divides it by
 * one divider and multiplies it by another, then compares the result with Min and Max. Those
 * bounds default to 384 and 512 and can be changed through the second constructor or the
 * properties.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class F052DIVNBackgroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// The parameterless constructor lets the converter be created with no arguments and still
        /// get usable bounds.
        /// </summary>
        public F052DIVNBackgroundMultiBindingConverter() : base()
        {
            Min = 384;
            Max = 512;
        }

        public F052DIVNBackgroundMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // values[0] gates the whole check. Any value whose text is not "True", including an
            // unset binding, gives a transparent background.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // The divider and multiplier texts lose their first character before
                        // parsing. For example, source 12, divider 3 and multiplier 128 give
                        // 12/3*128 = 512, which is still in range.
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
                return Brushes.Transparent;
            }
            // A failed parse leaves pllINM at 0, which is below the default Min and turns the
            // field red. A nonzero source over a zero divider gives Infinity rather than an
            // exception, which is also red.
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
