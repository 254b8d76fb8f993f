/*
 * Builds the PVD and QSPI settings panels in code inside stackPanel_ModuleConfig, but only when
 * the selected footprint's name contains one of the listed chip names. Each panel binds its
 * controls to shared configuration collections (pvdxConfigOb, pvd1ConfigOb, qspiConfigOb,
 * ipConfigObList). The PVD handlers find the panel again through registered names and keep
 * interrupt sources in step through UpdateINTCConfigOB. GetM010PVDConfigParametersList later reads
 * the edited PVD collections back into m010PVDConfigParametersList. The two converters at the end
 * colour the QSPI hex code boxes and set their tooltips from the text length.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        #region PVD

        /// <summary>
        /// 显示PVD硬件设置
        /// </summary>
        private void ShowPVDConfig()
        {
            // Clearing comes before the footprint check, so an unsupported chip leaves the area
            // empty instead of showing another module's panel.
            this.stackPanel_ModuleConfig.Children.Clear();

            // PVD is offered only when the footprint name contains one of these ten chip names;
            // any other footprint returns with an empty area.
            if (!(this.selectedFootPrint.Name.Contains("HC32F460")
                || this.selectedFootPrint.Name.Contains("HC32F4A0")
                || this.selectedFootPrint.Name.Contains("HC32F448")
                || this.selectedFootPrint.Name.Contains("HC32M441")
                || this.selectedFootPrint.Name.Contains("HC32F4A2")
                || this.selectedFootPrint.Name.Contains("HC32F467")
                || this.selectedFootPrint.Name.Contains("HC32A460")
                || this.selectedFootPrint.Name.Contains("HC32A4A0")
                || this.selectedFootPrint.Name.Contains("HC32A448")
                || this.selectedFootPrint.Name.Contains("HC32F334")))
                return;


            // The unit selector is reset to "PVD1" so that it matches the DataContext set below
            // (pvd1ConfigOb); the combo box does not exist yet, so no selection handler runs for
            // this change.
            this.pvdxConfigOb[0].Value = "PVD1";   //通道选择重置

            // The panel is rebuilt on every call, and RegisterName throws if a name is still
            // registered from the last build; UnregisterName throws on the first call when nothing
            // is registered, which the empty catch absorbs.
            try
            {
                this.UnregisterName("dockPanel_PVD");
                this.UnregisterName("listView_PVD");
            }
            catch { }

            // The grid height follows the module area's ActualHeight through
            // ModuleConfigHeightConverter, so the panel resizes with the window.
            Grid grid = new Grid() { Margin = new Thickness(3d) };
            /* Set Grid Height depend on Main Window */
            Binding binding = new Binding("ActualHeight") { Source = this.stackPanel_ModuleConfig, Converter = new ModuleConfigHeightConverter(), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            grid.SetBinding(Grid.HeightProperty, binding);

            StackPanel stackPanel_Module = new StackPanel();
            DockPanel dockPanel_PVD = new DockPanel();
            // The name lets the handlers below find this dock panel with FindName and read the
            // unit that is currently shown from its DataContext.
            this.RegisterName("dockPanel_PVD", dockPanel_PVD);
            dockPanel_PVD.Background = Brushes.LightSteelBlue;
            dockPanel_PVD.LastChildFill = false;
            // The header's DataContext is the live record of the selected unit; the enable check
            // box binds to its En, and the handlers read and switch it.
            dockPanel_PVD.DataContext = this.pvd1ConfigOb;
            stackPanel_Module.Children.Add(dockPanel_PVD);

            #region 模块单元

            TextBlock 模块单元文本 = new TextBlock() { FontSize = 14d, Text = "模块单元：", Margin = new Thickness(3d, 0d, 3d, 0d) };
            DockPanel.SetDock(模块单元文本, Dock.Left);
            dockPanel_PVD.Children.Add(模块单元文本);

            ComboBox comboBox1 = new ComboBox() { FontSize = 12d, Width = 76, Margin = new Thickness(3d, 0d, 3d, 0d) };
            DockPanel.SetDock(comboBox1, Dock.Left);
            // The unit selector binds to pvdxConfigOb[0] and not to the header's DataContext, so
            // switching units never changes which record drives this combo box.
            comboBox1.DataContext = this.pvdxConfigOb[0];
            // The combo box's Name comes from the parameter's Name, and
            // PVDM010ConfigSelectionChanged tells sources apart by that name; this one takes the
            // "模块单元" branch when its parameter carries that name.
            comboBox1.SetBinding(ComboBox.NameProperty, new Binding("Name"));
            comboBox1.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            comboBox1.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
            // Passing true as handledEventsToo makes the handler run even when the selection event
            // was already marked handled.
            comboBox1.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.PVDM010ConfigSelectionChanged), true);
            dockPanel_PVD.Children.Add(comboBox1);

            #endregion

            #region PVD使能

            TextBlock 使能文本 = new TextBlock() { FontSize = 14d, Text = "使能：", Margin = new Thickness(0d, 0d, 0d, 0d) };
            DockPanel.SetDock(使能文本, Dock.Left);
            dockPanel_PVD.Children.Add(使能文本);

            CheckBox checkBox_PVDEn = new CheckBox();
            DockPanel.SetDock(checkBox_PVDEn, Dock.Left);
            checkBox_PVDEn.Margin = new Thickness(0d, 2d, 3d, 0d);
            // Checked and Unchecked share one handler, which reads IsChecked to tell them apart.
            checkBox_PVDEn.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.PVDM010EnCheckChanged), true);
            checkBox_PVDEn.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.PVDM010EnCheckChanged), true);
            // Two-way binding to En on the header DataContext, so the check box follows whichever
            // unit is selected.
            checkBox_PVDEn.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
            dockPanel_PVD.Children.Add(checkBox_PVDEn);

            ListView listView_PVD = new ListView();
            this.RegisterName("listView_PVD", listView_PVD);
            listView_PVD.Margin = new Thickness(0d);
            listView_PVD.FontSize = 12d;
            /* Set Grid Height depend on Main Window */
            binding = new Binding("ActualHeight") { Source = stackPanel_Module, Converter = new ModuleConfigHeightConverter(30), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            listView_PVD.SetBinding(ListView.HeightProperty, binding);
            // The list starts on pvd1ConfigOb; the "模块单元" branch later replaces ItemsSource with
            // the selected unit's collection.
            listView_PVD.ItemsSource = this.pvd1ConfigOb;
            // The list is enabled only while the enable box is checked, so parameters cannot be
            // changed for a disabled unit.
            listView_PVD.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_PVDEn });
            GridView pvdX = new GridView();
            GridViewColumn gridViewColumn_PVDX_1 = new GridViewColumn();
            gridViewColumn_PVDX_1.Header = "名称";
            gridViewColumn_PVDX_1.Width = 200d;
            gridViewColumn_PVDX_1.DisplayMemberBinding = new Binding("Name");
            pvdX.Columns.Add(gridViewColumn_PVDX_1);
            GridViewColumn gridViewColumn_PVDX_2 = new GridViewColumn();
            gridViewColumn_PVDX_2.Header = "配置";
            gridViewColumn_PVDX_2.Width = 233d;
            // Each row's cell is a ComboBox built from this factory, bound to that row's
            // IPParameter, so one template serves every parameter.
            FrameworkElementFactory fef_PVDX_CBPara = new FrameworkElementFactory(typeof(ComboBox));
            fef_PVDX_CBPara.SetValue(WidthProperty, 220d);
            fef_PVDX_CBPara.SetBinding(ComboBox.NameProperty, new Binding("Name"));
            fef_PVDX_CBPara.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            fef_PVDX_CBPara.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
            // ValueEn lets the handler grey out single rows, such as the entry at index 1 while
            // compare output is off.
            fef_PVDX_CBPara.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
            // Row combo boxes use the same handler as the unit selector, so their Name (the
            // parameter name) chooses the branch.
            fef_PVDX_CBPara.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.PVDM010ConfigSelectionChanged), true);
            DataTemplate dataTemplate_PVDX_CBPara = new DataTemplate() { VisualTree = fef_PVDX_CBPara };
            gridViewColumn_PVDX_2.CellTemplate = dataTemplate_PVDX_CBPara;
            pvdX.Columns.Add(gridViewColumn_PVDX_2);
            listView_PVD.View = pvdX;
            stackPanel_Module.Children.Add(listView_PVD);
            #endregion

            grid.Children.Add(stackPanel_Module);
            this.stackPanel_ModuleConfig.Children.Add(grid);
        }

        /// <summary>
        /// PVD使能修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PVDM010EnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox cbEn = sender as CheckBox;
            // The handler only acts while the check box is enabled.
            if (cbEn.IsEnabled)
            {
                DockPanel pvdX = (DockPanel)this.FindName("dockPanel_PVD");
                // The DataContext holds the unit currently shown, so the check box always refers
                // to the selected PVD collection.
                GARLATIXOb<IPParameter> pvdConfigOb = (GARLATIXOb<IPParameter>)pvdX.DataContext;
                if (!cbEn.IsChecked.Value)
                {
                    // The interrupt source takes the last character of the collection name; for
                    // "PVD_2" this gives "INT_SRC_LVD2". Unchecking always drops that source.
                    this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), false);
                }
                else
                {
                    // Checking turns the source back on only when the entry at index 1 is enabled
                    // and set to "INT", which is the same rule the type branch below uses.
                    if (pvdConfigOb[1].ValueEn == true && pvdConfigOb[1].Value == "INT")
                        this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), true);
                }
            }
        }

        /// <summary>
        /// PVD模块单元使能修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PVDM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // The selection can be cleared, for example when ItemsSource is replaced; with no
            // SelectedItem there is nothing to apply.
            if (cb.SelectedItem == null) return;

            if (cb.Name == "模块单元")
            {
                string module = cb.SelectedItem.ToString();
                // The unit label's last character chooses the collection: "PVD2" gives "2", so the
                // entry named "PVD_2" is used; First throws if ipConfigObList has no such entry.
                GARLATIXOb<IPParameter> pvdConfigOb = this.ipConfigObList.Where(ip => ip.Name == "PVD_" + module.Substring(module.Length - 1)).First();
                DockPanel pvd1 = (DockPanel)this.FindName("dockPanel_PVD");
                // The header and the list are pointed at the new collection together, so the
                // enable box, the rows and the handlers all refer to the same unit.
                pvd1.DataContext = pvdConfigOb;
                ListView lv1 = (ListView)this.FindName("listView_PVD");
                lv1.ItemsSource = pvdConfigOb;
            }

            if (cb.Name == "比较结果输出使能")
            {
                string value = cb.SelectedItem.ToString();
                DockPanel dPanel = (DockPanel)this.FindName("dockPanel_PVD");
                GARLATIXOb<IPParameter> pvdConfigOb = (GARLATIXOb<IPParameter>)dPanel.DataContext;
                // Each dependent branch acts only while the unit is enabled; changes made while it
                // is disabled leave ValueEn and the interrupt sources as they are.
                if (pvdConfigOb.En == true)
                {
                    if (value == "ON")
                    {
                        // With compare output "ON" the entry at index 1 becomes editable, and an
                        // "INT" value already stored there turns the interrupt source back on at
                        // once.
                        pvdConfigOb[1].ValueEn = true;
                        if (pvdConfigOb[1].Value == "INT")
                            this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), true);
                    }
                    else
                    {
                        // ValueEn goes false before Value becomes "NONE". If that change reaches
                        // the row's combo box, the "中断复位类型选择" branch sees ValueEn false and does
                        // nothing.
                        pvdConfigOb[1].ValueEn = false;
                        pvdConfigOb[1].Value = "NONE";
                        // With compare output off, the unit's interrupt source is removed
                        // regardless of the type it had before.
                        this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), false);
                    }
                }
            }

            if (cb.Name == "数字滤波器使能")
            {
                string value = cb.SelectedItem.ToString();
                DockPanel dPanel = (DockPanel)this.FindName("dockPanel_PVD");
                GARLATIXOb<IPParameter> pvdConfigOb = (GARLATIXOb<IPParameter>)dPanel.DataContext;
                if (pvdConfigOb.En == true)
                {
                    if (value == "ON")
                    {
                        // The filter switch only enables or disables the entry at index 3; its
                        // stored value is kept.
                        pvdConfigOb[3].ValueEn = true;
                    }
                    else
                    {
                        pvdConfigOb[3].ValueEn = false;
                    }
                }
            }

            if (cb.Name == "中断复位类型选择")
            {
                string value = cb.SelectedItem.ToString();
                DockPanel dPanel = (DockPanel)this.FindName("dockPanel_PVD");
                GARLATIXOb<IPParameter> pvdConfigOb = (GARLATIXOb<IPParameter>)dPanel.DataContext;
                // The type branch reads index 1 to check ValueEn, so it acts only while compare
                // output has left that entry editable.
                IPParameter ipParameter = pvdConfigOb[1];
                if (pvdConfigOb.En == true && ipParameter.ValueEn == true)
                {
                    // Any value other than "INT" removes the interrupt source, so switching from
                    // "INT" to another type disables it.
                    if (value == "INT")
                        this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), true);
                    else
                        this.UpdateINTCConfigOB("INT_SRC_LVD" + pvdConfigOb.Name.Substring(pvdConfigOb.Name.Length - 1), false);
                }
            }
        }

        /// <summary>
        /// 获取PVD配置(M010)
        /// </summary>
        private void GetM010PVDConfigParametersList()
        {
            // Each parameter object is matched to its UI collection by name: Name "1" reads
            // "PVD_1". First throws if that collection is missing, or if one of the named entries
            // below is missing.
            foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
            {
                GARLATIXOb<IPParameter> pvdConfigOb = this.ipConfigObList.Where(ip => ip.Name == "PVD_" + m010PVDConfigParameter.Name).First();
                m010PVDConfigParameter.En = pvdConfigOb.En;
                // Entries are found by their displayed name and not by index, so the row order in
                // the collection does not affect what is read here.
                m010PVDConfigParameter.CompareOutputState = pvdConfigOb.Where(para => para.Name == "比较结果输出使能").First().Value;
                m010PVDConfigParameter.ExceptionType = pvdConfigOb.Where(para => para.Name == "中断复位类型选择").First().Value;
                m010PVDConfigParameter.Filter = pvdConfigOb.Where(para => para.Name == "数字滤波器使能").First().Value;
                m010PVDConfigParameter.FilterClock = pvdConfigOb.Where(para => para.Name == "数字滤波采样时钟选择").First().Value;
                string m010PVDThreshold = pvdConfigOb.Where(para => para.Name == "阀值电压选择").First().Value;

                // The threshold is stored as a level index. For unit "1", a value at position 3 of
                // F460PVD1Threshold becomes "THRESHOLD_LVL3"; a value not in the array gives an
                // IndexOf of -1 and "THRESHOLD_LVL-1".
                if (m010PVDConfigParameter.Name == "1")
                {
                    m010PVDConfigParameter.ThresholdVoltage = "THRESHOLD_LVL" + this.F460PVD1Threshold.ToList().IndexOf(m010PVDThreshold).ToString();
                }
                else
                {
                    // For the other units, element 7 of F460PVD2Threshold is passed through as its
                    // own text, and every other value is turned into a level index in the same way
                    // as above.
                    if (m010PVDThreshold == this.F460PVD2Threshold[7])
                        m010PVDConfigParameter.ThresholdVoltage = m010PVDThreshold;
                    else
                        m010PVDConfigParameter.ThresholdVoltage = "THRESHOLD_LVL" + this.F460PVD2Threshold.ToList().IndexOf(m010PVDThreshold).ToString();
                }
                // TriggerEdge is set only for these footprints; for HC32F460 and HC32A460 it keeps
                // whatever value it held before.
                if (this.selectedFootPrint.Name.Contains("HC32F4A0")
                    || this.selectedFootPrint.Name.Contains("HC32F448")
                    || this.selectedFootPrint.Name.Contains("HC32M441")
                    || this.selectedFootPrint.Name.Contains("HC32F4A2")
                    || this.selectedFootPrint.Name.Contains("HC32F467")
                    || this.selectedFootPrint.Name.Contains("HC32A4A0")
                    || this.selectedFootPrint.Name.Contains("HC32A448")
                    || this.selectedFootPrint.Name.Contains("HC32F334"))
                {
                    m010PVDConfigParameter.TriggerEdge = pvdConfigOb.Where(para => para.Name == "检测条件选择").First().Value;
                }
            }
        }

        #endregion

        #region QSPI

        /// <summary>
        /// 显示QSPI硬件设置
        /// </summary>
        private void ShowQSPIConfig()
        {
            // As in the PVD panel, clearing comes first, so a footprint outside the list ends with
            // an empty area.
            this.stackPanel_ModuleConfig.Children.Clear();

            // This list has nine chip names and, unlike the PVD list, does not include HC32F334.
            if (this.selectedFootPrint.Name.Contains("HC32F460")
                || this.selectedFootPrint.Name.Contains("HC32F4A0")
                || this.selectedFootPrint.Name.Contains("HC32F448")
                || this.selectedFootPrint.Name.Contains("HC32M441")
                || this.selectedFootPrint.Name.Contains("HC32F4A2")
                || this.selectedFootPrint.Name.Contains("HC32F467")
                || this.selectedFootPrint.Name.Contains("HC32A460")
                || this.selectedFootPrint.Name.Contains("HC32A4A0")
                || this.selectedFootPrint.Name.Contains("HC32A448")
                )
            {
                Grid grid = new Grid() { Margin = new Thickness(3d) };
                /* Set Grid Height depend on Main Window */
                Binding binding = new Binding("ActualHeight") { Source = this.stackPanel_ModuleConfig, Converter = new ModuleConfigHeightConverter(), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                grid.SetBinding(Grid.HeightProperty, binding);
                // Rows are 11 star, 3 pixels for the splitter and 4 star. From 450 pixels, 447 are
                // shared 11:4, so about 327.8 go to the upper list and 119.2 to the lower section.
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(11d, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4d, GridUnitType.Star) });

                StackPanel upPlan_StackPanel = new StackPanel();
                DockPanel enDockPanel = new DockPanel();
                enDockPanel.Background = Brushes.LightSteelBlue;
                enDockPanel.LastChildFill = false;
                // The header's check box binds En on qspiConfigOb, the same collection whose
                // entries fill the lists.
                enDockPanel.DataContext = this.qspiConfigOb;
                upPlan_StackPanel.Children.Add(enDockPanel);

                #region QSPI使能

                TextBlock 使能文本 = new TextBlock() { FontSize = 14d, Text = "使能：", Margin = new Thickness(6d, 0d, 0d, 0d) };
                DockPanel.SetDock(使能文本, Dock.Left);
                enDockPanel.Children.Add(使能文本);

                CheckBox checkBox_使能 = new CheckBox();
                DockPanel.SetDock(checkBox_使能, Dock.Left);
                checkBox_使能.Margin = new Thickness(0d, 2d, 3d, 0d);
                checkBox_使能.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                enDockPanel.Children.Add(checkBox_使能);

                ListView listView1 = new ListView();
                listView1.Margin = new Thickness(0d);
                listView1.FontSize = 12d;
                /* Set Grid Height depend on Main Window */
                binding = new Binding("ActualHeight") { Source = upPlan_StackPanel, Converter = new ModuleConfigHeightConverter(), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                listView1.SetBinding(ListView.HeightProperty, binding);

                // The upper list shows a new collection that holds the same IPParameter objects as
                // entries 0 to 10, so edits there reach qspiConfigOb.
                GARLATIXOb<IPParameter> enGARLATIXObListView = new GARLATIXOb<IPParameter>()
                {
                    this.qspiConfigOb[0],//地址写入使能
                    this.qspiConfigOb[1],//N个字节一起写使能
                    this.qspiConfigOb[2],//模式片选宽度
                    this.qspiConfigOb[3],//读保持时间
                    this.qspiConfigOb[4],//写保持时间
                    this.qspiConfigOb[5],//波特率计数
                    this.qspiConfigOb[6],//取样延迟使能
                    this.qspiConfigOb[7],//取值前移偏移量
                    this.qspiConfigOb[8],//取样移位数
                    this.qspiConfigOb[9],//地址宽度
                    this.qspiConfigOb[10],//数据宽度
                };
                listView1.ItemsSource = enGARLATIXObListView;
                // The general parameter list is enabled only while QSPI is enabled.
                listView1.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_使能 });
                GridView enGridView = new GridView();
                GridViewColumn enGridViewColumn1 = new GridViewColumn();
                enGridViewColumn1.Header = "名称";
                enGridViewColumn1.Width = 200d;
                enGridViewColumn1.DisplayMemberBinding = new Binding("Name");
                enGridView.Columns.Add(enGridViewColumn1);
                GridViewColumn enGridViewColumn2 = new GridViewColumn();
                enGridViewColumn2.Header = "配置";
                enGridViewColumn2.Width = 233d;
                FrameworkElementFactory FEF = new FrameworkElementFactory(typeof(ComboBox));
                FEF.SetValue(WidthProperty, 220d);
                FEF.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                FEF.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                // Here the cell combo box binds Text to Value instead of SelectedItem, as the PVD
                // rows do.
                FEF.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                FEF.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // Selection changes in the upper rows go to QSPIConfigSelectionChanged, again with
                // handledEventsToo set to true.
                FEF.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.QSPIConfigSelectionChanged), true);
                DataTemplate dataTemplate = new DataTemplate() { VisualTree = FEF };
                enGridViewColumn2.CellTemplate = dataTemplate;
                enGridView.Columns.Add(enGridViewColumn2);
                listView1.View = enGridView;
                upPlan_StackPanel.Children.Add(listView1);

                grid.Children.Add(upPlan_StackPanel);

                #endregion

                GridSplitter gridSplitter = new GridSplitter();
                // The splitter takes its look from the "IPSplitterStyle" resource; the "as" cast
                // leaves Style null if the resource is not a Style.
                gridSplitter.Style = this.Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(gridSplitter);
                // Placed in the 3-pixel middle row, the splitter lets the user move the split
                // between the upper and lower sections.
                Grid.SetRow(gridSplitter, 1);

                #region specific mode

                // The same variables are reused for the lower section; the upper controls are
                // already in the grid, so only the new objects are changed from here on.
                upPlan_StackPanel = new StackPanel();
                // The whole lower section follows the main QSPI enable box.
                upPlan_StackPanel.SetBinding(StackPanel.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_使能 });

                enDockPanel = new DockPanel();
                enDockPanel.Background = Brushes.LightSteelBlue;
                enDockPanel.LastChildFill = false;
                enDockPanel.DataContext = this.qspiConfigOb;
                upPlan_StackPanel.Children.Add(enDockPanel);

                #region SPI协议指令代码
                // Right-docked children are placed in the order they are added, so the code box
                // sits at the far right and its label just to its left.
                var CMDtextBox = new TextBox() { Style = this.Resources["IPTextStyle"] as Style };
                DockPanel.SetDock(CMDtextBox, Dock.Right);
                enDockPanel.Children.Add(CMDtextBox);
                // CharacterCasing.Upper makes typed letters appear in upper case.
                CMDtextBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                CMDtextBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // Binds to the first string in qspiConfigOb's StrList; the XIP box below uses the
                // second one.
                CMDtextBox.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));
                // Background and tooltip are taken from the box's own text, one way, so they
                // update as the user types.
                Binding 指令代码背景 = new Binding("Text") { Source = CMDtextBox, Mode = BindingMode.OneWay };
                指令代码背景.Converter = new M010QSPICMDBackgroundBindingConverter();
                CMDtextBox.SetBinding(TextBox.BackgroundProperty, 指令代码背景);
                Binding 指令代码ToolTip = new Binding("Text") { Source = CMDtextBox, Mode = BindingMode.OneWay };
                指令代码ToolTip.Converter = new M010QSPICMDToolTipBindingConverter();
                CMDtextBox.SetBinding(TextBox.ToolTipProperty, 指令代码ToolTip);

                TextBlock 模块单元文本 = new TextBlock() { FontSize = 12d, Text = "指令代码(0x)：", Margin = new Thickness(0d, 2d, 0d, 0d) };
                DockPanel.SetDock(模块单元文本, Dock.Right);
                enDockPanel.Children.Add(模块单元文本);
                // The custom-mode header, and through it the instruction list, is enabled by En1.
                enDockPanel.SetBinding(DockPanel.IsEnabledProperty, new Binding("En1"));

                TextBlock 自定义模式文本 = new TextBlock() { FontSize = 14d, Text = "自定义模式：", Margin = new Thickness(6d, 0d, 0d, 0d) };
                DockPanel.SetDock(自定义模式文本, Dock.Left);
                enDockPanel.Children.Add(自定义模式文本);

                listView1 = new ListView();
                listView1.Margin = new Thickness(0d);
                listView1.FontSize = 12d;
                /* Set Grid Height depend on Main Window */
                binding = new Binding("ActualHeight") { Source = upPlan_StackPanel, Converter = new ModuleConfigHeightConverter(52), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                listView1.SetBinding(ListView.HeightProperty, binding);

                // Entries 11 to 13 fill the custom-mode list; these rows have no selection handler
                // attached.
                GARLATIXOb<IPParameter> qspiConfigGARLATIXObListView = new GARLATIXOb<IPParameter>()
                {
                    this.qspiConfigOb[11],//Instruction1
                    this.qspiConfigOb[12],//Instruction2
                    this.qspiConfigOb[13],//Instruction3
                };
                listView1.ItemsSource = qspiConfigGARLATIXObListView;
                // Binding to the header's IsEnabled ties the list to En1 and also to the main
                // enable box, since a control inside a disabled parent reads as disabled.
                listView1.SetBinding(ListView.IsEnabledProperty, new Binding("IsEnabled") { Source = enDockPanel });
                var speModeGridView = new GridView() { ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style };
                GridViewColumn speModeGridViewColumn1 = new GridViewColumn();
                speModeGridViewColumn1.Header = "名称";
                speModeGridViewColumn1.Width = 200d;
                speModeGridViewColumn1.DisplayMemberBinding = new Binding("Name");
                speModeGridView.Columns.Add(speModeGridViewColumn1);
                GridViewColumn speModeGridViewColumn2 = new GridViewColumn();
                speModeGridViewColumn2.Header = "配置";
                speModeGridViewColumn2.Width = 233d;
                FEF = new FrameworkElementFactory(typeof(ComboBox));
                FEF.SetValue(WidthProperty, 220d);
                FEF.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                FEF.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                FEF.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                FEF.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                dataTemplate = new DataTemplate() { VisualTree = FEF };
                speModeGridViewColumn2.CellTemplate = dataTemplate;
                speModeGridView.Columns.Add(speModeGridViewColumn2);
                listView1.View = speModeGridView;
                upPlan_StackPanel.Children.Add(listView1);
                #region XIP模式配置
                enDockPanel = new DockPanel();
                enDockPanel.Background = Brushes.LightSteelBlue;
                enDockPanel.LastChildFill = false;
                enDockPanel.DataContext = this.qspiConfigOb;
                upPlan_StackPanel.Children.Add(enDockPanel);
                // The XIP row follows the main enable box, while its own check box is gated
                // separately by En2.
                enDockPanel.SetBinding(DockPanel.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_使能 });

                CMDtextBox = new TextBox() { Style = this.Resources["IPTextStyle"] as Style };
                DockPanel.SetDock(CMDtextBox, Dock.Right);
                enDockPanel.Children.Add(CMDtextBox);
                CMDtextBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                CMDtextBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // The mode code is kept in the second StrList entry, separate from the instruction
                // code.
                CMDtextBox.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));
                指令代码背景 = new Binding("Text") { Source = CMDtextBox, Mode = BindingMode.OneWay };
                指令代码背景.Converter = new M010QSPICMDBackgroundBindingConverter();
                CMDtextBox.SetBinding(TextBox.BackgroundProperty, 指令代码背景);
                指令代码ToolTip = new Binding("Text") { Source = CMDtextBox, Mode = BindingMode.OneWay };
                指令代码ToolTip.Converter = new M010QSPICMDToolTipBindingConverter();
                CMDtextBox.SetBinding(TextBox.ToolTipProperty, 指令代码ToolTip);

                模块单元文本 = new TextBlock() { FontSize = 12d, Text = "模式代码(0x)：", Margin = new Thickness(0d, 2d, 0d, 0d) };
                DockPanel.SetDock(模块单元文本, Dock.Right);
                enDockPanel.Children.Add(模块单元文本);

                自定义模式文本 = new TextBlock() { FontSize = 14d, Text = "XIP模式使能：", Margin = new Thickness(6d, 0d, 0d, 0d) };
                DockPanel.SetDock(自定义模式文本, Dock.Left);
                enDockPanel.Children.Add(自定义模式文本);

                CheckBox checkBox_XIP = new CheckBox();
                DockPanel.SetDock(checkBox_XIP, Dock.Left);
                checkBox_XIP.Margin = new Thickness(0d, 2d, 3d, 0d);
                checkBox_XIP.SetBinding(CheckBox.IsEnabledProperty, new Binding("En2"));
                // XIP on or off is stored in PERBREn on qspiConfigOb.
                checkBox_XIP.SetBinding(CheckBox.IsCheckedProperty, new Binding("PERBREn"));
                // The mode code box can be edited only while the XIP box is checked.
                CMDtextBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_XIP });
                enDockPanel.Children.Add(checkBox_XIP);
                #endregion
                #endregion
                grid.Children.Add(upPlan_StackPanel);
                // The lower section goes in row 2, below the splitter, and shares the grid's
                // height with the upper list.
                Grid.SetRow(upPlan_StackPanel, 2);

                #endregion

                // The grid is added only inside the footprint branch, so other footprints leave
                // the module area empty.
                this.stackPanel_ModuleConfig.Children.Add(grid);
            }
        }

        #endregion
    }

    /// <summary>
    /// Colours a hex code box by the length of its text: exactly two characters count as valid.
    /// </summary>
    public class M010QSPICMDBackgroundBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = (string)value;
            // Only the length is tested. "" or "A" gives the reddish brush (255, 111, 111), and
            // any two characters, such as "9F", give white.
            if (str == String.Empty || str.Length != 2)
            {
                return new SolidColorBrush(Color.FromRgb(255, 111, 111));
            }
            else
            {
                return Brushes.White;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bindings that use this converter are one way, so ConvertBack is not called by
            // them.
            return null;
        }
    }

    /// <summary>
    /// Picks the tooltip for a hex code box with the same two-character length rule as the
    /// background converter.
    /// </summary>
    public class M010QSPICMDToolTipBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = (string)value;
            // Text of the wrong length gets the prompt alone; text of two characters gets the
            // prompt followed by a second line reading "LSB".
            if (str == String.Empty || str.Length != 2)
            {
                return "请输入8bit长度Hex值 ";
            }
            else
            {
                return "请输入8bit长度Hex值 \n LSB";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

}
