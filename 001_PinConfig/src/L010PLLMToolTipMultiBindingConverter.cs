/*
 * Builds a tooltip giving the PFD input value, a source divided by the divider in values[3]. It
 * uses the warning style and the limits when the value leaves the inclusive Min–Max range.
 * values[0] picks values[1] or values[2] as the source, and because there is no enable flag a
 * tooltip is always returned. Styles come through the static MainWindow.mainWindow.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace PinConfig
{
    public class L010PLLMToolTipMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults match the background converter for the same value.
        /// </summary>
        public L010PLLMToolTipMultiBindingConverter() : base()
        {
            Min = 1;
            Max = 25;
        }

        public L010PLLMToolTipMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            if (values[0].ToString() == "True")
            {
                try
                {
                    // The divider text loses its first character. For example, 26 over 1 gives 26,
                    // which is above 25 and produces the warning.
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
                    // A parse failure in either branch leaves 0, below the default Min, so the
                    // warning style is used.
                    pllINM = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                }
                catch
                {
                }
            }
            ToolTip displayToolTip = new ToolTip();
            if (pllINM < Min || pllINM > Max)
            {
                try
                {
                    // Style and Content share one try, so a failed lookup leaves the tooltip
                    // empty.
                    displayToolTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    // Under the defaults the text reads, for example, "PFD input value is 26.000M.
                    // The value must be >= 1MHZ and <= 25MHZ".
                    displayToolTip.Content = "PFD input value is " + pllINM.ToString("F3") + "M. The value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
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
                    displayToolTip.Content = "PFD input value is " + pllINM.ToString("F3") + "M";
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
