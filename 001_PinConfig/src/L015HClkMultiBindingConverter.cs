/*
 * Picks one of five clock sources through a chain of flags and turns it into a one-decimal string
 * by dividing it by the values[12] divider. Some sources are scaled by 1000 first, and one path
 * also multiplies by values[11]. The first flag whose text is True decides the branch, so flag
 * order matters when more than one flag is set. Any exception while parsing returns an empty
 * string.
 */
using System;

namespace PinConfig
{
    internal class L015HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double temp;
            // values[7] and values[10] are divided as they are, while values[8] and values[9] are
            // scaled by 1000 first.
            if (values[0].ToString() == "True")
            {
                try
                {
                    temp = System.Convert.ToDouble(values[7]) / System.Convert.ToDouble(values[12].ToString().Substring(1));
                    return temp.ToString("F1");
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
                    temp = System.Convert.ToDouble(values[8]) * 1000 / System.Convert.ToDouble(values[12].ToString().Substring(1));
                    return temp.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else if (values[2].ToString() == "True")
            {
                // Under the values[2] flag, values[5] chooses whether values[8] or values[9] feeds
                // the multiplier path.
                if (values[5].ToString() == "True")
                {
                    try
                    {
                        // The values[11] and values[12] texts lose their first character before
                        // parsing: source 8, multiplier 6 and divider 4 give 8 * 1000 * 6 / 4 =
                        // 12000.0.
                        temp = System.Convert.ToDouble(values[8]) * 1000 * System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[12].ToString().Substring(1));
                        return temp.ToString("F1");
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
                        temp = System.Convert.ToDouble(values[9]) * 1000 * System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[12].ToString().Substring(1));
                        return temp.ToString("F1");
                    }
                    catch
                    {
                        return "";
                    }
                }
            }

            else if (values[3].ToString() == "True")
            {
                try
                {
                    temp = System.Convert.ToDouble(values[9]) * 1000 / System.Convert.ToDouble(values[12].ToString().Substring(1));
                    return temp.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else
            {
                // Reached only when none of values[0] to values[3] is True.
                try
                {
                    temp = System.Convert.ToDouble(values[10]) / System.Convert.ToDouble(values[12].ToString().Substring(1));
                    return temp.ToString("F1");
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
