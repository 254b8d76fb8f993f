/*
 * Colours a field red when a divided input leaves the inclusive Min to Max range, which is 4 to 16
 * by default. values[0] turns the check on, and values[2] chooses between two ways of computing
 * the ratio.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    public class L018DIVNBackgroundMultiBindingConverter : IMultiValueConverter
    {
        public double Min { get; set; }
        public double Max { get; set; }

        public L018DIVNBackgroundMultiBindingConverter()
        {
            Min = 4;
            Max = 16;
        }

        public L018DIVNBackgroundMultiBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input = 0;

            if (values[0].ToString() == "True")
            {
                // The else below pairs with this inner if, so it runs when values[0] is True and
                // values[2] is not.
                if (values[2].ToString() == "True")

                    try
                    {
                        input = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                else
                    try
                    {
                        // Two dividers apply in sequence from left to right: 24 / 2 / 3 = 4, which
                        // sits on the default Min and stays transparent.
                        input = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
            }
            else
                return Brushes.Transparent;

            // A failed parse leaves input at 0, which shows red whenever Min is above 0.
            if ((input < Min) || (input > Max))
                return Brushes.Red;
            else
                return Brushes.Transparent;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
