/*
 * Computes the output capacitance for a multi-binding from six inputs, scaled by the N given at
 * construction, and returns two-decimal text, or "null" when a value is missing or cannot be
 * converted.
 */
using System;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Output capacitance N·Iomax·Vprimax/Vprimin/(fmax·Vsecmin·ΔVr2); N 1000 gives uF with f in kHz.
    /// </summary>
    class FSBBCMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }
        public FSBBCMultiBindingConverter(int n)
        {
            // N has no default, so every instance must be given its scale.
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Iomax Vprimax Vprimin fmax Vsecmin ΔVr2
            {
                // Example with N 1000: 10, 60, 30, 100, 48 and 0.5 give 1000·10·60/30 = 20000 over
                // 100·48·0.5 = 2400, shown as "8.33".
                double v = N * System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2]) /
                    (System.Convert.ToDouble(values[3]) * System.Convert.ToDouble(values[4]) * System.Convert.ToDouble(values[5]));
                return v.ToString("F2");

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
