/*
 * Computes a clock value for display from bound values. Two flags pick one of three sources, the
 * source is scaled and then divided by a divider read from text, and the result comes back as a
 * one-decimal string, or as an empty string when conversion fails.
 */
using System;

namespace PinConfig
{
    internal class F003HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// The first flag whose text is True wins. The values[6] text is parsed after its first
        /// character is dropped: source 8 with a divider text of one character followed by 2 gives
        /// 8 * 1000 / 2 = 4000.0.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input;
            // The flags are compared as text outside any try, so a null values[0] throws instead
            // of returning an empty string.
            if (values[0].ToString() == "True")
            {
                try
                {
                    input = System.Convert.ToDouble(values[3]) * 1000 / System.Convert.ToDouble(values[6].ToString().Substring(1));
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
                    input = System.Convert.ToDouble(values[4]) * 1000 / System.Convert.ToDouble(values[6].ToString().Substring(1));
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
                    // This fallback source is not multiplied by 1000. A zero divider does not
                    // throw for doubles, so its infinite result is formatted rather than replaced
                    // by an empty string.
                    input = System.Convert.ToDouble(values[5]) / System.Convert.ToDouble(values[6].ToString().Substring(1));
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
