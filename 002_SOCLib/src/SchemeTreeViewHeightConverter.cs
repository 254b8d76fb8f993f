/*
 * Turns a bound size into that size minus 190, never below zero, returned as a double; ConvertBack
 * adds the 190 back and returns a uint.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace SOCLib
{
    public class SchemeTreeViewHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            uint res = System.Convert.ToUInt32(value);
            // 500 gives 310.0; 150 gives 0.0.
            return res > 190 ? (double)(res - 190) : 0.0;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            uint res = System.Convert.ToUInt32(value);
            return res + 190;
        }
    }
}
