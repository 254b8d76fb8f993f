/*
 * Six WPF multi-value converters read bound numbers by position, apply a fixed formula scaled by
 * an integer or double N or by Mul, and return text. Most format with two decimals, but
 * FSBBDMultiBindingConverter and FSBBMMultiBindingConverter return the full unformatted double.
 * Conversion failures and short arrays give the string "null", while division by zero gives
 * Infinity or NaN text. ConvertBack is not supported.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace SOCLib
{
    class FSBBIMultiBindingConverter : IMultiValueConverter
    {
        public double Mul { get; set; }
        public FSBBIMultiBindingConverter()
        {
            Mul = 1;
        }
        public FSBBIMultiBindingConverter(double mul)
        {
            Mul = mul;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Caps values[0]/values[1]·Mul at values[2]. Example: 100, 10, 8 with Mul 1 give
                // min(10, 8) = "8.00".
                double v = Math.Min(System.Convert.ToDouble(values[0])/ System.Convert.ToDouble(values[1])*Mul, System.Convert.ToDouble(values[2])); 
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
    class FSBBIzvsMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }
        public FSBBIzvsMultiBindingConverter()
        {
            N = 2;
        }
        public FSBBIzvsMultiBindingConverter(int n)
        {
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes N·values[0]·max(values[1], values[2])/values[3]/1000, with N defaulting
                // to 2. Example: 5, 100, 200, 1 give 2·5·200/1/1000 = "2.00".
                double v = (N * System.Convert.ToDouble(values[0]) *
                    Math.Max(System.Convert.ToDouble(values[1]), System.Convert.ToDouble(values[2])) / System.Convert.ToDouble(values[3])/1000);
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
    class FSBBDMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }
        public FSBBDMultiBindingConverter()
        {
            N = 1;
        }
        public FSBBDMultiBindingConverter(int n)
        {
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes N·(a² + b² + a·b) for a = values[0] and b = values[1]. Example: a = 1,
                // b = 2 gives 1 + 4 + 2 = 7, returned as "7" because no format is given.
                double v = (N * (Math.Pow(System.Convert.ToDouble(values[0]), 2) + Math.Pow(System.Convert.ToDouble(values[1]), 2) +
                    System.Convert.ToDouble(values[0]) * System.Convert.ToDouble(values[1])));
                return v.ToString();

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
    class FSBBMMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }
        public FSBBMMultiBindingConverter()
        {
            N = 1;
        }
        public FSBBMMultiBindingConverter(int n)
        {
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes N·(values[0]·values[1]·(values[1] + values[2]) + values[3]·values[4]),
                // returned unformatted. Example: 1, 2, 3, 4, 5 give 1·2·5 + 20 = "30".
                double v = (N * (System.Convert.ToDouble(values[0])* System.Convert.ToDouble(values[1]) *
                    (System.Convert.ToDouble(values[1]) + System.Convert.ToDouble(values[2]))+
                    System.Convert.ToDouble(values[3]) * System.Convert.ToDouble(values[4])));
                return v.ToString();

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
    class FSBBLMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }
        public FSBBLMultiBindingConverter()
        {
            N = 1;
        }
        public FSBBLMultiBindingConverter(int n)
        {
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Computes N·(b − √(b² − c²·e·d³)) / (a·c²·d), where a to e are values[0] to
                // values[4]. If c²·e·d³ is greater than b², the square root is NaN and the text
                // shows NaN instead of "null".
                double v = (N * (System.Convert.ToDouble(values[1]) - Math.Sqrt(Math.Pow(System.Convert.ToDouble(values[1]), 2) -
                    Math.Pow(System.Convert.ToDouble(values[2]), 2) * System.Convert.ToDouble(values[4]) *
                    Math.Pow(System.Convert.ToDouble(values[3]), 3))) / (System.Convert.ToDouble(values[0]) *
                    Math.Pow(System.Convert.ToDouble(values[2]), 2) * System.Convert.ToDouble(values[3])));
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
    class FSBBMosMultiBindingConverter : IMultiValueConverter
    {
        public double N { get; set; }
        public FSBBMosMultiBindingConverter()
        {
            N = 1;
        }
        public FSBBMosMultiBindingConverter(double n)
        {
            N = n;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try //vo,Im
            {
                // Scales the larger of values[0] and values[1] by N. Example: 3 and 5 with N 1
                // give "5.00".
                double v = (N *Math.Max(System.Convert.ToDouble(values[0]), System.Convert.ToDouble(values[1])));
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
