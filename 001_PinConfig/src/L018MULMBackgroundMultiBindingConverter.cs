/*
 * Colours a field red when the divided PLL input, multiplied by values[6], falls outside an
 * inclusive range, by default 120 to 200. values[0] gates the check. values[2] picks either
 * values[1] over values[3], or values[4] over values[5] and then over values[3], as the divided
 * input. This is the same division as the L018 DIVN tooltip.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class L018MULMBackgroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults match the tooltip converter for the same value.
        /// </summary>
        public L018MULMBackgroundMultiBindingConverter() : base()
        {
            Min = 120;
            Max = 200;
        }

        public L018MULMBackgroundMultiBindingConverter(double min, double max) : base()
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
                        // Example: 12/3*40 = 160, which is inside the range.
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Example: 24/2/3*40 = 160 as well. Every divider or multiplier text loses
                        // its first character before parsing.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1));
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
            // A parse failure leaves 0, which is below 120, so the field is red.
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
