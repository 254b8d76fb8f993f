/*
 * Seven WPF multi-value converters read numbers from a MultiBinding by position and apply one
 * closed-form expression each, scaled by a Mul property that defaults to 1 and can be set in the
 * constructor. Each returns its result as two-decimal text in the current culture. Conversion
 * failures and short arrays return the string "null", while zero divisors give Infinity or NaN
 * text instead of an exception. ConvertBack always throws, so the bindings must be one-way.
 */
using System;
using System.Windows.Data;

namespace SOCLib
{
   class LLCIMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCIMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCIMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Example: 100, 2, 5 with Mul 1 give 100/2/5 = "10.00". Mul multiplies after both
                // divisions.
                double v = System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[2])*Mul;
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
    class LLCReMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCReMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCReMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes Mul·values[0]²·values[1]²/π²/values[2]. Example: Mul 8 with 1, 1, 1
                // gives 8/9.8696 = "0.81".
                double v = Mul * Math.Pow(System.Convert.ToDouble(values[0]), 2) * Math.Pow(System.Convert.ToDouble(values[1]), 2) / Math.Pow(Math.PI,2) / System.Convert.ToDouble(values[2]);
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
    class LLCCrMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCCrMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCCrMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes 1000000/(Mul·π·values[0]·values[1]·values[2]). Example: Mul 2 with 1,
                // 1, 1 gives 1000000/6.28319 = "159154.94".
                double v = (1000000  / (Mul * Math.PI * System.Convert.ToDouble(values[0])
                    * System.Convert.ToDouble(values[1]) * System.Convert.ToDouble(values[2])));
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
    class LLCLrMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCLrMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCLrMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes 1000000000/(Mul·(2π·values[0])²·values[1]). Because values[0] is
                // squared, doubling it quarters the result.
                double v = 1000000000 /(Mul * Math.Pow(2 * Math.PI * System.Convert.ToDouble(values[0]), 2) *System.Convert.ToDouble(values[1]));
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
    class LLCLmMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCLmMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCLmMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes the product Mul·values[0]·values[1].
                double v = (Mul * System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[1]));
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
    class LLCPsMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCPsMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCPsMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes Mul·values[0]·(1/values[1] + 1). Example: 100 and 4 give 100·1.25 =
                // "125.00". A zero values[1] gives an infinite result rather than "null".
                double v = (Mul * System.Convert.ToDouble(values[0]) * (1 / System.Convert.ToDouble(values[1])+1));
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
    class LLCAPMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public LLCAPMultiBindingConverter()
        {
            Mul = 1;
        }
        public LLCAPMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes Mul·values[0] divided by the product of values[1] to values[4]. All
                // five elements must be present, or the catch returns "null".
                double v = (Mul*System.Convert.ToDouble(values[0])/
                    (System.Convert.ToDouble(values[1]) * System.Convert.ToDouble(values[2])*System.Convert.ToDouble(values[3])* System.Convert.ToDouble(values[4])));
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
