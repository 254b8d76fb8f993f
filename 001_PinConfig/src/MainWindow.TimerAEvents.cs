/*
 * Event handlers for the Timer A configuration panel of the main window. They keep the shown
 * parameter lists, the locked or editable state of dependent parameters and the
 * interrupt-controller entries in step with the user's choices. The counter unit being edited is
 * held as the DataContext of dockPanel_TimerACnt and the compare channel as the DataContext of
 * dockPanel_TimerACmp; the module-unit branch of the selection handler sets both and the other
 * handlers read them back, so that branch has to run first. Interrupt sources are switched through
 * UpdateINTCConfigOB with names built as "INT_SRC_TMRA_" + unit + "_UDF", "_OVF" or "_CMP". The
 * CMP source is shared by all compare channels of a unit: when one channel drops it, it is cleared
 * only if no enabled channel still asks for it, while disabling the whole counter clears it
 * outright.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Handles the counter unit's enable check box, and acts only while the box itself is
        /// enabled. Unchecking clears the unit's underflow, overflow and compare sources; checking
        /// restores each one whose own setting is ENABLE. The unit suffix is taken from the
        /// counter's name: "TimerACnt" is nine characters, so "TimerACnt1" gives "1".
        /// </summary>
        private void TimerACntEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.IsEnabled)
            {
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                GARLATIXOb<IPParameter> cntOb = cntPanel.DataContext as GARLATIXOb<IPParameter>;
                string timer6Num = cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9);
                if (cb.IsChecked.Value == false)
                {
                    UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_UDF", false);
                    UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_OVF", false);
                    UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", false);
                }
                else
                {
                    // Underflow and overflow are restored from the counter's own parameters, so a
                    // parameter with each of these names must exist, since First throws when
                    // nothing matches.
                    if (cntOb.Where(ip => ip.Name == "下溢中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_UDF", true);
                    if (cntOb.Where(ip => ip.Name == "上溢中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_OVF", true);
                    // The compare source belongs to the unit, so it is raised if any enabled
                    // channel of this unit has its compare interrupt set to ENABLE. Skipping ten
                    // characters past "TimerACmp" also passes the one-character channel, so
                    // "TimerACmp21" matches unit "1".
                    foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                    {
                        if (item.En)
                        {
                            if (item.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", true);
                                // One channel is enough to raise the shared source, so the search
                                // stops here.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a compare channel's enable check box. Unchecking clears the unit's shared
        /// compare source only when no enabled channel of the unit still has its compare interrupt
        /// at ENABLE. Checking raises the source if this channel's own setting is ENABLE. The unit
        /// is read after the channel character, so "TimerACmp31" gives "1".
        /// </summary>
        private void TimerACmpEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.IsEnabled)
            {
                DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                GARLATIXOb<IPParameter> cmpOb = cmpPanel.DataContext as GARLATIXOb<IPParameter>;
                string timer6Num = cmpOb.Name.Substring(cmpOb.Name.IndexOf("TimerACmp") + 10);
                if (cb.IsChecked.Value == false)
                {
                    bool flag = true;
                    // Every matching channel whose En is set is checked, including the current one
                    // if its En is still true when the event arrives.
                    foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                    {
                        if (item.En)
                        {
                            if (item.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                            {
                                flag = false;
                                break;
                            }
                        }
                    }
                    // flag is still true only when the loop found no channel asking for the
                    // compare interrupt.
                    if (flag)
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", false);
                }
                else
                {
                    if (cmpOb.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", true);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the Name of the ComboBox that changed, and each branch handles one
        /// parameter. A change that leaves nothing selected is ignored, so each branch can call
        /// SelectedItem.ToString().
        /// </summary>
        private void TimerAConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem == null) return;
            // Switching the module unit loads that unit's counter and its first compare channel.
            // The unit follows "TMRA_", so a selection such as "TMRA_2" gives "2" and looks up
            // "TimerACnt2". Parameters are split across the list views by fixed index, so their
            // order inside each counter collection must not change.
            if (cb.Name == "模块单元")
            {
                string timer6Module = cb.SelectedItem.ToString();
                var cnt = ipConfigObList.Where(ip => ip.Name == "TimerACnt" + timer6Module.Substring(timer6Module.IndexOf("TMRA_") + 5)).First();
                (FindName("listView_TimerACnt") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[0] };
                (FindName("listView_TimerACntSW") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[1], cnt[2], cnt[3] };
                (FindName("listView_TimerACntHW") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[4], cnt[5] };
                // The remaining-parameters list depends on the device. HC32F460 and HC32A460 show
                // indexes 6 to 11, and the HC32F4A0 group puts index 16 in front of them. A
                // footprint in neither group leaves the list showing what it held before.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    (FindName("listView_TimerACntRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[6], cnt[7], cnt[8] , cnt[9] , cnt[10] , cnt[11]};
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")|| selectedFootPrint.Name.Contains("HC32F334"))
                {
                    (FindName("listView_TimerACntRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[16],cnt[6], cnt[7], cnt[8], cnt[9], cnt[10], cnt[11] };
                }
                (FindName("listView_TimerACntHWStartStopZero") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cnt[12], cnt[13], cnt[14] };
                (FindName("comboBox_TimerACmpCh") as ComboBox).DataContext = cnt[15];

                // The other handlers find the current unit by reading this panel's DataContext.
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                cntPanel.DataContext = cnt;

                // Resets the channel selection to 1 and loads compare channel 1 of the new unit to
                // match. The name is "TimerACmp" + channel + unit, for example "TimerACmp12" for
                // channel 1 of unit 2.
                cnt.Where(ip => ip.Name == "通用通道选择").First().Value = "1";
                var cmp = ipConfigObList.Where(ip => ip.Name == "TimerACmp1" + timer6Module.Substring(timer6Module.IndexOf("TMRA_") + 5)).First();
                (FindName("listView_TimerACmpFunc") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[0] };
                (FindName("listView_TimerACmpOUT") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[3],cmp[4],cmp[5],cmp[6],cmp[7],cmp[8] };
                (FindName("listView_TimerACmpINHw") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[1] };
                (FindName("listView_TimerACmpINFlt") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[2] };
                // Compare rest parameters also depend on the device. The first group shows indexes
                // 9, 10 and 11, and the HC32F448 group adds index 12 after 9.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                    (FindName("listView_TimerACmpRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[9], cmp[10], cmp[11] };
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    (FindName("listView_TimerACmpRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[9], cmp[12],cmp[10], cmp[11] };
                // This becomes the current compare channel for the branches below and for the
                // check box handler above.
                DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                cmpPanel.DataContext = cmp;
            }
            // Clock source: SW shows the software-count list and hides the hardware list, and any
            // other value does the reverse. The Contains checks stop a list from being added twice
            // or removed when it is absent. Index 0 keeps the chosen list at the top of the stack
            // panel.
            if (cb.Name == "时钟源选择")
            {
                string item = cb.SelectedItem.ToString();
                ListView lvSW = FindName("listView_TimerACntSW") as ListView;
                ListView lvHW = FindName("listView_TimerACntHW") as ListView;
                StackPanel sp = FindName("stackPanel_timeACnt") as StackPanel;
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                GARLATIXOb<IPParameter> cnt = cntPanel.DataContext as GARLATIXOb<IPParameter>;
                if (item == "SW")
                {
                    if (!sp.Children.Contains(lvSW))
                        sp.Children.Insert(0, lvSW);
                    if (sp.Children.Contains(lvHW))
                        sp.Children.Remove(lvHW);
                    // For an enabled counter in sawtooth mode, counting UP forces cnt[6] to
                    // DISABLE and locks it while cnt[7] stays editable, and any other direction
                    // does the mirror. The count-mode and direction branches repeat this rule, so
                    // a change to it must be made in all three places.
                    if (cnt.En && cnt[2].Value == "SAWTOOTH")
                    {
                        if (cnt[3].Value == "UP")
                        {
                            cnt[6].Value = "DISABLE";
                            cnt[6].ValueEn = false;
                            cnt[7].ValueEn = true;
                        }
                        else
                        {
                            cnt[7].Value = "DISABLE";
                            cnt[7].ValueEn = false;
                            cnt[6].ValueEn = true;
                        }
                    }
                }
                else
                {
                    if (!sp.Children.Contains(lvHW))
                        sp.Children.Insert(0, lvHW);
                    if (sp.Children.Contains(lvSW))
                        sp.Children.Remove(lvSW);
                    // With a hardware clock both parameters are unlocked, and their values are
                    // kept.
                    cnt[6].ValueEn = true;
                    cnt[7].ValueEn = true;
                }
            }
            // Count clock divider: for each compare channel of the current unit, parameter 4
            // offers LOW, HIGH or HOLD only at DIV1, and any other divider leaves HOLD as the only
            // choice. Value is reset as well, so an earlier choice is overwritten with LOW even at
            // DIV1.
            if (cb.Name == "计数时钟分频")
            {
                GARLATIXOb<IPParameter> cntOb = (GARLATIXOb<IPParameter>)(FindName("dockPanel_TimerACnt") as DockPanel).DataContext;
                string timer6Num = cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9);
                foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                {
                    if (cb.SelectedItem.ToString() == "DIV1")
                    {
                        item[4].ValueItems = new ObservableCollection<string> { "LOW", "HIGH", "HOLD" };
                        item[4].Value = "LOW";
                    }
                    else
                    {
                        item[4].ValueItems = new ObservableCollection<string> { "HOLD" };
                        item[4].Value = "HOLD";
                    }
                }
            }
            // Count mode: SAWTOOTH makes the direction editable and applies the UP/other lock on
            // cnt[6] and cnt[7]. Any other mode locks the direction and unlocks both parameters.
            if (cb.Name == "计数模式")
            {
                GARLATIXOb<IPParameter> cntOb = (GARLATIXOb<IPParameter>)(FindName("dockPanel_TimerACnt") as DockPanel).DataContext;
                string timer6Num = cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9);
                var dirOb = cntOb.Where(ip => ip.Name == "计数方向").First();
                if (cb.SelectedItem.ToString() == "SAWTOOTH")
                {
                    dirOb.ValueEn = true;
                    if (dirOb.Value == "UP")
                    {
                        cntOb[6].Value = "DISABLE";
                        cntOb[6].ValueEn = false;
                        cntOb[7].ValueEn = true;
                    }
                    else
                    {
                        cntOb[7].Value = "DISABLE";
                        cntOb[7].ValueEn = false;
                        cntOb[6].ValueEn = true;
                    }
                    // When the clock source cnt[0] is SW, parameter 9 of each compare channel of
                    // the unit gets the choices that fit the mode: DISABLE or OVF_UDF_CLR for
                    // sawtooth, and DISABLE, PEAK, VALLEY or PEAK_VALLEY otherwise. Only the
                    // choices change here, not the current Value.
                    if (cntOb[0].Value == "SW")
                    {
                        foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                        {
                            item[9].ValueItems = new ObservableCollection<string> { "DISABLE", "OVF_UDF_CLR" };
                        }
                    }
                }
                else
                {
                    dirOb.ValueEn = false;
                    cntOb[6].ValueEn = true;
                    cntOb[7].ValueEn = true;
                    if (cntOb[0].Value == "SW")
                    {
                        foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                        {
                            item[9].ValueItems = new ObservableCollection<string> { "DISABLE", "PEAK", "VALLEY","PEAK_VALLEY" };
                        }
                    }
                }
            }
            // Count direction: applies the same lock as above, but only for an enabled counter
            // whose mode cnt[2] is sawtooth. The direction is taken from the new selection.
            if (cb.Name == "计数方向")
            {
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                GARLATIXOb<IPParameter> cntOb = cntPanel.DataContext as GARLATIXOb<IPParameter>;
                if (cntOb.En && cntOb[2].Value == "SAWTOOTH")
                {
                    if (cb.SelectedItem.ToString() == "UP")
                    {
                        cntOb[6].Value = "DISABLE";
                        cntOb[6].ValueEn = false;
                        cntOb[7].ValueEn = true;
                    }
                    else
                    {
                        cntOb[7].Value = "DISABLE";
                        cntOb[7].ValueEn = false;
                        cntOb[6].ValueEn = true;
                    }
                }
            }
            // Underflow interrupt: for an enabled counter only, the unit's _UDF source follows the
            // selection. It is set for ENABLE and cleared for any other value.
            if (cb.Name == "下溢中断使能")
            {
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                GARLATIXOb<IPParameter> cntOb = cntPanel.DataContext as GARLATIXOb<IPParameter>;
                if (cntOb.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9) + "_UDF", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9) + "_UDF", false);
                }
            }
            // Overflow interrupt: follows the same pattern as underflow and drives the unit's _OVF
            // source.
            if (cb.Name == "上溢中断使能")
            {
                DockPanel cntPanel = FindName("dockPanel_TimerACnt") as DockPanel;
                GARLATIXOb<IPParameter> cntOb = cntPanel.DataContext as GARLATIXOb<IPParameter>;
                if (cntOb.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9) + "_OVF", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + cntOb.Name.Substring(cntOb.Name.IndexOf("TimerACnt") + 9) + "_OVF", false);
                }
            }
            // Channel selection: reads the unit from the "模块单元" parameter of timerAConfigOb and
            // loads "TimerACmp" + channel + unit. It fills the same lists as the module-unit
            // branch, with the same split by device, and then stores the result as the current
            // channel.
            if (cb.Name == "通用通道选择")
            {
                string timer6Module = timerAConfigOb.Where(ip => ip.Name == "模块单元").First().Value;
                var cmp = ipConfigObList.Where(ip => ip.Name == "TimerACmp" + cb.SelectedItem.ToString() + timer6Module.Substring(timer6Module.IndexOf("TMRA_") + 5)).First();
                (FindName("listView_TimerACmpFunc") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[0] };
                (FindName("listView_TimerACmpOUT") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[3], cmp[4], cmp[5], cmp[6], cmp[7], cmp[8] };
                (FindName("listView_TimerACmpINHw") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[1] };
                (FindName("listView_TimerACmpINFlt") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[2] };
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                    (FindName("listView_TimerACmpRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[9], cmp[10], cmp[11] };
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    (FindName("listView_TimerACmpRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter> { cmp[9], cmp[12], cmp[10], cmp[11] };
                DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                cmpPanel.DataContext = cmp;
            }
            // Function mode: CMP puts the output list at the top and removes both input lists. Any
            // other mode puts the hardware-input list at index 0 and the filter list at index 1,
            // and removes the output list.
            if (cb.Name == "功能模式选择")
            {
                string item = cb.SelectedItem.ToString();
                ListView lvOUT = FindName("listView_TimerACmpOUT") as ListView;
                ListView lvHW = FindName("listView_TimerACmpINHw") as ListView;
                ListView lvFLT = FindName("listView_TimerACmpINFlt") as ListView;
                StackPanel sp = FindName("stackPanel_timeACmp") as StackPanel;
                if (item == "CMP")
                {
                    if (!sp.Children.Contains(lvOUT))
                        sp.Children.Insert(0, lvOUT);
                    if (sp.Children.Contains(lvHW))
                        sp.Children.Remove(lvHW);
                    if (sp.Children.Contains(lvFLT))
                        sp.Children.Remove(lvFLT);
                }
                else
                {
                    if (!sp.Children.Contains(lvHW))
                        sp.Children.Insert(0, lvHW);
                    if (!sp.Children.Contains(lvFLT))
                        sp.Children.Insert(1, lvFLT);
                    if (sp.Children.Contains(lvOUT))
                        sp.Children.Remove(lvOUT);
                }
            }
            // Port output: ENABLE unlocks compare parameters 4 to 8, and any other value locks
            // them. Their values are kept.
            if (cb.Name == "端口输出使能")
            {
                DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                GARLATIXOb<IPParameter> cmpOb = cmpPanel.DataContext as GARLATIXOb<IPParameter>;
                if (cb.SelectedItem.ToString() == "ENABLE")
                {
                    cmpOb[4].ValueEn = true;
                    cmpOb[5].ValueEn = true;
                    cmpOb[6].ValueEn = true;
                    cmpOb[7].ValueEn = true;
                    cmpOb[8].ValueEn = true;
                }
                else
                {
                    cmpOb[4].ValueEn = false;
                    cmpOb[5].ValueEn = false;
                    cmpOb[6].ValueEn = false;
                    cmpOb[7].ValueEn = false;
                    cmpOb[8].ValueEn = false;
                }
            }
            // This name is matched with Contains rather than equality. For an enabled channel,
            // ENABLE raises the unit's shared _CMP source. Any other choice clears it only when no
            // other enabled channel of the unit still has ENABLE.
            if (cb.Name.Contains("计数匹配中断使能"))
            {
                DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                GARLATIXOb<IPParameter> cmpOb = cmpPanel.DataContext as GARLATIXOb<IPParameter>;
                string timer6Num = cmpOb.Name.Substring(cmpOb.Name.IndexOf("TimerACmp") + 10);
                if (cmpOb.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", true);
                    else
                    {
                        bool flag = true;
                        foreach (var item in ipConfigObList.Where(ip => ip.Name.Contains("TimerACmp")).
                        Where(ip => ip.Name.Substring(ip.Name.IndexOf("TimerACmp") + 10) == timer6Num))
                        {
                            if (item.En)
                            {
                                // The current channel is skipped because its setting is the one
                                // being turned off, so its stored value cannot keep the source
                                // raised.
                                if (item.Name == cmpOb.Name)
                                    continue;
                                else
                                {
                                    if (item.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                                    {
                                        flag = false;
                                        break;
                                    }
                                }
                            }
                        }
                        if (flag)
                            UpdateINTCConfigOB("INT_SRC_TMRA_" + timer6Num + "_CMP", false);
                    }

                }
            }
            // On the HC32F448 group of devices, a choice other than DISABLE here forces compare
            // parameter 12 to DISABLE.
            if (cb.Name == "缓存传送模式")
            {
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                    GARLATIXOb<IPParameter> cmpOb = cmpPanel.DataContext as GARLATIXOb<IPParameter>;
                    if (cb.SelectedItem.ToString() != "DISABLE")
                    {
                        cmpOb[12].Value = "DISABLE";
                    }
                }
            }
            // On the same device group, a choice other than DISABLE here forces compare parameter
            // 9 to DISABLE.
            if (cb.Name == "缓存特殊使能")
            {
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    DockPanel cmpPanel = FindName("dockPanel_TimerACmp") as DockPanel;
                    GARLATIXOb<IPParameter> cmpOb = cmpPanel.DataContext as GARLATIXOb<IPParameter>;
                    if (cb.SelectedItem.ToString() != "DISABLE")
                    {
                        cmpOb[9].Value = "DISABLE";
                    }
                }
            }
        }
    }
}
