/*
 * Builds the USART settings page of the pin configuration window and keeps the interrupt
 * controller settings in step with it. ShowUSARTConfig fills stackPanel_ModuleConfig with a header
 * row, a one-row list and a second list. The header holds the unit selector, the enable box, and
 * the baud rate and timeout fields, all bound to the current unit's parameter collection. The
 * one-row list holds the unit's first setting, and the second list holds the rest. Three elements
 * are registered by name on the window so the two handlers can reach them through FindName.
 * USARTConfigSelectionChanged swaps the bound unit when another unit is chosen and forwards single
 * interrupt settings, while USARTEnCheckChanged switches a unit's interrupt sources off or back on
 * when its enable box changes.
 */
using Microsoft.Win32;
using System;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 变量及函数定义
        #region 函数定义
        /// <summary>
        /// USART模块配置界面切换
        /// </summary>
        private void ShowUSARTConfig()
        {
            // Every call rebuilds the page from scratch, so controls left from a previous module
            // page are removed before the USART controls are added.
            stackPanel_ModuleConfig.Children.Clear(); // 清除各种显示信息
            #region USART模块IP参数
            // The page is built only for footprints whose name contains one of these part names;
            // for any other footprint the panel stays empty after the Clear above.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Each rebuild puts the unit selector back on USART1, matching the header
                // DataContext of usart1ConfigOb set below.
                usartxConfigOb[0].Value = "USART1";
                #region USART模块IP参数UI生成，STK USARTx
                #region 解除名称注册
                // RegisterName throws when a name is already registered in the window's name
                // scope, so names from an earlier build are removed first. On the first build
                // UnregisterName throws because nothing is registered yet, and the empty catch
                // absorbs that.
                try
                {
                    this.UnregisterName("dockPanel_Usart");
                    this.UnregisterName("listView_UsartMode");
                    this.UnregisterName("listView_Usart");
                }
                catch { }
                #endregion
                Grid grid_Usart = new Grid(); // 从表格开始布局
                grid_Usart.Margin = new Thickness(3);
                // The grid's height follows the ActualHeight of stackPanel_ModuleConfig, passed
                // through ModuleConfigHeightConverter built with no argument.
                Binding binding_grid_Usart_Height = new Binding("ActualHeight"); // USART配置块大小随规定大小值StackPanel自动变化
                binding_grid_Usart_Height.Source = stackPanel_ModuleConfig;
                binding_grid_Usart_Height.Converter = new ModuleConfigHeightConverter();
                binding_grid_Usart_Height.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_Usart.SetBinding(HeightProperty, binding_grid_Usart_Height);
                StackPanel stackPanel_Usart = new StackPanel();
                // This is the header row. Its DataContext is the unit collection on screen, which
                // both handlers read and one replaces, so every relative binding in this row
                // (StrList, En, En1) follows the selected unit.
                DockPanel dockPanel_Usart = new DockPanel(); // 顶部嵌套Dock布局
                // Registered so USARTEnCheckChanged and USARTConfigSelectionChanged can get it
                // with FindName("dockPanel_Usart").
                this.RegisterName("dockPanel_Usart", dockPanel_Usart);
                dockPanel_Usart.Background = Brushes.LightSteelBlue;
                // With LastChildFill off, the last child added (the enable check box) keeps its
                // own width instead of stretching over the gap between the left and right groups.
                dockPanel_Usart.LastChildFill = false;
                // The DataContext starts as usart1ConfigOb, matching the selector value set above;
                // USARTConfigSelectionChanged later replaces it with the chosen unit's collection.
                dockPanel_Usart.DataContext = usart1ConfigOb;
                stackPanel_Usart.Children.Add(dockPanel_Usart);
                // Right-docked children stack from the right edge in the order they are added. The
                // baud rate box therefore sits at the far right, its label to its left, then the
                // timeout box and its label.
                TextBox textBox_USART_BaudRate = new TextBox(); // 波特率设置，右对齐
                textBox_USART_BaudRate.Style = Resources["USARTTextStyle"] as Style;
                DockPanel.SetDock(textBox_USART_BaudRate, Dock.Right);
                dockPanel_Usart.Children.Add(textBox_USART_BaudRate);
                textBox_USART_BaudRate.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                // Passing true makes TextBox_Num_KeyDown run even for key presses that another
                // handler has already marked handled.
                textBox_USART_BaudRate.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Num_KeyDown), true);
                // The baud rate text is entry 1 of the unit's StrList and the timeout text (below)
                // is entry 0; both resolve against the header's DataContext, so they switch with
                // the unit.
                textBox_USART_BaudRate.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));
                TextBlock textBlock_USART_BaudRate = new TextBlock();
                textBlock_USART_BaudRate.FontSize = 12;
                textBlock_USART_BaudRate.Text = "波特率：";
                textBlock_USART_BaudRate.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(textBlock_USART_BaudRate, Dock.Right);
                dockPanel_Usart.Children.Add(textBlock_USART_BaudRate);
                TextBox textBox_USART_Timeout = new TextBox(); // 超时位数设置，右对齐
                textBox_USART_Timeout.Style = Resources["USARTTextStyle"] as Style;
                DockPanel.SetDock(textBox_USART_Timeout, Dock.Right);
                dockPanel_Usart.Children.Add(textBox_USART_Timeout);
                textBox_USART_Timeout.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox_USART_Timeout.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Num_KeyDown), true);
                textBox_USART_Timeout.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));
                TextBlock textBlock_USART_Timeout = new TextBlock();
                textBlock_USART_Timeout.FontSize = 12;
                textBlock_USART_Timeout.Text = "超时位数：";
                textBlock_USART_Timeout.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(textBlock_USART_Timeout, Dock.Right);
                dockPanel_Usart.Children.Add(textBlock_USART_Timeout);
                TextBlock textBlock_ModuleOcc = new TextBlock(); // 模块占用左对齐
                textBlock_ModuleOcc.FontSize = 14;
                textBlock_ModuleOcc.Text = "模块单元：";
                textBlock_ModuleOcc.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock_ModuleOcc, Dock.Left);
                dockPanel_Usart.Children.Add(textBlock_ModuleOcc);
                // Unit selector. Its own DataContext is usartxConfigOb[0], so unlike the rest of
                // the header it stays on the selector parameter when the unit changes.
                ComboBox comboBox_USARTx = new ComboBox();
                comboBox_USARTx.FontSize = 12;
                comboBox_USARTx.Width = 82;
                comboBox_USARTx.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_USARTx, Dock.Left);
                comboBox_USARTx.DataContext = usartxConfigOb[0];
                // The combo box's Name is bound to the parameter's Name.
                // USARTConfigSelectionChanged recognises the unit selector by comparing the
                // sender's Name with usartxConfigOb[0].Name.
                comboBox_USARTx.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                comboBox_USARTx.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox_USARTx.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBox_USARTx.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.USARTConfigSelectionChanged), true);
                dockPanel_Usart.Children.Add(comboBox_USARTx);
                TextBlock textBlock_USART_En = new TextBlock(); //使能模块，左对齐
                textBlock_USART_En.FontSize = 14;
                textBlock_USART_En.Text = "使能：";
                textBlock_USART_En.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(textBlock_USART_En, Dock.Left);
                dockPanel_Usart.Children.Add(textBlock_USART_En);
                // Enable box bound to the unit's En flag. IsChecked binds two-way by default, so
                // ticking writes back to En, which USARTConfigSelectionChanged reads.
                CheckBox checkBox_USART_En = new CheckBox();
                DockPanel.SetDock(checkBox_USART_En, Dock.Left);
                checkBox_USART_En.Margin = new Thickness(0, 2, 3, 0);
                // Both Checked and Unchecked go to USARTEnCheckChanged, which reads IsChecked to
                // tell which way the box moved.
                checkBox_USART_En.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(this.USARTEnCheckChanged), true);
                checkBox_USART_En.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(this.USARTEnCheckChanged), true);
                checkBox_USART_En.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                // The baud rate box, both setting lists and (through the MultiBinding) the timeout
                // field follow the enable box's IsChecked directly, so they react without going
                // through En.
                textBox_USART_BaudRate.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_USART_En });
                // The timeout box and its label get their visibility from
                // M010VisibilityMultiBindingConverter. It is applied to the enable state and to
                // the unit's En1 flag, which USARTConfigSelectionChanged sets from the "TIMEOUT使能"
                // setting. One MultiBinding object serves both elements.
                MultiBinding mb_textBox_Usart1_Timeout = new MultiBinding() { Mode = BindingMode.OneWay };
                mb_textBox_Usart1_Timeout.Bindings.Add(new Binding("IsChecked") { Source = checkBox_USART_En });
                mb_textBox_Usart1_Timeout.Bindings.Add(new Binding("En1"));
                mb_textBox_Usart1_Timeout.Converter = new M010VisibilityMultiBindingConverter();
                textBox_USART_Timeout.SetBinding(TextBox.VisibilityProperty, mb_textBox_Usart1_Timeout);
                textBlock_USART_Timeout.SetBinding(TextBlock.VisibilityProperty, mb_textBox_Usart1_Timeout);
                dockPanel_Usart.Children.Add(checkBox_USART_En);
                // One-row list holding only the unit's first parameter.
                // USARTConfigSelectionChanged replaces its items with the new unit's row 0 when
                // the unit changes.
                ListView listView_UsartMode = new ListView(); // USART1模式项
                this.RegisterName("listView_UsartMode", listView_UsartMode);
                listView_UsartMode.Margin = new Thickness(0);
                listView_UsartMode.FontSize = 12;
                listView_UsartMode.Height = 50;
                listView_UsartMode.ItemsSource = new GARLATIXOb<IPParameter> { usart1ConfigOb[0] };
                listView_UsartMode.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_USART_En });
                GridView gridView_Usart = new GridView();
                GridViewColumn gridViewColumn_UsartLable = new GridViewColumn();
                gridViewColumn_UsartLable.Header = "名称";
                gridViewColumn_UsartLable.Width = 200;
                gridViewColumn_UsartLable.DisplayMemberBinding = new Binding("Name");
                gridView_Usart.Columns.Add(gridViewColumn_UsartLable);
                GridViewColumn gridViewColumn_UsartContent = new GridViewColumn();
                gridViewColumn_UsartContent.Header = "配置";
                gridViewColumn_UsartContent.Width = 233;
                // Each row's value column is a ComboBox made from a template. Its Name is bound to
                // the parameter's Name so the selection handler can tell which setting changed by
                // that text. ValueEn decides per row whether the box can be edited.
                FrameworkElementFactory cell_Factory = new FrameworkElementFactory(typeof(ComboBox));
                cell_Factory.SetValue(FrameworkElement.WidthProperty, 220.0);
                cell_Factory.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                cell_Factory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cell_Factory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                cell_Factory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // Same shared handler with handledEventsToo as the unit selector, so changes in
                // either list go through USARTConfigSelectionChanged.
                cell_Factory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.USARTConfigSelectionChanged), true);
                DataTemplate cell_DataTemplate = new DataTemplate() { VisualTree = cell_Factory };
                gridViewColumn_UsartContent.CellTemplate = cell_DataTemplate;
                gridView_Usart.Columns.Add(gridViewColumn_UsartContent);
                listView_UsartMode.Background = Brushes.LightSteelBlue;
                listView_UsartMode.View = gridView_Usart;
                stackPanel_Usart.Children.Add(listView_UsartMode);
                #region USART1参数项
                // The local variable is reused for the second list, which is registered under its
                // own name, "listView_Usart", so the handler can replace its items.
                listView_UsartMode = new ListView(); // USART参数项列表
                this.RegisterName("listView_Usart", listView_UsartMode);
                listView_UsartMode.Margin = new Thickness(0);
                listView_UsartMode.FontSize = 12;
                // This list's height follows the ActualHeight of stackPanel_Usart, the panel that
                // contains it, passed through ModuleConfigHeightConverter constructed with 80.
                binding_grid_Usart_Height = new Binding("ActualHeight"); // USART配置块大小随规定大小值StackPanel自动变化
                binding_grid_Usart_Height.Source = stackPanel_Usart;
                binding_grid_Usart_Height.Converter = new ModuleConfigHeightConverter(80);
                binding_grid_Usart_Height.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_UsartMode.SetBinding(HeightProperty, binding_grid_Usart_Height);
                // This list shows every setting of the unit after place 0.
                GARLATIXOb<IPParameter> usartParamOb = new GARLATIXOb<IPParameter>();
                // List membership is taken once here, and USARTConfigSelectionChanged builds a
                // fresh list the same way when the unit or its first setting changes. A unit with
                // only one parameter gives an empty list.
                foreach (IPParameter ipParameter in usart1ConfigOb.Skip(1))
                    usartParamOb.Add(ipParameter);
                listView_UsartMode.ItemsSource = usartParamOb;
                listView_UsartMode.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_USART_En });
                gridView_Usart = new GridView();
                // Only this second list gets the "myHeaderStyle" header style; the one-row list
                // above uses the default headers.
                gridView_Usart.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                gridViewColumn_UsartLable = new GridViewColumn();
                gridViewColumn_UsartLable.Header = "名称";
                gridViewColumn_UsartLable.Width = 200;
                gridViewColumn_UsartLable.DisplayMemberBinding = new Binding("Name");
                gridView_Usart.Columns.Add(gridViewColumn_UsartLable);
                gridViewColumn_UsartContent = new GridViewColumn();
                gridViewColumn_UsartContent.Header = "配置";
                gridViewColumn_UsartContent.Width = 233;
                cell_Factory = new FrameworkElementFactory(typeof(ComboBox));
                cell_Factory.SetValue(FrameworkElement.WidthProperty, 220.0);
                cell_Factory.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                cell_Factory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cell_Factory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                cell_Factory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                cell_Factory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.USARTConfigSelectionChanged), true);
                cell_DataTemplate = new DataTemplate() { VisualTree = cell_Factory };
                gridViewColumn_UsartContent.CellTemplate = cell_DataTemplate;
                gridView_Usart.Columns.Add(gridViewColumn_UsartContent);
                listView_UsartMode.View = gridView_Usart;
                stackPanel_Usart.Children.Add(listView_UsartMode);
                #endregion
                // Nesting is grid, then stackPanel_Usart (header, one-row list, settings list);
                // only the grid goes into stackPanel_ModuleConfig.
                grid_Usart.Children.Add(stackPanel_Usart);
                stackPanel_ModuleConfig.Children.Add(grid_Usart);
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Keeps interrupt sources in step with a unit's enable box. Unticking turns off each
        /// source the chip family has for that unit. Ticking turns on only those sources whose own
        /// setting reads "ENABLE". The unit comes from dockPanel_Usart's DataContext, not from the
        /// event.
        /// </summary>
        private void USARTEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Nothing happens while the box itself is disabled; interrupt sources change only when
            // IsEnabled is true.
            if (checkBox.IsEnabled == true) // 若是响应由UI动作直接触发
            {
                DockPanel dockPanel_Usart = (DockPanel)this.FindName("dockPanel_Usart");
                // This local shadows the field of the same name. Here it is the whole collection
                // of the unit on screen (for example the one named "USARTx_3"), not the selector
                // collection.
                GARLATIXOb<IPParameter> usartxConfigOb = (GARLATIXOb<IPParameter>)dockPanel_Usart.DataContext;
                // Unticked: each source the family block lists for this unit is passed to
                // UpdateINTCConfigOB with false, whatever the unit's settings say. The family
                // blocks are separate ifs, not else-ifs.
                if (checkBox.IsChecked.Value == false)
                {
                    // HC32F460
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        // 更新INT配置
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", false);
                        // The source name uses the unit number after "USARTx_" (7 characters). A
                        // unit named "USARTx_3" gives "INT_SRC_USART3_TCI", and "USARTx_10" gives
                        // "INT_SRC_USART10_TCI".
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", false);
                    }
                    // HC32F4A0
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    {
                        // 更新INT配置
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", false);
                        // In this family RTO is handled only for units 1, 2, 6 and 7, and BRKWKPI
                        // only for units 5 and 10.
                        if (usartxConfigOb.Name == "USARTx_1" || usartxConfigOb.Name == "USARTx_2" || usartxConfigOb.Name == "USARTx_6" || usartxConfigOb.Name == "USARTx_7")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", false);
                        if (usartxConfigOb.Name == "USARTx_5" || usartxConfigOb.Name == "USARTx_10")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", false);
                    }
                    // HC32F448
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    {
                        // 更新INT配置
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TENDI", false);
                        // Here units 3 and 6 get BRKWKPI in place of RTO; every other unit gets
                        // RTO.
                        if (usartxConfigOb.Name == "USARTx_3" || usartxConfigOb.Name == "USARTx_6")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", false);
                        else
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", false);
                    }
                    // HC32F334
                    if (selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // 更新INT配置
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", false);
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TENDI", false);

                        // This family turns off RTO for every unit, and BRKWKPI as well for units
                        // 2, 3 and 4.
                        if (usartxConfigOb.Name == "USARTx_2" || usartxConfigOb.Name == "USARTx_3" || usartxConfigOb.Name == "USARTx_4")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", false);
                    }
                    // USART1 WUPI
                    if (usartxConfigOb.Name == "USARTx_1")
                    {
                        // USART1 also has a WUPI source. This check sits outside the family
                        // blocks, so it runs whatever the footprint.
                        UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_WUPI", false);
                    }
                }
                else
                {
                    // HC32F460
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        // 更新INT配置
                        if (usartxConfigOb[17].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", true);
                        // Ticked: each source is turned on only when its setting at a fixed place
                        // in the unit's collection reads "ENABLE". The places are 17 for TI, 18
                        // for TCI, 19 for RI, 20 for RTO, 21 for EI, 35 for TENDI and 22 for WUPI,
                        // so they must match the layout of the unit's parameter list.
                        if (usartxConfigOb[18].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", true);
                        if (usartxConfigOb[19].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", true);
                        if (usartxConfigOb[20].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", true);
                        if (usartxConfigOb[21].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", true);
                    }
                    // HC32F4A0
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    {
                        // 更新INT配置
                        if (usartxConfigOb[17].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", true);
                        if (usartxConfigOb[18].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", true);
                        if (usartxConfigOb[19].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", true);
                        // Same unit filter as the unticked branch, so RTO is never turned on for
                        // units that branch does not turn off.
                        if (usartxConfigOb.Name == "USARTx_1" || usartxConfigOb.Name == "USARTx_2" || usartxConfigOb.Name == "USARTx_6" || usartxConfigOb.Name == "USARTx_7")
                        {
                            if (usartxConfigOb[20].Value == "ENABLE")
                                UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", true);
                        }
                        // EI is also turned on in Lin mode (first setting "Lin") when place 29
                        // reads "ENABLE", even if place 21 does not.
                        if (usartxConfigOb[21].Value == "ENABLE" || (usartxConfigOb[0].Value == "Lin" && usartxConfigOb[29].Value == "ENABLE"))
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", true);
                        if (usartxConfigOb.Name == "USARTx_5" || usartxConfigOb.Name == "USARTx_10")
                        {
                            // BRKWKPI needs Lin mode plus "ENABLE" at place 30 or place 32. For
                            // unit 5 with mode "Lin", place 30 "DISABLE" and place 32 "ENABLE",
                            // the source is turned on; in any other mode it stays off.
                            if (usartxConfigOb[0].Value == "Lin" && (usartxConfigOb[30].Value == "ENABLE" || usartxConfigOb[32].Value == "ENABLE"))
                                UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", true);
                        }
                    }
                    // HC32F448
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    {
                        // 更新INT配置
                        if (usartxConfigOb[17].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", true);
                        if (usartxConfigOb[18].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", true);
                        if (usartxConfigOb[19].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", true);
                        if (usartxConfigOb[21].Value == "ENABLE" || (usartxConfigOb[0].Value == "Lin" && usartxConfigOb[29].Value == "ENABLE"))
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", true);
                        // TENDI comes from place 35, and only this family and HC32F334 handle it.
                        if (usartxConfigOb[35].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TENDI", true);
                        // Mirrors the unticked branch: units 3 and 6 may get BRKWKPI under the Lin
                        // rule, and all other units get RTO from place 20.
                        if (usartxConfigOb.Name == "USARTx_3" || usartxConfigOb.Name == "USARTx_6")
                        {
                            if (usartxConfigOb[0].Value == "Lin" && (usartxConfigOb[30].Value == "ENABLE" || usartxConfigOb[32].Value == "ENABLE"))
                                UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", true);
                        }
                        else
                        {
                            if (usartxConfigOb[20].Value == "ENABLE")
                                UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", true);
                        }       
                    }
                    // HC32F334
                    if (selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // 更新INT配置
                        if (usartxConfigOb[17].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TI", true);
                        if (usartxConfigOb[18].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TCI", true);
                        if (usartxConfigOb[19].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RI", true);
                        if (usartxConfigOb[21].Value == "ENABLE" || (usartxConfigOb[0].Value == "Lin" && usartxConfigOb[29].Value == "ENABLE"))
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_EI", true);
                        if (usartxConfigOb[35].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_TENDI", true);

                        // HC32F334 applies the Lin BRKWKPI rule to units 2, 3 and 4, while the RTO
                        // check below applies to every unit.
                        if (usartxConfigOb.Name == "USARTx_2" || usartxConfigOb.Name == "USARTx_3" || usartxConfigOb.Name == "USARTx_4")
                        {
                            if (usartxConfigOb[0].Value == "Lin" && (usartxConfigOb[30].Value == "ENABLE" || usartxConfigOb[32].Value == "ENABLE"))
                                UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_BRKWKPI", true);
                        }

                        if (usartxConfigOb[20].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_RTO", true);
                    }
                    // USART1 WUPI
                    if (usartxConfigOb.Name == "USARTx_1")
                    {
                        // WUPI is read from place 22 and exists only for USART1.
                        if (usartxConfigOb[22].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_USART" + usartxConfigOb.Name.Substring(usartxConfigOb.Name.IndexOf("USARTx_") + 7) + "_WUPI", true);
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for the combo boxes of the USART page, as for SPI and I2C: the unit box
        /// ("USART1".."USART10") puts that unit's settings on the page, the mode box (row 0)
        /// lists the unit's settings, "TIMEOUT使能" shows the timeout box through En1, and an
        /// interrupt setting that every unit has switches its source while the unit is enabled.
        /// </summary>
        private void USARTConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var obj = sender as ComboBox;
            // Events with no selected item are ignored, so value is never taken from a null item.
            if (obj.SelectedItem == null) return;
            string value = obj.SelectedItem.ToString();
            // Unit selector: the text after "USART" names the unit, so "USART10" gives
            // Substring(5) "10" and the unit named "USARTx_10" is looked up in ipConfigObList.
            // First throws InvalidOperationException when no unit has that name. Setting the
            // header's DataContext moves all its bindings to that unit.
            if (obj.Name == usartxConfigOb[0].Name)
            {
                var unit = ipConfigObList.Where(ip => ip.Name == "USARTx_" + value.Substring(5)).First();
                (FindName("dockPanel_Usart") as DockPanel).DataContext = unit;
                (FindName("listView_UsartMode") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { unit[0] };
            }
            // Read after the possible switch above, so this is the unit now on screen.
            var usart = (FindName("dockPanel_Usart") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
            // A change of unit, or of the unit's first setting, rebuilds the lower list from the
            // current unit's parameters after place 0.
            if (obj.Name == usartxConfigOb[0].Name || obj.Name == usart[0].Name)
            {
                GARLATIXOb<IPParameter> rows = new GARLATIXOb<IPParameter>();
                foreach (IPParameter p in usart.Skip(1)) rows.Add(p);
                (FindName("listView_Usart") as ListView).ItemsSource = rows;
            }
            // En1 drives the timeout field's visibility through the MultiBinding built in
            // ShowUSARTConfig.
            if (obj.Name == "TIMEOUT使能") usart.En1 = value == "ENABLE";
            // Maps a setting's display name to an interrupt source suffix; any other name gives
            // null and nothing more happens. Matching is by name, not by place in the list, so
            // RTO, WUPI and BRKWKPI settings are not forwarded here.
            string src = obj.Name == "发送数据寄存器空中断使能" ? "_TI" : obj.Name == "发送完成中断使能" ? "_TCI" : obj.Name == "接收数据寄存器满中断使能" ? "_RI"
                : obj.Name == "接受错误中断使能" ? "_EI" : obj.Name == "发送完成可软件清除中断使能" ? "_TENDI" : null;
            // Changes reach the interrupt settings only while the unit's En is true; otherwise
            // USARTEnCheckChanged reads the settings when the unit is ticked. Setting
            // "接收数据寄存器满中断使能" to "ENABLE" on unit 2 passes "INT_SRC_USART2_RI" and true.
            if (src != null && usart.En)
                UpdateINTCConfigOB("INT_SRC_USART" + usart.Name.Substring(usart.Name.IndexOf("USARTx_") + 7) + src, value == "ENABLE");
        }
        #endregion
        #endregion
    }
}
