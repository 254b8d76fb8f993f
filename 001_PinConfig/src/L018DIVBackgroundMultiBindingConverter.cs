/*
 * Colours a field red when a computed ratio falls outside a configurable inclusive range. The
 * field stays transparent when the ratio is inside the range, or when either of the two enabling
 * flags is off.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    public class L018DIVBackgroundMultiBindingConverter : IMultiValueConverter
    {
        public double Min { get; set; }
        public double Max { get; set; }

        /// <summary>
        /// The defaults of 4 and 32 let markup create the converter without arguments, and the Min
        /// and Max setters can override them.
        /// </summary>
        public L018DIVBackgroundMultiBindingConverter()
        {
            Min = 4;
            Max = 32;
        }

        public L018DIVBackgroundMultiBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double input = 0;

            // Both values[0] and values[1] must be True. If parsing fails, input stays 0 and is
            // shown red whenever Min is above 0.
            if (values[0].ToString() == "True" && values[1].ToString() == "True")
                try
                {
                    input = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                }
                catch
                {
                }
            else
                return Brushes.Transparent;

            // With the defaults, 12 / 3 = 4 sits on Min and stays transparent, while 12 / 4 = 3
            // turns red.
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
