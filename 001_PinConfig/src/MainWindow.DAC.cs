/*
 * Builds the DAC page of the module-configuration panel in code and keeps it in step with the
 * user's choices. ShowDACConfig fills stackPanel_ModuleConfig with a two-row grid: an upper part
 * for module-level parameters and a lower part for the selected channel's parameters. Elements
 * that later code must reach are registered under fixed names. Every combo box that these sections
 * create routes its SelectionChanged to DACConfigSelectionChanged. That handler uses the combo
 * box's bound Name to decide which action to take: swapping data contexts and item lists, showing
 * or hiding the ADC priority list, or changing the channels' En, En1 and ValueEn flags in
 * ipConfigObList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        #region DAC
        /// <summary>
        /// Rebuilds the DAC page from scratch on each call. The panel is cleared first, so a
        /// footprint name that contains none of the listed substrings leaves the panel empty.
        /// </summary>
        private void ShowDACConfig()
        {
            stackPanel_ModuleConfig.Children.Clear();
            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") ||
                selectedFootPrint.Name.Contains("HC32F467") ||
                selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") ||
                selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Resets the selection to module "DAC1", channel "1". The controls below bind
                // directly to dac1ConfigOb and dacCh11ConfigOb, so the shown selection must start
                // on that pair to match them.
                dacxConfigOb[0].Value = "DAC1";
                dac1ConfigOb[4].Value = "1";

                //注销冲突含有相同Name的内部items，方便模块切换
                try
                {
                    // RegisterName throws if a name is still registered from an earlier build, so
                    // the seven names are released first. On the first build nothing is
                    // registered, and the first UnregisterName throws into the empty catch. A
                    // single exception skips the rest of the calls, so this relies on all seven
                    // names always being registered together.
                    this.UnregisterName("dockPanel_DAC");
                    this.UnregisterName("stackPanel_DAC");
                    this.UnregisterName("listView_DACNormal");
                    this.UnregisterName("listView_DACAdcPrioSel");
                    this.UnregisterName("dockPanel_DACCh");
                    this.UnregisterName("comboBox_DACCh");
                    this.UnregisterName("listView_DACCh");
                }
                catch { }

                // The grid height follows the outer panel's ActualHeight through
                // ModuleConfigHeightConverter, and is refreshed whenever the panel resizes.
                Grid grid_ModuleConfig = new Grid();
                grid_ModuleConfig.Margin = new Thickness(3);
                Binding myBinding1 = new Binding("ActualHeight");
                myBinding1.Source = stackPanel_ModuleConfig;
                myBinding1.Converter = new ModuleConfigHeightConverter();
                myBinding1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_ModuleConfig.SetBinding(Grid.HeightProperty, myBinding1);
                // The rows are 4*, 3 pixels for the splitter, and 3*. With a grid height of 703,
                // the 700 remaining pixels split into 400 for the module part and 300 for the
                // channel part.
                RowDefinition rd1 = new RowDefinition();
                rd1.Height = new GridLength(4, GridUnitType.Star);
                grid_ModuleConfig.RowDefinitions.Add(rd1);
                RowDefinition rdSplit = new RowDefinition();
                rdSplit.Height = new GridLength(3, GridUnitType.Pixel);
                grid_ModuleConfig.RowDefinitions.Add(rdSplit);
                RowDefinition rd2 = new RowDefinition();
                rd2.Height = new GridLength(3, GridUnitType.Star); //DAC Ch单元
                grid_ModuleConfig.RowDefinitions.Add(rd2);

                // This panel holds the module header and its scrolling list, and becomes row 0 of
                // the grid by default.
                StackPanel st_ConfigDataGridDACxCh = new StackPanel();
                //MODULE SELECT
                DockPanel dock_DAC = new DockPanel();
                this.RegisterName("dockPanel_DAC", dock_DAC);
                dock_DAC.Background = Brushes.LightSteelBlue;
                dock_DAC.LastChildFill = false;
                // The enable check box below inherits this data context, so its "En" binding reads
                // the module object. The handler replaces this context when another module is
                // picked.
                dock_DAC.DataContext = dac1ConfigOb;
                st_ConfigDataGridDACxCh.Children.Add(dock_DAC);

                TextBlock tb_TempDACModuleInfo = new TextBlock();
                tb_TempDACModuleInfo.FontSize = 16;
                tb_TempDACModuleInfo.Text = "模块";
                tb_TempDACModuleInfo.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb_TempDACModuleInfo, Dock.Left);
                dock_DAC.Children.Add(tb_TempDACModuleInfo);

                ComboBox myComboBox1 = new ComboBox();
                myComboBox1.FontSize = 12;
                myComboBox1.Width = 66;
                myComboBox1.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(myComboBox1, Dock.Left);
                // The Name binding matters: DACConfigSelectionChanged identifies which parameter
                // fired by comparing cb.Name with fixed strings. The Text binding writes the
                // chosen module back to dacxConfigOb[0].Value, where the handler's other branches
                // read it.
                myComboBox1.DataContext = dacxConfigOb[0];  //201108-与待绑定的数据通道建立关联
                myComboBox1.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                myComboBox1.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                myComboBox1.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // Passing true makes the handler run even for SelectionChanged events already
                // marked handled.
                myComboBox1.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(DACConfigSelectionChanged), true);
                dock_DAC.Children.Add(myComboBox1);

                TextBlock myTextBlock2 = new TextBlock();
                myTextBlock2.FontSize = 14;
                myTextBlock2.Text = "使能：";
                myTextBlock2.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(myTextBlock2, Dock.Left);
                dock_DAC.Children.Add(myTextBlock2);

                CheckBox CheckBoxV = new CheckBox();
                DockPanel.SetDock(CheckBoxV, Dock.Left);
                CheckBoxV.Margin = new Thickness(0, 2, 3, 0);
                // The module enable flag ("En") drives IsEnabled of both the scroll area and the
                // whole channel section below.
                CheckBoxV.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                dock_DAC.Children.Add(CheckBoxV);

                //整体DAC外设配置区, 可滚动
                ScrollViewer myScrollViewer1 = new ScrollViewer();
                myScrollViewer1.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                myScrollViewer1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                Binding myBinding_myListView = new Binding("ActualHeight");
                myBinding_myListView.Source = st_ConfigDataGridDACxCh;
                // The scroll area's height tracks the ActualHeight of the upper panel that
                // contains it, through the converter with argument 30. The binding captures this
                // panel object now, so reusing the variable later for the lower section does not
                // affect it.
                myBinding_myListView.Converter = new ModuleConfigHeightConverter(30);
                myBinding_myListView.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                myScrollViewer1.SetBinding(ScrollViewer.HeightProperty, myBinding_myListView);
                myScrollViewer1.SetBinding(ScrollViewer.IsEnabledProperty, new Binding("IsChecked") { Source = CheckBoxV });

                StackPanel st_ConfigDataGridDAC = new StackPanel();
                // The handler needs this registered panel to add or remove the ADC priority list
                // at run time.
                this.RegisterName("stackPanel_DAC", st_ConfigDataGridDAC);
                //DAC配置列表
                ListView myListView = new ListView();
                this.RegisterName("listView_DACNormal", myListView);
                myListView.Margin = new Thickness(0);
                myListView.FontSize = 12;
                myListView.Height = 103;    //34*3+1
                // The first three items of the module object are shown as rows. The handler later
                // replaces this collection with the same indices of the newly selected module.
                myListView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    dac1ConfigOb[0],
                    dac1ConfigOb[1],
                    dac1ConfigOb[2]
                };
                GridView myGridView1 = new GridView();
                GridViewColumn myGridViewColumn1 = new GridViewColumn();
                myGridViewColumn1.Header = "名称";
                myGridViewColumn1.Width = 200;
                myGridViewColumn1.DisplayMemberBinding = new Binding("Name");
                myGridView1.Columns.Add(myGridViewColumn1);
                GridViewColumn myGridViewColumn2 = new GridViewColumn();
                myGridViewColumn2.Header = "配置";
                myGridViewColumn2.Width = 233;
                // Each row's cell is a ComboBox built from this factory. Its Name comes from the
                // row item, so the shared handler can tell rows apart, and ValueEn can lock a row.
                FrameworkElementFactory myfef2 = new FrameworkElementFactory(typeof(ComboBox));
                myfef2.SetValue(ComboBox.WidthProperty, (double)220);
                myfef2.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                myfef2.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                myfef2.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                myfef2.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                myfef2.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(DACConfigSelectionChanged), true);
                DataTemplate myDataTemplate2 = new DataTemplate() { VisualTree = myfef2 };
                myGridViewColumn2.CellTemplate = myDataTemplate2;
                myGridView1.Columns.Add(myGridViewColumn2);
                myListView.View = myGridView1;
                st_ConfigDataGridDAC.Children.Add(myListView);

                //ADC通道优先级序列配置列表
                myListView = new ListView();
                this.RegisterName("listView_DACAdcPrioSel", myListView);
                myListView.Margin = new Thickness(0);
                myListView.FontSize = 12;
                myListView.Height = 31;    //30+1
                myListView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    dac1ConfigOb[3]
                };
                myGridView1 = new GridView();
                myGridView1.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;   //Header: 居中,粗体
                myGridViewColumn1 = new GridViewColumn();
                myGridViewColumn1.Header = "名称";
                myGridViewColumn1.Width = 200;
                myGridViewColumn1.DisplayMemberBinding = new Binding("Name");
                myGridView1.Columns.Add(myGridViewColumn1);
                myGridViewColumn2 = new GridViewColumn();
                myGridViewColumn2.Header = "配置";
                myGridViewColumn2.Width = 233;
                myfef2 = new FrameworkElementFactory(typeof(MultiSelectComboBox));
                myfef2.SetValue(ComboBox.WidthProperty, (double)220);
                myfef2.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                myfef2.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
                // This combo box gets no SelectionChanged handler, so changes here trigger no
                // rebuilding logic.
                myfef2.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
                myfef2.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
                myfef2.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                myDataTemplate2 = new DataTemplate() { VisualTree = myfef2 };
                myGridViewColumn2.CellTemplate = myDataTemplate2;
                myGridView1.Columns.Add(myGridViewColumn2);
                myListView.View = myGridView1;
                // The priority list starts attached only when module item 2 reads "ENABLE". After
                // that, the handler keeps its presence in step with the same value.
                if (dac1ConfigOb[2].Value == "ENABLE") st_ConfigDataGridDAC.Children.Add(myListView);

                myScrollViewer1.Content = st_ConfigDataGridDAC;
                st_ConfigDataGridDACxCh.Children.Add(myScrollViewer1);

                grid_ModuleConfig.Children.Add(st_ConfigDataGridDACxCh);

                // The splitter in the 3-pixel row lets the user resize the two star rows against
                // each other.
                GridSplitter myGridSplitter1 = new GridSplitter();
                myGridSplitter1.Style = Resources["IPSplitterStyle"] as Style;
                grid_ModuleConfig.Children.Add(myGridSplitter1);
                Grid.SetRow(myGridSplitter1, 1);


                //DACX_CHn
                st_ConfigDataGridDACxCh = new StackPanel();
                // CheckBoxV still refers to the module enable box here, because it is reassigned
                // only further down. Binding at this point makes the whole channel section follow
                // the module enable flag.
                st_ConfigDataGridDACxCh.SetBinding(StackPanel.IsEnabledProperty, new Binding("IsChecked") { Source = CheckBoxV });
                //CH DATA SEL
                dock_DAC = new DockPanel();
                this.RegisterName("dockPanel_DACCh", dock_DAC);
                dock_DAC.Background = Brushes.LightSteelBlue;
                dock_DAC.LastChildFill = false;
                // The channel header starts on dacCh11ConfigOb. The handler swaps this context
                // when the module or channel selection changes.
                dock_DAC.DataContext = dacCh11ConfigOb;
                st_ConfigDataGridDACxCh.Children.Add(dock_DAC);

                TextBox myTextBox4 = new TextBox();
                myTextBox4.Style = Resources["IPTextStyle"] as Style;
                // Right-docked children are placed from the right edge inwards in the order they
                // are added. The text box is added first and lands outermost, with the "DATA(0x)"
                // label to its left.
                DockPanel.SetDock(myTextBox4, Dock.Right);
                dock_DAC.Children.Add(myTextBox4);
                myTextBox4.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);    //转大写开关
                // TextBox_Hex_KeyDown is attached to PreviewKeyDown with handledEventsToo set, so
                // it sees every key press before the text changes.
                myTextBox4.AddHandler(PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // The data value is stored as the first string in the channel object's StrList.
                myTextBox4.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));

                myTextBlock2 = new TextBlock();
                myTextBlock2.FontSize = 12;
                myTextBlock2.Text = "DATA(0x)：";
                myTextBlock2.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(myTextBlock2, Dock.Right);
                dock_DAC.Children.Add(myTextBlock2);

                tb_TempDACModuleInfo = new TextBlock();
                tb_TempDACModuleInfo.FontSize = 16;
                tb_TempDACModuleInfo.Text = "CH";
                tb_TempDACModuleInfo.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb_TempDACModuleInfo, Dock.Left);
                dock_DAC.Children.Add(tb_TempDACModuleInfo);

                myComboBox1 = new ComboBox();
                this.RegisterName("comboBox_DACCh", myComboBox1);
                myComboBox1.FontSize = 12;
                myComboBox1.Width = 38;
                myComboBox1.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(myComboBox1, Dock.Left);
                // The channel number lives in the module object's item 4, not in the channel
                // object. The handler's channel branch and the data-source branch both read it
                // there.
                myComboBox1.DataContext = dac1ConfigOb[4];  //201108-与待绑定的数据通道建立关联
                myComboBox1.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                myComboBox1.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                myComboBox1.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                myComboBox1.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(DACConfigSelectionChanged), true);
                dock_DAC.Children.Add(myComboBox1);

                myTextBlock2 = new TextBlock();
                myTextBlock2.FontSize = 14;
                myTextBlock2.Text = "使能：";
                myTextBlock2.Margin = new Thickness(26, 0, 0, 0);
                DockPanel.SetDock(myTextBlock2, Dock.Left);
                dock_DAC.Children.Add(myTextBlock2);

                CheckBoxV = new CheckBox();
                DockPanel.SetDock(CheckBoxV, Dock.Left);
                CheckBoxV.Margin = new Thickness(0, 2, 3, 0);
                CheckBoxV.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                // IsChecked follows the channel's En and IsEnabled follows En1. When "工作模式" is
                // "Sync", the handler sets En true and En1 false, leaving both channels checked
                // and locked.
                CheckBoxV.SetBinding(CheckBox.IsEnabledProperty, new Binding("En1"));
                // This binding targets the channel check box, so the data field is editable only
                // while the channel is enabled.
                myTextBox4.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = CheckBoxV });
                dock_DAC.Children.Add(CheckBoxV);

                //通道参数配置
                myListView = new ListView();
                this.RegisterName("listView_DACCh", myListView);
                myListView.Margin = new Thickness(0);
                myListView.FontSize = 12;
                myBinding_myListView = new Binding("ActualHeight");
                myBinding_myListView.Source = st_ConfigDataGridDACxCh;
                // The channel list height follows the lower panel's ActualHeight, through the
                // converter with argument 80.
                myBinding_myListView.Converter = new ModuleConfigHeightConverter(80);
                myBinding_myListView.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                myListView.SetBinding(ListView.HeightProperty, myBinding_myListView);

                myListView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    dacCh11ConfigOb[0],
                    dacCh11ConfigOb[1],
                    dacCh11ConfigOb[2]
                };
                // Two levels gate this list: the enclosing panel follows the module enable flag,
                // and the list itself follows the channel enable flag.
                myListView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = CheckBoxV });
                myGridView1 = new GridView();
                myGridView1.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;   //Header: 居中,粗体
                myGridViewColumn1 = new GridViewColumn();
                myGridViewColumn1.Header = "名称";
                myGridViewColumn1.Width = 200;
                myGridViewColumn1.DisplayMemberBinding = new Binding("Name");
                myGridView1.Columns.Add(myGridViewColumn1);
                myGridViewColumn2 = new GridViewColumn();
                myGridViewColumn2.Header = "配置";
                myGridViewColumn2.Width = 233;
                myfef2 = new FrameworkElementFactory(typeof(ComboBox));
                myfef2.SetValue(ComboBox.WidthProperty, (double)220);
                myfef2.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                myfef2.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                myfef2.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                myfef2.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                myfef2.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(DACConfigSelectionChanged), true);
                myDataTemplate2 = new DataTemplate() { VisualTree = myfef2 };
                myGridViewColumn2.CellTemplate = myDataTemplate2;
                myGridView1.Columns.Add(myGridViewColumn2);
                myListView.View = myGridView1;
                st_ConfigDataGridDACxCh.Children.Add(myListView);

                grid_ModuleConfig.Children.Add(st_ConfigDataGridDACxCh);
                // The upper panel was left in row 0, so only the channel section needs an explicit
                // row.
                Grid.SetRow(st_ConfigDataGridDACxCh, 2);
                stackPanel_ModuleConfig.Children.Add(grid_ModuleConfig);
            }
        }

        /// <summary>
        /// Branches are chosen by the sending combo box's Name, which is bound to the parameter's
        /// Name. The if statements are independent, but each tests a different fixed string, so at
        /// most one runs.
        /// </summary>
        private void DACConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Returns early when nothing is selected, for example while a combo box's items are
            // being replaced.
            if (cb.SelectedItem == null) return;
            if (cb.Name == "模块单元")
            {
                string 模块 = cb.SelectedItem.ToString();
                // The module number is the text after "DAC": for "DAC2", IndexOf gives 0, and
                // Substring(3) gives "2", so the lookup is "DAC_2". First requires a matching
                // entry in ipConfigObList and throws InvalidOperationException when there is none.
                var configOb = ipConfigObList.Where(ip => ip.Name == "DAC_" + 模块.Substring(模块.IndexOf("DAC") + 3)).First();
                ((ListView)FindName("listView_DACNormal")).ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    configOb[0],
                    configOb[1],
                    configOb[2]
                };
                ((ListView)FindName("listView_DACAdcPrioSel")).ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    configOb[3]
                };
                ((DockPanel)FindName("dockPanel_DAC")).DataContext = configOb;
                ((ComboBox)FindName("comboBox_DACCh")).DataContext = configOb[4];
                //模块优选部分重加载
                ListView myListView = (ListView)this.FindName("listView_DACAdcPrioSel");
                // The module header and both lists are now bound to the new module. The priority
                // list is then shown or hidden according to that module's item 2, as in
                // ShowDACConfig.
                StackPanel myStackPanel = (StackPanel)FindName("stackPanel_DAC");
                if (configOb[2].Value == "ENABLE")
                {
                    // An element that is already a child of a panel cannot be added again, so each
                    // add or remove is guarded by Contains.
                    if (!myStackPanel.Children.Contains(myListView))//存在性判断
                        myStackPanel.Children.Add(myListView);
                }
                else
                {
                    if (myStackPanel.Children.Contains(myListView))//存在性判断
                        myStackPanel.Children.Remove(myListView);
                }

                //通道部分重加载
                var configObCh = ipConfigObList.Where(ip => ip.Name == ("DACch" + configOb[4].Value + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                ((ListView)FindName("listView_DACCh")).ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    configObCh[0],
                    configObCh[1],
                    configObCh[2]
                };
                ((DockPanel)FindName("dockPanel_DACCh")).DataContext = configObCh;
            }

            if (cb.Name == "通道号")
            {
                // The module is read from dacxConfigOb's "模块单元" entry, which the module combo
                // box's Text binding keeps current.
                string 模块 = dacxConfigOb.Where(ip => ip.Name == "模块单元").First().Value;
                // This uses the newly selected channel together with the current module. For
                // example, channel "1" on "DAC2" gives "DACch12", whose first three items replace
                // the channel list.
                var configOb = ipConfigObList.Where(ip => ip.Name == ("DACch" + cb.SelectedItem.ToString() + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                ((ListView)FindName("listView_DACCh")).ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    configOb[0],
                    configOb[1],
                    configOb[2]
                };
                ((DockPanel)FindName("dockPanel_DACCh")).DataContext = configOb;
            }
            if (cb.Name == "ADC优选模式使能")
            {
                string selContent = cb.SelectedItem.ToString();
                //模块优选部分重加载
                ListView myListView = (ListView)this.FindName("listView_DACAdcPrioSel");
                StackPanel myStackPanel = (StackPanel)FindName("stackPanel_DAC");
                // Only the exact text "ENABLE" shows the priority list. Any other selection
                // removes it.
                if (selContent == "ENABLE")
                {
                    if (!myStackPanel.Children.Contains(myListView))//存在性判断
                        myStackPanel.Children.Add(myListView);
                }
                else
                {
                    if (myStackPanel.Children.Contains(myListView))//存在性判断
                        myStackPanel.Children.Remove(myListView);
                }
            }
            if (cb.Name == "工作模式")
            {
                string selContent = cb.SelectedItem.ToString();
                string 模块 = dacxConfigOb.Where(ip => ip.Name == "模块单元").First().Value;
                var configOb_ch1 = ipConfigObList.Where(ip => ip.Name == ("DACch1" + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                var configOb_ch2 = ipConfigObList.Where(ip => ip.Name == ("DACch2" + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                // Two names are built, one for each channel of the current module. With "Sync",
                // both channels are forced on and their check boxes are locked.
                if (selContent == "Sync")
                {
                    configOb_ch1.En = true;
                    configOb_ch1.En1 = false;
                    configOb_ch2.En = true;
                    configOb_ch2.En1 = false;
                }
                else
                {
                    // Any other mode only unlocks the check boxes. En keeps whatever value Sync or
                    // the user left in it.
                    configOb_ch1.En1 = true;
                    configOb_ch2.En1 = true;
                }
            }
            if (cb.Name == "数据源选择")
            {
                string selContent = cb.SelectedItem.ToString();
                string 模块 = dacxConfigOb.Where(ip => ip.Name == "模块单元").First().Value;
                var module = ipConfigObList.Where(ip => ip.Name == ("DAC_" + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                // The current channel comes from the module's item 4. The other channel is "2"
                // when that value is "1", and "1" for any other value.
                var configOb = ipConfigObList.Where(ip => ip.Name == ("DACch" + module[4].Value + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                string anotherCh = "1";
                if (module[4].Value == "1") anotherCh = "2";
                var configObOtherCh = ipConfigObList.Where(ip => ip.Name == ("DACch" + anotherCh + 模块.Substring(模块.IndexOf("DAC") + 3))).First();
                // Nothing changes while the current channel is disabled.
                if (configOb.En)
                {
                    // "DATAREG" always re-enables the channel's item 2. The module's item 2 is
                    // re-enabled only when the other channel's item 0 also reads "DATAREG", so the
                    // module option stays unlockable only while both channels use that source.
                    if (selContent == "DATAREG")
                    {
                    if (configObOtherCh[0].Value == "DATAREG") module[2].ValueEn = true;
                        configOb[2].ValueEn = true;
                    }
                    else
                    {
                        // Any other data source forces both the module's item 2 and the channel's
                        // item 2 to "DISABLE" and locks their combo boxes.
                        module[2].Value = "DISABLE";
                        module[2].ValueEn = false;
                        configOb[2].Value = "DISABLE";
                        configOb[2].ValueEn = false;
                    }
                }
            }
        }
        #endregion
    }
}
