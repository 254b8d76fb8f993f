/*
 * Divides the first bound value by the second, rounds the quotient to N decimal places and returns
 * it as text for a WPF multi-binding; any failure, including a digit count outside what Math.Round
 * accepts, returns "null".
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace SOCLib
{
    class DABNMultiBindingConverter : IMultiValueConverter
    {
        public int N { get; set; }


        public DABNMultiBindingConverter()
        {
            this.N = 2;
        }
        public DABNMultiBindingConverter(int n)
        {
            this.N = n;
        }
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // An N of 0 prints the rounded whole number as is; any other N still prints two
                // decimals, so 10/3 with N of 3 rounds to 3.333 and shows 3.33.
                if (N == 0)
                {
                    double v = Math.Round((System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1])), this.N);
                    return (v).ToString();
                }

                else
                {
                    double v = Math.Round((System.Convert.ToDouble(values[0]) / System.Convert.ToDouble(values[1])), this.N);
                    return (v).ToString("f2");
                }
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
