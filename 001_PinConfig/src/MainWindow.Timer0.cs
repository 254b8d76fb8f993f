/*
 * Builds the Timer0 settings panel and keeps each compare unit's settings, its interrupt sources
 * and its export parameters in step. ShowTimer0Config fills the module area with three parts: a
 * top list for timer0ConfigOb[0], a header row whose DataContext is the current compare
 * collection, and a lower list of that collection's parameters. The header row and lower list are
 * registered by name, so the handlers can find them again with FindName.
 * Timer0ConfigSelectionChanged moves both to another collection from ipConfigObList when the unit
 * or channel changes, and it locks or unlocks dependent parameters. Timer0CmpEnCheckChanged and
 * the interrupt-enable branches call UpdateINTCConfigOB with a source name built from the
 * collection's Name. GetM010Timer0ConfigParametersList copies the collections into
 * m010TIMER0ConfigParametersList, and GetTimer0HwTrigEvtParameter only reads that list, so it must
 * be refreshed first.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        #region 模块配置相关代码
        /// <summary>
        /// Rebuilds the panel from nothing on every call, reusing the shared collections, so values
        /// typed earlier reappear because the new controls bind to the same objects.
        /// </summary>
        private void ShowTimer0Config()
        {
            // The area is cleared before the footprint test, so a footprint that matches none of
            // the names below leaves the area empty.
            stackPanel_ModuleConfig.Children.Clear();

            // The inner parentheses group nine names and the tenth is ORed outside them; the
            // grouping does not change the result, and any one match builds the panel.
            if ((selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448")) ||
                selectedFootPrint.Name.Contains("HC32F334"))
            {
                // The selectors are reset to unit "TMR0_1" and channel "A" because the header row
                // and lower list below always start on timer0CmpA1ConfigOb, and the selectors must
                // name the same unit and channel.
                timer0ConfigOb[1].Value = "TMR0_1";
                timer0ConfigOb[2].Value = "A";

                // A previous call left both names registered, and RegisterName throws on a name
                // that is already taken, so they are removed first; on the first call
                // UnregisterName throws because the names are not yet known, and the empty catch
                // swallows that.
                try
                {
                    this.UnregisterName("dockPanel_Timer0Cnt");
                    this.UnregisterName("listView_Timer0Cnt");
                }
                catch
                {

                }
                #region 左侧模块配置
                // The grid height follows the area's ActualHeight through the converter, and
                // PropertyChanged makes it update on every resize.
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                var binding = new Binding("ActualHeight");
                binding.Source = stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(Grid.HeightProperty, binding);

                StackPanel stackPanel = new StackPanel();

                ListView listView1 = new ListView();
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                // Integer division gives 156 / 3 = 52, room for the one row below its header.
                listView1.Height = 156 / 3;
                // The top list holds only item 0; items 1 and 2 of timer0ConfigOb are shown as the
                // unit and channel combo boxes in the header row instead.
                listView1.ItemsSource = new GARLATIXOb<IPParameter> { timer0ConfigOb[0] };

                GridView gridView = new GridView();

                GridViewColumn gridViewColumn_Name = new GridViewColumn();
                gridViewColumn_Name.Header = "名称";
                gridViewColumn_Name.Width = 200;
                gridViewColumn_Name.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn_Name);

                GridViewColumn gridViewColumn_Value = new GridViewColumn();
                gridViewColumn_Value.Header = "配置";
                gridViewColumn_Value.Width = 200 + 33;

                // Each row's ComboBox takes its Name from the parameter's Name, ValueItems as
                // choices, Value as text and ValueEn as enabled, so a parameter locks or unlocks
                // its own cell.
                FrameworkElementFactory gridViewColumnDataTemplate1 = new FrameworkElementFactory(typeof(ComboBox));
                gridViewColumnDataTemplate1.SetValue(ComboBox.WidthProperty, 200.0 + 20);
                gridViewColumnDataTemplate1.SetBinding(ComboBox.NameProperty, new Binding { Path = new PropertyPath("Name") });
                gridViewColumnDataTemplate1.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                gridViewColumnDataTemplate1.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                gridViewColumnDataTemplate1.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                DataTemplate dataTemplate1 = new DataTemplate { VisualTree = gridViewColumnDataTemplate1 };
                gridViewColumn_Value.CellTemplate = dataTemplate1;

                gridView.Columns.Add(gridViewColumn_Value);

                listView1.Background = Brushes.LightSteelBlue;
                listView1.View = gridView;

                stackPanel.Children.Add(listView1);

                // The header row is registered so the handlers can find it; its DataContext is how
                // they learn which compare collection is current.
                DockPanel dockPanel = new DockPanel();
                this.RegisterName("dockPanel_Timer0Cnt", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = timer0CmpA1ConfigOb;

                stackPanel.Children.Add(dockPanel);

                // Right-docked children stack inward in the order they are added, so this value
                // box sits at the far right and the label added next sits just left of it.
                TextBox textBox_CmpVal = new TextBox();
                textBox_CmpVal.Style = Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(textBox_CmpVal, Dock.Right);
                dockPanel.Children.Add(textBox_CmpVal);

                textBox_CmpVal.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                // Passing true means TextBox_Hex_KeyDown runs even when an earlier handler has
                // already marked the key event handled.
                textBox_CmpVal.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                // StrList[1] holds the compare value text that GetM010Timer0ConfigParametersList
                // later copies as PERABR.
                textBox_CmpVal.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));

                TextBlock textBlock1 = new TextBlock();
                textBlock1.FontSize = 12;
                textBlock1.SetBinding(TextBlock.TextProperty, new Binding("StrList[0]"));
                textBlock1.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(textBlock1, Dock.Right);
                dockPanel.Children.Add(textBlock1);

                // Left-docked children appear in the order added: "Cnt", unit box, "CH", channel
                // box, "使能：", check box; LastChildFill is false so the check box is not stretched
                // across the remaining space.
                TextBlock textBlock_Cnt = new TextBlock();
                textBlock_Cnt.FontSize = 16;
                textBlock_Cnt.Text = "Cnt";
                textBlock_Cnt.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock_Cnt, Dock.Left);
                dockPanel.Children.Add(textBlock_Cnt);

                ComboBox comboBox_Cnt = new ComboBox();
                comboBox_Cnt.FontSize = 12;
                comboBox_Cnt.Width = 76;
                comboBox_Cnt.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_Cnt, Dock.Left);
                // The unit box binds Name to the item's Name, and the selection handler picks its
                // unit branch by that Name.
                comboBox_Cnt.DataContext = timer0ConfigOb[1];
                comboBox_Cnt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBox_Cnt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox_Cnt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBox_Cnt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer0ConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox_Cnt);

                textBlock_Cnt = new TextBlock();
                textBlock_Cnt.FontSize = 16;
                textBlock_Cnt.Text = "CH";
                textBlock_Cnt.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock_Cnt, Dock.Left);
                dockPanel.Children.Add(textBlock_Cnt);

                comboBox_Cnt = new ComboBox();
                comboBox_Cnt.FontSize = 12;
                comboBox_Cnt.Width = 38;
                comboBox_Cnt.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_Cnt, Dock.Left);
                // The channel box works the same way on item 2; the handler's channel branch reads
                // the unit from the item named "模块单元", so both boxes must stay bound to these two
                // items.
                comboBox_Cnt.DataContext = timer0ConfigOb[2];
                comboBox_Cnt.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBox_Cnt.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox_Cnt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBox_Cnt.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer0ConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox_Cnt);


                textBlock_Cnt = new TextBlock();
                textBlock_Cnt.FontSize = 14;
                textBlock_Cnt.Text = "使能：";
                textBlock_Cnt.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(textBlock_Cnt, Dock.Left);
                dockPanel.Children.Add(textBlock_Cnt);

                CheckBox checkBox_Cmp = new CheckBox();
                DockPanel.SetDock(checkBox_Cmp, Dock.Left);
                checkBox_Cmp.Margin = new Thickness(0, 2, 3, 0);
                checkBox_Cmp.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(Timer0CmpEnCheckChanged), true);
                checkBox_Cmp.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(Timer0CmpEnCheckChanged), true);
                // IsChecked binds to the current collection's En, so En follows the check box and
                // the interrupt branches in the selection handler read it.
                checkBox_Cmp.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));

                // The value box is enabled from the check box state together with the collection's
                // En1, combined by the converter; En1 is cleared in the USART timeout branch.
                MultiBinding multiBinding = new MultiBinding();
                multiBinding.Mode = BindingMode.OneWay;
                multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox_Cmp });
                multiBinding.Bindings.Add(new Binding("En1"));
                multiBinding.Converter = new M010DmaEnMultiBindingConverter();

                textBox_CmpVal.SetBinding(TextBox.IsEnabledProperty, multiBinding);

                dockPanel.Children.Add(checkBox_Cmp);
                // The lower list is registered so a unit or channel change can swap its
                // ItemsSource; its height follows the stack panel's ActualHeight through the
                // converter given 80.
                listView1 = new ListView();
                this.RegisterName("listView_Timer0Cnt", listView1);
                listView1.Margin = new Thickness(0);
                listView1.FontSize = 12;
                binding = new Binding("ActualHeight");
                binding.Source = stackPanel;
                binding.Converter = new ModuleConfigHeightConverter(80);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView1.SetBinding(ListView.HeightProperty, binding);
                listView1.ItemsSource = timer0CmpA1ConfigOb;
                // The whole parameter list greys out while the check box is unchecked.
                listView1.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_Cmp });

                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;

                gridViewColumn_Name = new GridViewColumn();
                gridViewColumn_Name.Header = "名称";
                gridViewColumn_Name.Width = 200;
                gridViewColumn_Name.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn_Name);

                gridViewColumn_Value = new GridViewColumn();
                gridViewColumn_Value.Header = "配置";
                gridViewColumn_Value.Width = 200 + 33;

                gridViewColumnDataTemplate1 = new FrameworkElementFactory(typeof(ComboBox));
                gridViewColumnDataTemplate1.SetValue(ComboBox.WidthProperty, 200.0 + 20);
                gridViewColumnDataTemplate1.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                gridViewColumnDataTemplate1.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                gridViewColumnDataTemplate1.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                gridViewColumnDataTemplate1.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // Unlike the top list, every cell ComboBox here gets the selection handler, so
                // edits to compare parameters reach Timer0ConfigSelectionChanged with the row's
                // parameter Name as the ComboBox Name.
                gridViewColumnDataTemplate1.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer0ConfigSelectionChanged), true);
                dataTemplate1 = new DataTemplate { VisualTree = gridViewColumnDataTemplate1 };
                gridViewColumn_Value.CellTemplate = dataTemplate1;

                gridView.Columns.Add(gridViewColumn_Value);

                listView1.View = gridView;

                stackPanel.Children.Add(listView1);

                grid.Children.Add(stackPanel);

                stackPanel_ModuleConfig.Children.Add(grid);
                #endregion
            }
        }

        /// <summary>
        /// When the check box is unchecked, the compare unit's interrupt sources are removed. When
        /// it is checked, a source is added back only if its enable parameter is "ENABLE". Nothing
        /// runs while the check box is disabled.
        /// </summary>
        private void Timer0CmpEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            if (checkBox.IsEnabled)
            {
                // The collection comes from the header row's DataContext, so this acts on
                // whichever unit and channel are shown.
                GARLATIXOb < IPParameter > garlaTixOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext;

                if (!checkBox.IsChecked.Value)
                {
                    // The name takes the last character of the collection Name as the unit and the
                    // one before it as the channel: for "Timer0CmpA1" that gives
                    // "INT_SRC_TMR0_1_CMP_A".
                    UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);

                    // Only these four footprint names have an overflow source, so only they remove
                    // an "_OVF_" source as well.
                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                        UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);
                }
                else
                {
                    // Item 7's value gates the match source and item 8's the overflow source, so a
                    // unit checked with its interrupt set to other than "ENABLE" adds nothing.
                    if (garlaTixOb[7].Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);

                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        if (garlaTixOb[8].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);
                    }
                }
            }
        }

        /// <summary>
        /// Branches on the sender's Name, which the bindings take from the parameter Name. The ifs
        /// are independent and at most one matches a given Name.
        /// </summary>
        private void Timer0ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            // SelectedItem is null while the items are being replaced or cleared, and every branch
            // below calls SelectedItem.ToString().
            if (comboBox.SelectedItem == null)
                return;

            // A unit change always goes back to channel A. For example, "TMR0_2" gives the last
            // character "2" and loads "Timer0CmpA2"; First() throws if no collection has that
            // name.
            if (comboBox.Name == "模块单元")
            {
                string selectedTimer6Module = comboBox.SelectedItem.ToString();

                timer0ConfigOb.Where(ip => ip.Name == "通道").First().Value = "A";

                // The same collection becomes the lower list's items and the header row's
                // DataContext, so both keep showing one unit and channel.
                var ob1 = ipConfigObList.Where(ip => ip.Name == "Timer0CmpA" + selectedTimer6Module.Substring(selectedTimer6Module.Length - 1)).First();

                ((ListView)FindName("listView_Timer0Cnt")).ItemsSource = ob1;
                ((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext = ob1;
            }

            // A channel change keeps the current unit. With channel "B" and unit "TMR0_1", the
            // lookup name is "Timer0CmpB1".
            if (comboBox.Name == "通道")
            {
                string selectedTimer6Module = timer0ConfigOb.Where(ip => ip.Name == "模块单元").First().Value;

                var ob1 = ipConfigObList.Where(ip => ip.Name == "Timer0Cmp" + comboBox.SelectedItem.ToString() + selectedTimer6Module.Substring(selectedTimer6Module.Length - 1)).First();

                ((ListView)FindName("listView_Timer0Cnt")).ItemsSource = ob1;
                ((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext = ob1;
            }
            // When the USART timeout feature is enabled, items 1 and 3–7 (and item 8 on the four
            // footprints that have overflow) are forced to fixed values and locked, and En1 is
            // cleared so the value box is disabled. "DISABLE" unlocks them again but keeps the
            // forced values.
            if (comboBox.Name == "USART计数超时功能")
            {
                GARLATIXOb<IPParameter> garlaTixOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext;
                if (comboBox.SelectedItem.ToString() == "DISABLE")
                {
                    // Item 2 is not touched here; only the clock-source branch below decides
                    // whether it can be edited.
                    garlaTixOb.En1 = true;

                    garlaTixOb[1].ValueEn = true;
                    garlaTixOb[3].ValueEn = true;
                    garlaTixOb[4].ValueEn = true;
                    garlaTixOb[5].ValueEn = true;
                    garlaTixOb[6].ValueEn = true;
                    garlaTixOb[7].ValueEn = true;
                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                        garlaTixOb[8].ValueEn = true;
                }
                else
                {
                    garlaTixOb.En1 = false;

                    garlaTixOb[1].Value = "XTAL32";
                    garlaTixOb[1].ValueEn = false;
                    garlaTixOb[3].Value = "CMP";
                    garlaTixOb[3].ValueEn = false;
                    garlaTixOb[4].Value = "DISABLE";
                    garlaTixOb[4].ValueEn = false;
                    garlaTixOb[5].Value = "DISABLE";
                    garlaTixOb[5].ValueEn = false;
                    garlaTixOb[6].Value = "DISABLE";
                    garlaTixOb[6].ValueEn = false;
                    garlaTixOb[7].Value = "DISABLE";
                    garlaTixOb[7].ValueEn = false;
                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        garlaTixOb[8].Value = "DISABLE";
                        garlaTixOb[8].ValueEn = false;
                    }
                }
            }
            // Selecting "SPEC_EVT" as the clock source locks item 2; any other source unlocks it.
            if (comboBox.Name == "时钟源选择")
            {
                GARLATIXOb<IPParameter> garlaTixOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext;
                if (comboBox.SelectedItem.ToString() == "SPEC_EVT")
                    garlaTixOb[2].ValueEn = false;
                else
                    garlaTixOb[2].ValueEn = true;
            }
            // The source is only changed while the unit's En is set. While the unit is unchecked,
            // the check box handler has already removed the source, and it adds it back on
            // checking if the value is "ENABLE".
            if (comboBox.Name == "计数匹配中断使能")
            {
                GARLATIXOb<IPParameter> garlaTixOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext;
                if (garlaTixOb.En)
                {
                    if (comboBox.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);
                    else
                        UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);
                }
            }
            // The overflow source exists only on the four listed footprints, so on others this
            // selection has no effect on interrupts.
            if (comboBox.Name == "计数溢出中断使能")
            {
                if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> garlaTixOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_Timer0Cnt")).DataContext;
                    if (garlaTixOb.En)
                    {
                        if (comboBox.SelectedItem.ToString() == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);
                        else
                            UpdateINTCConfigOB("INT_SRC_TMR0_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);
                    }
                }
            }
        }
        /// <summary>
        /// For each export entry, this finds the collection named "Timer0Cmp" + CHName + CntName
        /// (channel "B", counter "2" gives "Timer0CmpB2") and copies its state into the entry.
        /// First() throws if that collection or any parameter named below is missing.
        /// </summary>
        private void GetM010Timer0ConfigParametersList()
        {
            foreach (var m010TIMER0ConfigParameter in m010TIMER0ConfigParametersList)
            {
                var ob = ipConfigObList.Where(ip => ip.Name == "Timer0Cmp" + m010TIMER0ConfigParameter.CHName + m010TIMER0ConfigParameter.CntName).First();

                m010TIMER0ConfigParameter.En = ob.En;
                // The compare value text in StrList[1] is copied as typed in the value box,
                // upper-cased by its character casing.
                m010TIMER0ConfigParameter.PERABR = ob.StrList[1];
                m010TIMER0ConfigParameter.USARTTO = ob.Where(para => para.Name == "USART计数超时功能").First().Value;

                // RTB comes from StrList[0] of a USART collection chosen by unit and channel. A1
                // and B1 always map to USART 1 and 2; A2 and B2 map by footprint. If no footprint
                // test matches, RTB keeps its previous value.
                if (ob.Name == "Timer0CmpA1")
                    m010TIMER0ConfigParameter.RTB = usart1ConfigOb.StrList[0];
                else if (ob.Name == "Timer0CmpB1")
                    m010TIMER0ConfigParameter.RTB = usart2ConfigOb.StrList[0];
                else if (ob.Name == "Timer0CmpA2")
                {
                    if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                        m010TIMER0ConfigParameter.RTB = usart3ConfigOb.StrList[0];

                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                        m010TIMER0ConfigParameter.RTB = usart6ConfigOb.StrList[0];

                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448"))
                        m010TIMER0ConfigParameter.RTB = usart4ConfigOb.StrList[0];
                }
                else if (ob.Name == "Timer0CmpB2")
                {
                    if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                        m010TIMER0ConfigParameter.RTB = usart4ConfigOb.StrList[0];

                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                        m010TIMER0ConfigParameter.RTB = usart7ConfigOb.StrList[0];

                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448"))
                        m010TIMER0ConfigParameter.RTB = usart5ConfigOb.StrList[0];
                }

                // Parameters are looked up by Name rather than by index, so these reads keep
                // working if the order of items in the collection changes.
                m010TIMER0ConfigParameter.ClkSrc = ob.Where(para => para.Name == "时钟源选择").First().Value;
                m010TIMER0ConfigParameter.ClkDiv = ob.Where(para => para.Name == "计数时钟分频").First().Value;
                m010TIMER0ConfigParameter.FunMode = ob.Where(para => para.Name == "功能模式选择").First().Value;
                m010TIMER0ConfigParameter.HWStart = ob.Where(para => para.Name == "硬件启动事件使能").First().Value;
                m010TIMER0ConfigParameter.HWStop = ob.Where(para => para.Name == "硬件停止事件使能").First().Value;
                m010TIMER0ConfigParameter.HWZero = ob.Where(para => para.Name == "硬件清零事件使能").First().Value;
                m010TIMER0ConfigParameter.CmpInt = ob.Where(para => para.Name == "计数匹配中断使能").First().Value;
                if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // OvfInt is only read on the footprints that have an overflow source; on
                    // others the entry keeps whatever OvfInt it already had.
                    m010TIMER0ConfigParameter.OvfInt = ob.Where(para => para.Name == "计数溢出中断使能").First().Value;
                }

            }
        }
        /// <summary>
        /// Summarises hardware trigger use across m010TIMER0ConfigParametersList, which
        /// GetM010Timer0ConfigParametersList must have refreshed first. The flags are only ever set
        /// to true here, so each one ends true when at least one entry qualifies.
        /// </summary>
        private Timer0HwTrigEvtParameter GetTimer0HwTrigEvtParameter()
        {
            Timer0HwTrigEvtParameter timer0HwTrigEvtParameter = new Timer0HwTrigEvtParameter();
            // The trigger event choice is read from timer0ConfigOb by Name, not from any compare
            // collection.
            timer0HwTrigEvtParameter.Evt = timer0ConfigOb.Where(ip => ip.Name == "硬件触发事件选择").First().Value;
            foreach (var c in m010TIMER0ConfigParametersList)
            {
                // En is set by capture mode or by any hardware start, stop or clear flag, even on
                // an entry whose own En is false.
                if (c.FunMode == "CAPT" || c.HWStart == "ENABLE" || c.HWStop == "ENABLE" || c.HWZero == "ENABLE")
                {
                    timer0HwTrigEvtParameter.En = true;
                }
                // Cnt1En and Cnt2En each need an enabled entry on that counter, for example an
                // entry with CntName "2" and En true sets Cnt2En.
                if (c.CntName == "1" && c.En)
                {
                    timer0HwTrigEvtParameter.Cnt1En = true;
                }
                if (c.CntName == "2" && c.En)
                {
                    timer0HwTrigEvtParameter.Cnt2En = true;
                }
            }
            return timer0HwTrigEvtParameter;
        }
        #endregion

    }
}
