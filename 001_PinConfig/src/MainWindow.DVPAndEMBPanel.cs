/*
 * Handles the DVP and EMB configuration panels of the main window, with all state held in fields
 * of the partial class. A change in a DVP combo box narrows the choices of dependent DVP
 * parameters and adds or removes DVP sources in the interrupt-controller configuration through
 * UpdateINTCConfigOB. A separate handler checks the hex crop and sync fields and colours each
 * field by whether its value is in range. When the configuration is collected, the DVP settings
 * are read into an M020DVPConfigParameter, including an OR-joined interrupt mask. For supported
 * footprints the EMB panel is built in code, and named elements are registered so that the EMB
 * enable-checkbox handler can later find the current EMB collection and add or remove that group's
 * interrupt source.
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.IO.Compression;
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
        /// DVP ComboBox选中监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DVPConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler tells apart which DVP parameter changed by the combo box's Name, which
            // uses the same strings as the parameter names read in GetM020DVPConfigParametersList.
            ComboBox selBox = sender as ComboBox;
            // SelectedItem can be null, for example while a bound item list is being replaced, and
            // then there is no value to act on.
            if (selBox.SelectedItem == null) return;
            if (selBox.Name == "JPEG传送使能")
            {
                // With JPEG transfer enabled, entries 1 and 8 are narrowed to one allowed option
                // each and forced to it, so the user cannot pick a combination the lists no longer
                // offer.
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    dvpConfigOb[1].ValueItems = new ObservableCollection<string>() { "HW" };
                    dvpConfigOb[1].Value = "HW";
                    dvpConfigOb[8].ValueItems = new ObservableCollection<string> { "DISABLE" };
                    dvpConfigOb[8].Value = "DISABLE";
                }
                else
                {
                    // Only the option lists are restored here, not the Values, so an entry forced
                    // earlier keeps its forced value until the user changes it.
                    dvpConfigOb[1].ValueItems = new ObservableCollection<string>() { "HW", "SW" };
                    dvpConfigOb[8].ValueItems = new ObservableCollection<string>() { "DISABLE", "ENABLE" };
                }
            }
            if (selBox.Name == "同步模式")
            {
                // Software sync allows only 8-bit width (entry 2) and all-frame capture (entry 4),
                // and both values are forced so they stay consistent with the narrowed lists.
                string str = selBox.SelectedItem.ToString();
                if (str == "SW")
                {
                    dvpConfigOb[2].ValueItems = new ObservableCollection<string>() { "8BIT" };
                    dvpConfigOb[2].Value = "8BIT";
                    dvpConfigOb[4].ValueItems = new ObservableCollection<string> { "ALL_FRAME" };
                    dvpConfigOb[4].Value = "ALL_FRAME";
                }
                else
                {
                    // Hardware sync restores the full width and capture-mode lists and leaves the
                    // current values as they are.
                    dvpConfigOb[2].ValueItems = new ObservableCollection<string>() { "8BIT", "10BIT", "12BIT", "14BIT" };
                    dvpConfigOb[4].ValueItems = new ObservableCollection<string>() { "ALL_FRAME", "ONT_TIME_2FRAME", "ONT_TIME_4FRAME" };
                }
            }

            // Each interrupt-enable row below follows one pattern: ENABLE adds the matching DVP
            // source to the interrupt configuration only while the DVP module itself is enabled
            // (En), and any other value always removes it. With En false, choosing ENABLE changes
            // nothing in the interrupt configuration, while choosing DISABLE still clears the
            // source.
            if (selBox.Name == "帧传送开始中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_FRAMSTA", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_FRAMSTA", false);
                }
            }

            // Line-start interrupt, handled the same way as the frame-start case above.
            if (selBox.Name == "行传送开始中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_LINESTA", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_LINESTA", false);
                }
            }

            // Line-end interrupt, handled the same way as the frame-start case above.
            if (selBox.Name == "行传送结束中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_LINEEND", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_LINEEND", false);
                }
            }

            // Frame-end interrupt, handled the same way as the frame-start case above.
            if (selBox.Name == "帧传送结束中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_FRAMEND", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_FRAMEND", false);
                }
            }

            // Software sync error interrupt, handled the same way as the frame-start case above.
            if (selBox.Name == "软件同步错误中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_SQUERR", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_SQUERR", false);
                }
            }

            // FIFO overflow interrupt, handled the same way as the frame-start case above.
            if (selBox.Name == "FIFO溢出错误中断使能")
            {
                string str = selBox.SelectedItem.ToString();
                if (str == "ENABLE")
                {
                    if (dvpConfigOb.En)
                        UpdateINTCConfigOB("INT_SRC_DVP_FIFOERR", true);
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_DVP_FIFOERR", false);
                }
            }
        }

        /// <summary>
        /// DVP TextBox输入监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DVPCropTextBox_TextChanged(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            String str = tb.Text;
            // An empty field is marked invalid at once, and any tooltip it already has is kept.
            if (str == "")
            {
                tb.Background = Brushes.Red;
                return;
            }
            // Text that fails to parse as hex, including values too large for a uint, leaves value
            // at 0. For example "ZZ" gives 0, which the window-crop field rejects (below 4) and
            // the other fields accept (at most 0x3FFF).
            uint value = 0;
            try
            {
                value = Convert.ToUInt32(str, 16);
            }
            catch { }
            // If the tooltip style resource cannot be found, the exception is swallowed and the
            // tooltip keeps its default style.
            ToolTip toolTip1 = new ToolTip();
            try
            {
                toolTip1.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
            }
            catch { }
            // The window-crop field accepts 4 through 16383 (0x04 through 0x3FFF). For example "3"
            // gives 3 and turns red, "3FFF" gives 16383 and turns light blue, and "4000" gives
            // 16384 and turns red.
            if (tb.Name == "窗口裁剪配置")
            {
                toolTip1.Content = "The value must be >=0x04 && <= 0x3FFF";
                if (value > 16383 || value < 4)
                {
                    tb.Background = Brushes.Red;
                    tb.ToolTip = toolTip1;
                }
                else
                {
                    tb.Background = Brushes.LightBlue;
                    tb.ToolTip = null;
                }
            }
            else
            {
                // All other fields only have the upper limit, so 0 and unparsable text are both
                // shown as valid.
                toolTip1.Content = "The value must be <= 0x3FFF";
                if (value > 16383)
                {
                    tb.Background = Brushes.Red;
                    tb.ToolTip = toolTip1;
                }
                else
                {
                    tb.Background = Brushes.LightBlue;
                    tb.ToolTip = null;
                }
            }
        }

        /// <summary>
        /// 获取配置数据
        /// </summary>
        /// <returns></returns>
        private M020DVPConfigParameter GetM020DVPConfigParametersList()
        {
            // Scalar settings are looked up by parameter name with First(), which throws
            // InvalidOperationException if no entry has that name. The interrupt flags, by
            // contrast, are read by fixed position.
            M020DVPConfigParameter para0 = new M020DVPConfigParameter();
            para0.En = dvpConfigOb.En;
            para0.JPEGEn = dvpConfigOb.Where(para => para.Name == "JPEG传送使能").First().Value;
            para0.SyncMode = dvpConfigOb.Where(para => para.Name == "同步模式").First().Value;
            para0.DataWidth = dvpConfigOb.Where(para => para.Name == "数据宽度").First().Value;
            para0.CaptureMode = dvpConfigOb.Where(para => para.Name == "采集模式").First().Value;
            para0.CaptureFreq = dvpConfigOb.Where(para => para.Name == "帧采集频率").First().Value;
            para0.PIXCLKPolarity = dvpConfigOb.Where(para => para.Name == "像素时钟选择").First().Value;
            para0.HSYNCPolarity = dvpConfigOb.Where(para => para.Name == "行同步电平选择").First().Value;
            para0.VSYNCPolarity = dvpConfigOb.Where(para => para.Name == "帧同步电平选择").First().Value;
            para0.CropEn = dvpConfigOb.Where(para => para.Name == "窗口裁剪使能").First().Value;
            // The crop table has three rows that reuse the same four columns: row 0 holds the crop
            // window start and size, row 1 the frame and line sync codes, and row 2 the matching
            // mask codes.
            para0.RowStartLine = dvpCropCongfigOb[0].RowOrFrameStart;
            para0.ColumnStartLine = dvpCropCongfigOb[0].ColumnOrLineStart;
            para0.RowLineSize = dvpCropCongfigOb[0].RowOrLineEnd;
            para0.ColumnLineSize = dvpCropCongfigOb[0].ColumnOrFrameEnd;
            para0.FrameStartSyncCode = dvpCropCongfigOb[1].RowOrFrameStart;
            para0.LineStartSyncCode = dvpCropCongfigOb[1].ColumnOrLineStart;
            para0.LineEndSyncCode = dvpCropCongfigOb[1].RowOrLineEnd;
            para0.FrameEndSyncCode = dvpCropCongfigOb[1].ColumnOrFrameEnd;
            para0.FrameStartMaskCode = dvpCropCongfigOb[2].RowOrFrameStart;
            para0.LineStartMaskCode = dvpCropCongfigOb[2].ColumnOrLineStart;
            para0.LineEndMaskCode = dvpCropCongfigOb[2].RowOrLineEnd;
            para0.FrameEndMaskCode = dvpCropCongfigOb[2].ColumnOrFrameEnd;
            // Each enabled interrupt (entries 9 to 14) appends " | " followed by its flag, and the
            // leading three characters are then cut off. For example, entries 9 and 12 enabled
            // give " | DVP_INT_FRAME_START | DVP_INT_FRAME_END", which becomes
            // "DVP_INT_FRAME_START | DVP_INT_FRAME_END". With none enabled, IntType stays "".
            para0.IntType = "";
            if (dvpConfigOb[9].Value == "ENABLE")
                para0.IntType += " | DVP_INT_FRAME_START";
            if (dvpConfigOb[10].Value == "ENABLE")
                para0.IntType += " | DVP_INT_LINE_START";
            if (dvpConfigOb[11].Value == "ENABLE")
                para0.IntType += " | DVP_INT_LINE_END";
            if (dvpConfigOb[12].Value == "ENABLE")
                para0.IntType += " | DVP_INT_FRAME_END";
            if (dvpConfigOb[13].Value == "ENABLE")
                para0.IntType += " | DVP_INT_SYNC_ERR";
            if (dvpConfigOb[14].Value == "ENABLE")
                para0.IntType += " | DVP_INT_FIFO_OVF";
            if (para0.IntType != "")
                para0.IntType = para0.IntType.Substring(3);
            return para0;
        }

        /// <summary>
        /// 显示EMB配置项
        /// </summary>
        private void ShowEMBConfig()
        {
            // The panel is cleared first, so for a footprint that matches none of the names below
            // it is left empty.
            stackPanel_ModuleConfig.Children.Clear();
            // Footprints are matched by substring, so any footprint name that contains one of
            // these part names gets the EMB panel.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Each time the panel is shown, the unit selector is reset to EMB0, which matches
                // the emb0ConfigOb collection bound below.
                embxConfigOb[0].Value = "EMB0";
                try
                {
                    // RegisterName throws if a name is already registered, so the names from an
                    // earlier build are removed first. On the first build there is nothing to
                    // remove, and that exception is ignored.
                    this.UnregisterName("dockPanel_EMB");
                    this.UnregisterName("listView_EMB");
                }
                catch { }
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                // The grid height follows the config panel's ActualHeight through
                // ModuleConfigHeightConverter, so the panel resizes with the window.
                Binding heightBind = new Binding("ActualHeight");
                heightBind.Source = stackPanel_ModuleConfig;
                heightBind.Converter = new ModuleConfigHeightConverter();
                heightBind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(FrameworkElement.HeightProperty, heightBind);
                StackPanel stackPanel0 = new StackPanel();
                DockPanel comboBoxDockPanel0 = new DockPanel();
                // This name is how EMBM010EnCheckChanged finds the panel and reads the EMB
                // collection from its DataContext.
                this.RegisterName("dockPanel_EMB", comboBoxDockPanel0);
                comboBoxDockPanel0.Background = Brushes.LightSteelBlue;
                comboBoxDockPanel0.LastChildFill = false;
                // The enable checkbox inherits this DataContext, so its En binding points at the
                // collection set here, while the unit combo box below overrides the DataContext
                // with its own item.
                comboBoxDockPanel0.DataContext = emb0ConfigOb;
                stackPanel0.Children.Add(comboBoxDockPanel0);
                TextBlock comboBoxTextBlock0 = new TextBlock();
                comboBoxTextBlock0.FontSize = 14;
                comboBoxTextBlock0.Text = "模块单元：";
                comboBoxTextBlock0.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBoxTextBlock0, Dock.Left);
                comboBoxDockPanel0.Children.Add(comboBoxTextBlock0);
                ComboBox comboBox0 = new ComboBox();
                comboBox0.FontSize = 12;
                comboBox0.Width = 76;
                comboBox0.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox0, Dock.Left);
                comboBox0.DataContext = embxConfigOb[0];
                // Binding Name lets EMBM010ConfigSelectionChanged tell apart which parameter
                // changed, the same way the DVP handler does.
                comboBox0.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBox0.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox0.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
                // Passing true means the handler still runs when the selection event has already
                // been marked handled.
                comboBox0.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(EMBM010ConfigSelectionChanged), true);
                comboBoxDockPanel0.Children.Add(comboBox0);
                TextBlock comboBoxTextBlock1 = new TextBlock();
                comboBoxTextBlock1.FontSize = 14;
                comboBoxTextBlock1.Text = "使能：";
                comboBoxTextBlock1.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(comboBoxTextBlock1, Dock.Left);
                comboBoxDockPanel0.Children.Add(comboBoxTextBlock1);
                CheckBox enCheckBox = new CheckBox();
                DockPanel.SetDock(enCheckBox, Dock.Left);
                enCheckBox.Margin = new Thickness(0, 2, 3, 0);
                // Checked and Unchecked both go to one handler, which reads IsChecked to decide
                // whether to add or remove the interrupt source.
                enCheckBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(EMBM010EnCheckChanged), true);
                enCheckBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(EMBM010EnCheckChanged), true);
                enCheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                comboBoxDockPanel0.Children.Add(enCheckBox);
                ListView listView0 = new ListView();
                this.RegisterName("listView_EMB", listView0);
                listView0.Margin = new Thickness(0, 0, 0, 0);
                listView0.FontSize = 12;
                // The list height follows the inner stack panel's height through a converter
                // created with 30, so the list fits below the header row.
                heightBind = new Binding("ActualHeight");
                heightBind.Source = stackPanel0;
                heightBind.Converter = new ModuleConfigHeightConverter(30);
                heightBind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView0.SetBinding(ListView.HeightProperty, heightBind);
                listView0.ItemsSource = emb0ConfigOb;
                // The whole parameter list is greyed out whenever the module enable checkbox is
                // unchecked.
                listView0.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = enCheckBox });
                GridView gridView0 = new GridView();
                GridViewColumn gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView0.Columns.Add(gridViewColumn);
                GridViewColumn gridViewColumn_ = new GridViewColumn();
                gridViewColumn_.Header = "配置";
                gridViewColumn_.Width = 233;
                // Every row gets its own combo box from this template, bound to that row's options
                // and value. ValueEn can disable a single row even while the list as a whole is
                // enabled.
                FrameworkElementFactory ValueComboBoxTemplate = new FrameworkElementFactory(typeof(ComboBox));
                ValueComboBoxTemplate.SetValue(WidthProperty, 220.0);
                ValueComboBoxTemplate.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                ValueComboBoxTemplate.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                ValueComboBoxTemplate.SetBinding(ComboBox.SelectedItemProperty, new Binding("Value"));
                ValueComboBoxTemplate.SetBinding(IsEnabledProperty, new Binding("ValueEn"));
                ValueComboBoxTemplate.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(EMBM010ConfigSelectionChanged), true);
                DataTemplate ValueComboBoxDateTemplate = new DataTemplate();
                ValueComboBoxDateTemplate.VisualTree = ValueComboBoxTemplate;
                gridViewColumn_.CellTemplate = ValueComboBoxDateTemplate;
                gridView0.Columns.Add(gridViewColumn_);
                listView0.View = gridView0;
                stackPanel0.Children.Add(listView0);
                grid.Children.Add(stackPanel0);
                stackPanel_ModuleConfig.Children.Add(grid);
            }
        }

        /// <summary>
        /// 监控EMB模块的CheckBox变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EMBM010EnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox enCheckBox = sender as CheckBox;
            // The checkbox only acts while it is enabled. A change made while it is disabled does
            // not touch the interrupt configuration.
            if (enCheckBox.IsEnabled)
            {
                // The EMB collection is the current DataContext of the registered dock panel,
                // which is the same object the checkbox's En binding reads.
                GARLATIXOb<IPParameter> embConfigOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_EMB")).DataContext;
                if (!enCheckBox.IsChecked.Value)
                {
                    // The interrupt source name is built from the text after "EMB_". For example,
                    // "EMB_2" gives IndexOf 0 and Substring(4), so "2", and the name
                    // "INT_SRC_EMB_GR2". Unchecking always removes that source.
                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), false);
                }
                else
                {
                    // On checking, the group source is added only if at least one of the listed
                    // rows is set to ENABLE and is also editable (ValueEn). The row positions
                    // depend on the footprint's parameter layout.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        if ((embConfigOb[1].Value == "ENABLE" && embConfigOb[1].ValueEn) || (embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[10].Value == "ENABLE" && embConfigOb[10].ValueEn) || (embConfigOb[17].Value == "ENABLE" && embConfigOb[17].ValueEn))
                            UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                    }

                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2"))
                    {
                        // On this series, units EMB_0 to EMB_3 use row 43 as the last checked
                        // entry, and the other units use row 33.
                        if (embConfigOb.Name == "EMB_0" || embConfigOb.Name == "EMB_1" || embConfigOb.Name == "EMB_2" || embConfigOb.Name == "EMB_3")
                        {
                            if ((embConfigOb[1].Value == "ENABLE" && embConfigOb[1].ValueEn) || (embConfigOb[6].Value == "ENABLE" && embConfigOb[6].ValueEn) || (embConfigOb[11].Value == "ENABLE" && embConfigOb[11].ValueEn) || (embConfigOb[16].Value == "ENABLE" && embConfigOb[16].ValueEn) || (embConfigOb[21].Value == "ENABLE" && embConfigOb[21].ValueEn) || (embConfigOb[26].Value == "ENABLE" && embConfigOb[26].ValueEn) || (embConfigOb[43].Value == "ENABLE" && embConfigOb[43].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                        else
                        {
                            if ((embConfigOb[1].Value == "ENABLE" && embConfigOb[1].ValueEn) || (embConfigOb[6].Value == "ENABLE" && embConfigOb[6].ValueEn) || (embConfigOb[11].Value == "ENABLE" && embConfigOb[11].ValueEn) || (embConfigOb[16].Value == "ENABLE" && embConfigOb[16].ValueEn) || (embConfigOb[21].Value == "ENABLE" && embConfigOb[21].ValueEn) || (embConfigOb[26].Value == "ENABLE" && embConfigOb[26].ValueEn) || (embConfigOb[33].Value == "ENABLE" && embConfigOb[33].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                    }
                    if (selectedFootPrint.Name.Contains("HC32F467"))
                    {
                        // Both branches for this series check the same row positions.
                        if (embConfigOb.Name == "EMB_0" || embConfigOb.Name == "EMB_1" || embConfigOb.Name == "EMB_2" || embConfigOb.Name == "EMB_3")
                        {
                            if ((embConfigOb[1].Value == "ENABLE" && embConfigOb[1].ValueEn) || (embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[10].Value == "ENABLE" && embConfigOb[10].ValueEn) || (embConfigOb[15].Value == "ENABLE" && embConfigOb[15].ValueEn) || (embConfigOb[20].Value == "ENABLE" && embConfigOb[20].ValueEn) || (embConfigOb[25].Value == "ENABLE" && embConfigOb[25].ValueEn) || (embConfigOb[32].Value == "ENABLE" && embConfigOb[32].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                        else
                        {
                            if ((embConfigOb[1].Value == "ENABLE" && embConfigOb[1].ValueEn) || (embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[10].Value == "ENABLE" && embConfigOb[10].ValueEn) || (embConfigOb[15].Value == "ENABLE" && embConfigOb[15].ValueEn) || (embConfigOb[20].Value == "ENABLE" && embConfigOb[20].ValueEn) || (embConfigOb[25].Value == "ENABLE" && embConfigOb[25].ValueEn) || (embConfigOb[32].Value == "ENABLE" && embConfigOb[32].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                    }
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    {
                        // On this series, row 1 is not checked. EMB_0 uses row 35 as its last
                        // checked entry, and the other units use row 39.
                        if (embConfigOb.Name == "EMB_0")
                        {
                            if ((embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[10].Value == "ENABLE" && embConfigOb[10].ValueEn) || (embConfigOb[15].Value == "ENABLE" && embConfigOb[15].ValueEn) || (embConfigOb[20].Value == "ENABLE" && embConfigOb[20].ValueEn) || (embConfigOb[25].Value == "ENABLE" && embConfigOb[25].ValueEn) || (embConfigOb[30].Value == "ENABLE" && embConfigOb[30].ValueEn) || (embConfigOb[35].Value == "ENABLE" && embConfigOb[35].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                        else
                        {
                            if ((embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[10].Value == "ENABLE" && embConfigOb[10].ValueEn) || (embConfigOb[15].Value == "ENABLE" && embConfigOb[15].ValueEn) || (embConfigOb[20].Value == "ENABLE" && embConfigOb[20].ValueEn) || (embConfigOb[25].Value == "ENABLE" && embConfigOb[25].ValueEn) || (embConfigOb[30].Value == "ENABLE" && embConfigOb[30].ValueEn) || (embConfigOb[39].Value == "ENABLE" && embConfigOb[39].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                    }
                    if (selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // On this series, units EMB_0 to EMB_5 use row 48 as the last checked
                        // entry, and the other units use row 44.
                        if (embConfigOb.Name == "EMB_0" || embConfigOb.Name == "EMB_1" || embConfigOb.Name == "EMB_2" || embConfigOb.Name == "EMB_3" || embConfigOb.Name == "EMB_4" || embConfigOb.Name == "EMB_5")
                        {
                            if ((embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[9].Value == "ENABLE" && embConfigOb[9].ValueEn) || (embConfigOb[14].Value == "ENABLE" && embConfigOb[14].ValueEn) || (embConfigOb[19].Value == "ENABLE" && embConfigOb[19].ValueEn) || (embConfigOb[24].Value == "ENABLE" && embConfigOb[24].ValueEn) || (embConfigOb[29].Value == "ENABLE" && embConfigOb[29].ValueEn) || (embConfigOb[34].Value == "ENABLE" && embConfigOb[34].ValueEn) || (embConfigOb[48].Value == "ENABLE" && embConfigOb[48].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                        else
                        {
                            if ((embConfigOb[5].Value == "ENABLE" && embConfigOb[5].ValueEn) || (embConfigOb[9].Value == "ENABLE" && embConfigOb[9].ValueEn) || (embConfigOb[14].Value == "ENABLE" && embConfigOb[14].ValueEn) || (embConfigOb[19].Value == "ENABLE" && embConfigOb[19].ValueEn) || (embConfigOb[24].Value == "ENABLE" && embConfigOb[24].ValueEn) || (embConfigOb[29].Value == "ENABLE" && embConfigOb[29].ValueEn) || (embConfigOb[34].Value == "ENABLE" && embConfigOb[34].ValueEn) || (embConfigOb[44].Value == "ENABLE" && embConfigOb[44].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + embConfigOb.Name.Substring(embConfigOb.Name.IndexOf("EMB_") + 4), true);
                        }
                    }
                }
            }
        }
    }
}
