/*
 * Returns a clock value chosen by a selection index carried as the last bound element. Selections
 * below PllStartIndex divide values[0] by the selection plus 2. Selections from PllStartIndex
 * onward read the values from values[1] onward, scaled by 1000. The selection just past those
 * returns a fixed 48000.000.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Linq;

namespace PinConfig
{
    public class L010UCLKMultiBindingConverter : IMultiValueConverter
    {

        public int PllStartIndex { get; set; }

        public L010UCLKMultiBindingConverter(): base()
        {
            // With this default, selections 0, 1 and 2 are the divided ones.
            PllStartIndex = 3;
        }

        public L010UCLKMultiBindingConverter(int pllStartIndex) : base()
        {
            PllStartIndex = pllStartIndex;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            int index = values.Count() - 1;
            // The last element must be a boxed int, because the cast is outside the try. For
            // example, values[0] = 48 with selection 1 gives 48/3 = "16.000".
            if ((int) values[index] < PllStartIndex)
            {
                try
                {
                    double pllOutput = System.Convert.ToDouble(values[0]) / ((int)values[index] + 2);
                    return pllOutput.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
            else if ((int)values[index] == PllStartIndex + values.Count() - 2)
            {
                try
                {
                    return 48000.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                try
                {
                    // With four elements and PllStartIndex 3, selections 3 and 4 read values[1]
                    // and values[2], and selection 5 = 3+4-2 takes the fixed branch above.
                    double pllOutput = System.Convert.ToDouble(values[(int)values[index] - PllStartIndex + 1 ]) * 1000;
                    return pllOutput.ToString("F3");
                }
                catch
                {
                    return "";
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
