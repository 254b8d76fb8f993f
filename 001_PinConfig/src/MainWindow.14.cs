using PinConfig.Properties;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Markup;
using PinConfig;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public void ModifyArrowLine(Polygon myPolygon, Point startPoint, Point endPoint)
        {
            Point p1 = startPoint;
            Point p2 = endPoint;
            double x1 = startPoint.X;
            double y1 = startPoint.Y;
            double x2 = endPoint.X;
            double y2 = endPoint.Y;
            // Arrowhead side length scales with the clock frame width, so the head stays in
            // proportion when the diagram is resized; a 800-wide frame gives sides of 10.
            double l = clkFrameRec.Width / 80;

            // Atan of the slope only returns angles in (-90°, 90°), so it cannot tell
            // left-pointing from right-pointing lines; the sign below restores the direction. A
            // vertical line divides by zero and gives ±infinity, which Atan maps to ±90°.
            double radian = Math.Atan((y2 - y1) / (x2 - x1)); //直线的倾斜角：弧度制
            double shiftRadian = 15 * 2 * Math.PI / 360;   //15度

            //箭头两边与直线的夹角
            double angle1 = radian - shiftRadian, angle2 = radian + shiftRadian;

            // The head's sides must point back along the line toward the start: a left-to-right
            // line gets -1, so the side points land left of the end point.
            int symbol = x2 < x1 ? 1 : -1;   //设置箭头的朝向
            double px1 = x2 + symbol * l * Math.Cos(angle1);   //箭头横坐标1
            double py1 = y2 + symbol * l * Math.Sin(angle1);   //箭头纵坐标1

            double px2 = x2 + symbol * l * Math.Cos(angle2);   //箭头横坐标2
            double py2 = y2 + symbol * l * Math.Sin(angle2);   //箭头纵坐标2

            Point p3 = new Point(px1, py1);
            Point p4 = new Point(px2, py2);

            // The outline runs start, tip, one side, the other side, back to the tip, so a single
            // polygon draws both the shaft and the head.
            Point[] des = { p1, p2, p3, p4, p2 };

            // The polygon is reused for each redraw, so old points are removed before the new
            // outline is added.
            myPolygon.Points.Clear();

            for (int i = 0; i < des.Length; i++)
            {
                myPolygon.Points.Add(des[i]);
            }

        }

        private void TcMain_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectionChanged bubbles up from nested selectors such as combo boxes; only a change
            // raised by a TabControl refits the view.
            if (e.Source is TabControl) Button_ZoomFit_Click(sender, e);//自动适应大小
        }

        //Textbox 纯数字校验
        private void TextBox_Num_KeyDown(object sender, KeyEventArgs e)
        {
            if ((((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9) || ((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)) || (e.Key == Key.Back) || (e.Key == Key.Delete) || (e.Key == Key.Return))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        //Textbox数字和小数点校验
        private void TextBox_NumWithDot_KeyDown(object sender, KeyEventArgs e)
        {
            if ((((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9) || ((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)) || (e.Key == Key.Back) || (e.Key == Key.Delete) || (e.Key == Key.Return) || (e.Key == Key.Decimal))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        //Textbox 十六进制校验
        public void TextBox_Hex_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the A–F keys are allowed here; other letters are blocked just as in the decimal
            // handlers.
            if ((((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9) || ((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)) || (e.Key >= Key.A && e.Key <= Key.F) || (e.Key == Key.Back) || (e.Key == Key.Delete) || (e.Key == Key.Return))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        public L022ClockConfigure GetL022ClockConfigure()
        {
            L022ClockConfigure l022_cfg = new L022ClockConfigure();
            // Each lookup uses First, so a missing mux, input, output or divider name throws
            // instead of yielding null.
            GARLATIXMux2 mux_0 = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "SysCtrl.CR0[2:0]").First();
            GARLATIXMux2 mux_2 = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "SysCtrl.CR2[5]").First();
            HDSCCLKInput excklinput = CLKInputList.Where(ip => ip.Name == "EXCLK(1~16M)").First();
            HDSCCLKInput rchinput = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
            HDSCCLKInput rclinput = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKOutput hclkoutput = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput pclkoutput = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();
            HDSCCLKDiv sysdiv = CLKDivList.Where(div => div.Name == "DIV").First();
            HDSCCLKDiv hclkdiv = CLKDivList.Where(div => div.Name == "HclkPrs").First();
            HDSCCLKDiv pclkdiv = CLKDivList.Where(div => div.Name == "PclkPrs").First();

            if (mux_2.RadioButton1.IsChecked.Value == true) l022_cfg.Source = "EXTCLK";
            else if (mux_0.RadioButton1.IsChecked.Value == true) l022_cfg.Source = "RCH";
            else l022_cfg.Source = "RCL";
            l022_cfg.EXCLK = excklinput.TBox.Text;
            if (rchinput.CBox.SelectedIndex == 0) l022_cfg.RCH = "44p24MHz";
            else l022_cfg.RCH = "48MHz";
            if (rclinput.CBox.SelectedIndex == 0) l022_cfg.RCL = "32p8KHz";
            else l022_cfg.RCL = "38p4KHz";
            // A divider shown as "/4" becomes "DIV4"; the prescalers below become "PRS4" in the
            // same way.
            l022_cfg.DIV = sysdiv.CBox.Text.Replace("/", "DIV");
            l022_cfg.HClkPrs = hclkdiv.CBox.Text.Replace("/", "PRS");
            l022_cfg.PClkPrs = pclkdiv.CBox.Text.Replace("/", "PRS");
            l022_cfg.HCLK = hclkoutput.TBox.Text;
            l022_cfg.PCLK = pclkoutput.TBox.Text;
            // HCLK is read in kHz: up to 24000 (24 MHz) uses one flash wait cycle, and above that
            // uses two. Text that is not a number throws here.
            if (Convert.ToDouble(hclkoutput.TBox.Text) <= 24000) l022_cfg.FlashWait = "CYCLE1";
            else l022_cfg.FlashWait = "CYCLE2";

            return l022_cfg;
        }

    }
}
