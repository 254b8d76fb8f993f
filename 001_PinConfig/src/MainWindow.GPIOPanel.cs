/*
 * Keeps three bound collections in step with the pins chosen on the chip view and builds the GPIO
 * parameter table. UpdateEIRQConfigOB and UpdateTCLKConfigOB each look up an entry by key in
 * eirqCongfigOb or tclkConfigOb, then either give it default option lists and add it, or remove
 * it. ShowGPIOConfig empties stackPanel_ModuleConfig, binds the shared gpioConfigListView to
 * gpioCongfigOb with rows grouped by Signal and sorted by Name, and builds a new GridView whose
 * columns depend on substrings of selectedFootPrint.Name. selectedFootPrint must be set before
 * ShowGPIOConfig runs, and before UpdateEIRQConfigOB runs with addFlag true, because both read its
 * Name.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using static NPOI.HSSF.Util.HSSFColor;
using static NPOI.HSSF.Util.HSSFColor.Brown;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using ButtonBase = System.Windows.Controls.Primitives.ButtonBase;
using CheckBox = System.Windows.Controls.CheckBox;
using Clipboard = System.Windows.Clipboard;
using Color = System.Windows.Media.Color;
using ComboBox = System.Windows.Controls.ComboBox;
using Control = System.Windows.Controls.Control;
using ControlTemplate = System.Windows.Controls.ControlTemplate;
using DataFormats = System.Windows.DataFormats;
using DataGrid = System.Windows.Controls.DataGrid;
using DataObject = System.Windows.DataObject;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;
using Grid = System.Windows.Controls.Grid;
using GroupBox = System.Windows.Controls.GroupBox;
using IDataObject = System.Windows.IDataObject;
using Image = System.Windows.Controls.Image;
using ListView = System.Windows.Controls.ListView;
using ListViewItem = System.Windows.Controls.ListViewItem;
using MessageBox = System.Windows.MessageBox;
using Path = System.IO.Path;
using RadioButton = System.Windows.Controls.RadioButton;
using TabControl = System.Windows.Controls.TabControl;
using TextBox = System.Windows.Controls.TextBox;
using ToolTip = System.Windows.Controls.ToolTip;
using TreeView = System.Windows.Controls.TreeView;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;

namespace PinConfig {
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window {

        #region 更新数据源GPIO

        // 更新EIRQConfigOB
        void UpdateEIRQConfigOB(string pinSignal, bool addFlag) {
            // The channel key is "EXTINT_CH" plus everything after the first four characters of
            // pinSignal, left-padded with '0' to two characters. A tail of "5" gives "EXTINT_CH05"
            // and "12" gives "EXTINT_CH12". A signal exactly four characters long gives
            // "EXTINT_CH00". A shorter signal makes Substring throw, and a null signal throws
            // before any lookup.
            string ch = "EXTINT_CH" + pinSignal.Substring(4).PadLeft(2, '0');
            EIRQConfig eirqConfig;
            // The collection is scanned twice, once here to test for a match and once below to
            // fetch it. If several entries share the same CH, only the first is ever read, reset
            // or removed.
            bool hasEIRQConfig = (eirqCongfigOb.Where(eirq => eirq.CH == ch).Count() > 0);
            if (hasEIRQConfig) {
                eirqConfig = eirqCongfigOb.Where(eirq => eirq.CH == ch).First();
            } else {
                // A new entry is only built here. It joins the collection further down, and only
                // on the add path, so a remove request for an unknown channel does nothing.
                eirqConfig = new EIRQConfig();
                eirqConfig.CH = ch;
            }

            // The add path also runs on an entry that already exists, and then it overwrites
            // Filter, FilClk and Trigger with their defaults. Calling it twice for one channel
            // discards any choices the user made in between.
            if (addFlag)       // 添加
            {
                eirqConfig.FilterItems = new List<string>() { "OFF", "ON" };
                eirqConfig.Filter = "OFF";
                eirqConfig.FilClkItems = new List<string>() { "DIV1", "DIV8", "DIV32", "DIV64" };
                eirqConfig.FilClk = "DIV1";
                eirqConfig.TriggerItems = new List<string>() { "FALLING", "RISING", "BOTH", "LOW" };
                eirqConfig.Trigger = "FALLING";
                // By De Morgan the negated chain of !Contains tests is true when the footprint
                // name contains any one of the listed fragments, and the trailing || adds one
                // more. This is the same set of ten fragments that ShowGPIOConfig uses to show the
                // input-mode column. For other footprints the FilterB and FilBClk fields are left
                // as they were.
                if (!(!selectedFootPrint.Name.Contains("HC32F4A0") && !selectedFootPrint.Name.Contains("HC32F448") && !selectedFootPrint.Name.Contains("HC32M441") && !selectedFootPrint.Name.Contains("HC32F4A2") && !selectedFootPrint.Name.Contains("HC32F467") && !selectedFootPrint.Name.Contains("HC32A4A0") && !selectedFootPrint.Name.Contains("HC32A448") && !selectedFootPrint.Name.Contains("HC32F334") && !selectedFootPrint.Name.Contains("HC32F4A8")) || selectedFootPrint.Name.Contains("HC32A4A8")) {
                    eirqConfig.FilterBItems = new List<string>() { "OFF", "ON" };
                    eirqConfig.FilterB = "OFF";
                    eirqConfig.FilBClkItems = new List<string>() { "LVL1", "LVL2", "LVL3", "LVL4" };
                    eirqConfig.FilBClk = "LVL1";
                }
                // Only these two name fragments get a filter-width setting. For any other
                // footprint FilWidthItems and FilWidth are not assigned.
                if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8")) {
                    List<string> width = new List<string>();
                    // The bounds are inclusive, so the list holds 256 strings, "0" through "255".
                    // The default "2" is picked from that list by its text.
                    for (int i = 0; i <= 255; i++)
                        width.Add(i.ToString());

                    eirqConfig.FilWidthItems = width;
                    eirqConfig.FilWidth = "2";
                }

                // An entry that was already present is edited in place and is not added a second
                // time.
                if (!hasEIRQConfig) eirqCongfigOb.Add(eirqConfig);
            } else                  // 去掉
              {
                // Removal happens only when a matching entry was found, so clearing a channel that
                // has no entry is a no-op.
                if (hasEIRQConfig) eirqCongfigOb.Remove(eirqConfig);
            }
        }
        #endregion
        #region 更新数据源TimeClk
        // 更新TimeClk配置数据结构体
        void UpdateTCLKConfigOB(Button pin) {
            // Entries are keyed by the text of the pin button's Tag. A null Tag makes ToString
            // throw before anything is changed.
            TCLK tclkConfig;

            // As with the channel lookup above, a duplicate PinName means only its first entry is
            // ever touched.
            bool hasTCLKConfig = (tclkConfigOb.Where(tclk => tclk.PinName == pin.Tag.ToString()).Count() > 0);

            if (hasTCLKConfig) {
                tclkConfig = tclkConfigOb.Where(tclk => tclk.PinName == pin.Tag.ToString()).First();
            } else {
                tclkConfig = new TCLK();
                tclkConfig.PinName = pin.Tag.ToString();
            }

            // Brush does not overload ==, so this is a reference comparison. It matches only when
            // the button's Background was set to the cached Brushes.LightSeaGreen instance itself.
            // A separately made brush of the same color falls through to the remove branch.
            if (pin.Background == Brushes.LightSeaGreen) {
                tclkConfig.Source = "RCH";
                tclkConfig.SourceItems = new List<string>() { "RCH", "RCL", "PCLK", "HCLK" };
                tclkConfig.DIV = "1";
                tclkConfig.DIVItems = new List<string>() { "1", "8", "64", "256" };

                // When the pin is selected, an existing entry has Source and DIV reset to "RCH"
                // and "1" and stays in the collection, while a new one is appended.
                if (!hasTCLKConfig) tclkConfigOb.Add(tclkConfig);
            } else {
                // Any other background removes the pin's entry if there is one, so the button
                // color alone decides whether the pin keeps a clock entry.
                if (hasTCLKConfig) tclkConfigOb.Remove(tclkConfig);
            }
        }
        #endregion
        #region GPIO参数显示
        /// <summary>
        /// Rebuilds the GPIO table from nothing on each call, using the same gpioConfigListView
        /// instance every time.
        /// </summary>
        private void ShowGPIOConfig() {
            // Clearing the panel first detaches gpioConfigListView from its logical parent. Adding
            // an element that still has a parent throws, so without this the Add at the end would
            // fail on every call after the first.
            stackPanel_ModuleConfig.Children.Clear();
            gpioConfigListView.Margin = new Thickness(5);  // 上右下左
            gpioConfigListView.FontSize = 12;
            // The list view's Height and Width both follow the panel's actual size through the
            // same converter type, so the table resizes whenever the panel does.
            Binding bindingHeight = new Binding("ActualHeight");
            bindingHeight.Source = stackPanel_ModuleConfig;
            bindingHeight.Converter = new ModuleConfigHeightConverter();    // 注册了一个类型转换器
            bindingHeight.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged; // 指定转换器在更新源对象时被调用。 默认情况下，目标会在其属性已更改且焦点离开目标时更新其绑定源
            gpioConfigListView.SetBinding(ListView.HeightProperty, bindingHeight);          // 绑定目标属性

            Binding bindingWidth = new Binding("ActualWidth");
            bindingWidth.Source = stackPanel_ModuleConfig;
            bindingWidth.Converter = new ModuleConfigHeightConverter();
            bindingWidth.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            gpioConfigListView.SetBinding(ListView.WidthProperty, bindingWidth);

            // Rows are the objects in gpioCongfigOb. Every column below binds to properties on
            // those objects, so a cell shows only what its row holds.
            gpioConfigListView.ItemsSource = gpioCongfigOb;

            // FindResource throws if no resource with the key "groupStyle" is in scope. Clearing
            // GroupStyle first stops repeated calls from stacking duplicate group headers.
            var groupStyle = (GroupStyle)this.FindResource("groupStyle");
            gpioConfigListView.GroupStyle.Clear();
            gpioConfigListView.GroupStyle.Add(groupStyle);

            //添加分组功能
            CollectionView listCollectionView = (CollectionView)CollectionViewSource.GetDefaultView(gpioConfigListView.ItemsSource);

            // Rows are grouped by the Signal value after it passes through ListViewGroupConverter.
            // Clearing the old group and sort descriptions first means repeated calls do not pile
            // up descriptions on the shared default view.
            PropertyGroupDescription groupDescription = new PropertyGroupDescription("Signal", new ListViewGroupConverter());
            // ListGroup描述要根据哪个字段进行分组。
            listCollectionView.GroupDescriptions.Clear();
            listCollectionView.GroupDescriptions.Add(groupDescription);
            // ListGroup排序描述，这段代码描述根据哪个字段升序（或降序）排序，一般与分组字段为同一个字段。
            listCollectionView.SortDescriptions.Clear();
            // Name is sorted as text, not as a number, so a pin name ending in "10" comes before
            // the same prefix ending in "2".
            listCollectionView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));//名字升序排序

            // A fresh GridView is built on every call so that its columns match the footprint that
            // is selected now. If neither footprint test below matches, the list view gets a
            // GridView with no columns.
            GridView myGridView = new GridView();
            #region 每个GPIO管脚参数的显示

            // 添加引脚列
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8")) {
                // Pin and Signal are plain read-only text columns through DisplayMemberBinding.
                // The remaining columns use cell templates that host editable controls.
                GridViewColumn gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "管脚";
                gridViewColumn.Width = 60;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                myGridView.Columns.Add(gridViewColumn);

                // 添加Signal列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "信号";
                gridViewColumn.Width = 90;
                gridViewColumn.DisplayMemberBinding = new Binding("Signal");
                myGridView.Columns.Add(gridViewColumn);

                // 添加Label列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "标签";
                gridViewColumn.Width = 103;
                // Each cell's TextBox is 90 wide inside a 103-wide column. The editable combo-box
                // columns below follow the same rule, with the column 13 wider than its control,
                // for example 83 and 70.
                FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));

                frameworkElementFactory.SetValue(WidthProperty, 90.0);
                frameworkElementFactory.SetValue(VisibilityProperty, Visibility.Visible);    // IsReadonly控制enable的状态就不用设置Visibility
                frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
                frameworkElementFactory.SetValue(BackgroundProperty, Brushes.LightBlue);
                // A TextBox's Text binding is two-way by default and updates its source when focus
                // leaves the box, so a typed label reaches UserLabel only after the user leaves
                // the cell.
                frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("UserLabel"));

                DataTemplate dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加Direction列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "方向";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                // Each row supplies its own DirItems list, so rows can offer different choices.
                // Binding Text instead of SelectedItem stores the chosen string itself in Dir.
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DirItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("Dir"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加OutputMode列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "输出模式";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("OutputModeItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("OutputMode"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加OutputLevel列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "输出数据";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("OutputLevelItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("OutputLevel"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加PU列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "上拉许可";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PUItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("PU"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加PD列
                if (!(!selectedFootPrint.Name.Contains("HC32F448") && !selectedFootPrint.Name.Contains("HC32M441") && !selectedFootPrint.Name.Contains("HC32A448")) || selectedFootPrint.Name.Contains("HC32F334")) {
                    gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "下拉许可";
                    gridViewColumn.Width = 83;
                    frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                    frameworkElementFactory.SetValue(WidthProperty, 70.0);
                    frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PDItems"));
                    frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("PD"));
                    dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                    gridViewColumn.CellTemplate = dataTemplate;
                    myGridView.Columns.Add(gridViewColumn);

                    // 添加PinOE列
                    gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "输入MOS常开";
                    gridViewColumn.Width = 83;
                    frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                    frameworkElementFactory.SetValue(WidthProperty, 70.0);
                    // The input-MOS column reads and writes the row's PinAeItems and PinAe
                    // properties.
                    frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PinAeItems"));
                    frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("PinAe"));
                    dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                    gridViewColumn.CellTemplate = dataTemplate;
                    myGridView.Columns.Add(gridViewColumn);
                }

                // 添加Latch列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "输出锁存";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("LatchItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("Latch"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加Drive列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "驱动模式";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DriveItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("Drive"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加Invt列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "反向许可";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("InvtItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("Invt"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加ExtI列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "中断许可";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetValue(NameProperty, new Binding("Name"));
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ExtIItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("ExtI"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // This uses the same ten name fragments as the filter-B test in
                // UpdateEIRQConfigOB, which is the outer list without two of its entries, so the
                // input-mode column appears for exactly those footprints.
                if (!(!selectedFootPrint.Name.Contains("HC32F4A0") && !selectedFootPrint.Name.Contains("HC32F448") && !selectedFootPrint.Name.Contains("HC32M441") && !selectedFootPrint.Name.Contains("HC32F4A2") && !selectedFootPrint.Name.Contains("HC32F467") && !selectedFootPrint.Name.Contains("HC32A4A0") && !selectedFootPrint.Name.Contains("HC32A448") && !selectedFootPrint.Name.Contains("HC32F334") && !selectedFootPrint.Name.Contains("HC32F4A8")) || selectedFootPrint.Name.Contains("HC32A4A8")) {
                    // 添加InputMode列
                    gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "输入模式";
                    gridViewColumn.Width = 83;
                    frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                    frameworkElementFactory.SetValue(WidthProperty, 70.0);
                    frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("InputModeItems"));
                    frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("InputMode"));
                    dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                    gridViewColumn.CellTemplate = dataTemplate;
                    myGridView.Columns.Add(gridViewColumn);
                }

                // The fragments here are the same twelve that the outer if tests, so this
                // condition is always true once the code gets here, and the analog/digital column
                // is added for every footprint in this branch.
                if (!(!selectedFootPrint.Name.Contains("HC32F460") && !selectedFootPrint.Name.Contains("HC32F4A0") && !selectedFootPrint.Name.Contains("HC32F448") && !selectedFootPrint.Name.Contains("HC32M441") && !selectedFootPrint.Name.Contains("HC32F4A2") && !selectedFootPrint.Name.Contains("HC32F467") && !selectedFootPrint.Name.Contains("HC32A460") && !selectedFootPrint.Name.Contains("HC32A4A0") && !selectedFootPrint.Name.Contains("HC32A448") && !selectedFootPrint.Name.Contains("HC32F334") && !selectedFootPrint.Name.Contains("HC32F4A8")) || selectedFootPrint.Name.Contains("HC32A4A8")) {
                    // 添加DDIS列
                    gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "模拟数字选择";
                    gridViewColumn.Width = 103;
                    frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                    frameworkElementFactory.SetValue(WidthProperty, 90.0);
                    frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DDISItems"));

                    frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("DDIS"));
                    dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                    gridViewColumn.CellTemplate = dataTemplate;
                    myGridView.Columns.Add(gridViewColumn);
                }
            } else if (selectedFootPrint.Name.Contains("HC32F002")) {
                // This footprint gets its own reduced column set: pin, signal, label, direction,
                // output mode, output level, pull-up and interrupt. It has no pull-down, latch,
                // drive, invert, input-mode or analog/digital columns.
                GridViewColumn gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "管脚";
                gridViewColumn.Width = 60;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                myGridView.Columns.Add(gridViewColumn);

                // 添加Signal列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "信号";
                gridViewColumn.Width = 120;
                gridViewColumn.DisplayMemberBinding = new Binding("Signal");
                myGridView.Columns.Add(gridViewColumn);

                // 添加Label列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "标签";
                gridViewColumn.Width = 103;
                FrameworkElementFactory frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));

                frameworkElementFactory.SetValue(WidthProperty, 90.0);
                frameworkElementFactory.SetValue(VisibilityProperty, Visibility.Visible);    // IsReadonly控制enable的状态就不用设置Visibility
                frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
                frameworkElementFactory.SetValue(BackgroundProperty, Brushes.LightBlue);
                frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("UserLabel"));

                DataTemplate dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加Direction列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "方向";
                // The widths here differ from the other branch but keep the same 13-point gap
                // between column and control: 93/80, 63/50, 73/60 and 143/130.
                gridViewColumn.Width = 93;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 80.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DirItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("Dir"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加OutputMode列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "输出模式";
                gridViewColumn.Width = 63;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 50.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("OutputModeItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("OutputMode"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加OutputLevel列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "输出电平";
                gridViewColumn.Width = 73;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 60.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("OutputLevelItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("OutputLevel"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加PU列
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "是否上拉";
                gridViewColumn.Width = 83;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 70.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PUItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("PU"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);

                // 添加ExtI列
                gridViewColumn = new GridViewColumn();
                // The interrupt column is the widest in this set, 143 with a 130-wide combo box,
                // and binds the same ExtIItems and ExtI properties that the other branch uses.
                gridViewColumn.Header = "中断模式";
                gridViewColumn.Width = 143;
                frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
                frameworkElementFactory.SetValue(WidthProperty, 130.0);
                frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ExtIItems"));
                frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("ExtI"));
                dataTemplate = new DataTemplate() { VisualTree = frameworkElementFactory };
                gridViewColumn.CellTemplate = dataTemplate;
                myGridView.Columns.Add(gridViewColumn);
            }

            #endregion
            // The view is attached only after all columns are in place, so the list view switches
            // to the finished column set in one step.
            gpioConfigListView.View = myGridView;
            // The list view goes back into the panel that was emptied at the start of the method,
            // and at that point it is the panel's only child.
            stackPanel_ModuleConfig.Children.Add(gpioConfigListView);
        }
        #endregion
    }
}
