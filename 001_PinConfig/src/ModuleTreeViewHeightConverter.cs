/*
 * Converts a height to what remains after a fixed 180 units, and back again, for use in bindings.
 */
using System;
using System.Windows.Data;

namespace PinConfig
{
    public class ModuleTreeViewHeightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            UInt32 height = System.Convert.ToUInt32(value);
            // Subtracting only above 180 keeps the unsigned value from wrapping: 500 gives 320.0,
            // while 150 or 180 gives 0.0.
            return height > 180 ? (double)(height - 180) : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            UInt32 height = System.Convert.ToUInt32(value);
            return height + 180;
        }

        #endregion
    }
}
