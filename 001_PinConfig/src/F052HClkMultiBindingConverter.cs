/*
 * Computes a clock value as display text by using a chain of flags to choose among several
 * sources, each divided at the end by the divider in values[15]. The flags in values[0] to
 * values[3] are tested in order and the first "True" wins; if none is set, values[14] is used.
 * Branches that read values[6] or values[12] scale by 1000, while those that read values[5] or
 * values[14] do not. The values[2] branch also applies the divider, multiplier and second divider
 * held in values[9] to values[11]. Any parse failure returns an empty string.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    class F052HClkMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double hClk;

            if (values[0].ToString() == "True")
            {
                try
                {
                    // Divider texts drop their first character before parsing. For example, 48
                    // with values[15] giving 2 yields "24.0".
                    hClk = System.Convert.ToDouble(values[5]) / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return hClk.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
            else if(values[1].ToString() == "True")
            {
                try
                {
                    hClk = System.Convert.ToDouble(values[6]) * 1000 / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return hClk.ToString("F1");
                }
                catch
                {
                    return "";
                }
            }
            else if (values[2].ToString() == "True")
            {
                // values[7] chooses between values[6] and values[12] as the source for this path,
                // and the formula is otherwise the same.
                if (values[7].ToString() == "True")
                {
                    try
                    {
                        // Example: source 12, values[9] 2, values[10] 40, values[11] 4 and
                        // values[15] 1 give 12*1000/2*40/4/1 = 60000, returned as "60000.0".
                        hClk = System.Convert.ToDouble(values[6]) * 1000 / System.Convert.ToDouble(values[9].ToString().Substring(1)) * System.Convert.ToDouble(values[10].ToString().Substring(1)) / System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
                        return hClk.ToString("F1");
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
                        hClk = System.Convert.ToDouble(values[12]) * 1000 / System.Convert.ToDouble(values[9].ToString().Substring(1)) * System.Convert.ToDouble(values[10].ToString().Substring(1)) / System.Convert.ToDouble(values[11].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
                        return hClk.ToString("F1");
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
                    // Here values[13] is the only divider ahead of values[15]. For example,
                    // 12*1000/4/2 = 1500 gives "1500.0".
                    hClk = System.Convert.ToDouble(values[12]) * 1000 / System.Convert.ToDouble(values[13].ToString().Substring(1)) / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return hClk.ToString("F1");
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
                    // This is the fallback when no flag is "True", and its source is not
                    // multiplied by 1000.
                    hClk = System.Convert.ToDouble(values[14])  / System.Convert.ToDouble(values[15].ToString().Substring(1));
                    return hClk.ToString("F1");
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
