/*
 * Validates clock and peripheral settings for display. Each converter takes one or more bound
 * values, parses them as numbers (and sometimes as booleans or ratio texts), and checks them
 * against fixed or constructor-supplied limits. It returns either a brush for a field's background
 * or a ToolTip that states the limit. Most classes come in pairs, a background converter and a
 * tooltip converter that read values in the same order and apply the same test. In the checking
 * converters a failed parse is caught and leaves the affected value at 0, which then goes through
 * the same limit test. Tooltip styles are looked up through MainWindow.mainWindow, and every
 * ConvertBack throws, so these bindings work one way only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;
namespace PinConfig
{
    /// <summary>
    /// Builds the tooltip for the PLL output. values[0] picks the input frequency: values[1] when
    /// its text is "True", otherwise values[2]. That input is divided by the number in values[3]
    /// and multiplied by the number in values[4]. This converter always returns a ToolTip, styled
    /// as an error when the result is outside Min..Max and as normal otherwise.
    /// </summary>
    class L010PLLNToolTipMultiBindingConverter : IMultiValueConverter
    {
        /// <summary>
        /// Bounds in MHz for the computed VCO value, inclusive at both ends: a value equal to Min
        /// or Max counts as in range.
        /// </summary>
        public double Min
        {
            set;
            get;
        }
        public double Max
        {
            set;
            get;
        }
        public L010PLLNToolTipMultiBindingConverter()
        {
            Min = 240;
            Max = 480;
        }
        public L010PLLNToolTipMultiBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double vco = 0;
            // values[0] is compared by its text, so a boxed bool true and the string "True" both
            // select values[1]. Any other value, including lower-case "true", selects values[2].
            if (values[0].ToString() == "True")
            {
                try
                {
                    // The first character of values[3] and values[4] is skipped before parsing, so
                    // only the rest must be a number. Example: input 8, divider number 1 and
                    // multiplier number 40 give 8 / 1 * 40 = 320, inside 240..480. If any parse
                    // throws, vco stays 0 and is reported as below Min.
                    vco = System.Convert.ToDouble(values[1]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[4].ToString().Substring(1));
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    vco = System.Convert.ToDouble(values[2]) / System.Convert.ToDouble(values[3].ToString().Substring(1)) * System.Convert.ToDouble(values[4].ToString().Substring(1));
                }
                catch
                {
                }
            }
            ToolTip retTip = new ToolTip();
            if (vco < Min || vco > Max)
            {
                try
                {
                    // If the style lookup throws, the Content assignment after it is skipped too,
                    // and a ToolTip with neither style nor content is returned.
                    retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    // F3 formats three decimals, so 320 is shown as "320.000".
                    retTip.Content = "VCO is " + vco.ToString("F3") + "M. The Value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipNormalStyle");
                    retTip.Content = "VCO is " + vco.ToString("F3") + "M";
                }
                catch
                {
                }
            }
            return retTip;
        }
        /// <summary>
        /// No converter here supports ConvertBack; a binding that writes back to its sources gets
        /// NotImplementedException.
        /// </summary>
        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check for the external clock. values[0] is HCLK in kHz, and the number in
    /// values[2] divided by the number in values[1] (each with its first character skipped) must be
    /// 2, 4, 8, 16 or 32.
    /// </summary>
    class L010EXCLKBackGroundMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double exclk = 0;
            try
            {
                // hclk is parsed first, so if only the ratio parse fails, hclk keeps its value
                // while exclk stays 0.
                hclk = System.Convert.ToDouble(values[0].ToString());
                // Example: number 1 in values[1] and number 4 in values[2] give exclk 4, which is
                // allowed. A zero in values[1] gives infinity or NaN, neither of which is in the
                // allowed list.
                exclk = System.Convert.ToDouble(values[2].ToString().Substring(1)) / System.Convert.ToDouble(values[1].ToString().Substring(1));
            }
            catch
            {
            }
            // HCLK above 100000 kHz is red whatever the ratio. An unparsable HCLK stays 0 and
            // passes this test.
            if (hclk > 100000)
            {
                return Brushes.Red;
            }
            // The ratio is compared by exact equality, so 3, 2.5, or 0 from a failed parse all
            // fall through to red.
            if (exclk != 2 && exclk != 4 && exclk != 8 && exclk != 16 && exclk != 32)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the external clock background converter, with the same value order and
    /// the same two tests. It returns the ToolTip when either test fails and null otherwise, so a
    /// valid field shows no tooltip.
    /// </summary>
    class L010EXCLKToolTipMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double exclk = 0;
            try
            {
                hclk = System.Convert.ToDouble(values[0].ToString());
                exclk = System.Convert.ToDouble(values[2].ToString().Substring(1)) / System.Convert.ToDouble(values[1].ToString().Substring(1));
            }
            catch
            {
            }
            // The tooltip is built and styled before the test, so it is created on every call,
            // even when null is returned.
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // The message is fixed and names both rules, whichever one failed.
            retTip.Content = "The Value must be <= 100000KHz and HCLK:EXCLK = 2:1,4:1,8:1,16:1,32:1";
            if (hclk > 100000 || (exclk != 2 && exclk != 4 && exclk != 8 && exclk != 16 && exclk != 32))
            {
                return retTip;
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check for PCLK0. values[0] is HCLK and values[1] is PCLK0, both in kHz. PCLK0
    /// must not exceed Max (200000 by default) or HCLK.
    /// </summary>
    class L032PCLK0BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L032PCLK0BackGroundMultiBindingConverter()
        {
            Max = 200000;
        }
        public L032PCLK0BackGroundMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            // hclk is read first; if it fails to parse, the pclk0 read is never reached, both stay
            // 0, and the check passes. If only pclk0 fails, it stays 0 and also passes.
            try
            {
                hclk = System.Convert.ToDouble(values[0].ToString());
                pclk0 = System.Convert.ToDouble(values[1].ToString());
            }
            catch
            {
            }
            // Both bounds are inclusive, so PCLK0 equal to HCLK or to Max stays gray. Example:
            // HCLK 150000 with PCLK0 160000 is red, even though 160000 is below the default Max.
            if (pclk0 > Max || pclk0 > hclk)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the PCLK0 background converter, with the same value order, default Max
    /// and tests; it returns null when PCLK0 is within both bounds.
    /// </summary>
    class L032PCLK0ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L032PCLK0ToolTipMultiBindingConverter()
        {
            Max = 200000;
        }
        public L032PCLK0ToolTipMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            try
            {
                hclk = System.Convert.ToDouble(values[0].ToString());
                pclk0 = System.Convert.ToDouble(values[1].ToString());
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // Max is printed with ToString(), so a constructed limit of 150000 appears as
            // "150000KHz".
            retTip.Content = "The PCLK0 must be <= " + Max.ToString() + "KHz and <= HCLK";
            if (pclk0 > Max || pclk0 > hclk)
            {
                return retTip;
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check for PCLK1. values[0] is PCLK1, values[1] is HCLK and values[2] is PCLK0,
    /// all in kHz. PCLK1 may not exceed Max (100000 by default), HCLK or PCLK0.
    /// </summary>
    class L010PCLK1BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L010PCLK1BackGroundMultiBindingConverter()
        {
            Max = 100000;
        }
        public L010PCLK1BackGroundMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            // Values are read in the order PCLK1, HCLK, PCLK0, and a failure stops the remaining
            // reads. If HCLK is unparsable, PCLK1 keeps its value while HCLK and PCLK0 stay 0, so
            // any positive PCLK1 turns red.
            try
            {
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
            }
            catch
            {
            }
            // Example with the default Max: PCLK1 50000, HCLK 100000 and PCLK0 40000 is red
            // because PCLK1 is above PCLK0.
            if (pclk1 > Max || pclk1 > hclk || pclk1 > pclk0)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the PCLK1 background converter, with the same order, default and tests;
    /// it returns null when all three bounds hold.
    /// </summary>
    class L010PCLK1ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L010PCLK1ToolTipMultiBindingConverter()
        {
            Max = 100000;
        }
        public L010PCLK1ToolTipMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            try
            {
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // Content is fixed before the test, so the message is the same whichever of the three
            // bounds failed.
            retTip.Content = "The PCLK1 must be <= " + Max.ToString() + "KHz, <= HCLK and <= PCLK0";
            if (pclk1 > Max || pclk1 > hclk || pclk1 > pclk0)
            {
                return retTip;
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// PCLK1 check with a fixed 120000 kHz limit and a fourth input. values[3] is the text of a
    /// boolean that, when true, makes the HCLK bound strict.
    /// </summary>
    class L020PCLK1BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            bool clockDivBypassed = false;
            try
            {
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
                // Convert.ToBoolean on a string accepts "True" or "False" in any letter case.
                // Other text throws, leaving clockDivBypassed false while the three clocks already
                // parsed keep their values.
                clockDivBypassed = System.Convert.ToBoolean(values[3].ToString());
            }
            catch
            {
            }
            if (clockDivBypassed)
            {
                // With the flag set, PCLK1 must be strictly below HCLK. PCLK1 96000 with HCLK
                // 96000 is red here but gray in the branch below.
                if (pclk1 > 120000 || pclk1 >= hclk || pclk1 > pclk0)
                {
                    return Brushes.Red;
                }
            }
            else
            {
                // Without the flag, equality with HCLK is allowed; the other two bounds are the
                // same in both branches.
                if (pclk1 > 120000 || pclk1 > hclk || pclk1 > pclk0)
                {
                    return Brushes.Red;
                }
            }


            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the L020 PCLK1 background converter. The flag in values[3] chooses both
    /// the message and the test, so the text always names the HCLK bound that was applied.
    /// </summary>
    class L020PCLK1ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            bool clockDivBypassed = false;
            try
            {
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
                clockDivBypassed = System.Convert.ToBoolean(values[3].ToString());
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // Content is set inside each branch because the HCLK rule in the message, "<" or "<=",
            // depends on the flag.
            if (clockDivBypassed)
            {
                retTip.Content = "The PCLK1 must be <= 120000KHz, < HCLK and <= PCLK0";
                if (pclk1 > 120000 || pclk1 >= hclk || pclk1 > pclk0)
                {
                    return retTip;
                }
            }
            else
            {
                retTip.Content = "The PCLK1 must be <= 120000KHz, <= HCLK and <= PCLK0";
                if (pclk1 > 120000 || pclk1 > hclk || pclk1 > pclk0)
                {
                    return retTip;
                }
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// Two-input clock check used for PCLK2 and the ADC clocks: values[0] is the clock and
    /// values[1] is HCLK, both in kHz. The clock may not exceed the limit given to the
    /// constructor, nor HCLK.
    /// </summary>
    class L020PCLK2BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        /// <summary>
        /// There is no parameterless constructor, so a limit must always be supplied; the int
        /// argument is stored as a double.
        /// </summary>
        public L020PCLK2BackGroundMultiBindingConverter(int max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk2 = 0;
            try
            {
                // values[0] is parsed first. If it fails, HCLK is never read, both stay 0, and
                // both tests pass.
                pclk2 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
            }
            catch
            {
            }
            // Example: Max 50000 with HCLK 40000 and a clock of 45000 is red because of HCLK, not
            // because of Max.
            if (pclk2 > Max || pclk2 > hclk)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip version of the two-input clock check, with the same value order and tests.
    /// </summary>
    class L020PCLK2ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        /// <summary>
        /// Like its background partner, this converter needs an explicit limit.
        /// </summary>
        public L020PCLK2ToolTipMultiBindingConverter(int max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk2 = 0;
            try
            {
                pclk2 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            retTip.Content = "The Value must be <= " + Max.ToString() + "KHz and <= HCLK";
            // Same inclusive bounds as the background partner: a value equal to Max or to HCLK
            // gets no tooltip.
            if (pclk2 > Max || pclk2 > hclk)
            {
                return retTip;
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check for PCLK3, with the same three-input layout as the PCLK1 converter.
    /// values[0] is the checked clock, held in the variable pclk1; values[1] is HCLK and values[2]
    /// is PCLK0. The default Max is 50000 kHz.
    /// </summary>
    public class L010PCLK3BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L010PCLK3BackGroundMultiBindingConverter()
        {
            Max = 50000;
        }
        public L010PCLK3BackGroundMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            try
            {
                // A parse failure stops the later reads, so an unparsable HCLK leaves HCLK and
                // PCLK0 at 0 and turns any positive clock in values[0] red.
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
            }
            catch
            {
            }
            // Example with the default Max: a clock of 60000 is red even when HCLK and PCLK0 are
            // both higher.
            if (pclk1 > Max || pclk1 > hclk || pclk1 > pclk0)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the PCLK3 background converter, with the same inputs, default and tests;
    /// it returns null when all of them hold.
    /// </summary>
    class L010PCLK3ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public L010PCLK3ToolTipMultiBindingConverter()
        {
            Max = 50000;
        }
        public L010PCLK3ToolTipMultiBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double pclk1 = 0;
            try
            {
                pclk1 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                pclk0 = System.Convert.ToDouble(values[2].ToString());
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            retTip.Content = "The PCLK3 must be <= " + Max.ToString() + "KHz, <= HCLK and <= PCLK0";
            if (pclk1 > Max || pclk1 > hclk || pclk1 > pclk0)
            {
                return retTip;
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check combining a limit with a clock ratio. values[0] is a clock held in pclk0
    /// and values[1] is HCLK. values[3] divided by values[2] (first characters skipped) is a ratio
    /// that must be a power of two from a fixed set, and M010 chooses which set.
    /// </summary>
    class L010PCLK4BackGroundMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        /// <summary>
        /// When true (the parameterless default), the allowed ratios run from 1/8 to 4; when false,
        /// 8 is allowed as well.
        /// </summary>
        public Boolean M010 { get; set; }
        public L010PCLK4BackGroundMultiBindingConverter()
        {
            Max = 100000;
            M010 = true;
        }
        public L010PCLK4BackGroundMultiBindingConverter(double max, Boolean m010)
        {
            Max = max;
            M010 = m010;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double div = 0;
            try
            {
                pclk0 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());
                // Example: number 4 in values[2] and number 2 in values[3] give 0.5, which is
                // allowed in both sets. Division is correctly rounded, so any pair whose true
                // quotient is one of these powers of two compares equal below.
                div = System.Convert.ToDouble(values[3].ToString().Substring(1)) / System.Convert.ToDouble(values[2].ToString().Substring(1));
            }
            catch
            {
            }
            // Any failed parse leaves div at 0, which is in neither set, so the field is red. A
            // failure in values[0] or values[1] also skips the ratio and leaves it at 0.
            if (M010)
            {
                if (pclk0 > Max || pclk0 > hclk || (div != 0.125 && div != 0.25 && div != 0.5 && div != 1 && div != 2 && div != 4))
                {
                    return Brushes.Red;
                }
            }
            else
            {
                // Same test as above, with 8 added to the allowed ratios.
                if (pclk0 > Max || pclk0 > hclk || (div != 0.125 && div != 0.25 && div != 0.5 && div != 1 && div != 2 && div != 4 && div != 8))
                {
                    return Brushes.Red;
                }
            }

            return Brushes.Gainsboro;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the ratio background converter, with the same inputs, M010 flag and
    /// tests; it returns null when they pass.
    /// </summary>
    class L010PCLK4ToolTipMultiBindingConverter : IMultiValueConverter
    {
        public double Max { get; set; }
        public Boolean M010 { get; set; }
        public L010PCLK4ToolTipMultiBindingConverter()
        {
            Max = 100000;
            M010 = true;
        }
        public L010PCLK4ToolTipMultiBindingConverter(double max, Boolean m010)
        {
            Max = max;
            M010 = m010;
        }
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double hclk = 0;
            double pclk0 = 0;
            double div = 0;
            try
            {
                pclk0 = System.Convert.ToDouble(values[0].ToString());
                hclk = System.Convert.ToDouble(values[1].ToString());

                div = System.Convert.ToDouble(values[3].ToString().Substring(1)) / System.Convert.ToDouble(values[2].ToString().Substring(1));
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // The message lists the ratios of the chosen set, so it changes with M010 along with
            // the test.
            if (M010)
            {
                retTip.Content = "The Value must be <= " + Max.ToString() + "KHz and <= HCLK and PCLK2:PCLK4 = 1:8,1:4,1:2,1:1,2:1,4:1";
                if (pclk0 > Max || pclk0 > hclk || (div != 0.125 && div != 0.25 && div != 0.5 && div != 1 && div != 2 && div != 4))
                {
                    return retTip;
                }
            }
            else
            {
                retTip.Content = "The Value must be <= " + Max.ToString() + "KHz and <= HCLK and PCLK2:PCLK4 = 1:8,1:4,1:2,1:1,2:1,4:1,8:1";
                if (pclk0 > Max || pclk0 > hclk || (div != 0.125 && div != 0.25 && div != 0.5 && div != 1 && div != 2 && div != 4 && div != 8))
                {
                    return retTip;
                }
            }
            return null;
        }

        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// USB clock background check. values[0] is the clock in kHz, values[1] is a value compared by
    /// its text with "True", and values[2] is a boxed int.
    /// </summary>
    class L010UCLKBackgroundBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(values[0]);
            }
            catch
            {
            }
            // The field is gray whenever values[2] is 9, regardless of the other inputs. Otherwise
            // the clock must be exactly 48000 and values[1] must read "True"; for example, 48000
            // with "False" and values[2] 3 is red. The (int) cast unboxes, so values[2] must be a
            // boxed int, and the cast runs outside the try block.
            if ((clkvalue != 48000 || values[1].ToString() != "True") && (int)values[2] != 9)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }
        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the USB clock check, with the same three inputs and the same test; it
    /// returns null when the test passes.
    /// </summary>
    class L010UCLKToolTipBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(values[0]);
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            // The message names only the 48000 kHz and XTAL rules; the values[2] exemption is not
            // part of it.
            retTip.Content = "The Value must be 48000KHz and PLL Source must be XTAL";
            if ((clkvalue != 48000 || values[1].ToString() != "True") && (int)values[2] != 9)
            {
                return retTip;
            }
            return null;
        }
        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Single-rule USB clock background check: red unless values[0] parses to exactly 48000. An
    /// unparsable value stays 0 and is red, and no other array element is read.
    /// </summary>
    class L020UCLKBackgroundBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(values[0]);
            }
            catch
            {
            }
            if (clkvalue != 48000)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }
        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip for the same 48000 kHz rule with a second input: values[1] is unboxed as int outside
    /// the try block.
    /// </summary>
    class L020UCLKToolTipBindingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(values[0]);
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            try
            {
                retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
            }
            catch
            {
            }
            retTip.Content = "The Value must be 48000KHz";
            // No tooltip appears when the clock is 48000 or when values[1] is 12. The background
            // converter above does not read values[1], so with values[1] at 12 and another clock
            // the field is red without a tooltip.
            if (clkvalue != 48000 && (int)values[1] != 12)
            {
                return retTip;
            }
            return null;
        }
        public object[] ConvertBack(object value, System.Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Single-value background check for the crystal frequency in MHz against Min..Max (4..25 by
    /// default). It returns Red outside the range and BrushNormal inside it.
    /// </summary>
    public class L010XTALBackgroundBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Min { get; set; }
        public double Max { get; set; }
        /// <summary>
        /// The in-range brush. Constructors without a brush argument use LightBlue, unlike the
        /// Gainsboro returned by most converters here.
        /// </summary>
        public SolidColorBrush BrushNormal { get; set; }
        public L010XTALBackgroundBindingConverter()
        {
            Min = 4;
            Max = 25;
            BrushNormal = Brushes.LightBlue;
        }
        public L010XTALBackgroundBindingConverter(SolidColorBrush brush)
        {
            Min = 4;
            Max = 25;
            BrushNormal = brush;
        }
        public L010XTALBackgroundBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
            BrushNormal = Brushes.LightBlue;
        }
        public L010XTALBackgroundBindingConverter(double min, double max, SolidColorBrush brush)
        {
            Min = min;
            Max = max;
            BrushNormal = brush;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // Both bounds are inclusive. An unparsable value stays 0, below any positive Min, so
            // it is red.
            if (clkvalue < Min || clkvalue > Max)
            {
                return Brushes.Red;
            }
            return BrushNormal;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the crystal check, with the same defaults and inclusive bounds but no
    /// brush option.
    /// </summary>
    public class L010XTALToolTipBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Min { get; set; }
        public double Max { get; set; }
        public L010XTALToolTipBindingConverter()
        {
            Min = 4;
            Max = 25;
        }
        public L010XTALToolTipBindingConverter(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            ToolTip retTip = new ToolTip();
            // For in-range values nothing is styled or filled in; null is returned, so no tooltip
            // shows, unlike the VCO converter, which always returns one.
            if (clkvalue < Min || clkvalue > Max)
            {
                try
                {
                    retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    retTip.Content = "The Value must be >= " + Min.ToString() + "MHZ and <= " + Max.ToString() + "MHZ";
                }
                catch
                {
                }
                return retTip;
            }
            else
            {
                return null;
            }
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background check for HCLK in kHz: red only above Max (200000 by default). There is no lower
    /// bound, so 0, including an unparsable value, is gray.
    /// </summary>
    public class L010HCLKBackgroundBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Max { get; set; }
        public L010HCLKBackgroundBindingConverter()
        {
            Max = 200000;
        }
        public L010HCLKBackgroundBindingConverter(double max)
        {
            Max = max;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            if (clkvalue > Max)
            {
                return Brushes.Red;
            }
            return Brushes.Gainsboro;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip partner of the HCLK check, with the same Max; it returns null at or below the limit.
    /// </summary>
    public class L010HCLKToolTipBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Max { get; set; }
        public L010HCLKToolTipBindingConverter()
        {
            Max = 200000;
        }
        public L010HCLKToolTipBindingConverter(double max)
        {
            Max = max;
        }
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double clkvalue = 0;
            try
            {
                clkvalue = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // The ToolTip is created only when the limit is exceeded.
            if (clkvalue > Max)
            {
                ToolTip retTip = new ToolTip();
                try
                {
                    retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    retTip.Content = "The Value must be <= " + Max.ToString() + "KHz";

                }
                catch
                {
                }
                return retTip;
            }
            return null;
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// CANCLK follows the crystal: the XTAL text in MHz becomes kHz text, e.g. "8" gives
    /// "8000.000". Text that is not a number gives "".
    /// </summary>
    public class L010CANCLKBindingConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                double clkvalue = System.Convert.ToDouble(value) * 1000;
                return clkvalue.ToString("F3");
            }
            catch
            {
                // Any exception from the parse gives empty text rather than a formatted 0, unlike
                // the checking converters, which carry on with 0.
                return "";
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Background converter for the I2C baud rate text in bit/s. It must be a number above 0 and
    /// no more than Max (1000000 by default).
    /// </summary>
    public class L010I2CBRRBackgroundBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Max { get; set; }
        public L010I2CBRRBackgroundBindingConverter()
        {
            Max = 1000000;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double brr = 0;
            try
            {
                brr = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // An unparsable value stays 0 and so is red through the first test. With the default
            // Max, 400000 is gray and 1000001 is red.
            if (brr <= 0 || brr > Max)
            {
                return Brushes.Red;
            }
            return Brushes.LightBlue;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    /// <summary>
    /// Tooltip version of the I2C baud rate check, with the same Max and tests.
    /// </summary>
    public class L010I2CBRRToolTipBindingConverter : System.Windows.Data.IValueConverter
    {
        public double Max { get; set; }
        public L010I2CBRRToolTipBindingConverter()
        {
            Max = 1000000;
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double brr = 0;
            try
            {
                brr = System.Convert.ToDouble(value);
            }
            catch
            {
            }
            // Same test as the background converter; the ToolTip is built only on failure, and
            // null is returned otherwise.
            if (brr <= 0 || brr > Max)
            {
                ToolTip retTip = new ToolTip();
                try
                {
                    retTip.Style = (System.Windows.Style)MainWindow.mainWindow.FindResource("ClockToolTipStyle");
                    // The message carries no unit, and Max is printed with ToString(), so the
                    // default appears as "1000000".
                    retTip.Content = "The Value must be > 0 and <= " + Max.ToString();
                }
                catch
                {
                }
                return retTip;
            }
            return null;
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
