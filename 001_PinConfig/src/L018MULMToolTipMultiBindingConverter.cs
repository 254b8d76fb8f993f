/*
 * Builds a tooltip reporting the divided PLL input times the multiplier in values[6]. It uses the
 * warning style with the limits when the value leaves the inclusive Min–Max range, and the normal
 * style otherwise. values[0] enables it, and values[2] chooses values[1] over values[3], or
 * values[4] over values[5] and values[3], as the divided input. Resources are looked up through
 * the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class L018MULMToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// The default range matches the background converter, so colour and text agree.
        /// </summary>
        public L018MULMToolTipMultiBindingConverter() : base()
        {
            Min = 120;
            Max = 200;
        }

        public L018MULMToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            // Disabled inputs give null, so no tooltip appears.
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // Example: 12/3*50 = 200, exactly Max and still normal: "PLL FIN/DIVN*MULM
                        // is 200.000M".
                        pllINM = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        // Example: 24/2/3*60 = 240, above 200, which gives the warning text with
                        // both limits.
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[5].ToString().Substring(1)) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[6].ToString().Substring(1));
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
            // A failed parse leaves 0, which is reported under the warning style.
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // The style is fetched before Content in the same try, so a failed lookup
                    // leaves the tooltip without text.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    displayToolTip.Content = "PLL FIN/DIVN*MULM is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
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
                    displayToolTip.Content = "PLL FIN/DIVN*MULM is " + pllINM.ToString("F3") + "M";
                }
                catch
                {
                }
            }
            return displayToolTip;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
