/*
 * Keeps the CAN page of the pin configuration window in step with the user's choices, for parts
 * whose footprint name contains HC32F448, HC32M441, HC32A448 or HC32F334. Every handler reads the
 * parameter collection that is currently bound to listView_CAN, so the module-unit selection has
 * to rebind that list before the other handlers act on the module the user sees. Interrupt-line
 * choices and the enable checkbox turn the module's INT_SRC_MCANn_INT0/INT1 entries on or off
 * through UpdateINTCConfigOB. The filter-count selections rebuild the per-module standard and
 * extended filter collections. The filter-row handlers and the ID text box handler then adjust
 * each filter row and check its ID range.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using System.Collections.ObjectModel;
using NPOI.SS.UserModel;

using NPOI.XSSF.UserModel;
using System.Security.Permissions;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using System.Security.Cryptography;
using System.Windows.Threading;
using System.Dynamic;
using NPOI.POIFS.Properties;
using System.Security.Policy;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Timing choices that the "发送器延迟补偿使能" branch puts into parameter 11 when that setting is
        /// DISABLE. With the setting enabled, the choices shrink to "1" and "2".
        /// </summary>
        string[] F448DBRP = new string[] { "7", "6", "5", "4", "3", "2", "1" };

        /// <summary>
        /// MCAN Enable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCanEnCheckChanged(object sender, RoutedEventArgs e)
        {
            // Assumes the sender is a CheckBox; any other sender gives a null reference on the
            // next line.
            CheckBox cb = sender as CheckBox;
            if (cb.IsEnabled == false) //因为此回调方法与checkbox起始状态设定所关联，初始默认checkbox是禁用状态，所以此回调方法会执行
            {                          //expander列表中，MCAN xx 模块中有几个enable，会呼叫几次回调方法，一旦找到一个 enable = true 将会维持在 true
                return;
            }
            // Works on whichever module's parameters are bound to listView_CAN now, so the result
            // depends on the last "模块单元" selection. The interrupt source name uses the module
            // name's last character, e.g. "CANx_2" gives "INT_SRC_MCAN2_INT0" and
            // "INT_SRC_MCAN2_INT1".
            GARLATIXOb<IPParameter> currentMCanOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);
            if (cb.IsChecked.Value == false)//没选，INT_SRC_MCANx_INT0、INT_SRC_MCANx_INT1 = 0
            {
                // Unchecking clears both lines, no matter which lines the interrupt parameters
                // still select.
                UpdateINTCConfigOB("INT_SRC_MCAN" + currentMCanOb.Name.Substring(currentMCanOb.Name.Length - 1) + "_INT0", false);
                UpdateINTCConfigOB("INT_SRC_MCAN" + currentMCanOb.Name.Substring(currentMCanOb.Name.Length - 1) + "_INT1", false);
            }
            else//选了
            {
                // Checking turns on only the lines that at least one interrupt-enable parameter
                // selects. A line that no parameter uses is left as it was, not cleared. Example:
                // one parameter on LINE1 and none on LINE0 sets INT1 true and leaves INT0
                // untouched.
                bool CanL0 = false;
                bool CanL1 = false;
                foreach (IPParameter model in currentMCanOb)
                {
                    if (model.Name.Contains("中断使能"))
                    {
                        if (model.Value == "LINE0")
                            CanL0 = true;
                        if (model.Value == "LINE1")
                            CanL1 = true;
                    }
                }
                if (CanL0)
                    UpdateINTCConfigOB("INT_SRC_MCAN" + currentMCanOb.Name.Substring(currentMCanOb.Name.Length - 1) + "_INT0", true);
                if (CanL1)
                    UpdateINTCConfigOB("INT_SRC_MCAN" + currentMCanOb.Name.Substring(currentMCanOb.Name.Length - 1) + "_INT1", true);
            }
        }

        /// <summary>
        /// Handles every combo box on the CAN parameter list and picks the branch by the combo
        /// box's Name. The branches are separate if blocks, not else-if, and only one can match a
        /// given name. A null SelectedItem, which can occur while the list is being rebound, ends
        /// the call at once.
        /// </summary>
        private void MCANConfigSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem == null)
            {
                return;
            }

            if (cb.Name == "模块单元")
            {
                // The selected text is cut after "CAN" to find the module, e.g. "CAN2" gives "2"
                // and the lookup for "CANx_2". First() throws if ipConfigObList has no such entry.
                string timer6Module = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> canOb = ipConfigObList.Where(ip => ip.Name == "CANx_" + timer6Module.Substring(timer6Module.IndexOf("CAN") + 3)).First();

                // Only the listed footprints rebind the views. For any other part the lookup above
                // still runs but the page keeps its old binding.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    ((ListView)FindName("listView_CAN")).ItemsSource = canOb;
                    ((DockPanel)FindName("dockPanel_CAN")).DataContext = canOb;

                    // Only CAN1 and CAN2 have filter collections, so any other unit leaves the
                    // standard and extended filter lists on their previous source.
                    if (timer6Module == "CAN1")
                    {
                        ((ListView)FindName("listView_CanStdF")).ItemsSource = mcan1StdFCongfigOb;
                        ((ListView)FindName("listView_CanExtF")).ItemsSource = mcan1ExtFCongfigOb;
                    }
                    if (timer6Module == "CAN2")
                    {
                        ((ListView)FindName("listView_CanStdF")).ItemsSource = mcan2StdFCongfigOb;
                        ((ListView)FindName("listView_CanExtF")).ItemsSource = mcan2ExtFCongfigOb;
                    }
                }
            }

            if (cb.Name == "帧格式")
            {
                string mode = cb.SelectedItem.ToString();
                // The parameters below are addressed by position, so the order of entries in each
                // CANx collection must not change. Indexes 11 to 17 are the entries that classic
                // frames disable, and 15 is the ENABLE switch for 16 and 17.
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (mode == "CLASSIC")
                    {
                        // Classic frames gray out all seven positions, 11 to 17.
                        currentOb[11].ValueEn = false;
                        currentOb[12].ValueEn = false;
                        currentOb[13].ValueEn = false;
                        currentOb[14].ValueEn = false;
                        currentOb[15].ValueEn = false;
                        currentOb[16].ValueEn = false;
                        currentOb[17].ValueEn = false;
                    }
                    else
                    {
                        // Leaving classic mode re-enables 11 to 15. Entries 16 and 17 come back
                        // only when entry 15 reads "ENABLE"; otherwise they keep whatever state
                        // they had.
                        currentOb[11].ValueEn = true;
                        currentOb[12].ValueEn = true;
                        currentOb[13].ValueEn = true;
                        currentOb[14].ValueEn = true;
                        currentOb[15].ValueEn = true;
                        if (currentOb[15].Value == "ENABLE")
                        {
                            currentOb[16].ValueEn = true;
                            currentOb[17].ValueEn = true;
                        }
                    }
                }
            }

            if (cb.Name == "发送器延迟补偿使能")//F448限制
            {
                string mode = cb.SelectedItem.ToString();

                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (mode == "DISABLE")
                    {
                        // A fresh collection is built from the array each time, so the bound list
                        // never shares the field's array.
                        currentOb[11].ValueItems = new ObservableCollection<string>(F448DBRP);
                        currentOb[16].ValueEn = false;
                        currentOb[17].ValueEn = false;
                    }
                    else
                    {
                        // With compensation on, entry 11 offers just "1" and "2", and 16 and 17
                        // become editable. The value that entry 11 already holds is not changed
                        // here.
                        currentOb[11].ValueItems = new ObservableCollection<string>() { "1", "2" };
                        currentOb[16].ValueEn = true;
                        currentOb[17].ValueEn = true;
                    }
                }
            }

            if (cb.Name == "专用发送缓冲区数")
            {
                // The changed count comes from the combo box's SelectedItem, while the other count
                // is read from its stored parameter value. Both are parsed with Convert.ToInt32,
                // so they must be numeric strings.
                string txcount = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);
                // First() throws if the list has no entry with this exact name.
                IPParameter ipParameter26 = currentOb.Where(n => n.Name == "专用发送缓冲区数").First();
                IPParameter ipParameter27 = currentOb.Where(n => n.Name == "发送FIFO或队列数").First();
                string fifo = ipParameter27.Value;

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // The resource lookup is wrapped so a missing style does not stop the check.
                    // Content is set inside the same try.
                    ToolTip toolTip = new ToolTip();
                    try
                    {
                        toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
                        toolTip.Content = "The sum of TxBufferNum and TxFifoQueueNum must be <= 32";
                    }
                    catch { }

                    // Both parameters are marked together, because the limit applies to their sum.
                    // Example: 20 buffers plus 16 FIFO entries is 36, above 32, so both turn red;
                    // 16 plus 16 is 32 and passes.
                    if (Convert.ToInt32(txcount) + Convert.ToInt32(fifo) > 32)
                    {
                        ipParameter26.Brush = System.Windows.Media.Brushes.Red;
                        ipParameter26.ParaToolTip = toolTip;
                        ipParameter27.Brush = System.Windows.Media.Brushes.Red;
                        ipParameter27.ParaToolTip = toolTip;
                    }
                    else
                    {
                        // Clearing both brushes and tooltips here undoes a warning raised by
                        // either of the two combo boxes.
                        ipParameter26.Brush = System.Windows.Media.Brushes.Gainsboro;
                        ipParameter26.ParaToolTip = null;
                        ipParameter27.Brush = System.Windows.Media.Brushes.Gainsboro;
                        ipParameter27.ParaToolTip = null;
                    }
                }
            }

            if (cb.Name == "发送FIFO或队列数")
            {
                // Mirror of the buffer-count branch: here the FIFO count comes from the combo box
                // and the buffer count from the stored parameter.
                string fifoque = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);
                IPParameter ipParameter26 = currentOb.Where(n => n.Name == "专用发送缓冲区数").First();
                IPParameter ipParameter27 = currentOb.Where(n => n.Name == "发送FIFO或队列数").First();
                string tx = ipParameter26.Value;

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    ToolTip toolTip = new ToolTip();
                    try
                    {
                        toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
                        toolTip.Content = "The sum of TxBufferNum and TxFifoQueueNum must be <= 32";
                    }
                    catch { }

                    // The same 32-entry limit on the sum. Example: 8 buffers plus 24 FIFO entries
                    // is exactly 32 and stays gray.
                    if (Convert.ToInt32(tx) + Convert.ToInt32(fifoque) > 32)
                    {
                        ipParameter26.Brush = System.Windows.Media.Brushes.Red;
                        ipParameter26.ParaToolTip = toolTip;
                        ipParameter27.Brush = System.Windows.Media.Brushes.Red;
                        ipParameter27.ParaToolTip = toolTip;
                    }
                    else
                    {
                        ipParameter26.Brush = System.Windows.Media.Brushes.Gainsboro;
                        ipParameter26.ParaToolTip = null;
                        ipParameter27.Brush = System.Windows.Media.Brushes.Gainsboro;
                        ipParameter27.ParaToolTip = null;
                    }
                }
            }

            if (cb.Name == "标准ID筛选器数")
            {
                string count = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // Convert.ToInt32 throws if the selected text is not a number.
                    int filterCount = Convert.ToInt32(count);
                    // Receive-buffer index choices "0" to "63". One list instance is given to
                    // every filter built in this call.
                    List<string> idx = new List<string>();
                    for (int i = 0; i < 64; i++)
                    {
                        idx.Add(i.ToString());
                    }

                    if (currentOb.Name == "CANx_1")
                    {
                        // An unchanged count keeps the existing rows and their edits. Any real
                        // change clears the collection and rebuilds every row with defaults, so
                        // user edits are lost. Example: going from 2 to 3 filters gives three
                        // default rows, not the old two plus one.
                        if (filterCount == mcan1StdFCongfigOb.Count)
                            return; //MCAN本身内部会调用两次，修bug
                        mcan1StdFCongfigOb.Clear();

                        for (int i = 0; i < filterCount; i++)
                        {
                            // Default row: routing DISABLE, type RANGE with IDs "110" to "11F",
                            // both ID fields light blue, and the receive-buffer index disabled
                            // until routing is TO_RX_BUF. FilterIndex is the row's position as a
                            // string; the filter-row handlers use it to find the row.
                            MCANFilter ele = new MCANFilter();
                            ele.IdType = "STD";
                            ele.FilterIndex = i.ToString();
                            ele.FilterConfigItems = new List<string>() { "DISABLE", "TO_RX_FIFO0", "TO_RX_FIFO1", "REJECT", "HP_NO_STORAGE", "HP_TO_RX_FIFO0", "HP_TO_RX_FIFO1", "TO_RX_BUF" };
                            ele.FilterConfig = "DISABLE";
                            ele.FilterTypeEn = true;
                            ele.FilterTypeItems = new List<string>() { "RANGE", "DUAL", "MASK" };
                            ele.FilterType = "RANGE";
                            ele.FilterId1 = "110";
                            ele.ID1Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID1ToolTip = null;
                            ele.FilterId2En = true;
                            ele.FilterId2 = "11F";
                            ele.ID2Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID2ToolTip = null;
                            ele.RxBufferIndexEn = false;
                            ele.RxBufferIndexItems = idx;
                            ele.RxBufferIndex = idx[0];
                            mcan1StdFCongfigOb.Add(ele);
                        }
                    }

                    // Same rebuild for the second module. Modules other than CANx_1 and CANx_2 get
                    // no filter rows.
                    if (currentOb.Name == "CANx_2")
                    {
                        if (filterCount == mcan2StdFCongfigOb.Count)
                            return; //MCAN本身内部会调用两次，修bug
                        mcan2StdFCongfigOb.Clear();

                        for (int i = 0; i < filterCount; i++)
                        {
                            MCANFilter ele = new MCANFilter();
                            ele.IdType = "STD";
                            ele.FilterIndex = i.ToString();
                            ele.FilterConfigItems = new List<string>() { "DISABLE", "TO_RX_FIFO0", "TO_RX_FIFO1", "REJECT", "HP_NO_STORAGE", "HP_TO_RX_FIFO0", "HP_TO_RX_FIFO1", "TO_RX_BUF" };
                            ele.FilterConfig = "DISABLE";
                            ele.FilterTypeEn = true;
                            ele.FilterTypeItems = new List<string>() { "RANGE", "DUAL", "MASK" };
                            ele.FilterType = "RANGE";
                            ele.FilterId1 = "110";
                            ele.ID1Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID1ToolTip = null;
                            ele.FilterId2En = true; ;
                            ele.FilterId2 = "11F";
                            ele.ID2Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID2ToolTip = null;
                            ele.RxBufferIndexEn = false;
                            ele.RxBufferIndexItems = idx;
                            ele.RxBufferIndex = idx[0];
                            mcan2StdFCongfigOb.Add(ele);
                        }
                    }
                }
            }

            if (cb.Name == "扩展ID筛选器数")
            {
                // Builds extended-ID filters the same way as the standard branch. The differences
                // are IdType "EXT" and the extra type "RANGE_NO_EIDM".
                string count = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    int filterCount = Convert.ToInt32(count);
                    List<string> idx = new List<string>();
                    for (int i = 0; i < 64; i++)
                    {
                        idx.Add(i.ToString());
                    }

                    // An unchanged count keeps the current extended rows. Any other count clears
                    // them and rebuilds them all with defaults.
                    if (currentOb.Name == "CANx_1")
                    {
                        if (filterCount == mcan1ExtFCongfigOb.Count)
                            return; //MCAN本身内部会调用两次，修bug
                        mcan1ExtFCongfigOb.Clear();

                        for (int i = 0; i < filterCount; i++)
                        {
                            MCANFilter ele = new MCANFilter();
                            ele.IdType = "EXT";
                            ele.FilterIndex = i.ToString();
                            ele.FilterConfigItems = new List<string>() { "DISABLE", "TO_RX_FIFO0", "TO_RX_FIFO1", "REJECT", "HP_NO_STORAGE", "HP_TO_RX_FIFO0", "HP_TO_RX_FIFO1", "TO_RX_BUF" };
                            ele.FilterConfig = "DISABLE";
                            ele.FilterTypeEn = true;
                            // Extended filters offer four filter types, one more than the three
                            // for standard filters.
                            ele.FilterTypeItems = new List<string>() { "RANGE", "DUAL", "MASK", "RANGE_NO_EIDM" };
                            ele.FilterType = "RANGE";
                            ele.FilterId1 = "110";
                            ele.ID1Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID1ToolTip = null;
                            ele.FilterId2En = true;
                            ele.FilterId2 = "11F";
                            ele.ID2Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID2ToolTip = null;
                            ele.RxBufferIndexEn = false;
                            ele.RxBufferIndexItems = idx;
                            ele.RxBufferIndex = idx[0];
                            mcan1ExtFCongfigOb.Add(ele);
                        }
                    }

                    // Same rebuild for the second module's extended filters.
                    if (currentOb.Name == "CANx_2")
                    {
                        if (filterCount == mcan2ExtFCongfigOb.Count)
                            return; //MCAN本身内部会调用两次，修bug
                        mcan2ExtFCongfigOb.Clear();

                        for (int i = 0; i < filterCount; i++)
                        {
                            MCANFilter ele = new MCANFilter();
                            ele.IdType = "EXT";
                            ele.FilterIndex = i.ToString();
                            ele.FilterConfigItems = new List<string>() { "DISABLE", "TO_RX_FIFO0", "TO_RX_FIFO1", "REJECT", "HP_NO_STORAGE", "HP_TO_RX_FIFO0", "HP_TO_RX_FIFO1", "TO_RX_BUF" };
                            ele.FilterConfig = "DISABLE";
                            ele.FilterTypeEn = true;
                            ele.FilterTypeItems = new List<string>() { "RANGE", "DUAL", "MASK", "RANGE_NO_EIDM" };
                            ele.FilterType = "RANGE";
                            ele.FilterId1 = "110";
                            ele.ID1Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID1ToolTip = null;
                            ele.FilterId2En = true;
                            ele.FilterId2 = "11F";
                            ele.ID2Brush = System.Windows.Media.Brushes.LightBlue;
                            ele.ID2ToolTip = null;
                            ele.RxBufferIndexEn = false;
                            ele.RxBufferIndexItems = idx;
                            ele.RxBufferIndex = idx[0];
                            mcan2ExtFCongfigOb.Add(ele);
                        }
                    }
                }
            }

            // Matches every combo box whose name contains "中断使能", so each interrupt group shares
            // this branch.
            if (cb.Name.Contains("中断使能"))
            {
                string interruptselect = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> currentOb = (GARLATIXOb<IPParameter>)(((ListView)FindName("listView_CAN")).ItemsSource);

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // Choosing a line only turns that line on. Moving a group from LINE0 to LINE1
                    // sets INT1 but does not clear INT0 here, even if no other group still uses
                    // LINE0.
                    if (interruptselect == "LINE0")
                    {
                        UpdateINTCConfigOB("INT_SRC_MCAN" + currentOb.Name.Substring(currentOb.Name.Length - 1) + "_INT0", true);
                    }
                    else if (interruptselect == "LINE1")
                    {
                        UpdateINTCConfigOB("INT_SRC_MCAN" + currentOb.Name.Substring(currentOb.Name.Length - 1) + "_INT1", true);
                    }
                    else//NO LINE
                    {
                        // For any choice other than LINE0 or LINE1, a line is cleared only if no
                        // other interrupt group still selects it.
                        bool CanL0 = false;
                        bool CanL1 = false;

                        foreach (IPParameter model in currentOb)
                        {
                            // The current combo box's own entry is skipped, because its stored
                            // value may still hold the line it is leaving. Example: groups A and B
                            // on LINE0; A changes to no line; B still has LINE0, so INT0 stays on
                            // and INT1 is cleared if nothing uses it.
                            if (model.Name == cb.Name) //排除当前选中
                            {
                                continue;
                            }
                            if (model.Name.Contains("中断使能"))
                            {
                                if (model.Value == "LINE0")
                                    CanL0 = true;
                                if (model.Value == "LINE1")
                                    CanL1 = true;
                            }
                        }

                        if (!CanL0)
                            UpdateINTCConfigOB("INT_SRC_MCAN" + currentOb.Name.Substring(currentOb.Name.Length - 1) + "_INT0", false);
                        if (!CanL1)
                            UpdateINTCConfigOB("INT_SRC_MCAN" + currentOb.Name.Substring(currentOb.Name.Length - 1) + "_INT1", false);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the routing combo box on one standard-filter row. The combo box's Tag holds the
        /// row's FilterIndex as a string.
        /// </summary>
        private void MCANStdFConfigSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem == null)
            {
                return;
            }
            string filterConfig = cb.SelectedItem.ToString();
            // Assumes listView_CanStdF is bound to an ObservableCollection<MCANFilter>, as the
            // module-unit branch sets it.
            ObservableCollection<MCANFilter> currentList = (ObservableCollection<MCANFilter>)(((ListView)FindName("listView_CanStdF")).ItemsSource);

            // If no row has the Tag's index, nothing changes, e.g. while the rows are being
            // rebuilt.
            if (currentList.Where(ch => ch.FilterIndex == cb.Tag.ToString()).Count() == 0)
                return; //因为comobox项变化，会触发到此回调方法两次，第一次会先修改Filter.index(从0开始)，而第二次filter.Filterindex还是从1开始

            MCANFilter ele = currentList.Where(ch => ch.FilterIndex == cb.Tag.ToString()).First();

            // TO_RX_BUF stores matches in one receive buffer, so that buffer's index is asked for
            // and the filter type and second ID are turned off. Every other routing restores the
            // normal type/ID1/ID2 editing.
            if (filterConfig == "TO_RX_BUF")//选RBUF时，Filtertype，FilterId2， RX BUF INDEX Enable
            {
                ele.FilterTypeEn = false;
                ele.FilterId2En = false;
                ele.RxBufferIndexEn = true;
            }
            else
            {
                ele.FilterTypeEn = true;
                ele.FilterId2En = true;
                ele.RxBufferIndexEn = false;
            }
        }

        /// <summary>
        /// Same as the standard-filter row handler, but for rows bound to listView_CanExtF.
        /// </summary>
        private void MCANExtFConfigSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem == null)
            {
                return;
            }
            string filterConfig = cb.SelectedItem.ToString();
            ObservableCollection<MCANFilter> currentList = (ObservableCollection<MCANFilter>)(((ListView)FindName("listView_CanExtF")).ItemsSource);

            // A Tag with no matching FilterIndex ends the call with no change.
            if (currentList.Where(ch => ch.FilterIndex == cb.Tag.ToString()).Count() == 0)
                return; //因为comobox项变化，会触发到此回调方法两次，第一次会先修改Filter.index(从0开始)，而第二次filter.Filterindex还是从1开始

            MCANFilter ele = currentList.Where(ch => ch.FilterIndex == cb.Tag.ToString()).First();

            // TO_RX_BUF swaps the filter type and second ID for the receive-buffer index; other
            // routings swap them back.
            if (filterConfig == "TO_RX_BUF")//选RBUF时，Filtertype，FilterId2， RX BUF INDEX Enable
            {
                ele.FilterTypeEn = false;
                ele.FilterId2En = false;
                ele.RxBufferIndexEn = true;
            }
            else
            {
                ele.FilterTypeEn = true;
                ele.FilterId2En = true;
                ele.RxBufferIndexEn = false;
            }
        }

        /// <summary>
        /// Checks a filter ID typed as hexadecimal, without a 0x prefix, and shows the result as
        /// the box's color and tooltip. The limit depends on the TextBox's Name: "EXT" for extended
        /// IDs, anything else for standard IDs.
        /// </summary>
        public void McanFTextBox_TextChanged(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            string id = tb.Text;

            // Empty text turns red at once and leaves any earlier tooltip in place.
            if (id == "")
            {
                tb.Background = Brushes.Red;
                return;
            }

            // Text that is not valid hex, or too large for a uint, makes Convert throw. The empty
            // catch then leaves idshow at 0, so such text passes the range check below.
            uint idshow = 0;
            try
            {
                idshow = Convert.ToUInt32(id, 16);
            }
            catch { }

            ToolTip toolTip = new ToolTip();
            try
            {
                toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
            }
            catch { }

            if (tb.Name == "EXT")
            {
                toolTip.Content = "The value must be <= 0x1FFFFFFF";
                // 0x1FFFFFFF is the largest 29-bit extended CAN identifier. Example: "20000000"
                // parses to 0x20000000, one above the limit, so the box turns red.
                if (idshow > 0x1FFFFFFF)
                {
                    tb.Background = System.Windows.Media.Brushes.Red;
                    tb.ToolTip = toolTip;
                }
                else
                {
                    tb.Background = System.Windows.Media.Brushes.LightBlue;
                    tb.ToolTip = null;
                }
            }
            else
            {
                // 0x7FF is the largest 11-bit standard identifier. Example: "7FF" (2047) stays
                // light blue; "800" (2048) turns red and shows the tooltip.
                toolTip.Content = "The value must be <= 0x7FF";
                if (idshow > 0x7FF)
                {
                    tb.Background = System.Windows.Media.Brushes.Red;
                    tb.ToolTip = toolTip;
                }
                else
                {
                    tb.Background = System.Windows.Media.Brushes.LightBlue;
                    tb.ToolTip = null;
                }
            }
        }
    }
}
