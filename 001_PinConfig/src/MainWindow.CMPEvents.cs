/*
 * Handles the events of the comparator (CMP) configuration panels, which come in three layouts:
 * the 460, 4A0 and 448 panel groups. Which group applies is picked by matching substrings of
 * selectedFootPrint.Name. Choosing a unit binds that unit's GARLATIXOb<IPParameter> as the group's
 * DockPanel DataContext. The enable check box and the other combo boxes then read the current unit
 * back from that DataContext, so a unit must be selected before they act. The changes feed the
 * interrupt table through UpdateINTCConfigOB. They also reach the paired units' shared objects,
 * cmp1ConfigOb and cmp3ConfigOb, which are locked or unlocked when CMPx_2 or CMPx_4 enters or
 * leaves "Window" mode.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        #region Event Handling - Peripheral Configuration


        #region Event Handling - CMP

        /// <summary>
        /// Reacts to a unit's enable check box. Checking it registers the unit's interrupt source
        /// if its interrupt parameter is "ENABLE" and applies the Window-mode lock on the paired
        /// unit. Unchecking it removes the interrupt source and lifts that lock.
        /// </summary>
        private void CMPM010EnCheckChanged(object sender, RoutedEventArgs e)
        {

            CheckBox checkBox = sender as CheckBox;
            // Only an enabled check box is acted on, so a greyed-out box changes neither the
            // interrupt table nor the paired units.
            if (checkBox.IsEnabled)
            {
                // Starts as an empty collection and is replaced by the DataContext of the matching
                // group's DockPanel. The three tests run in order, so if a name matched more than
                // one group, the last match would win.
                GARLATIXOb<IPParameter> ipOb = new GARLATIXOb<IPParameter>();
                if (selectedFootPrint.Name.Contains("HC32F460")|| selectedFootPrint.Name.Contains("HC32A460"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP460")).DataContext;
                if (selectedFootPrint.Name.Contains("HC32F4A0")|| selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP4A0")).DataContext;
                if (selectedFootPrint.Name.Contains("HC32F448")||selectedFootPrint.Name.Contains("HC32M441")|| selectedFootPrint.Name.Contains("HC32A448")|| selectedFootPrint.Name.Contains("HC32F334"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP448")).DataContext;

                // IsChecked.Value assumes a two-state box; a null IsChecked would throw here.
                if (!checkBox.IsChecked.Value)
                {
                    // The interrupt source name is built from the last character of the unit name:
                    // "CMPx_3" gives Substring(5) = "3", so the source is "INT_SRC_CMP3".
                    UpdateINTCConfigOB("INT_SRC_CMP" + ipOb.Name.Substring(ipOb.Name.Length-1), false);
                    // These substrings are exactly the 4A0 and 448 groups; only they have the
                    // CMP_2/CMP_1 and CMP_4/CMP_3 pairing.
                    if (selectedFootPrint.Name.Contains("HC32F4A0")|| selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")|| selectedFootPrint.Name.Contains("HC32A448")|| selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // Disabling CMPx_2 frees CMP_1: its En2 becomes true and its status text
                        // is cleared. En itself is not touched here.
                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En2 = true;
                            cmp1ConfigOb.StrList[0] = "";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En2 = true;
                            cmp3ConfigOb.StrList[0] = "";
                        }
                    }
                }
                else
                {
                    // In the 460 layout the interrupt-enable parameter sits at index 10 of the
                    // unit's list.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        if (ipOb[10].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_CMP" + ipOb.Name.Substring(ipOb.Name.Length - 1), true);
                    }
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")|| selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // In the 4A0 and 448 layouts the same parameter sits at index 13, so the
                        // index depends on the group.
                        if (ipOb[13].Value == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_CMP" + ipOb.Name.Substring(ipOb.Name.Length - 1), true);
                        // When CMPx_2 is re-enabled while its mode (index 0) is "Window", CMP_1 is
                        // switched off and given an explanatory message. The CMPx_4 check below
                        // does the same for CMP_3.
                        if (ipOb.Name == "CMPx_2" && ipOb[0].Value == "Window")
                        {
                            cmp1ConfigOb.En = false;
                            cmp1ConfigOb.En2 = false;
                            cmp1ConfigOb.StrList[0] = "CMP_2 is set to \"Window\" mode, no need to config CMP_1. ";
                        }
                        if (ipOb.Name == "CMPx_4" && ipOb[0].Value == "Window")
                        {
                            cmp3ConfigOb.En = false;
                            cmp3ConfigOb.En2 = false;
                            cmp3ConfigOb.StrList[0] = "CMP_4 is set to \"Window\" mode, no need to config CMP_3. ";
                        }
                    }
                    
                }
            }
        }
        /// <summary>
        /// One handler serves every CMP combo box and dispatches on the control's Name. Each branch
        /// again picks the panel group from the footprint name.
        /// </summary>
        private void CMPM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // A cleared selection, for example while ItemsSource is being replaced, is ignored.
            if (comboBox.SelectedItem == null) return;

            // Unit selection. This rebinds the group's panels to the chosen unit and rebuilds
            // every ListView from fixed positions in that unit's parameter list.
            if (comboBox.Name == "模块单元")
            {
                string cmpModule = comboBox.SelectedItem.ToString();
                // Maps the displayed item to a unit name by taking the text after "CMP": "CMP2"
                // gives IndexOf = 0, Substring(3) = "2", so the unit is "CMPx_2". First() throws
                // if ipConfigObList has no unit of that name, so every combo item must have a
                // matching entry.
                GARLATIXOb<IPParameter> ipOb = ipConfigObList.Where(ip => ip.Name == "CMPx_" + cmpModule.Substring(cmpModule.IndexOf("CMP") + 3)).First();


                // Each ListView gets a fresh collection holding selected entries of ipOb. The
                // single and scan lists both include indices 2–5 and 8–10, so the same parameters
                // show in both views.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    ((DockPanel)FindName("dockPanel_CMP460")).DataContext = ipOb;
                    ((ListView)FindName("listView_CMPMode460")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[0] };
                    ((ListView)FindName("listView_CMPSingle460")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[8], ipOb[9], ipOb[10] };
                    ((ListView)FindName("listView_CMPScanInp460")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[11] };
                    ((ListView)FindName("listView_CMPScanRest460")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[12], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[6], ipOb[7], ipOb[8], ipOb[9], ipOb[10] };
                }
                // In the 4A0 layout the normal list starts with indices 1 and 2. The work-mode
                // handler swaps these for 9 and 10 when the mode is not "Normal".
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    ((DockPanel)FindName("dockPanel_CMP4A0")).DataContext = ipOb;
                    ((ListView)FindName("listView_CMPMode4A0")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[0] }; 
                    ((ListView)FindName("listView_CMPNormal4A0")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };
                    ((StackPanel)FindName("stackPanel_CMPBlankWindow4A0")).DataContext = ipOb;
                    ((ListView)FindName("listView_CMPBlankWindowSrc4A0")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[6] };
                    ((ListView)FindName("listView_CMPBlankWindowRest4A0")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[7], ipOb[8] };
                }
                // In the 448 layout the blank-window rest list holds indices 14, 7, 15, 16 and 8.
                // The blank-window mode handler enables or disables 7, 15 and 16.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    ((DockPanel)FindName("dockPanel_CMP448")).DataContext = ipOb;
                    ((ListView)FindName("listView_CMPMode448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[0] };
                    // Footprints matching "HC32F334" add index 17 to both lists. The scan-rest
                    // list also adds index 17 ahead of indices 20 and 21.
                    if(selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        ((ListView)FindName("listView_CMPSingle448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[17], ipOb[11], ipOb[12], ipOb[13] };
                        ((ListView)FindName("listView_CMPScanRest448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[18], ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[17], ipOb[20], ipOb[21], ipOb[11], ipOb[12], ipOb[13] };
                    }
                    else
                    {
                        ((ListView)FindName("listView_CMPSingle448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };
                        ((ListView)FindName("listView_CMPScanRest448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[18], ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[20], ipOb[21], ipOb[11], ipOb[12], ipOb[13] };
                    }
                    
                    ((ListView)FindName("listView_CMPScanSrc448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[19] };


                    ((StackPanel)FindName("stackPanel_CMPBlankWindow448")).DataContext = ipOb;
                    ((ListView)FindName("listView_CMPBlankWindowSrc448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[6] };
                    ((ListView)FindName("listView_CMPBlankWindowRest448")).ItemsSource = new GARLATIXOb<IPParameter> { ipOb[14], ipOb[7], ipOb[15], ipOb[16], ipOb[8] };
                }

            }
            // Work-mode selection. For the 460 and 448 groups it swaps which view is the last
            // child of the group's StackPanel. For the 4A0 and 448 groups it also applies or lifts
            // the CMP_1/CMP_3 lock.
            if (comboBox.Name == "工作模式选择")
            {
                string cmpWorkMode = comboBox.SelectedItem.ToString();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    GARLATIXOb<IPParameter> ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP460")).DataContext;
                    StackPanel stackPanel_CMP460 = (StackPanel)FindName("stackPanel_CMP460");
                    ListView listView_CMPSingle460 = (ListView)FindName("listView_CMPSingle460");
                    ScrollViewer scrollViewer_CMPScan460 = (ScrollViewer)FindName("scrollViewer_CMPScan460");
                    // Any value other than "SINGLE" shows the scan view.
                    if (cmpWorkMode == "SINGLE")
                    {
                        // The last child of stackPanel_CMP460 is always the mode-specific view, so
                        // removing it and adding the new one keeps exactly one of the two present.
                        // Because the old view is detached first, the same ListView can be added
                        // back when the mode is chosen again. The panel must have at least one
                        // child, or RemoveAt(-1) throws.
                        stackPanel_CMP460.Children.RemoveAt(stackPanel_CMP460.Children.Count - 1);
                        stackPanel_CMP460.Children.Add(listView_CMPSingle460);
                    }
                    else
                    {
                        stackPanel_CMP460.Children.RemoveAt(stackPanel_CMP460.Children.Count - 1);
                        stackPanel_CMP460.Children.Add(scrollViewer_CMPScan460);
                    }
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    GARLATIXOb<IPParameter> ipOb = ((GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP4A0")).DataContext);
                    ListView listView_CMPNormal4A0 = ((ListView)FindName("listView_CMPNormal4A0"));
                    // Only "Normal" restores the regular input parameters (1, 2); every other mode
                    // is treated as window mode.
                    if (cmpWorkMode == "Normal")
                    {
                        listView_CMPNormal4A0.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };
                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En2 = true;
                            cmp1ConfigOb.StrList[0] = "";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En2 = true;
                            cmp3ConfigOb.StrList[0] = "";
                        }
                    }
                    else
                    {
                        // Window mode shows indices 9 and 10 in place of 1 and 2 and keeps the
                        // rest of the list. For CMPx_2 or CMPx_4 it disables the lower paired
                        // unit, as the enable handler does.
                        listView_CMPNormal4A0.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[9], ipOb[10], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };
                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En = false;
                            cmp1ConfigOb.En2 = false;
                            cmp1ConfigOb.StrList[0] = "CMP_2 is set to \"Window\" mode, no need to config CMP_1. ";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En = false;
                            cmp3ConfigOb.En2 = false;
                            cmp3ConfigOb.StrList[0] = "CMP_4 is set to \"Window\" mode, no need to config CMP_3. ";
                        }
                    }
                }
                // The 448 group has three cases: "Normal" and "Scan" both unlock the paired unit,
                // and any other value is handled as window mode.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> ipOb = ((GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP448")).DataContext);
                    StackPanel stackPanel_CMP448 = (StackPanel)FindName("stackPanel_CMP448");
                    ListView listView_CMPSingle448 = (ListView)FindName("listView_CMPSingle448");
                    ScrollViewer scrollViewer_CMPScan448 = (ScrollViewer)FindName("scrollViewer_CMPScan448");
                    // Normal mode swaps the single list back in as the last child and rebuilds its
                    // items, because window mode may have replaced them.
                    if (cmpWorkMode == "Normal")
                    {
                        stackPanel_CMP448.Children.RemoveAt(stackPanel_CMP448.Children.Count - 1);
                        stackPanel_CMP448.Children.Add(listView_CMPSingle448);
                        if(selectedFootPrint.Name.Contains("HC32F334"))
                            listView_CMPSingle448.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[17], ipOb[11], ipOb[12], ipOb[13] };
                        else
                            listView_CMPSingle448.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[1], ipOb[2], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };
                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En2 = true;
                            cmp1ConfigOb.StrList[0] = "";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En2 = true;
                            cmp3ConfigOb.StrList[0] = "";
                        }
                    }
                    else if (cmpWorkMode == "Scan")
                    {
                        // Scan mode only swaps in the scan scroll viewer and unlocks the paired
                        // unit. The single list's items are left as they were.
                        stackPanel_CMP448.Children.RemoveAt(stackPanel_CMP448.Children.Count - 1);
                        stackPanel_CMP448.Children.Add(scrollViewer_CMPScan448);
                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En2 = true;
                            cmp1ConfigOb.StrList[0] = "";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En2 = true;
                            cmp3ConfigOb.StrList[0] = "";
                        }
                    }
                    else
                    {
                        // Window mode reuses the single list with indices 9 and 10. The position
                        // of index 17 differs between the two footprint cases: after 5 for
                        // "HC32F334", first otherwise.
                        stackPanel_CMP448.Children.RemoveAt(stackPanel_CMP448.Children.Count - 1);
                        stackPanel_CMP448.Children.Add(listView_CMPSingle448);
                        if (selectedFootPrint.Name.Contains("HC32F334"))
                            listView_CMPSingle448.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[9], ipOb[10], ipOb[3], ipOb[4], ipOb[5], ipOb[17], ipOb[11], ipOb[12], ipOb[13] };
                        else
                            listView_CMPSingle448.ItemsSource = new GARLATIXOb<IPParameter> { ipOb[17], ipOb[9], ipOb[10], ipOb[3], ipOb[4], ipOb[5], ipOb[11], ipOb[12], ipOb[13] };

                        if (ipOb.Name == "CMPx_2")
                        {
                            cmp1ConfigOb.En = false;
                            cmp1ConfigOb.En2 = false;
                            cmp1ConfigOb.StrList[0] = "CMP_2 is set to \"Window\" mode, no need to config CMP_1. ";
                        }
                        if (ipOb.Name == "CMPx_4")
                        {
                            cmp3ConfigOb.En = false;
                            cmp3ConfigOb.En2 = false;
                            cmp3ConfigOb.StrList[0] = "CMP_4 is set to \"Window\" mode, no need to config CMP_3. ";
                        }
                    }
                }
            }
            // Input-scan selection for the 448 group only. It toggles ValueEn on indices 1 and 2:
            // "INP" disables 1 and enables 2, "INM" does the reverse, and any other value enables
            // both.
            if (comboBox.Name == "输入扫描模式")
            {
                string cmpInpScanMode = comboBox.SelectedItem.ToString();
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP448")).DataContext;
                    if (cmpInpScanMode == "INP")
                    {
                        ipOb[1].ValueEn = false;
                        ipOb[2].ValueEn = true;
                    }
                    else if (cmpInpScanMode == "INM")
                    {
                        ipOb[1].ValueEn = true;
                        ipOb[2].ValueEn = false;
                    }
                    else
                    {
                        ipOb[1].ValueEn = true;
                        ipOb[2].ValueEn = true;
                    }
                }
            }
            // Blank-window selection for the 448 group only. "LVL" enables index 7 and disables 15
            // and 16, and "EDGE" does the reverse. Any other value leaves all three as they were.
            if (comboBox.Name == "空白窗口模式选择")
            {
                string cmpBlankWindowMode = comboBox.SelectedItem.ToString();
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    GARLATIXOb<IPParameter> ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP448")).DataContext;
                    if (cmpBlankWindowMode == "LVL")
                    {
                        ipOb[7].ValueEn = true;
                        ipOb[15].ValueEn = false;
                        ipOb[16].ValueEn = false;
                    }
                    else if (cmpBlankWindowMode == "EDGE")
                    {
                        ipOb[7].ValueEn = false;
                        ipOb[15].ValueEn = true;
                        ipOb[16].ValueEn = true;
                    }
                }
            }
            // Interrupt-enable selection. It adds or removes the unit's INT_SRC_CMP source, using
            // the same last-character naming as the check box handler.
            if (comboBox.Name == "比较中断许可")
            {
                string cmpIntEnbl = comboBox.SelectedItem.ToString();
                // As in the check box handler, an empty collection is replaced by the matching
                // group's DataContext.
                GARLATIXOb<IPParameter> ipOb = new GARLATIXOb<IPParameter>();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP460")).DataContext;
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP4A0")).DataContext;
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448")|| selectedFootPrint.Name.Contains("HC32F334"))
                    ipOb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_CMP448")).DataContext;
                // The interrupt table changes only while the unit's En flag is set. A disabled
                // unit keeps its choice until it is enabled, and then the check box handler
                // registers the source.
                if (ipOb.En)
                {
                    if (cmpIntEnbl == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_CMP" + ipOb.Name.Substring(ipOb.Name.Length - 1), true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_CMP" + ipOb.Name.Substring(ipOb.Name.Length - 1), false);
                    }
                }
            }
        }


        #endregion

        #endregion
    }
}
