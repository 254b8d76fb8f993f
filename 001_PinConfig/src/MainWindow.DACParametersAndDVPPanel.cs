/*
 * Copies DAC settings out of the IP configuration observables into the M020 DAC parameter objects,
 * builds the DVP configuration panel in code, and keeps the INTC interrupt settings in step with
 * the DVP enable checkbox. The DAC half reads `ipConfigObList` and writes into
 * `m020DACConfigParametersList`, so those IP observables must already exist with the expected
 * names. The DVP half replaces whatever is in `stackPanel_ModuleConfig`. It binds that panel to
 * `dvpConfigOb` and `dvpCropCongfigOb` and wires `DVPEnCheckChanged`, `DVPConfigSelectionChanged`,
 * `TextBox_Hex_KeyDown` and `DVPCropTextBox_TextChanged` as event handlers. Several choices depend
 * on `selectedFootPrint.Name`: DAC channel fields differ by chip family, and the DVP panel is only
 * built for a few of them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.HSSF.Model;
using NPOI.SS.UserModel;
using Microsoft.Win32;
using System.IO.Ports;
using System.Windows.Markup;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Refreshes every DAC unit and each of its channels from the matching IP observable, found
        /// by composing a name from the unit and channel names. Each lookup uses `First()`, so a
        /// missing IP entry or a missing parameter name throws `InvalidOperationException` instead
        /// of being skipped. Parameters are matched by their Chinese display names, so those
        /// strings must stay identical to the ones used where the IP observables are built.
        /// </summary>
        private void GetM020DACConfigParametersList()
        {
            foreach (M020DACConfigParameter M020DACConfigParameter in m020DACConfigParametersList)
            {
                // The unit's IP observable is named "DAC_" plus the unit name; for a unit named
                // "1" the lookup is "DAC_1".
                GARLATIXOb<IPParameter> m020DAC_DACOB = ipConfigObList.Where(ip => ip.Name == "DAC_" + M020DACConfigParameter.Name).First();
                M020DACConfigParameter.En = m020DAC_DACOB.En;
                // Values are copied as the strings stored in each parameter's `Value`: work mode,
                // data register alignment, and the ADC priority mode enable.
                M020DACConfigParameter.WorkMode = m020DAC_DACOB.Where(para => para.Name == "工作模式").First().Value;
                M020DACConfigParameter.Align = m020DAC_DACOB.Where(para => para.Name == "数据寄存器对齐格式").First().Value;
                M020DACConfigParameter.AdcPrioEn = m020DAC_DACOB.Where(para => para.Name == "ADC优选模式使能").First().Value;
                // The ADC priority unit selection is a multi-select. Its `SelectedValueItems` are
                // handed to `GetFullHWCond` together with the "DAC_ADP_SEL_" prefix, and the
                // returned result is stored in `AdcPrioSelc`.
                M020DACConfigParameter.AdcPrioSelc = GetFullHWCond("DAC_ADP_SEL_", m020DAC_DACOB.Where(para => para.Name == "ADC优选模块选择").First().SelectedValueItems);
                foreach (M020DACChConfigParameter m020DACChConfigParameter in M020DACConfigParameter.M020DACChConfigParameters)
                {
                    // The channel's IP name is "DACch" followed by the channel name and then the
                    // unit name; channel "2" of unit "1" is looked up as "DACch21".
                    GARLATIXOb<IPParameter> m020DAC_DACChOB = ipConfigObList.Where(ip => ip.Name == "DACch" + m020DACChConfigParameter.Name + M020DACConfigParameter.Name).First();
                    m020DACChConfigParameter.En = m020DAC_DACChOB.En;
                    // The channel's data value is taken from the first entry of `StrList`, so that
                    // list must hold at least one string.
                    m020DACChConfigParameter.Data = m020DAC_DACChOB.StrList[0];
                    // The data source field has a different parameter name per chip family.
                    // Footprints matching neither branch leave `Src` at whatever it held before.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                        || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")
                        || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448"))
                        m020DACChConfigParameter.Src = m020DAC_DACChOB.Where(para => para.Name == "数据源选择").First().Value;
                    else if (selectedFootPrint.Name.Contains("HC32F334"))
                        m020DACChConfigParameter.Src = m020DAC_DACChOB.Where(para => para.Name == "数据传送模式选择").First().Value;
                    // Output port enable and output amplifier enable are copied for every
                    // footprint.
                    m020DACChConfigParameter.OutEn = m020DAC_DACChOB.Where(para => para.Name == "端口输出使能").First().Value;
                    m020DACChConfigParameter.AmpEn = m020DAC_DACChOB.Where(para => para.Name == "输出放大器使能").First().Value;
                }
                // `Data1` and `Data2` are read only after the channel loop has refreshed each
                // channel's `Data`, so they show the current values. Each unit must contain
                // channels named exactly "1" and "2".
                M020DACConfigParameter.Data1 = M020DACConfigParameter.M020DACChConfigParameters.Where(n => n.Name == "1").First().Data;
                M020DACConfigParameter.Data2 = M020DACConfigParameter.M020DACChConfigParameters.Where(n => n.Name == "2").First().Data;
            }
        }
        /// <summary>
        /// Rebuilds the module configuration area as a DVP editor with three stacked sections
        /// separated by splitters. The sections are the main DVP parameter list, the frame/line
        /// start-end values, and the crop window. For footprints outside the listed families
        /// nothing happens and the previous panel content stays in place.
        /// </summary>
        private void ShowDVPConfig()
        {
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
            {
                // Old content is cleared first so repeated calls do not pile up duplicate grids.
                stackPanel_ModuleConfig.Children.Clear();
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                // The grid height follows the container's `ActualHeight` through
                // `ModuleConfigHeightConverter`, so the layout resizes with the window.
                Binding heightBinding = new Binding("ActualHeight");
                heightBinding.Source = this.stackPanel_ModuleConfig;
                heightBinding.Converter = new ModuleConfigHeightConverter();
                heightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(HeightProperty, heightBinding);
                // Five rows hold the three sections at 14*, 2* and 1*, with two fixed 3-pixel
                // splitter rows between them. After the 6 fixed pixels, the sections share the
                // rest 14/17, 2/17 and 1/17.
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(14, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                StackPanel stackPanel = new StackPanel();/* 创建使用DVP模式配置 */
                DockPanel dockPanel = new DockPanel();
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                // With the dock panel's `DataContext` set to the `dvpConfigOb` collection object,
                // the checkbox's "En" binding below resolves against that object's own `En`
                // property, not against one item in it.
                dockPanel.DataContext = dvpConfigOb;
                stackPanel.Children.Add(dockPanel);
                {
                    TextBlock textBlock = new TextBlock();
                    textBlock.FontSize = 14;
                    textBlock.Text = "使能：";
                    textBlock.Margin = new Thickness(6, 0, 0, 0);
                    DockPanel.SetDock(textBlock, Dock.Left);
                    dockPanel.Children.Add(textBlock);
                }
                CheckBox checkBox = new CheckBox();
                DockPanel.SetDock(checkBox, Dock.Left);
                checkBox.Margin = new Thickness(0, 2, 3, 0);
                // Both `Checked` and `Unchecked` go to the same handler. Passing `true` as
                // handledEventsToo makes it run even if another handler already marked the event
                // handled.
                checkBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(DVPEnCheckChanged), true);
                checkBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(DVPEnCheckChanged), true);
                checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                dockPanel.Children.Add(checkBox);
                // The main list shows one row per DVP parameter item.
                ListView listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // The list height is derived from its own section's `ActualHeight` through the
                // converter, with 23 passed to the converter's constructor.
                Binding listViewHeightBinding = new Binding("ActualHeight");
                listViewHeightBinding.Source = stackPanel;
                listViewHeightBinding.Converter = new ModuleConfigHeightConverter(23);
                listViewHeightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, listViewHeightBinding);
                // The whole parameter list is enabled or disabled with the DVP enable checkbox.
                listView.SetBinding(UIElement.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                // `ItemsSource` is the `dvpConfigOb` collection itself, so each row is one of its
                // parameter items.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    listView.ItemsSource = dvpConfigOb;
                GridView gridView = new GridView();
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "名称";
                    gridViewColumn.Width = 200;
                    gridViewColumn.DisplayMemberBinding = new Binding("Name");
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    // The configuration column is 233 pixels wide: a 220-pixel combo box plus 13
                    // pixels of room around it.
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "配置";
                    gridViewColumn.Width = 220 + 13;
                    // Each row gets a combo box built from a template. Its choices come from
                    // `ValueItems`, its text is bound to `Value`, and `ValueEn` enables it.
                    // `ComboBox.Text` binds two-way by default, so a selection writes back into
                    // the item's `Value`.
                    FrameworkElementFactory combBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                    combBoxFactory.SetValue(WidthProperty, 220d);
                    combBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                    combBoxFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
                    combBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                    combBoxFactory.SetBinding(IsEnabledProperty, new Binding("ValueEn"));
                    // `DVPConfigSelectionChanged` receives every selection change in any row,
                    // including ones already marked handled.
                    combBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(DVPConfigSelectionChanged), true);
                    DataTemplate comboBoxTemplate = new DataTemplate() { VisualTree = combBoxFactory };
                    gridViewColumn.CellTemplate = comboBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                grid.Children.Add(stackPanel);
                {
                    // The first splitter goes in row 1, between the parameter list and the
                    // frame/line section; the stack panel above it sits in row 0 by default.
                    GridSplitter gridSplitter = new GridSplitter();
                    gridSplitter.Style = this.Resources["IPSplitterStyle"] as Style;
                    grid.Children.Add(gridSplitter);
                    Grid.SetRow(gridSplitter, 1);
                }
                // The frame/line section takes `dvpConfigOb[1]` as its `DataContext`, so its
                // "Value" binding reads the second DVP parameter. This relies on the collection's
                // fixed item order.
                stackPanel = new StackPanel();/* 创建使用DVP模式帧列行配置 */
                stackPanel.DataContext = dvpConfigOb[1];
                // The section's enabled state is computed one way from two inputs, the enable
                // checkbox's `IsChecked` and `dvpConfigOb[1].Value`, combined by
                // `M020DvpSWEnMultiBindingConverter`.
                MultiBinding stackPanelEnMultiBinding = new System.Windows.Data.MultiBinding();
                stackPanelEnMultiBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                stackPanelEnMultiBinding.Bindings.Add(new System.Windows.Data.Binding("IsChecked") { Source = checkBox });
                stackPanelEnMultiBinding.Bindings.Add(new System.Windows.Data.Binding("Value"));
                stackPanelEnMultiBinding.Converter = new M020DvpSWEnMultiBindingConverter();
                stackPanel.SetBinding(UIElement.IsEnabledProperty, stackPanelEnMultiBinding);
                listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listViewHeightBinding = new Binding("ActualHeight");
                listViewHeightBinding.Source = stackPanel;
                listViewHeightBinding.Converter = new ModuleConfigHeightConverter(12);
                listViewHeightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, listViewHeightBinding);
                // A new collection wraps crop entries 1 and 2, but the entries themselves are the
                // ones in `dvpCropCongfigOb`. Edits made in these rows therefore land in that
                // shared configuration.
                listView.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<DVPCrop>() { dvpCropCongfigOb[1], dvpCropCongfigOb[2] };
                gridView = new GridView();
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "";
                    gridViewColumn.Width = 120;
                    gridViewColumn.DisplayMemberBinding = new Binding("Name");
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    // The four hex columns map headers to properties as follows: frame start to
                    // `RowOrFrameStart`, line start to `ColumnOrLineStart`, line end to
                    // `RowOrLineEnd`, and frame end to `ColumnOrFrameEnd`. The crop section reuses
                    // the same properties under offset and size headers.
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "帧开始(0x)";
                    gridViewColumn.Width = 40 + 50 + 3;
                    // Each code is at most two hex digits (up to 0xFF). Typing is filtered by
                    // `TextBox_Hex_KeyDown` before the key reaches the box, and letters are forced
                    // to upper case.
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 2);
                    tb1StackFactory.SetValue(WidthProperty, 40d);
                    // `UpdateSourceTrigger.PropertyChanged` pushes each keystroke into the
                    // `DVPCrop` item at once, instead of waiting for focus loss.
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("RowOrFrameStart") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "行开始(0x)";
                    gridViewColumn.Width = 40 + 50 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 2);
                    tb1StackFactory.SetValue(WidthProperty, 40d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("ColumnOrLineStart") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "行结束(0x)";
                    gridViewColumn.Width = 40 + 50 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 2);
                    tb1StackFactory.SetValue(WidthProperty, 40d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("RowOrLineEnd") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "帧结束(0x)";
                    gridViewColumn.Width = 40 + 50 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 2);
                    tb1StackFactory.SetValue(WidthProperty, 40d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("ColumnOrFrameEnd") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                // The frame/line section is placed in grid row 2, below the first splitter.
                grid.Children.Add(stackPanel);
                Grid.SetRow(stackPanel, 2);
                {
                    // The second splitter sits in row 3, between the frame/line section and the
                    // crop section.
                    GridSplitter gridSplitter = new GridSplitter();
                    gridSplitter.Style = this.Resources["IPSplitterStyle"] as Style;
                    grid.Children.Add(gridSplitter);
                    Grid.SetRow(gridSplitter, 3);
                }
                // The crop section takes `dvpConfigOb[9]`? No: it takes `dvpConfigOb[8]` as its
                // `DataContext`, and its enabled state combines the enable checkbox with that
                // item's `Value` through `M020DvpCropEnMultiBindingConverter`.
                stackPanel = new StackPanel();/* 创建使用DVP模式裁剪配置 */
                stackPanel.DataContext = dvpConfigOb[8];
                stackPanelEnMultiBinding = new MultiBinding();
                stackPanelEnMultiBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                stackPanelEnMultiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                stackPanelEnMultiBinding.Bindings.Add(new Binding("Value"));
                stackPanelEnMultiBinding.Converter = new M020DvpCropEnMultiBindingConverter();
                stackPanel.SetBinding(UIElement.IsEnabledProperty, stackPanelEnMultiBinding);
                listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listViewHeightBinding = new Binding("ActualHeight");
                listViewHeightBinding.Source = stackPanel;
                listViewHeightBinding.Converter = new ModuleConfigHeightConverter(6);
                listViewHeightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, listViewHeightBinding);
                // Only crop entry 0 is shown here, so this section edits a single crop window.
                listView.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<DVPCrop>() { dvpCropCongfigOb[0] };
                gridView = new GridView();
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "";
                    gridViewColumn.Width = 120;
                    gridViewColumn.DisplayMemberBinding = new Binding("Name");
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    // Crop offsets and sizes allow up to four hex digits (up to 0xFFFF), twice the
                    // width of the frame/line codes.
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "行偏移数(0x)";
                    gridViewColumn.Width = 80 + 10 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 4);
                    tb1StackFactory.SetValue(WidthProperty, 80d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("RowOrFrameStart") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    // Besides the hex key filter, every crop text change is also passed to
                    // `DVPCropTextBox_TextChanged`, with handledEventsToo set to `true`.
                    tb1StackFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(DVPCropTextBox_TextChanged), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "列偏移数(0x)";
                    gridViewColumn.Width = 80 + 10 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 4);
                    tb1StackFactory.SetValue(WidthProperty, 80d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("ColumnOrLineStart") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    tb1StackFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(DVPCropTextBox_TextChanged), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "行尺寸数(0x)";
                    gridViewColumn.Width = 80 + 10 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(NameProperty, new Binding("Name"));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 4);
                    tb1StackFactory.SetValue(WidthProperty, 80d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("RowOrLineEnd") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    tb1StackFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(DVPCropTextBox_TextChanged), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                {
                    GridViewColumn gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "列尺寸数(0x)";
                    gridViewColumn.Width = 80 + 10 + 3;
                    FrameworkElementFactory tb1StackFactory = new FrameworkElementFactory(typeof(TextBox));
                    tb1StackFactory.SetValue(StyleProperty, (this.Resources["IPTextStyle"] as Style));
                    tb1StackFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb1StackFactory.SetValue(TextBox.MaxLengthProperty, 4);
                    tb1StackFactory.SetValue(WidthProperty, 80d);
                    tb1StackFactory.SetBinding(TextBox.TextProperty, new Binding("ColumnOrFrameEnd") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                    tb1StackFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    tb1StackFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(DVPCropTextBox_TextChanged), true);
                    DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = tb1StackFactory };
                    gridViewColumn.CellTemplate = textBoxTemplate;
                    gridView.Columns.Add(gridViewColumn);
                }
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                grid.Children.Add(stackPanel);
                // The crop section goes into the last grid row, row 4.
                Grid.SetRow(stackPanel, 4);


                // The finished grid is added only after all three sections and both splitters are
                // in place.
                stackPanel_ModuleConfig.Children.Add(grid);
            }
        }
        /// <summary>
        /// Mirrors the DVP enable state into the INTC configuration for the six DVP interrupt
        /// sources. Unchecking clears all six. Checking turns back on only those whose enable
        /// parameter is "ENABLE". A disabled checkbox leaves the INTC settings unchanged.
        /// </summary>
        void DVPEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // The `IsEnabled` guard means nothing is changed while the checkbox itself is
            // disabled, even though its bound value may still move.
            if (checkBox.IsEnabled)
            {
                if (!checkBox.IsChecked.Value)
                {
                    //清除INTC中保存的DVP中断使能
                    UpdateINTCConfigOB("INT_SRC_DVP_FRAMSTA", false);
                    UpdateINTCConfigOB("INT_SRC_DVP_LINESTA", false);
                    UpdateINTCConfigOB("INT_SRC_DVP_LINEEND", false);
                    UpdateINTCConfigOB("INT_SRC_DVP_FRAMEND", false);
                    UpdateINTCConfigOB("INT_SRC_DVP_SQUERR", false);
                    UpdateINTCConfigOB("INT_SRC_DVP_FIFOERR", false);
                }
                else
                {
                    // Items 9 to 14 of `dvpConfigOb` hold the per-interrupt enables, in the order
                    // frame start, line start, line end, frame end, sequence error, FIFO error.
                    // This depends on that fixed item order. Only the exact string "ENABLE" turns
                    // a source on; any other value leaves that source as it is.
                    if (dvpConfigOb[9].Value == "ENABLE")//帧开始中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_FRAMSTA", true);
                    }
                    if (dvpConfigOb[10].Value == "ENABLE")//行开始中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_LINESTA", true);
                    }
                    if (dvpConfigOb[11].Value == "ENABLE")//行结束中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_LINEEND", true);
                    }
                    if (dvpConfigOb[12].Value == "ENABLE")//帧结束中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_FRAMEND", true);
                    }
                    if (dvpConfigOb[13].Value == "ENABLE")//序列出错中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_SQUERR", true);
                    }
                    if (dvpConfigOb[14].Value == "ENABLE")//FIFO出错中断使能
                    {
                        UpdateINTCConfigOB("INT_SRC_DVP_FIFOERR", true);
                    }
                }
            }
        }
    }
}
