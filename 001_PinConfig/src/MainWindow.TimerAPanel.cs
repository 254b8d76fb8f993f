/*
 * Builds the Timer A configuration panel in code and puts it into stackPanel_ModuleConfig,
 * replacing whatever that panel held before. ShowTimerAConfig checks the selected footprint's name
 * against a fixed set of part families; only a match builds anything, and the family decides which
 * parameters appear and how tall each list is. The upper grid row holds counter settings bound to
 * timerAConfigOb and timerACnt1ConfigOb, the lower row holds compare settings bound to
 * timerACmp11ConfigOb, and a GridSplitter sits between them. Controls are named through
 * RegisterName, so those names are unregistered before each rebuild. Edits return through WPF
 * bindings to the parameter objects, and selection and check changes also reach
 * TimerAConfigSelectionChanged, TimerACntEnCheckChanged and TimerACmpEnCheckChanged.
 */
using System;
using System.IO;
using System.Security.Policy;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using PinConfig;
using static System.Net.Mime.MediaTypeNames;
using Application = System.Windows.Application;
using DataFormats = System.Windows.DataFormats;
using DragEventArgs = System.Windows.DragEventArgs;
using Image = System.Windows.Controls.Image;
using Path = System.IO.Path;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the whole Timer A panel on every call. It creates new controls instead of
        /// reusing earlier ones, so values shown after a rebuild come only from the bound config
        /// objects.
        /// </summary>
        private void ShowTimerAConfig()
        {
            // Clearing first removes the previous module's controls. For a footprint that matches
            // none of the names below, the panel stays empty and nothing else in the method runs,
            // not even the resets of the unit and channel values.
            stackPanel_ModuleConfig.Children.Clear();

            // The non-short-circuit | evaluates every Contains call, with the same result as ||.
            // Contains is case-sensitive. These ten family names are the union of the groups
            // tested later. As long as a name holds only one family string, each matching part
            // takes exactly one of the later height and item branches.
            if (selectedFootPrint.Name.Contains("HC32F460") | selectedFootPrint.Name.Contains("HC32F4A0") | selectedFootPrint.Name.Contains("HC32F448")
                   | selectedFootPrint.Name.Contains("HC32M441") | selectedFootPrint.Name.Contains("HC32F4A2") | selectedFootPrint.Name.Contains("HC32F467")
                    | selectedFootPrint.Name.Contains("HC32A460") | selectedFootPrint.Name.Contains("HC32A4A0") | selectedFootPrint.Name.Contains("HC32A448")
                  | selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Resets the unit value, which the Cnt header combo shows, to TMRA_1 on every
                // rebuild, so an earlier choice is not carried into a fresh panel. It is set
                // before the combo exists, so the combo's Text binding starts from this value.
                timerAConfigOb[2].Value = "TMRA_1";
                // Index 15 of the counter config becomes the DataContext of the compare channel
                // combo (comboBox_TimerACmpCh) further down. Setting it to 1 here means the
                // compare section always opens on the first channel.
                timerACnt1ConfigOb[15].Value = "1";

                // 清除已注册的名称
                try
                {
                    // UnregisterName throws for a name that is not currently registered, which is
                    // why these calls sit inside a try with an empty catch. RegisterName further
                    // down throws for a name that is still registered, so this block must run
                    // before any of those calls. The two sets of names must stay in step: each
                    // RegisterName below has a matching entry here.
                    this.UnregisterName("dockPanel_TimerACnt");
                    this.UnregisterName("listView_TimerACnt");
                    this.UnregisterName("stackPanel_timeACnt");
                    this.UnregisterName("listView_TimerACntSW");
                    this.UnregisterName("listView_TimerACntHW");
                    this.UnregisterName("listView_TimerACntRestPara");
                    this.UnregisterName("listView_TimerACntHWStartStopZero");

                    // Compare-section names, matching the second group of RegisterName calls made
                    // after the splitter.
                    this.UnregisterName("dockPanel_TimerACmp");
                    this.UnregisterName("comboBox_TimerACmpCh");
                    this.UnregisterName("listView_TimerACmpFunc");
                    this.UnregisterName("stackPanel_timeACmp");
                    this.UnregisterName("listView_TimerACmpOUT");
                    this.UnregisterName("listView_TimerACmpINHw");
                    this.UnregisterName("listView_TimerACmpINFlt");
                    this.UnregisterName("listView_TimerACmpRestPara");
                }
                catch { }

                #region Timer定时器功能配置
                // Root of the panel. Its Height follows stackPanel_ModuleConfig's ActualHeight
                // through ModuleConfigHeightConverter with the default constructor, so the panel
                // resizes along with the area that hosts it.
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                Binding height_binding = new Binding("ActualHeight");
                height_binding.Source = stackPanel_ModuleConfig;
                height_binding.Converter = new ModuleConfigHeightConverter();
                height_binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(FrameworkElement.HeightProperty, height_binding);
                // The rows split 4:3 after the fixed 3-pixel splitter row. With a grid height of
                // 703, the remaining 700 gives row 0 400 and row 2 300. Dragging the GridSplitter
                // in row 1 moves this split.
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });

                // Holds the whole counter half. It is never given a row, so it lands in row 0.
                // Because that row is a star row, its ActualHeight follows the row's share of the
                // grid rather than its content, and the scroll viewer height binding below depends
                // on that.
                StackPanel stackPanel = new StackPanel();

                // 定时器配置
                ListView listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;

                // The 460 parts get parameters 0 and 1 only, and the other families also get 3 and
                // 4. Index 2 stays out of this list because it has its own combo in the Cnt header
                // row.
                if (selectedFootPrint.Name.Contains("HC32F460") | selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // Heights are fixed per row count: 78 for two rows and 132 for four, so each
                    // extra row adds 27. Changing the items here means adjusting the height and
                    // the scroll viewer converter argument below as well.
                    listView.Height = 78;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerAConfigOb[0], timerAConfigOb[1]
                 };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") | selectedFootPrint.Name.Contains("HC32F448")
                   | selectedFootPrint.Name.Contains("HC32M441") | selectedFootPrint.Name.Contains("HC32F4A2") | selectedFootPrint.Name.Contains("HC32F467")
                    | selectedFootPrint.Name.Contains("HC32A4A0") | selectedFootPrint.Name.Contains("HC32A448")
                  | selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView.Height = 132;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerAConfigOb[0], timerAConfigOb[1],
                timerAConfigOb[3], timerAConfigOb[4]
                 };
                }

                // Two-column grid view with a read-only name column (width 200) and a ComboBox
                // column (width 233, holding a 220-wide combo). Every list in the panel rebuilds
                // this same pattern with its own template.
                GridView gridView = new GridView();
                GridViewColumn c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                // The factory describes the cell's ComboBox, and one ComboBox is created from it
                // per row, with that row's IPParameter as its DataContext. Name is bound to the
                // parameter's Name, ItemsSource to ValueItems, Text to Value, and IsEnabled to
                // ValueEn, so a parameter can grey out its own cell.
                FrameworkElementFactory factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                // ComboBox.Text binds two-way by default, so picking an item writes the choice
                // back to Value without an explicit Mode.
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));

                // No SelectionChanged handler is attached to this template, unlike most of the
                // ComboBox templates below. Changes in these top rows therefore reach the
                // parameters only through the Text binding.
                DataTemplate template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);


                listView.Background = System.Windows.Media.Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel.Children.Add(listView);

                // Counter header row. Its DataContext is timerACnt1ConfigOb itself, so the PERAR
                // text box and the enable check box bind to StrList and En on that object, not on
                // one of its items.
                DockPanel dockPanel_tmr = new DockPanel();
                RegisterName("dockPanel_TimerACnt", dockPanel_tmr);
                dockPanel_tmr.Background = System.Windows.Media.Brushes.LightSteelBlue;
                // With LastChildFill off, the last child added, the check box, keeps its own width
                // instead of stretching across the gap between the left and right groups.
                dockPanel_tmr.LastChildFill = false;
                dockPanel_tmr.DataContext = timerACnt1ConfigOb;
                stackPanel.Children.Add(dockPanel_tmr);

                // Docked right and added before its label, so it ends up at the far right with the
                // label just to its left. Resources["IPTextStyle"] as Style gives null if the key
                // is missing from the window's Resources, which leaves the default style.
                TextBox textBox_TimerACnt_PERAR = new TextBox();
                textBox_TimerACnt_PERAR.Style = Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(textBox_TimerACnt_PERAR, Dock.Right);
                dockPanel_tmr.Children.Add(textBox_TimerACnt_PERAR);
                // CharacterCasing.Upper turns typed letters into capitals. Key filtering is left
                // to TextBox_Hex_KeyDown, which is registered with handledEventsToo set to true,
                // so it still sees keys that another handler has already marked handled.
                textBox_TimerACnt_PERAR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox_TimerACnt_PERAR.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                // TextBox.Text binds two-way by default with a LostFocus trigger, so StrList[0] is
                // updated only when focus leaves the box, not on each keystroke.
                textBox_TimerACnt_PERAR.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("StrList[0]"));

                TextBlock textBlock_TimerACnt_PERAR = new TextBlock();
                textBlock_TimerACnt_PERAR.FontSize = 12;
                textBlock_TimerACnt_PERAR.Text = "PERAR(0x)：";
                textBlock_TimerACnt_PERAR.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(textBlock_TimerACnt_PERAR, Dock.Right);
                dockPanel_tmr.Children.Add(textBlock_TimerACnt_PERAR);

                // Left-docked children are laid out from the left in the order they are added: the
                // Cnt label, the unit combo, the enable label, then the check box.
                TextBlock textBlock_TimerACnt = new TextBlock();
                textBlock_TimerACnt.FontSize = 16;
                textBlock_TimerACnt.Text = "Cnt";
                textBlock_TimerACnt.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock_TimerACnt, Dock.Left);
                dockPanel_tmr.Children.Add(textBlock_TimerACnt);

                ComboBox comboBox_TimerACnt_CH = new ComboBox();
                comboBox_TimerACnt_CH.FontSize = 12;
                comboBox_TimerACnt_CH.Width = 82;
                comboBox_TimerACnt_CH.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_TimerACnt_CH, Dock.Left);
                // Bound to the single parameter timerAConfigOb[2], which was reset to TMRA_1
                // above. Its Text binding is two-way by default. Its SelectionChanged goes to the
                // same TimerAConfigSelectionChanged handler that most grid cells use.
                comboBox_TimerACnt_CH.DataContext = timerAConfigOb[2];
                comboBox_TimerACnt_CH.SetBinding(System.Windows.FrameworkElement.NameProperty, new System.Windows.Data.Binding("Name"));
                comboBox_TimerACnt_CH.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                comboBox_TimerACnt_CH.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                comboBox_TimerACnt_CH.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                dockPanel_tmr.Children.Add(comboBox_TimerACnt_CH);

                TextBlock textBlock_TimerACnt_En = new TextBlock();
                textBlock_TimerACnt_En.FontSize = 14;
                textBlock_TimerACnt_En.Text = "使能：";
                textBlock_TimerACnt_En.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(textBlock_TimerACnt_En, Dock.Left);
                dockPanel_tmr.Children.Add(textBlock_TimerACnt_En);

                CheckBox checkBox_TimerACnt_En = new CheckBox();
                DockPanel.SetDock(checkBox_TimerACnt_En, Dock.Left);
                checkBox_TimerACnt_En.Margin = new Thickness(0, 2, 3, 0);
                // Both Checked and Unchecked are routed to TimerACntEnCheckChanged, so one handler
                // sees every toggle in either direction.
                checkBox_TimerACnt_En.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(TimerACntEnCheckChanged), true);
                checkBox_TimerACnt_En.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(TimerACntEnCheckChanged), true);
                // IsChecked binds two-way by default, so a toggle writes En on timerACnt1ConfigOb.
                // On a rebuild the box starts from the stored En.
                checkBox_TimerACnt_En.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("En"));
                // Enable chain: this text box, the counter function list, the counter scroll
                // viewer and the entire compare half all bind IsEnabled to this check box.
                // Unchecking it greys out everything except the header row's own controls and the
                // top list.
                textBox_TimerACnt_PERAR.SetBinding(System.Windows.Controls.TextBox.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACnt_En });
                dockPanel_tmr.Children.Add(checkBox_TimerACnt_En);


                // One-row list (height 28) for parameter 0 of the counter config, registered as
                // listView_TimerACnt and disabled together with the counter enable box.
                listView = new ListView();
                RegisterName("listView_TimerACnt", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listView.Height = 28;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACnt1ConfigOb[0]
             };
                listView.SetBinding(System.Windows.Controls.ListView.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACnt_En });

                gridView = new GridView();
                // Every grid view after the first uses myHeaderStyle, while the first list keeps
                // the default header. A missing resource key gives null and falls back to the
                // default style.
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // From here on, most ComboBox templates attach TimerAConfigSelectionChanged with
                // handledEventsToo set to true. Each generated cell then reports its selection
                // change to that handler as well as through the Text binding.
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);


                listView.Background = System.Windows.Media.Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel.Children.Add(listView);

                // A StackPanel gives its children unlimited height along its stacking direction,
                // so a ScrollViewer inside one would grow to fit its content and never scroll. The
                // explicit Height binding below caps it.
                ScrollViewer scrollViewer = new ScrollViewer();
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                // The cap comes from stackPanel's ActualHeight passed through
                // ModuleConfigHeightConverter with a per-family argument: 130 for the 460 parts
                // and 184 for the rest. The two arguments differ by 54, the same as the difference
                // between the top list heights (132 − 78), so those numbers move together.
                Binding sv_height_bind = new Binding("ActualHeight");
                sv_height_bind.Source = stackPanel;
                if (selectedFootPrint.Name.Contains("HC32F460") | selectedFootPrint.Name.Contains("HC32A460"))
                    sv_height_bind.Converter = new ModuleConfigHeightConverter(130);
                if (selectedFootPrint.Name.Contains("HC32F4A0") | selectedFootPrint.Name.Contains("HC32F448")
                   | selectedFootPrint.Name.Contains("HC32M441") | selectedFootPrint.Name.Contains("HC32F4A2") | selectedFootPrint.Name.Contains("HC32F467")
                    | selectedFootPrint.Name.Contains("HC32A4A0") | selectedFootPrint.Name.Contains("HC32A448")
                  | selectedFootPrint.Name.Contains("HC32F334"))
                    sv_height_bind.Converter = new ModuleConfigHeightConverter(184);
                sv_height_bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                scrollViewer.SetBinding(FrameworkElement.HeightProperty, sv_height_bind);
                // Disabled with the counter enable box. IsEnabled passes down the element tree, so
                // every list inside the scroll viewer is disabled too.
                scrollViewer.SetBinding(System.Windows.Controls.Panel.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACnt_En });

                // Content of the counter scroll viewer. It stacks four lists in this order:
                // listView_TimerACntSW, listView_TimerACntHW, listView_TimerACntRestPara and
                // listView_TimerACntHWStartStopZero.
                StackPanel sp = new StackPanel();
                RegisterName("stackPanel_timeACnt", sp);

                listView = new ListView();
                RegisterName("listView_TimerACntSW", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listView.Height = 83;
                // Parameters 1 to 3 in three rows, height 83.
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACnt1ConfigOb[1], timerACnt1ConfigOb[2], timerACnt1ConfigOb[3]
             };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACntHW", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listView.Height = 61;
                // Parameters 4 and 5 in two rows, height 61, shown in multi-select cells.
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACnt1ConfigOb[4],timerACnt1ConfigOb[5] };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                // MultiSelectComboBox cells bind MulItemsSource to ValueItems, SelectedItems
                // two-way to SelectedValueItems and Text two-way to Value, so both the selected
                // set and its text are written back. No SelectionChanged handler is attached to
                // this template.
                System.Windows.FrameworkElementFactory factoryMultiSelectComboBox = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
                factoryMultiSelectComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryMultiSelectComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));

                template1 = new DataTemplate() { VisualTree = factoryMultiSelectComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACntRestPara", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // The 460 parts show parameters 6 to 11 in six rows with height 162. The other
                // families put parameter 16 first, which makes seven rows and height 189, again 27
                // more.
                if (selectedFootPrint.Name.Contains("HC32F460") | selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView.Height = 162;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                    timerACnt1ConfigOb[6], timerACnt1ConfigOb[7], timerACnt1ConfigOb[8],
                    timerACnt1ConfigOb[9],timerACnt1ConfigOb[10],timerACnt1ConfigOb[11] };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") | selectedFootPrint.Name.Contains("HC32F448")
                   | selectedFootPrint.Name.Contains("HC32M441") | selectedFootPrint.Name.Contains("HC32F4A2") | selectedFootPrint.Name.Contains("HC32F467")
                    | selectedFootPrint.Name.Contains("HC32A4A0") | selectedFootPrint.Name.Contains("HC32A448")
                   | selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView.Height = 189;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                    timerACnt1ConfigOb[16], timerACnt1ConfigOb[6], timerACnt1ConfigOb[7], timerACnt1ConfigOb[8],
                    timerACnt1ConfigOb[9],timerACnt1ConfigOb[10],timerACnt1ConfigOb[11] };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACntHWStartStopZero", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // Parameters 12 to 14 in multi-select cells, height 91.
                listView.Height = 91;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACnt1ConfigOb[12],timerACnt1ConfigOb[13],timerACnt1ConfigOb[14] };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryMultiSelectComboBox = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
                factoryMultiSelectComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryMultiSelectComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));

                template1 = new DataTemplate() { VisualTree = factoryMultiSelectComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                // The stacked lists become the scroll viewer's content, and the scroll viewer is
                // added under the counter function list.
                scrollViewer.Content = sp;

                stackPanel.Children.Add(scrollViewer);

                grid.Children.Add(stackPanel);

                // Splitter between the counter half in row 0 and the compare half in row 2. Its
                // look comes from IPSplitterStyle.
                GridSplitter gridSplitter = new GridSplitter();
                gridSplitter.Style = Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(gridSplitter);
                // Grid.SetRow after Add still takes effect, because the attached property is read
                // during layout. This places the splitter in the fixed 3-pixel row.
                Grid.SetRow(gridSplitter, 1);

                StackPanel stackPanel2 = new StackPanel();
                // Compare half. Its IsEnabled follows the counter enable box, so the compare
                // settings cannot be used while the counter is disabled, whatever the compare box
                // says.
                stackPanel2.SetBinding(System.Windows.Controls.Panel.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACnt_En });

                // 捕获比较功能配置
                DockPanel dockPanel = new DockPanel();
                // Compare header row, laid out the same way as the counter header. DataContext
                // timerACmp11ConfigOb supplies StrList and En for the controls in this row.
                RegisterName("dockPanel_TimerACmp", dockPanel);
                dockPanel.Background = System.Windows.Media.Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = timerACmp11ConfigOb;
                stackPanel2.Children.Add(dockPanel);

                TextBox textBox_TimerACmp_VALUE = new TextBox();
                textBox_TimerACmp_VALUE.Style = Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(textBox_TimerACmp_VALUE, Dock.Right);
                dockPanel.Children.Add(textBox_TimerACmp_VALUE);
                textBox_TimerACmp_VALUE.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox_TimerACmp_VALUE.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                // The value text box writes StrList[1] of the compare config on lost focus. The
                // label beside it reads StrList[0], so here the caption comes from data instead of
                // a fixed string like PERAR.
                textBox_TimerACmp_VALUE.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("StrList[1]"));

                TextBlock textBlock_TimerACmp_VALUE = new TextBlock();
                textBlock_TimerACmp_VALUE.FontSize = 12;
                textBlock_TimerACmp_VALUE.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("StrList[0]"));
                textBlock_TimerACmp_VALUE.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(textBlock_TimerACmp_VALUE, Dock.Right);
                dockPanel.Children.Add(textBlock_TimerACmp_VALUE);



                TextBlock textBlock_TimerACmp = new TextBlock();
                textBlock_TimerACmp.FontSize = 16;
                textBlock_TimerACmp.Text = "CH";
                textBlock_TimerACmp.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock_TimerACmp, Dock.Left);
                dockPanel.Children.Add(textBlock_TimerACmp);

                // The channel selector for the compare section takes its DataContext from
                // timerACnt1ConfigOb[15], an item of the counter config and not of
                // timerACmp11ConfigOb. That item was set to 1 at the start of the method.
                ComboBox comboBox_TimerACnt_CH2 = new ComboBox();
                RegisterName("comboBox_TimerACmpCh", comboBox_TimerACnt_CH2);
                comboBox_TimerACnt_CH2.FontSize = 12;
                comboBox_TimerACnt_CH2.Width = 38;
                comboBox_TimerACnt_CH2.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_TimerACnt_CH2, Dock.Left);
                comboBox_TimerACnt_CH2.DataContext = timerACnt1ConfigOb[15];
                comboBox_TimerACnt_CH2.SetBinding(System.Windows.FrameworkElement.NameProperty, new System.Windows.Data.Binding("Name"));
                comboBox_TimerACnt_CH2.SetBinding(System.Windows.Controls.ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                comboBox_TimerACnt_CH2.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                // Channel changes go to TimerAConfigSelectionChanged, the same handler that serves
                // the unit combo and most grid cells.
                comboBox_TimerACnt_CH2.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox_TimerACnt_CH2);

                TextBlock textBlock_TimerACmp_En = new TextBlock();
                textBlock_TimerACmp_En.FontSize = 14;
                textBlock_TimerACmp_En.Text = "使能：";
                textBlock_TimerACmp_En.Margin = new Thickness(26, 0, 0, 0);
                DockPanel.SetDock(textBlock_TimerACmp_En, Dock.Left);
                dockPanel.Children.Add(textBlock_TimerACmp_En);

                CheckBox checkBox_TimerACmp_En = new CheckBox();
                DockPanel.SetDock(checkBox_TimerACmp_En, Dock.Left);
                checkBox_TimerACmp_En.Margin = new Thickness(0, 2, 3, 0);
                // Same two-event pattern as the counter box, routed to TimerACmpEnCheckChanged.
                // IsChecked writes back to En on timerACmp11ConfigOb.
                checkBox_TimerACmp_En.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(TimerACmpEnCheckChanged), true);
                checkBox_TimerACmp_En.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(TimerACmpEnCheckChanged), true);
                checkBox_TimerACmp_En.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding("En"));
                dockPanel.Children.Add(checkBox_TimerACmp_En);

                // One-row list for parameter 0 of the compare config. This list and the compare
                // scroll viewer follow the compare enable box, while the header row stays enabled
                // as long as the counter is enabled.
                listView = new ListView();
                RegisterName("listView_TimerACmpFunc", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listView.Height = 28;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACmp11ConfigOb[0]
             };
                listView.SetBinding(System.Windows.Controls.ListView.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACmp_En });

                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.Background = System.Windows.Media.Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel2.Children.Add(listView);

                // Same height cap as in the counter half, driven by stackPanel2's ActualHeight,
                // which follows star row 2. Here the converter argument is 52 for every family.
                scrollViewer = new ScrollViewer();
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                sv_height_bind = new Binding("ActualHeight");
                sv_height_bind.Source = stackPanel2;
                sv_height_bind.Converter = new ModuleConfigHeightConverter(52);
                sv_height_bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                scrollViewer.SetBinding(FrameworkElement.HeightProperty, sv_height_bind);
                scrollViewer.SetBinding(System.Windows.Controls.Panel.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked") { Source = checkBox_TimerACmp_En });

                // Four compare lists in this order: listView_TimerACmpOUT with parameters 3 to 8,
                // listView_TimerACmpINHw with parameter 1, listView_TimerACmpINFlt with parameter
                // 2, and listView_TimerACmpRestPara.
                sp = new StackPanel();
                RegisterName("stackPanel_timeACmp", sp);
                listView = new ListView();
                RegisterName("listView_TimerACmpOUT", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // Six rows, height 163.
                listView.Height = 163;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACmp11ConfigOb[3], timerACmp11ConfigOb[4], timerACmp11ConfigOb[5], timerACmp11ConfigOb[6], timerACmp11ConfigOb[7],
                timerACmp11ConfigOb[8] };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACmpINHw", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // A single multi-select row for parameter 1, height 32.
                listView.Height = 32;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACmp11ConfigOb[1] };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryMultiSelectComboBox = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
                factoryMultiSelectComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryMultiSelectComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                factoryMultiSelectComboBox.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));

                template1 = new DataTemplate() { VisualTree = factoryMultiSelectComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACmpINFlt", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // Parameter 2, height 30. Like the top list, this template has no SelectionChanged
                // handler.
                listView.Height = 30;
                listView.ItemsSource = new GARLATIXOb<IPParameter> {
                timerACmp11ConfigOb[2] };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));

                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                listView = new ListView();
                RegisterName("listView_TimerACmpRestPara", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                // The remaining compare parameters split the families differently from the counter
                // lists. The 460, 4A0, 4A2, 467, A460 and A4A0 parts show parameters 9 to 11
                // (height 84). F448, M441, A448 and F334 insert parameter 12 after 9, giving four
                // rows and height 111, 27 more. Together the two groups cover all ten names in the
                // outer check.
                if (selectedFootPrint.Name.Contains("HC32F460") | selectedFootPrint.Name.Contains("HC32F4A0") | selectedFootPrint.Name.Contains("HC32F4A2") 
                  | selectedFootPrint.Name.Contains("HC32F467") | selectedFootPrint.Name.Contains("HC32A460") | selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    listView.Height = 84;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                    timerACmp11ConfigOb[9], timerACmp11ConfigOb[10], timerACmp11ConfigOb[11] };
                }
                if(selectedFootPrint.Name.Contains("HC32F448") | selectedFootPrint.Name.Contains("HC32M441") | selectedFootPrint.Name.Contains("HC32A448")
                  | selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView.Height = 111;
                    listView.ItemsSource = new GARLATIXOb<IPParameter> {
                    timerACmp11ConfigOb[9],timerACmp11ConfigOb[12], timerACmp11ConfigOb[10],timerACmp11ConfigOb[11]  };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                c = new GridViewColumn();
                c.Header = "名称";
                c.Width = 200;
                c.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(c);

                c = new GridViewColumn();
                c.Header = "配置";
                c.Width = 233;

                factoryComboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                factoryComboBox.SetValue(FrameworkElement.WidthProperty, 220.0);
                factoryComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                factoryComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                factoryComboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                factoryComboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                factoryComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(TimerAConfigSelectionChanged), true);
                template1 = new DataTemplate() { VisualTree = factoryComboBox };
                c.CellTemplate = template1;
                gridView.Columns.Add(c);

                listView.View = gridView;
                sp.Children.Add(listView);

                // The compare lists go into the scroll viewer, which is added to stackPanel2 below
                // the header row and the function list.
                scrollViewer.Content = sp;
                stackPanel2.Children.Add(scrollViewer);

                grid.Children.Add(stackPanel2);
                // Set after Add, which is fine because the row is read at layout. It puts the
                // compare half below the splitter.
                Grid.SetRow(stackPanel2, 2);

                // The finished grid is attached last, so the panel appears in one step with every
                // list, binding and registered name already in place.
                stackPanel_ModuleConfig.Children.Add(grid);
                #endregion
            }
        }
    }
}
