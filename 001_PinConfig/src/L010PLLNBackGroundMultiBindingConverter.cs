/*
 * Colours a field red when a source over values[3] times values[4] falls outside an inclusive
 * range, by default 240 to 480, and transparent otherwise. values[0] picks values[1] or values[2]
 * as the source. There is no enable flag, so the check always runs.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class L010PLLNBackGroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// Both bounds are inclusive in the check below.
        /// </summary>
        public L010PLLNBackGroundMultiBindingConverter() : base()
        {
            Min = 240;
            Max = 480;
        }

        public L010PLLNBackGroundMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            if (values[0].ToString() == "True")
            {
                try
                {
                    // Example: 12/1*30 = 360 is inside the range, while 12/1*50 = 600 is red.
                    pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[4].ToString().Substring(1));
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    pllINM = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[4].ToString().Substring(1));
                }
                catch
                {
                }
            }
            // A parse failure leaves 0, which is below 240 and shows red. A nonzero source over a
            // zero divider gives Infinity, which is also red.
            if (pllINM < Min || pllINM > Max)
                return Brushes.Red;
            else
            {
                return Brushes.Transparent;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
}
}
