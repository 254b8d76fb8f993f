/*
 * Copies the values the user set for each Timer4 counter from the generic parameter lists in
 * ipConfigObList into the typed entries of m010TIMER4ConfigParametersList, filling in its
 * output-compare, PWM and special-compare sub-entries as well. Each group of settings is found by
 * a name built from a prefix plus the last character of the counter name, and each setting by its
 * display label within that group. Some settings are copied only when the selected footprint name
 * contains certain chip family strings. For special-compare units it also builds two derived
 * strings: an OR-ed list of event match conditions and an interrupt constant name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Window = System.Windows.Window;
using MessageBox = System.Windows.MessageBox;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Updates the existing entries in place and returns nothing, so ipConfigObList,
        /// selectedFootPrint and the counter list with its OC, PWM and SC sub-lists must already be
        /// filled in. Every lookup uses First(), which throws InvalidOperationException when no
        /// group or label matches, so each expected group and label must exist.
        /// </summary>
        private void GetM010Timer4ConfigParametersList()
        {
            foreach (var tmr in m010TIMER4ConfigParametersList)
            {
                // The counter's number is the last character of CntName, so "TMR4_1" selects the
                // group named "Timer4Cnt1"; this only works for single-digit counter numbers.
                var timer4Ob = ipConfigObList.Where(ip => ip.Name == "Timer4Cnt" + tmr.CntName.Substring(tmr.CntName.Length - 1)).First();
                tmr.EckEn = timer4Ob.Where(para => para.Name == "时钟源选择").First().Value;
                tmr.CntCkDiv = timer4Ob.Where(para => para.Name == "计数时钟分频").First().Value;
                tmr.CntMode = timer4Ob.Where(para => para.Name == "波形模式").First().Value;
                tmr.CntBuffEn = timer4Ob.Where(para => para.Name == "缓存使能").First().Value;
                // Contains() is a substring test, so any footprint whose name includes one of
                // these family strings gets the extra port, PWM output and EVT settings; for other
                // footprints these fields keep their previous values.
                if (selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448")
                    || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    tmr.PCTEn = timer4Ob.Where(para => para.Name == "计数方向输出到端口使能").First().Value;
                    tmr.ODT = timer4Ob.Where(para => para.Name == "PWM端口使能位生效时间").First().Value;
                    tmr.AOE = timer4Ob.Where(para => para.Name == "PWM自动输出使能").First().Value;
                    tmr.MOE = timer4Ob.Where(para => para.Name == "PWM主输出使能").First().Value;
                    tmr.EVTRS = timer4Ob.Where(para => para.Name == "EVT输出到端口选择").First().Value;
                }
                // Hardware-start settings are read only for this smaller set of families.
                if (selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    tmr.HST = timer4Ob.Where(para => para.Name == "硬件启动使能").First().Value;
                    // The hardware-start index is the counter number minus one, for example
                    // "TMR4_3" gives "2".
                    tmr.HSTNum = (Convert.ToUInt32(tmr.CntName.Substring(tmr.CntName.Length - 1)) - 1).ToString();
                    tmr.HSTSrc = timer4Ob.Where(para => para.Name == "硬件触发源选择").First().Value;
                    // Counter "TMR4_1" never reads the synchronous-start setting, so its SYNST
                    // keeps whatever value it already had.
                    if (tmr.CntName != "TMR4_1")
                        tmr.SYNST = timer4Ob.Where(para => para.Name == "同步启动使能").First().Value;
                }
                tmr.IrqZEn = timer4Ob.Where(para => para.Name == "下溢中断使能").First().Value;
                tmr.Zim = timer4Ob.Where(para => para.Name == "下溢中断屏蔽个数").First().Value;
                tmr.IrqPEn = timer4Ob.Where(para => para.Name == "上溢中断使能").First().Value;
                tmr.Pim = timer4Ob.Where(para => para.Name == "上溢中断屏蔽个数").First().Value;
                foreach (var oc in tmr.OCConfigList)
                {
                    // Output-compare groups are named prefix + OC name + counter digit, so an OC
                    // named "UH" on counter 2 reads "Timer4OCUH2".
                    var ocOb = ipConfigObList.Where(ip => ip.Name == "Timer4OC" + oc.OCName + tmr.CntName.Substring(tmr.CntName.Length - 1)).First();
                    oc.OCP = ocOb.Where(para => para.Name == "输出无效时端口状态").First().Value;
                    oc.OS = ocOb.Where(para => para.Name == "输出禁止时端口状态").First().Value;
                    if (selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // The port output mode is read only for the same families as the
                        // counter-level PWM settings above.
                        oc.OE = ocOb.Where(para => para.Name == "PWM端口输出模式").First().Value;
                    }
                    oc.OCIE = ocOb.Where(para => para.Name == "计数匹配中断使能").First().Value;
                    oc.OCMCE = ocOb.Where(para => para.Name == "扩展控制使能").First().Value;
                    oc.OCCBuffEn = ocOb.Where(para => para.Name == "OCCR缓存传送模式").First().Value;
                    oc.OCMBuffEn = ocOb.Where(para => para.Name == "OCMR缓存传送模式").First().Value;
                    oc.OCLMC = ocOb.Where(para => para.Name == "OCCR缓存传送周期间隔响应使能").First().Value;
                    oc.OCLMM = ocOb.Where(para => para.Name == "OCMR缓存传送周期间隔响应使能").First().Value;
                }
                foreach (var pin in tmr.PWMConfigList)
                {
                    // PWM groups follow the same naming as the OC groups: prefix, then the PWM
                    // name, then the counter digit.
                    var pinOb = ipConfigObList.Where(ip => ip.Name == "Timer4PWM" + pin.PWMName + tmr.CntName.Substring(tmr.CntName.Length - 1)).First();
                    pin.PWMMD = pinOb.Where(para => para.Name == "输出模式").First().Value;
                    pin.PWMDIVCK = pinOb.Where(para => para.Name == "滤波和死区计数时钟分频").First().Value;
                    pin.PWMLVLS = pinOb.Where(para => para.Name == "输出极性").First().Value;
                    pin.PWMRTE = pinOb.Where(para => para.Name == "重载使能").First().Value;
                    pin.PWMRTID = pinOb.Where(para => para.Name == "重载中断使能").First().Value;
                }
                foreach (var sc in tmr.SCConfigList)
                {
                    var scOb = ipConfigObList.Where(ip => ip.Name == "Timer4SC" + sc.SCName + tmr.CntName.Substring(tmr.CntName.Length - 1)).First();
                    sc.EVTMS = scOb.Where(para => para.Name == "EVT模式").First().Value;
                    sc.EVTOS = scOb.Where(para => para.Name == "EVT输出选择").First().Value;
                    sc.SCZEN = scOb.Where(para => para.Name == "下溢点EVT使能").First().Value;
                    sc.SCUEN = scOb.Where(para => para.Name == "向上计数EVT使能").First().Value;
                    sc.SCPEN = scOb.Where(para => para.Name == "上溢点EVT使能").First().Value;
                    sc.SCDEN = scOb.Where(para => para.Name == "向下计数EVT使能").First().Value;
                    // Reset first because the match condition is built by appending to it.
                    sc.SCMatchCond = string.Empty;
                    // When all four EVT enables are "DISABLE", the condition is the literal "0U"
                    // rather than an empty expression.
                    if (sc.SCZEN == "DISABLE" && sc.SCUEN == "DISABLE" && sc.SCPEN == "DISABLE" && sc.SCDEN == "DISABLE")
                        sc.SCMatchCond = "0U";
                    else
                    {
                        if (sc.SCZEN == "ENABLE")
                            sc.SCMatchCond += "TMR4_EVT_MATCH_CNT_VALLEY | ";
                        if (sc.SCUEN == "ENABLE")
                            sc.SCMatchCond += "TMR4_EVT_MATCH_CNT_UP | ";
                        if (sc.SCPEN == "ENABLE")
                            sc.SCMatchCond += "TMR4_EVT_MATCH_CNT_PEAK | ";
                        if (sc.SCDEN == "ENABLE")
                            sc.SCMatchCond += "TMR4_EVT_MATCH_CNT_DOWN | ";
                        // Removes the trailing " | " (three characters). For example, with only
                        // the valley and peak enables set it yields "TMR4_EVT_MATCH_CNT_VALLEY |
                        // TMR4_EVT_MATCH_CNT_PEAK". Each flag is expected to be "ENABLE" or
                        // "DISABLE": if some flag holds another value and none is "ENABLE", the
                        // string is empty and Substring throws ArgumentOutOfRangeException.
                        sc.SCMatchCond = sc.SCMatchCond.Substring(0, sc.SCMatchCond.Length - 3);
                    }
                    sc.EVTDS = scOb.Where(para => para.Name == "EVT延时对象选择").First().Value;
                    sc.SCBUFEN = scOb.Where(para => para.Name == "缓存传送条件").First().Value;
                    sc.SCLMC = scOb.Where(para => para.Name == "缓存传送周期间隔响应使能").First().Value;
                    sc.SCMPCE = scOb.Where(para => para.Name == "周期间隔响应上溢使能").First().Value;
                    sc.SCMZCE = scOb.Where(para => para.Name == "周期间隔响应下溢使能").First().Value;
                    sc.SCAMC = scOb.Where(para => para.Name == "周期间隔值").First().Value;
                    if (selectedFootPrint.Name.Contains("HC32F448")
                        || selectedFootPrint.Name.Contains("HC32M441")
                        || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // Cleared first so that a disabled interrupt leaves an empty string
                        // instead of a value from an earlier run.
                        sc.SCInt = "";
                        string enableStr = scOb.Where(para => para.Name == "专用计数比较匹配中断使能").First().Value;
                        if (enableStr == "ENABLE")
                            sc.SCInt = "TMR4_INT_SCMP_EVT" + tmr.SCConfigList.IndexOf(sc).ToString();
                    }
                }
            }
        }
    }
}
