/*
 * Maps six flags to clock sources and formats the chosen source as a one-decimal string divided by
 * the values[15] divider. Sources values[10], values[11] and values[12] each appear twice. Under
 * values[1], values[3] and values[4] they are used alone after a 1000 scale. Under values[2] they
 * are multiplied by values[14], with values[6] and values[7] choosing among them. values[9] and
 * values[13] are used without scaling. The first flag whose text is True wins, and any exception
 * yields an empty string.
 */
using System;

namespace PinConfig
{
    internal class L034HClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double temp;
            if (values[0].ToString() == "True")
            {
                try
                {
                    // The values[15] text loses its first character before parsing. A zero divider
                    // gives an infinite result rather than an exception.
                    temp = System.Convert.ToDouble(values[9]) / System.Convert.ToDouble(values[15].ToString().Substring(1));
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
                    temp = System.Convert.ToDouble(values[10]) * 1000 / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return temp.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else if (values[2].ToString() == "True")
            {
                // values[6] is tested before values[7], and when neither is True, values[12] is
                // used.
                if (values[6].ToString() == "True")
                {
                    try
                    {
                        // With values[10] = 25, a multiplier of 4 and a divider of 2, the result
                        // is 25 * 1000 * 4 / 2 = 50000.0.
                        temp = System.Convert.ToDouble(values[10]) * 1000 * System.Convert.ToDouble(values[14].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
                        return temp.ToString("F1");
                    }
                    catch
                    {
                        return "";
                    }
                }
                else if (values[7].ToString() == "True")
                {
                    try
                    {
                        temp = System.Convert.ToDouble(values[11]) * 1000 * System.Convert.ToDouble(values[14].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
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
                        temp = System.Convert.ToDouble(values[12]) * 1000 * System.Convert.ToDouble(values[14].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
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
                    temp = System.Convert.ToDouble(values[11]) * 1000 / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return temp.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else if (values[4].ToString() == "True")
            {
                try
                {
                    temp = System.Convert.ToDouble(values[12]) * 1000 / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return temp.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }

            else
            {
                // Reached only when none of values[0] to values[4] is True.
                try
                {
                    temp = System.Convert.ToDouble(values[13]) / System.Convert.ToDouble(values[15].ToString().Substring(1));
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
