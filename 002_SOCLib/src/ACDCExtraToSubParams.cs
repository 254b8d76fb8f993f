using System;
using System.Linq;
using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// Divides values[0] by values[1], values[2] and values[3] in turn, then by Div.
    /// </summary>
    class ACDCILMultiBindingConverter : IMultiValueConverter
    {
        public double Div { get; set; }
        public ACDCILMultiBindingConverter()
        {
            Div = 1;
        }
        public ACDCILMultiBindingConverter(double div)
        {
            Div = div;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Example: values 100, 2, 5, 1 with Div 1 give 100/2/5/1/1 = 10, returned as
                // "10.00". With fewer than four elements this throws IndexOutOfRangeException, and
                // the catch turns that into "null".
                double v = (System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3]) / Div);
                return v.ToString("f2");

            }
            catch
            {
                // This catches failed conversions, such as a binding value that is not
                // IConvertible, and short arrays. A zero divisor does not reach here, because
                // double division gives Infinity or NaN, and those are formatted as the culture's
                // symbols.
                return "null";
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// Uses the same chain of divisions as ACDCILMultiBindingConverter, then multiplies by
    /// values[4] and √2 before dividing by Div.
    /// </summary>
    class ACDCIDeltaMultiBindingConverter : IMultiValueConverter
    {
        public double Div { get; set; }
        public ACDCIDeltaMultiBindingConverter()
        {
            Div = 1;
        }
        public ACDCIDeltaMultiBindingConverter(double div)
        {
            Div = div;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Example: 100, 2, 5, 1, 1 with Div 1 give 10 × 1 × 1.41421 = 14.14.
                double v = (System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3]) *
                    System.Convert.ToDouble(values[4]) * Math.Sqrt(2) / Div);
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
    class ACDCLMultiBindingConverter : IMultiValueConverter
    {
        public double Div { get; set; }
        public ACDCLMultiBindingConverter()
        {
            Div = 1;
        }
        public ACDCLMultiBindingConverter(double div)
        {
            Div = div;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Vo Vi/Vt_Mul N1 N2 Mos_Mul fs Vi Coss
            {
                // With x = values[1]·√2, the numerator is 1000000·x·(1 − x/values[5]). The
                // denominator is evaluated left to right as
                // values[6]·values[0]/values[1]/values[2]/values[3]·values[4]·√2/Div, so Div ends
                // up multiplying the result. If x is greater than values[5], the bracket and the
                // result become negative.
                double v = 1000000 * System.Convert.ToDouble(values[1]) * Math.Sqrt(2) * (1 - System.Convert.ToDouble(values[1]) * Math.Sqrt(2) / System.Convert.ToDouble(values[5]))
                    / (System.Convert.ToDouble(values[6]) * System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2])
                    / System.Convert.ToDouble(values[3])  * System.Convert.ToDouble(values[4]) * Math.Sqrt(2) / Div);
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
    class ACDCCbusMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Idrms_Max Vcsq0 Po wcf2 Im Vt_Mul N2
            {
                // v1 = 1000000·values[0] / (2π·values[1]·values[2]·values[3]).
                double v1 = 1000000* System.Convert.ToDouble(values[0])/ (2 * Math.PI * System.Convert.ToDouble(values[1]) * System.Convert.ToDouble(values[2])
                    * System.Convert.ToDouble(values[3]));
                // If values[2] equals values[6], the squared difference is zero and v2 becomes
                // infinite. If values[2] is smaller than values[6], v2 is negative.
                double v2 = 2000 * System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[4])
                    / (System.Convert.ToDouble(values[5]) * (Math.Pow(System.Convert.ToDouble(values[2]), 2) - Math.Pow(System.Convert.ToDouble(values[6]), 2)));
                // The larger of the two candidates is returned. Math.Max returns NaN if either
                // candidate is NaN, and an infinite v2 always wins.
                double v = Math.Max(v1, v2);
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
    class ACDCInvLMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public ACDCInvLMultiBindingConverter()
        {
            Mul = 1;
        }
        public ACDCInvLMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: L N1 N2 Ts Vlpp Mul
            {
                // Example: 10, 2, 4, 5, 1 with Mul 1 give 10·2·1000000 / (4·5·1) = 1000000.00.
                double v = (System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[1]) * 1000000 / (
                    System.Convert.ToDouble(values[2]) * System.Convert.ToDouble(values[3]) * System.Convert.ToDouble(values[4]) * Mul));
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
    class ACDCInvCMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public ACDCInvCMultiBindingConverter()
        {
            Mul = 1;
        }
        public ACDCInvCMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Po Vin N1 Ts Vlpp f_Lr Mul
            {
                // v0 = values[0]·values[1] / (values[2]·values[3]·values[4]·Mul). It is used only
                // as the last factor of the divisor below.
                double v0 = System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[1]) / (
                    System.Convert.ToDouble(values[2]) * System.Convert.ToDouble(values[3])
                    * System.Convert.ToDouble(values[4]) * Mul);
                // values[2] appears squared here and once in v0, so the net result is
                // 1000000·values[3]·values[4]·Mul /
                // ((2π·values[5])²·values[2]·values[0]·values[1]).
                double v = 1000000 / (Math.Pow(2 * Math.PI* System.Convert.ToDouble(values[5])* System.Convert.ToDouble(values[2]),2) * v0);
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
    class ACDCDoubleCMultiBindingConverter : IMultiValueConverter
    {
        public double Div { get; set; }
        public ACDCDoubleCMultiBindingConverter()
        {
            Div = 1;
        }
        public ACDCDoubleCMultiBindingConverter(double div)
        {
            Div = div;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try // values: Io Vi/Vt_Mul N1 N2 Mo_Mul fs f_Lr
            {
                // This is the ACDCLMultiBindingConverter formula without the 1000000 factor, so
                // Div again multiplies the result and a large values[1] can make v0 negative.
                double v0 = System.Convert.ToDouble(values[1]) * Math.Sqrt(2) * (1 - System.Convert.ToDouble(values[1]) * Math.Sqrt(2) / System.Convert.ToDouble(values[5]))
                    / (System.Convert.ToDouble(values[6]) * System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2])
                    / System.Convert.ToDouble(values[3]) * System.Convert.ToDouble(values[4]) * Math.Sqrt(2) / Div);
                // This reads values[7], so the MultiBinding needs at least eight elements.
                // Otherwise the catch returns "null".
                double v = 1000000 / (Math.Pow(2 * Math.PI * System.Convert.ToDouble(values[7]) * System.Convert.ToDouble(values[6]), 2) * v0);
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
