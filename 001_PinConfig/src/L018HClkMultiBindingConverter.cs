/*
 * Turns one of several clock sources into a one-decimal string. The path is chosen by the first of
 * values[0] to values[2] that is True, and every result is divided by the values[13] divider. Two
 * paths chain extra divider and multiplier texts from values[7], values[8], values[9] and
 * values[11], each parsed after its first character is dropped. Any exception returns an empty
 * string.
 */
using System;

namespace PinConfig
{
    internal class L018HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input;
            if (values[0].ToString() == "True")
            {
                try
                {
                    input = System.Convert.ToDouble(values[4]) * 1000 / System.Convert.ToDouble(values[13].ToString().Substring(1));
                    return input.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
            else if (values[1].ToString() == "True")
            {
                // values[5] chooses whether values[4] or values[10] feeds the chain. The
                // values[10] side is first divided by values[11], the same pre-scaling used in the
                // values[2] branch below.
                if (values[5].ToString() == "True")
                {
                    try
                    {
                        // The expression is evaluated left to right: 8 * 1000 / 2 * 50 / 4 / 1
                        // steps through 4000, 200000 and 50000, ending at 50000.0.
                        input = System.Convert.ToDouble(values[4]) * 1000 / System.Convert.ToDouble(values[7].ToString().Substring(1)) * System.Convert.ToDouble(values[8].ToString().Substring(1)) / System.Convert.ToDouble(values[9].ToString().Substring(1)) / System.Convert.ToDouble(values[13].ToString().Substring(1));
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
                        input = System.Convert.ToDouble(values[10]) * 1000 / System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[7].ToString().Substring(1)) * System.Convert.ToDouble(values[8].ToString().Substring(1)) / System.Convert.ToDouble(values[9].ToString().Substring(1)) / System.Convert.ToDouble(values[13].ToString().Substring(1));
                        return input.ToString("F1");
                    }
                    catch
                    {
                        return "";
                    }
                }
            }

            else if (values[2].ToString() == "True")
            {
                try
                {
                    input = System.Convert.ToDouble(values[10]) * 1000 / System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[13].ToString().Substring(1));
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
                    // Unlike values[4] and values[10], values[12] is not scaled by 1000.
                    input = System.Convert.ToDouble(values[12]) / System.Convert.ToDouble(values[13].ToString().Substring(1));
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
