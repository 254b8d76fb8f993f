/*
 * Computes the boost duty cycle for a multi-binding from two inputs and returns it as two-decimal
 * text.
 */
using System;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Boost duty cycle 1 − Vac·√2/Vdc. Example: 90 V and 380 V give "0.67".
    /// </summary>
    class ACDCDMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Vac Vdc
            {
                // A Vdc of 0 yields an infinite value, not an exception, so it never reaches the
                // catch.
                double v = 1 - System.Convert.ToDouble(values[0]) * Math.Sqrt(2) / System.Convert.ToDouble(values[1]);
                return v.ToString("f2");

            }
            catch
            {
                // Missing or unconvertible values give the text "null".
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
