/*
 * Picks one of several clock sources by flags and returns it as text. The flags at values[0],
 * values[2], values[4], values[6] and values[8] are tested in turn and the first "True" wins; when
 * none is, values[10] is returned. Numeric sources are multiplied by 1000 and formatted with three
 * decimals, while values[5] and values[10] are passed through unchanged.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    class L010SYSCKMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllOutput;

            if (values[0].ToString() == "True")
            {
                try
                {
                    // For example, 12 becomes "12000.000", and a value that fails to parse gives
                    // "".
                    pllOutput = System.Convert.ToDouble(values[1]) * 1000;
                    return pllOutput.ToString("F3");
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

                    pllOutput = System.Convert.ToDouble(values[3]) * 1000;
                    return pllOutput.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
            else if (values[4].ToString() == "True")
            {
                // The raw bound object is returned and not reformatted, so it keeps the bound
                // value as it arrives.
                return values[5];
            }
            else if (values[6].ToString() == "True")
            {
                // Like the first two branches, a parse error here yields an empty string.
                try
                {
                    pllOutput = System.Convert.ToDouble(values[7]) * 1000;
                    return pllOutput.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
            else if (values[8].ToString() == "True")
            {
                try
                {
                    // This branch has the same scaling: 0.5 becomes "500.000".
                    pllOutput = System.Convert.ToDouble(values[9]) * 1000;
                    return pllOutput.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                // This is the fallback when no flag matched, and it is also returned unformatted.
                return values[10];
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
}
}
