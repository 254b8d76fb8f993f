using System;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Upper bound of the DAB energy-storage inductance in uH: 0.8·Vpri²/(8·f·Po)·1000 with f in kHz.
    /// Example: 400 V, 100 kHz and 2000 W give "80.00".
    /// </summary>
    class DABLMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Vpri f Po
            {
                double v = 0.8 * System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[0]) /
                    (8 * System.Convert.ToDouble(values[1]) * System.Convert.ToDouble(values[2])) * 1000;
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
