/*
 * A TextChanged handler shared by several hex-entry text boxes checks the typed value against a
 * range chosen by the box's Name. Out-of-range boxes turn red and get a styled tooltip stating the
 * range; valid boxes turn light blue and lose the tooltip. Text is parsed as base 16, and parse
 * failures are swallowed, so each group's starting value decides how empty or bad text is judged.
 * The phase-compare limit also depends on the mode held by the first parameter in the
 * stackPanel_HrpwmCnt DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PinConfig
{
    public partial class MainWindow : System.Windows.Window
    {

        private void HRPWMTextBoxConfigSelectionChanged(object sender, TextChangedEventArgs e)
        {
            // The handler must be attached only to TextBox controls; any other sender leaves
            // txtCtrl null and the Name access throws.
            TextBox txtCtrl = sender as TextBox;
            if (txtCtrl.Name == "同步输出脉冲宽度0x")
            {
                // Empty or non-hex text keeps 0 here, so it is flagged red. For example, "F" gives
                // 15 and is red, while "10" gives 16 and is valid.
                int nTmp = 0;
                try
                {
                    nTmp = Convert.ToInt32(txtCtrl.Text, 16);
                }
                catch
                {
                }

                if (nTmp < 16)
                {
                    txtCtrl.Background = Brushes.Red;
                    ToolTip tip = new ToolTip();
                    try
                    {
                        // FindResource throws when the key is missing; the empty catch then leaves
                        // the tooltip with its default style.
                        tip.Style = (Style)mainWindow.FindResource(@"ClockToolTipStyle");
                    }
                    catch
                    {
                    }
                    tip.Content = "The Value must be >= 0x10";
                    txtCtrl.ToolTip = tip;
                }
                else
                {
                    txtCtrl.Background = Brushes.LightBlue;
                    txtCtrl.ToolTip = null;
                }
            }

            if (txtCtrl.Name == "计数周期值0x" || txtCtrl.Name == "HRDTU死区时间值0x" || txtCtrl.Name == "HRDTD死区时间值0x" || txtCtrl.Name == "通用比较基准值A" || txtCtrl.Name == "通用比较基准值B" || txtCtrl.Name == "通用比较基准值E" || txtCtrl.Name == "通用比较基准值F")
            {
                int nTmp = 0;
                try
                {
                    nTmp = Convert.ToInt32(txtCtrl.Text, 16);
                }
                catch
                {
                }

                // The valid range is above 0xC0 and up to 0x3FFFC0. "C0" (192) is red, "C1"
                // passes, and unparsable text (left at 0) is red.
                if (nTmp <= 192 || nTmp > 4194240)
                {
                    txtCtrl.Background = Brushes.Red;
                    ToolTip tip = new ToolTip();
                    try
                    {
                        tip.Style = (Style)mainWindow.FindResource(@"ClockToolTipStyle");
                    }
                    catch
                    {
                    }
                    tip.Content = "The Value must be > 0xC0 and <= 0x3FFFC0";
                    txtCtrl.ToolTip = tip;
                }
                else
                {
                    txtCtrl.Background = Brushes.LightBlue;
                    txtCtrl.ToolTip = null;
                }
            }

            if (txtCtrl.Name == "外部事件偏移值0x" || txtCtrl.Name == "外部事件窗口值0x" || txtCtrl.Name == "专用比较基准值A" || txtCtrl.Name == "专用比较基准值B" || txtCtrl.Name == "刷新值0x")
            {
                // Starting above 0x3FFFFF means unparsable or empty text fails the check and shows
                // red.
                int nTmp = 0xFFFFFF;
                try
                {
                    nTmp = Convert.ToInt32(txtCtrl.Text, 16);
                }
                catch
                {
                }

                if (nTmp > 0x3FFFFF)
                {
                    txtCtrl.Background = Brushes.Red;
                    ToolTip tip = new ToolTip();
                    try
                    {
                        tip.Style = (Style)mainWindow.FindResource(@"ClockToolTipStyle");
                    }
                    catch
                    {
                    }
                    tip.Content = "The Value must be <= 0x3FFFFF";
                    txtCtrl.ToolTip = tip;
                }
                else
                {
                    txtCtrl.Background = Brushes.LightBlue;
                    txtCtrl.ToolTip = null;
                }
            }
            if (txtCtrl.Name.Contains("相位比较值IDX"))
            {
                // The cast throws if the panel is not found or its DataContext is another type.
                // Only element 0's Value selects the mode.
                GARLATIXOb<IPParameter> GARLATIXOb_HrpwmCtrlA = (GARLATIXOb<IPParameter>)((StackPanel)this.FindName(@"stackPanel_HrpwmCnt")).DataContext;
                int nTmp = 0xFFFFFF;
                try
                {
                    nTmp = Convert.ToInt32(txtCtrl.Text, 16);
                }
                catch
                {
                }
                // && binds tighter than ||, so each mode is paired with its own limit, and any
                // other mode value is never flagged. For example, "7FFFC0" is red under SAWTOOTH
                // but valid under TRIANGLE, and unparsable text (0xFFFFFF) is red in either mode.
                if ((GARLATIXOb_HrpwmCtrlA[0].Value == "SAWTOOTH" && nTmp > 0x3FFFC0) || GARLATIXOb_HrpwmCtrlA[0].Value == "TRIANGLE" && nTmp > 0x7FFFC0)
                {
                    txtCtrl.Background = Brushes.Red;
                    ToolTip tip = new ToolTip();
                    try
                    {
                        tip.Style = (Style)mainWindow.FindResource(@"ClockToolTipStyle");
                    }
                    catch
                    {
                    }
                    tip.Content = "The Value must be <= 0x3FFFC0 for SAWTOOTH while <= 0x7FFFC0 for TRIANGLE";
                    txtCtrl.ToolTip = tip;
                }
                else
                {
                    txtCtrl.Background = Brushes.LightBlue;
                    txtCtrl.ToolTip = null;
                }
            }
        }
    }
}
