/*
 * Colours a field red when a source frequency divided by a single divider falls outside an
 * inclusive range, by default 4 to 12, and transparent otherwise. values[0] gates the check,
 * values[2] picks values[1] or values[4] as the source, and values[3] supplies the divider.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public class F052DIVRBackgroundMultiBindingConverter : IMultiValueConverter
    {

        public double Min { get; set; }

        public double Max { get; set; }

        /// <summary>
        /// These defaults apply when no bounds are given, and both ends are inclusive in the check.
        /// </summary>
        public F052DIVRBackgroundMultiBindingConverter() : base()
        {
            Min = 4;
            Max = 12;
        }

        public F052DIVRBackgroundMultiBindingConverter(double min, double max) : base()
        {
            Min = min;
            Max = max;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double pllINM = 0;
            if (values[0].ToString() == "True")
            {
                if (values[2].ToString() == "True")
                {
                    try
                    {
                        // The divider text loses its first character before parsing. For example,
                        // 12 over a divider of 3 gives 4, which sits exactly on Min and stays
                        // transparent.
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
                        pllINM = System.Convert.ToDouble(values[4]) / System.Convert.ToDouble(values[3].ToString().Substring(1));
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                return Brushes.Transparent;
            }
            // If parsing throws, pllINM stays 0 and shows red under a positive Min. A nonzero
            // source over a zero divider yields Infinity, which is also red.
            if (pllINM < Min || pllINM > Max)
                return Brushes.Red;
            else
                return Brushes.Transparent;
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
