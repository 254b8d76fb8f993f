/*
 * Builds the RTC configuration panel in code and puts it into stackPanel_ModuleConfig, replacing
 * whatever that panel held before. The layout is a grid with splitters between stacked sections
 * for the main RTC parameters, the initial time, the alarm, temperature compensation and, for some
 * footprints, intrusion detection. Every section binds to the shared rtcConfigOb collection by
 * fixed index, and the intrusion section also reads ipConfigObList. Each list row is a combo box
 * bound to one parameter, and all single-select combo boxes report changes through
 * RTCConfigSelectionChanged. The main enable check box gates every later section through IsEnabled
 * bindings, and each section's own check box gates its list.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using NPOI.HPSF;
using NPOI.SS.Formula.Functions;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the whole RTC panel on every call instead of updating an existing one, so it
        /// can run again after the footprint or the data changes. It reads selectedFootPrint.Name,
        /// rtcConfigOb entries 0 to 18 (and 19 when intrusion is shown) and, for intrusion,
        /// ipConfigObList; too few rtcConfigOb entries make the indexers fail.
        /// </summary>
        private void ShowRTCConfig()
        {
            // Clearing comes first and runs for every footprint, so a footprint that matches none
            // of the part strings below leaves the module area empty rather than showing a stale
            // panel.
            stackPanel_ModuleConfig.Children.Clear();
            // The outer test accepts a footprint whose name contains any one of ten part strings;
            // Contains is a substring match, so any longer name with such a part inside it (for
            // example one with a package suffix) also qualifies.
            if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")
                || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448"))
                || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // A single grid holds all sections; its height follows the module panel's
                // ActualHeight through ModuleConfigHeightConverter, so resizing the window resizes
                // the grid and, through the star rows, every section.
                Grid grid_RTC = new Grid();
                grid_RTC.Margin = new Thickness(3, 3, 3, 3);
                Binding bd = new Binding("ActualHeight");
                bd.Source = stackPanel_ModuleConfig;
                bd.Converter = new ModuleConfigHeightConverter();
                bd.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_RTC.SetBinding(Grid.HeightProperty, bd);
                // Star rows share the space left after the fixed 3-pixel splitter rows. With 7
                // rows the stars total 5+7+5+3 = 20; if the grid is 509 px high, 509 − 9 = 500 px
                // is shared, giving rows 0, 2, 4 and 6 heights of 125, 175, 125 and 75 px.
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5, GridUnitType.Star) }); //RTC功能Row 0
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) }); //Splitter Row 1
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(7, GridUnitType.Star) }); //初始时间设置配置功能 Row 2
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) }); //Splitter Row 3
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5, GridUnitType.Star) }); //闹钟配置功能 Row 4
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) }); //Splitter Row 5
                grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) }); //温度补偿功能 Row 6
                // Only footprints containing one of these four part strings get the two extra
                // rows. The same four-string test is repeated before the intrusion section is
                // built, and the two tests must stay identical, or row 8 would be missing while
                // content is placed in it, or the rows would be left empty.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") )
                {
                    grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) }); //Splitter Row 7
                    grid_RTC.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(5, GridUnitType.Star) }); //RTC入侵功能 Row 8
                }
                #region 
                // First section, main RTC enable and parameters 0 to 4. Its stack panel gets no
                // Grid.SetRow call, so it stays in the default row 0.
                StackPanel stackPanel_RTC = new StackPanel();
                DockPanel dockPanel_RTC = new DockPanel();
                dockPanel_RTC.Background = Brushes.LightSteelBlue;
                dockPanel_RTC.LastChildFill = false;
                // The header row's DataContext is the collection itself, so the check box below
                // binds to the collection's own En property rather than to an item.
                dockPanel_RTC.DataContext = rtcConfigOb;
                stackPanel_RTC.Children.Add(dockPanel_RTC);
                TextBlock textBlock_RTC_OM = new TextBlock();
                textBlock_RTC_OM.FontSize = 14;
                textBlock_RTC_OM.Text = "使能：";
                textBlock_RTC_OM.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(textBlock_RTC_OM, Dock.Left);
                dockPanel_RTC.Children.Add(textBlock_RTC_OM);
                CheckBox checkBox_RTC_En = new CheckBox();
                DockPanel.SetDock(checkBox_RTC_En, Dock.Left);
                checkBox_RTC_En.Margin = new Thickness(0, 2, 3, 0);
                // Passing true for handledEventsToo makes RTCEnCheckChanged run even when another
                // handler has already marked the Checked or Unchecked event as handled; both
                // directions go to the same handler.
                checkBox_RTC_En.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(RTCEnCheckChanged), true);
                checkBox_RTC_En.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(RTCEnCheckChanged), true);
                // The binding and the handlers both react to the same toggle, so RTCEnCheckChanged
                // sees the box after the click has changed IsChecked.
                checkBox_RTC_En.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                dockPanel_RTC.Children.Add(checkBox_RTC_En);
                // The same pattern repeats in every section: a ListView with a two-column
                // GridView, a plain name column and a template column whose cell is an editor
                // bound to the row item.
                ListView listView_RTC_OM = new ListView();
                listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                listView_RTC_OM.FontSize = 12;
                // The list height is derived from its own section's stack panel, which fills its
                // grid row, so dragging a splitter changes the list height through this converter.
                Binding bd_OM = new Binding("ActualHeight");
                bd_OM.Source = stackPanel_RTC;
                bd_OM.Converter = new ModuleConfigHeightConverter();
                bd_OM.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_RTC_OM.SetBinding(ListView.HeightProperty, bd_OM);
                // Only this first list is tied directly to the main check box; the later sections
                // bind their whole stack panel to it instead, which also disables their own header
                // check boxes.
                listView_RTC_OM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_En });
                // A fresh collection is built from five existing rtcConfigOb items, so the list
                // shows the same parameter objects and edits in the cells reach rtcConfigOb
                // through them.
                listView_RTC_OM.ItemsSource = new GARLATIXOb<IPParameter>() { rtcConfigOb[0], rtcConfigOb[1], rtcConfigOb[2],rtcConfigOb[3],rtcConfigOb[4] };
                GridView gridView_RTC_OM = new GridView();
                GridViewColumn gridViewColumn_OM_Name = new GridViewColumn();
                gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                GridViewColumn gridViewColumn_OM = new GridViewColumn();
                gridViewColumn_OM.Header = "配置";
                gridViewColumn_OM.Width = 233;
                //模板列
                FrameworkElementFactory comboBoxColumn = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxColumn.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                comboBoxColumn.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                // Binding Text, not SelectedItem, carries the value as a string, and a Value that
                // does not match an entry in ValueItems still shows as text.
                comboBoxColumn.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // Every row's combo box reports changes to the one shared
                // RTCConfigSelectionChanged handler, which also receives events already marked as
                // handled.
                comboBoxColumn.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);

                // Setting VisualTree turns the factory into a template, which the column then uses
                // for every cell it renders.
                DataTemplate cellTemplate_ComboBox = new DataTemplate { VisualTree = comboBoxColumn };
                gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                listView_RTC_OM.View = gridView_RTC_OM;
                stackPanel_RTC.Children.Add(listView_RTC_OM);
                // Adding the section to the grid before the splitter keeps the two in their rows;
                // the splitter is placed in row 1, the fixed 3-pixel row between sections 0 and 2.
                grid_RTC.Children.Add(stackPanel_RTC);
                GridSplitter splitter_RTC_OM = new GridSplitter();
                // The splitter's look and behaviour come from the window resource IPSplitterStyle;
                // the as-cast yields null if that key holds no Style.
                splitter_RTC_OM.Style = this.Resources["IPSplitterStyle"] as Style;
                grid_RTC.Children.Add(splitter_RTC_OM);
                Grid.SetRow(splitter_RTC_OM, 1);
                #endregion

                #region 
                // Second section, initial time setting with parameters 5 to 12. The local
                // variables are reused for new controls; the objects already added stay in the
                // grid because only the references are replaced.
                stackPanel_RTC = new StackPanel();
                // Binding the whole section to the main check box disables its header check box
                // and list together whenever RTC is disabled.
                stackPanel_RTC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_En });
                dockPanel_RTC = new DockPanel();
                dockPanel_RTC.Background = Brushes.LightSteelBlue;
                dockPanel_RTC.LastChildFill = false;
                dockPanel_RTC.DataContext = rtcConfigOb;
                stackPanel_RTC.Children.Add(dockPanel_RTC);
                textBlock_RTC_OM = new TextBlock();
                textBlock_RTC_OM.FontSize = 14;
                textBlock_RTC_OM.Text = "初始时间设置使能：";
                textBlock_RTC_OM.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(textBlock_RTC_OM, Dock.Left);
                dockPanel_RTC.Children.Add(textBlock_RTC_OM);
                // This section's own check box is bound to En1 on rtcConfigOb and has no change
                // handler; it only gates its list through the IsEnabled binding below.
                CheckBox checkBox_RTC_OM_En = new CheckBox();
                DockPanel.SetDock(checkBox_RTC_OM_En, Dock.Left);
                checkBox_RTC_OM_En.Margin = new Thickness(0, 2, 3, 0);
                checkBox_RTC_OM_En.SetBinding(CheckBox.IsCheckedProperty, new Binding("En1"));
                dockPanel_RTC.Children.Add(checkBox_RTC_OM_En);
                listView_RTC_OM = new ListView();
                listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                listView_RTC_OM.FontSize = 12;
                bd_OM = new Binding("ActualHeight");
                bd_OM.Source = stackPanel_RTC;
                bd_OM.Converter = new ModuleConfigHeightConverter();
                bd_OM.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_RTC_OM.SetBinding(ListView.HeightProperty, bd_OM);
                // Indices 5 to 12 are this section's eight parameters; the slices of the sections
                // must not overlap, since a parameter shown twice would have two editors bound to
                // one object.
                listView_RTC_OM.ItemsSource = new GARLATIXOb<IPParameter>() { rtcConfigOb[5], rtcConfigOb[6], rtcConfigOb[7],
                rtcConfigOb[8],rtcConfigOb[9],rtcConfigOb[10],rtcConfigOb[11],rtcConfigOb[12]};
                // The list is enabled only when both the main check box (through the parent panel)
                // and the En1 check box are checked.
                listView_RTC_OM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_OM_En });
                gridView_RTC_OM = new GridView();
                // Column headers here and in later sections use the myHeaderStyle resource, while
                // the first section keeps the default header look.
                gridView_RTC_OM.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn_OM_Name = new GridViewColumn();
                gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                gridViewColumn_OM = new GridViewColumn();
                gridViewColumn_OM.Header = "配置";
                gridViewColumn_OM.Width = 233;
                //模板列
                comboBoxColumn = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxColumn.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                comboBoxColumn.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxColumn.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxColumn.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);
                cellTemplate_ComboBox = new DataTemplate { VisualTree = comboBoxColumn };
                gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                listView_RTC_OM.View = gridView_RTC_OM;
                stackPanel_RTC.Children.Add(listView_RTC_OM);
                grid_RTC.Children.Add(stackPanel_RTC);
                // Row 2 is the star row of weight 7, the largest share, matching this section's
                // eight rows of parameters.
                Grid.SetRow(stackPanel_RTC, 2);
                splitter_RTC_OM = new GridSplitter();
                splitter_RTC_OM.Style = this.Resources["IPSplitterStyle"] as Style;
                grid_RTC.Children.Add(splitter_RTC_OM);
                Grid.SetRow(splitter_RTC_OM, 3);
                #endregion

                #region 
                // Third section, alarm settings bound to En2, with parameters 13, 14, 15 and 17 in
                // one list and 16 in a separate list.
                stackPanel_RTC = new StackPanel();
                stackPanel_RTC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_En });
                dockPanel_RTC = new DockPanel();
                dockPanel_RTC.Background = Brushes.LightSteelBlue;
                dockPanel_RTC.LastChildFill = false;
                dockPanel_RTC.DataContext = rtcConfigOb;
                stackPanel_RTC.Children.Add(dockPanel_RTC);
                textBlock_RTC_OM = new TextBlock();
                textBlock_RTC_OM.FontSize = 14;
                textBlock_RTC_OM.Text = "闹钟使能：";
                textBlock_RTC_OM.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(textBlock_RTC_OM, Dock.Left);
                dockPanel_RTC.Children.Add(textBlock_RTC_OM);
                checkBox_RTC_OM_En = new CheckBox();
                DockPanel.SetDock(checkBox_RTC_OM_En, Dock.Left);
                checkBox_RTC_OM_En.Margin = new Thickness(0, 2, 3, 0);
                // RTCAlarmEnCheckChanged handles both check and uncheck, again including events
                // already marked as handled.
                checkBox_RTC_OM_En.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(RTCAlarmEnCheckChanged), true);
                checkBox_RTC_OM_En.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(RTCAlarmEnCheckChanged), true);
                checkBox_RTC_OM_En.SetBinding(CheckBox.IsCheckedProperty, new Binding("En2"));
                dockPanel_RTC.Children.Add(checkBox_RTC_OM_En);
                // The alarm lists have fixed heights, so they sit in a scroll viewer whose height
                // follows the section; scroll bars appear only when the section is shorter or
                // narrower than the lists.
                ScrollViewer scrollViewer_RTC_OM = new ScrollViewer();
                scrollViewer_RTC_OM.VerticalScrollBarVisibility = ScrollBarVisibility.Auto; //垂直滚动
                scrollViewer_RTC_OM.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;  //水平滚动
                bd_OM = new Binding("ActualHeight");
                bd_OM.Source = stackPanel_RTC;
                bd_OM.Converter = new ModuleConfigHeightConverter();
                bd_OM.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                // HeightProperty is registered once on FrameworkElement, so using it through
                // ListView here sets the scroll viewer's own Height.
                scrollViewer_RTC_OM.SetBinding(ListView.HeightProperty, bd_OM);
                scrollViewer_RTC_OM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_OM_En });
                // This inner stack panel is the scroll viewer's single content and holds the two
                // alarm lists one above the other.
                StackPanel stackpanel_Alarm = new StackPanel();
                listView_RTC_OM = new ListView();
                listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                listView_RTC_OM.FontSize = 12;
                // A fixed 110 px here, and 30 px for the second list, give 140 px of content; when
                // the converted section height is less than that, the scroll viewer scrolls.
                listView_RTC_OM.Height = 110;
                // Index 16 is skipped here on purpose because it is shown in the separate
                // multi-select list below; this list holds four rows.
                listView_RTC_OM.ItemsSource = new GARLATIXOb<IPParameter>() { rtcConfigOb[13], rtcConfigOb[14], rtcConfigOb[15],
                rtcConfigOb[17]};
                gridView_RTC_OM = new GridView();
                gridView_RTC_OM.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn_OM_Name = new GridViewColumn();
                gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                gridViewColumn_OM = new GridViewColumn();
                gridViewColumn_OM.Header = "配置";
                gridViewColumn_OM.Width = 233;
                //模板列
                comboBoxColumn = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxColumn.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                comboBoxColumn.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxColumn.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxColumn.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);
                cellTemplate_ComboBox = new DataTemplate { VisualTree = comboBoxColumn };
                gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                listView_RTC_OM.View = gridView_RTC_OM;
                stackpanel_Alarm.Children.Add(listView_RTC_OM);
                // Second alarm list, a single row whose cell is a MultiSelectComboBox instead of a
                // plain combo box.
                listView_RTC_OM = new ListView();
                listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                listView_RTC_OM.FontSize = 12;
                listView_RTC_OM.Height = 30;
                // Only rtcConfigOb[16] is shown, so this parameter is the one edited through
                // several selected values.
                listView_RTC_OM.ItemsSource = new GARLATIXOb<IPParameter>() {  rtcConfigOb[16]};
                gridView_RTC_OM = new GridView();
                gridView_RTC_OM.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn_OM_Name = new GridViewColumn();
                gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                gridViewColumn_OM = new GridViewColumn();
                gridViewColumn_OM.Header = "配置";
                gridViewColumn_OM.Width = 233;
                //模板列
                FrameworkElementFactory multiSelectComboBox = new FrameworkElementFactory(typeof(MultiSelectComboBox));
                multiSelectComboBox.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                multiSelectComboBox.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                multiSelectComboBox.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                // Two-way bindings carry the selected items back to SelectedValueItems and the
                // text back to Value. No SelectionChanged handler is attached, so this row reaches
                // the model only through these bindings.
                multiSelectComboBox.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay }); //多选项
                multiSelectComboBox.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay }); //单选项
                multiSelectComboBox.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));
                cellTemplate_ComboBox = new DataTemplate { VisualTree = multiSelectComboBox };
                gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                listView_RTC_OM.View = gridView_RTC_OM;
                stackpanel_Alarm.Children.Add(listView_RTC_OM);
                // The scroll viewer is placed inside the section's stack panel, after the header
                // row, so the header stays fixed while the lists scroll.
                scrollViewer_RTC_OM.Content = stackpanel_Alarm;
                stackPanel_RTC.Children.Add(scrollViewer_RTC_OM);
                grid_RTC.Children.Add(stackPanel_RTC);
                Grid.SetRow(stackPanel_RTC, 4);
                splitter_RTC_OM = new GridSplitter();
                splitter_RTC_OM.Style = this.Resources["IPSplitterStyle"] as Style;
                grid_RTC.Children.Add(splitter_RTC_OM);
                Grid.SetRow(splitter_RTC_OM, 5);
                #endregion

                #region 
                // Fourth section, temperature compensation: the main check box gates the section,
                // and the PERBREn check box gates the hex text box and parameter 18.
                stackPanel_RTC = new StackPanel();
                stackPanel_RTC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_En });
                dockPanel_RTC = new DockPanel();
                dockPanel_RTC.Background = Brushes.LightSteelBlue;
                dockPanel_RTC.LastChildFill = false;
                dockPanel_RTC.DataContext = rtcConfigOb;
                stackPanel_RTC.Children.Add(dockPanel_RTC);
                // Right-docked children are added before the left-docked ones. In a DockPanel,
                // right-docked items stack inward from the right edge in the order they are added,
                // so the text box sits at the far right and its label just to its left.
                TextBox textBox_COMPEN = new TextBox();
                textBox_COMPEN.Style = this.Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(textBox_COMPEN, Dock.Right);
                dockPanel_RTC.Children.Add(textBox_COMPEN);
                // Upper-case casing turns typed letters into capitals as they are entered, so a
                // value typed as 1a is stored as 1A.
                textBox_COMPEN.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox_COMPEN.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // The path uses an indexer, binding to element 0 of the StrList property on
                // rtcConfigOb, which the header's DataContext supplies.
                textBox_COMPEN.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));
                // Background and tooltip both come from the text box's own Text through one-way
                // bindings, so every edit recolours the box and changes its tooltip at once
                // through the two converters.
                Binding bd3 = new Binding("Text") { Source = textBox_COMPEN, Mode = BindingMode.OneWay };
                bd3.Converter = new M010RTCCOMPENBackgroundBindingConverter();
                textBox_COMPEN.SetBinding(Control.BackgroundProperty, bd3);
                Binding bd4 = new Binding("Text") { Source = textBox_COMPEN, Mode = BindingMode.OneWay };
                bd4.Converter = new M010RTCCOMPENToolTipBindingConverter();
                textBox_COMPEN.SetBinding(ListView.ToolTipProperty, bd4);
                TextBlock textBlock_Help = new TextBlock();
                textBlock_Help.FontSize = 12;
                textBlock_Help.Text = "补偿值(0x)：";
                textBlock_Help.Margin = new Thickness(0, 2, 0, 0);
                // Docked right after the text box, the label ends up to the left of it, with no
                // gap between label and box.
                DockPanel.SetDock(textBlock_Help, Dock.Right);
                dockPanel_RTC.Children.Add(textBlock_Help);
                textBlock_RTC_OM = new TextBlock();
                textBlock_RTC_OM.FontSize = 14;
                textBlock_RTC_OM.Text = "补偿使能：";
                textBlock_RTC_OM.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(textBlock_RTC_OM, Dock.Left);
                dockPanel_RTC.Children.Add(textBlock_RTC_OM);
                // LastChildFill is false on the header, so this last-added check box keeps its
                // natural size instead of stretching across the remaining width.
                CheckBox checkBox_COMPEN = new CheckBox();
                DockPanel.SetDock(checkBox_COMPEN, Dock.Left);
                checkBox_COMPEN.Margin = new Thickness(0, 2, 3, 0);
                checkBox_COMPEN.SetBinding(CheckBox.IsCheckedProperty, new Binding("PERBREn"));
                // The text box's IsEnabled follows PERBREn's check box, while the parent panel
                // still follows the main check box, so both must be checked before the value can
                // be edited.
                textBox_COMPEN.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_COMPEN });
                dockPanel_RTC.Children.Add(checkBox_COMPEN);
                listView_RTC_OM = new ListView();
                listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                listView_RTC_OM.FontSize = 12;
                bd_OM = new Binding("ActualHeight");
                bd_OM.Source = stackPanel_RTC;
                bd_OM.Converter = new ModuleConfigHeightConverter();
                bd_OM.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_RTC_OM.SetBinding(ListView.HeightProperty, bd_OM);
                // Parameter 18 is the only row of this list; the sections together cover indices 0
                // to 18 of rtcConfigOb.
                listView_RTC_OM.ItemsSource = new GARLATIXOb<IPParameter>() { rtcConfigOb[18] };
                // The list and the hex text box are both bound to checkBox_COMPEN, so they are
                // enabled and disabled together.
                listView_RTC_OM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_COMPEN });
                gridView_RTC_OM = new GridView();
                gridView_RTC_OM.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn_OM_Name = new GridViewColumn();
                gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                gridViewColumn_OM = new GridViewColumn();
                gridViewColumn_OM.Header = "配置";
                gridViewColumn_OM.Width = 233;
                //模板列
                comboBoxColumn = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxColumn.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                comboBoxColumn.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxColumn.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxColumn.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);
                cellTemplate_ComboBox = new DataTemplate { VisualTree = comboBoxColumn };
                gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                listView_RTC_OM.View = gridView_RTC_OM;
                stackPanel_RTC.Children.Add(listView_RTC_OM);
                grid_RTC.Children.Add(stackPanel_RTC);
                // Row 6 has star weight 3, the smallest share, as this section has one parameter
                // row plus its header.
                Grid.SetRow(stackPanel_RTC, 6);
                #endregion

                // Intrusion detection is added only for these four part strings, which must match
                // the row test above that added rows 7 and 8.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    // RegisterName throws when a name is already registered in the window's name
                    // scope, and this method can run many times. Unregistering first clears names
                    // left from an earlier build; on the first build UnregisterName itself throws
                    // because the names do not exist yet, and the empty catch ignores that.
                    try
                    {
                        UnregisterName("dockPanel_RTCIntru");
                        UnregisterName("listView_RTCIntru");
                    }
                    catch
                    {

                    }
                    // This splitter goes into row 7, which exists only when the footprint test
                    // above added it.
                    GridSplitter splitter_RTC_Intru = new GridSplitter();
                    splitter_RTC_Intru.Style = this.Resources["IPSplitterStyle"] as Style;
                    grid_RTC.Children.Add(splitter_RTC_Intru);
                    Grid.SetRow(splitter_RTC_Intru, 7);
                    #region 入侵检测配置
                    //入侵检测配置
                    stackPanel_RTC = new StackPanel();
                    // Like the other sections, intrusion is gated as a whole by the main RTC check
                    // box.
                    stackPanel_RTC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_En });
                    dockPanel_RTC = new DockPanel();
                    // Registering the header panel and the list under fixed names lets code
                    // outside this method find them with FindName after the panel is built.
                    RegisterName("dockPanel_RTCIntru", dockPanel_RTC);//注册组件名称
                    dockPanel_RTC.Background = Brushes.LightSteelBlue;
                    dockPanel_RTC.LastChildFill = false;
                    // The header's DataContext is the ipConfigObList entry named "RTCIntru_" plus
                    // the unit currently in rtcConfigOb[19]; a Value of 1 would select
                    // "RTCIntru_1". First requires such an entry and throws
                    // InvalidOperationException when none exists.
                    dockPanel_RTC.DataContext = ipConfigObList.Where(ip => ip.Name == "RTCIntru_" + rtcConfigOb[19].Value).First();
                    stackPanel_RTC.Children.Add(dockPanel_RTC);
                    TextBlock textBlock_RTCIntru_OM = new TextBlock();
                    textBlock_RTCIntru_OM.FontSize = 14;
                    textBlock_RTCIntru_OM.Text = "入侵检测单元：";
                    textBlock_RTCIntru_OM.Margin = new Thickness(3, 0, 3, 0);
                    DockPanel.SetDock(textBlock_RTCIntru_OM, Dock.Left);
                    dockPanel_RTC.Children.Add(textBlock_RTCIntru_OM);
                    // This combo box picks the intrusion unit; at 44 px wide it is meant for short
                    // values.
                    ComboBox comboBox_RTCIntru = new ComboBox();
                    comboBox_RTCIntru.FontSize = 12;
                    comboBox_RTCIntru.Width = 44;
                    comboBox_RTCIntru.Margin = new Thickness(3, 0, 3, 0);
                    DockPanel.SetDock(comboBox_RTCIntru, Dock.Left);
                    // Its own DataContext overrides the header's, so it binds to rtcConfigOb[19]
                    // while its neighbours bind to the selected intrusion entry.
                    comboBox_RTCIntru.DataContext = rtcConfigOb[19];
                    comboBox_RTCIntru.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                    comboBox_RTCIntru.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                    // SelectedItem, unlike the Text bindings used elsewhere, needs Value to equal
                    // one of the ValueItems entries for a selection to show.
                    comboBox_RTCIntru.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
                    comboBox_RTCIntru.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);
                    dockPanel_RTC.Children.Add(comboBox_RTCIntru);
                    textBlock_RTC_OM = new TextBlock();
                    textBlock_RTC_OM.FontSize = 14;
                    textBlock_RTC_OM.Text = "使能：";
                    textBlock_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                    DockPanel.SetDock(textBlock_RTC_OM, Dock.Left);
                    dockPanel_RTC.Children.Add(textBlock_RTC_OM);
                    checkBox_RTC_OM_En = new CheckBox();
                    DockPanel.SetDock(checkBox_RTC_OM_En, Dock.Left);
                    checkBox_RTC_OM_En.Margin = new Thickness(0, 2, 3, 0);
                    // The unit's enable box binds En on the selected intrusion entry, not on
                    // rtcConfigOb, and calls RTCIntruEnCheckChanged for both check and uncheck.
                    checkBox_RTC_OM_En.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(RTCIntruEnCheckChanged), true);
                    checkBox_RTC_OM_En.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(RTCIntruEnCheckChanged), true);
                    checkBox_RTC_OM_En.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                    dockPanel_RTC.Children.Add(checkBox_RTC_OM_En);
                    listView_RTC_OM = new ListView();
                    // The list gets the second registered name, under which code outside this
                    // method can find it later.
                    RegisterName("listView_RTCIntru", listView_RTC_OM);
                    listView_RTC_OM.Margin = new Thickness(0, 0, 0, 0);
                    listView_RTC_OM.FontSize = 12;
                    bd_OM = new Binding("ActualHeight");
                    bd_OM.Source = stackPanel_RTC;
                    // Unlike the other sections, this converter is built with the argument 30.
                    bd_OM.Converter = new ModuleConfigHeightConverter(30);
                    bd_OM.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    listView_RTC_OM.SetBinding(ListView.HeightProperty, bd_OM);
                    // The selected intrusion entry is itself the item source, so it must be an
                    // enumerable of row items; the same lookup as for the header is repeated here.
                    listView_RTC_OM.ItemsSource = ipConfigObList.Where(ip => ip.Name == "RTCIntru_" + rtcConfigOb[19].Value).First();
                    listView_RTC_OM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_RTC_OM_En });
                    gridView_RTC_OM = new GridView();
                    gridView_RTC_OM.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                    gridViewColumn_OM_Name = new GridViewColumn();
                    gridViewColumn_OM_Name.Header = "名称"; gridViewColumn_OM_Name.Width = 200;
                    gridViewColumn_OM_Name.DisplayMemberBinding = new Binding("Name");
                    gridView_RTC_OM.Columns.Add(gridViewColumn_OM_Name);
                    gridViewColumn_OM = new GridViewColumn();
                    gridViewColumn_OM.Header = "配置";
                    gridViewColumn_OM.Width = 233;
                    //模板列
                    comboBoxColumn = new FrameworkElementFactory(typeof(ComboBox));
                    comboBoxColumn.SetValue(ComboBox.WidthProperty, Convert.ToDouble(220));
                    comboBoxColumn.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                    comboBoxColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                    // Cells in the intrusion list also bind the value through SelectedItem, so
                    // each row's Value must be one of its ValueItems to appear selected.
                    comboBoxColumn.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
                    comboBoxColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                    comboBoxColumn.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(RTCConfigSelectionChanged), true);
                    cellTemplate_ComboBox = new DataTemplate { VisualTree = comboBoxColumn };
                    gridViewColumn_OM.CellTemplate = cellTemplate_ComboBox;
                    gridView_RTC_OM.Columns.Add(gridViewColumn_OM);
                    listView_RTC_OM.View = gridView_RTC_OM;
                    stackPanel_RTC.Children.Add(listView_RTC_OM);
                    grid_RTC.Children.Add(stackPanel_RTC);
                    // Row 8 is the last star row, of weight 5, added only for these footprints;
                    // the stars then total 25 and splitters take 12 px.
                    Grid.SetRow(stackPanel_RTC, 8);
                    #endregion
                }
                // The grid is attached to the module panel only after every section is in place,
                // and only inside the footprint test, so non-matching footprints end with the
                // panel cleared.
                stackPanel_ModuleConfig.Children.Add(grid_RTC);
            }
        }

       
    }
}
