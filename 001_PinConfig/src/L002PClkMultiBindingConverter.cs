/*
 * Divides a bound input by a divider whose text carries one leading character, and formats the
 * quotient with one decimal.
 */
using System;

namespace PinConfig
{
    //L002:
    //PLL_FIN = 1/N * XIN
    internal class L002PClkMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // An empty input yields an empty string, and any other bad input throws. For example,
            // 12 with divider 3 gives 4.0.
            if (values[1].ToString() == "")
                return "";
            return (System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[0].ToString().Substring(1))).ToString("F1");
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
