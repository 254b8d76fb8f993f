/*
 * Computes a clock value as a one-decimal string from bound flags, sources and divider texts. It
 * returns an empty string when the selected source text is empty.
 */
using System;

namespace PinConfig
{
    internal class L002HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // When values[0] is True, values[2] is scaled by 1000 and divided by the values[6]
            // divider, and a parse failure in this branch returns an empty string.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "")
                    return "";
                try
                {
                    return (System.Convert.ToDouble(values[2]) * 1000 / System.Convert.ToDouble(values[6].ToString().Substring(1))).ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                // This test checks the same source that the next line selects. The conversions
                // below have no try, so bad text throws out of Convert. For example, source 8 with
                // dividers 2 and 4 gives 8 * 1000 / 2 / 4 = 1000.0.
                if ((values[1].ToString() == "True" ? values[3] : values[4]).ToString() == "")
                    return "";
                if (values[1].ToString() == "True")
                    return (System.Convert.ToDouble(values[3]) * 1000 / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[6].ToString().Substring(1))).ToString("F1");
                else
                    return (System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[6].ToString().Substring(1))).ToString("F1");
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
