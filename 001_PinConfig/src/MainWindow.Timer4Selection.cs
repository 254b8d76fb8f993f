/*
 * Keeps the Timer4 settings consistent when one of its combo boxes changes its selection.
 * Dependent parameters are unlocked or locked, some are forced to "DISABLE", flags on the PWM
 * settings object are toggled, and interrupt sources are added or removed through
 * UpdateINTCConfigOB. Each branch reads the current counter, output-compare, PWM or
 * special-compare settings from the DataContext of a named Grid. It then finds the matching
 * parameter group in ipConfigObList by a composed name. Some branches apply only to footprints
 * whose name contains listed prefixes. A small helper collects the ListView controls that are
 * direct visual children of a StackPanel.
 */
#region Using Directives
using Microsoft.Win32;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers; 
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using NPOI.XSSF.Util;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Media.TextFormatting;
#endregion


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {




        /// <summary>
        /// 定时器4ComboBox选择事件
        /// </summary>
        private void Timer4ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler expects the sender to be a ComboBox, and it tells the controls that
            // share it apart only by their Name.
            ComboBox comboBox = sender as ComboBox;
            // A null selection, such as when the items are cleared or rebound, leaves every
            // dependent setting unchanged.
            if (comboBox.SelectedItem == null)
                return;

            // The branches are separate if statements, not an else-if chain. Every branch tests a
            // different Name, so at most one of them acts on a given event.
            if (comboBox.Name == "时钟源选择")
            {
                // FindName returns the Grid registered under that name in this window's namescope.
                // Its DataContext holds the settings of the counter being edited, and later
                // branches read it the same way.
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                // The counter's parameter group is found by appending the last character of
                // CntName to "Timer4Cnt". For example, a CntName ending in '2' selects the group
                // named "Timer4Cnt2". First() throws when nothing matches, so that group must
                // already be in ipConfigObList.
                GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4Cnt" + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();
                // Dependent fields are only unlocked or locked while the counter is enabled. With
                // CntEn false the selection is kept, but nothing else changes.
                if (m010TIMER4ConfigParm.CntEn)
                {
                    // "计数时钟分频" can be edited only when the clock source is "INTERNCLK". Any other
                    // source locks it and keeps its current value.
                    if (comboBox.SelectedItem.ToString() == "INTERNCLK")
                        ipob.Where(ip => ip.Name == "计数时钟分频").First().ValueEn = true;
                    else
                        ipob.Where(ip => ip.Name == "计数时钟分频").First().ValueEn = false;
                }
            }
            // The divider rule below applies only when the footprint name contains one of these
            // eight prefixes. For other footprints, changing the divider has no side effects here.
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")||
                selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                if (comboBox.Name == "计数时钟分频")
                {
                    Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                    M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                    GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4Cnt" + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();
                    if (m010TIMER4ConfigParm.CntEn)
                    {
                        // With "DIV1" the "计数方向输出到端口使能" field may be edited. Any other divider
                        // first forces it to "DISABLE" and then locks it.
                        if (comboBox.SelectedItem.ToString() == "DIV1")
                            ipob.Where(ip => ip.Name == "计数方向输出到端口使能").First().ValueEn = true;
                        else
                        {
                            // Value is reset before ValueEn is cleared, so a locked field cannot
                            // keep an "ENABLE" chosen earlier.
                            ipob.Where(ip => ip.Name == "计数方向输出到端口使能").First().Value = "DISABLE";
                            ipob.Where(ip => ip.Name == "计数方向输出到端口使能").First().ValueEn = false;
                        }
                    }
                }
            }
            // The hardware-start rule uses a smaller set of four footprint prefixes.
            if (selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334"))
            {
                if (comboBox.Name == "硬件启动使能")
                {
                    Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                    M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                    GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4Cnt" + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();
                    if (m010TIMER4ConfigParm.CntEn)
                    {
                        // Only "ENABLE" unlocks "硬件触发源选择". Any other value locks the trigger
                        // source but leaves its value as it was.
                        if (comboBox.SelectedItem.ToString() == "ENABLE")
                            ipob.Where(ip => ip.Name == "硬件触发源选择").First().ValueEn = true;
                        else
                            ipob.Where(ip => ip.Name == "硬件触发源选择").First().ValueEn = false;
                    }
                }
            }
            if (comboBox.Name == "下溢中断使能")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;

                // The interrupt source name is built from the counter name. For one footprint
                // family it uses the fixed prefix "TMR4" instead. For example, with intName "X"
                // the underflow source becomes "INT_SRC_X_UDF".
                string intName = m010TIMER4ConfigParm.CntName;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                     intName = "TMR4";

                if (m010TIMER4ConfigParm.CntEn)
                {
                    // UpdateINTCConfigOB gets the composed source name, with true for "ENABLE" and
                    // false for any other selection, so the interrupt configuration follows this
                    // combo box.
                    if (comboBox.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_UDF",true);
                    else
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_UDF", false);

                }
            }
            // Same pattern as the underflow branch, but it builds the "_OVF" source name.
            if (comboBox.Name == "上溢中断使能")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                string intName = m010TIMER4ConfigParm.CntName;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    intName = "TMR4";

                if (m010TIMER4ConfigParm.CntEn)
                {
                    if (comboBox.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_OVF", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_OVF", false);
                }
            }
            if (comboBox.Name == "计数匹配中断使能")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                string intName = m010TIMER4ConfigParm.CntName;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    intName = "TMR4";
                // The compare-match source also needs the output-compare grid's settings. Their
                // OCName is appended after "_GCMP_".
                grid = (Grid)this.FindName("grid_Timer4OC");
                M010TIMER4OCParaMeter m010TIMER4OCParm = (M010TIMER4OCParaMeter)grid.DataContext;
                // The counter and the selected output-compare channel must both be enabled before
                // the interrupt source is added or removed.
                if (m010TIMER4ConfigParm.CntEn && m010TIMER4OCParm.OCEn)
                {
                    if (comboBox.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_GCMP_" + m010TIMER4OCParm.OCName, true);
                    else
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_GCMP_" + m010TIMER4OCParm.OCName, false);
                }
            }
            if (comboBox.Name == "重载中断使能")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                string intName = m010TIMER4ConfigParm.CntName;

                if (selectedFootPrint.Name.Contains("HC32F334"))
                    intName = "TMR4";

                // Reload interrupts belong to one PWM channel. PWMName from the PWM grid's
                // settings completes the name after "_RELOAD_", and PWMEn must also be true.
                grid = (Grid)this.FindName("grid_Timer4PWM");
                M010TIMER4PWMParameter m010TIMER4PWMParm = (M010TIMER4PWMParameter)grid.DataContext;
                if (m010TIMER4ConfigParm.CntEn&& m010TIMER4PWMParm.PWMEn)
                {
                    if (comboBox.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + intName + "_RELOAD_" + m010TIMER4PWMParm.PWMName, true);
                    else
                        UpdateINTCConfigOB("INT_SRC_" + intName +"_RELOAD_"+ m010TIMER4PWMParm.PWMName, false);
                }
            }
            // Unlike the counter branches above, this branch acts whatever the value of CntEn.
            if (comboBox.Name == "输出模式")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                grid = (Grid)this.FindName("grid_Timer4PWM");
                M010TIMER4PWMParameter m010TIMER4PWMParm = (M010TIMER4PWMParameter)grid.DataContext;
                // The PWM parameter group name is "Timer4PWM", then the PWM channel name, then the
                // last character of CntName.
                GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4PWM" + m010TIMER4PWMParm.PWMName + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();
            
                // PDREn is cleared only for "THROUGH". Every other output mode sets it.
                if (comboBox.SelectedItem.ToString() == "THROUGH")
                {
                    m010TIMER4PWMParm.PDREn = false;
                }
                else
                {
                    m010TIMER4PWMParm.PDREn = true;
                }

                // "DEAD_TMR_FILTER" forces "重载使能" and "重载中断使能" to "DISABLE" and locks both, while
                // still setting PFSREn to true.
                if (comboBox.SelectedItem.ToString() == "DEAD_TMR_FILTER")
                {
                    ipob.Where(ip => ip.Name == "重载使能").First().Value = "DISABLE";
                    ipob.Where(ip => ip.Name == "重载使能").First().ValueEn = false;
                    ipob.Where(ip => ip.Name == "重载中断使能").First().Value = "DISABLE";
                    ipob.Where(ip => ip.Name == "重载中断使能").First().ValueEn = false;
                    m010TIMER4PWMParm.PFSREn = true;
                }
                else
                {
                    // In any other mode "重载使能" is unlocked again. PFSREn and whether the reload
                    // interrupt can be edited are then restored from its current value, the same
                    // rule the "重载使能" branch uses.
                    ipob.Where(ip => ip.Name == "重载使能").First().ValueEn = true;
                    if (ipob.Where(ip => ip.Name == "重载使能").First().Value == "DISABLE")
                    {
                        m010TIMER4PWMParm.PFSREn = false;
                        ipob.Where(ip => ip.Name == "重载中断使能").First().ValueEn = false;
                    }
                    else
                    {
                        m010TIMER4PWMParm.PFSREn = true;
                        ipob.Where(ip => ip.Name == "重载中断使能").First().ValueEn = true;
                    }
                   
                   
                }

            }
            // When "重载使能" changes, "DISABLE" clears PFSREn and resets and locks the reload
            // interrupt. Any other value sets PFSREn and unlocks the interrupt without changing
            // its value.
            if (comboBox.Name == "重载使能")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                grid = (Grid)this.FindName("grid_Timer4PWM");
                M010TIMER4PWMParameter m010TIMER4PWMParm = (M010TIMER4PWMParameter)grid.DataContext;
                GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4PWM" + m010TIMER4PWMParm.PWMName + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();
                
                if (comboBox.SelectedItem.ToString()== "DISABLE")
                {
                    m010TIMER4PWMParm.PFSREn = false;
                    ipob.Where(ip => ip.Name == "重载中断使能").First().Value = "DISABLE";
                    ipob.Where(ip => ip.Name == "重载中断使能").First().ValueEn = false;
                }
                else
                {
                    m010TIMER4PWMParm.PFSREn = true;
                    ipob.Where(ip => ip.Name == "重载中断使能").First().ValueEn = true;
                }
            }
            // The event-mode rule does not check CntEn or SCEn. It only switches whether the delay
            // target can be edited.
            if (comboBox.Name == "EVT模式")
            {
                Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                grid= (Grid)this.FindName("grid_Timer4SC");
                M010TIMER4SCParameter m010TIMER4SCParm = (M010TIMER4SCParameter)grid.DataContext;
                // The special-compare group name is "Timer4SC", then SCName, then the last
                // character of CntName.
                GARLATIXOb<IPParameter> ipob = ipConfigObList.Where(ip => ip.Name == "Timer4SC" + m010TIMER4SCParm.SCName + (m010TIMER4ConfigParm.CntName.Substring(m010TIMER4ConfigParm.CntName.Length - 1))).First();

                // "CMP" locks "EVT延时对象选择" but does not reset its value. Any other mode makes it
                // editable.
                if (comboBox.SelectedItem.ToString() == "CMP")
                {
                    ipob.Where(ip => ip.Name == "EVT延时对象选择").First().ValueEn = false;
                }
                else
                    ipob.Where(ip => ip.Name == "EVT延时对象选择").First().ValueEn = true;
            }
            // Special compare-match interrupts are handled only for these four footprint prefixes.
            if (selectedFootPrint.Name.Contains("HC32F448") ||
                selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || 
                selectedFootPrint.Name.Contains("HC32F334"))
            {
                if (comboBox.Name == "专用计数比较匹配中断使能")
                {
                    Grid grid = (Grid)this.FindName("grid_Timer4Cnt");
                    M010TIMER4ConfigParameter m010TIMER4ConfigParm = (M010TIMER4ConfigParameter)grid.DataContext;
                    string intName = m010TIMER4ConfigParm.CntName;
                    if (selectedFootPrint.Name.Contains("HC32F334"))
                        intName = "TMR4";

                    grid = (Grid)this.FindName("grid_Timer4SC");
                    M010TIMER4SCParameter m010TIMER4SCParm = (M010TIMER4SCParameter)grid.DataContext;
                    // The counter and the current special-compare channel must both be enabled.
                    if (m010TIMER4ConfigParm.CntEn && m010TIMER4SCParm.SCEn)
                    {
                        // The suffix is the position of the current SC settings in SCConfigList.
                        // For the third entry IndexOf returns 2 and the name becomes
                        // "INT_SRC_X_SCMP2", with no underscore before the index.
                        if (comboBox.SelectedItem.ToString() == "ENABLE")
                            UpdateINTCConfigOB("INT_SRC_" + intName + "_SCMP" + m010TIMER4ConfigParm.SCConfigList.IndexOf(m010TIMER4SCParm).ToString(), true);
                        else
                            UpdateINTCConfigOB("INT_SRC_" + intName + "_SCMP" + m010TIMER4ConfigParm.SCConfigList.IndexOf(m010TIMER4SCParm).ToString(), false);
                    }

                }
            }
        }




        /// <summary>
        /// 通过StackPanel获得其所包含的listview
        /// </summary>
        /// <param name="stackPanel"></param>
        /// <returns></returns>
        private List<ListView> GetListViewFromStackpanel(StackPanel stackPanel)
        {
            // A new list is built on each call and belongs to the caller. It is empty when the
            // panel has no ListView children.
            List<ListView> tmpListViewList = new List<ListView>();

            DependencyObject tmpObject = null;


            // Only direct visual children are scanned, so a ListView nested inside another
            // container in the panel is not returned. The bound i <= count - 1 visits indices 0
            // through count - 1 in visual-tree order.
            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(stackPanel) - 1; i++)
            {
                tmpObject = VisualTreeHelper.GetChild(stackPanel, i);
                if (tmpObject is ListView)
                {

                    tmpListViewList.Add((ListView)tmpObject);
                }
            }

            return tmpListViewList;
        }
    }
}
