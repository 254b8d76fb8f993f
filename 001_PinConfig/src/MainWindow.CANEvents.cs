/*
 * Handles the CAN configuration page's UI events: the enable checkboxes, the parameter combo
 * boxes, and the acceptance-filter (ACF) table. Each handler reads the current CAN unit's
 * parameter collection from the DataContext of dockPanel_CAN, which CANConfigSelectionChanged sets
 * when a unit is chosen. Interrupt changes depend on the selected footprint name. The
 * HC32F460/HC32A460 group uses INT_SRC_CAN_INT, and the HC32F4A0/HC32A4A0/HC32F4A2/HC32F467 group
 * uses a per-unit INT_SRC_CANn_HOST source, both set through UpdateINTCConfigOB. ACF ID and mask
 * text is checked against 0x7FF, or 0x1FFFFFFF when the filter type contains EXT, and fields out
 * of range are painted red with a tooltip.
 */
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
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
        /// CAN使能勾选框的值变化时，更新CAN中断的使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANEnCheckChanged(object sender, RoutedEventArgs e)
        {
            // sender is used as the CheckBox whose state changed, so this handler is meant only
            // for CheckBox senders.
            var cbCAN = sender as CheckBox;
            // A disabled checkbox makes no change to the interrupt configuration, so state changes
            // while the control is greyed out are ignored.
            if (cbCAN.IsEnabled == false) return;
            // Name has the form CANx_n, and IndexOf("CANx_") + 5 skips those five characters to
            // get the unit number. For example, CANx_2 builds the source INT_SRC_CAN2_HOST below.
            GARLATIXOb<IPParameter> canOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_CAN")).DataContext;
            //如果使能勾选框没有被选中，则CAN中断也一同不使能
            if (cbCAN.IsChecked.Value == false)
            {
                //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    this.UpdateINTCConfigOB("INT_SRC_CAN_INT", false);
                //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                    this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", false);
            }
            else
            {
                // When checked, the interrupt is turned on only if at least one of the entries
                // this page treats as interrupt switches already reads ENABLE. With En1 false,
                // only entries 14 to 23 count.
                if (canOb.En1 == false)
                {
                    // If none of entries 14 to 23 reads ENABLE, nothing is changed and the
                    // interrupt source keeps its current setting.
                    if (canOb[14].Value == "ENABLE" || canOb[15].Value == "ENABLE" || canOb[16].Value == "ENABLE" || canOb[17].Value == "ENABLE" ||
                        canOb[18].Value == "ENABLE" || canOb[19].Value == "ENABLE" || canOb[20].Value == "ENABLE" || canOb[21].Value == "ENABLE" ||
                        canOb[22].Value == "ENABLE" || canOb[23].Value == "ENABLE")
                    {
                        //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN_INT", true);
                        //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", true);
                    }
                }
                else
                {
                    // With En1 set, entries 29 and 30 (two of the entries shown in the TTCAN list)
                    // also count, so any one of these twelve reading ENABLE turns the interrupt
                    // on.
                    if (canOb[14].Value == "ENABLE" || canOb[15].Value == "ENABLE" || canOb[16].Value == "ENABLE" || canOb[17].Value == "ENABLE" ||
                        canOb[18].Value == "ENABLE" || canOb[19].Value == "ENABLE" || canOb[20].Value == "ENABLE" || canOb[21].Value == "ENABLE" ||
                        canOb[22].Value == "ENABLE" || canOb[23].Value == "ENABLE" || canOb[29].Value == "ENABLE" || canOb[30].Value == "ENABLE")
                    {
                        //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN_INT", true);
                        //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", true);
                    }
                }
            }
        }
        /// <summary>
        /// CAN1使能勾选框的值变化时，更新CAN中断的使能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANEn1CheckChanged(object sender, RoutedEventArgs e)
        {
            // Unlike CANEnCheckChanged, this handler does not check IsEnabled on the checkbox.
            var cbCAN1 = sender as CheckBox;
            // This is the same collection that CANEnCheckChanged reads; En1 and the interrupt
            // entries belong to the unit last set as the panel's DataContext.
            GARLATIXOb<IPParameter> can1Ob = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_CAN")).DataContext;
            // The handler acts only while the unit's main enable En is true. With the unit
            // disabled, toggling En1 leaves the interrupt configuration alone.
            if (can1Ob.En == true)
            {
                //如果使能勾选框没有被选中
                if (cbCAN1.IsChecked.Value == false)
                {
                    // Unchecking En1 takes entries 29 and 30 out of the decision, so the interrupt
                    // is turned off only if all of entries 14 to 23 read DISABLE. If any of them
                    // still reads ENABLE, the interrupt stays on.
                    if (can1Ob[14].Value == "DISABLE" && can1Ob[15].Value == "DISABLE" && can1Ob[16].Value == "DISABLE" && can1Ob[17].Value == "DISABLE" &&
                        can1Ob[18].Value == "DISABLE" && can1Ob[19].Value == "DISABLE" && can1Ob[20].Value == "DISABLE" && can1Ob[21].Value == "DISABLE" &&
                        can1Ob[22].Value == "DISABLE" && can1Ob[23].Value == "DISABLE")
                    {
                        //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN_INT", false);
                        //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN" + can1Ob.Name.Substring(can1Ob.Name.IndexOf("CANx_") + 5) + "_HOST", false);
                    }
                }
                else
                {
                    // Checking En1 brings entries 29 and 30 into play, and if either reads ENABLE
                    // the interrupt is turned on. Otherwise the existing setting, decided by
                    // entries 14 to 23, is kept.
                    if (can1Ob[29].Value == "ENABLE" || can1Ob[30].Value == "ENABLE")
                    {
                        //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN_INT", true);
                        //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467"))
                            this.UpdateINTCConfigOB("INT_SRC_CAN" + can1Ob.Name.Substring(can1Ob.Name.IndexOf("CANx_") + 5) + "_HOST", true);
                    }
                }
            }
        }
        /// <summary>
        /// CAN模块单元SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            // A null selection, for example while items are being replaced, is ignored so that
            // ToString is never called on null.
            if (cb.SelectedItem == null) return;
            // Several combo boxes share this handler, which branches on the control's Name. The
            // branches are independent ifs, and only the one whose name matches does any work.
            if (cb.Name == "模块单元")
            {
                // For a selection such as CAN2, the text after "CAN" is "2", so the entry looked
                // up is CANx_2. First requires that ipConfigObList holds an entry with that name.
                string can = cb.SelectedItem.ToString();
                // The ItemsSource collections built below are filled with the entries of
                // can1Config itself, and all three panels then get can1Config as DataContext. As a
                // result, edits in any list and later reads through dockPanel_CAN all work on this
                // unit's collection.
                var can1Config = ipConfigObList.Where(ip => ip.Name == "CANx_" + can.Substring(can.IndexOf("CAN") + 3)).First();
                // F460/A460 footprints show entries 0 to 23 in the main CAN list.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    ((ListView)this.FindName("listView_CAN")).ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        can1Config[0],can1Config[1],can1Config[2],can1Config[3],can1Config[4],can1Config[5],can1Config[6],can1Config[7],
                        can1Config[8],can1Config[9],can1Config[10],can1Config[11],can1Config[12],can1Config[13],can1Config[14],can1Config[15],
                        can1Config[16],can1Config[17],can1Config[18],can1Config[19],can1Config[20],can1Config[21],can1Config[22],can1Config[23]
                    };
                // The F4A0 group shows entry 38 first, followed by the same entries 0 to 23. A
                // footprint matching neither group leaves the main list's ItemsSource as it was,
                // while the CANFD list (entries 31 to 37) and the TTCAN list (entries 24 to 30)
                // are always rebuilt.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                    ((ListView)this.FindName("listView_CAN")).ItemsSource = new GARLATIXOb<IPParameter>
                    {
                        can1Config[38],can1Config[0],can1Config[1],can1Config[2],can1Config[3],can1Config[4],can1Config[5],can1Config[6],can1Config[7],
                        can1Config[8],can1Config[9],can1Config[10],can1Config[11],can1Config[12],can1Config[13],can1Config[14],can1Config[15],
                        can1Config[16],can1Config[17],can1Config[18],can1Config[19],can1Config[20],can1Config[21],can1Config[22],can1Config[23]
                    };
                ((ListView)this.FindName("listView_CANFD")).ItemsSource = new GARLATIXOb<IPParameter>
                {
                    can1Config[31],can1Config[32],can1Config[33],can1Config[34],can1Config[35],can1Config[36],can1Config[37],
                };
                ((ListView)this.FindName("listView_TTCAN")).ItemsSource = new GARLATIXOb<IPParameter>
                {
                    can1Config[24],can1Config[25],can1Config[26],can1Config[27],can1Config[28],can1Config[29],can1Config[30]
                };
                // The ACF table switches between the two per-unit filter collections. A unit other
                // than CAN1 or CAN2 keeps whatever collection was bound before.
                if (can == "CAN1")
                {
                    ((ListView)this.FindName("listView_CanACFConfig")).ItemsSource = can1ACFCongfigOb;
                }
                else if (can == "CAN2")
                {
                    ((ListView)this.FindName("listView_CanACFConfig")).ItemsSource = can2ACFCongfigOb;
                }
                ((DockPanel)this.FindName("dockPanel_CAN")).DataContext = can1Config;
                ((DockPanel)this.FindName("dockPanel_CANFD")).DataContext = can1Config;
                ((DockPanel)this.FindName("dockPanel_TTCAN")).DataContext = can1Config;
            }
            // For the receive-filter enable selector, the ACF table is editable only when ENABLE
            // is chosen, and any other value greys it out.
            if (cb.Name == "接收筛选使能")
            {
                string filterSelection = cb.SelectedItem.ToString();
                ListView list = (ListView)this.FindName("listView_CanACFConfig");
                if (filterSelection == "ENABLE")
                {
                    list.IsEnabled = true;
                }
                else
                {
                    list.IsEnabled = false;
                }
            }
            if (cb.Name == "工作模式")
            {
                string mode = cb.SelectedItem.ToString();
                // The collection changed is the one currently in dockPanel_CAN's DataContext,
                // which is the unit chosen in the 模块单元 branch.
                GARLATIXOb<IPParameter> canOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_CAN")).DataContext;
                // ELB mode makes entry 13 editable, and every other mode disables it.
                if (mode == "ELB")
                {
                    canOb[13].ValueEn = true;
                }
                else
                {
                    canOb[13].ValueEn = false;
                }
            }
            // For the reference message IDE bit, the reference ID box's validation is rebound so
            // that its limit matches the chosen ID format.
            if (cb.Name == "参考消息IDE位")
            {
                string IDE = cb.SelectedItem.ToString();
                TextBox textBox = (TextBox)this.FindName("textBox_RefID");
                //标准格式
                if (IDE == "标准格式")
                {
                    BindingOperations.ClearBinding(textBox, TextBox.BackgroundProperty);
                    BindingOperations.ClearBinding(textBox, TextBox.ToolTipProperty);
                    // Both bindings use the box's own Text as a one-way source, so every edit
                    // re-runs the converters and recolours the box and updates its tooltip.
                    Binding bd = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                    // 2047 is 0x7FF, the largest 11-bit value, which is the same standard-ID limit
                    // the ACF checks below apply.
                    bd.Converter = new M010TextBoxBackgroundBindingConverter(2047);
                    textBox.SetBinding(TextBox.BackgroundProperty, bd);
                    Binding bd1 = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                    bd1.Converter = new M010TextBoxToolTipBindingConverter(2047);
                    textBox.SetBinding(TextBox.ToolTipProperty, bd1);
                }
                else
                {
                    BindingOperations.ClearBinding(textBox, TextBox.BackgroundProperty);
                    BindingOperations.ClearBinding(textBox, TextBox.ToolTipProperty);
                    Binding bd = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                    // 536870911 is 0x1FFFFFFF, the largest 29-bit value, and it applies to any
                    // selection other than 标准格式.
                    bd.Converter = new M010TextBoxBackgroundBindingConverter(536870911);
                    textBox.SetBinding(TextBox.BackgroundProperty, bd);
                    Binding bd1 = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                    bd1.Converter = new M010TextBoxToolTipBindingConverter(536870911);
                    textBox.SetBinding(TextBox.ToolTipProperty, bd1);
                }
            }
            if (cb.Name == "触发类型")
            {
                string tt = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> canOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_CAN")).DataContext;
                // SINGLESHOT_TX makes entry 28 editable, and any other trigger type disables it.
                // Entry 28 is one of the entries placed in the TTCAN list.
                if (tt == "SINGLESHOT_TX")
                {
                    canOb[28].ValueEn = true;
                }
                else
                {
                    canOb[28].ValueEn = false;
                }
            }
            // This matches every combo box whose name contains 中断使能, so all the interrupt-enable
            // selectors share this logic.
            if (cb.Name.Contains("中断使能"))
            {
                string interrupt = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> canOb = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_CAN")).DataContext;
                // Nothing happens while the unit's En is false.
                if (canOb.En == true)
                {
                    if (canOb.En1 == false)
                    {
                        // Choosing ENABLE on any selector turns the CAN interrupt source on at
                        // once, without looking at the other entries.
                        if (interrupt == "ENABLE")
                        {
                            //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                this.UpdateINTCConfigOB("INT_SRC_CAN_INT", true);
                            //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                selectedFootPrint.Name.Contains("HC32A4A0") ||
                                selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467"))
                                this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", true);
                        }
                        else
                        {
                            // Any other choice turns the interrupt off only when all of entries 14
                            // to 23 read DISABLE, so a single selector still set to ENABLE keeps
                            // it on.
                            if (canOb[14].Value == "DISABLE" && canOb[15].Value == "DISABLE" && canOb[16].Value == "DISABLE" && canOb[17].Value == "DISABLE" &&
                        canOb[18].Value == "DISABLE" && canOb[19].Value == "DISABLE" && canOb[20].Value == "DISABLE" && canOb[21].Value == "DISABLE" &&
                        canOb[22].Value == "DISABLE" && canOb[23].Value == "DISABLE")
                            {
                                //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                    this.UpdateINTCConfigOB("INT_SRC_CAN_INT", false);
                                //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                                    selectedFootPrint.Name.Contains("HC32F467"))
                                    this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", false);
                            }
                        }
                    }
                    else
                    {
                        // This branch behaves the same way for ENABLE when En1 is set.
                        if (interrupt == "ENABLE")
                        {
                            //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                this.UpdateINTCConfigOB("INT_SRC_CAN_INT", true);
                            //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                selectedFootPrint.Name.Contains("HC32A4A0") ||
                                selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467"))
                                this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", true);
                        }
                        else
                        {
                            // With En1 set, entries 29 and 30 must also read DISABLE before the
                            // interrupt is turned off.
                            if (canOb[14].Value == "DISABLE" && canOb[15].Value == "DISABLE" && canOb[16].Value == "DISABLE" && canOb[17].Value == "DISABLE" &&
                        canOb[18].Value == "DISABLE" && canOb[19].Value == "DISABLE" && canOb[20].Value == "DISABLE" && canOb[21].Value == "DISABLE" &&
                        canOb[22].Value == "DISABLE" && canOb[23].Value == "DISABLE" && canOb[29].Value == "DISABLE" && canOb[30].Value == "DISABLE")
                            {
                                //HC32F460和HC32A460使用CAN_INT(true/false)的形式来使能CAN中断
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                    this.UpdateINTCConfigOB("INT_SRC_CAN_INT", false);
                                //HC32F4A0、HC32A4A0、HC32F467和HC32F4A2使用CAN1_HOST/CAN2_HOST(true/false)的形式来使能CAN中断
                                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                                    selectedFootPrint.Name.Contains("HC32F467"))
                                    this.UpdateINTCConfigOB("INT_SRC_CAN" + canOb.Name.Substring(canOb.Name.IndexOf("CANx_") + 5) + "_HOST", false);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ACF配置使能值发生变化时，相应的类型、ID与掩码使能值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ACFConfigEnableChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            // The ACF table's ItemsSource is taken as an ObservableCollection<CANACF>. The row is
            // found by matching the checkbox's Name to the CANACF Name.
            ObservableCollection<CANACF> list = (ObservableCollection<CANACF>)((ListView)this.FindName("listView_CanACFConfig")).ItemsSource;
            // If no row has that name, nothing is changed.
            if (list.Where(ch => ch.Name == cb.Name).Count() == 0) return;
            CANACF can = list.Where(ch => ch.Name == cb.Name).First();
            // A row's type, ID and mask fields are enabled or disabled together, following its
            // checkbox.
            bool en = cb.IsChecked.Value;
            if (en == true)
            {
                can.TypeEn = true;
                can.IDEn = true;
                can.MaskEn = true;
            }
            else
            {
                can.TypeEn = false;
                can.IDEn = false;
                can.MaskEn = false;
            }
        }
        /// <summary>
        /// ACF配置中类型值发生变化时，相应的ID和掩码布尔值发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ACFConfigPinNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            if (cb.SelectedItem == null) return;
            // The newly selected type text, not a stored value, decides which limit the row's
            // existing ID and mask are checked against.
            string type = cb.SelectedItem.ToString();
            ObservableCollection<CANACF> list = (ObservableCollection<CANACF>)((ListView)this.FindName("listView_CanACFConfig")).ItemsSource;
            if (list.Where(ch => ch.Name == cb.Name).Count() == 0) return;
            CANACF can = list.Where(ch => ch.Name == cb.Name).First();
            // Both values start at 0, so an ID or mask that cannot be read counts as in range.
            uint id = 0, mask = 0;
            try
            {
                // ID and mask are parsed as hex inside one try. If ID fails, mask is never parsed
                // and both stay 0. If only mask fails, ID keeps its parsed value.
                id = Convert.ToUInt32(can.ID, 16);
                mask = Convert.ToUInt32(can.Mask, 16);
            }
            catch { }
            // One tooltip object is shared by the ID and mask fields when both are out of range.
            ToolTip toolTip = new ToolTip();
            try
            {
                // If the style resource cannot be found, the exception is swallowed and the
                // tooltip keeps its default style.
                toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
            }
            catch { }
            // A type containing EXT uses the 29-bit limit 0x1FFFFFFF, and any other type uses the
            // 11-bit limit 0x7FF.
            if (type.Contains("EXT"))
            {
                toolTip.Content = "The value must be <= 0x1FFFFFFF";
                // For example, an ID of 0x20000000 is over the limit, so it turns red and gets the
                // tooltip, while 0x1FFFFFFF itself passes.
                if (id > 0x1FFFFFFF)
                {
                    can.IDBrush = Brushes.Red;
                    can.IDToolTip = toolTip;
                }
                else
                {
                    // An in-range value gets light blue and no tooltip, which clears a warning
                    // left by an earlier type.
                    can.IDBrush = Brushes.LightBlue;
                    can.IDToolTip = null;
                }
                if (mask > 0x1FFFFFFF)
                {
                    can.MaskBrush = Brushes.Red;
                    can.MaskToolTip = toolTip;
                }
                else
                {
                    can.MaskBrush = Brushes.LightBlue;
                    can.MaskToolTip = null;
                }
            }
            else
            {
                // For example, ID 0x800 (2048) passes under an EXT type but turns red here, so
                // switching the type re-checks values that were already entered.
                toolTip.Content = "The value must be <= 0x7FF";
                if (id > 0x7FF)
                {
                    can.IDBrush = Brushes.Red;
                    can.IDToolTip = toolTip;
                }
                else
                {
                    can.IDBrush = Brushes.LightBlue;
                    can.IDToolTip = null;
                }
                if (mask > 0x7FF)
                {
                    can.MaskBrush = Brushes.Red;
                    can.MaskToolTip = toolTip;
                }
                else
                {
                    can.MaskBrush = Brushes.LightBlue;
                    can.MaskToolTip = null;
                }
            }
        }
        /// <summary>
        /// ACF配置中的ID取值范围检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TextBox_TextChanged(object sender, RoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            string hexStr = box.Text;
            // An empty box is marked red and the handler stops there, leaving its tooltip
            // unchanged.
            if (hexStr == "")
            {
                box.Background = Brushes.Red;
                return;
            }
            ObservableCollection<CANACF> list = (ObservableCollection<CANACF>)((ListView)this.FindName("listView_CanACFConfig")).ItemsSource;
            // The CANACF row is found by the text box's Name, so each box's Name must equal its
            // row's Name. Without a match, the box keeps its current colour.
            if (list.Where(ch => ch.Name == box.Name).Count() == 0) return;
            CANACF can = list.Where(ch => ch.Name == box.Name).First();
            uint hex = 0;
            try
            {
                // Text that is not valid hex, or that does not fit in 32 bits, leaves hex at 0,
                // which passes either limit.
                hex = Convert.ToUInt32(hexStr, 16);
            }
            catch { }
            ToolTip toolTip = new ToolTip();
            try
            {
                // If the style resource is missing, the exception is ignored and the tooltip keeps
                // its default look.
                toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
            }
            catch { }
            // The limit follows the row's stored Type. For example, the text 7FF passes for a
            // standard type while 800 turns red, and under an EXT type both pass.
            if (can.Type.Contains("EXT"))
            {
                toolTip.Content = "The value must be <= 0x1FFFFFFF";
                if (hex > 0x1FFFFFFF)
                {
                    box.Background = Brushes.Red;
                    box.ToolTip = toolTip;
                }
                else
                {
                    box.Background = Brushes.LightBlue;
                    box.ToolTip = null;
                }
            }
            else
            {
                toolTip.Content = "The value must be <= 0x7FF";
                if (hex > 0x7FF)
                {
                    box.Background = Brushes.Red;
                    box.ToolTip = toolTip;
                }
                else
                {
                    box.Background = Brushes.LightBlue;
                    box.ToolTip = null;
                }
            }
        }
    }
}
