/*
 * Divides values[0] by the divider text in values[1], after dropping its first character, and
 * formats the result with three decimals.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    class L010PCLKMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // An empty values[0] yields "". There is no try here, so a non-numeric input raises
            // out of Convert. For example, 48 over 4 gives "12.000".
            if (values[0].ToString() == "")
                return "";
            else
                return (System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1].ToString().Substring(1))).ToString("F3");
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
}
}
