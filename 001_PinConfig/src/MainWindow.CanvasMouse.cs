/*
 * Draws a chip footprint on Canvas_Foot and handles mouse dragging on the footprint and clock
 * canvases. The two layout methods handle a package with its pins split evenly over four sides and
 * a fixed 14-pin package. Each adds a square body, a centred logo and a two-line part number, then
 * one button, one editable label and one index number per pin. The pin controls are appended in
 * pin order to pinList, labelList, pinIndexList and contextMenuList. MoveCanvasContent wires the
 * handlers, and the handlers share Dragging and DragStart. Dragging the body calls AdaptPins,
 * which repositions the pins by the footprint's Side value.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Lays out a footprint with pinCount/4 pins on each side, numbered counterclockwise from
        /// the top of the left side. Returns false and shows a red message when the count does not
        /// split into four; in that case nothing is added to the canvas.
        /// </summary>
        bool Set4SideFP(FootPrint footPrint)
        {
            int pinCount = footPrint.PinList.Count;
            // Each side needs the same number of pins, so 48 pins gives 12 per side, while 50 pins
            // is rejected.
            if (pinCount % 4 != 0)
            {
                UpdateInfo("所选型号封装文件错误，请至www.vendor.example下载最新的xml文件", Brushes.Red);
                return false;
            }

            // WPF element names may not contain dashes or spaces, so these are replaced or
            // stripped before the package name is used as the Name.
            rectangle.Name = footPrint.Name.Replace('-', '_').Replace(" ", "");
            // One 20-unit slot per pin along a side, plus one empty slot at each corner. For 48
            // pins this is (12 + 2) * 20 = 280, giving a 280 x 280 body.
            rectangle.Height = (pinCount / 4 + 2) * 20;
            rectangle.Width = rectangle.Height;
            Canvas.SetTop(rectangle, 160);
            Canvas.SetLeft(rectangle, 190);
            rectangle.Fill = Brushes.DimGray;
            Canvas_Foot.Children.Add(rectangle);

            //设置logo和型号
            logo.Source = new BitmapImage(new Uri("/img/logo.png", UriKind.Relative));
            // The logo is one eighth of the body height, and its width keeps a 613:166 aspect
            // ratio. For a 280 body it is 35 high and about 129 wide, centred in the body.
            logo.Height = rectangle.Height / 8;
            logo.Width = logo.Height * 613 / 166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);
            Canvas_Foot.Children.Add(logo);

            // The package name must contain a '-', or indexing [1] throws. Only the text before
            // the first and second dash is shown.
            string mainPart = footPrint.Name.Split('-')[0];
            string subPart = footPrint.Name.Split('-')[1];
            // The second line is padded with half the length difference in spaces to centre it
            // under the first in monospaced Courier New. For "ABCDEF" over "XY" the span is 4,
            // giving 2 spaces. A negative span adds no padding.
            int span = mainPart.Length - subPart.Length;
            StringBuilder partNoSB = new StringBuilder();
            partNoSB.Append(mainPart);
            partNoSB.Append("\n");
            for (int i = 0; i < span / 2; i++)
                partNoSB.Append(" ");
            partNoSB.Append(subPart);
            partNo.Text = partNoSB.ToString();
            partNo.Foreground = Brushes.WhiteSmoke;
            partNo.FontFamily = new FontFamily("Courier New");
            // Font size is half the logo height plus one, for example 35 / 2 + 1 = 18.5. The text
            // starts just below the logo, aligned with its left edge.
            partNo.FontSize = logo.Height / 2 + 1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo));
            Canvas_Foot.Children.Add(partNo);

            for (int i = 0; i < pinCount; i++)
            {
                Button pin = new Button();
                pin.Height = 20;
                pin.Width = 40;
                Pin pinData = footPrint.PinList[i];

                // The pin Name comes from the footprint index, and the menu and label names are
                // built from it. Canvas_MouseLeftButtonUp finds a pin's menu by "ContextMenu" +
                // pin.Name, so indexes must be distinct and must be valid element names.
                pin.Name = pinData.Index;
                pin.Content = pinData.Content.Replace('_', '-');//replace必须用字符
                pin.Tag = pin.Content;
                pin.FontFamily = new FontFamily("Arial Narrow");
                pin.ToolTip = pin.Content;
                //需处理切换鼠标的悬停、移出事件，使得管脚的高亮不被切换过程中鼠标的移出事件给“抢走”
                pin.AddHandler(Button.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Pin_MouseLeftButtonDown), true);
                pin.AddHandler(Button.MouseRightButtonDownEvent, new MouseButtonEventHandler(Pin_MouseRightButtonDown), true);
                SetTreeViewPinBrush(pin, selectedModuleList.modulePinsList, Brushes.Black);

                //设置右键菜单
                ContextMenu cm = new ContextMenu();
                cm.Name = "ContextMenu" + pin.Name;
                // A pin with no signals gets the grey NoSignalButton style and no ContextMenu. Its
                // empty menu is still added to contextMenuList, keeping that list in step with
                // pinList.
                if (pinData.SignalList.Count == 0) //对于signal为0的情况按钮颜色为灰色
                    pin.Style = Resources["NoSignalButton"] as Style;         
                else
                {
                    foreach (var signal in pinData.SignalList)
                    {
                        MenuItem mi = new MenuItem();
                        mi.Header = signal.Name.Replace('_', '-');
                        // The menu item's Tag packs the signal style and function into one string
                        // joined by a colon.
                        mi.Tag = signal.Style + ":" + signal.Func;
                        mi.Click += MenuItem_Pin_Click;
                        cm.Items.Add(mi);
                    }
                    pin.ContextMenu = cm;
                }
                contextMenuList.Add(cm);

                TextBox label = new TextBox();
                label.Height = pin.Height;
                label.Width = 120;
                label.Name = "Label" + pin.Name;
                label.Text = pin.Content.ToString();
                label.FontFamily = new FontFamily("Arial Narrow");

                TextBlock pinIndex = new TextBlock();  //管脚序号，5*5的封装为从左至右为从1至25，其他为逆时针由1开始
                pinIndex.Text = (i + 1).ToString();
                // The chained assignment gives all three controls the same size: 120 / 10 + 1 =
                // 13.
                label.FontSize = pin.FontSize = pinIndex.FontSize = label.Width / 10 + 1;

                // With n = pinCount / 4, the ranges split the pins into sides. Index i in [0, n)
                // goes on the left side, top to bottom. [n, 2n) goes along the bottom, left to
                // right. [2n, 3n) goes up the right side. The rest go along the top, right to
                // left. For 48 pins, i = 0 sits at body top + 20 and i = 11 at body top + 240.
                if (i < pinCount / 4)
                {
                    pin.BorderThickness = new Thickness(1, 1, 0, 1);
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) - pin.Width);
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    // The label sits one pin width plus half a label height outside the body.
                    // Right-aligning its text keeps the name next to the pin.
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) - pin.Width - label.Height / 2 - label.Width);
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    label.HorizontalContentAlignment = HorizontalAlignment.Right;

                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height / 4 * 1.2);
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Right;
                }
                else if (i < pinCount / 2)
                {
                    pin.BorderThickness = new Thickness(1, 1, 0, 1);
                    // RotateTransform(270) turns about the top-left corner, so the 40-wide button
                    // extends upward from its Top and 20 to the right of its Left. Setting Top to
                    // the body bottom plus pin.Width makes it hang from the body bottom down 40.
                    // The first bottom pin lands at slot 1.
                    pin.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - pinCount / 4));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width);
                    label.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - pinCount / 4));
                    // The rotated label also grows upward by its 120 width. That is why its Top
                    // adds label.Width, plus a half-height gap below the pin.
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width + label.Height / 2 + label.Width);
                    label.HorizontalContentAlignment = HorizontalAlignment.Right;

                    pinIndex.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - pinCount / 4));
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + rectangle.Height - pin.Height / 4 * 1.2);
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Right;
                }
                else if (i < pinCount * 3 / 4)
                {
                    pin.BorderThickness = new Thickness(0, 1, 1, 1);
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // The slot is 3n - i, so the right side runs bottom to top. For 48 pins, i =
                    // 24 lands in slot 12 (bottom) and i = 35 in slot 1 (top).
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (pinCount * 3 / 4 - i));
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + rectangle.Width + pin.Width + label.Height / 2);
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + pin.Height * (pinCount * 3 / 4 - i));
                    label.HorizontalContentAlignment = HorizontalAlignment.Left;

                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + rectangle.Width - pin.Height * 1.2);
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * (pinCount * 3 / 4 - i));
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Left;
                }
                else
                {
                    pin.BorderThickness = new Thickness(0, 1, 1, 1);
                    pin.RenderTransform = new RotateTransform(270);
                    // The slot is pinCount - i, so the top side runs right to left. For 48 pins, i
                    // = 36 is slot 12 and i = 47 is slot 1. Top is the body top because the
                    // rotated pin extends upward from there.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle));
                    label.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i));
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) - pin.Width - label.Height / 2);
                    label.HorizontalContentAlignment = HorizontalAlignment.Left;

                    pinIndex.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i));
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * 1.2);
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Left;
                }

                // All three lists are appended in the same order, so one index reaches a pin's
                // button, label and number.
                pinList.Add(pin);
                Canvas_Foot.Children.Add(pin);
                labelList.Add(label);
                Canvas_Foot.Children.Add(label);
                pinIndexList.Add(pinIndex);
                Canvas_Foot.Children.Add(pinIndex);
            }
            return true;
        }

        /// <summary>
        /// Lays out exactly 14 pins as 4 on the left, 3 on the bottom, 4 on the right and 3 on the
        /// top, numbered counterclockwise. It uses the same body, logo, part number and per-pin
        /// setup as the four-sided layout.
        /// </summary>
        bool Set14SideFP(FootPrint footPrint)
        {
            int pinCount = footPrint.PinList.Count;
            if (pinCount!=14)
            {
                UpdateInfo("所选型号封装文件错误，请至www.vendor.example下载最新的xml文件", Brushes.Red);
                return false;
            }

            rectangle.Name = footPrint.Name.Replace('-', '_').Replace(" ", "");
            // (14 + 2) / 4 + 2 = 6 slots, so the body is 120 x 120. Integer division drops the
            // remainder.
            rectangle.Height = ((pinCount + 2) / 4 + 2) * 20;
            rectangle.Width = rectangle.Height;
            Canvas.SetTop(rectangle, 160);
            Canvas.SetLeft(rectangle, 190);
            rectangle.Fill = Brushes.DimGray;
            Canvas_Foot.Children.Add(rectangle);

            //设置logo和型号
            logo.Source = new BitmapImage(new Uri("/img/logo.png", UriKind.Relative));
            logo.Height = rectangle.Height / 8;
            logo.Width = logo.Height * 613 / 166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);
            Canvas_Foot.Children.Add(logo);

            string mainPart = footPrint.Name.Split('-')[0];
            string subPart = footPrint.Name.Split('-')[1];
            int span = mainPart.Length - subPart.Length;
            StringBuilder partNoSB = new StringBuilder();
            partNoSB.Append(mainPart);
            partNoSB.Append("\n");
            for (int i = 0; i < span / 2; i++)
                partNoSB.Append(" ");
            partNoSB.Append(subPart);
            partNo.Text = partNoSB.ToString();
            partNo.Foreground = Brushes.WhiteSmoke;
            partNo.FontFamily = new FontFamily("Courier New");
            partNo.FontSize = logo.Height / 2 + 1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo));
            Canvas_Foot.Children.Add(partNo);

            for (int i = 0; i < pinCount; i++)
            {
                Button pin = new Button();
                pin.Height = 20;
                pin.Width = 40;
                Pin pinData = footPrint.PinList[i];

                pin.Name = pinData.Index;
                pin.Content = pinData.Content.Replace('_', '-');//replace必须用字符
                pin.Tag = pin.Content;
                pin.FontFamily = new FontFamily("Arial Narrow");
                pin.ToolTip = pin.Content;
                //需处理切换鼠标的悬停、移出事件，使得管脚的高亮不被切换过程中鼠标的移出事件给“抢走”
                pin.AddHandler(Button.MouseLeftButtonDownEvent, new MouseButtonEventHandler(Pin_MouseLeftButtonDown), true);
                pin.AddHandler(Button.MouseRightButtonDownEvent, new MouseButtonEventHandler(Pin_MouseRightButtonDown), true);
                SetTreeViewPinBrush(pin, selectedModuleList.modulePinsList, Brushes.Black);

                //设置右键菜单
                ContextMenu cm = new ContextMenu();
                cm.Name = "ContextMenu" + pin.Name;
                if (pinData.SignalList.Count == 0) //对于signal为0的情况按钮颜色为灰色
                    pin.Style = Resources["NoSignalButton"] as Style;         
                else
                {
                    foreach (var signal in pinData.SignalList)
                    {
                        MenuItem mi = new MenuItem();
                        mi.Header = signal.Name.Replace('_', '-');
                        mi.Tag = signal.Style + ":" + signal.Func;
                        mi.Click += MenuItem_Pin_Click;
                        cm.Items.Add(mi);
                    }
                    pin.ContextMenu = cm;
                }
                contextMenuList.Add(cm);

                TextBox label = new TextBox();
                label.Height = pin.Height;
                label.Width = 120;
                label.Name = "Label" + pin.Name;
                label.Text = pin.Content.ToString();
                label.FontFamily = new FontFamily("Arial Narrow");

                TextBlock pinIndex = new TextBlock();  //管脚序号，5*5的封装为从左至右为从1至25，其他为逆时针由1开始
                pinIndex.Text = (i + 1).ToString();
                label.FontSize = pin.FontSize = pinIndex.FontSize = label.Width / 10 + 1;

                // Pins 0 to 3 fill left slots 1 to 4, at y offsets 20 to 80.
                if (i < 4)
                {
                    pin.BorderThickness = new Thickness(1, 1, 0, 1);
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) - pin.Width);
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) - pin.Width - label.Height / 2 - label.Width);
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    label.HorizontalContentAlignment = HorizontalAlignment.Right;

                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height / 4 * 1.2);
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Right;
                }
                else if (i < 7)
                {
                    pin.BorderThickness = new Thickness(1, 1, 0, 1);
                    pin.RenderTransform = new RotateTransform(270);
                    // Subtracting 2.5 puts pins 4, 5 and 6 at x offsets 30, 50 and 70. The three
                    // 20-wide pins span 30 to 90, centred on the body's middle at 60.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width);
                    label.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width + label.Height / 2 + label.Width);
                    label.HorizontalContentAlignment = HorizontalAlignment.Right;

                    pinIndex.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + rectangle.Height - pin.Height / 4 * 1.2);
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Right;
                }
                else if (i < 11)
                {
                    pin.BorderThickness = new Thickness(0, 1, 1, 1);
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // 14 - 3 - i = 11 - i, so i = 7 gives slot 4 (bottom) and i = 10 gives slot 1.
                    // These are the same rows used on the left side.
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (pinCount - 3 - i));
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + rectangle.Width + pin.Width + label.Height / 2);
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + pin.Height * (pinCount - 3 - i));
                    label.HorizontalContentAlignment = HorizontalAlignment.Left;

                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + rectangle.Width - pin.Height * 1.2);
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * (pinCount - 3 - i));
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Left;
                }
                else
                {
                    pin.BorderThickness = new Thickness(0, 1, 1, 1);
                    pin.RenderTransform = new RotateTransform(270);
                    // Adding 0.5 places i = 11, 12 and 13 at 3.5, 2.5 and 1.5 slots (x offsets 70,
                    // 50 and 30). This mirrors the bottom row, running right to left.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i + 0.5));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle));
                    label.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i + 0.5));
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) - pin.Width - label.Height / 2);
                    label.HorizontalContentAlignment = HorizontalAlignment.Left;

                    pinIndex.RenderTransform = new RotateTransform(270);
                    Canvas.SetLeft(pinIndex, Canvas.GetLeft(rectangle) + pin.Height * (pinCount - i + 0.5));
                    Canvas.SetTop(pinIndex, Canvas.GetTop(rectangle) + pin.Height * 1.2);
                    pinIndex.HorizontalAlignment = HorizontalAlignment.Left;
                }

                pinList.Add(pin);
                Canvas_Foot.Children.Add(pin);
                labelList.Add(label);
                Canvas_Foot.Children.Add(label);
                pinIndexList.Add(pinIndex);
                Canvas_Foot.Children.Add(pinIndex);
            }
            return true;
        }

        /// <summary>
        /// Writes a status message to TextBlockInfo in the given colour. The layout methods use it
        /// with red when a pin count is rejected.
        /// </summary>
        public void UpdateInfo(string info, Brush brush)
        {
            TextBlockInfo.Text = info;
            TextBlockInfo.Foreground = brush;
        }

        /// <summary>
        /// Runs on any left release over Canvas_Foot, including releases over pins, because it is
        /// registered to receive handled events. It always ends a drag. When released on a pin
        /// drawn in SkyBlue, it re-runs the menu item named by ConfiguredMenuItem on that pin.
        /// </summary>
        public void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            Dragging = false;

            // The exact type test excludes classes derived from Button. Labels and index numbers
            // fall through.
            if (e.Source.GetType() == typeof(Button))
            {
                Button pin = (Button)e.Source;
                // This compares against the shared Brushes.SkyBlue instance by reference, so a
                // separately created SkyBlue brush does not match.
                if (pin.Background == Brushes.SkyBlue)
                {
                    Wnd_MouseLeftButtonUp(sender, e);
                    // First() throws if no menu carries this pin's name, or if the menu has no
                    // item whose header equals ConfiguredMenuItem. MenuItem_Pin_Click is then
                    // called as if that item had been clicked.
                    ContextMenu cm = (from ContextMenu contextMenu in contextMenuList
                                      where contextMenu.Name == "ContextMenu" + pin.Name
                                      select contextMenu).First();
                    var items = from MenuItem item in cm.Items
                                where item.Header.ToString() == ConfiguredMenuItem
                                select item;
                    MenuItem mi = items.First();
                    MenuItem_Pin_Click(mi, e);
                }
            }
        }

        /// <summary>
        /// Moves the body by the pointer movement since the last event. Resetting DragStart each
        /// time makes every step incremental. For example, DragStart (100,100) and a pointer at
        /// (105,98) move the body by +5, -2. AdaptPins then re-places the pins around the new
        /// position.
        /// </summary>
        public void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (Dragging)
            {
                Canvas.SetLeft(rectangle, Canvas.GetLeft(rectangle) + e.GetPosition(Canvas_Foot).X - DragStart.X);
                Canvas.SetTop(rectangle, Canvas.GetTop(rectangle) + e.GetPosition(Canvas_Foot).Y - DragStart.Y);
                DragStart = e.GetPosition(Canvas_Foot);
                AdaptPins();
            }

            // Over a SkyBlue pin the cursor becomes Pen, and over any other pin it becomes Hand.
            // Elsewhere this handler leaves the cursor as it is.
            if (e.Source.GetType() == typeof(Button))
            {
                Button pin = (Button)e.Source;
                if (pin.Background == Brushes.SkyBlue)
                    this.Cursor = Cursors.Pen;
                else
                    this.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Wires the drag handlers for both canvases, which share Dragging and DragStart. Each call
        /// adds another set of handlers, so it is meant to run once.
        /// </summary>
        public void MoveCanvasContent()
        {
            // A plain += does not see presses already handled by a pin Button. A drag therefore
            // starts only from the canvas or its non-button children.
            Canvas_Foot.MouseLeftButtonDown += (object sender, MouseButtonEventArgs e) =>
            {
                this.Cursor = Cursors.Hand;
                Dragging = true;
                DragStart = e.GetPosition(Canvas_Foot);
            };
            // Up and move are registered with handledEventsToo. A release or move over a pin still
            // ends the drag and updates the cursor.
            Canvas_Foot.AddHandler(Canvas.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Canvas_MouseLeftButtonUp), true);
            Canvas_Foot.AddHandler(Canvas.MouseMoveEvent, new MouseEventHandler(Canvas_MouseMove), true);

            Canvas_Clock.MouseLeftButtonDown += (object sender, MouseButtonEventArgs e) =>
            {
                this.Cursor = Cursors.Hand;
                Dragging = true;
                DragStart = e.GetPosition(Canvas_Clock);
            };
            // Any mouse button released on the clock canvas ends the drag there.
            Canvas_Clock.MouseUp += (object sender, MouseButtonEventArgs e) =>
            {
                this.Cursor = Cursors.Arrow;
                Dragging = false;
            };
            Canvas_Clock.MouseMove += (object sender, MouseEventArgs e) =>
            {
                if (Dragging)
                {
                    // The same incremental drag is applied to clkFrameRec. SetCLKDiagram(false)
                    // then redraws the clock parts around the new frame position.
                    Canvas.SetLeft(clkFrameRec, Canvas.GetLeft(clkFrameRec) + e.GetPosition(Canvas_Clock).X - DragStart.X);
                    Canvas.SetTop(clkFrameRec, Canvas.GetTop(clkFrameRec) + e.GetPosition(Canvas_Clock).Y - DragStart.Y);
                    DragStart = e.GetPosition(Canvas_Clock);
                    SetCLKDiagram(false);//此处只是移动，无需修改颜色
                }
            };
        }

        /// <summary>
        /// Re-places the pins after the body moves, choosing the method by the selected footprint's
        /// Side: 0, 2, 4, 14 or -1. Any other Side value matches no case, so the pins stay where
        /// they were while the body moves.
        /// </summary>
        void AdaptPins()
        {
            int pinsCount = selectedFootPrint.PinList.Count;
            int side = selectedFootPrint.Side;
            switch (side)
            {
                case 0:
                    Adapt0SidePins(pinsCount);
                    break;
                case 2:
                    Adapt2SidePins(pinsCount);
                    break;
                case 4:
                    Adapt4SidePins(pinsCount);
                    break;
                case 14:
                    Adapt14SidePins(pinsCount);
                    break;
                case -1:
                    AdaptWLCSSidePins(pinsCount);
                    break;
            }
        }
    }
}
