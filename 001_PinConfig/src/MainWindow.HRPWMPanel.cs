/*
 * Builds the HRPWM settings panel in code and puts it into stackPanel_ModuleConfig, but only when
 * the selected footprint's name contains "HC32F334"; for other footprints the panel is just
 * cleared. The grid has three resizable areas. The top area shows global parameters from
 * hrpwmConfigOb, the middle "Cnt" area shows hrpwm1ConfigOb, and the bottom "CH" area shows
 * hrpwm1AConfigOb. Each group of parameters is copied by index into a fresh GARLATIXOb and passed
 * to one of the AddComboBoxListView, AddMultiSelectComboBoxListView or AddTextBoxListView helpers.
 * Every list's columns follow the widths of the first list. Key elements are registered by name in
 * the window's name scope, so each rebuild must unregister those names before registering them
 * again.
 */
using NPOI.HSSF.Util;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the whole panel on every call rather than updating it in place.
        /// selectedFootPrint must be non-null, because its Name is read before anything else. The
        /// index ranges used below must exist in hrpwmConfigOb (up to 33), hrpwm1ConfigOb (up to
        /// 140) and hrpwm1AConfigOb (up to 42), or the indexers will throw.
        /// </summary>
        void ShowHRPWMConfig()
        {
            // Clearing first stops repeated calls from stacking grids. It also means a
            // non-matching footprint ends up with an empty panel.
            stackPanel_ModuleConfig.Children.Clear();
            // string.Contains is an ordinal, case-sensitive match, so a name holding "hc32f334" in
            // lower case does not build the panel.
            if (selectedFootPrint.Name.Contains("HC32F334"))
            {

                // These values are written before the combo boxes below bind to entries 32 and 33,
                // so every rebuild opens with these selections. The Cnt and CH areas are bound to
                // hrpwm1ConfigOb and hrpwm1AConfigOb.
                hrpwmConfigOb[31].Value = "1";
                hrpwmConfigOb[32].Value = "HRPWM_1";
                hrpwmConfigOb[33].Value = "A";

                // RegisterName throws when a name is already in the scope, so names left from the
                // last build must be removed first. On the first call nothing is registered yet.
                // UnregisterName then throws on the first name, and the empty catch swallows it.
                // Because one exception ends the whole block, the names below must be registered
                // all together or not at all; a partly built panel would leave names that are
                // never removed.
                try
                {
                    this.UnregisterName("listView_hrpwmEE");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("stackPanel_HrpwmCnt");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("stackPanel_HrpwmCntScroll");
                    this.UnregisterName("listView_hrpwmCM0");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCMPER");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCM2To24");
                    this.UnregisterName("listView_hrpwmCMSASrc");
                    this.UnregisterName("listView_hrpwmCMDTEn");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCMDTUD");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCM29To58");
                    this.UnregisterName("listView_hrpwmCMGBFSrc");
                    this.UnregisterName("listView_hrpwmCM60To77");
                    this.UnregisterName("listView_hrpwmCMHWStartClr");
                    this.UnregisterName("listView_hrpwmCMEE");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCMEEOffsetWinValue");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmCM112To128");
                    this.UnregisterName("listView_hrpwmPH");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("stackPanel_HrpwmCh");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("stackPanel_HrpwmChScroll");
                    this.UnregisterName("listView_hrpwmCh0");    // 注意同样的name只能对当前的深复制体注册一次
                    this.UnregisterName("listView_hrpwmChHWCap");
                    this.UnregisterName("listView_hrpwmChCmp");
                }
                catch { }

                // The grid's height follows the ActualHeight of stackPanel_ModuleConfig through a
                // ModuleConfigHeightConverter built with no argument. The scroll areas below size
                // themselves from their own parent panels in the same way.
                Grid configGrid = new Grid();
                configGrid.Margin = new Thickness(3);
                Binding bindingHRPWMConfigGridHeight = new Binding("ActualHeight");
                bindingHRPWMConfigGridHeight.Source = stackPanel_ModuleConfig;
                bindingHRPWMConfigGridHeight.Converter = new ModuleConfigHeightConverter();
                bindingHRPWMConfigGridHeight.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                configGrid.SetBinding(Grid.HeightProperty, bindingHRPWMConfigGridHeight);
                // The two 3-pixel rows hold the splitters, and the star rows share what is left in
                // the ratio 3:4:3. For example, a grid 1006 px high leaves 1000 px, which gives
                // 300, 400 and 300 px to the top, Cnt and CH areas.
                configGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
                configGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Pixel) });
                configGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
                configGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Pixel) });
                configGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });

                StackPanel configGlobalStackPanel = new StackPanel();
                // This list shows only entry 31. Its GridView columns act as the width source for
                // every other list in the panel.
                ListView moduleConfigListView = AddComboBoxListView(50, new GARLATIXOb<IPParameter> { hrpwmConfigOb[31] }, true);

                // The cast and column indexes require the helper to return a ListView whose View
                // is a GridView with at least three columns; otherwise an InvalidCastException or
                // ArgumentOutOfRangeException ends the build. The same three binding objects are
                // handed to every later helper call, so dragging a column in the top list resizes
                // that column in all lists.
                BindingBase bindingModuleConfigListView0Width = new Binding() { Path = new PropertyPath("ActualWidth"), Source = ((GridView)moduleConfigListView.View).Columns[0] };
                BindingBase bindingModuleConfigListView1Width = new Binding() { Path = new PropertyPath("ActualWidth"), Source = ((GridView)moduleConfigListView.View).Columns[1] };
                BindingBase bindingModuleConfigListView2Width = new Binding() { Path = new PropertyPath("ActualWidth"), Source = ((GridView)moduleConfigListView.View).Columns[2] };

                moduleConfigListView.Background = Brushes.LightSteelBlue;
                configGlobalStackPanel.Children.Add(moduleConfigListView);
                ScrollViewer eeConfigSV = new ScrollViewer();
                eeConfigSV.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                eeConfigSV.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                Binding bindingeeConfigSVHeight = new Binding("ActualHeight");
                bindingeeConfigSVHeight.Source = configGlobalStackPanel;
                // This scroll viewer sits inside configGlobalStackPanel and takes its height from
                // that panel's ActualHeight, through a converter given 60 - 8 = 52.
                bindingeeConfigSVHeight.Converter = new ModuleConfigHeightConverter(60 - 8);
                bindingeeConfigSVHeight.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                eeConfigSV.SetBinding(Grid.HeightProperty, bindingeeConfigSVHeight);
                StackPanel configStackPanel = new StackPanel();
                // Unlike the sliced groups below, this list receives the whole hrpwmEE1ConfigOb
                // collection. It is registered as listView_hrpwmEE so other code in the window can
                // find it by name.
                ListView eeListView = AddComboBoxListView(188, hrpwmEE1ConfigOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width, bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmEE", eeListView);
                configStackPanel.Children.Add(eeListView);
                // Each group gets a new GARLATIXOb, so no two lists share an item source. The loop
                // bounds select consecutive entries: here indexes 0 to 4, then 5 to 10, 11, 12 to
                // 16, 17 to 18, 19, 20 to 24, 25 to 29 and 30. Together these cover entries 0 to
                // 30 in order, and entries 31 to 33 are used separately.
                GARLATIXOb<IPParameter> tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 0; i < 5; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                // The first argument is given as an expression: 6 * 24 + 2 = 146. Later calls pass
                // 162, 2 * 12 = 24, 4 * 34 = 136, 2 * 24 = 48 and 6 * 19 = 114.
                configStackPanel.Children.Add(AddMultiSelectComboBoxListView(6 * 24 + 2, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 5; i < 11; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddComboBoxListView(162, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                // A loop from 11 to below 12 adds exactly one entry. The same single-entry form
                // appears for indexes 19 and 30.
                for (int i = 11; i < 12; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                // AddTextBoxListView takes an extra integer (here 2, later 4 and 6) between the
                // items and the width bindings; the other two helpers have no such parameter.
                configStackPanel.Children.Add(AddTextBoxListView(2 * 12, tempOb, 2,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 12; i < 17; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddComboBoxListView(4 * 34, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 17; i < 19; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddTextBoxListView(2 * 24, tempOb, 4,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 19; i < 20; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddMultiSelectComboBoxListView(31, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 20; i < 25; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddComboBoxListView(4 * 34, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 25; i < 30; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddTextBoxListView(6 * 19, tempOb, 6,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 30; i < 31; i++)
                {
                    tempOb.Add(hrpwmConfigOb[i]);
                }
                configStackPanel.Children.Add(AddComboBoxListView(30, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width));

                eeConfigSV.Content = configStackPanel;
                // configGlobalStackPanel gets no Grid.SetRow call, so it stays in the default row
                // 0, above the first splitter.
                configGlobalStackPanel.Children.Add(eeConfigSV);
                configGrid.Children.Add(configGlobalStackPanel);
                GridSplitter gs0 = new GridSplitter();
                // The as cast gives null when the IPSplitterStyle resource is missing or is not a
                // Style, and the splitter then keeps its default look.
                gs0.Style = this.Resources["IPSplitterStyle"] as Style;
                configGrid.Children.Add(gs0);
                Grid.SetRow(gs0, 1);

                // Setting DataContext to hrpwm1ConfigOb lets every binding in this area without
                // its own Source, such as the "En" binding on the checkbox, resolve against that
                // collection.
                StackPanel cntStackPanel = new StackPanel();
                this.RegisterName("stackPanel_HrpwmCnt", cntStackPanel);
                cntStackPanel.DataContext = hrpwm1ConfigOb;
                DockPanel cntDockPanel = new DockPanel();
                cntDockPanel.Background = Brushes.LightSteelBlue;
                cntDockPanel.LastChildFill = false;
                cntStackPanel.Children.Add(cntDockPanel);
                TextBlock cntTextBlock = new TextBlock();
                cntTextBlock.FontSize = 16;
                cntTextBlock.Text = "Cnt";
                cntTextBlock.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cntTextBlock, Dock.Left);
                cntDockPanel.Children.Add(cntTextBlock);
                ComboBox cntModuleNameCBB = new ComboBox();
                cntModuleNameCBB.FontSize = 12;
                cntModuleNameCBB.Width = 90;
                cntModuleNameCBB.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cntModuleNameCBB, Dock.Left);
                // An explicit DataContext overrides the inherited hrpwm1ConfigOb. The combo box's
                // Name, item list and shown text therefore come from hrpwmConfigOb[32] and not
                // from the Cnt collection.
                cntModuleNameCBB.DataContext = hrpwmConfigOb[32];
                cntModuleNameCBB.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                cntModuleNameCBB.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cntModuleNameCBB.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // Passing true as handledEventsToo makes HRPWMConfigSelectionChanged run even when
                // another handler has already marked the selection change as handled.
                cntModuleNameCBB.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(HRPWMConfigSelectionChanged), true);
                cntDockPanel.Children.Add(cntModuleNameCBB);

                TextBlock cntEnTextBlock = new TextBlock();
                cntEnTextBlock.FontSize = 14;
                cntEnTextBlock.Text = "使能：";
                cntEnTextBlock.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(cntEnTextBlock, Dock.Left);
                cntDockPanel.Children.Add(cntEnTextBlock);
                CheckBox cntEnCheckBox = new CheckBox();
                DockPanel.SetDock(cntEnCheckBox, Dock.Left);
                cntEnCheckBox.Margin = new Thickness(0, 2, 3, 0);
                // Checked and Unchecked both go to the same handler, so it runs on every state
                // change. It must read the new state from the checkbox itself.
                cntEnCheckBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(HRPWMCMEnCheckChanged), true);
                cntEnCheckBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(HRPWMCMEnCheckChanged), true);
                // Two-way state: IsChecked is bound to the En property of hrpwm1ConfigOb, which
                // comes from the inherited DataContext.
                cntEnCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                cntDockPanel.Children.Add(cntEnCheckBox);

                ScrollViewer cntSV = new ScrollViewer();
                cntSV.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                cntSV.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                // The whole Cnt scroll area is enabled only while the Cnt checkbox is ticked. An
                // unchecked or null IsChecked disables it.
                cntSV.SetBinding(ScrollViewer.IsEnabledProperty, new Binding("IsChecked") { Source = cntEnCheckBox });
                bindingeeConfigSVHeight = new Binding("ActualHeight");
                bindingeeConfigSVHeight.Source = cntStackPanel;
                // The converter argument here is 35 - 12 = 23, and the base is the ActualHeight of
                // cntStackPanel, which holds both the header and this scroll viewer.
                bindingeeConfigSVHeight.Converter = new ModuleConfigHeightConverter(35 - 12);
                bindingeeConfigSVHeight.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                cntSV.SetBinding(Grid.HeightProperty, bindingeeConfigSVHeight);
                StackPanel cntScrollStackPanel = new StackPanel();
                this.RegisterName("stackPanel_HrpwmCntScroll", cntScrollStackPanel);
                tempOb = new GARLATIXOb<IPParameter>();
                // The Cnt lists slice hrpwm1ConfigOb by index. The names registered below echo the
                // ranges: CM2To24 is indexes 2 to 24, CM29To58 is 29 to 58, CM60To77 is 60 to 77
                // and CM112To128 is 112 to 128.
                for (int i = 0; i < 1; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(1 * 27, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCM0", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 1; i < 2; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                // Entries 133 to 139 are added after entry 1, so this eight-row list shows them in
                // that order and not in index order. Its first argument is 10 * 18 = 180.
                for (int i = 133; i < 140; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddTextBoxListView(10 * 18, tempOb, 6,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMPER", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                // Indexes 2 to 24 give 23 entries, shown in one combo-box list with 608 as its
                // first argument.
                for (int i = 2; i < 25; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(608, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCM2To24", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 25; i < 26; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddMultiSelectComboBoxListView(31, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMSASrc", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 26; i < 27; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(27, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMDTEn", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 27; i < 29; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddTextBoxListView(2 * 24, tempOb, 6,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMDTUD", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 29; i < 59; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                // Entry 140 is added after entries 29 to 58, so this list holds 31 items, and the
                // extra one is shown last even though the registered name mentions only 29 to 58.
                for (int i = 140; i < 141; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(818, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCM29To58", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 59; i < 60; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddMultiSelectComboBoxListView(31, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMGBFSrc", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 60; i < 78; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(478, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCM60To77", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 78; i < 80; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddMultiSelectComboBoxListView(62, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMHWStartClr", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 80; i < 83; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                // Indexes 80 to 82 form a three-entry combo-box list. Its first argument is 7 * 12
                // = 84.
                eeListView = AddComboBoxListView(7 * 12, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMEE", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                // Indexes 110 to 111 follow straight after 80 to 82 in the layout, and are shown
                // as text-box rows.
                for (int i = 110; i < 112; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddTextBoxListView(2 * 24, tempOb, 6,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCMEEOffsetWinValue", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 112; i < 129; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(452, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmCM112To128", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                // Indexes 129 to 132 make up the last Cnt list, registered as listView_hrpwmPH.
                for (int i = 129; i < 133; i++)
                {
                    tempOb.Add(hrpwm1ConfigOb[i]);
                }
                eeListView = AddComboBoxListView(110, tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmPH", eeListView);
                cntScrollStackPanel.Children.Add(eeListView);
                // Once every Cnt list is added, the scroll content goes under the header and the
                // area is placed in grid row 2. The second splitter then takes row 3.
                cntSV.Content = cntScrollStackPanel;
                cntStackPanel.Children.Add(cntSV);
                configGrid.Children.Add(cntStackPanel);
                Grid.SetRow(cntStackPanel, 2);
                GridSplitter gs2 = new GridSplitter();
                gs2.Style = this.Resources["IPSplitterStyle"] as Style;
                configGrid.Children.Add(gs2);
                Grid.SetRow(gs2, 3);

                // The CH area binds to hrpwm1AConfigOb. Its IsEnabled is tied to the Cnt checkbox,
                // so clearing Cnt disables the whole CH area, whatever the CH checkbox shows.
                StackPanel chStackPanel = new StackPanel();
                this.RegisterName("stackPanel_HrpwmCh", chStackPanel);
                chStackPanel.DataContext = hrpwm1AConfigOb;
                chStackPanel.SetBinding(ScrollViewer.IsEnabledProperty, new Binding("IsChecked") { Source = cntEnCheckBox });
                DockPanel chDockPanel = new DockPanel();
                chDockPanel.Background = Brushes.LightSteelBlue;
                chDockPanel.LastChildFill = false;
                chStackPanel.Children.Add(chDockPanel);
                TextBlock chTextBlock = new TextBlock();
                chDockPanel.Children.Add(chTextBlock);
                chTextBlock.FontSize = 16;
                chTextBlock.Text = "CH";
                chTextBlock.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(chTextBlock, Dock.Left);
                ComboBox chComboBox = new ComboBox();
                chDockPanel.Children.Add(chComboBox);
                chComboBox.FontSize = 12;
                chComboBox.Width = 38;
                chComboBox.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(chComboBox, Dock.Left);
                // As with the Cnt combo box, this one takes its Name, items and text from
                // hrpwmConfigOb[33] and not from the inherited hrpwm1AConfigOb. Its selection
                // changes go to the same HRPWMConfigSelectionChanged handler.
                chComboBox.DataContext = hrpwmConfigOb[33];
                chComboBox.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                chComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                chComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                chComboBox.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(HRPWMConfigSelectionChanged), true);
                TextBlock chEnTextBlock = new TextBlock();
                chDockPanel.Children.Add(chEnTextBlock);
                chEnTextBlock.FontSize = 14;
                chEnTextBlock.Text = "使能：";
                chEnTextBlock.Margin = new Thickness(26, 0, 0, 0);
                DockPanel.SetDock(chEnTextBlock, Dock.Left);
                // Only an En binding to hrpwm1AConfigOb is set here; no Checked or Unchecked
                // handler is attached, unlike the Cnt checkbox.
                CheckBox chEnCheckBox = new CheckBox();
                DockPanel.SetDock(chEnCheckBox, Dock.Left);
                chDockPanel.Children.Add(chEnCheckBox);
                chEnCheckBox.Margin = new Thickness(0, 2, 3, 0);
                chEnCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));

                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 0; i < 1; i++)
                {
                    tempOb.Add(hrpwm1AConfigOb[i]);
                }
                eeListView = AddComboBoxListView(27,
                    tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                eeListView.Background = Brushes.LightSteelBlue;
                // The entry-0 list sits outside the scroll viewer, next to the header, but it is
                // still disabled when the CH checkbox is cleared.
                eeListView.SetBinding(ScrollViewer.IsEnabledProperty, new Binding("IsChecked") { Source = chEnCheckBox });
                this.RegisterName("listView_hrpwmCh0", eeListView);
                chStackPanel.Children.Add(eeListView);
                ScrollViewer chSV = new ScrollViewer();
                chSV.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                chSV.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                chSV.SetBinding(ScrollViewer.IsEnabledProperty, new Binding("IsChecked") { Source = chEnCheckBox });
                bindingeeConfigSVHeight = new Binding("ActualHeight");
                bindingeeConfigSVHeight.Source = chStackPanel;
                // The CH scroll height comes from chStackPanel's ActualHeight through a converter
                // given 50.
                bindingeeConfigSVHeight.Converter = new ModuleConfigHeightConverter(50);
                bindingeeConfigSVHeight.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                chSV.SetBinding(Grid.HeightProperty, bindingeeConfigSVHeight);
                StackPanel chScrollStackPanel = new StackPanel();
                this.RegisterName("stackPanel_HrpwmChScroll", chScrollStackPanel);
                tempOb = new GARLATIXOb<IPParameter>();
                for (int i = 1; i < 2; i++)
                {
                    tempOb.Add(hrpwm1AConfigOb[i]);
                }
                eeListView = AddMultiSelectComboBoxListView(31,
                    tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmChHWCap", eeListView);
                chScrollStackPanel.Children.Add(eeListView);
                tempOb = new GARLATIXOb<IPParameter>();
                // Indexes 2 to 42 give 41 entries in a single list, whose first argument is 6 * 30
                // * 6 = 1080.
                for (int i = 2; i < 43; i++)
                {
                    tempOb.Add(hrpwm1AConfigOb[i]);
                }
                eeListView = AddComboBoxListView(6 * 30 * 6,
                    tempOb,
                    bindingModuleConfigListView0Width, bindingModuleConfigListView1Width,
                    bindingModuleConfigListView2Width);
                this.RegisterName("listView_hrpwmChCmp", eeListView);
                chScrollStackPanel.Children.Add(eeListView);


                chSV.Content = chScrollStackPanel;

                chStackPanel.Children.Add(chSV);
                configGrid.Children.Add(chStackPanel);
                // Row 4 is the bottom star row, which receives three tenths of the space left
                // after the splitter rows.
                Grid.SetRow(chStackPanel, 4);

                // The finished grid is added only after every name is registered. An exception
                // thrown partway through leaves the panel empty, but the names registered so far
                // stay in the scope for the next call to unregister.
                stackPanel_ModuleConfig.Children.Add(configGrid);
            }
        }
    }
}
