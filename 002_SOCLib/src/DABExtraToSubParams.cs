/*
 * Two WPF multi-value converters scale bound numbers by a Mul property and return them as
 * two-decimal text. If conversion fails or the value array is too short, they return the string
 * "null". ConvertBack is not supported.
 */
using System;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Mul defaults to 1.5, unlike the other converters. For example, values[0] = 400 gives
    /// "600.00".
    /// </summary>
    class DABVMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public DABVMultiBindingConverter()
        {
            Mul = 1.5;
        }
        public DABVMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                double v = Mul * System.Convert.ToDouble(values[0]);
                return v.ToString("f2");

            }
            catch
            {
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    class DABBCMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public DABBCMultiBindingConverter()
        {
            Mul = 1;
        }
        public DABBCMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes Mul·values[0]/values[1]/(2·values[2]·values[3])·1000. Example: 10, 2,
                // 5, 0.5 with Mul 1 give 5/5·1000 = "1000.00".
                double v = Mul * System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) /
                    (2 * System.Convert.ToDouble(values[2]) * System.Convert.ToDouble(values[3])) * 1000;
                return v.ToString("f2");

            }
            catch
            {
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
