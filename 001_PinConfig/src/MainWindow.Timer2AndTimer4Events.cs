/*
 * WPF handlers for the Timer2 and Timer4 configuration pages of the main window. For Timer2, the
 * module and channel combo boxes build a key from their selections, look up the matching
 * GARLATIXOb<IPParameter> in ipConfigObList, set it as the DataContext of dockPanel_Timer2Cnt and
 * split its entries across several list views. Later Timer2 selections read that DataContext back,
 * so they act on whichever module and channel was bound last. GetM020Timer2ConfigParametersList
 * copies the bound values into m020TIMER2ConfigParametersList, and GetTimer2HwTrigEvtParameter
 * then summarizes those copies. For Timer4, the unit combo rebinds four grids, and each
 * sub-channel combo rebinds one grid using the unit combo's current selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;

namespace PinConfig {
    public partial class MainWindow {
        /// <summary>
        /// Summary flags built by GetTimer2HwTrigEvtParameter. Every flag starts false and is only
        /// ever switched on, and Evt keeps "NONE" unless a selection is read.
        /// </summary>
        class Timer2HwTrigEvtParameter {   //硬件触发事件
            public bool En = false;    //使能IP硬件事件
            public bool PwmEn = false;    //使能PWM产生硬件事件
            public bool OtdEn = false;
            public bool Cnt1En = false;    //使能计数单元1产生硬件事件
            public bool Cnt2En = false;    //使能计数单元2产生硬件事件
            public bool Cnt3En = false;    //使能计数单元3产生硬件事件
            public bool Cnt4En = false;    //使能计数单元4产生硬件事件
            public string Evt = "NONE";     //事件编号
        }

        #region 基本2类Timer计数器响应函数        
        /// <summary>
        /// Shared SelectionChanged handler for the Timer2 combo boxes. It branches on the ComboBox
        /// Name, so each combo's Name must exactly match one of the case strings; any other name
        /// does nothing.
        /// </summary>
        private void Timer2ConfigSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox cb = sender as ComboBox;
            // SelectedItem becomes null when the items are cleared or nothing is selected.
            // Returning here keeps the ToString calls below from throwing.
            if (cb.SelectedItem == null) return;
            switch (cb.Name) {
                case "模块单元":
                    string timer6Module = cb.SelectedItem.ToString();       //获取模块名
                    // Resets the channel to "A" so the stored channel value agrees with the key
                    // built on the next line. Each First() call here throws if no entry matches.
                    timer2ConfigOb.Where(ip => ip.Name == "通道").First().Value = "A";
                    // The key takes only the last character of the module name. For example, a
                    // module ending in "1" gives "Timer2CmpA1".
                    GARLATIXOb<IPParameter> timer2CmpConfig = ipConfigObList.Where(ip => ip.Name == ("Timer2CmpA" + timer6Module.Substring(timer6Module.Length - 1))).First();//获取配置对象
                    (FindName("dockPanel_Timer2Cnt") as DockPanel).DataContext = timer2CmpConfig;
                    (FindName("listView_Timer2Cnt") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[0], timer2CmpConfig[1], timer2CmpConfig[2] };
                    (FindName("listView_Timer2Cmp") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[3], timer2CmpConfig[4], timer2CmpConfig[5] };
                    (FindName("listView_Timer2Capt") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[7] };
                    (FindName("listView_Timer2CntRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[6], timer2CmpConfig[11], timer2CmpConfig[12] };
                    (FindName("listView_Timer2CntHWStartStopZero") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[8], timer2CmpConfig[9], timer2CmpConfig[10] };
                    break;

                case "通道":
                    // The module is read from the stored "模块单元" value rather than from this combo,
                    // so the channel letter and the module's last character together form the key.
                    timer6Module = timer2ConfigOb.Where(ip => ip.Name == "模块单元").First().Value;       //获取模块名
                    // Example: channel "B" with a module name ending in "2" looks up
                    // "Timer2CmpB2". The listings that follow repeat the module case, so both
                    // cases must stay in step.
                    timer2CmpConfig = ipConfigObList.Where(ip => ip.Name == ("Timer2Cmp" + cb.SelectedItem.ToString() + timer6Module.Substring(timer6Module.Length - 1))).First();//获取配置对象
                    (FindName("dockPanel_Timer2Cnt") as DockPanel).DataContext = timer2CmpConfig;
                    (FindName("listView_Timer2Cnt") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[0], timer2CmpConfig[1], timer2CmpConfig[2] };
                    (FindName("listView_Timer2Cmp") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[3], timer2CmpConfig[4], timer2CmpConfig[5] };
                    (FindName("listView_Timer2Capt") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[7] };
                    (FindName("listView_Timer2CntRestPara") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[6], timer2CmpConfig[11], timer2CmpConfig[12] };
                    (FindName("listView_Timer2CntHWStartStopZero") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { timer2CmpConfig[8], timer2CmpConfig[9], timer2CmpConfig[10] };

                    break;

                case "计数时钟分频":
                    string clkSrc = cb.SelectedItem.ToString();
                    // Acts on the configuration bound by the module or channel case. If no panel
                    // binding exists yet, cntConfig is null.
                    GARLATIXOb<IPParameter> cntConfig = (FindName("dockPanel_Timer2Cnt") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                    // Disabled configurations keep their current choices untouched.
                    if (cntConfig.En) {
                        if (clkSrc == "DIV1") {
                            // Index 3 is the first entry shown in listView_Timer2Cmp. With "DIV1"
                            // it offers all three states; any other divider leaves only "HOLD".
                            cntConfig[3].ValueItems = new System.Collections.ObjectModel.ObservableCollection<string>() { "LOW", "HIGH", "HOLD" };
                        } else {
                            cntConfig[3].ValueItems = new System.Collections.ObjectModel.ObservableCollection<string>() { "HOLD" };
                            // Also sets the value, so a previously chosen "LOW" or "HIGH" cannot
                            // remain selected outside the new one-item list.
                            cntConfig[3].Value = "HOLD";
                        }
                    }
                    break;

                case "功能模式选择":
                    string funMode = cb.SelectedItem.ToString();
                    // The compare and capture lists are swapped in and out of the same stack
                    // panel, so only one of them is visible at a time.
                    ListView listView_Timer2Cmp_ = FindName("listView_Timer2Cmp") as ListView;
                    ListView listView_Timer2Capt_ = FindName("listView_Timer2Capt") as ListView;
                    StackPanel stackPanel_time2Cnt_ = FindName("stackPanel_time2Cnt") as StackPanel;
                    if (funMode == "CMP") {
                        // Inserting at index 0 places the visible list at the top of the panel.
                        // The Contains check keeps the element from being added to the panel a
                        // second time.
                        if (!stackPanel_time2Cnt_.Children.Contains(listView_Timer2Cmp_)) stackPanel_time2Cnt_.Children.Insert(0, listView_Timer2Cmp_);
                        if (stackPanel_time2Cnt_.Children.Contains(listView_Timer2Capt_)) stackPanel_time2Cnt_.Children.Remove(listView_Timer2Capt_);
                    } else {
                        // Any mode other than "CMP" is treated as capture mode.
                        if (!stackPanel_time2Cnt_.Children.Contains(listView_Timer2Capt_)) stackPanel_time2Cnt_.Children.Insert(0, listView_Timer2Capt_);
                        if (stackPanel_time2Cnt_.Children.Contains(listView_Timer2Cmp_)) stackPanel_time2Cnt_.Children.Remove(listView_Timer2Cmp_);
                    }
                    break;

                case "计数匹配中断使能":
                    GARLATIXOb<IPParameter> timer2CmpConfig_ = (FindName("dockPanel_Timer2Cnt") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                    if (timer2CmpConfig_.En) {
                        // The interrupt source is built from the bound configuration's Name.
                        // Example: "Timer2CmpB2" gives its last character "2" and second-to-last
                        // 'B', producing "INT_SRC_TMR2_2_CMP_B". Choosing "ENABLE" passes true and
                        // any other selection passes false.
                        if (cb.SelectedItem.ToString() == "ENABLE") UpdateINTCConfigOB("INT_SRC_TMR2_" + timer2CmpConfig_.Name.Substring(timer2CmpConfig_.Name.Length - 1) +
                                                                                       "_CMP_" + timer2CmpConfig_.Name[timer2CmpConfig_.Name.Length - 2], true);
                        else UpdateINTCConfigOB("INT_SRC_TMR2_" + timer2CmpConfig_.Name.Substring(timer2CmpConfig_.Name.Length - 1) +
                                                                                       "_CMP_" + timer2CmpConfig_.Name[timer2CmpConfig_.Name.Length - 2], false);
                    }
                    break;

                case "计数溢出中断使能":
                    timer2CmpConfig_ = (FindName("dockPanel_Timer2Cnt") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                    // Same naming as the compare case with "_OVF_". For example, "Timer2CmpA1"
                    // yields "INT_SRC_TMR2_1_OVF_A".
                    if (timer2CmpConfig_.En) {
                        if (cb.SelectedItem.ToString() == "ENABLE") UpdateINTCConfigOB("INT_SRC_TMR2_" + timer2CmpConfig_.Name.Substring(timer2CmpConfig_.Name.Length - 1) +
                                                                                       "_OVF_" + timer2CmpConfig_.Name[timer2CmpConfig_.Name.Length - 2], true);
                        else UpdateINTCConfigOB("INT_SRC_TMR2_" + timer2CmpConfig_.Name.Substring(timer2CmpConfig_.Name.Length - 1) +
                                                                                       "_OVF_" + timer2CmpConfig_.Name[timer2CmpConfig_.Name.Length - 2], false);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies each Timer2 configuration from ipConfigObList into its M020TIMER2ConfigParameter.
        /// The lookup key is "Timer2Cmp" + CHName + CntName, the same form the channel case builds.
        /// Each First() throws if a key or a named entry is missing.
        /// </summary>
        private void GetM020Timer2ConfigParametersList() {
            foreach (M020TIMER2ConfigParameter m020TIMER2ConfigParameter in m020TIMER2ConfigParametersList) {
                GARLATIXOb<IPParameter> config = ipConfigObList.Where(ip => ip.Name == "Timer2Cmp" + m020TIMER2ConfigParameter.CHName + m020TIMER2ConfigParameter.CntName).First();
                m020TIMER2ConfigParameter.En = config.En;
                // Takes StrList position 1 as the PERABR value, so StrList must hold at least two
                // items.
                m020TIMER2ConfigParameter.PERABR = config.StrList[1];
                m020TIMER2ConfigParameter.ClkSrc = config.Where(para => para.Name == "时钟源选择").First().Value;
                m020TIMER2ConfigParameter.ClkDiv = config.Where(para => para.Name == "计数时钟分频").First().Value;
                m020TIMER2ConfigParameter.FunMode = config.Where(para => para.Name == "功能模式选择").First().Value;
                m020TIMER2ConfigParameter.StartPolarity = config.Where(para => para.Name == "计数开始端口状态").First().Value;
                m020TIMER2ConfigParameter.StopPolarity = config.Where(para => para.Name == "计数停止端口状态").First().Value;
                m020TIMER2ConfigParameter.CompareMatchPolarity = config.Where(para => para.Name == "比较值匹配端口状态").First().Value;
                m020TIMER2ConfigParameter.FiltDiv = config.Where(para => para.Name == "触发输入滤波采样时钟").First().Value;
                // Each hardware condition is built from the items selected in a multi-select entry
                // and a prefix, using GetFullHWCond. GetTimer2HwTrigEvtParameter later scans these
                // results for "EVT".
                m020TIMER2ConfigParameter.HWCapt = GetFullHWCond("TMR2_CAPT_COND_", config.Where(para => para.Name == "硬件捕获事件选择").First().SelectedValueItems);
                m020TIMER2ConfigParameter.HWStart = GetFullHWCond("TMR2_START_COND_", config.Where(para => para.Name == "硬件启动事件选择").First().SelectedValueItems);
                m020TIMER2ConfigParameter.HWStop = GetFullHWCond("TMR2_STOP_COND_", config.Where(para => para.Name == "硬件停止事件选择").First().SelectedValueItems);
                m020TIMER2ConfigParameter.HWZero = GetFullHWCond("TMR2_CLR_COND_", config.Where(para => para.Name == "硬件清零事件选择").First().SelectedValueItems);
                m020TIMER2ConfigParameter.CmpInt = config.Where(para => para.Name == "计数匹配中断使能").First().Value;
                m020TIMER2ConfigParameter.OvfInt = config.Where(para => para.Name == "计数溢出中断使能").First().Value;
                // IntType is rebuilt from empty each pass, so stale flags from an earlier call do
                // not carry over.
                m020TIMER2ConfigParameter.IntType = string.Empty;
                // Each enabled interrupt appends " | " plus a flag name for this channel.
                if (m020TIMER2ConfigParameter.CmpInt == "ENABLE") m020TIMER2ConfigParameter.IntType += " | TMR2_INT_MATCH_CH_" + m020TIMER2ConfigParameter.CHName;
                if (m020TIMER2ConfigParameter.OvfInt == "ENABLE") m020TIMER2ConfigParameter.IntType += " | TMR2_INT_OVF_CH_" + m020TIMER2ConfigParameter.CHName;
                // Drops the leading " | ". Example: both enabled on channel "A" gives " |
                // TMR2_INT_MATCH_CH_A | TMR2_INT_OVF_CH_A", which becomes "TMR2_INT_MATCH_CH_A |
                // TMR2_INT_OVF_CH_A". With neither enabled it stays empty.
                if (m020TIMER2ConfigParameter.IntType != string.Empty) m020TIMER2ConfigParameter.IntType = m020TIMER2ConfigParameter.IntType.Substring(3);
            }
        }

        /// <summary>
        /// Reads the fields filled by GetM020Timer2ConfigParametersList, so that method should run
        /// first if the summary is to reflect the current screen values. Disabled counters are
        /// skipped entirely.
        /// </summary>
        private Timer2HwTrigEvtParameter GetTimer2HwTrigEvtParameter() {
            Timer2HwTrigEvtParameter t = new Timer2HwTrigEvtParameter();
            // The event number comes from the shared Timer2 options, not from any single counter.
            t.Evt = timer2ConfigOb.Where(ip => ip.Name == "硬件触发事件0选择").First().Value;
            foreach (M020TIMER2ConfigParameter m020TIMER2ConfigParameter in m020TIMER2ConfigParametersList) {
                if (m020TIMER2ConfigParameter.En) {
                    // Turns En on if any hardware capture, start, stop or clear condition of an
                    // enabled counter contains "EVT". Once set, it stays on for the rest of the
                    // loop.
                    if (m020TIMER2ConfigParameter.HWCapt.Contains("EVT") || m020TIMER2ConfigParameter.HWStart.Contains("EVT") || m020TIMER2ConfigParameter.HWStop.Contains("EVT") || m020TIMER2ConfigParameter.HWZero.Contains("EVT")) {
                        t.En = true;
                    }
                    // A counter's flag is set whenever that counter is enabled, whether or not it
                    // uses an event. CntName values other than "1" to "4" set none of the flags.
                    if (m020TIMER2ConfigParameter.CntName == "1") {
                        t.Cnt1En = true;
                    }
                    if (m020TIMER2ConfigParameter.CntName == "2") {
                        t.Cnt2En = true;
                    }
                    if (m020TIMER2ConfigParameter.CntName == "3") {
                        t.Cnt3En = true;
                    }
                    if (m020TIMER2ConfigParameter.CntName == "4") {
                        t.Cnt4En = true;
                    }
                    // PwmEn is set if at least one enabled counter is in "CMP" mode.
                    if (m020TIMER2ConfigParameter.FunMode == "CMP") {
                        t.PwmEn = true;
                    }
                }
            }

            return t;
        }

        #endregion

        #region 通用4类Timer计数器响应函数
        /// <summary>
        /// Builds the Timer4 grid only when the selected footprint's name contains one of the
        /// listed part strings. For any other footprint the Timer4 page is left as it is.
        /// </summary>
        private void ShowTimer4Config() {
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) {
                SetM010Timer4ConfigGrid();
            }
        }

        /// <summary>
        /// Selecting a Timer4 unit rebinds all four grids. The OC, PWM and SC grids return to their
        /// first channels, "UH", "U" and "UH", whatever channel was shown before.
        /// </summary>
        private void Timer4ModelSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null && cb.SelectedItem.ToString() != string.Empty) {
                string timer4Name = cb.SelectedItem.ToString();
                // First() throws if no entry in m010TIMER4ConfigParametersList has this CntName.
                M010TIMER4ConfigParameter timer4Config = m010TIMER4ConfigParametersList.Where(ipParameter => ipParameter.CntName == timer4Name).First();
                Grid grid = FindName("grid_Timer4Cnt") as Grid;
                grid.DataContext = timer4Config;
                grid = FindName("grid_Timer4OC") as Grid;
                grid.DataContext = timer4Config.OCConfigList.Where(oc => oc.OCName == "UH").First();
                grid = FindName("grid_Timer4PWM") as Grid;
                grid.DataContext = timer4Config.PWMConfigList.Where(pwm => pwm.PWMName == "U").First();
                grid = FindName("grid_Timer4SC") as Grid;
                grid.DataContext = timer4Config.SCConfigList.Where(sc => sc.SCName == "UH").First();

                // Each parameter panel key ends with the unit name's last character. For example,
                // a unit name ending in "1" gives "Timer4Cnt1", "Timer4OCUH1", "Timer4PWMU1" and
                // "Timer4SCUH1".
                ShowTimer4ParameterConfig("stackPanel_Timer4CntConfig", "Timer4Cnt" + timer4Name.Substring(timer4Name.Length - 1));
                ShowTimer4ParameterConfig("stackPanel_Timer4OCConfig", "Timer4OCUH" + timer4Name.Substring(timer4Name.Length - 1));
                ShowTimer4ParameterConfig("stackPanel_Timer4PWMConfig", "Timer4PWMU" + timer4Name.Substring(timer4Name.Length - 1));
                ShowTimer4ParameterConfig("stackPanel_Timer4SCConfig", "Timer4SCUH" + timer4Name.Substring(timer4Name.Length - 1));
            }
        }

        /// <summary>
        /// Rebinds only the OC grid and panel. The unit comes from cb_Timer4's current selection,
        /// so a unit must already be selected there.
        /// </summary>
        private void Timer4OCChSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null && cb.SelectedItem.ToString() != string.Empty) {
                ComboBox timer4Cb = FindName("cb_Timer4") as ComboBox;
                string timer4Name = timer4Cb.SelectedItem.ToString();
                string timer4OCCH = cb.SelectedItem.ToString();
                M010TIMER4ConfigParameter timer4Config = m010TIMER4ConfigParametersList.Where(ipParameter => ipParameter.CntName == timer4Name).First();
                Grid grid = FindName("grid_Timer4OC") as Grid;
                grid.DataContext = timer4Config.OCConfigList.Where(oc => oc.OCName == timer4OCCH).First();
                // The key joins the channel and the unit's last character. For example, channel
                // "VL" on a unit ending in "2" gives "Timer4OCVL2".
                ShowTimer4ParameterConfig("stackPanel_Timer4OCConfig", "Timer4OC" + timer4OCCH + timer4Name.Substring(timer4Name.Length - 1));
            }
        }

        /// <summary>
        /// Same pattern as the OC handler, applied to the PWM grid and PWMConfigList.
        /// </summary>
        private void Timer4PWMChSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null && cb.SelectedItem.ToString() != string.Empty) {
                ComboBox timer4Cb = FindName("cb_Timer4") as ComboBox;
                string timer4Name = timer4Cb.SelectedItem.ToString();
                string timer4PWMCH = cb.SelectedItem.ToString();
                M010TIMER4ConfigParameter timer4Config = m010TIMER4ConfigParametersList.Where(ipParameter => ipParameter.CntName == timer4Name).First();
                Grid grid = FindName("grid_Timer4PWM") as Grid;
                grid.DataContext = timer4Config.PWMConfigList.Where(pwm => pwm.PWMName == timer4PWMCH).First();
                // Example: PWM channel "W" on a unit ending in "3" shows "Timer4PWMW3".
                ShowTimer4ParameterConfig("stackPanel_Timer4PWMConfig", "Timer4PWM" + timer4PWMCH + timer4Name.Substring(timer4Name.Length - 1));
            }
        }

        /// <summary>
        /// Same pattern as the OC handler, applied to the SC grid and SCConfigList.
        /// </summary>
        private void Timer4SCChSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedItem != null && cb.SelectedItem.ToString() != string.Empty) {
                ComboBox timer4Cb = FindName("cb_Timer4") as ComboBox;
                string timer4Name = timer4Cb.SelectedItem.ToString();
                string timer4SCCH = cb.SelectedItem.ToString();
                M010TIMER4ConfigParameter timer4Config = m010TIMER4ConfigParametersList.Where(ipParameter => ipParameter.CntName == timer4Name).First();
                Grid grid = FindName("grid_Timer4SC") as Grid;
                grid.DataContext = timer4Config.SCConfigList.Where(sc => sc.SCName == timer4SCCH).First();
                // The SC key follows the OC form, for example "Timer4SCUH1" for channel "UH" on a
                // unit ending in "1".
                ShowTimer4ParameterConfig("stackPanel_Timer4SCConfig", "Timer4SC" + timer4SCCH + timer4Name.Substring(timer4Name.Length - 1));
            }
        }
        #endregion
    }
}
