using System;
using System.Linq;
using System.Windows.Data;
using System.Globalization;

namespace SOCLib
{
    /// <summary>
    /// Custom converter class for ToolTip - Name
    /// </summary>
    public class NameConfigTooltipConverter : IValueConverter
    {
        /// <summary>
        /// Variable to check name or tooltip, if name return 'name in "name|tooltip" else return tooltip in "name|tooltip" 
        /// </summary>
        private bool name;
        /// <summary>
        /// Default constructor, by default only name will be available
        /// </summary>
        public NameConfigTooltipConverter() { name = true; }
        /// <summary>
        /// Constructor, name is set to true returns name else name is set to false returns tooltip
        /// </summary>
        /// <param name="name">bool, name or tooltip</param>
        public NameConfigTooltipConverter(bool name) { Name = name; }
        /// <summary>
        /// Property to manage name option
        /// </summary>
        public bool Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Converter for ToolTip-Name
        /// </summary>
        /// <param name="value">object, Description-Name input value</param>
        /// <param name="targetType">Type</param>
        /// <param name="parameter">Description parameter</param>
        /// <param name="culture">Language culture</param>
        /// <returns>object, Description - Name output</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value, or text without '|' when Name is false, throws inside this block, and
            // the catch returns the original value unchanged. Example: "Period|Switching period"
            // gives "Period" or "Switching period"; with "a|b|c" later parts are dropped.
            try
            {
                if (name) return value.ToString().Split('|')[0];
                return value.ToString().Split('|')[1];
            }
            catch { return value; }
        }
        /// <summary>
        /// Converter from Name-Description
        /// </summary>
        /// <param name="value">object, Name output value</param>
        /// <param name="targetType">Type</param>
        /// <param name="parameter">Description parameter</param>
        /// <param name="culture">Language culture</param>
        /// <returns>object, Not implemented</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }


    /// <summary>
    /// Converter for setting row height reduced by offset used in Module Config Datalist
    /// </summary>
    public class ModuleConfigHeightConverter : IValueConverter
    {
        private int offset;

        /// <summary>
        /// Default Constructor initializes offset to 20
        /// </summary>
        public ModuleConfigHeightConverter() { Offset = 20; }

        /// <summary>
        /// Constructor for specifying constant offset to reduce height by
        /// </summary>
        /// <param name="offset">int, offset value to reduce height by</param>
        public ModuleConfigHeightConverter(int offset) { Offset = offset; }

        public int Offset { get { return offset; } set { offset = value; } }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Convert.ToInt32 rounds fractional heights to the nearest integer, with ties
                // going to even, and null becomes 0. Example with Offset 20: 55.7 becomes 56 and
                // returns 36; 15 returns 0, not -5.
                var height = System.Convert.ToInt32(value);
                return (double)(((height - Offset) > 0) ? (height - Offset) : 0);
            }
            catch { return 0; }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is not the exact inverse of Convert: a clamped 0 comes back as Offset, and a
            // negative value throws because nothing catches it here.
            var height = System.Convert.ToUInt32(value);
            return height + Offset;
        }
    }
}
