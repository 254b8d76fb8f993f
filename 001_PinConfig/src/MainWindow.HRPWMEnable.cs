/*
 * Keeps the interrupt controller (INTC) settings in step with the enable checkbox of an HRPWM
 * counter unit. The unit being edited is the object bound as DataContext of the
 * stackPanel_HrpwmCnt panel, and the part of its name after the first underscore is used to build
 * interrupt source names. Clearing the checkbox turns off that unit's own sources, and turns off
 * the shared DLYPRT and BMOVF sources only when other enabled HRPWM units do not still need them.
 * Checking it turns on each source whose enable parameter reads "ENABLE".
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Acts only while the checkbox is enabled, so a state change on a disabled checkbox leaves
        /// the INTC configuration untouched.
        /// </summary>
        private void HRPWMCMEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;

            if (checkbox.IsEnabled)
            {
                GARLATIXOb<IPParameter> configOb = (GARLATIXOb<IPParameter>)((StackPanel)FindName("stackPanel_HrpwmCnt")).DataContext;
                // For a name such as "HRPWM_0" this yields "0", giving sources like
                // "INT_SRC_HRPWM_0_GCMP_A". With no underscore, IndexOf returns -1, the start
                // index becomes 0, and the whole name is used.
                string hrpwmUnit = configOb.Name.Substring(configOb.Name.IndexOf("_") + 1);

                if (checkbox.IsChecked.Value == false)
                {
                    // All twelve per-unit sources are cleared without checking their parameter
                    // values.
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_A", false); //自动关闭中断(计数匹配GCMP_A)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_B", false); //自动关闭中断(计数匹配GCMP_B)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_C", false); //自动关闭中断(计数匹配GCMP_C)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_D", false); //自动关闭中断(计数匹配GCMP_D)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_E", false); //自动关闭中断(计数匹配GCMP_E)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_F", false); //自动关闭中断(计数匹配GCMP_F)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_OVF", false);    //自动关闭中断(周期匹配OVF)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_UDF", false);    //自动关闭中断(零点匹配UDF)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCAP_A", false); //自动关闭中断(捕获GCAP_A)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCAP_B", false); //自动关闭中断(捕获GCAP_B)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_SCMP_A", false); //自动关闭中断(专用比较SCMP_A)
                    UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_SCMP_B", false); //自动关闭中断(专用比较SCMP_B)

                    // DLYPRT has no unit in its name, so it is shared by all units. It stays on if
                    // any other enabled HRPWM unit (skipped by name comparison) has its delayed
                    // idle entry interrupt set to ENABLE. First() throws if that parameter is
                    // absent.
                    bool isDLYPRT = true;
                    foreach (var hrpwmConfig in ipConfigObList.Where(n => n.Name.Contains("HRPWM_")))
                    {
                        if (hrpwmConfig.Name != configOb.Name && hrpwmConfig.En == true)
                        {
                            if (hrpwmConfig.Where(n => n.Name == "延时空闲进入中断使能").First().Value == "ENABLE")
                            {
                                isDLYPRT = false;
                                break;
                            }
                        }
                    }
                    if (isDLYPRT)
                        UpdateINTCConfigOB("INT_SRC_HRPWM_DLYPRT", false); //自动关闭中断(延时空闲进入)
                    // BMOVF is also shared, but the test is looser. It stays on whenever any other
                    // HRPWM unit is enabled, whatever that unit's burst overflow setting is. The
                    // match is Contains("HRPWM_"), so every IP whose name holds that substring
                    // counts.
                    bool isBMOVF = true;
                    foreach (var hrpwmConfig in ipConfigObList.Where(n => n.Name.Contains("HRPWM_")))
                    {
                        if (hrpwmConfig.Name != configOb.Name && hrpwmConfig.En == true)
                        {
                            isBMOVF = false;
                            break;
                        }
                    }
                    if (isBMOVF)
                        UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", false); //自动关闭中断(间隔输出上溢)
                }
                else //如果为checked时,则检查是否有相应中断开启并且需要打开INTC中对应的中断
                {
                    // Checking the box only ever turns sources on. Sources whose parameter is not
                    // "ENABLE" keep their current INTC state. Each lookup uses First(), which
                    // throws InvalidOperationException if configOb lacks the named parameter.
                    if (configOb.Where(n => n.Name == "计数匹配中断使能A").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_A", true); //自动打开中断(计数匹配GCMP_A)
                    if (configOb.Where(n => n.Name == "计数匹配中断使能B").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_B", true); //自动打开中断(计数匹配GCMP_B)
                    if (configOb.Where(n => n.Name == "计数匹配中断使能C").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_C", true); //自动打开中断(计数匹配GCMP_C)
                    if (configOb.Where(n => n.Name == "计数匹配中断使能D").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_D", true); //自动打开中断(计数匹配GCMP_D)
                    if (configOb.Where(n => n.Name == "计数匹配中断使能E").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_E", true); //自动打开中断(计数匹配GCMP_E)
                    if (configOb.Where(n => n.Name == "计数匹配中断使能F").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCMP_F", true); //自动打开中断(计数匹配GCMP_F)
                    if (configOb.Where(n => n.Name == "周期匹配中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_OVF", true);    //自动打开中断(周期匹配OVF)
                    if (configOb.Where(n => n.Name == "零点匹配中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_UDF", true);    //自动打开中断(零点匹配UDF)
                    if (configOb.Where(n => n.Name == "捕获中断使能A").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCAP_A", true); //自动打开中断(捕获GCAP_A)
                    if (configOb.Where(n => n.Name == "捕获中断使能B").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_GCAP_B", true); //自动打开中断(捕获GCAP_B)
                    // SCMP_A is a single INTC source serving both up-count and down-count
                    // dedicated compare A, so either one being ENABLE turns it on. SCMP_B below
                    // follows the same rule.
                    if (configOb.Where(n => n.Name == "专用向上计数中断使能A").First().Value == "ENABLE" ||
                        configOb.Where(n => n.Name == "专用向下计数中断使能A").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_SCMP_A", true); //自动打开中断(专用比较SCMP_A)
                    if (configOb.Where(n => n.Name == "专用向上计数中断使能B").First().Value == "ENABLE" ||
                        configOb.Where(n => n.Name == "专用向下计数中断使能B").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_" + hrpwmUnit + "_SCMP_B", true); //自动打开中断(专用比较SCMP_B)
                    // The shared DLYPRT source is turned on from this unit's own setting alone.
                    if (configOb.Where(n => n.Name == "延时空闲进入中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_DLYPRT", true);                   //自动打开中断(延时空闲进入)
                    // The burst overflow setting is read from the hrpwmConfigOb field, not from
                    // configOb, the panel's DataContext used above.
                    if (hrpwmConfigOb.Where(n => n.Name == "间隔输出上溢中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_HRPWM_BMOVF", true);                    //自动打开中断(间隔输出上溢)
                }
            }
        }

        /// <summary>
        /// The body is empty, so toggling this checkbox makes no INTC update.
        /// </summary>
        private void HRPWMCHEnCheckChanged(object sender, RoutedEventArgs e)
        {

        }
    }
}
