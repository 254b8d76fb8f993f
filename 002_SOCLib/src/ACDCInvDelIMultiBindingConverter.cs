/*
 * One class serves several formulas: it divides v0 by v1, multiplies by v2, divides by the Div
 * chosen at construction, and returns two-decimal text.
 */
using System;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Shows v0/v1·v2/Div. Inverter ripple: Po/Vac·√2·λ with Div 1/√2 (single), …/2 with Div 2/√2
    /// (interleaved); LLC gain: Vsec/(Vpri/n) with Div 1.
    /// </summary>
    class ACDCInvDelIMultiBindingConverter : IMultiValueConverter
    {
        public double Div { get; set; }
        public ACDCInvDelIMultiBindingConverter()
        {
            // The parameterless constructor leaves the plain ratio v0/v1·v2.
            Div = 1;
        }
        public ACDCInvDelIMultiBindingConverter(double div)
        {
            Div = div;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Po/Vsec Vac/Vpri λ/n
            {
                // Example with Div 1: 1000, 220 and 1 give 1000/220·1/1 = 4.545, shown as "4.55".
                // A zero divisor yields infinity, not the catch.
                double v = System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) * System.Convert.ToDouble(values[2]) / Div;
                return v.ToString("f2");

            }
            catch
            {
                // Fewer than three values or an unconvertible one give "null".
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
