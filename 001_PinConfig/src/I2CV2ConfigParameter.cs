/*
 * Holds the settings of one I2C channel and supplies two WPF multi-value converters that check a
 * hexadecimal slave address or mask against a limit of 0x3FF (1023) or 0x7F (127).
 * M010I2CConfigParameter stores a name, an enable flag and the other settings as plain strings
 * with no notification or validation. Both converters take the same two bound values, a flag that
 * chooses the limit and the hex text, and apply the same tests. The background converter returns
 * red or light blue; the tooltip converter returns a tooltip giving the reason, or null.
 */
using System;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    /// <summary>
    /// Mask0En, Mask1En, FifoEn and DualAddr are strings, not bools, so they hold whatever text is
    /// assigned; only En is a bool.
    /// </summary>
    class M010I2CConfigParameter
    {
        private string name;
        private bool en;
        private string slr0;
        private string slr1;
        private string mask0En;
        private string mask1En;
        private string slrMask0;
        private string slrMask1;
        private string brr;
        private string mode;
        private string div;
        private string busFree;
        private string fifoEn;
        private string fifoNackFlush;
        private string dualAddr;
        private string slr0Bits;
        private string slr1Bits;
        private string intType;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool En
        {
            get { return en; }
            set { en = value; }
        }

        public string SLR0
        {
            get { return slr0; }
            set { slr0 = value; }
        }

        public string SLR1
        {
            get { return slr1; }
            set { slr1 = value; }
        }

        public string Mask0En
        {
            get { return mask0En; }
            set { mask0En = value; }
        }

        public string Mask1En
        {
            get { return mask1En; }
            set { mask1En = value; }
        }

        public string SLRMask0
        {
            get { return slrMask0; }
            set { slrMask0 = value; }
        }

        public string SLRMask1
        {
            get { return slrMask1; }
            set { slrMask1 = value; }
        }

        public string BRR
        {
            get { return brr; }
            set { brr = value; }
        }

        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public string DIV
        {
            get { return div; }
            set { div = value; }
        }

        public string BusFree
        {
            get { return busFree; }
            set { busFree = value; }
        }

        public string FifoEn
        {
            get { return fifoEn; }
            set { fifoEn = value; }
        }

        public string FifoNackFlush
        {
            get { return fifoNackFlush; }
            set { fifoNackFlush = value; }
        }

        public string DualAddr
        {
            get { return dualAddr; }
            set { dualAddr = value; }
        }

        public string SLR0Bits
        {
            get { return slr0Bits; }
            set { slr0Bits = value; }
        }

        public string SLR1Bits
        {
            get { return slr1Bits; }
            set { slr1Bits = value; }
        }

        public string IntType
        {
            get { return intType; }
            set { intType = value; }
        }
    }


    /// <summary>
    /// Background for a slave address or mask: values[0] picks the limit (true: 0x3FF, false:
    /// 0x7F) and values[1] is the hexadecimal text. Red when the text is not hex or is above the
    /// limit, the same tests as M010I2CSLRToolTipMultiBindingConverter.
    /// </summary>
    class M010I2CSLRBackgroundMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double number = 0;
            try
            {
                // Parses in base 16, e.g. "7F" gives 127 and "3FF" gives 1023. A value that is not
                // a string, text that is not hex, or a number too large for an int throws, and the
                // box turns red.
                number = System.Convert.ToInt32((string)values[1], 16);
            }
            catch
            {
                return System.Windows.Media.Brushes.Red;
            }

            // Worked case: with values[0] false and the text "80", 128 is above 0x7F, so the
            // result is red; with values[0] true, the same text is within 0x3FF and stays light
            // blue.
            if (System.Convert.ToBoolean(values[0]))
            {
                if (number > 0x3FF)
                    return System.Windows.Media.Brushes.Red;
            }
            else
            {
                if (number > 0x7F)
                    return System.Windows.Media.Brushes.Red;
            }
            return System.Windows.Media.Brushes.LightBlue;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip form of the background check, with the same two values and limits. It returns a
    /// tooltip stating the rule that failed, or null when the text is a valid hex value within the
    /// limit.
    /// </summary>
    class M010I2CSLRToolTipMultiBindingConverter : System.Windows.Data.IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double number = 0;

            System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();

            try
            {
                // A failed style lookup is swallowed, leaving the tooltip with its default look.
                toolTip.Style = (Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");

            }
            catch
            {

            }

            try
            {
                number = System.Convert.ToInt32((string)values[1], 16);
            }
            catch
            {
                // Shown for every parse failure, e.g. the text "G1" or a value that is not a
                // string.
                toolTip.Content = "Can not be NULL!";
                return toolTip;
            }

            // The parse runs first, so a range message appears only for text that parsed.
            if (System.Convert.ToBoolean(values[0]))
            {
                if (number > 0x3FF)
                {
                    toolTip.Content = "The Value must be <= 0x3FF";
                    return toolTip;
                }
                else
                    return null;
            }
            else
            {
                if (number > 0x7F)
                {
                    toolTip.Content = "The Value must be <= 0x7F";
                    return toolTip;
                }
                else
                    return null;
            }

        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            // One-way only: writing back through this converter throws.
            throw new NotImplementedException();
        }


    }
}
