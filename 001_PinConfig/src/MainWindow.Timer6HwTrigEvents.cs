/*
 * Builds the Timer6 hardware-trigger-event settings from the window's state. It reads the chosen
 * source for each event slot from timer6ConfigOb. It then scans every counter in
 * m010TIMER6ConfigParametersList, and each counter's compare channels, to decide whether each slot
 * is actually used. It also joins the software-sync selections into ' | '-separated macro lists.
 * Which checks run, and whether slots 2 and 3 and the update sync are handled at all, depends on
 * substrings of selectedFootPrint.Name, so both collections and selectedFootPrint must be filled
 * before the call.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using NPOI.Util;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using static NPOI.HSSF.Util.HSSFColor;
using NPOI.SS.Formula.Functions;
using System.Security.Cryptography;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns a new parameter object. The En flags are only ever set to true here, so a flag
        /// that no scan sets keeps whatever value the new object starts with.
        /// </summary>
        private Timer6HwTrigEvtParameter GetTimer6HwTrigEvtParameter()
        {
            Timer6HwTrigEvtParameter timer6HwTrigEvtParameter = new Timer6HwTrigEvtParameter();
            // First() throws InvalidOperationException if timer6ConfigOb has no entry with exactly
            // this Name, so both slot 0 and slot 1 selection entries must exist for every
            // footprint.
            timer6HwTrigEvtParameter.Evt0 = timer6ConfigOb.Where(ip => ip.Name == "硬件触发事件0选择").First().Value;
            timer6HwTrigEvtParameter.Evt1 = timer6ConfigOb.Where(ip => ip.Name == "硬件触发事件1选择").First().Value;

            // The sync strings start empty so the loop below can append with +=, and so the later
            // != string.Empty checks can tell whether anything was added.
            timer6HwTrigEvtParameter.SWSynStart = string.Empty;
            timer6HwTrigEvtParameter.SWSynStop = string.Empty;
            timer6HwTrigEvtParameter.SWSynZero = string.Empty;
            timer6HwTrigEvtParameter.SWSynUpd = string.Empty;

            // Scans counters for any use of EVT0. The first hardware counting,
            // start/stop/zero/update or capture use sets En0, and a break leaves this loop, since
            // one use is enough.
            foreach (var timer6ConfigParameter in m010TIMER6ConfigParametersList)
            {
                // Counting edges matter only when the counter is enabled and clocked from
                // hardware. A counter with CntEn false is still checked below for start/stop/zero
                // and capture triggers.
                if (timer6ConfigParameter.CntEn)
                {
                    if (timer6ConfigParameter.ClkSrc == "HW")
                    {
                        if (timer6ConfigParameter.HWCntUp.Contains("EVT0") || timer6ConfigParameter.HWCntDown.Contains("EVT0"))
                        {
                            timer6HwTrigEvtParameter.En0 = true;
                            break;
                        }
                    }
                }

                // For this two-name footprint group only start, stop and zero are checked; HWUpd
                // is not looked at here.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    if ((timer6ConfigParameter.HWStart.Contains("EVT0") || timer6ConfigParameter.HWStop.Contains("EVT0")) || timer6ConfigParameter.HWZero.Contains("EVT0"))
                    {
                        timer6HwTrigEvtParameter.En0 = true;
                        break;
                    }
                }
                // The eight-name group also checks HWUpd. For a footprint name matching neither
                // group, only counting and capture uses can set En0.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (((timer6ConfigParameter.HWStart.Contains("EVT0") || timer6ConfigParameter.HWStop.Contains("EVT0")) || timer6ConfigParameter.HWZero.Contains("EVT0")) || timer6ConfigParameter.HWUpd.Contains("EVT0"))
                    {
                        timer6HwTrigEvtParameter.En0 = true;
                        break;
                    }
                }
                // A compare channel counts only when it is enabled and in CAPT_INPUT mode. The
                // break below leaves just this inner loop, so scanning goes on with the next
                // counter, but En0 stays true.
                foreach (var timer6CmpConfigParameter in timer6ConfigParameter.M010TIMER6CmpConfigParameters)
                {
                    if (timer6CmpConfigParameter.GCMEn)
                    {
                        if (timer6CmpConfigParameter.FunMode == "CAPT_INPUT")
                        {
                            if (timer6CmpConfigParameter.HWCap.Contains("EVT0"))
                            {
                                timer6HwTrigEvtParameter.En0 = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Same scan as above, for EVT1 and En1. Running it as a separate pass means the break
            // taken on an EVT0 match cannot cut the EVT1 search short, and the reverse.
            foreach (var timer6ConfigParameter in m010TIMER6ConfigParametersList)
            {
                if (timer6ConfigParameter.CntEn)
                {
                    if (timer6ConfigParameter.ClkSrc == "HW")
                    {
                        if (timer6ConfigParameter.HWCntUp.Contains("EVT1") || timer6ConfigParameter.HWCntDown.Contains("EVT1"))
                        {
                            timer6HwTrigEvtParameter.En1 = true;
                            break;
                        }
                    }
                }

                // Same footprint rules as in the EVT0 scan: no HWUpd check for this group.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    if ((timer6ConfigParameter.HWStart.Contains("EVT1") || timer6ConfigParameter.HWStop.Contains("EVT1")) || timer6ConfigParameter.HWZero.Contains("EVT1"))
                    {
                        timer6HwTrigEvtParameter.En1 = true;
                        break;
                    }
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (((timer6ConfigParameter.HWStart.Contains("EVT1") || timer6ConfigParameter.HWStop.Contains("EVT1")) || timer6ConfigParameter.HWZero.Contains("EVT1")) || timer6ConfigParameter.HWUpd.Contains("EVT1"))
                    {
                        timer6HwTrigEvtParameter.En1 = true;
                        break;
                    }
                }
                foreach (var timer6CmpConfigParameter in timer6ConfigParameter.M010TIMER6CmpConfigParameters)
                {
                    if (timer6CmpConfigParameter.GCMEn)
                    {
                        if (timer6CmpConfigParameter.FunMode == "CAPT_INPUT")
                        {
                            if (timer6CmpConfigParameter.HWCap.Contains("EVT1"))
                            {
                                timer6HwTrigEvtParameter.En1 = true;
                                break;
                            }
                        }
                    }
                }
            }


            // Each counter whose sync option is the string ENABLE appends ' | TMR6_SW_SYNC_U' plus
            // its CntName, so each result becomes an OR expression of macro names in list order.
            foreach (var timer6ConfigParameter in m010TIMER6ConfigParametersList)
            {
                if (timer6ConfigParameter.SWSynStart == "ENABLE")
                    timer6HwTrigEvtParameter.SWSynStart += " | TMR6_SW_SYNC_U" + timer6ConfigParameter.CntName;
                if (timer6ConfigParameter.SWSynStop == "ENABLE")
                    timer6HwTrigEvtParameter.SWSynStop += " | TMR6_SW_SYNC_U" + timer6ConfigParameter.CntName;
                if (timer6ConfigParameter.SWSynZero == "ENABLE")
                    timer6HwTrigEvtParameter.SWSynZero += " | TMR6_SW_SYNC_U" + timer6ConfigParameter.CntName;
                // The update sync is collected only for the eight-name group; for other footprints
                // SWSynUpd stays empty.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (timer6ConfigParameter.SWSynUpd == "ENABLE")
                        timer6HwTrigEvtParameter.SWSynUpd += " | TMR6_SW_SYNC_U" + timer6ConfigParameter.CntName;
                }
            }
            // Substring(3) drops the leading ' | ' left by the first append. Example: counters
            // named 1 and 2 with SWSynStart ENABLE give ' | TMR6_SW_SYNC_U1 | TMR6_SW_SYNC_U2',
            // trimmed to 'TMR6_SW_SYNC_U1 | TMR6_SW_SYNC_U2'. An empty string is skipped, since
            // Substring(3) on it would throw.
            if (timer6HwTrigEvtParameter.SWSynStart != string.Empty) timer6HwTrigEvtParameter.SWSynStart = timer6HwTrigEvtParameter.SWSynStart.Substring(3);
            if (timer6HwTrigEvtParameter.SWSynStop != string.Empty) timer6HwTrigEvtParameter.SWSynStop = timer6HwTrigEvtParameter.SWSynStop.Substring(3);
            if (timer6HwTrigEvtParameter.SWSynZero != string.Empty) timer6HwTrigEvtParameter.SWSynZero = timer6HwTrigEvtParameter.SWSynZero.Substring(3);
            // This is the same name test that guarded the SWSynUpd appends, so the trim runs only
            // where an append could have happened.
            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
            {
                if (timer6HwTrigEvtParameter.SWSynUpd != string.Empty) timer6HwTrigEvtParameter.SWSynUpd = timer6HwTrigEvtParameter.SWSynUpd.Substring(3);
            }

            // Event slots 2 and 3 are handled only for these five names, all of which are in the
            // eight-name group. For other footprints Evt2, Evt3, En2 and En3 are not touched here.
            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32F4A2") ||
                selectedFootPrint.Name.Contains("HC32F467") ||
                selectedFootPrint.Name.Contains("HC32F334"))
            {
                // These lookups run only inside this branch, so timer6ConfigOb needs the slot 2
                // and 3 entries only for these footprints; otherwise First() would throw.
                timer6HwTrigEvtParameter.Evt2 = timer6ConfigOb.Where(ip => ip.Name == "硬件触发事件2选择").First().Value;
                timer6HwTrigEvtParameter.Evt3 = timer6ConfigOb.Where(ip => ip.Name == "硬件触发事件3选择").First().Value;

                // Slot 2 scan. Start, stop, zero and update are checked with no further footprint
                // test, which matches the eight-name branch of the earlier scans because every
                // name reaching here belongs to that group.
                foreach (var timer6ConfigParameter in m010TIMER6ConfigParametersList)
                {
                    if (timer6ConfigParameter.CntEn)
                    {
                        if (timer6ConfigParameter.ClkSrc == "HW")
                        {
                            if (timer6ConfigParameter.HWCntUp.Contains("EVT2") || timer6ConfigParameter.HWCntDown.Contains("EVT2"))
                            {
                                timer6HwTrigEvtParameter.En2 = true;
                                break;
                            }
                        }
                    }
                    if (((timer6ConfigParameter.HWStart.Contains("EVT2") || timer6ConfigParameter.HWStop.Contains("EVT2")) || timer6ConfigParameter.HWZero.Contains("EVT2")) || timer6ConfigParameter.HWUpd.Contains("EVT2"))
                    {
                        timer6HwTrigEvtParameter.En2 = true;
                        break;
                    }
                    // As in the earlier scans, the break inside this loop only ends the
                    // compare-channel loop, not the counter loop.
                    foreach (var timer6CmpConfigParameter in timer6ConfigParameter.M010TIMER6CmpConfigParameters)
                    {
                        if (timer6CmpConfigParameter.GCMEn)
                        {
                            if (timer6CmpConfigParameter.FunMode == "CAPT_INPUT")
                            {
                                if (timer6CmpConfigParameter.HWCap.Contains("EVT2"))
                                {
                                    timer6HwTrigEvtParameter.En2 = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Slot 3 scan, identical to the slot 2 scan but for EVT3 and En3.
                foreach (var timer6ConfigParameter in m010TIMER6ConfigParametersList)
                {
                    if (timer6ConfigParameter.CntEn)
                    {
                        if (timer6ConfigParameter.ClkSrc == "HW")
                        {
                            if (timer6ConfigParameter.HWCntUp.Contains("EVT3") || timer6ConfigParameter.HWCntDown.Contains("EVT3"))
                            {
                                timer6HwTrigEvtParameter.En3 = true;
                                break;
                            }
                        }
                    }
                    if (((timer6ConfigParameter.HWStart.Contains("EVT3") || timer6ConfigParameter.HWStop.Contains("EVT3")) || timer6ConfigParameter.HWZero.Contains("EVT3")) || timer6ConfigParameter.HWUpd.Contains("EVT3"))
                    {
                        timer6HwTrigEvtParameter.En3 = true;
                        break;
                    }
                    foreach (var timer6CmpConfigParameter in timer6ConfigParameter.M010TIMER6CmpConfigParameters)
                    {
                        if (timer6CmpConfigParameter.GCMEn)
                        {
                            if (timer6CmpConfigParameter.FunMode == "CAPT_INPUT")
                            {
                                if (timer6CmpConfigParameter.HWCap.Contains("EVT3"))
                                {
                                    timer6HwTrigEvtParameter.En3 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The caller gets the selections, usage flags and sync lists in one object. Evt2 and
            // Evt3 are left unset for footprints outside the five-name list.
            return timer6HwTrigEvtParameter;
        }
    }
}
