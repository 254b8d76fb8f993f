/*
 * Computes a PLL output as text with one decimal: the source over values[3], times values[4], over
 * values[5]. values[0] chooses values[1] or values[2] as the source. Each of the last three texts
 * loses its first character before parsing, and any parse failure returns an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    class L010PLLMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllOutput;
           
            if (values[0].ToString() == "True")
            {
                try
                {
                    // Example: 12/1*40/2 = 240 gives "240.0".
                    pllOutput = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) *
                        System.Convert.ToDouble(values[4].ToString().Substring(1)) / System.Convert.ToDouble(values[5].ToString().Substring(1));
                    return pllOutput.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                try
                {
                    pllOutput = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) *
                        System.Convert.ToDouble(values[4].ToString().Substring(1)) / System.Convert.ToDouble(values[5].ToString().Substring(1));
                    return pllOutput.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }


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
