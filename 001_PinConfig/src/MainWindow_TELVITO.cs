/*
 * Builds the hardware-trigger event settings for the Timer A units from the current UI state. It
 * copies each event's selected source from the entries in timerAConfigOb, matched by Name. It then
 * scans m010TIMERAConfigParametersList and each unit's compare channels to decide which event
 * enable flags to set, with rules that depend on the selected footprint's part name. Flags are
 * only ever set to true, so any flag that no unit needs is left as the new object constructed it.
 */
using System.Linq;

namespace PinConfig
{
    public partial class MainWindow
    {
        #region HRPWM—硬件触发分析

        /// <summary>
        /// Only Evt0 is read for every footprint; the other event fields stay as constructed unless
        /// the part name matches one of the two groups below.
        /// </summary>
        private TimerAHwTrigEvtParameter GetHRPWMHwTrigEvtParameter()
        {

            TimerAHwTrigEvtParameter ob = new TimerAHwTrigEvtParameter();
            // First() throws InvalidOperationException if no entry has this exact Name, so every
            // name looked up here must exist in timerAConfigOb.
            ob.Evt0 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件0选择").First().Value;
            // The name tests are case-sensitive substring matches. This block reads event 1 from a
            // differently named entry than the later block uses.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))//地瓜板
            {
                ob.Evt1 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件1选择(捕获)").First().Value;
                foreach (var nn in m010TIMERAConfigParametersList)
                {
                    // For this group any unit counts, whatever its CntName. A unit sets En0 if it
                    // is enabled, clocked by "HW" and counts up or down on an "EVT" source, or if
                    // its start, stop or clear-to-zero source is an "EVT".
                    if (nn.CntEn == true && nn.ClkSrc == "HW")
                    {
                        if (nn.HWCntUp.Contains("EVT") || nn.HWCntDown.Contains("EVT"))
                        {
                            ob.En0 = true;
                        }
                    }

                    if ((nn.HWStart.Contains("EVT") || nn.HWStop.Contains("EVT")) || nn.HWZero.Contains("EVT"))
                    {
                        ob.En0 = true;
                    }
                }
                // For this group a separate pass sets En1 if any enabled compare channel in "CAPT"
                // mode captures on an "EVT" source, regardless of whether its unit is enabled.
                foreach (var nn in m010TIMERAConfigParametersList)
                {
                    foreach(var bb in nn.M010TIMERACmpConfigParameters)
                    {
                        if (bb.CMPEn == true&& bb.FunMode=="CAPT")
                        {
                            if (bb.HWCap.Contains("EVT"))
                            {
                                ob.En1 = true;
                            }
                        }
                    }
                }
            }

            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") ||
              selectedFootPrint.Name.Contains("HC32M441") ||
              selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") ||
              selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")
              || selectedFootPrint.Name.Contains("HC32F334"))//开发板
            {
                ob.Evt1 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件1选择").First().Value;
                ob.Evt2 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件2选择").First().Value;
                ob.Evt3 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件3选择").First().Value;
                // Here the flag depends on the unit's CntName, taken in groups of four. Units 1, 5
                // and 9 map to En0, 2, 6 and 10 to En1, 3, 7 and 11 to En2, and 4, 8 and 12 to
                // En3. A CntName outside "1" to "12" sets nothing.
                foreach (var nn in m010TIMERAConfigParametersList)
                {
                    if (nn.CntEn == true && nn.ClkSrc == "HW")
                    {
                        if (nn.HWCntUp.Contains("EVT") || nn.HWCntDown.Contains("EVT"))
                        {
                            if (nn.CntName == "1" || nn.CntName == "5" || nn.CntName == "9")
                            {
                                ob.En0 = true;
                            }
                            if (nn.CntName == "2" || nn.CntName == "6" || nn.CntName == "10")
                            {
                                ob.En1 = true;
                            }
                            if (nn.CntName == "3" || nn.CntName == "7" || nn.CntName == "11")
                            {
                                ob.En2 = true;
                            }
                            if (nn.CntName == "4" || nn.CntName == "8" || nn.CntName == "12")
                            {
                                ob.En3 = true;
                            }
                        }
                    }

                    // Start, stop or zero on an "EVT" uses the same unit-to-flag grouping as
                    // counting.
                    if ((nn.HWStart.Contains("EVT") || nn.HWStop.Contains("EVT")) || nn.HWZero.Contains("EVT"))
                    {
                        if (nn.CntName == "1" || nn.CntName == "5" || nn.CntName == "9")
                        {
                            ob.En0 = true;
                        }
                        if (nn.CntName == "2" || nn.CntName == "6" || nn.CntName == "10")
                        {
                            ob.En1 = true;
                        }
                        if (nn.CntName == "3" || nn.CntName == "7" || nn.CntName == "11")
                        {
                            ob.En2 = true;
                        }
                        if (nn.CntName == "4" || nn.CntName == "8" || nn.CntName == "12")
                        {
                            ob.En3 = true;
                        }
                    }
                    // For capture the pairs are swapped. A capture on unit 1 sets En1 and one on
                    // unit 2 sets En0; likewise 3 maps to En3 and 4 to En2. For example, unit "6"
                    // with an "EVT" start sets En1, while a capture channel on unit "6" sets En0.
                    foreach (var bb in nn.M010TIMERACmpConfigParameters)
                    {
                        if (bb.CMPEn == true && bb.FunMode == "CAPT")
                        {
                            if (bb.HWCap.Contains("EVT"))
                            {
                                if (nn.CntName == "1" || nn.CntName == "5" || nn.CntName == "9")
                                {
                                    ob.En1 = true;
                                }
                                if (nn.CntName == "2" || nn.CntName == "6" || nn.CntName == "10")
                                {
                                    ob.En0 = true;
                                }
                                if (nn.CntName == "3" || nn.CntName == "7" || nn.CntName == "11")
                                {
                                    ob.En3 = true;
                                }
                                if (nn.CntName == "4" || nn.CntName == "8" || nn.CntName == "12")
                                {
                                    ob.En2 = true;
                                }
                            }
                        }
                    }
                }
            }

            return ob;
        }

        #endregion
    }
}
