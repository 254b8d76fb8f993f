/*
 * Divides the first bound value by the second, multiplies by Mul and returns the result as
 * two-decimal text for a WPF multi-binding; a failed conversion or fewer than two values yields
 * the text "null".
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace SOCLib
{
    class DABIMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public DABIMultiBindingConverter()
        {
            // Mul defaults to 1, so the plain ratio is shown.
            this.Mul = 1;
        }
        public DABIMultiBindingConverter(double mul)
        {
            this.Mul = mul;
        }
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                double v = System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) * Mul;
                return v.ToString("f2");
            }
            catch
            {
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
