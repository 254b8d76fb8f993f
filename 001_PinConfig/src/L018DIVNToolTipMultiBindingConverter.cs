/*
 * Builds a tooltip reporting a PLL input frequency after division. It warns and shows the limits
 * when the value leaves the inclusive Min–Max range, by default 4 to 16. values[0] enables it.
 * values[2] chooses between values[1] over the divider in values[3], and values[4] divided first
 * by values[5] and then by values[3]. Styles come through the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class L018DIVNToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        public L018DIVNToolTipMultiBindingConverter() : base()
        {
            Min = 4;
            Max = 16;
        }

        public L018DIVNToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // Disabled inputs give null, so no tooltip is shown.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // Example: 12 over a divider of 3 gives 4, which is exactly Min and gets
                        // the normal style.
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
                        // Example: 24/2/3 = 4, shown as "PLL FIN/DIVN is 4.000M". Every divider
                        // text loses its first character.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                return null;
            }
            ToolTip displayToolTip = new ToolTip();
            // A failed parse leaves 0, which is shown with the warning under the defaults.
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // Style and text share one try, so a failed lookup leaves the tooltip blank.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    displayToolTip.Content = "PLL FIN/DIVN is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipNormalStyle");
                    displayToolTip.Content = "PLL FIN/DIVN is " + pllINM.ToString("F3") + "M";
                }
                catch
                {
                }
            }
            return displayToolTip;
        }

        /// <summary>
        /// ConvertBack always throws, so this converter only works in one-way bindings.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
