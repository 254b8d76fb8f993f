using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Markup;
using System.Windows.Media;
using System.Collections.Generic;
using System.Globalization;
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

        #region 时钟关系图的绘图元素
        // Every Set helper below creates its element and registers it (its list and Canvas_Clock)
        // when setFlag is true; with false it finds the element by name in its list and only
        // moves it, as SetMux3..SetMux6 do. Sizes follow the height passed in, so a zoom or move
        // (SetCLKDiagram(false)) redraws the same elements.

        /// <summary>
        /// A black polyline from startPoint through points.
        /// </summary>
        private void SetPath(string name, Point startPoint, Point[] points, bool setFlag)
        {
            Path newPath;

            if (setFlag == true)
            {
                newPath = new Path
                {
                    Name = name,
                    Stroke = Brushes.Black,
                    StrokeThickness = 2,
                    StrokeLineJoin = PenLineJoin.Round,
                };
                PathList.Add(newPath);
                Canvas_Clock.Children.Add(newPath);
            }
            else
            {
                newPath = PathList.Where(pt => pt.Name == name).First();
            }

            // Invariant digits, because Geometry.Parse reads '.' as the decimal separator.
            string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point p in points)
            {
                content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
            }
            newPath.Data = Geometry.Parse(content);
        }

        /// <summary>
        /// A black arrow from startPoint to endPoint; ModifyArrowLine draws the shaft and the head.
        /// </summary>
        private void SetArrowLineBlack(string name, Point startPoint, Point endPoint, bool setFlag)
        {
            Polygon newPolygon;

            if (setFlag == true)
            {
                newPolygon = new Polygon
                {
                    Name = name,
                    Stroke = Brushes.Black,
                    StrokeThickness = 2,
                    StrokeLineJoin = PenLineJoin.Round,
                    Fill = Brushes.Black,
                };
                ArrowLineList.Add(newPolygon);
                Canvas_Clock.Children.Add(newPolygon);
            }
            else
            {
                newPolygon = ArrowLineList.Where(al => al.Name == name).First();
            }
            ModifyArrowLine(newPolygon, startPoint, endPoint);
        }

        /// <summary>
        /// A filled junction dot w wide, centred on center.
        /// </summary>
        private void SetPoint(string name, Point center, double w, bool setFlag)
        {
            Ellipse newEllipse;

            if (setFlag == true)
            {
                newEllipse = new Ellipse
                {
                    Name = name,
                    Fill = Brushes.Black,
                };
                PointList.Add(newEllipse);
                Canvas_Clock.Children.Add(newEllipse);
            }
            else
            {
                newEllipse = PointList.Where(pt => pt.Name == name).First();
            }
            newEllipse.Width = w;
            newEllipse.Height = w;
            Canvas.SetLeft(newEllipse, center.X - w / 2);
            Canvas.SetTop(newEllipse, center.Y - w / 2);
        }

        /// <summary>
        /// Places a value box of the clock diagram with its top-left corner at (left, top). Like
        /// the mux controls (designed at height 30), the box is built 20 high and widthK * 20 wide
        /// and scaled by height / 20; the label, when given, sits just above the box. The boxes
        /// are kept above the wires that run into them.
        /// </summary>
        private void SetCLKBoxPosition(Control box, TextBlock label, double left, double top, double height, double widthK)
        {
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(new ScaleTransform(height / 20, height / 20));

            box.Width = widthK * 20;
            box.Height = 20;
            box.Padding = new Thickness(1, 0, 1, 0);
            box.VerticalContentAlignment = VerticalAlignment.Center;
            box.RenderTransform = transformGroup;
            Panel.SetZIndex(box, 1);
            Canvas.SetLeft(box, left);
            Canvas.SetTop(box, top);

            if (label != null)
            {
                label.RenderTransform = transformGroup;
                Canvas.SetLeft(label, left);
                Canvas.SetTop(label, top - height * 0.85);
            }
        }

        /// <summary>
        /// A clock source whose value is typed in: a TextBox 4 heights wide ending at center (its
        /// connector), with the name above. text is the initial value; setBold marks a fixed source.
        /// </summary>
        private void SetCLKInputWithTB(string name, double height, Point center, string text, bool setBold, bool setFlag)
        {
            HDSCCLKInput input;

            if (setFlag == true)
            {
                input = new HDSCCLKInput(name, center);
                input.TBox = new TextBox
                {
                    Text = text,
                    FontSize = 12.0,
                    FontWeight = setBold ? FontWeights.Bold : FontWeights.Normal,
                };
                CLKInputList.Add(input);
                Canvas_Clock.Children.Add(input.TB);
                Canvas_Clock.Children.Add(input.TBox);
            }
            else
            {
                input = CLKInputList.Where(ip => ip.Name == name).First();
                input.CenterPoint = center;
            }
            SetCLKBoxPosition(input.TBox, input.TB, center.X - height * 4, center.Y - height / 2, height, 4);
        }

        /// <summary>
        /// A clock source chosen from items: as SetCLKInputWithTB, with a ComboBox that starts at
        /// selectedIndex.
        /// </summary>
        private void SetCLKInputWithCB(string name, double height, Point center, List<string> items, int selectedIndex, bool setFlag)
        {
            HDSCCLKInput input;

            if (setFlag == true)
            {
                input = new HDSCCLKInput(name, center);
                input.CBox = new ComboBox
                {
                    FontSize = 12.0,
                };
                foreach (string item in items)
                {
                    input.CBox.Items.Add(item);
                }
                input.CBox.SelectedIndex = selectedIndex;
                CLKInputList.Add(input);
                Canvas_Clock.Children.Add(input.TB);
                Canvas_Clock.Children.Add(input.CBox);
            }
            else
            {
                input = CLKInputList.Where(ip => ip.Name == name).First();
                input.CenterPoint = center;
            }
            SetCLKBoxPosition(input.CBox, input.TB, center.X - height * 4, center.Y - height / 2, height, 4);
        }

        /// <summary>
        /// A computed clock: a read-only TextBox widthK heights wide starting at center (its
        /// connector). With showName it is an output of the tree, centred on the wire with its name
        /// above; without, it only shows the value of the wire at center, hanging just below it.
        /// </summary>
        private void SetCLKOutput(string name, double height, Point center, double widthK, bool showName, bool setFlag)
        {
            HDSCCLKOutput output;

            if (setFlag == true)
            {
                output = new HDSCCLKOutput(name, center);
                CLKOutputList.Add(output);
                if (showName)
                {
                    Canvas_Clock.Children.Add(output.TB);
                }
                Canvas_Clock.Children.Add(output.TBox);
            }
            else
            {
                output = CLKOutputList.Where(op => op.Name == name).First();
                output.CenterPoint = center;
            }
            if (showName)
            {
                SetCLKBoxPosition(output.TBox, output.TB, center.X, center.Y - height / 2, height, widthK);
            }
            else
            {
                SetCLKBoxPosition(output.TBox, null, center.X, center.Y + height * 0.6, height, widthK);
            }
        }

        /// <summary>
        /// A divider (or selector): a ComboBox of items centred on center, widthK heights wide,
        /// starting at indexSel.
        /// </summary>
        private void SetCLKDiv(string name, double height, double widthK, Point center, List<string> items, int indexSel, bool setFlag)
        {
            HDSCCLKDiv div;

            if (setFlag == true)
            {
                div = new HDSCCLKDiv();
                div.Name = name;
                foreach (string item in items)
                {
                    div.CBox.Items.Add(item);
                }
                div.CBox.SelectedIndex = indexSel;
                CLKDivList.Add(div);
                Canvas_Clock.Children.Add(div.CBox);
            }
            else
            {
                div = CLKDivList.Where(dv => dv.Name == name).First();
            }
            div.CenterPoint = center;
            div.Height = height;
            div.WidthK = widthK;
            SetCLKBoxPosition(div.CBox, null, center.X - widthK * height / 2, center.Y - height / 2, height, widthK);
        }

        /// <summary>
        /// Creates or repositions a two input selector, as SetMux3 does. ShowInput checks input 1
        /// when creating (else input 2), so the mux always shows a selection; ShowDescripton shows
        /// the name above it.
        /// </summary>
        private void SetMux2(string name, double height, Point center, bool ShowInput, bool ShowDescripton, bool setFlag)
        {
            double width = center.X;
            double centerY = center.Y;
            GARLATIXMux2 mux;

            if (setFlag)
            {
                mux = new GARLATIXMux2(name, center, height);
                MuxList.Add(mux);
                Canvas_Clock.Children.Add(mux.Trapzoid);
                Canvas_Clock.Children.Add(mux.TB);
                Canvas_Clock.Children.Add(mux.RadioButton1);
                Canvas_Clock.Children.Add(mux.RadioButton2);
                if (ShowInput) mux.RadioButton1.IsChecked = true;
                else mux.RadioButton2.IsChecked = true;
                if (!ShowDescripton) mux.TB.Visibility = Visibility.Collapsed;
            }
            else
            {
                mux = (GARLATIXMux2)MuxList.Where(rec => rec.Name == name).First();
                mux.CenterPoint = center;
                mux.Height = height;
                mux.ModifyTrapzoid(mux.Trapzoid, width, centerY, height, 2, Math.PI / 3.0);
            }

            scaleTransform = new ScaleTransform(height / 30, height / 30);
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);
            mux.TB.RenderTransform = transformGroup;
            mux.RadioButton1.RenderTransform = transformGroup;
            mux.RadioButton2.RenderTransform = transformGroup;

            // The trapezoid's long edge spans about 3.2 heights, so the name goes 2.1 heights up.
            Canvas.SetLeft(mux.TB, width - height / 2);
            Canvas.SetTop(mux.TB, centerY - 2.1 * height);
            Canvas.SetLeft(mux.RadioButton1, width - height / 4);
            Canvas.SetTop(mux.RadioButton1, mux.GetInput1().Y - height / 5);
            Canvas.SetLeft(mux.RadioButton2, width - height / 4);
            Canvas.SetTop(mux.RadioButton2, mux.GetInput2().Y - height / 5);
        }
        #endregion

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
            if ((((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9) || ((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)) || (e.Key == Key.Back) || (e.Key == Key.Delete) || (e.Key == Key.Return) || (e.Key == Key.Decimal) || (e.Key == Key.OemPeriod))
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
