/*
 * Copies Timer A settings from the UI configuration objects into the per-counter and per-channel
 * parameter objects. It then works out which hardware trigger event selections must be enabled.
 * GetM010TimerAConfigParametersList walks m010TIMERAConfigParametersList and finds each counter's
 * object in ipConfigObList by "TimerACnt" plus CntName, and each channel's object by "TimerACmp"
 * plus channel Name plus CntName. GetTimerAHwTrigEvtParameter reads trigger selections from
 * timerAConfigOb and scans the filled entries for conditions containing "EVT", so it must run
 * after the first method. Substrings of selectedFootPrint.Name decide which fields are read or
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Fills each counter entry and its channel entries in place and returns nothing. Every
        /// lookup ends in First(), so a missing configuration object or parameter name stops the
        /// method with an exception, and the entries already processed stay updated.
        /// </summary>
        private void GetM010TimerAConfigParametersList()
        {
            foreach (var m010TIMERAConfigParameter in m010TIMERAConfigParametersList)//Timer各周期参数
            {
                // The object name is built by plain concatenation, so a counter with CntName "3"
                // is looked up as "TimerACnt3".
                GARLATIXOb<IPParameter> m010TimerConfigOb = ipConfigObList.Where(ip => ip.Name == "TimerACnt" + m010TIMERAConfigParameter.CntName).First();//当前周期所处的集合对象
                m010TIMERAConfigParameter.CntEn = m010TimerConfigOb.En;
                // The period value comes from position 0 of StrList. Channel compare values
                // further down use position 1.
                m010TIMERAConfigParameter.PERAR = m010TimerConfigOb.StrList[0];
                m010TIMERAConfigParameter.ClkSrc = m010TimerConfigOb.Where(para => para.Name == "时钟源选择").First().Value;
                m010TIMERAConfigParameter.ClkDiv = m010TimerConfigOb.Where(para => para.Name == "计数时钟分频").First().Value;
                m010TIMERAConfigParameter.CntMode = m010TimerConfigOb.Where(para => para.Name == "计数模式").First().Value;
                m010TIMERAConfigParameter.CntDir = m010TimerConfigOb.Where(para => para.Name == "计数方向").First().Value;
                // The overflow setting is read only for these package name substrings. For any
                // other chip, CntOVSTP keeps whatever value the entry already held.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    m010TIMERAConfigParameter.CntOVSTP = m010TimerConfigOb.Where(para => para.Name == "计数溢出继续计数").First().Value;
                }
                // Up and down conditions pass the multi-select items through GetFullHWCond with a
                // prefix for each condition kind. GetTimerAHwTrigEvtParameter later searches the
                // stored results for "EVT".
                m010TIMERAConfigParameter.HWCntUp = GetFullHWCond("TMRA_CNT_UP_COND_", m010TimerConfigOb.Where(para => para.Name == "硬件递加事件选择").First().SelectedValueItems);
                m010TIMERAConfigParameter.HWCntDown = GetFullHWCond("TMRA_CNT_DOWN_COND_", m010TimerConfigOb.Where(para => para.Name == "硬件递减事件选择").First().SelectedValueItems);
                m010TIMERAConfigParameter.UDInt = m010TimerConfigOb.Where(para => para.Name == "下溢中断使能").First().Value;
                m010TIMERAConfigParameter.OVInt = m010TimerConfigOb.Where(para => para.Name == "上溢中断使能").First().Value;
                m010TIMERAConfigParameter.SWSynStart = m010TimerConfigOb.Where(para => para.Name == "软件同步启动").First().Value;
                m010TIMERAConfigParameter.CLKAFlt = m010TimerConfigOb.Where(para => para.Name == "CLKA输入滤波采样时钟").First().Value;
                m010TIMERAConfigParameter.CLKBFlt = m010TimerConfigOb.Where(para => para.Name == "CLKB输入滤波采样时钟").First().Value;
                m010TIMERAConfigParameter.TRIGFlt = m010TimerConfigOb.Where(para => para.Name == "TRIG输入滤波采样时钟").First().Value;
                //控制位的硬件启动停止清零选择需要是小标志寄存器需考虑换行
                //比如bit0-bit3是第一个寄存器，bit4则转到下一个寄存器，重新计bit位
                m010TIMERAConfigParameter.HWStart = GetFullHWCond("TMRA_START_COND_", m010TimerConfigOb.Where(para => para.Name == "硬件启动事件选择").First().SelectedValueItems);
                m010TIMERAConfigParameter.HWStop = GetFullHWCond("TMRA_STOP_COND_", m010TimerConfigOb.Where(para => para.Name == "硬件停止事件选择").First().SelectedValueItems);
                // The start, stop and clear results are also searched for "EVT" by
                // GetTimerAHwTrigEvtParameter, whatever the counter's enable state.
                m010TIMERAConfigParameter.HWZero = GetFullHWCond("TMRA_CLR_COND_", m010TimerConfigOb.Where(para => para.Name == "硬件清零事件选择").First().SelectedValueItems);

                //level4
                foreach (var m010TIMERACmpParaMeter in m010TIMERAConfigParameter.M010TIMERACmpConfigParameters)
                {
                    // The channel object is keyed by channel Name followed by CntName; for
                    // example, channel "2" of counter "1" is "TimerACmp21".
                    GARLATIXOb<IPParameter> m010TimerACmpConfigOb = ipConfigObList.Where(ip => ip.Name == "TimerACmp" + m010TIMERACmpParaMeter.Name + m010TIMERAConfigParameter.CntName).First();
                    m010TIMERACmpParaMeter.CMPEn = m010TimerACmpConfigOb.En;
                    // Unlike the counter period, the compare value is taken from StrList[1].
                    m010TIMERACmpParaMeter.CMPAR = m010TimerACmpConfigOb.StrList[1];
                    m010TIMERACmpParaMeter.FunMode = m010TimerACmpConfigOb.Where(para => para.Name == "功能模式选择").First().Value;
                    m010TIMERACmpParaMeter.HWCap = GetFullHWCond("TMRA_CAPT_COND_", m010TimerACmpConfigOb.Where(para => para.Name == "硬件捕获事件选择").First().SelectedValueItems);
                    m010TIMERACmpParaMeter.HWCapFlt = m010TimerACmpConfigOb.Where(para => para.Name == "捕获输入滤波采样时钟").First().Value;
                    m010TIMERACmpParaMeter.OutEn = m010TimerACmpConfigOb.Where(para => para.Name == "端口输出使能").First().Value;
                    m010TIMERACmpParaMeter.StartP = m010TimerACmpConfigOb.Where(para => para.Name == "计数开始端口状态").First().Value;
                    m010TIMERACmpParaMeter.StopP = m010TimerACmpConfigOb.Where(para => para.Name == "计数停止端口状态").First().Value;
                    m010TIMERACmpParaMeter.PerP = m010TimerACmpConfigOb.Where(para => para.Name == "周期匹配端口状态").First().Value;
                    m010TIMERACmpParaMeter.CmpP = m010TimerACmpConfigOb.Where(para => para.Name == "比较值匹配端口状态").First().Value;
                    m010TIMERACmpParaMeter.ForceP = m010TimerACmpConfigOb.Where(para => para.Name == "强制端口状态").First().Value;

                    // For these chips, the next channel's compare value is copied into the buffer
                    // fields while the next channel number stays below 9. Name "3" gives NameBuf
                    // "4", and ValueBuf is read from "TimerACmp4" plus CntName. Name "8" gives 9
                    // and is skipped. Name must parse as a decimal integer, or Convert.ToInt32
                    // throws.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A460")
                        || selectedFootPrint.Name.Contains("HC32A448"))
                    {
                        //需要根据所选封装判断端口是否有映射，没有映射的不需要生成
                        if (Convert.ToInt32(m010TIMERACmpParaMeter.Name, 10) + 1 < 9)//TimerA_0~7共8个
                        {
                            m010TIMERACmpParaMeter.NameBuf = (Convert.ToInt32(m010TIMERACmpParaMeter.Name, 10) + 1).ToString();
                            m010TIMERACmpParaMeter.ValueBuf = ipConfigObList.Where(ip => ip.Name == "TimerACmp" + m010TIMERACmpParaMeter.NameBuf + m010TIMERAConfigParameter.CntName).First().StrList[1];
                        }
                    }
                    // This is the same pairing with a lower limit, so Name "4" gives 5 and is
                    // skipped. When neither chip group matches or the channel is out of range,
                    // NameBuf and ValueBuf keep their earlier values.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2")
                            || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        //需要根据所选封装判断端口是否有映射，没有映射的不需要生成
                        if (Convert.ToInt32(m010TIMERACmpParaMeter.Name, 10) + 1 < 5)
                        {
                            m010TIMERACmpParaMeter.NameBuf = (Convert.ToInt32(m010TIMERACmpParaMeter.Name, 10) + 1).ToString();
                            m010TIMERACmpParaMeter.ValueBuf = ipConfigObList.Where(ip => ip.Name == "TimerACmp" + m010TIMERACmpParaMeter.NameBuf + m010TIMERAConfigParameter.CntName).First().StrList[1];
                        }
                    }
                    m010TIMERACmpParaMeter.CmpBuf = m010TimerACmpConfigOb.Where(para => para.Name == "缓存传送模式").First().Value;
                    m010TIMERACmpParaMeter.CmpInt = m010TimerACmpConfigOb.Where(para => para.Name == "计数匹配中断使能").First().Value;
                    m010TIMERACmpParaMeter.CmpEvent = m010TimerACmpConfigOb.Where(para => para.Name == "计数匹配事件使能").First().Value;
                    // The special buffer setting is read only for this narrower chip set. On other
                    // chips, CmpSpecialBuf is left unchanged.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        m010TIMERACmpParaMeter.CmpSpecialBuf = m010TimerACmpConfigOb.Where(para => para.Name == "缓存特殊使能").First().Value;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh trigger-event object on each call. The Evt fields are copied from
        /// timerAConfigOb. An En flag is set to true only when some counter or channel, as filled
        /// by GetM010TimerAConfigParametersList, uses an "EVT" condition. A footprint that matches
        /// neither chip group gets only Evt0.
        /// </summary>
        private TimerAHwTrigEvtParameter GetTimerAHwTrigEvtParameter()
        {
            TimerAHwTrigEvtParameter timerAHwTrigEvtParameter = new TimerAHwTrigEvtParameter();
            //level2
            timerAHwTrigEvtParameter.Evt0 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件0选择").First().Value;
            // These chips read two trigger selections. En0 covers counting and start, stop or
            // clear across all units, and En1 covers capture.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
            {
                timerAHwTrigEvtParameter.Evt1 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件1选择(捕获)").First().Value;
                foreach (var timerACntParam in m010TIMERAConfigParametersList)
                {
                    // Count conditions count only when the counter is enabled with clock source
                    // "HW". The start, stop and clear check below applies even when that test
                    // fails.
                    if (timerACntParam.CntEn && timerACntParam.ClkSrc == "HW")//计数器开启，时钟源为硬件
                    {
                        if (timerACntParam.HWCntUp.Contains("EVT") || timerACntParam.HWCntDown.Contains("EVT"))
                        {
                            timerAHwTrigEvtParameter.En0 = true;
                            // Once En0 is true, no other counter can change the result, so the
                            // scan stops.
                            break;
                        }
                    }
                    // This check is reached for every counter, enabled or not, until En0 is set.
                    if (timerACntParam.HWStart.Contains("EVT") || timerACntParam.HWStop.Contains("EVT") || timerACntParam.HWZero.Contains("EVT"))
                    {
                        timerAHwTrigEvtParameter.En0 = true;
                        break;
                    }
                }
                // This is a separate pass because the capture flag is independent of En0.
                foreach (var timerACntParam in m010TIMERAConfigParametersList)
                {
                    foreach (var timerACmpParam in timerACntParam.M010TIMERACmpConfigParameters)
                    {
                        // Only enabled channels in "CAPT" mode can need the capture trigger.
                        if (timerACmpParam.CMPEn && timerACmpParam.FunMode == "CAPT")//比较/捕获开启，并且为捕获模式
                        {
                            if (timerACmpParam.HWCap.Contains("EVT"))
                            {
                                timerAHwTrigEvtParameter.En1 = true;
                                // This break leaves only the channel loop. The outer loop still
                                // visits the remaining counters, which can at most set En1 to true
                                // again.
                                break;
                            }
                        }
                    }
                }
            }

            // These chips read four trigger selections, and the flag a unit drives depends on its
            // place in groups of four. Units 1, 5 and 9 map to En0, units 2, 6 and 10 to En1,
            // units 3, 7 and 11 to En2, and units 4, 8 and 12 to En3. CntName is compared as text,
            // so any other name sets no flag. There is no break here; every unit is scanned.
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))//HC32F448系列等
            {
                timerAHwTrigEvtParameter.Evt1 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件1选择").First().Value;
                timerAHwTrigEvtParameter.Evt2 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件2选择").First().Value;
                timerAHwTrigEvtParameter.Evt3 = timerAConfigOb.Where(ip => ip.Name == "硬件触发事件3选择").First().Value;
                foreach (var timerACntParam in m010TIMERAConfigParametersList)
                {
                    if (timerACntParam.CntEn && timerACntParam.ClkSrc == "HW")
                    {
                        if (timerACntParam.HWCntUp.Contains("EVT") || timerACntParam.HWCntDown.Contains("EVT"))
                        {
                            if (timerACntParam.CntName == "1" || timerACntParam.CntName == "5" || timerACntParam.CntName == "9")
                            {
                                timerAHwTrigEvtParameter.En0 = true;
                            }
                            if (timerACntParam.CntName == "2" || timerACntParam.CntName == "6" || timerACntParam.CntName == "10")
                            {
                                timerAHwTrigEvtParameter.En1 = true;
                            }
                            if (timerACntParam.CntName == "3" || timerACntParam.CntName == "7" || timerACntParam.CntName == "11")
                            {
                                timerAHwTrigEvtParameter.En2 = true;
                            }
                            if (timerACntParam.CntName == "4" || timerACntParam.CntName == "8" || timerACntParam.CntName == "12")
                            {
                                timerAHwTrigEvtParameter.En3 = true;
                            }
                        }
                    }
                    // Unlike the count conditions above, start, stop and clear are checked even
                    // for a disabled counter or one with another clock source.
                    if (timerACntParam.HWStart.Contains("EVT") || timerACntParam.HWStop.Contains("EVT") || timerACntParam.HWZero.Contains("EVT"))
                    {
                        if (timerACntParam.CntName == "1" || timerACntParam.CntName == "5" || timerACntParam.CntName == "9")
                        {
                            timerAHwTrigEvtParameter.En0 = true;
                        }
                        if (timerACntParam.CntName == "2" || timerACntParam.CntName == "6" || timerACntParam.CntName == "10")
                        {
                            timerAHwTrigEvtParameter.En1 = true;
                        }
                        if (timerACntParam.CntName == "3" || timerACntParam.CntName == "7" || timerACntParam.CntName == "11")
                        {
                            timerAHwTrigEvtParameter.En2 = true;
                        }
                        if (timerACntParam.CntName == "4" || timerACntParam.CntName == "8" || timerACntParam.CntName == "12")
                        {
                            timerAHwTrigEvtParameter.En3 = true;
                        }
                    }
                    // Capture swaps the flags within each pair of the mapping above. Units 1, 5
                    // and 9 set En1, units 2, 6 and 10 set En0, units 3, 7 and 11 set En3, and
                    // units 4, 8 and 12 set En2. For example, unit "6" with an EVT start condition
                    // sets En1, but an EVT capture on one of its channels sets En0.
                    foreach (var timerACmpParam in timerACntParam.M010TIMERACmpConfigParameters)
                    {
                        if (timerACmpParam.CMPEn && timerACmpParam.FunMode == "CAPT")
                        {
                            if (timerACmpParam.HWCap.Contains("EVT"))
                            {
                                if (timerACntParam.CntName == "1" || timerACntParam.CntName == "5" || timerACntParam.CntName == "9")
                                {
                                    timerAHwTrigEvtParameter.En1 = true;
                                }
                                if (timerACntParam.CntName == "2" || timerACntParam.CntName == "6" || timerACntParam.CntName == "10")
                                {
                                    timerAHwTrigEvtParameter.En0 = true;
                                }
                                if (timerACntParam.CntName == "3" || timerACntParam.CntName == "7" || timerACntParam.CntName == "11")
                                {
                                    timerAHwTrigEvtParameter.En3 = true;
                                }
                                if (timerACntParam.CntName == "4" || timerACntParam.CntName == "8" || timerACntParam.CntName == "12")
                                {
                                    timerAHwTrigEvtParameter.En2 = true;
                                }
                            }
                        }
                    }
                }
            }
            // Flags only ever go from false to true, so one qualifying counter or channel is
            // enough to keep a flag set.
            return timerAHwTrigEvtParameter;
        }
    }
}
