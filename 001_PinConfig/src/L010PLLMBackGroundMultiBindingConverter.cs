/*
 * Colours a field red when a source frequency divided by the divider in values[3] falls outside an
 * inclusive range, by default 1 to 25. There is no enable flag: values[0] only chooses values[1]
 * over values[2] as the source, so the check always runs.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class L010PLLMBackGroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        public L010PLLMBackGroundMultiBindingConverter() : base()
        {
            Min = 1;
            Max = 25;
        }

        public L010PLLMBackGroundMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM=0;
            if (values[0].ToString() == "True")
            {
                try
                {
                    // The divider text loses its first character. For example, 12 over 1 gives 12,
                    // which is transparent, while 50 over 1 gives 50, which is red.
                    pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    pllINM = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                }
                catch
                {
                }
            }
            // A failed parse leaves 0, which is below the default Min and so shows red.
            if (pllINM < Min || pllINM > Max)
                return Brushes.Red;
            else
                return Brushes.Transparent;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
