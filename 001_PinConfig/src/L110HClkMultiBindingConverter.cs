/*
 * Formats one of four clock sources as a one-decimal string divided by the values[8] divider. The
 * source is chosen by the first of values[0] to values[2] that is True. values[5] and values[6]
 * are scaled by 1000, values[4] and values[7] are not, and any exception returns an empty string.
 */
using System;

namespace PinConfig
{
    internal class L110HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input;
            if (values[0].ToString() == "True")
            {
                try
                {
                    // values[8] is parsed after its first character is dropped: 48 with divider 4
                    // gives 12.0.
                    input = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[8].ToString().Substring(1));
                    return input.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else if (values[1].ToString() == "True")
            {
                try
                {
                    input = System.Convert.ToDouble(values[5]) * 1000 / System.Convert.ToDouble(values[8].ToString().Substring(1));
                    return input.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else if (values[2].ToString() == "True")
            {
                try
                {
                    // This source is scaled first: 3 with divider 2 gives 3 * 1000 / 2 = 1500.0.
                    input = System.Convert.ToDouble(values[6]) * 1000 / System.Convert.ToDouble(values[8].ToString().Substring(1));
                    return input.ToString("F1");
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
                    // Fallback used when none of the three flags is True.
                    input = System.Convert.ToDouble(values[7]) / System.Convert.ToDouble(values[8].ToString().Substring(1));
                    return input.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
