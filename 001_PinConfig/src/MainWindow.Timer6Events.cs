/*
 * Handles selection changes of the Timer6 configuration combo boxes in the main window. Each
 * change is routed by the sender's Name to one branch, which either rebinds list views and panels
 * or adjusts enable flags and interrupt entries. Picking a module unit finds that unit's Timer6Cnt
 * and Timer6CmpA parameter groups in ipConfigObList, shares their entries out by index to the
 * counter, general compare, dead-time and special compare list views, and stores the groups as
 * DataContext on four dock panels. Later branches read those DataContext values back, so they
 * assume a module has already been chosen. Which indices are shown depends on which group of
 * footprint names selectedFootPrint.Name contains. Interrupt enables go to UpdateINTCConfigOB as
 * source names built from the last characters of group and control names.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml.Linq;
using static System.Net.Mime.MediaTypeNames;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared handler for the Timer6 combo boxes; the sender is cast to ComboBox, so wiring it
        /// to another control type throws InvalidCastException. The branches are separate if
        /// statements, not else-if. The exact names they test are all distinct and none contains
        /// "计数匹配中断使能", so a control name matches at most one branch. A return inside any branch
        /// ends the whole handler.
        /// </summary>
        private void Timer6ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ComboBox cb = (ComboBox)sender;
                
            // A cleared selection reports null here. Every branch calls SelectedItem.ToString(),
            // so returning early avoids a NullReferenceException.
            if (cb.SelectedItem == null) return;
            
            // Module unit change: rebinds every Timer6 list view, both channel combo boxes and the
            // four dock panels to the parameter groups of the chosen unit. If the footprint name
            // matches neither footprint group tested below, nothing is rebound.
            if (cb.Name == "模块单元")
            {
                // Only the last character of this text is used, as the unit suffix. For example, a
                // selection ending in "2" leads to the groups "Timer6Cnt2" and "Timer6CmpA2". An
                // empty string would make Substring(Length - 1) throw ArgumentOutOfRangeException.
                string timer6Module = cb.SelectedItem.ToString();

                // First footprint group (two names). The counter group is laid out over indices 0
                // to 29 and the compare group over 0 to 16, without the extra entries the second
                // group adds.
                if ((selectedFootPrint.Name.Contains("HC32F460")) || (selectedFootPrint.Name.Contains("HC32A460")))
                {
                    // First() throws InvalidOperationException if ipConfigObList holds no group
                    // with this name, so every unit offered in the combo box needs a matching
                    // counter group.
                    GARLATIXOb<IPParameter> ip = (from item in ipConfigObList
                                              where item.Name == "Timer6Cnt" + timer6Module.Substring(timer6Module.Length - 1)
                                              select item).First();

                    // FindName looks up the named element from the window's XAML, and the cast
                    // assumes it is a ListView. An unknown name yields null, and the assignment
                    // below then throws a NullReferenceException.
                    ListView cntSW_listView = (ListView)this.FindName("listView_Timer6Cnt");
                    // Each list view gets a new collection holding only the chosen entries.
                    // IPParameter is a class, so these are the same objects held in the group, and
                    // edits made through a list view show up in the group the dock panels carry.
                    cntSW_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[0] };

                    ListView cntClkFun_listView = (ListView)this.FindName("listView_Timer6CntSW");
                    // Indices 1 to 3 go to the software clock list, and 4 and 5 below go to the
                    // hardware clock list. The "时钟源选择" branch keeps only one of these two lists in
                    // the stack panel at a time.
                    cntClkFun_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[1], ip[2], ip[3] };

                    ListView cntClkHW_listView = (ListView)this.FindName("listView_Timer6CntHW");
                    cntClkHW_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[4], ip[5] };

                    ListView cntClkPara_listView = (ListView)this.FindName("listView_Timer6CntRestPara");
                    // Indices 6 to 18 become the remaining counter parameters. The order of this
                    // initializer is the order shown on screen.
                    cntClkPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[6], ip[7], ip[8], ip[9], ip[10], ip[11], ip[12], ip[13], ip[14], ip[15], ip[16], ip[17], ip[18] };

                    ListView cntClkHWStartStopZero_listView = (ListView)this.FindName("listView_Timer6CntHWStartStopZero");
                    cntClkHWStartStopZero_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[19], ip[20], ip[21] };

                    // This combo box binds to a single parameter, index 22, so it gets that
                    // parameter itself as DataContext rather than a list.
                    ComboBox cntClkGcmCH_ComboBox = (ComboBox)this.FindName("comboBox_Timer6GcmCh");
                    cntClkGcmCH_ComboBox.DataContext = ip[22];

                    DockPanel cnt_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                    // The whole counter group becomes this panel's DataContext. The "计数模式",
                    // "周期缓存传送模式", overflow and underflow branches read it back from here. The
                    // statement after it resets the group's "通用通道选择" parameter to "A", matching
                    // the channel A compare group loaded next.
                    cnt_dockPanel.DataContext = ip;

                    (from item in ip
                     where item.Name == "通用通道选择"
                     select item).First().Value = "A";

                    // Both compare panels start on channel A of the unit. The "通用通道选择" and
                    // "专用通道选择" branches later swap in other channel groups by name.
                    GARLATIXOb<IPParameter> ip1 = (from item in ipConfigObList
                                               where item.Name == "Timer6CmpA" + timer6Module.Substring(timer6Module.Length - 1)
                                               select item).First();

                    ListView Gcm_listView = (ListView)this.FindName("listView_Timer6GcmFunc");
                    Gcm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[0] };

                    ListView GcmOut_listView = (ListView)this.FindName("listView_Timer6GcmOUT");
                    // Compare entries 2 to 7 go to the OUT list and entry 1 to the IN list. The
                    // "功能模式选择" branch keeps only one of these two lists in its stack panel.
                    GcmOut_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[2], ip1[3], ip1[4], ip1[5], ip1[6], ip1[7]};

                    ListView GcmIn_listView = (ListView)this.FindName("listView_Timer6GcmIN");
                    GcmIn_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[1] };

                    ListView GcmPara_listView = (ListView)this.FindName("listView_Timer6GcmRestPara");
                    GcmPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[8], ip1[9], ip1[10], ip1[11] };

                    DockPanel Gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                    Gcm_dockPanel.DataContext = ip1;

                    // The dead-time list takes indices 23 to 26 from the counter group, not from a
                    // compare group, and its panel also gets the counter group. The dead-time
                    // branches therefore read En, En1 and Name of the counter group.
                    ListView Dconr_listView = (ListView)this.FindName("listView_Timer6DconrFunc");
                    Dconr_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[23], ip[24], ip[25], ip[26] };

                    DockPanel Dconr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                    Dconr_dockPanel.DataContext = ip;

                    (from item in ip
                     where item.Name == "专用通道选择"
                     select item).First().Value = "A";

                    // After the reset of "专用通道选择" to "A" above, indices 27 and 28 of the counter
                    // group fill the special channel list and index 29 backs its combo box. The
                    // special function list below takes compare entries 12 to 16.
                    ListView Scm_listView = (ListView)this.FindName("listView_Timer6ScmCh");
                    Scm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[27], ip[28] };

                    ComboBox Scm_ComboBox = (ComboBox)this.FindName("comboBox_Timer6ScmCh");
                    Scm_ComboBox.DataContext = ip[29];

                    ListView ScmFun_listView = (ListView)this.FindName("listView_Timer6ScmFunc");
                    ScmFun_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[12], ip1[13], ip1[14], ip1[15], ip1[16] };

                    DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                    // The special compare panel holds the same channel A group as the general
                    // compare panel until one of the channel branches replaces either of them.
                    Scm_dockPanel.DataContext = ip1;
                }


                // Second footprint group (eight names). The layout is the same as above plus extra
                // entries: 30 to 36 in the counter group and 17 to 23 in the compare group. Each
                // of the eight names is also listed in exactly one of the two subgroups tested
                // below (five names and three names), and the subgroup decides which extra indices
                // are used.
                if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32A448")) || (selectedFootPrint.Name.Contains("HC32F334")))
                {
                    GARLATIXOb<IPParameter> ip = (from item in ipConfigObList
                                              where item.Name == "Timer6Cnt" + timer6Module.Substring(timer6Module.Length - 1)
                                              select item).First();

                    ListView cntSW_listView = (ListView)this.FindName("listView_Timer6Cnt");
                    cntSW_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[0] };

                    ListView cntClkFun_listView = (ListView)this.FindName("listView_Timer6CntSW");
                    // Index 30 is an extra software clock entry that only the second footprint
                    // group shows.
                    cntClkFun_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[1], ip[2], ip[3], ip[30] };

                    ListView cntClkHW_listView = (ListView)this.FindName("listView_Timer6CntHW");
                    cntClkHW_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[4], ip[5] };


                    ListView cntClkPara_listView = (ListView)this.FindName("listView_Timer6CntRestPara");
                    // Five-name subgroup: extra entries 36, 31, 32 and 33 sit between the base
                    // entries. Index 34 goes to the hardware start/stop/zero list instead.
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                    {
                        cntClkPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[6], ip[7], ip[8], ip[9], ip[36], ip[10], ip[11], ip[12], ip[13], ip[14], ip[31], ip[15], ip[16], ip[32], ip[33], ip[17], ip[18] };
                    }
                    if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                    {
                        // Three-name subgroup: the entry placed after index 9 is 34 here but 36 in
                        // the five-name subgroup. This is why the "周期缓存传送模式" branch toggles 34 or
                        // 36 depending on the subgroup.
                        cntClkPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[6], ip[7], ip[8], ip[9], ip[34], ip[10], ip[11], ip[12], ip[13], ip[14], ip[31], ip[15], ip[16], ip[17], ip[18] };
                    }

                    ListView cntClkHWStartStopZero_listView = (ListView)this.FindName("listView_Timer6CntHWStartStopZero");
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                    {
                        // The fourth start/stop/zero entry is 34 for the five-name subgroup and 32
                        // for the three-name subgroup.
                        cntClkHWStartStopZero_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[19], ip[20], ip[21], ip[34] };
                    }
                    if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                    {
                        cntClkHWStartStopZero_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[19], ip[20], ip[21], ip[32] };
                    }

                    ComboBox cntClkGcmCH_ComboBox = (ComboBox)this.FindName("comboBox_Timer6GcmCh");
                    cntClkGcmCH_ComboBox.DataContext = ip[22];

                    DockPanel cnt_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                    cnt_dockPanel.DataContext = ip;

                    (from item in ip
                     where item.Name == "通用通道选择"
                     select item).First().Value = "A";



                    GARLATIXOb<IPParameter> ip1 = (from item in ipConfigObList
                                              where item.Name == "Timer6CmpA" + timer6Module.Substring(timer6Module.Length - 1)
                                              select item).First();

                    ListView Gcm_listView = (ListView)this.FindName("listView_Timer6GcmFunc");
                    Gcm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[0] };

                    ListView GcmOut_listView = (ListView)this.FindName("listView_Timer6GcmOUT");
                    // Six extra compare entries, 17 to 22, are inserted before entry 7, so entry 7
                    // stays last in the OUT list.
                    GcmOut_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[2], ip1[3], ip1[4], ip1[5], ip1[6], ip1[17], ip1[18], ip1[19], ip1[20], ip1[21], ip1[22], ip1[7] };

                    ListView GcmIn_listView = (ListView)this.FindName("listView_Timer6GcmIN");
                    GcmIn_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[1] };

                    ListView GcmPara_listView = (ListView)this.FindName("listView_Timer6GcmRestPara");
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                    {

                        // Both subgroups show the same compare parameters here, with entry 23
                        // after entry 8. The "通用比较值缓存传送模式" branch toggles entry 23's ValueEn.
                        GcmPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[8], ip1[23], ip1[9], ip1[10], ip1[11] };
                    }
                    if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                    {
                        GcmPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[8], ip1[23], ip1[9], ip1[10], ip1[11] };
                    }

                    DockPanel Gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                    Gcm_dockPanel.DataContext = ip1;

                    ListView Dconr_listView = (ListView)this.FindName("listView_Timer6DconrFunc");
                    // The dead-time list differs only in its fourth entry: index 35 for the
                    // five-name subgroup and 33 for the three-name subgroup.
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                        Dconr_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[23], ip[24], ip[25], ip[35], ip[26] };
                    if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                        Dconr_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[23], ip[24], ip[25], ip[33], ip[26] };

                    DockPanel Dconr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                    Dconr_dockPanel.DataContext = ip;

                    (from item in ip
                     where item.Name == "专用通道选择"
                     select item).First().Value = "A";

                    ListView Scm_listView = (ListView)this.FindName("listView_Timer6ScmCh");
                    Scm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip[27], ip[28] };

                    ComboBox Scm_ComboBox = (ComboBox)this.FindName("comboBox_Timer6ScmCh");
                    Scm_ComboBox.DataContext = ip[29];

                    ListView ScmFun_listView = (ListView)this.FindName("listView_Timer6ScmFunc");
                    ScmFun_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ip1[12], ip1[13], ip1[14], ip1[15], ip1[16] };

                    DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                    Scm_dockPanel.DataContext = ip1;
                }
            }

            // Clock source change: the software clock list is shown when "SW" is selected, and the
            // hardware list for any other value. The lists are moved in and out of the stack
            // panel, not hidden.
            if (cb.Name == "时钟源选择")
            {
                string mode = cb.SelectedItem.ToString();

                ListView cnt_listView_sw = (ListView)this.FindName("listView_Timer6CntSW");
                ListView cnt_listView_hw = (ListView)this.FindName("listView_Timer6CntHW");

                StackPanel cnt_stackPanel = (StackPanel)this.FindName("stackPanel_time6Cnt");
                if (mode == "SW")
                {
                    // The Contains check matters because WPF throws if an element that is already
                    // a child of the panel is inserted again. Insert at 0 keeps the active list at
                    // the top. The removed list is fetched again by FindName on the next change,
                    // so it can be put back.
                    if (!cnt_stackPanel.Children.Contains(cnt_listView_sw))
                    {
                        cnt_stackPanel.Children.Insert(0, cnt_listView_sw);
                    }
                    if (cnt_stackPanel.Children.Contains(cnt_listView_hw))
                    {
                        cnt_stackPanel.Children.Remove(cnt_listView_hw);
                    }
                }
                else
                {
                    if (!cnt_stackPanel.Children.Contains(cnt_listView_hw))
                    {
                        cnt_stackPanel.Children.Insert(0, cnt_listView_hw);
                    }
                    if (cnt_stackPanel.Children.Contains(cnt_listView_sw))
                    {
                        cnt_stackPanel.Children.Remove(cnt_listView_sw);
                    }
                }
            }


            // Counting mode change: ValueEn of the counter group's "计数方向" parameter is true only
            // for "SAWTOOTH". Its Value is left unchanged either way.
            if (cb.Name == "计数模式")
            {
                DockPanel cntClkPara_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                // This reads back the counter group the module branch stored. If no module has
                // been chosen yet, the panel does not carry that group and this branch throws.
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)cntClkPara_dockPanel.DataContext;

                IPParameter dir = (from item in ip
                                          where item.Name == "计数方向"
                                          select item).First();

                if (cb.SelectedItem.ToString() =="SAWTOOTH")
                {
                    dir.ValueEn = true;
                }
                else
                {
                    dir.ValueEn = false;
                }
            }

            // Period buffer mode, applied only while the counter group's En flag is set. DISABLE
            // clears PERBREn and PERCREn, SINGLE sets only PERBREn, and any other value sets both.
            // The extra entry after index 9 (36 or 34, by subgroup) is locked only for DISABLE.
            if (cb.Name == "周期缓存传送模式")
            {
                DockPanel cntClkPara_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)cntClkPara_dockPanel.DataContext;
                if (ip.En)
                {
                    if (cb.SelectedItem.ToString() == "DISABLE")
                    {
                        ip.PERBREn = false;
                        ip.PERCREn = false;
                        // Footprints of the first group match neither subgroup test, so for them
                        // neither index 34 nor index 36 is touched.
                        if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                            ip[36].ValueEn = false;
                        if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                            ip[34].ValueEn = false;
                    }
                    else if (cb.SelectedItem.ToString() == "SINGLE")
                    {
                        ip.PERBREn = true;
                        ip.PERCREn = false;
                        if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                            ip[36].ValueEn = true;
                        if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                            ip[34].ValueEn = true;
                    }
                    else
                    {
                        ip.PERBREn = true;
                        ip.PERCREn = true;
                        if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32F334")))
                            ip[36].ValueEn = true;
                        if ((selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32A448")))
                            ip[34].ValueEn = true;
                    }
                }
                else
                {
                    // Returning here ends the handler; no later branch could match this control
                    // name anyway.
                    return;
                }
            }

            // Underflow interrupt, skipped while the counter group's En flag is false. The source
            // name is built from the last character of the group name: "Timer6Cnt1" gives
            // "INT_SRC_TMR6_1_UDF". It is passed with true for ENABLE and false for anything else.
            if (cb.Name == "下溢中断使能")
            {
                DockPanel cntClkPara_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)cntClkPara_dockPanel.DataContext;
                if (ip.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_UDF", true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_UDF", false);
                    }
                }
                else
                {
                    return;
                }
            }

            // Overflow interrupt: same pattern with the "_OVF" suffix, so "Timer6Cnt1" gives
            // "INT_SRC_TMR6_1_OVF".
            if (cb.Name == "上溢中断使能")
            {
                DockPanel cntClkPara_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Cnt");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)cntClkPara_dockPanel.DataContext;
                if (ip.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_OVF", true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_OVF", false);
                    }
                }
                else
                {
                    return;
                }
            }

            // General channel change: the general compare lists and panel switch to the compare
            // group of the selected channel in the current unit. The special compare panel is left
            // as it was.
            if (cb.Name == "通用通道选择")
            {
                // The unit is read from the "模块单元" entry of timer6ConfigOb, not from a combo box,
                // so that entry must hold the current unit text. First() throws if the entry is
                // missing.
                string timer6Module = (from item in timer6ConfigOb
                                       where item.Name == "模块单元"
                                       select item).First().Value;

                // The channel text and the unit's last character are concatenated. For example,
                // channel "B" with a unit text ending in "1" selects "Timer6CmpB1".
                GARLATIXOb<IPParameter> ipGCM = (from item in ipConfigObList
                                             where item.Name == "Timer6Cmp" + cb.SelectedItem.ToString() + timer6Module.Substring(timer6Module.Length - 1)
                                             select item).First();

                // These index layouts repeat the ones in the module branch for each footprint
                // group, so the two places have to be changed together.
                if ((selectedFootPrint.Name.Contains("HC32F460")) || (selectedFootPrint.Name.Contains("HC32A460")))
                {
                    ListView Gcm_listView = (ListView)this.FindName("listView_Timer6GcmFunc");
                    Gcm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[0] };

                    ListView GcmOut_listView = (ListView)this.FindName("listView_Timer6GcmOUT");
                    GcmOut_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[2], ipGCM[3], ipGCM[4], ipGCM[5], ipGCM[6], ipGCM[7] };

                    ListView GcmIn_listView = (ListView)this.FindName("listView_Timer6GcmIN");
                    GcmIn_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[1] };

                    ListView GcmPara_listView = (ListView)this.FindName("listView_Timer6GcmRestPara");
                    GcmPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[8], ipGCM[9], ipGCM[10], ipGCM[11] };

                    DockPanel Gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                    Gcm_dockPanel.DataContext = ipGCM;
                }


                // For the second footprint group, compare entries 17 to 22 are added to the OUT
                // list and entry 23 to the parameter list, as in the module branch.
                if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32A448")) || (selectedFootPrint.Name.Contains("HC32F334")))
                {
                    ListView Gcm_listView = (ListView)this.FindName("listView_Timer6GcmFunc");
                    Gcm_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[0] };

                    ListView GcmOut_listView = (ListView)this.FindName("listView_Timer6GcmOUT");
                    GcmOut_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[2], ipGCM[3], ipGCM[4], ipGCM[5], ipGCM[6], ipGCM[17], ipGCM[18], ipGCM[19], ipGCM[20], ipGCM[21], ipGCM[22], ipGCM[7]};

                    ListView GcmIn_listView = (ListView)this.FindName("listView_Timer6GcmIN");
                    GcmIn_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[1] };

                    ListView GcmPara_listView = (ListView)this.FindName("listView_Timer6GcmRestPara");
                    GcmPara_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipGCM[8], ipGCM[23], ipGCM[9], ipGCM[10], ipGCM[11] };

                    DockPanel Gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                    Gcm_dockPanel.DataContext = ipGCM;
                }
            }

            // Function mode change: "CMP_OUTPUT" keeps the OUT list in the general compare stack
            // panel and removes the IN list. Any other value does the reverse, using the same
            // insert/remove pattern as the clock source branch.
            if (cb.Name == "功能模式选择")
            {
                string Func = cb.SelectedItem.ToString();

                ListView gcmOut_listView = (ListView)this.FindName("listView_Timer6GcmOUT");
                ListView gcmIn_listView = (ListView)this.FindName("listView_Timer6GcmIN");

                StackPanel cnt_stackPanel = (StackPanel)this.FindName("stackPanel_time6Gcm");
                if (Func == "CMP_OUTPUT")
                {
                    if (!cnt_stackPanel.Children.Contains(gcmOut_listView))
                    {
                        cnt_stackPanel.Children.Insert(0, gcmOut_listView);
                    }
                    if (cnt_stackPanel.Children.Contains(gcmIn_listView))
                    {
                        cnt_stackPanel.Children.Remove(gcmIn_listView);
                    }
                }
                else
                {
                    if (!cnt_stackPanel.Children.Contains(gcmIn_listView))
                    {
                        cnt_stackPanel.Children.Insert(0, gcmIn_listView);
                    }
                    if (cnt_stackPanel.Children.Contains(gcmOut_listView))
                    {
                        cnt_stackPanel.Children.Remove(gcmOut_listView);
                    }
                }
            }

            // Start/stop port state mode, applied to the current general compare group read from
            // its panel. "CHANGE" makes both port-state parameters editable. Any other value
            // resets both to "LOW" before locking them, so a locked parameter never keeps an
            // earlier choice.
            if (cb.Name == "计数开始停止端口状态")
            {
                DockPanel gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)gcm_dockPanel.DataContext;

                // Both lookups throw InvalidOperationException if the group lacks either named
                // parameter.
                IPParameter cntFPort = (from item in ip
                                              where item.Name == "计数开始端口状态"
                                              select item).First();

                IPParameter cntPPort = (from item in ip
                                        where item.Name == "计数停止端口状态"
                                        select item).First();

                if (cb.SelectedItem.ToString() == "CHANGE")
                {
                    cntFPort.ValueEn = true;
                    cntPPort.ValueEn = true; 
                }
                else
                {
                    cntFPort.Value = "LOW";
                    cntPPort.Value = "LOW";
                    cntFPort.ValueEn = false;
                    cntPPort.ValueEn = false;
                }

            }

            // General compare buffer mode. Groups whose name contains "Timer6CmpA" pair interrupt
            // enables C and E; other groups pair D and F. DISABLE leaves both enables editable.
            // SINGLE forces the first of the pair (C or D) to "DISABLE" and locks it. Any other
            // value forces and locks both.
            if (cb.Name == "通用比较值缓存传送模式")
            {
                string dir = cb.SelectedItem.ToString();
                DockPanel gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)gcm_dockPanel.DataContext;

                if (dir == "DISABLE")
                {
                    if (ip.Name.Contains("Timer6CmpA"))
                    {
                        IPParameter cmpflagC = (from item in ip
                                                where item.Name == "计数匹配中断使能C"
                                                select item).First();
                        cmpflagC.ValueEn = true;

                        IPParameter cmpflagE = (from item in ip
                                                where item.Name == "计数匹配中断使能E"
                                                select item).First();
                        cmpflagE.ValueEn = true;

                        
                    }
                    else
                    {
                        IPParameter cmpflagD = (from item in ip
                                                where item.Name == "计数匹配中断使能D"
                                                select item).First();
                        cmpflagD.ValueEn = true;

                        IPParameter cmpflagF = (from item in ip
                                                where item.Name == "计数匹配中断使能F"
                                                select item).First();
                        cmpflagF.ValueEn = true;


                        
                    }
                    // Entry 23 is shown only for the second footprint group, so only that group's
                    // selection changes its ValueEn. It is locked under DISABLE and unlocked
                    // otherwise.
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32A448")) || (selectedFootPrint.Name.Contains("HC32F334")))
                        ip[23].ValueEn = false;
                }
                else if(dir == "SINGLE")
                {
                    if (ip.Name.Contains("Timer6CmpA"))
                    {
                        IPParameter cmpflagC = (from item in ip
                                                where item.Name == "计数匹配中断使能C"
                                                select item).First();
                        // Setting Value before clearing ValueEn means a locked enable always holds
                        // "DISABLE".
                        cmpflagC.Value = "DISABLE";
                        cmpflagC.ValueEn = false;

                        IPParameter cmpflagE = (from item in ip
                                                where item.Name == "计数匹配中断使能E"
                                                select item).First();
                        cmpflagE.ValueEn = true;

                        
                    }
                    else
                    {
                        IPParameter cmpflagD = (from item in ip
                                                where item.Name == "计数匹配中断使能D"
                                                select item).First();
                        cmpflagD.Value = "DISABLE";
                        cmpflagD.ValueEn = false;

                        IPParameter cmpflagF = (from item in ip
                                                where item.Name == "计数匹配中断使能F"
                                                select item).First();
                        cmpflagF.ValueEn = true;

                        
                    }
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32A448")) || (selectedFootPrint.Name.Contains("HC32F334")))
                        ip[23].ValueEn = true;
                }
                else
                {
                    if (ip.Name.Contains("Timer6CmpA"))
                    {
                        IPParameter cmpflagC = (from item in ip
                                                where item.Name == "计数匹配中断使能C"
                                                select item).First();
                        cmpflagC.Value = "DISABLE";
                        cmpflagC.ValueEn = false;

                        IPParameter cmpflagE = (from item in ip
                                                where item.Name == "计数匹配中断使能E"
                                                select item).First();
                        cmpflagE.Value = "DISABLE";
                        cmpflagE.ValueEn = false;

                        
                    }
                    else
                    {
                        IPParameter cmpflagD = (from item in ip
                                                where item.Name == "计数匹配中断使能D"
                                                select item).First();
                        cmpflagD.Value = "DISABLE";
                        cmpflagD.ValueEn = false;

                        IPParameter cmpflagF = (from item in ip
                                                where item.Name == "计数匹配中断使能F"
                                                select item).First();
                        cmpflagF.Value = "DISABLE";
                        cmpflagF.ValueEn = false;
                        
                    }
                    if ((selectedFootPrint.Name.Contains("HC32F4A0")) || (selectedFootPrint.Name.Contains("HC32F448")) || (selectedFootPrint.Name.Contains("HC32M441")) || (selectedFootPrint.Name.Contains("HC32F4A2")) || (selectedFootPrint.Name.Contains("HC32F467")) || (selectedFootPrint.Name.Contains("HC32A4A0")) || (selectedFootPrint.Name.Contains("HC32A448")) || (selectedFootPrint.Name.Contains("HC32F334")))
                        ip[23].ValueEn = true;
                }

            }

            // General compare match interrupts, for every control whose name contains "计数匹配中断使能",
            // skipped while the group's En is false. The control name's last character is the
            // compare letter and the group name's last character is the unit. Control "计数匹配中断使能C"
            // with group "Timer6CmpA1" gives "INT_SRC_TMR6_1_GCMP_C".
            if(cb.Name.Contains("计数匹配中断使能"))
            {
                DockPanel gcm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Gcm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)gcm_dockPanel.DataContext;
                if (ip.En)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_GCMP_" + cb.Name.Substring(cb.Name.Length-1), true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_GCMP_" + cb.Name.Substring(cb.Name.Length - 1), false);
                    }
                }
                else
                {
                    return;
                }
            }
            
            // Automatic equal setting: reads the counter group the module branch stored on the
            // dead-time panel. When its En1 flag is set, DtdarEn is true only for "OFF".
            if (cb.Name == "DTDAR和DTUAR自动相等")
            {
                DockPanel Dconr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Dconr_dockPanel.DataContext;
                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "OFF")
                    {
                        ip.DtdarEn = true;
                    }
                    else
                    {
                        ip.DtdarEn = false;
                    }
                }
                else
                {
                    return;
                }
            }

            // DTUBR buffer transfer: DtubrEn is false for "OFF" and true otherwise, gated by En1
            // like the branch above.
            if (cb.Name == "DTUBR缓存传送")
            {
                DockPanel Dconr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Dconr_dockPanel.DataContext;
                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "OFF")
                    {
                        ip.DtubrEn = false;
                    }
                    else
                    {
                        ip.DtubrEn = true;
                    }
                }
                else
                {
                    return;
                }
            }

            // DTDBR buffer transfer: the same rule applied to DtdbrEn.
            if (cb.Name == "DTDBR缓存传送")
            {
                DockPanel Dconr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Dconr_dockPanel.DataContext;
                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "OFF")
                    {
                        ip.DtdbrEn = false;
                    }
                    else
                    {
                        ip.DtdbrEn = true;
                    }
                }
                else
                {
                    return;
                }
            }

            // Dead-time error interrupt: requires both En and En1 of the counter group. The source
            // name ends in "_DTE", so "Timer6Cnt1" gives "INT_SRC_TMR6_1_DTE".
            if (cb.Name == "死区时间错误中断使能")
            {
                DockPanel dcnr_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Dconr");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)dcnr_dockPanel.DataContext;
                if ((ip.En) && (ip.En1))
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_DTE", true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_DTE", false);
                    }
                }
                else
                {
                    return;
                }
            }

            // Special channel change: only the special compare function list and panel are
            // rebound, to the selected channel's compare group, whose name is built the same way
            // as in the general channel branch. The general compare panel keeps its group.
            if (cb.Name == "专用通道选择")
            {
                string timer6Module = (from item in timer6ConfigOb
                                       where item.Name == "模块单元"
                                       select item).First().Value;

                GARLATIXOb<IPParameter> ipSCMCh = (from item in ipConfigObList
                                             where item.Name == "Timer6Cmp" + cb.SelectedItem.ToString() + timer6Module.Substring(timer6Module.Length - 1)
                                               select item).First();



                ListView ScmFun_listView = (ListView)this.FindName("listView_Timer6ScmFunc");
                // Indices 12 to 16 are used for both footprint groups.
                ScmFun_listView.ItemsSource = new GARLATIXOb<IPParameter>() { ipSCMCh[12], ipSCMCh[13], ipSCMCh[14], ipSCMCh[15], ipSCMCh[16] };

                DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                Scm_dockPanel.DataContext = ipSCMCh;

                
                
            }

            // Special compare buffer mode, applied to the special compare panel's group while its
            // En1 is set. DISABLE clears DtdarEn and DtubrEn and locks the transfer-time
            // parameter. SINGLE sets only DtdarEn and unlocks it. Any other value sets both. These
            // are the compare group's flags, not the counter group's flags set by the dead-time
            // branches.
            if (cb.Name == "专用比较值缓存传送模式")
            {
                DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Scm_dockPanel.DataContext;

                // This lookup runs before the En1 test, so a group lacking the parameter throws
                // even when the branch would otherwise return.
                IPParameter cmpTime = (from item in ip
                                       where item.Name == "专用比较值缓存传送时间点"
                                       select item).First();



                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "DISABLE")
                    {
                        ip.DtdarEn = false;
                        ip.DtubrEn = false;
                        cmpTime.ValueEn= false;
                    }
                    else if (cb.SelectedItem.ToString() == "SINGLE")
                    {
                        ip.DtdarEn = true;
                        ip.DtubrEn = false;
                        cmpTime.ValueEn = true;
                    }
                    else
                    {
                        ip.DtdarEn = true;
                        ip.DtubrEn = true;
                        cmpTime.ValueEn = true;
                    }
                }
                else
                {
                    return;
                }
            }

            // Downward count interrupt of the special compare channel. Up and down share one
            // source name, built from the last character of the group name (unit) and the
            // character before it (channel): "Timer6CmpB1" gives "INT_SRC_TMR6_1_SCMP_B".
            if (cb.Name == "向下计数中断使能")
            {
                DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Scm_dockPanel.DataContext;
                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_SCMP_" + ip.Name.Substring(ip.Name.Length - 2, 1), true);
                    }
                    else
                    {
                        // Because the source name is shared, disabling this direction clears the
                        // source only when the upward parameter is also "DISABLE". Otherwise the
                        // source stays enabled for the other direction.
                        IPParameter ipUp = (from item in ip
                                            where item.Name  == "向上计数中断使能"
                                              select item).First();

                        if (ipUp.Value == "DISABLE")
                            UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1)+ "_SCMP_"  + ip.Name.Substring(ip.Name.Length - 2, 1), false);
                    }
                }
                else
                {
                    return;
                }
            }

            // Upward count interrupt: mirrors the branch above, with the same shared source name
            // and the same check of the opposite direction before disabling.
            if (cb.Name == "向上计数中断使能")
            {
                DockPanel Scm_dockPanel = (DockPanel)this.FindName("dockPanel_Timer6Scm");
                GARLATIXOb<IPParameter> ip = (GARLATIXOb<IPParameter>)Scm_dockPanel.DataContext;
                if (ip.En1)
                {
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_SCMP_" + ip.Name.Substring(ip.Name.Length - 2, 1), true);
                    }
                    else
                    {

                        IPParameter ipDown = (from item in ip
                                              where item.Name == "向下计数中断使能"
                                              select item).First();

                        if (ipDown.Value == "DISABLE")
                            UpdateINTCConfigOB("INT_SRC_TMR6_" + ip.Name.Substring(ip.Name.Length - 1) + "_SCMP_" + ip.Name.Substring(ip.Name.Length - 2, 1), false);
                    }
                }
                else
                {
                    return;
                }
            }
        }
    }
}
