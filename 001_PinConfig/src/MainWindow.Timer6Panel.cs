/*
 * Builds the Timer6 settings view inside stackPanel_ModuleConfig, but only when the selected
 * footprint's name contains one of ten listed part strings. ShowTimer6Config first clears the host
 * and releases the element names left by an earlier build. It then presets three selector values
 * and creates one Grid whose four star rows hold the Cnt, GCM, DCON and SCM sections, with
 * GridSplitters between them. Each section pairs a header DockPanel of hex boxes and an enable
 * CheckBox with ListViews whose rows are picked, per part family, from timer6ConfigOb,
 * timer6Cnt1ConfigOb or timer6CmpA1ConfigOb. Edits flow back through two-way bindings and the
 * Timer6 handlers, and the Cnt CheckBox gates every section below it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the whole panel on every call. selectedFootPrint and its Name must be non-null,
        /// since Contains is called on Name directly. The three config collections must hold every
        /// index used below: timer6ConfigOb up to 4, timer6Cnt1ConfigOb up to 36 and
        /// timer6CmpA1ConfigOb up to 23, depending on the family.
        /// </summary>
        private void ShowTimer6Config()
        {
            // Cleared first, so a footprint that matches none of the part strings leaves the
            // module area empty instead of keeping the previous module's controls.
            stackPanel_ModuleConfig.Children.Clear();
            // string.Contains is an ordinal, case-sensitive substring test, so the part string may
            // appear anywhere in the footprint name. These ten strings are exactly the union of
            // the two family lists in the first ListView branch below, so every footprint that
            // passes here gets items in that list.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // These values are reset on each build, before any control binds to them. The Cnt
                // unit combo (DataContext timer6ConfigOb[2]) starts at TMR6_1. The GCM and SCM
                // channel combos (timer6Cnt1ConfigOb[22] and [29]) start at A.
                timer6ConfigOb[2].Value = "TMR6_1";
                timer6Cnt1ConfigOb[22].Value = "A";
                timer6Cnt1ConfigOb[29].Value = "A";
                // RegisterName throws when a name is already in the window's name scope, so names
                // from an earlier build must be released before this build registers them again.
                // All twenty names listed here are registered unconditionally further down, so a
                // completed build leaves every one of them in place. On the very first call the
                // first UnregisterName throws instead, and the empty catch discards the exception.
                try
                {
                    UnregisterName("dockPanel_Timer6Cnt");
                    UnregisterName("listView_Timer6Cnt");
                    UnregisterName("stackPanel_time6Cnt");
                    UnregisterName("listView_Timer6CntSW");
                    UnregisterName("listView_Timer6CntHW");
                    UnregisterName("listView_Timer6CntRestPara");
                    UnregisterName("listView_Timer6CntHWStartStopZero");
                    UnregisterName("dockPanel_Timer6Gcm");
                    UnregisterName("comboBox_Timer6GcmCh");
                    UnregisterName("listView_Timer6GcmFunc");
                    UnregisterName("stackPanel_time6Gcm");
                    UnregisterName("listView_Timer6GcmOUT");
                    UnregisterName("listView_Timer6GcmIN");
                    UnregisterName("listView_Timer6GcmRestPara");
                    UnregisterName("dockPanel_Timer6Dconr");
                    UnregisterName("listView_Timer6DconrFunc");
                    UnregisterName("listView_Timer6ScmCh");
                    UnregisterName("comboBox_Timer6ScmCh");
                    UnregisterName("dockPanel_Timer6Scm");
                    UnregisterName("listView_Timer6ScmFunc");
                }
                catch (Exception e2)
                {
                }
                // The outer Grid takes its Height from stackPanel_ModuleConfig.ActualHeight
                // through ModuleConfigHeightConverter. It therefore follows the host's size
                // instead of growing with its content.
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                Binding bd = new Binding("ActualHeight");
                bd.Source = stackPanel_ModuleConfig;
                bd.Converter = new ModuleConfigHeightConverter();
                bd.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(HeightProperty, bd);
                // Seven rows: 4*, 3 px, 2*, 3 px, 1*, 3 px and 2*. The 3 px rows hold the
                // splitters, and the star rows share the rest among Cnt, GCM, DCON and SCM in the
                // ratio 4:2:1:2. For a grid 909 px high, 9 px go to the splitters and the
                // remaining 900 split into 400, 200, 100 and 200.
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2, GridUnitType.Star) });

                // Cnt section container. It is added to the grid without Grid.SetRow, so it stays
                // in the default row 0, the 4* row.
                StackPanel stackPanel = new StackPanel();

                // Top list of timer6ConfigOb entries. It gets no IsEnabled binding, so its entries
                // stay editable when the Cnt enable box is cleared.
                ListView listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // Fixed heights track the entry count: 78 for two entries here and 132 for
                    // four in the next branch. Each extra entry therefore adds 27 (132 − 78 = 54
                    // for two). timer6ConfigOb[2] is not a row here because the header combo shows
                    // it.
                    listView.Height = 78;
                    listView.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6ConfigOb[0], timer6ConfigOb[1]
                    };
                }
                // This is a separate if, not an else-if. A name matching both lists would end with
                // this branch's height and items. These families also show timer6ConfigOb[3] and
                // [4].
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView.Height = 132;
                    listView.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6ConfigOb[0], timer6ConfigOb[1], timer6ConfigOb[3], timer6ConfigOb[4]
                    };
                }
                // This two-column layout repeats for every list in the method. The first column is
                // a read-only Name column 200 wide. The second, 233 wide, holds a 220-wide combo.
                // The header texts mean Name and Configuration.
                GridView gridView = new GridView();
                GridViewColumn gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                GridViewColumn gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                // The cell template is built in code with FrameworkElementFactory. Each binding in
                // it resolves per row against the IPParameter that row displays. Binding
                // ComboBox.Name to Name gives each generated combo its parameter's name. A row
                // whose ValueEn is false gets a disabled combo.
                FrameworkElementFactory ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                // Value is carried through the combo's Text, which binds two-way by default, so
                // the parameter's Value is displayed and written back as text. This template has
                // no SelectionChanged handler, unlike the cell templates of the lists further
                // down.
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                DataTemplate dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView.Background = Brushes.LightSteelBlue;
                listView.View = gridView;
                // The top list goes first in the Cnt stack, above the header bar.
                stackPanel.Children.Add(listView);

                // Cnt header bar. Its DataContext is the timer6Cnt1ConfigOb collection object
                // itself, so the paths StrList[n], En, PERBREn and PERCREn used below are looked
                // up on that object, not on one of its entries. RegisterName makes the panel
                // findable by name from other code of the window.
                DockPanel dockPanel = new DockPanel();
                RegisterName("dockPanel_Timer6Cnt", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                // With LastChildFill off, the last child added, the check box cb1, keeps its own
                // width. It does not stretch across the gap between the left- and right-docked
                // groups.
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = timer6Cnt1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                // Right-docked children are placed from the right edge inward, in the order they
                // are added. Each text box is therefore added before its caption, which puts the
                // caption on its left. Read left to right, the bar shows the UPDAR caption and
                // box, then PERCR caption, StrList[2], PERBR caption, StrList[1], PERAR caption,
                // StrList[0].
                TextBox tb5 = new TextBox();
                tb5.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb5, Dock.Right);
                dockPanel.Children.Add(tb5);
                // Every hex box in this method is set up the same way: upper-case character
                // casing, TextBox_Hex_KeyDown on PreviewKeyDown, and a Text binding to one StrList
                // slot. TextBox.Text binds two-way by default, so typed text goes back into
                // StrList. handledEventsToo is true, so the key handler still runs for key events
                // an earlier element already marked handled.
                tb5.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb5.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb5.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));

                TextBlock tb0 = new TextBlock();
                tb0.FontSize = 12;
                tb0.Text = "PERAR(0x)：";
                tb0.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb0, Dock.Right);
                dockPanel.Children.Add(tb0);

                TextBox tb1 = new TextBox();
                tb1.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb1, Dock.Right);
                dockPanel.Children.Add(tb1);
                tb1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb1.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // PERBR box, StrList[1]. Its IsEnabled comes from a MultiBinding set up after the
                // check box exists.
                tb1.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));

                TextBlock tb2 = new TextBlock();
                tb2.FontSize = 12;
                tb2.Text = "PERBR(0x)：";
                tb2.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb2, Dock.Right);
                dockPanel.Children.Add(tb2);

                TextBox tb3 = new TextBox();
                tb3.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb3, Dock.Right);
                dockPanel.Children.Add(tb3);
                tb3.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb3.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // PERCR box, StrList[2]. It is gated like the PERBR box, but by the PERCREn flag.
                tb3.SetBinding(TextBox.TextProperty, new Binding("StrList[2]"));

                TextBlock tb4 = new TextBlock();
                tb4.FontSize = 12;
                tb4.Text = "PERCR(0x)：";
                tb4.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb4, Dock.Right);
                dockPanel.Children.Add(tb4);
                // The UPDAR box on StrList[7] is added after the three PER pairs, so it sits
                // furthest left in the right-docked group. Of the ten accepted part strings, only
                // HC32F460 and HC32A460 are missing from this condition and skip it. The Cnt bar
                // therefore uses StrList slots 0, 1, 2 and 7.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    TextBox tb7 = new TextBox();
                    tb7.Style = (Style)this.Resources["IPTextStyle"];
                    DockPanel.SetDock(tb7, Dock.Right);
                    dockPanel.Children.Add(tb7);
                    tb7.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    tb7.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    tb7.SetBinding(TextBox.TextProperty, new Binding("StrList[7]"));

                    TextBlock tb7a = new TextBlock();
                    tb7a.FontSize = 12;
                    tb7a.Text = "UPDAR(0x)：";
                    tb7a.Margin = new Thickness(0, 2, 0, 0);
                    DockPanel.SetDock(tb7a, Dock.Right);
                    dockPanel.Children.Add(tb7a);
                }

                // Left-docked children fill from the left edge in the order added: caption Cnt,
                // the unit combo, the caption meaning Enable, then the check box.
                TextBlock tb = new TextBlock();
                tb.FontSize = 16;
                tb.Text = "Cnt";
                tb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                ComboBox cb = new ComboBox();
                cb.FontSize = 12;
                cb.Width = 74;
                cb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cb, Dock.Left);
                // This combo overrides the inherited DataContext with timer6ConfigOb[2], the entry
                // preset to TMR6_1 above. Its Name, ValueItems and Value all come from that one
                // parameter.
                cb.DataContext = timer6ConfigOb[2];
                cb.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                cb.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cb.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // Timer6ConfigSelectionChanged is attached here and to most generated cell combos
                // below. One handler therefore receives selection changes from this combo and from
                // list rows alike.
                cb.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dockPanel.Children.Add(cb);

                TextBlock tbe = new TextBlock();
                tbe.FontSize = 14;
                tbe.Text = "使能：";
                tbe.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(tbe, Dock.Left);
                dockPanel.Children.Add(tbe);

                CheckBox cb1 = new CheckBox();
                DockPanel.SetDock(cb1, Dock.Left);
                cb1.Margin = new Thickness(0, 2, 3, 0);
                // Checking or clearing the box raises Timer6CntEnCheckChanged.
                // ToggleButton.IsChecked binds two-way by default, so the box and the En flag on
                // timer6Cnt1ConfigOb stay in step.
                cb1.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Timer6CntEnCheckChanged), true);
                cb1.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Timer6CntEnCheckChanged), true);
                cb1.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                // PERAR follows the check box alone. PERBR and PERCR each pass the check box state
                // and a flag, PERBREn or PERCREn, to M010DmaEnMultiBindingConverter, and the
                // converter's result sets IsEnabled. Mode OneWay means the result is never written
                // back to those flags.
                tb5.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });
                MultiBinding mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb1 });
                mb.Bindings.Add(new Binding("PERBREn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb1.SetBinding(IsEnabledProperty, mb);
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb1 });
                mb.Bindings.Add(new Binding("PERCREn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb3.SetBinding(IsEnabledProperty, mb);
                dockPanel.Children.Add(cb1);

                // One-row list of timer6Cnt1ConfigOb[0], 28 high, placed under the bar and
                // disabled with the Cnt box. From this list on, every list uses the myHeaderStyle
                // header container style.
                ListView listView1 = new ListView();
                RegisterName("listView_Timer6Cnt", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                listView1.Height = 28;
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6Cnt1ConfigOb[0]
                };
                listView1.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // A handler added to a FrameworkElementFactory is attached to every combo the
                // template generates, one per row.
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.Background = Brushes.LightSteelBlue;
                listView1.View = gridView;
                stackPanel.Children.Add(listView1);

                // Scroll area for the remaining Cnt settings. Its Height follows the Cnt stack
                // panel's ActualHeight, which comes from the 4* row, through
                // ModuleConfigHeightConverter built with a per-family number. Without a bound
                // height, a ScrollViewer inside a StackPanel is measured with unlimited height and
                // never scrolls.
                ScrollViewer scrollViewer2 = new ScrollViewer();
                scrollViewer2.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewer2.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                Binding bd1 = new Binding("ActualHeight");
                bd1.Source = stackPanel;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    bd1.Converter = new ModuleConfigHeightConverter(130);
                // The 4A0, 4A2, 467 and 334 names get 184; the 460 and 448/441 names get 130. The
                // gap 184 − 130 = 54 equals the gap between the top list heights 132 and 78 chosen
                // for the same families.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                    bd1.Converter = new ModuleConfigHeightConverter(184);
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    bd1.Converter = new ModuleConfigHeightConverter(130);
                bd1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                scrollViewer2.SetBinding(HeightProperty, bd1);
                // The scroll area is disabled with the Cnt box. In WPF a disabled parent disables
                // all its children, so this covers all four lists inside it.
                scrollViewer2.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });

                // Inner stack holding the four lists of the scroll area. It is registered by name
                // like the lists.
                StackPanel stackPanel1 = new StackPanel();
                RegisterName("stackPanel_time6Cnt", stackPanel1);

                // First list in the scroll area, named listView_Timer6CntSW. The 460 names get
                // entries 1–3 at 83 high. The other eight names add entry 30, which is one more
                // entry at 110 high, 27 more.
                listView1 = new ListView();
                RegisterName("listView_Timer6CntSW", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView1.Height = 83;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[1], timer6Cnt1ConfigOb[2], timer6Cnt1ConfigOb[3]
                    };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView1.Height = 110;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[1], timer6Cnt1ConfigOb[2], timer6Cnt1ConfigOb[3]
                        , timer6Cnt1ConfigOb[30]
                    };
                }
                // Same two-column layout as before. Every generated combo forwards
                // SelectionChanged to Timer6ConfigSelectionChanged.
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // Two entries, 4 and 5, on every family, 61 high.
                listView1 = new ListView();
                RegisterName("listView_Timer6CntHW", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                listView1.Height = 61;
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6Cnt1ConfigOb[4], timer6Cnt1ConfigOb[5]
                };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                // These cells use MultiSelectComboBox instead of ComboBox. ValueItems feeds
                // MulItemsSource, and SelectedValueItems and Value are bound TwoWay so both flow
                // back to the parameter. No SelectionChanged handler is attached to these cells.
                // ComboBox.WidthProperty is the shared FrameworkElement.WidthProperty, so the
                // width applies to this type too.
                ComboBox_vt = new FrameworkElementFactory(typeof(MultiSelectComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(MultiSelectComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // The remaining counter settings, with a different item list per family. Heights
                // track the count: 13 entries give 346, 15 give 400 and 17 give 454, so each two
                // extra entries add 54. The 4A0 group inserts [36] after [9], [31] after [14], and
                // [32] and [33] after [16]. The 448 group inserts [34] after [9] and [31] after
                // [14].
                listView1 = new ListView();
                RegisterName("listView_Timer6CntRestPara", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView1.Height = 346;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[6], timer6Cnt1ConfigOb[7], timer6Cnt1ConfigOb[8], timer6Cnt1ConfigOb[9]
                        , timer6Cnt1ConfigOb[10], timer6Cnt1ConfigOb[11], timer6Cnt1ConfigOb[12], timer6Cnt1ConfigOb[13], timer6Cnt1ConfigOb[14]
                        , timer6Cnt1ConfigOb[15], timer6Cnt1ConfigOb[16], timer6Cnt1ConfigOb[17], timer6Cnt1ConfigOb[18]
                    };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView1.Height = 454;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[6], timer6Cnt1ConfigOb[7], timer6Cnt1ConfigOb[8], timer6Cnt1ConfigOb[9], timer6Cnt1ConfigOb[36]
                        , timer6Cnt1ConfigOb[10], timer6Cnt1ConfigOb[11], timer6Cnt1ConfigOb[12], timer6Cnt1ConfigOb[13], timer6Cnt1ConfigOb[14]
                        , timer6Cnt1ConfigOb[31], timer6Cnt1ConfigOb[15], timer6Cnt1ConfigOb[16], timer6Cnt1ConfigOb[32]
                        , timer6Cnt1ConfigOb[33], timer6Cnt1ConfigOb[17], timer6Cnt1ConfigOb[18]
                    };
                }
                // The same index appears in different lists across families. [34] is in this list
                // for the 448 group but in the start/stop/zero list for the 4A0 group, and [32] is
                // the other way round. [33] is here for the 4A0 group but in the DCON list for the
                // 448 group.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    listView1.Height = 400;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[6], timer6Cnt1ConfigOb[7], timer6Cnt1ConfigOb[8], timer6Cnt1ConfigOb[9], timer6Cnt1ConfigOb[34]
                        , timer6Cnt1ConfigOb[10], timer6Cnt1ConfigOb[11], timer6Cnt1ConfigOb[12], timer6Cnt1ConfigOb[13], timer6Cnt1ConfigOb[14]
                        , timer6Cnt1ConfigOb[31], timer6Cnt1ConfigOb[15], timer6Cnt1ConfigOb[16], timer6Cnt1ConfigOb[17], timer6Cnt1ConfigOb[18]
                    };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // List named listView_Timer6CntHWStartStopZero. The 460 names get entries 19–21 at
                // 91 high. The other names add a fourth entry at 118 high: [34] for the 4A0 group
                // and [32] for the 448 group.
                listView1 = new ListView();
                RegisterName("listView_Timer6CntHWStartStopZero", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView1.Height = 91;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                     {
                         timer6Cnt1ConfigOb[19], timer6Cnt1ConfigOb[20], timer6Cnt1ConfigOb[21]
                     };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView1.Height = 118;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                     {
                         timer6Cnt1ConfigOb[19], timer6Cnt1ConfigOb[20], timer6Cnt1ConfigOb[21], timer6Cnt1ConfigOb[34]
                     };
                }
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    listView1.Height = 118;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                     {
                         timer6Cnt1ConfigOb[19], timer6Cnt1ConfigOb[20], timer6Cnt1ConfigOb[21], timer6Cnt1ConfigOb[32]
                     };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                // Multi-select cells, set up like the list of entries 4 and 5 above.
                ComboBox_vt = new FrameworkElementFactory(typeof(MultiSelectComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(MultiSelectComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // The four lists become the scroll area's content. The scroll area then goes under
                // the bar and the one-row list, which completes row 0.
                scrollViewer2.Content = stackPanel1;
                stackPanel.Children.Add(scrollViewer2);
                grid.Children.Add(stackPanel);
                // Splitter in the 3 px row 1, between Cnt and GCM. Its look comes from the
                // IPSplitterStyle resource. Grid.SetRow may follow Children.Add because the
                // attached row is read at layout time.
                GridSplitter splitter = new GridSplitter();
                splitter.Style = this.Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(splitter);
                Grid.SetRow(splitter, 1);
                // GCM section, placed in row 2. Its IsEnabled is bound to cb1, so clearing the Cnt
                // box disables the whole section, and through WPF's inherited enable state every
                // control in it, whatever the GCM box shows.
                stackPanel = new StackPanel();
                stackPanel.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });
                dockPanel = new DockPanel();
                RegisterName("dockPanel_Timer6Gcm", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                // The GCM bar binds to timer6CmpA1ConfigOb. Here the captions come from StrList as
                // well: even slots [0], [2] and [4] feed the TextBlocks, and odd slots [1], [3]
                // and [5] feed the hex boxes. Read left to right, the bar shows [4] [5] [2] [3]
                // [0] [1].
                dockPanel.DataContext = timer6CmpA1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                tb5 = new TextBox();
                tb5.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb5, Dock.Right);
                dockPanel.Children.Add(tb5);
                tb5.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb5.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb5.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));

                tb0 = new TextBlock();
                tb0.FontSize = 12;
                tb0.SetBinding(TextBlock.TextProperty, new Binding("StrList[0]"));
                tb0.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb0, Dock.Right);
                dockPanel.Children.Add(tb0);

                tb1 = new TextBox();
                tb1.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb1, Dock.Right);
                dockPanel.Children.Add(tb1);
                tb1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb1.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb1.SetBinding(TextBox.TextProperty, new Binding("StrList[3]"));

                tb2 = new TextBlock();
                tb2.FontSize = 12;
                tb2.SetBinding(TextBlock.TextProperty, new Binding("StrList[2]"));
                tb2.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb2, Dock.Right);
                dockPanel.Children.Add(tb2);

                tb3 = new TextBox();
                tb3.Style = (Style)this.Resources["IPTextStyle"];
                DockPanel.SetDock(tb3, Dock.Right);
                dockPanel.Children.Add(tb3);
                tb3.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb3.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb3.SetBinding(TextBox.TextProperty, new Binding("StrList[5]"));

                tb4 = new TextBlock();
                tb4.FontSize = 12;
                tb4.SetBinding(TextBlock.TextProperty, new Binding("StrList[4]"));
                tb4.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb4, Dock.Right);
                dockPanel.Children.Add(tb4);

                tb = new TextBlock();
                tb.FontSize = 16;
                tb.Text = "GCM";
                tb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                // Channel combo, 38 wide. Its DataContext is timer6Cnt1ConfigOb[22], preset to A
                // above. It comes from the Cnt collection even though the bar's DataContext is
                // timer6CmpA1ConfigOb.
                cb = new ComboBox();
                RegisterName("comboBox_Timer6GcmCh", cb);
                cb.FontSize = 12;
                cb.Width = 38;
                cb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cb, Dock.Left);
                cb.DataContext = timer6Cnt1ConfigOb[22];
                cb.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                cb.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cb.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                cb.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dockPanel.Children.Add(cb);

                tbe = new TextBlock();
                tbe.FontSize = 14;
                tbe.Text = "使能：";
                tbe.Margin = new Thickness(24, 0, 0, 0);
                DockPanel.SetDock(tbe, Dock.Left);
                dockPanel.Children.Add(tbe);
                // The GCM box binds En on timer6CmpA1ConfigOb and raises Timer6GCMEnCheckChanged.
                // All three hex boxes follow it directly, with no flag converter as used in the
                // Cnt bar.
                CheckBox cb4 = new CheckBox();
                DockPanel.SetDock(cb4, Dock.Left);
                cb4.Margin = new Thickness(0, 2, 3, 0);
                cb4.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Timer6GCMEnCheckChanged), true);
                cb4.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Timer6GCMEnCheckChanged), true);
                cb4.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                tb5.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb4 });
                tb1.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb4 });
                tb3.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb4 });
                dockPanel.Children.Add(cb4);

                // One-row list of timer6CmpA1ConfigOb[0], disabled with the GCM box.
                listView1 = new ListView();
                RegisterName("listView_Timer6GcmFunc", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                listView1.Height = 28;
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6CmpA1ConfigOb[0]
                };
                listView1.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb4 });
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.Background = Brushes.LightSteelBlue;
                listView1.View = gridView;
                stackPanel.Children.Add(listView1);

                // GCM scroll area. Its height follows the GCM stack panel's ActualHeight, set by
                // the 2* row, through ModuleConfigHeightConverter(52), and it is disabled with the
                // GCM box.
                scrollViewer2 = new ScrollViewer();
                scrollViewer2.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewer2.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                bd1 = new Binding("ActualHeight");
                bd1.Source = stackPanel;
                bd1.Converter = new ModuleConfigHeightConverter(52);
                bd1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                scrollViewer2.SetBinding(HeightProperty, bd1);
                scrollViewer2.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb4 });

                stackPanel1 = new StackPanel();
                RegisterName("stackPanel_time6Gcm", stackPanel1);

                // List named listView_Timer6GcmOUT. The 460 names get entries 2–7, six entries at
                // 162 high. The other eight names insert [17]–[22] before [7], giving twelve
                // entries at 324 high, which is 6 × 27 = 162 more.
                listView1 = new ListView();
                RegisterName("listView_Timer6GcmOUT", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView1.Height = 162;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6CmpA1ConfigOb[2], timer6CmpA1ConfigOb[3], timer6CmpA1ConfigOb[4], timer6CmpA1ConfigOb[5]
                        , timer6CmpA1ConfigOb[6], timer6CmpA1ConfigOb[7]
                    };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView1.Height = 324;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6CmpA1ConfigOb[2], timer6CmpA1ConfigOb[3], timer6CmpA1ConfigOb[4], timer6CmpA1ConfigOb[5]
                        , timer6CmpA1ConfigOb[6]
                        , timer6CmpA1ConfigOb[17], timer6CmpA1ConfigOb[18], timer6CmpA1ConfigOb[19], timer6CmpA1ConfigOb[20]
                        , timer6CmpA1ConfigOb[21], timer6CmpA1ConfigOb[22]
                        , timer6CmpA1ConfigOb[7]
                    };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // A single entry, [1], shown with multi-select cells, 32 high.
                listView1 = new ListView();
                RegisterName("listView_Timer6GcmIN", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                listView1.Height = 32;
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6CmpA1ConfigOb[1]
                };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(MultiSelectComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(MultiSelectComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                ComboBox_vt.SetBinding(MultiSelectComboBox.IsEnabledProperty, new Binding("ValueEn"));
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // The 460 names get entries 8–11 at 109 high. The others insert [23] after [8],
                // giving five entries at 136 high, 27 more.
                listView1 = new ListView();
                RegisterName("listView_Timer6GcmRestPara", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    listView1.Height = 109;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6CmpA1ConfigOb[8], timer6CmpA1ConfigOb[9], timer6CmpA1ConfigOb[10], timer6CmpA1ConfigOb[11]
                    };
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    listView1.Height = 136;
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6CmpA1ConfigOb[8], timer6CmpA1ConfigOb[23], timer6CmpA1ConfigOb[9]
                        , timer6CmpA1ConfigOb[10], timer6CmpA1ConfigOb[11]
                    };
                }
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel1.Children.Add(listView1);

                // The GCM lists fill the scroll area, which goes under the bar and the one-row
                // list.
                scrollViewer2.Content = stackPanel1;
                stackPanel.Children.Add(scrollViewer2);

                grid.Children.Add(stackPanel);
                Grid.SetRow(stackPanel, 2);

                // Second splitter, in row 3, between GCM and DCON.
                splitter = new GridSplitter();
                splitter.Style = this.Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(splitter);
                Grid.SetRow(splitter, 3);
                // DCON section for row 4, also gated by the Cnt box. Its bar uses
                // timer6Cnt1ConfigOb again, with StrList slots [3]–[6]. The Cnt bar uses slots
                // [0]–[2] and [7], so both bars edit one shared StrList without overlap.
                stackPanel = new StackPanel();
                stackPanel.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });
                dockPanel = new DockPanel();
                RegisterName("dockPanel_Timer6Dconr", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = timer6Cnt1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                // Added in the order DTUAR box, caption, DTUBR box, caption, DTDAR box, caption,
                // DTDBR box, caption. Read left to right, the bar shows DTDBR, [6], DTDAR, [5],
                // DTUBR, [4], DTUAR, [3].
                tb5 = new TextBox();
                tb5.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb5, Dock.Right);
                dockPanel.Children.Add(tb5);
                tb5.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb5.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb5.SetBinding(TextBox.TextProperty, new Binding("StrList[3]"));

                tb0 = new TextBlock();
                tb0.FontSize = 12;
                tb0.Text = "DTUAR(0x)：";
                tb0.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb0, Dock.Right);
                dockPanel.Children.Add(tb0);

                tb1 = new TextBox();
                tb1.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb1, Dock.Right);
                dockPanel.Children.Add(tb1);
                tb1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb1.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb1.SetBinding(TextBox.TextProperty, new Binding("StrList[4]"));

                tb2 = new TextBlock();
                tb2.FontSize = 12;
                tb2.Text = "DTUBR(0x)：";
                tb2.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb2, Dock.Right);
                dockPanel.Children.Add(tb2);

                tb3 = new TextBox();
                tb3.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb3, Dock.Right);
                dockPanel.Children.Add(tb3);
                tb3.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb3.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb3.SetBinding(TextBox.TextProperty, new Binding("StrList[5]"));

                tb4 = new TextBlock();
                tb4.FontSize = 12;
                tb4.Text = "DTDAR(0x)：";
                tb4.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb4, Dock.Right);
                dockPanel.Children.Add(tb4);

                TextBox tb6 = new TextBox();
                tb6.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb6, Dock.Right);
                dockPanel.Children.Add(tb6);
                tb6.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb6.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb6.SetBinding(TextBox.TextProperty, new Binding("StrList[6]"));

                // The variable tb4 is reused for the DTDBR caption. The DTDAR caption it held
                // before is already a child of the panel, so it stays.
                tb4 = new TextBlock();
                tb4.FontSize = 12;
                tb4.Text = "DTDBR(0x)：";
                tb4.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb4, Dock.Right);
                dockPanel.Children.Add(tb4);

                tb = new TextBlock();
                tb.FontSize = 16;
                tb.Text = "DCON";
                tb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                tbe = new TextBlock();
                tbe.FontSize = 14;
                tbe.Text = "使能：";
                tbe.Margin = new Thickness(57, 0, 0, 0);
                DockPanel.SetDock(tbe, Dock.Left);
                dockPanel.Children.Add(tbe);

                // The DCON box binds En1, not En, on timer6Cnt1ConfigOb and raises
                // Timer6DCONREnCheckChanged. DTUAR follows the box alone. DTUBR and DTDAR pass the
                // box state with DtubrEn or DtdarEn through M010DmaEnMultiBindingConverter.
                CheckBox cb2 = new CheckBox();
                DockPanel.SetDock(cb2, Dock.Left);
                cb2.Margin = new Thickness(0, 2, 3, 0);
                cb2.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Timer6DCONREnCheckChanged), true);
                cb2.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Timer6DCONREnCheckChanged), true);
                cb2.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En1"));
                tb5.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb2 });
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb2 });
                mb.Bindings.Add(new Binding("DtubrEn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb1.SetBinding(IsEnabledProperty, mb);
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb2 });
                mb.Bindings.Add(new Binding("DtdarEn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb3.SetBinding(IsEnabledProperty, mb);
                // The DTDBR box passes three inputs (the box state, DtdarEn and DtdbrEn) to the
                // three-input M010DmaEn3MultiBindingConverter.
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb2 });
                mb.Bindings.Add(new Binding("DtdarEn"));
                mb.Bindings.Add(new Binding("DtdbrEn"));
                mb.Converter = new M010DmaEn3MultiBindingConverter();
                tb6.SetBinding(IsEnabledProperty, mb);
                dockPanel.Children.Add(cb2);

                // This section has no scroll area, so the list itself binds its Height to the DCON
                // stack panel's ActualHeight, through ModuleConfigHeightConverter(23). Items are
                // [23]–[26]. The 4A0 group inserts [35] before [26] and the 448 group inserts
                // [33].
                listView1 = new ListView();
                RegisterName("listView_Timer6DconrFunc", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                bd1 = new Binding("ActualHeight");
                bd1.Source = stackPanel;
                bd1.Converter = new ModuleConfigHeightConverter(23);
                bd1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView1.SetBinding(HeightProperty, bd1);
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[23], timer6Cnt1ConfigOb[24], timer6Cnt1ConfigOb[25], timer6Cnt1ConfigOb[26]
                    };
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[23], timer6Cnt1ConfigOb[24], timer6Cnt1ConfigOb[25], timer6Cnt1ConfigOb[35]
                        , timer6Cnt1ConfigOb[26]
                    };
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    listView1.ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        timer6Cnt1ConfigOb[23], timer6Cnt1ConfigOb[24], timer6Cnt1ConfigOb[25], timer6Cnt1ConfigOb[33]
                        , timer6Cnt1ConfigOb[26]
                    };
                // Disabled with the DCON box, in addition to the section-wide Cnt gating.
                listView1.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb2 });
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel.Children.Add(listView1);

                // DCON goes in row 4, the 1* row.
                grid.Children.Add(stackPanel);
                Grid.SetRow(stackPanel, 4);

                // Third splitter, in row 5, between DCON and SCM.
                splitter = new GridSplitter();
                splitter.Style = this.Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(splitter);
                Grid.SetRow(splitter, 5);
                // SCM section for row 6, gated by the Cnt box like the others. Unlike the other
                // sections, a list comes before the bar. This channel list shows entries 27 and 28
                // of timer6Cnt1ConfigOb at 57 high and is not tied to the SCM box.
                stackPanel = new StackPanel();
                stackPanel.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb1 });
                listView1 = new ListView();
                RegisterName("listView_Timer6ScmCh", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                listView1.Height = 57;
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6Cnt1ConfigOb[27], timer6Cnt1ConfigOb[28]
                };
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.Background = Brushes.LightSteelBlue;
                listView1.View = gridView;
                stackPanel.Children.Add(listView1);

                // The SCM bar binds to timer6CmpA1ConfigOb and continues the GCM caption/value
                // pairing with slots [6]–[11]. Captions come from [6], [8] and [10], values from
                // [7], [9] and [11]. Read left to right, the bar shows [10] [11] [8] [9] [6] [7].
                dockPanel = new DockPanel();
                RegisterName("dockPanel_Timer6Scm", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = timer6CmpA1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                tb5 = new TextBox();
                tb5.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb5, Dock.Right);
                dockPanel.Children.Add(tb5);
                tb5.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb5.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb5.SetBinding(TextBox.TextProperty, new Binding("StrList[7]"));

                tb0 = new TextBlock();
                tb0.FontSize = 12;
                tb0.SetBinding(TextBlock.TextProperty, new Binding("StrList[6]"));
                tb0.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb0, Dock.Right);
                dockPanel.Children.Add(tb0);

                tb1 = new TextBox();
                tb1.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb1, Dock.Right);
                dockPanel.Children.Add(tb1);
                tb1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb1.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb1.SetBinding(TextBox.TextProperty, new Binding("StrList[9]"));

                tb2 = new TextBlock();
                tb2.FontSize = 12;
                tb2.SetBinding(TextBlock.TextProperty, new Binding("StrList[8]"));
                tb2.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb2, Dock.Right);
                dockPanel.Children.Add(tb2);

                tb3 = new TextBox();
                tb3.Style = (Style)this.Resources["IPTextStyle"]; ;
                DockPanel.SetDock(tb3, Dock.Right);
                dockPanel.Children.Add(tb3);
                tb3.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                tb3.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                tb3.SetBinding(TextBox.TextProperty, new Binding("StrList[11]"));

                tb4 = new TextBlock();
                tb4.FontSize = 12;
                tb4.SetBinding(TextBlock.TextProperty, new Binding("StrList[10]"));
                tb4.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb4, Dock.Right);
                dockPanel.Children.Add(tb4);

                tb = new TextBlock();
                tb.FontSize = 16;
                tb.Text = "SCM";
                tb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                // Channel combo bound to timer6Cnt1ConfigOb[29], preset to A above.
                cb = new ComboBox();
                RegisterName("comboBox_Timer6ScmCh", cb);
                cb.FontSize = 12;
                cb.Width = 38;
                cb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cb, Dock.Left);
                cb.DataContext = timer6Cnt1ConfigOb[29];
                cb.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                cb.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cb.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                cb.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dockPanel.Children.Add(cb);

                tbe = new TextBlock();
                tbe.FontSize = 14;
                tbe.Text = "使能：";
                tbe.Margin = new Thickness(27, 0, 0, 0);
                DockPanel.SetDock(tbe, Dock.Left);
                dockPanel.Children.Add(tbe);

                // The SCM box binds En1 on timer6CmpA1ConfigOb, while the GCM box binds En on the
                // same object, so the two keep separate flags. It raises Timer6SCMEnCheckChanged.
                CheckBox cb3 = new CheckBox();
                DockPanel.SetDock(cb3, Dock.Left);
                cb3.Margin = new Thickness(0, 2, 3, 0);
                cb3.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Timer6SCMEnCheckChanged), true);
                cb3.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Timer6SCMEnCheckChanged), true);
                cb3.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En1"));
                // The StrList[7] box follows the SCM box alone. The [9] box is gated with DtdarEn
                // and the [11] box with DtubrEn, both read from timer6CmpA1ConfigOb.
                tb5.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb3 });
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb3 });
                mb.Bindings.Add(new Binding("DtdarEn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb1.SetBinding(IsEnabledProperty, mb);
                mb = new MultiBinding() { Mode = BindingMode.OneWay };
                mb.Bindings.Add(new Binding("IsChecked") { Source = cb3 });
                mb.Bindings.Add(new Binding("DtubrEn"));
                mb.Converter = new M010DmaEnMultiBindingConverter();
                tb3.SetBinding(IsEnabledProperty, mb);
                dockPanel.Children.Add(cb3);

                // Function list for every family: entries 12–16 of timer6CmpA1ConfigOb. Its height
                // follows the SCM stack panel through ModuleConfigHeightConverter(80), since this
                // section also has no scroll area.
                listView1 = new ListView();
                RegisterName("listView_Timer6ScmFunc", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                bd1 = new Binding("ActualHeight");
                bd1.Source = stackPanel;
                bd1.Converter = new ModuleConfigHeightConverter(80);
                bd1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView1.SetBinding(HeightProperty, bd1);
                listView1.ItemsSource = new GARLATIXOb<IPParameter>
                {
                    timer6CmpA1ConfigOb[12], timer6CmpA1ConfigOb[13], timer6CmpA1ConfigOb[14], timer6CmpA1ConfigOb[15]
                    , timer6CmpA1ConfigOb[16]
                };
                // Disabled with the SCM box. The channel list above it answers only to the Cnt
                // gating.
                listView1.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = cb3 });
                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);
                gridViewColumn1 = new GridViewColumn();
                gridViewColumn1.Header = "配置";
                gridViewColumn1.Width = 233;
                ComboBox_vt = new FrameworkElementFactory(typeof(ComboBox));
                ComboBox_vt.SetValue(ComboBox.WidthProperty, (double)220);
                ComboBox_vt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ComboBox_vt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ComboBox_vt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                ComboBox_vt.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                ComboBox_vt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer6ConfigSelectionChanged), true);
                dt = new DataTemplate() { VisualTree = ComboBox_vt };
                gridViewColumn1.CellTemplate = dt;
                gridView.Columns.Add(gridViewColumn1);
                listView1.View = gridView;
                stackPanel.Children.Add(listView1);
                grid.Children.Add(stackPanel);
                // SCM goes in row 6, the last 2* row.
                Grid.SetRow(stackPanel, 6);

                // The finished grid becomes the host's only child, since the host was cleared at
                // the start.
                stackPanel_ModuleConfig.Children.Add(grid);
            }
        }
    }
}
