/*
 * Handles SelectionChanged for the ComboBoxes on the HRPWM configuration page. It picks what to do
 * from the sender's Name and acts only when the selected footprint's name contains a fixed chip
 * string. Choosing a module looks up its parameter collection in ipConfigObList, stores it as the
 * DataContext of stackPanel_HrpwmCnt and splits it by fixed index into many ListViews, then does
 * the same for channel A through stackPanel_HrpwmCh. Most other blocks read those DataContexts
 * back, so they expect a module to have been chosen first. They then switch ValueEn for a run of
 * entries after the changed parameter, or call UpdateINTCConfigOB to add or remove an interrupt
 * source, checking other modules when the source is shared. Each block is a separate if, so every
 * test runs on each event.
 */
using System;
using System.Collections.Generic;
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
        /// 高级定时器配置项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HRPWMConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // SelectionChanged also fires when the selection is cleared, which leaves SelectedItem
            // null; returning here keeps the ToString calls below from throwing.
            if (cb.SelectedItem == null)
            {
                return;
            }
            // Module selection sets up the state that the other blocks depend on. The chosen
            // module's collection becomes the DataContext of stackPanel_HrpwmCnt, and the later
            // blocks fetch it back from there.
            if (cb.Name == "模块选择")
            {
                // Every block repeats this footprint-name test; for any other footprint the
                // control change is ignored.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    hrpwmConfigOb[31].Value = "1";
                    // The module number is everything after the first underscore of the item text,
                    // e.g. "HRPWM_3" gives "3". With no underscore, IndexOf returns -1, so
                    // Substring(0) keeps the whole string.
                    string hrpwmNum = cb.SelectedItem.ToString().Substring(cb.SelectedItem.ToString().IndexOf("_") + 1);
                    // First throws if ipConfigObList has no collection named "HRPWM_" plus that
                    // number, so the selector's items and the collection names must match.
                    GARLATIXOb<IPParameter> hrpwmCntOb = ipConfigObList.Where(ip => ip.Name == "HRPWM_" + hrpwmNum).First();
                    GARLATIXOb<IPParameter> tmpOb = new GARLATIXOb<IPParameter>();
                    StackPanel sp1 = (StackPanel)this.FindName("stackPanel_HrpwmCnt");
                    // Later handlers recover the current module, and its name, from this
                    // DataContext rather than from the ComboBox.
                    sp1.DataContext = hrpwmCntOb;
                    var lv1 = (ListView)this.FindName("listView_hrpwmCM0");
                    // From here the module collection is split by fixed positions into separate
                    // ListViews. The ranges need at least 141 entries in this exact order, so any
                    // change to the parameter layout must be mirrored in every index below.
                    lv1.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[0],
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // Index 1 alone, then 133 through 139, make up the period list, eight entries
                    // in total.
                    for (int i = 1; i < 2; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    for (int i = 133; i < 140; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv2 = (ListView)this.FindName("listView_hrpwmCMPER");
                    lv2.ItemsSource = tmpOb;
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // Indexes 2 through 24, 23 entries in all.
                    for (int i = 2; i < 25; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv3 = (ListView)this.FindName("listView_hrpwmCM2To24");
                    lv3.ItemsSource = tmpOb;
                    var lv4 = (ListView)this.FindName("listView_hrpwmCMSASrc");
                    lv4.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[25]
                    };
                    var lv5 = (ListView)this.FindName("listView_hrpwmCMDTEn");
                    lv5.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[26]
                    };
                    var lv6 = (ListView)this.FindName("listView_hrpwmCMDTUD");
                    lv6.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[27],hrpwmCntOb[28]
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // Indexes 29 through 58, plus the single entry 140, so this list holds 31
                    // parameters.
                    for (int i = 29; i < 59; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    for (int i = 140; i < 141; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv7 = (ListView)this.FindName("listView_hrpwmCM29To58");
                    lv7.ItemsSource = tmpOb;
                    var lv8 = (ListView)this.FindName("listView_hrpwmCMGBFSrc");
                    lv8.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[59]
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // The bound 60 + 18 gives indexes 60 through 77, matching the range in the
                    // ListView's name.
                    for (int i = 60; i < 60 + 18; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv9 = (ListView)this.FindName("listView_hrpwmCM60To77");
                    lv9.ItemsSource = tmpOb;
                    var lv10 = (ListView)this.FindName("listView_hrpwmCMHWStartClr");
                    lv10.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[78],hrpwmCntOb[79]
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // The external event list starts on event 1, whose three entries are 80, 81
                    // and 82. This is the same slice the external event handler below computes for
                    // event number 1.
                    for (int i = 80; i < 80 + 3; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv11 = (ListView)this.FindName("listView_hrpwmCMEE");
                    lv11.ItemsSource = tmpOb;
                    var lv12 = (ListView)this.FindName("listView_hrpwmCMEEOffsetWinValue");
                    // 80 + 30 and 80 + 31 are indexes 110 and 111.
                    lv12.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        hrpwmCntOb[80 + 30],hrpwmCntOb[80 + 31]
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // Indexes 112 through 128 (17 entries) go here, and 129 through 132 go to the
                    // next list. Indexes 83 to 109 are not placed in any list here; the external
                    // event handler reaches them for event numbers 2 to 10.
                    for (int i = 80 + 32; i < 80 + 49; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv13 = (ListView)this.FindName("listView_hrpwmCM112To128");
                    lv13.ItemsSource = tmpOb;
                    tmpOb = new GARLATIXOb<IPParameter>();
                    for (int i = 80 + 49; i < 80 + 53; i++)
                    {
                        tmpOb.Add(hrpwmCntOb[i]);
                    }
                    var lv14 = (ListView)this.FindName("listView_hrpwmPH");
                    lv14.ItemsSource = tmpOb;
                    // Entry 33 of the group collection is set to the same letter used below to
                    // build the channel collection's name, so the channel selector and the
                    // displayed channel agree.
                    hrpwmConfigOb[33].Value = "A";
                    //默认显示A通道
                    GARLATIXOb<IPParameter> chConfigOb = ipConfigObList.Where(ip => ip.Name == "HRPWMCh_" + hrpwmNum + "A").First();
                    StackPanel sp2 = (StackPanel)this.FindName("stackPanel_HrpwmCh");
                    // This DataContext plays the same role for channels that stackPanel_HrpwmCnt
                    // plays for modules; the EMB block at the end reads it back.
                    sp2.DataContext = chConfigOb;
                    var lv15 = (ListView)this.FindName("listView_hrpwmCh0");
                    lv15.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        chConfigOb[0]
                    };
                    var lv16 = (ListView)this.FindName("listView_hrpwmChHWCap");
                    lv16.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        chConfigOb[1]
                    };
                    tmpOb = new GARLATIXOb<IPParameter>();
                    // Channel entries 2 through 42, 41 parameters, form the compare list.
                    for (int i = 2; i < 43; i++)
                    {
                        tmpOb.Add(chConfigOb[i]);
                    }
                    var lv17 = (ListView)this.FindName("listView_hrpwmChCmp");
                    lv17.ItemsSource = tmpOb;
                }
            }
            //切换某模块内的某通道
            if (cb.Name == "通道选择")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // The module comes from the panel, not from this ComboBox. If no module was
                    // chosen yet, the "as" cast gives null and reading its Name throws.
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    //确定通道配置ob
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    // The item text is appended directly to the module number, e.g. module
                    // collection "HRPWM_2" and item "B" give the lookup name "HRPWMCh_2B".
                    string hrpwmChNum = cb.SelectedItem.ToString();
                    GARLATIXOb<IPParameter> chConfigOb = ipConfigObList.Where(ip => ip.Name == "HRPWMCh_" + hrpwmCmNum + hrpwmChNum).First();
                    StackPanel sp = (StackPanel)this.FindName("stackPanel_HrpwmCh");
                    sp.DataContext = chConfigOb;
                    // The same three channel lists as in module selection are rebuilt with the
                    // same indexes, so the two code paths must stay in step.
                    ListView lv = (ListView)this.FindName("listView_hrpwmCh0");
                    lv.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        chConfigOb[0]
                    };
                    lv = (ListView)this.FindName("listView_hrpwmChHWCap");
                    lv.ItemsSource = new GARLATIXOb<IPParameter>()
                    {
                        chConfigOb[1]
                    };
                    GARLATIXOb<IPParameter> cmpChConfigOb = new GARLATIXOb<IPParameter>();
                    for (int j = 2; j < 43; j++)
                    {
                        cmpChConfigOb.Add(chConfigOb[j]);
                    }
                    lv = (ListView)this.FindName("listView_hrpwmChCmp");
                    lv.ItemsSource = cmpChConfigOb;
                }
            }
            //切换某通道的功能模式
            if (cb.Name == "功能模式选择")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string workModeName = cb.SelectedItem.ToString();
                    ListView lv1 = (ListView)this.FindName("listView_hrpwmChHWCap");
                    ListView lv2 = (ListView)this.FindName("listView_hrpwmChCmp");
                    StackPanel sp = (StackPanel)this.FindName("stackPanel_HrpwmChScroll");
                    // Mode "PWM" shows the compare list and hides the hardware capture list; any
                    // other mode does the reverse.
                    switch (workModeName)
                    {
                        case "PWM":
                            {
                                // A WPF element can sit in only one Children collection, so the
                                // Contains checks prevent a second Add and make repeating the same
                                // mode harmless. A list that is added back goes to the end of the
                                // panel.
                                if (!sp.Children.Contains(lv2))
                                {
                                    sp.Children.Add(lv2);
                                }
                                if (sp.Children.Contains(lv1))
                                {
                                    sp.Children.Remove(lv1);
                                }
                                break;
                            }
                        default:
                            {
                                if (!sp.Children.Contains(lv1))
                                {
                                    sp.Children.Add(lv1);
                                }
                                if (sp.Children.Contains(lv2))
                                {
                                    sp.Children.Remove(lv2);
                                }
                                break;
                            }
                    }
                }
            }
            //切换外部事件号
            if (cb.Name == "外部事件号")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    string hrpwmEENum = cb.SelectedItem.ToString();
                    ListView lv = (ListView)this.FindName("listView_hrpwmEE");
                    // Event parameters are looked up by event number alone, not per module, e.g.
                    // item "2" gives "HRPWMEE_2". The collection itself becomes ItemsSource, which
                    // the enable block relies on when it casts ItemsSource back.
                    lv.ItemsSource = ipConfigObList.Where(ip => ip.Name == "HRPWMEE_" + hrpwmEENum).First();
                    GARLATIXOb<IPParameter> tmpOb = new GARLATIXOb<IPParameter>();
                    // Convert.ToInt32 throws FormatException if the item text is not a number.
                    int hrpwmEENumInt = Convert.ToInt32(hrpwmEENum);
                    // Each event owns three consecutive entries in the module collection, starting
                    // at 80. For event 2 the loop copies indexes 83, 84 and 85; for event 10 it
                    // copies 107 through 109.
                    for (int i = 80 + (hrpwmEENumInt - 1) * 3; i < 80 + (hrpwmEENumInt - 1) * 3 + 3; i++)
                    {
                        tmpOb.Add(tmp[i]);
                    }
                    ListView lv2 = (ListView)this.FindName("listView_hrpwmCMEE");
                    lv2.ItemsSource = tmpOb;
                }
            }
            // Matches any control whose name contains both substrings, so one block serves every
            // event-enable ComboBox.
            if (cb.Name.Contains("外部事件") && cb.Name.Contains("使能"))
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    // The cast works only after the external event number block has placed an
                    // event collection in this ListView's ItemsSource.
                    GARLATIXOb<IPParameter> tmpOb = (GARLATIXOb<IPParameter>)((ListView)this.FindName("listView_hrpwmEE")).ItemsSource;
                    bool en = menu == "ENABLE" ? true : false;
                    // The loop starts at 1, so entry 0 keeps its enabled state while every later
                    // entry follows the selection.
                    for (int i = 1; i < tmpOb.Count(); i++)
                    {
                        tmpOb[i].ValueEn = en;
                    }
                }
            }
            if (cb.Name == "间隔输出模式")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    // Only "INVD" disables; every other choice enables.
                    bool en = menu == "INVD" ? false : true;
                    //同高级定时器组
                    for (int i = 15; i < 25; i++)
                    {
                        // Entries 15 to 24 of the group collection hrpwmConfigOb follow the mode.
                        hrpwmConfigOb[i].ValueEn = en;
                    }
                    // Every module collection whose name contains "HRPWM_" is updated, not only
                    // the displayed one. In each, the six entries from the one named "间隔输出A使能"
                    // onward follow the mode, and First throws if a module lacks that entry.
                    var obList = ipConfigObList.Where(n => n.Name.Contains("HRPWM_"));
                    foreach (var ob in obList)
                    {
                        int begIndex = ob.IndexOf(ob.Where(n => n.Name == "间隔输出A使能").First());
                        for (int i = begIndex; i < begIndex + 6; i++)
                        {
                            ob[i].ValueEn = en;
                        }
                    }
                    //update interrupt
                    if (en && hrpwmConfigOb[24].Value == "ENABLE")
                    {
                        // The shared source is switched on only when three things hold: the mode
                        // is valid, group entry 24 reads "ENABLE", and at least one module
                        // collection has En set. If no module is enabled, neither call runs and
                        // the interrupt keeps its earlier state. obList is a deferred query, so
                        // this loop enumerates ipConfigObList again.
                        bool pdfFunc = false;
                        foreach (var ob in obList)
                        {
                            if (ob.En == true)
                            {
                                pdfFunc = true;
                                break;
                            }
                        }
                        if (pdfFunc)
                        {
                            UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", true);
                        }
                    }
                    else
                    {
                        // An "INVD" mode, or entry 24 not reading "ENABLE", turns the source off
                        // regardless of module state.
                        UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", false);
                    }
                }
            }
            //同步输出脉冲等
            if (cb.Name == "同步输出脉冲配置")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    //高级定时器组
                    string menu = cb.SelectedItem.ToString();
                    // Only "OFF" disables; every other choice enables.
                    bool en = menu == "OFF" ? false : true;
                    // The three entries after "同步输出脉冲配置" in the group collection follow it; e.g.
                    // if it sits at index 10, indexes 11 to 13 change.
                    int begIndex = hrpwmConfigOb.IndexOf(hrpwmConfigOb.Where(n => n.Name == "同步输出脉冲配置").First());
                    for (int i = begIndex + 1; i < begIndex + 4; i++)
                    {
                        hrpwmConfigOb[i].ValueEn = en;
                    }
                }
            }
            //间隔输出上溢中断使能
            if (cb.Name == "间隔输出上溢中断使能")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // Same rule as the interval-output block, but keyed on this control's own
                    // value instead of group entry 24, and without checking the mode.
                    if (cb.SelectedItem.ToString() == "ENABLE")
                    {
                        //update interrupt
                        bool pdfFunc = false;
                        var obList = ipConfigObList.Where(n => n.Name.Contains("HRPWM_"));
                        foreach (var ob in obList)
                        {
                            if (ob.En == true)
                            {
                                pdfFunc = true;
                                break;
                            }
                        }
                        if (pdfFunc)
                        {
                            UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", true);
                        }
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", false);
                    }
                }
            }
            //死区功能
            if (cb.Name == "死区功能使能")
            {
                // From here several blocks share one pattern. They find the entry whose name
                // equals the control's name in the current module collection, then set ValueEn on
                // a fixed number of entries right after it. Dead time covers the next five.
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    bool en = menu == "DISABLE" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    for (int i = begIndex + 1; i < begIndex + 6; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
            //缓存使能
            if (cb.Name == "AE缓存使能" || cb.Name == "BF缓存使能" || cb.Name == "PER缓存使能" ||
                cb.Name == "SPA缓存使能" || cb.Name == "SPB缓存使能" || cb.Name == "CTL缓存使能" ||
                cb.Name == "偏移值缓存使能" || cb.Name == "窗口值缓存使能")
            {
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    bool en = menu == "DISABLE" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    // Each buffer control covers the three entries after itself; e.g. if "PER缓存使能"
                    // sits at index 40, indexes 41 to 43 follow it.
                    for (int i = begIndex + 1; i < begIndex + 4; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
            //延时空闲
            if (cb.Name == "延时空闲使能")
            {
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    bool en = menu == "DISABLE" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    // Delay idle covers the six entries after itself.
                    for (int i = begIndex + 1; i < begIndex + 7; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
            //有效周期计数判断条件
            if (cb.Name == "有效周期计数条件选择")
            {
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    // Only "INVD" disables, and the three entries after the control follow it.
                    bool en = menu == "INVD" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    for (int i = begIndex + 1; i < begIndex + 4; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
            //DAC触发源
            if (cb.Name == "DAC触发源")
            {
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    bool en = menu == "INVD" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    // The DAC trigger source covers just the two entries after itself.
                    for (int i = begIndex + 1; i < begIndex + 3; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
            //比较专用计数匹配中断*8
            if (cb.Name.Contains("计数匹配中断使能"))
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    // Interrupt sources change only while the current module collection has En
                    // set; for a disabled module, the interrupt table is not touched.
                    if (tmp.En)
                    {
                        // The last character of the control name selects the source, e.g. module
                        // "1" and a name ending in "C" give "INT_SRC_HRPWM_1_GCMP_C".
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_GCMP_" + cb.Name.Substring(cb.Name.Length - 1), true);
                        }
                        else
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_GCMP_" + cb.Name.Substring(cb.Name.Length - 1), false);
                        }
                    }
                }
            }
            //周期匹配中断
            if (cb.Name == "周期匹配中断使能")
            {
                // Period match maps to the module's "_OVF" source, and zero match below maps to
                // "_UDF", e.g. "INT_SRC_HRPWM_2_OVF" for module 2.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_OVF", true);
                        }
                        else
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_OVF", false);
                        }
                    }
                }
            }
            //零点匹配中断
            if (cb.Name == "零点匹配中断使能")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_UDF", true);
                        }
                        else
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_UDF", false);
                        }
                    }

                }
            }
            //专用计数中断*4
            if (cb.Name.Contains("捕获中断使能"))
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        // Capture controls use the same last-character rule with "_GCAP_", e.g. a
                        // name ending in "A" on module 3 gives "INT_SRC_HRPWM_3_GCAP_A".
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_GCAP_" + cb.Name.Substring(cb.Name.Length - 1), true);
                        }
                        else
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_GCAP_" + cb.Name.Substring(cb.Name.Length - 1), false);
                        }
                    }
                }
            }
            // The up and down controls for A share the "_SCMP_A" source, and enabling either
            // switches it on. Disabling turns it off only if the other control's entry already
            // reads "DISABLE": index 18 here, index 17 in the down block.
            if (cb.Name == "专用向上计数中断使能A")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_A", true);
                        }
                        else
                        {
                            //update interrupt
                            if (tmp[16 + 2].Value == "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_A", false);
                            }
                        }
                    }
                }
            }
            if (cb.Name == "专用向下计数中断使能A")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_A", true);
                        }
                        else
                        {
                            //update interrupt
                            if (tmp[16 + 1].Value == "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_A", false);
                            }
                        }
                    }
                }
            }
            // B follows the same scheme with "_SCMP_B": the up control checks index 20 and the
            // down control checks index 19 before clearing the source.
            if (cb.Name == "专用向上计数中断使能B")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_B", true);
                        }
                        else
                        {
                            //update interrupt
                            if (tmp[16 + 4].Value == "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_B", false);
                            }
                        }
                    }
                }
            }
            if (cb.Name == "专用向下计数中断使能B")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_B", true);
                        }
                        else
                        {
                            //update interrupt
                            if (tmp[16 + 3].Value == "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmCmNum + "_SCMP_B", false);
                            }
                        }
                    }
                }
            }
            //延时空闲进入中断
            if (cb.Name == "延时空闲进入中断使能")
            {
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCnt")).DataContext as GARLATIXOb<IPParameter>;
                    string hrpwmCmNum = tmp.Name.Substring(tmp.Name.IndexOf("_") + 1);
                    if (tmp.En)
                    {
                        if (cb.SelectedItem.ToString() == "ENABLE")
                        {
                            //update interrupt
                            UpdateINTCConfigOB("INT_SRC_HRPWM_DLYPRT", true);
                        }
                        else
                        {
                            //update interrupt
                            bool otherModuleEn = true;
                            // "INT_SRC_HRPWM_DLYPRT" is one source shared by all modules. It is
                            // cleared only when no other enabled module has "延时空闲进入中断使能" set to
                            // "ENABLE". otherModuleEn stays true until such a module is found, and
                            // First throws for a module lacking that entry.
                            var obList = ipConfigObList.Where(n => n.Name.Contains("HRPWM_"));
                            foreach (var ob in obList)
                            {
                                // The current module is skipped, since its own selection is the
                                // one being turned off here.
                                if (ob.Name != tmp.Name)
                                {
                                    if (ob.En)
                                    {
                                        if (ob.Where(n => n.Name == "延时空闲进入中断使能").First().Value == "ENABLE")
                                        {
                                            otherModuleEn = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (otherModuleEn)
                            {
                                UpdateINTCConfigOB("INT_SRC_HRPWM_DLYPRT", false);
                            }
                        }
                    }
                }
            }
            //EMB事件通道
            if (cb.Name == "EMB事件通道选择")
            {
                // This reads the channel panel's DataContext, set by module or channel selection.
                // "NONE" disables the two entries after "EMB事件通道选择"; any other choice enables
                // them.
                GARLATIXOb<IPParameter> tmp = ((StackPanel)this.FindName("stackPanel_HrpwmCh")).DataContext as GARLATIXOb<IPParameter>;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    string menu = cb.SelectedItem.ToString();
                    bool en = menu == "NONE" ? false : true;
                    int begIndex = tmp.IndexOf(tmp.Where(n => n.Name == cb.Name).First());
                    for (int i = begIndex + 1; i < begIndex + 3; i++)
                    {
                        tmp[i].ValueEn = en;
                    }
                }
            }
        }
    }
}
