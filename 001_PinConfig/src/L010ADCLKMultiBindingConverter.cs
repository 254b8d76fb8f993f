/*
 * Shows the bound value picked by an index carried as the last element. Index 0 returns the text
 * unchanged; any other index returns that value times 1000 with three decimals.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Linq;

namespace PinConfig
{
    class L010ADCLKMultiBindingConverter : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // The last element must be a boxed int, because the cast is outside the try. For
            // example, index 2 with values[2] = 12.5 gives "12500.000".
            int index = (int)values[values.Count()-1];
            if (index == 0)
                return values[index].ToString();
            else
            {
                try
                {
                    return (System.Convert.ToDouble(values[index])*1000).ToString("F3");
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
