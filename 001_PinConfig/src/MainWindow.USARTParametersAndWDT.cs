/*
 * Copies the saved USART settings into per-instance parameter objects and builds the
 * software-start watchdog panels. GetM010USARTConfigParametersList fills each entry of
 * m010USARTConfigParametersList from its matching object in ipConfigObList, reading every setting
 * by its display name. It then joins the enabled TX, RX, timeout and interrupt options into a
 * FuncCmd string of flag names separated by " | ". ShowWDTConfig and ShowSWDTConfig clear
 * stackPanel_ModuleConfig and, for some footprints only, build an enable checkbox over a
 * name/value grid bound to wdtConfigOb or swdtConfigOb. Which settings are read, and whether a
 * panel appears, depends on substrings of selectedFootPrint.Name.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Refreshes the parameter objects in place and returns nothing. Every First() call throws
        /// InvalidOperationException when no entry has the requested name, so each name read here
        /// must exist in the matching object for the selected footprint.
        /// </summary>
        private void GetM010USARTConfigParametersList()
        {
            // Each parameter's Name is the instance suffix that links it to its IP object. Name
            // "1" also selects the instance-1-only settings further down.
            foreach (var m010USARTConfigParameter in m010USARTConfigParametersList)
            {
                // For a parameter named "1", this looks for the IP object named "USARTx_1". If two
                // objects share that name, the first one in list order wins.
                GARLATIXOb<IPParameter> uartOb = ipConfigObList.Where(ip => ip.Name == "USARTx_" + m010USARTConfigParameter.Name).First();

                // En, BRR and RTB come straight from the IP object, not from its named child
                // entries.
                m010USARTConfigParameter.En = uartOb.En;
                // StrList must hold at least two strings. Index 1 feeds BRR and index 0 feeds RTB,
                // so swapping the order would swap the two values.
                m010USARTConfigParameter.BRR = uartOb.StrList[1];
                m010USARTConfigParameter.RTB = uartOb.StrList[0];

                // Each remaining field copies the Value of the child entry whose display name
                // matches the string exactly. The comparison is case- and character-exact, so
                // renaming an entry in the data breaks the lookup.
                m010USARTConfigParameter.FunMode = uartOb.Where(para => para.Name == "通信模式选择").First().Value;
                m010USARTConfigParameter.ClkSrc = uartOb.Where(para => para.Name == "时钟源选择").First().Value;
                m010USARTConfigParameter.ClkDiv = uartOb.Where(para => para.Name == "时钟预分频").First().Value;
                m010USARTConfigParameter.ClkOutput = uartOb.Where(para => para.Name == "时钟输出").First().Value;
                m010USARTConfigParameter.DataWidth = uartOb.Where(para => para.Name == "数据长度").First().Value;
                m010USARTConfigParameter.StopBit = uartOb.Where(para => para.Name == "停止位").First().Value;
                m010USARTConfigParameter.Parity = uartOb.Where(para => para.Name == "校验位").First().Value;
                m010USARTConfigParameter.OverSampleBit = uartOb.Where(para => para.Name == "过采样模式").First().Value;
                m010USARTConfigParameter.FirstBit = uartOb.Where(para => para.Name == "大小端选择").First().Value;
                m010USARTConfigParameter.StartBitPolarity = uartOb.Where(para => para.Name == "开始位检测方式").First().Value;
                m010USARTConfigParameter.HWFlowControl = uartOb.Where(para => para.Name == "硬件流控").First().Value;
                m010USARTConfigParameter.Flt = uartOb.Where(para => para.Name == "数字滤波功能").First().Value;
                m010USARTConfigParameter.Silence = uartOb.Where(para => para.Name == "静默模式使能").First().Value;
                m010USARTConfigParameter.BCN = uartOb.Where(para => para.Name == "基本时钟数").First().Value;
                // The TX, RX and TimerOut values read here, and the interrupt enables below, are
                // later tested against "ENABLE" to build FuncCmd.
                m010USARTConfigParameter.TX = uartOb.Where(para => para.Name == "发送器使能").First().Value;
                m010USARTConfigParameter.RX = uartOb.Where(para => para.Name == "接受器使能").First().Value;
                m010USARTConfigParameter.TimerOut = uartOb.Where(para => para.Name == "TIMEOUT使能").First().Value;
                m010USARTConfigParameter.TI = uartOb.Where(para => para.Name == "发送数据寄存器空中断使能").First().Value;
                m010USARTConfigParameter.TCI = uartOb.Where(para => para.Name == "发送完成中断使能").First().Value;
                m010USARTConfigParameter.RI = uartOb.Where(para => para.Name == "接收数据寄存器满中断使能").First().Value;
                m010USARTConfigParameter.RTO = uartOb.Where(para => para.Name == "TIMEOUT中断使能").First().Value;
                m010USARTConfigParameter.EI = uartOb.Where(para => para.Name == "接受错误中断使能").First().Value;

                #region 特殊处理：FuncCmd
                // The LIN and half-duplex entries are read only for footprints whose name contains
                // one of these eight prefixes. For other footprints these fields keep whatever
                // value they already had.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    m010USARTConfigParameter.BmcClockDiv = uartOb.Where(para => para.Name == "LIN波特率测量计数器时钟源选择").First().Value;
                    m010USARTConfigParameter.DetectBreakLen = uartOb.Where(para => para.Name == "LIN间隔段低电平宽度检测阈值设定位").First().Value;
                    m010USARTConfigParameter.SendBreakLen = uartOb.Where(para => para.Name == "LIN间隔段低电平宽度设定位").First().Value;
                    m010USARTConfigParameter.SendBreakMode = uartOb.Where(para => para.Name == "LIN间隔段发送模式选择").First().Value;
                    m010USARTConfigParameter.LinLoop = uartOb.Where(para => para.Name == "LIN回环模式使能").First().Value;
                    m010USARTConfigParameter.LinErr = uartOb.Where(para => para.Name == "LIN总线错误检测功能使能").First().Value;
                    m010USARTConfigParameter.LinIntErr = uartOb.Where(para => para.Name == "LIN总线错误中断使能").First().Value;
                    m010USARTConfigParameter.LinIntBreak = uartOb.Where(para => para.Name == "LIN间隔段检测中断使能").First().Value;
                    m010USARTConfigParameter.LinWKUP = uartOb.Where(para => para.Name == "LIN唤醒信号检测使能").First().Value;
                    m010USARTConfigParameter.LinIntWKUP = uartOb.Where(para => para.Name == "LIN唤醒信号检测中断使能").First().Value;
                    m010USARTConfigParameter.UartHalfDuplex = uartOb.Where(para => para.Name == "UART单线半双工模式使能").First().Value;

                    // The STOP-mode RX filter entry is read only for instance "1". Other instances
                    // never look it up, so they need not define it.
                    if (m010USARTConfigParameter.Name == "1") m010USARTConfigParameter.StopModeNoiseFilter = uartOb.Where(para => para.Name == "STOP模式RX线滤波选择").First().Value;

                    // A smaller group of four of the eight prefixes also carries the
                    // software-clearable transmit-end interrupt entry. TENDI stays unread for the
                    // rest.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        m010USARTConfigParameter.TENDI = uartOb.Where(para => para.Name == "发送完成可软件清除中断使能").First().Value;
                }

                // FuncCmd is reset on each pass so that repeated calls do not keep appending flags
                // to the string left by an earlier run.
                m010USARTConfigParameter.FuncCmd = string.Empty;
                // Every enabled option appends " | " plus its flag name. The leading separator is
                // removed after the last append.
                if (m010USARTConfigParameter.TX == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_TX";
                if (m010USARTConfigParameter.RX == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_RX";
                if (m010USARTConfigParameter.TimerOut == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_RX_TIMEOUT";
                if (m010USARTConfigParameter.TI == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_INT_TX_EMPTY";
                if (m010USARTConfigParameter.TCI == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_INT_TX_CPLT";
                // The receive-full and receive-error interrupt enables share one flag. If either
                // or both are "ENABLE", USART_INT_RX is added only once.
                if (m010USARTConfigParameter.RI == "ENABLE" || m010USARTConfigParameter.EI == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_INT_RX";
                if (m010USARTConfigParameter.RTO == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_INT_RX_TIMEOUT";

                // This footprint test must stay the same as the one above, because the LIN fields
                // tested here are only refreshed under that check. A footprint in this list but
                // not in the earlier one would be tested against stale values.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (m010USARTConfigParameter.LinWKUP == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_LIN_WKUP";
                    if (m010USARTConfigParameter.LinIntWKUP == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_LIN_INT_WKUP";
                    if (m010USARTConfigParameter.LinErr == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_LIN_ERR";
                    if (m010USARTConfigParameter.LinIntErr == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_LIN_INT_ERR";
                    if (m010USARTConfigParameter.LinIntBreak == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_LIN_INT_BREAK";

                    // TENDI is only refreshed for these four prefixes at the earlier check, so
                    // both prefix lists must change together.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        if (m010USARTConfigParameter.TENDI == "ENABLE") m010USARTConfigParameter.FuncCmd += " | USART_INT_TX_END";
                }

                // Substring(3) removes the leading " | ". For example, with TX and RX enabled, " |
                // USART_TX | USART_RX" becomes "USART_TX | USART_RX". With nothing enabled,
                // FuncCmd stays empty.
                if (m010USARTConfigParameter.FuncCmd != string.Empty) m010USARTConfigParameter.FuncCmd = m010USARTConfigParameter.FuncCmd.Substring(3);

                
                #endregion

                // This lookup does not depend on the footprint, so every footprint that has an
                // instance "1" must define this wake-up interrupt entry, or First() throws.
                if (m010USARTConfigParameter.Name == "1") m010USARTConfigParameter.WUPI = uartOb.Where(para => para.Name == "RX线唤醒停止模式中断使能").First().Value;

                #region 特殊处理：半F系列不支持的外设配置；

                // The four DE settings are read only when the footprint matches this single
                // prefix. For other footprints the DE fields are left untouched.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    m010USARTConfigParameter.UartDEM = uartOb.Where(para => para.Name == "DE功能使能").First().Value;
                    m010USARTConfigParameter.UartDEP = uartOb.Where(para => para.Name == "DE功能极性").First().Value;
                    m010USARTConfigParameter.UartDEA = uartOb.Where(para => para.Name == "DE断言启用时间").First().Value;
                    m010USARTConfigParameter.UartDED = uartOb.Where(para => para.Name == "DE断言取消时间").First().Value;
                }
                #endregion
            }
        }


        /// <summary>
        /// Replaces whatever module panel is showing with the watchdog editor. The panel is built
        /// only when the footprint name matches none of the nine grouped prefixes, or matches the
        /// one prefix tested after the group. In every other case the area is left empty.
        /// </summary>
        private void ShowWDTConfig()
        {
            // Clearing comes first so the previous module's controls disappear even when no
            // watchdog panel is built.
            stackPanel_ModuleConfig.Children.Clear();

            if (!(selectedFootPrint.Name.Contains("HC32F460") ||
                selectedFootPrint.Name.Contains("HC32F4A0") ||
                selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") ||
                selectedFootPrint.Name.Contains("HC32F467") ||
                selectedFootPrint.Name.Contains("HC32A460") ||
                selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448"))
                || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // The outer grid's height follows the ActualHeight of stackPanel_ModuleConfig
                // through ModuleConfigHeightConverter, so it resizes with the host panel.
                Grid grid_ItemStyle = new Grid();
                grid_ItemStyle.Margin = new Thickness(3);

                Binding binding = new Binding("ActualHeight");
                binding.Source = stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_ItemStyle.SetBinding(Grid.HeightProperty, binding);


                {
                    StackPanel stackPanel = new StackPanel();

                    DockPanel dockPanel = new DockPanel();
                    dockPanel.Background = Brushes.LightSteelBlue;
                    dockPanel.LastChildFill = false;
                    // Setting DataContext on the header dock panel lets the checkbox's "En"
                    // binding resolve against wdtConfigOb, which it inherits as its own context.
                    dockPanel.DataContext = wdtConfigOb;
                    stackPanel.Children.Add(dockPanel);

                    TextBlock textBlock = new TextBlock();
                    textBlock.FontSize = 14;
                    textBlock.Text = "使能：";
                    textBlock.Margin = new Thickness(6, 0, 0, 0);
                    DockPanel.SetDock(textBlock, Dock.Left);
                    dockPanel.Children.Add(textBlock);

                    CheckBox checkBox = new CheckBox();
                    DockPanel.SetDock(checkBox, Dock.Left);
                    checkBox.Margin = new Thickness(0, 2, 3, 0);
                    // Passing true for handledEventsToo makes WDTM010EnCheckChanged run even when
                    // another handler has already marked the Checked or Unchecked event handled.
                    checkBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(WDTM010EnCheckChanged), true);
                    checkBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(WDTM010EnCheckChanged), true);
                    checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                    dockPanel.Children.Add(checkBox);

                    {
                        TextBlock textBlock2 = new TextBlock();
                        textBlock2.FontSize = 12;
                        textBlock2.Text = "该配置为软件启动，硬件启动配置请参考DDL->icg样例！"; ;
                        textBlock2.Margin = new Thickness(6, 0, 0, 0);
                        DockPanel.SetDock(textBlock2, Dock.Right);
                        dockPanel.Children.Add(textBlock2);
                    }

                    // The list height follows the ActualHeight of the inner stack panel through
                    // ModuleConfigHeightConverter constructed with 30.
                    ListView listView = new ListView();
                    listView.Margin = new Thickness(0);
                    listView.FontSize = 12;
                    binding = new Binding("ActualHeight");
                    binding.Source = stackPanel;
                    binding.Converter = new ModuleConfigHeightConverter(30);
                    binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    listView.SetBinding(HeightProperty, binding);
                    listView.ItemsSource = wdtConfigOb;
                    // Binding IsEnabled to the checkbox's IsChecked greys out every row while the
                    // watchdog is disabled. Rows still show their saved values.
                    listView.SetBinding(IsEnabledProperty, new Binding { Path = new PropertyPath("IsChecked"), Source = checkBox });

                    GridView gridView = new GridView();

                    GridViewColumn gridViewColumn2 = new GridViewColumn();
                    gridViewColumn2.Header = "名称";
                    gridViewColumn2.Width = 200;
                    gridViewColumn2.DisplayMemberBinding = new Binding("Name");
                    gridView.Columns.Add(gridViewColumn2);

                    GridViewColumn gridViewColumn3 = new GridViewColumn();
                    gridViewColumn3.Header = "配置";
                    gridViewColumn3.Width = 200 + 33;
                    // Each row's value cell is a ComboBox built from a FrameworkElementFactory.
                    // The template is instantiated once per item in wdtConfigOb.
                    DataTemplate cellTemplate3 = new DataTemplate();
                    FrameworkElementFactory comboBoxFactory3 = new FrameworkElementFactory(typeof(ComboBox));
                    comboBoxFactory3.SetValue(WidthProperty, (double)220);
                    comboBoxFactory3.SetBinding(NameProperty, new Binding("Name"));
                    comboBoxFactory3.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
                    // SelectedItem binds two-way by default, so picking an item writes it back to
                    // the row's Value. The choice must be one of the row's ValueItems to show as
                    // selected.
                    comboBoxFactory3.SetBinding(Selector.SelectedItemProperty, new Binding("Value"));
                    // ValueEn lets a single row be locked independently of the whole-list enable
                    // that the checkbox controls.
                    comboBoxFactory3.SetBinding(IsEnabledProperty, new Binding("ValueEn"));
                    // WDTM010ConfigSelectionChanged runs for every combo selection change,
                    // including events already marked handled.
                    comboBoxFactory3.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(WDTM010ConfigSelectionChanged), true);
                    cellTemplate3.VisualTree = comboBoxFactory3;
                    gridViewColumn3.CellTemplate = cellTemplate3;
                    gridView.Columns.Add(gridViewColumn3);

                    listView.View = gridView;
                    

                    stackPanel.Children.Add(listView);

                    grid_ItemStyle.Children.Add(stackPanel);
                }

                stackPanel_ModuleConfig.Children.Add(grid_ItemStyle);
            }

        }
        /// <summary>
        /// Keeps the interrupt controller configuration in step with the watchdog enable checkbox,
        /// for the refresh-underflow source only.
        /// </summary>
        private void WDTM010EnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;


            // Changes are passed on only while the checkbox itself is enabled. Toggles on a
            // disabled checkbox leave the interrupt configuration unchanged.
            if ((bool)cb.IsEnabled)
            {
                // Unchecking always removes INT_SRC_WDT_REFUDF from the interrupt configuration,
                // whatever response mode is selected.
                if (!(bool)cb.IsChecked)
                {
                    UpdateINTCConfigOB("INT_SRC_WDT_REFUDF", false);
                }
                else
                {
                    // Rechecking registers the interrupt source only when the fifth row (index 4)
                    // of wdtConfigOb holds "INT". This relies on that row's position; any other
                    // value leaves the source unregistered.
                    if (wdtConfigOb[4].Value == "INT") UpdateINTCConfigOB("INT_SRC_WDT_REFUDF", true);
                }
            }
        }

        /// <summary>
        /// Builds the same enable-checkbox-over-grid editor as ShowWDTConfig, but bound to
        /// swdtConfigOb and wired to the SWDT handlers. Its footprint group holds seven prefixes
        /// instead of nine, so footprints matching only the two extra WDT prefixes get this panel
        /// but not the WDT one.
        /// </summary>
        private void ShowSWDTConfig()
        {
            // Cleared first so a footprint outside the condition ends up with an empty module area
            // rather than the previous panel.
            stackPanel_ModuleConfig.Children.Clear();

            if (!(selectedFootPrint.Name.Contains("HC32F4A0") ||
                selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") ||
                selectedFootPrint.Name.Contains("HC32F467") ||
                selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448"))
                || selectedFootPrint.Name.Contains("HC32F334"))
            {
                Grid grid_ItemStyle = new Grid();
                grid_ItemStyle.Margin = new Thickness(3);
                // As in the WDT panel, the outer grid's height follows the host panel through
                // ModuleConfigHeightConverter.
                Binding binding = new Binding("ActualHeight");
                binding.Source = stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_ItemStyle.SetBinding(Grid.HeightProperty, binding);


                {
                    StackPanel stackPanel = new StackPanel();

                    DockPanel dockPanel = new DockPanel();
                    dockPanel.Background = Brushes.LightSteelBlue;
                    dockPanel.LastChildFill = false;
                    // The checkbox inherits swdtConfigOb through this DataContext, so its "En"
                    // binding reads and writes the SWDT enable flag.
                    dockPanel.DataContext = swdtConfigOb;
                    stackPanel.Children.Add(dockPanel);

                    TextBlock textBlock = new TextBlock();
                    textBlock.FontSize = 14;
                    textBlock.Text = "使能：";
                    textBlock.Margin = new Thickness(6, 0, 0, 0);
                    DockPanel.SetDock(textBlock, Dock.Left);
                    dockPanel.Children.Add(textBlock);

                    CheckBox checkBox = new CheckBox();
                    DockPanel.SetDock(checkBox, Dock.Left);
                    checkBox.Margin = new Thickness(0, 2, 3, 0);
                    // SWDTM010EnCheckChanged is attached with handledEventsToo set to true, so it
                    // also runs for events already marked handled.
                    checkBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(SWDTM010EnCheckChanged), true);
                    checkBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(SWDTM010EnCheckChanged), true);
                    checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                    dockPanel.Children.Add(checkBox);

                    {
                        TextBlock textBlock2 = new TextBlock();
                        textBlock2.FontSize = 12;
                        textBlock2.Text = "该配置为软件启动，硬件启动配置请参考DDL->icg样例！";
                        textBlock2.Margin = new Thickness(6, 0, 0, 0);
                        DockPanel.SetDock(textBlock2, Dock.Right);
                        dockPanel.Children.Add(textBlock2);
                    }

                    ListView listView = new ListView();
                    listView.Margin = new Thickness(0);
                    listView.FontSize = 12;
                    // The list height tracks the inner stack panel through
                    // ModuleConfigHeightConverter constructed with 30, matching the WDT layout.
                    binding = new Binding("ActualHeight");
                    binding.Source = stackPanel;
                    binding.Converter = new ModuleConfigHeightConverter(30);
                    binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    listView.SetBinding(HeightProperty, binding);
                    listView.ItemsSource = swdtConfigOb;
                    // Every SWDT row is disabled while the enable checkbox is unchecked.
                    listView.SetBinding(IsEnabledProperty, new Binding { Path = new PropertyPath("IsChecked"), Source = checkBox });

                    GridView gridView = new GridView();

                    GridViewColumn gridViewColumn2 = new GridViewColumn();
                    gridViewColumn2.Header = "名称";
                    gridViewColumn2.Width = 200;
                    gridViewColumn2.DisplayMemberBinding = new Binding("Name");
                    gridView.Columns.Add(gridViewColumn2);

                    GridViewColumn gridViewColumn3 = new GridViewColumn();
                    gridViewColumn3.Header = "配置";
                    gridViewColumn3.Width = 200 + 33;
                    DataTemplate cellTemplate3 = new DataTemplate();
                    FrameworkElementFactory comboBoxFactory3 = new FrameworkElementFactory(typeof(ComboBox));
                    comboBoxFactory3.SetValue(WidthProperty, (double)220);
                    comboBoxFactory3.SetBinding(NameProperty, new Binding("Name"));
                    comboBoxFactory3.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
                    // Selecting a combo item writes it back to the row's Value through the default
                    // two-way SelectedItem binding.
                    comboBoxFactory3.SetBinding(Selector.SelectedItemProperty, new Binding("Value"));
                    comboBoxFactory3.SetBinding(IsEnabledProperty, new Binding("ValueEn"));
                    // Selection changes go to SWDTM010ConfigSelectionChanged, even when another
                    // handler has already marked them handled.
                    comboBoxFactory3.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(SWDTM010ConfigSelectionChanged), true);
                    cellTemplate3.VisualTree = comboBoxFactory3;
                    gridViewColumn3.CellTemplate = cellTemplate3;
                    gridView.Columns.Add(gridViewColumn3);

                    listView.View = gridView;

                    stackPanel.Children.Add(listView);

                    grid_ItemStyle.Children.Add(stackPanel);
                }

                // The finished SWDT editor becomes the only child of the module area, because the
                // area was cleared at the start of the method.
                stackPanel_ModuleConfig.Children.Add(grid_ItemStyle);
            }

        }
    }
}
