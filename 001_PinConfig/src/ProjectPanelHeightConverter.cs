/*
 * Converts a height to what remains after a fixed 210 units, and back again, for use in bindings.
 */
using System;
using System.Windows.Data;

namespace PinConfig
{
    public class ProjectPanelHeightConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            UInt32 height = System.Convert.ToUInt32(value);
            // Subtracting only above 210 keeps the unsigned value from wrapping: 600 gives 390.0,
            // while 200 or 210 gives 0.0.
            return height > 210 ? (double)(height - 210) : 0.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            UInt32 height = System.Convert.ToUInt32(value);
            return height + 210;
        }

        #endregion
    }
}
