/*
 * Loads chip footprints from XML files in the FP folder and keeps a list of their names in the
 * same order. When the typed part number matches one of them exactly, it selects that footprint
 * and draws its package on Canvas_Foot. Both text-box handlers pass the text to the string
 * overload of TBoxPn_TextChanged, which resets the per-chip configuration before rebuilding the
 * views. SetFootPrint clears the shared pin, label, index and context-menu lists, sizes
 * BtnBrushArray to the pin count and picks a layout routine from the footprint's Side value. Each
 * routine reuses the shared rectangle and places one Button per pin relative to the rectangle's
 * canvas position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.TextFormatting;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Serialization;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;
using Label = System.Windows.Controls.Label;
using Path = System.Windows.Shapes.Path;
using Separator = System.Windows.Controls.Separator;
using Brush = System.Windows.Media.Brush;
using Rectangle = System.Windows.Shapes.Rectangle;
using Style = System.Windows.Style;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using HorizontalAlignment = System.Windows.HorizontalAlignment;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds both lists from every file in the relative FP folder. Each file must
        /// deserialize as a FootPrint; a file that does not throws out of this method, and the
        /// lists stay filled only up to that file.
        /// </summary>
        private void GetFootPrintFromFPXml()
        {
            // Both lists are cleared together so that MCUPartNoList stays index-aligned with
            // MCUFootPrintList, which the string overload of TBoxPn_TextChanged relies on through
            // IndexOf.
            MCUFootPrintList.Clear();
            MCUPartNoList.Clear();

            // With no folder, both lists stay empty and the candidate list is not refreshed.
            if (!Directory.Exists("FP")) return;//如果文件夹不存在，返回
            DirectoryInfo fdir = new DirectoryInfo("FP");
            foreach (var file in fdir.GetFiles())
            {
                string fname = file.Name;
                // DirectoryName plus a backslash plus Name is the file's full path.
                using (FileStream fs = new FileStream(file.DirectoryName + "\\" + file.Name, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(FootPrint));
                    MCUFootPrintList.Add((FootPrint)xs.Deserialize(fs));
                }
            }

            // Names are added in footprint order, so position i in both lists refers to the same
            // footprint. With duplicate names, IndexOf later resolves to the first one.
            foreach (FootPrint fp in MCUFootPrintList)
            {
                MCUPartNoList.Add(fp.Name);
            }
            // Re-runs the filter on the current text, so the candidate list and any exact match
            // reflect the newly loaded footprints.
            TBoxPn_TextChanged(TBoxPn.Text);
        }

        /// <summary>
        /// Only forwards the current text; the event arguments are not used.
        /// </summary>
        private void TBoxPn_TextChanged(object sender, TextChangedEventArgs e)
        {
            TBoxPn_TextChanged(TBoxPn.Text);
        }

        //候选型号列表中选中的型号写入输入框
        private void ListBox_PartNo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting the text raises TBoxPn's TextChanged event. Where the handler above is
            // attached, choosing a candidate selects that part through the string overload.
            if (ListBox_PartNo.SelectedItem != null) TBoxPn.Text = ListBox_PartNo.SelectedItem.ToString();
        }

        /// <summary>
        /// Filters the candidate list by the typed text. When the text names a loaded footprint
        /// exactly, that footprint and the module list of its series (the 8 characters before the
        /// package, e.g. "HC32F002") become the selection, and the pins, module tree, module
        /// settings and clock diagram are rebuilt for them. Empty or partial text changes nothing
        /// else.
        /// </summary>
        private void TBoxPn_TextChanged(string partNo)
        {
            // Contains is a case-sensitive substring test. Empty text matches every name, so the
            // full list is shown.
            ListBox_PartNo.ItemsSource = MCUPartNoList.Where(pn => pn.Contains(partNo)).ToList();
            // Only an exact, whole-name match goes on to change the selection.
            if (!MCUPartNoList.Contains(partNo)) return;
            // The first eight characters of the part number pick the module list. If no module
            // list has that name, the method returns and the previous selection and drawing stay
            // in place.
            ModuleList moduleList = MCUModuleList.Where(ml => ml.Name == partNo.Substring(0, 8)).FirstOrDefault();
            if (moduleList == null) return;

            // IndexOf returns the first position with this name, which by the parallel ordering is
            // the matching footprint.
            selectedFootPrint = MCUFootPrintList[MCUPartNoList.IndexOf(partNo)];
            selectedModuleList = moduleList;
            // 上一个芯片的引脚配置记录作废
            gpioCongfigOb.Clear();
            eirqCongfigOb.Clear();
            tclkConfigOb.Clear();
            intcCongfigOb.Clear();
            // IPConfigObListIni replaces this object only for a part with a QSPI module, while
            // GetIPList reads its En for HC32F334 too, so an earlier part's setting must not stay.
            qspiConfigOb = new GARLATIXOb<IPParameter>();
            // Drops the previous chip's module settings controls before the new ones are built.
            stackPanel_ModuleConfig.Children.Clear();

            // selectedFootPrint and selectedModuleList are assigned above because SetFootPrint
            // reads both: the pin list and side code, and modulePinsList for each pin button.
            SetModuleTreeView(partNo);
            // The bool result is not checked here, so the later steps still run when the layout
            // routine returns false.
            SetFootPrint();
            // Wnd_MouseLeftButtonUp paints every pin from BtnBrushArray, so it must hold the new
            // pins' colours before the first click.
            SavePinOriginalBackground();
            IPConfigObListIni();
            SetClockDiagram();
            SetSchemeList();
            // Entries are added only while ideOB is empty, so selecting further parts does not add
            // them again.
            if (ideOB.Count == 0)
            {
                ideOB.Add("EWARM V8");
                ideOB.Add("MDK");
                ideOB.Add("Eclipse");
            }
            // Called directly, with null sender and arguments, once the new drawing is complete.
            Button_ZoomFit_Click(null, null);
        }

        #region 几种封装设置函数
        /// <summary>
        /// Requires selectedFootPrint to be set. Returns the chosen layout routine's result, or
        /// false for a Side value that has no case.
        /// </summary>
        private bool SetFootPrint()
        {
            Canvas_Foot.Children.Clear();
            pinList.Clear();
            labelList.Clear();
            pinIndexList.Clear();
            contextMenuList.Clear();
            // BtnBrushArray gets exactly one slot per pin in PinList, and the previous chip's
            // array is replaced.
            int totalPinCount = selectedFootPrint.PinList.Count;
            BtnBrushArray = new Brush[totalPinCount];
            bool status = false;
            // Side 0 is a square grid and -1 is a grid with separate row and column counts. Side 2
            // places pins down two sides. Any other value has no case, leaves only the cleared
            // canvas and returns false.
            switch (selectedFootPrint.Side)
            {
                case 0:
                    status=Set0SideFP(selectedFootPrint);
                    break;
                case 2:
                    status=Set2SideFP(selectedFootPrint);
                    break;
                case 4:
                    status = Set4SideFP(selectedFootPrint);
                    break;
                case 14:
                    status = Set14SideFP(selectedFootPrint);
                    break;
                case -1:
                    status = SetWLCSSideFP(selectedFootPrint);
                    break;
                default:
                    break;
            }

            return status;
        }

        /// <summary>
        /// Lays out a square SideNum by SideNum grid, with rows lettered from F4A0_BGARowIndex and
        /// columns numbered from 1. A button is drawn only where a pin's Index equals the row
        /// letter plus the column number, so grid cells without a pin stay empty. F4A0_BGARowIndex
        /// needs at least SideNum entries.
        /// </summary>
        private bool Set0SideFP(FootPrint footPrint)
        {
            int pinsOneSide = footPrint.SideNum;
            rectangle.Name = footPrint.Name.Replace('-', '_'); ;
            // With SideNum 8, the body is 8*40+20 = 340 px square. Buttons start a quarter of 40 =
            // 10 px in, so the extra 20 px gives a 10 px margin on each side.
            rectangle.Height = pinsOneSide * 40 + 20;
            rectangle.Width = rectangle.Height;
            Canvas.SetTop(rectangle, 160);
            Canvas.SetLeft(rectangle, 190);
            rectangle.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBFB8B8"));
            Canvas_Foot.Children.Add(rectangle);

            #region 行列标签

            for (int i = 0; i < pinsOneSide; i++)
            {
                #region 行标签
                TextBox rowLabel = new TextBox();
                rowLabel.Height = 20;
                rowLabel.Width = rowLabel.Height;
                rowLabel.Text = F4A0_BGARowIndex[i];
                rowLabel.FontFamily = new FontFamily("Arial Narrow");
                rowLabel.FontSize = rowLabel.Width;
                rowLabel.BorderThickness = new Thickness(0);
                rowLabel.TextAlignment = TextAlignment.Center;
                rowLabel.Visibility = Visibility.Visible;
                Canvas.SetLeft(rowLabel, Canvas.GetLeft(rectangle) - rowLabel.Width);
                // Row pitch is 40 and labels are 20 tall. The top is body top + (1+2i)*20 =
                // top+20+40i, so the label's centre (top+30+40i) lines up with the centre of row
                // i's buttons (top+10+40i+20).
                Canvas.SetTop(rowLabel, Canvas.GetTop(rectangle) + (1 + 2 * i) * rowLabel.Width);
                labelList.Add(rowLabel);
                Canvas_Foot.Children.Add(rowLabel);
                #endregion

                for (int k = 0; k < pinsOneSide; k++)
                {
                    // For example, row letter A with k = 0 gives the index "A1".
                    string pinIndex = F4A0_BGARowIndex[i] + (k + 1).ToString();
                    IEnumerable<Pin> results_pin = footPrint.PinList.Where(pin => pin.Index == pinIndex);
                    // If several pins share an index, only the first is drawn.
                    if (results_pin.Count() > 0)
                    {
                        Pin pin = results_pin.First();
                        Button btn = new Button();
                        btn.Height = 40;
                        btn.Width = 40;
                        btn.Name = pin.Index;
                        // Content shows underscores as hyphens, while Tag keeps the pin content
                        // unchanged.
                        btn.Content = pin.Content.Replace('_', '-');
                        btn.Tag = pin.Content;
                        btn.FontFamily = new FontFamily("Arial Narrow");
                        btn.ToolTip = btn.Content;
                        // Passing true for handledEventsToo lets these handlers run even though
                        // Button marks mouse-down events as handled.
                        btn.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(Pin_MouseLeftButtonDown), true);
                        btn.AddHandler(MouseRightButtonDownEvent, new MouseButtonEventHandler(Pin_MouseRightButtonDown), true);
                        SetTreeViewPinBrush(btn, selectedModuleList.modulePinsList, Brushes.Black);
                        ContextMenu pinContextMenu = new ContextMenu();
                        pinContextMenu.Name = "ContextMenu" + pin.Index;
                        // A pin without signals gets no ContextMenu on its button. Its empty menu
                        // is still added to contextMenuList, so that list gains one entry per
                        // drawn pin, like pinList.
                        if (pin.SignalList.Count == 0)
                        {
                            btn.Style = this.Resources["NoSignalRoundButtonTemplate"] as Style;
                        }
                        else
                        {
                            btn.Style = this.Resources["RoundButtonTemplate"] as Style;
                            foreach (Signal signal in pin.SignalList)
                            {
                                MenuItem menuItem = new MenuItem();
                                menuItem.Header = signal.Name.Replace('_', '-');
                                // The menu item's Tag joins the signal's Style and Func with a
                                // colon; MenuItem_Pin_Click receives that item as sender.
                                menuItem.Tag = signal.Style + ":" + signal.Func;
                                menuItem.Click += MenuItem_Pin_Click;
                                pinContextMenu.Items.Add(menuItem);
                            }
                            btn.ContextMenu = pinContextMenu;
                        }

                        contextMenuList.Add(pinContextMenu);


                        pinList.Add(btn);
                        // Column k sits at body left + 10 + 40k and row i at body top + 10 + 40i,
                        // giving cells 40 px apart inside the 10 px margin.
                        Canvas.SetLeft(btn, Canvas.GetLeft(rectangle) + btn.Width / 4 + btn.Width * k);
                        Canvas.SetTop(btn, Canvas.GetTop(rectangle) + btn.Height / 4 + btn.Height * i);
                        Canvas_Foot.Children.Add(btn);
                    }
                }
            }
            for (int i = 0; i < pinsOneSide; i++)
            {
                #region 列标签
                TextBox columnLabel = new TextBox();
                columnLabel.Height = 20;
                columnLabel.Width = columnLabel.Height;
                columnLabel.Text = (i + 1).ToString();
                columnLabel.FontFamily = new FontFamily("Arial Narrow");
                columnLabel.FontSize = columnLabel.Width;
                columnLabel.BorderThickness = new Thickness(0);
                columnLabel.TextAlignment = TextAlignment.Center;
                columnLabel.Visibility = Visibility.Visible;
                // Uses the same (1+2i)*20 arithmetic as the row labels, so each number sits
                // centred above its column of buttons.
                Canvas.SetLeft(columnLabel, Canvas.GetLeft(rectangle) + (1 + 2 * i) * columnLabel.Width);
                Canvas.SetTop(columnLabel, Canvas.GetTop(rectangle) - columnLabel.Height);
                labelList.Add(columnLabel);
                Canvas_Foot.Children.Add(columnLabel);
                #endregion
            }
            #endregion

            return true;
        }
        //_WLCS封装设置函数
        private bool SetWLCSSideFP(FootPrint footPrint)
        {
            // Unlike the square grid, rows come from SideNum and columns from SideNumx. For
            // example, 5 rows by 6 columns gives a body 5*40+20 = 220 px high and 6*40+20 = 260 px
            // wide.
            int pinsOneSide = footPrint.SideNum;
            int pinsOneSideX = footPrint.SideNumx;
            rectangle.Name = footPrint.Name.Replace('-', '_'); 
            rectangle.Height = pinsOneSide * 40 + 20;
            rectangle.Width = pinsOneSideX * 40 + 20;
            Canvas.SetTop(rectangle, 160);
            Canvas.SetLeft(rectangle, 190);
            rectangle.Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBFB8B8"));
            Canvas_Foot.Children.Add(rectangle);

            #region 行列标签

            for (int i = 0; i < pinsOneSide; i++)
            {
                #region 行标签
                TextBox rowLabel = new TextBox();
                rowLabel.Height = 20;
                rowLabel.Width = rowLabel.Height;
                rowLabel.Text = F4A0_BGARowIndex[i];
                rowLabel.FontFamily = new FontFamily("Arial Narrow");
                rowLabel.FontSize = rowLabel.Width;
                rowLabel.BorderThickness = new Thickness(0);
                rowLabel.TextAlignment = TextAlignment.Center;
                rowLabel.Visibility = Visibility.Visible;
                Canvas.SetLeft(rowLabel, Canvas.GetLeft(rectangle) - rowLabel.Width);
                Canvas.SetTop(rowLabel, Canvas.GetTop(rectangle) + (1 + 2 * i) * rowLabel.Width);
                labelList.Add(rowLabel);
                Canvas_Foot.Children.Add(rowLabel);
                #endregion

                for (int k = 0; k < pinsOneSideX; k++)
                {
                    // Builds the index the same way as the square grid, with the row letter
                    // followed by the 1-based column number. Missing pins leave gaps.
                    string pinIndex = F4A0_BGARowIndex[i] + (k + 1).ToString();
                    IEnumerable<Pin> results_pin = footPrint.PinList.Where(pin => pin.Index == pinIndex);
                    if (results_pin.Count() > 0)
                    {
                        Pin pin = results_pin.First();
                        Button btn = new Button();
                        btn.Height = 40;
                        btn.Width = 40;
                        btn.Name = pin.Index;
                        btn.Content = pin.Content.Replace('_', '-');
                        btn.Tag = pin.Content;
                        btn.FontFamily = new FontFamily("Arial Narrow");
                        btn.ToolTip = btn.Content;
                        btn.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(Pin_MouseLeftButtonDown), true);
                        btn.AddHandler(MouseRightButtonDownEvent, new MouseButtonEventHandler(Pin_MouseRightButtonDown), true);
                        SetTreeViewPinBrush(btn, selectedModuleList.modulePinsList, Brushes.Black);
                        ContextMenu pinContextMenu = new ContextMenu();
                        pinContextMenu.Name = "ContextMenu" + pin.Index;
                        if (pin.SignalList.Count == 0)
                        {
                            btn.Style = this.Resources["NoSignalRoundButtonTemplate"] as Style;
                        }
                        else
                        {
                            btn.Style = this.Resources["RoundButtonTemplate"] as Style;
                            foreach (Signal signal in pin.SignalList)
                            {
                                MenuItem menuItem = new MenuItem();
                                menuItem.Header = signal.Name.Replace('_', '-');
                                menuItem.Tag = signal.Style + ":" + signal.Func;
                                menuItem.Click += MenuItem_Pin_Click;
                                pinContextMenu.Items.Add(menuItem);
                            }
                            btn.ContextMenu = pinContextMenu;
                        }

                        contextMenuList.Add(pinContextMenu);


                        pinList.Add(btn);

                        Canvas.SetLeft(btn, Canvas.GetLeft(rectangle) + btn.Width / 4 + btn.Width * k);
                        Canvas.SetTop(btn, Canvas.GetTop(rectangle) + btn.Height / 4 + btn.Height * i);
                        Canvas_Foot.Children.Add(btn);
                    }
                }
            }
            // Column labels follow SideNumx, matching the button columns rather than the row
            // count.
            for (int i = 0; i < pinsOneSideX; i++)
            {
                #region 列标签
                TextBox columnLabel = new TextBox();
                columnLabel.Height = 20;
                columnLabel.Width = columnLabel.Height;
                columnLabel.Text = (i + 1).ToString();
                columnLabel.FontFamily = new FontFamily("Arial Narrow");
                columnLabel.FontSize = columnLabel.Width;
                columnLabel.BorderThickness = new Thickness(0);
                columnLabel.TextAlignment = TextAlignment.Center;
                columnLabel.Visibility = Visibility.Visible;
                Canvas.SetLeft(columnLabel, Canvas.GetLeft(rectangle) + (1 + 2 * i) * columnLabel.Width);
                Canvas.SetTop(columnLabel, Canvas.GetTop(rectangle) - columnLabel.Height);
                labelList.Add(columnLabel);
                Canvas_Foot.Children.Add(columnLabel);
                #endregion
            }
            #endregion

            return true;
        }

        /// <summary>两边封装放置函数，用于LQFN,QFN一类封装
        /// </summary>
        private bool Set2SideFP(FootPrint footPrint)
        {
            //1、读取封装文件的管脚数，根据数量计算元件长度   
            //2、根据管脚序号和管脚名称创建按钮并布置。
            int pinTotalCount = footPrint.PinList.Count;
            // Half the pins go on each side, so an odd count is reported in the status area and
            // nothing is drawn.
            if (pinTotalCount % 2 != 0)
            {
                UpdateInfo("所选型号封装文件错误，请至www.chipvendor.example下载最新的xml文件", Brushes.Red);
                return false;
            }
            rectangle.Name = footPrint.Name.Replace('-', '_');
            // Pins are 20 px tall. For example, 32 pins give (16+2)*20 = 360 px, leaving one pitch
            // of empty body above the first pin and below the last; the width is fixed at 120 px.
            rectangle.Height = (pinTotalCount / 2 + 2) * 20;
            rectangle.Width = 20*6;
            Canvas.SetTop(rectangle, 160);
            Canvas.SetLeft(rectangle, 190);
            rectangle.Fill = Brushes.DimGray;
            Canvas_Foot.Children.Add(rectangle);

            #region logo and part number display
            logo.Source = new BitmapImage(new Uri("/img/logo.png",UriKind.Relative));
            logo.Height = rectangle.Height / 10;
            // Keeps the logo's 613:166 width-to-height ratio at one tenth of the body height.
            logo.Width = logo.Height*613/166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);
            Canvas_Foot.Children.Add(logo);
            // Expects the name to contain a hyphen. The text before it becomes the first line, and
            // the text after it becomes the second line.
            string part = footPrint.Name.Split('-')[0];
            string tail = footPrint.Name.Split('-')[1];
            int temp = part.Length - tail.Length;
            StringBuilder sb = new StringBuilder();
            sb.Append(part);
            sb.Append("\n");
            // In the monospaced font, half the length difference in spaces centres the tail under
            // the part. For example, 12 and 6 characters give 3 spaces; a longer tail makes temp
            // negative and adds no padding.
            for (int i = 0; i < temp / 2; i++)
                sb.Append(" ");
            sb.Append(tail);
            partNo.Text = sb.ToString();
            partNo.Foreground = Brushes.WhiteSmoke;
            partNo.FontFamily = new FontFamily("Courier New");
            partNo.FontSize = logo.Height / 3+1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo) + logo.Height/2);
            Canvas_Foot.Children.Add(partNo);
            #endregion

            #region pins,pinName and pin label display
            for (int i = 0; i < pinTotalCount; i++)
            {
                #region pins
                Button btn = new Button();
                btn.Height = 20;
                btn.Width = 40;
                Pin pin = footPrint.PinList[i];
                btn.Name = pin.Index;
                btn.Content = pin.Content.Replace('_', '-');
                // Here Tag holds the hyphenated display text rather than the raw pin content.
                btn.Tag = btn.Content;
                btn.FontFamily = new FontFamily("Arial Narrow");
                btn.ToolTip = btn.Content;
                btn.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(Pin_MouseLeftButtonDown), true);
                btn.AddHandler(MouseRightButtonDownEvent, new MouseButtonEventHandler(Pin_MouseRightButtonDown), true);
                SetTreeViewPinBrush(btn, selectedModuleList.modulePinsList, Brushes.Black);
                ContextMenu pinContextMenu = new ContextMenu();
                pinContextMenu.Name = "ContextMenu" + btn.Name;
                if (pin.SignalList.Count == 0)
                {
                    btn.Style = this.Resources["NoSignalButton"] as Style;
                }
                else
                {
                    foreach (Signal signal in pin.SignalList)
                    {
                        MenuItem menuItem = new MenuItem();
                        menuItem.Header = signal.Name.Replace('_', '-');
                        menuItem.Tag = signal.Style + ":" + signal.Func;
                        menuItem.Click += MenuItem_Pin_Click;
                        pinContextMenu.Items.Add(menuItem);
                    }

                    btn.ContextMenu = pinContextMenu;
                }

                contextMenuList.Add(pinContextMenu);
                #endregion

                #region labels
                TextBox label = new TextBox();
                label.Height = btn.Height;
                label.Width = 120;
                label.Name = "Label" + btn.Name;
                label.Text = btn.Content.ToString();
                label.FontFamily = new FontFamily("Arial Narrow");
                TextBlock labelIndex = new TextBlock();
                labelIndex.Text = (i + 1).ToString();
                // With the label 120 wide, the button, label and index text all get size 120/10+1
                // = 13.
                btn.FontSize= label.FontSize=labelIndex.FontSize=label.Width/10+1;

                // The first half runs down the left side and the second half runs back up the
                // right side, numbering pins counter-clockwise. With 32 pins, i = 0 is at top+20
                // on the left and i = 15 at top+320; i = 16 is at top+320 on the right and i = 31
                // at top+20.
                if (i < pinTotalCount / 2)
                {
                    // The border is left open on the edge that touches the body, so the pin
                    // appears joined to it.
                    btn.BorderThickness = new Thickness(1, 1, 0, 1);
                    Canvas.SetLeft(btn, Canvas.GetLeft(rectangle) - btn.Width);
                    Canvas.SetTop(btn, Canvas.GetTop(rectangle) + btn.Height * (i + 1));
                    // The name label sits left of the button, separated by a gap of half the label
                    // height (10 px), and its text is right-aligned towards the pin.
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) - btn.Width - label.Height / 2 - label.Width);
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + btn.Height * (i + 1));
                    label.HorizontalContentAlignment = HorizontalAlignment.Right;


                    // The pin number is drawn just inside the body's left edge, 20/4*0.9 = 4.5 px
                    // in.
                    Canvas.SetLeft(labelIndex, Canvas.GetLeft(rectangle) + btn.Height / 4 * 0.9);
                    Canvas.SetTop(labelIndex, Canvas.GetTop(rectangle) + btn.Height * (i + 1));
                    labelIndex.HorizontalAlignment = HorizontalAlignment.Right;
                }

                else
                {
                    btn.BorderThickness = new Thickness(0, 1, 1, 1);
                    Canvas.SetLeft(btn, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // pinTotalCount - i counts back from the bottom, so the right column mirrors
                    // the left one row for row.
                    Canvas.SetTop(btn, Canvas.GetTop(rectangle) + btn.Height * (pinTotalCount - i));
                    Canvas.SetLeft(label, Canvas.GetLeft(rectangle) + rectangle.Width + btn.Width + label.Height / 2 );
                    Canvas.SetTop(label, Canvas.GetTop(rectangle) + btn.Height * (pinTotalCount - i));
                    label.HorizontalContentAlignment = HorizontalAlignment.Left;

                    // On the right, the number sits inside the body, 20*0.9 = 18 px from its right
                    // edge.
                    Canvas.SetLeft(labelIndex, Canvas.GetLeft(rectangle) + rectangle.Width - btn.Height * 0.9);
                    Canvas.SetTop(labelIndex, Canvas.GetTop(rectangle) + btn.Height * (pinTotalCount - i));
                    labelIndex.HorizontalAlignment = HorizontalAlignment.Left;
                }
                // pinList, labelList and pinIndexList each gain one entry per pin in PinList
                // order, so position i in all three refers to the same pin.
                pinList.Add(btn);
                Canvas_Foot.Children.Add(btn);
                labelList.Add(label);
                Canvas_Foot.Children.Add(label);
                pinIndexList.Add(labelIndex);
                Canvas_Foot.Children.Add(labelIndex);
                #endregion
            }
            #endregion

            return true;
        }
        #endregion
    }
}
