/*
 * Copies the Timer6 settings held in ipConfigObList into the counter records of
 * m010TIMER6ConfigParametersList and into each counter's compare records. Each record finds its
 * source object by a composed name and then reads each setting by its parameter name. The name of
 * selectedFootPrint decides which extra settings are read. Multi-select settings pass through
 * GetFullHWCond, which joins the selected items into a single prefixed string. Both ipConfigObList
 * and selectedFootPrint must be filled before the copy runs, since it only reads them.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace PinConfig
{
    public partial class MainWindow : Window, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// For each counter record, reads its own source object and then the source object of each
        /// of its compare records. It assigns plain values, StrList entries and joined
        /// hardware-condition strings. Properties skipped by a footprint branch are not cleared, so
        /// they keep whatever value they held before the call.
        /// </summary>
        private void GetM010Timer6ConfigParametersList()
        {
            // Records are updated in place, so the caller's list objects carry the result and
            // nothing is returned.
            foreach (M010TIMER6ConfigParameter item in m010TIMER6ConfigParametersList)
            {
                // The source object is found by concatenating "Timer6Cnt" with CntName, so a
                // CntName of "1" would look for "Timer6Cnt1". First throws
                // InvalidOperationException when no object has that name, and takes the earliest
                // one in list order when several match.
                GARLATIXOb<IPParameter> garlaTixOb = ipConfigObList.Where((GARLATIXOb<IPParameter> ip) => ip.Name == "Timer6Cnt" + item.CntName).First();
                // En and En1 map to the counter-enable flag and the second enable flag, DEn.
                item.CntEn = garlaTixOb.En;
                item.DEn = garlaTixOb.En1;
                // StrList is read by fixed position, with indices 0 to 6 giving the seven register
                // strings. A shorter StrList throws ArgumentOutOfRangeException here.
                item.PERAR = garlaTixOb.StrList[0];
                item.PERBR = garlaTixOb.StrList[1];
                item.PERCR = garlaTixOb.StrList[2];
                item.DTUAR = garlaTixOb.StrList[3];
                item.DTUBR = garlaTixOb.StrList[4];
                item.DTDAR = garlaTixOb.StrList[5];
                item.DTDBR = garlaTixOb.StrList[6];
                // The source object is enumerated as a sequence of parameters. Each lookup scans
                // it from the start and takes the first entry whose Name equals the given text
                // exactly, so a missing name throws and a duplicate name resolves to the earlier
                // entry.
                item.ClkSrc = (from para in garlaTixOb
                               where para.Name == "时钟源选择"
                               select para).First().Value;
                item.ClkDiv = (from para in garlaTixOb
                               where para.Name == "计数时钟分频"
                               select para).First().Value;
                item.CntMode = (from para in garlaTixOb
                                where para.Name == "计数模式"
                                select para).First().Value;
                item.CntDir = (from para in garlaTixOb
                               where para.Name == "计数方向"
                               select para).First().Value;
                // This is a multi-select setting, so its SelectedValueItems go through
                // GetFullHWCond with the up-count prefix instead of a single Value being read.
                item.HWCntUp = GetFullHWCond("TMR6_CNT_UP_COND_", (from para in garlaTixOb
                                                                   where para.Name == "硬件递加事件选择"
                                                                   select para).First().SelectedValueItems);
                // The same joining is used with the down-count prefix; an empty selection yields
                // an empty string.
                item.HWCntDown = GetFullHWCond("TMR6_CNT_DOWN_COND_", (from para in garlaTixOb
                                                                       where para.Name == "硬件递减事件选择"
                                                                       select para).First().SelectedValueItems);
                item.ZMaskCycle = (from para in garlaTixOb
                                   where para.Name == "Z相输入屏蔽周期数"
                                   select para).First().Value;
                item.ZPosMask = (from para in garlaTixOb
                                 where para.Name == "Z相输入位置定时器清零屏蔽"
                                 select para).First().Value;
                item.ZRevMask = (from para in garlaTixOb
                                 where para.Name == "Z相输入公转定时器计数屏蔽"
                                 select para).First().Value;
                item.PerBuf = (from para in garlaTixOb
                               where para.Name == "周期缓存传送模式"
                               select para).First().Value;
                item.UDInt = (from para in garlaTixOb
                              where para.Name == "下溢中断使能"
                              select para).First().Value;
                item.OVInt = (from para in garlaTixOb
                              where para.Name == "上溢中断使能"
                              select para).First().Value;
                item.SWSynStart = (from para in garlaTixOb
                                   where para.Name == "软件同步启动"
                                   select para).First().Value;
                item.SWSynStop = (from para in garlaTixOb
                                  where para.Name == "软件同步停止"
                                  select para).First().Value;
                item.SWSynZero = (from para in garlaTixOb
                                  where para.Name == "软件同步清零"
                                  select para).First().Value;
                item.TAFlt = (from para in garlaTixOb
                              where para.Name == "TRIGA输入滤波采样时钟"
                              select para).First().Value;
                item.TBFlt = (from para in garlaTixOb
                              where para.Name == "TRIGB输入滤波采样时钟"
                              select para).First().Value;
                item.GAFlt = (from para in garlaTixOb
                              where para.Name == "PWMA输入滤波采样时钟"
                              select para).First().Value;
                item.GBFlt = (from para in garlaTixOb
                              where para.Name == "PWMB输入滤波采样时钟"
                              select para).First().Value;
                // The start, stop and clear conditions follow the same pattern, each with its own
                // prefix.
                item.HWStart = GetFullHWCond("TMR6_START_COND_", (from para in garlaTixOb
                                                                  where para.Name == "硬件启动事件选择"
                                                                  select para).First().SelectedValueItems);
                item.HWStop = GetFullHWCond("TMR6_STOP_COND_", (from para in garlaTixOb
                                                                where para.Name == "硬件停止事件选择"
                                                                select para).First().SelectedValueItems);
                item.HWZero = GetFullHWCond("TMR6_CLR_COND_", (from para in garlaTixOb
                                                               where para.Name == "硬件清零事件选择"
                                                               select para).First().SelectedValueItems);
                item.DEqu = (from para in garlaTixOb
                             where para.Name == "DTDAR和DTUAR自动相等"
                             select para).First().Value;
                item.DBufU = (from para in garlaTixOb
                              where para.Name == "DTUBR缓存传送"
                              select para).First().Value;
                item.DBufD = (from para in garlaTixOb
                              where para.Name == "DTDBR缓存传送"
                              select para).First().Value;
                item.DTEInt = (from para in garlaTixOb
                               where para.Name == "死区时间错误中断使能"
                               select para).First().Value;
                item.VPerCnt = (from para in garlaTixOb
                                where para.Name == "有效周期选择"
                                select para).First().Value;
                item.VPerCon = (from para in garlaTixOb
                                where para.Name == "有效周期计数条件"
                                select para).First().Value;
                // Only footprint names containing one of the eight listed part strings read the
                // eighth register string and the extra count, buffer and update settings. Other
                // footprints leave those properties untouched.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // Index 7 is read only in this branch, so for these footprints StrList must
                    // hold at least eight entries.
                    item.UPDAR = garlaTixOb.StrList[7];
                    item.OVSTP = (from para in garlaTixOb
                                  where para.Name == "计数溢出继续计数"
                                  select para).First().Value;
                    item.PerBufCon = (from para in garlaTixOb
                                      where para.Name == "周期缓存传送时间点"
                                      select para).First().Value;
                    // The update condition is joined with the same helper and uses the
                    // TMR6_UPD_COND_ prefix.
                    item.HWUpd = GetFullHWCond("TMR6_UPD_COND_", (from para in garlaTixOb
                                                                  where para.Name == "硬件刷新事件选择"
                                                                  select para).First().SelectedValueItems);
                    item.SWSynUpd = (from para in garlaTixOb
                                     where para.Name == "软件同步刷新"
                                     select para).First().Value;
                    // This inner check uses five of the eight outer part strings, so it can only
                    // pass when the outer branch has already run. The TRIGC and TRIGD filter
                    // settings are read only for those five.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        item.TCFlt = (from para in garlaTixOb
                                      where para.Name == "TRIGC输入滤波采样时钟"
                                      select para).First().Value;
                        item.TDFlt = (from para in garlaTixOb
                                      where para.Name == "TRIGD输入滤波采样时钟"
                                      select para).First().Value;
                    }
                    // This setting is read for all eight outer footprints, whether or not the
                    // inner check passed.
                    item.DBufTransCond = (from para in garlaTixOb
                                          where para.Name == "死区时间值缓存传送时间设定"
                                          select para).First().Value;
                }
                // Compare records are processed inside their counter's loop, so each lookup below
                // combines the compare name with the current counter's CntName.
                foreach (M010TIMER6CmpConfigParameter m010TIMER6CmpParaMeter in item.M010TIMER6CmpConfigParameters)
                {
                    // The key is "Timer6Cmp" + compare Name + CntName, so compare "A" on a counter
                    // named "1" would look for "Timer6CmpA1". A missing match throws, in the same
                    // way as the counter lookup.
                    GARLATIXOb<IPParameter> garlaTixOb2 = ipConfigObList.Where((GARLATIXOb<IPParameter> ip) => ip.Name == "Timer6Cmp" + m010TIMER6CmpParaMeter.Name + item.CntName).First();
                    m010TIMER6CmpParaMeter.GCMEn = garlaTixOb2.En;
                    m010TIMER6CmpParaMeter.SCMEn = garlaTixOb2.En1;
                    // Only the odd StrList positions 1 to 11 are read here, and the even positions
                    // are skipped. A compare source object therefore needs at least twelve
                    // entries.
                    m010TIMER6CmpParaMeter.GCMABR = garlaTixOb2.StrList[1];
                    m010TIMER6CmpParaMeter.GCMCDR = garlaTixOb2.StrList[3];
                    m010TIMER6CmpParaMeter.GCMEFR = garlaTixOb2.StrList[5];
                    m010TIMER6CmpParaMeter.SCMABR = garlaTixOb2.StrList[7];
                    m010TIMER6CmpParaMeter.SCMCDR = garlaTixOb2.StrList[9];
                    m010TIMER6CmpParaMeter.SCMEFR = garlaTixOb2.StrList[11];
                    m010TIMER6CmpParaMeter.FunMode = (from para in garlaTixOb2
                                                      where para.Name == "功能模式选择"
                                                      select para).First().Value;
                    // The capture condition is a multi-select setting joined with the
                    // TMR6_CAPT_COND_ prefix.
                    m010TIMER6CmpParaMeter.HWCap = GetFullHWCond("TMR6_CAPT_COND_", (from para in garlaTixOb2
                                                                                     where para.Name == "硬件捕获事件选择"
                                                                                     select para).First().SelectedValueItems);
                    // This check uses two part strings that are not in the eight-name list. Only
                    // for those footprints are the combined start/stop, period-match and
                    // compare-match port settings read.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        m010TIMER6CmpParaMeter.StartStopHold = (from para in garlaTixOb2
                                                                where para.Name == "计数开始停止端口状态"
                                                                select para).First().Value;
                        m010TIMER6CmpParaMeter.PerP = (from para in garlaTixOb2
                                                       where para.Name == "周期匹配端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.CmpP = (from para in garlaTixOb2
                                                       where para.Name == "比较值匹配端口状态"
                                                       select para).First().Value;
                    }
                    // The start and stop port settings are read for every footprint, in addition
                    // to the combined setting from the branch above.
                    m010TIMER6CmpParaMeter.StartP = (from para in garlaTixOb2
                                                     where para.Name == "计数开始端口状态"
                                                     select para).First().Value;
                    m010TIMER6CmpParaMeter.StopP = (from para in garlaTixOb2
                                                    where para.Name == "计数停止端口状态"
                                                    select para).First().Value;
                    m010TIMER6CmpParaMeter.EMBCtrl = (from para in garlaTixOb2
                                                      where para.Name == "EMB状态控制"
                                                      select para).First().Value;
                    m010TIMER6CmpParaMeter.GCMBuf = (from para in garlaTixOb2
                                                     where para.Name == "通用比较值缓存传送模式"
                                                     select para).First().Value;
                    // The name decides which interrupt settings feed the three interrupt fields.
                    // "A" reads those suffixed E, C and A, and any other name, not only "B", reads
                    // those suffixed F, D and B.
                    if (m010TIMER6CmpParaMeter.Name == "A")
                    {
                        // The target fields stay the same in both branches, and only the source
                        // parameter names change with the compare name.
                        m010TIMER6CmpParaMeter.GCMEFInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能E"
                                                           select para).First().Value;
                        m010TIMER6CmpParaMeter.GCMCDInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能C"
                                                           select para).First().Value;
                        m010TIMER6CmpParaMeter.GCMABInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能A"
                                                           select para).First().Value;
                    }
                    else
                    {
                        m010TIMER6CmpParaMeter.GCMEFInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能F"
                                                           select para).First().Value;
                        m010TIMER6CmpParaMeter.GCMCDInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能D"
                                                           select para).First().Value;
                        m010TIMER6CmpParaMeter.GCMABInt = (from para in garlaTixOb2
                                                           where para.Name == "计数匹配中断使能B"
                                                           select para).First().Value;
                    }
                    // From here on, reads apply to every compare record whatever its name.
                    m010TIMER6CmpParaMeter.VPerEn = (from para in garlaTixOb2
                                                     where para.Name == "有效周期使能"
                                                     select para).First().Value;

                    m010TIMER6CmpParaMeter.SCMBuf = (from para in garlaTixOb2
                                                     where para.Name == "专用比较值缓存传送模式"
                                                     select para).First().Value;
                    m010TIMER6CmpParaMeter.SCMBufTrig = (from para in garlaTixOb2
                                                         where para.Name == "专用比较值缓存传送时间点"
                                                         select para).First().Value;
                    m010TIMER6CmpParaMeter.SCMDInt = (from para in garlaTixOb2
                                                      where para.Name == "向下计数中断使能"
                                                      select para).First().Value;
                    m010TIMER6CmpParaMeter.SCMUInt = (from para in garlaTixOb2
                                                      where para.Name == "向上计数中断使能"
                                                      select para).First().Value;
                    // This uses the same eight part strings as the counter branch. It gates the
                    // per-direction match port states, the overflow and underflow port states, the
                    // force state, the EMB channel and release settings, and the general compare
                    // buffer timing.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        m010TIMER6CmpParaMeter.UmAP = (from para in garlaTixOb2
                                                       where para.Name == "向上计数比较值A匹配端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.DmAP = (from para in garlaTixOb2
                                                       where para.Name == "向下计数比较值A匹配端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.UmBP = (from para in garlaTixOb2
                                                       where para.Name == "向上计数比较值B匹配端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.DmBP = (from para in garlaTixOb2
                                                       where para.Name == "向下计数比较值B匹配端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.UdfP = (from para in garlaTixOb2
                                                       where para.Name == "计数下溢端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.OvfP = (from para in garlaTixOb2
                                                       where para.Name == "计数上溢端口状态"
                                                       select para).First().Value;
                        m010TIMER6CmpParaMeter.ForceP = (from para in garlaTixOb2
                                                         where para.Name == "强制端口状态"
                                                         select para).First().Value;
                        m010TIMER6CmpParaMeter.EMBCh = (from para in garlaTixOb2
                                                        where para.Name == "EMB通道选择"
                                                        select para).First().Value;
                        m010TIMER6CmpParaMeter.EMBRM = (from para in garlaTixOb2
                                                        where para.Name == "EMB释放方式选择"
                                                        select para).First().Value;
                        // This is the last footprint-specific read. Other footprints leave
                        // GCMBufCon and the other fields in this branch unchanged.
                        m010TIMER6CmpParaMeter.GCMBufCon = (from para in garlaTixOb2
                                                            where para.Name == "通用比较值缓存传送时间点"
                                                            select para).First().Value;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one string from a multi-select list by prefixing each item and joining the
        /// results with " | ", keeping the list order. For prefix "P_" and items {"X","Y"}, the
        /// loop builds " | P_X | P_Y" and the result is "P_X | P_Y". A null list throws
        /// NullReferenceException at the Count check.
        /// </summary>
        private string GetFullHWCond(string prifix, ObservableCollection<string> strOb)
        {
            // The empty case must return before Substring(3), because the builder would be empty
            // and Substring would throw ArgumentOutOfRangeException.
            if (strOb.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string item in strOb)
            {
                // Each item is preceded by the separator, so the string always begins with one
                // extra " | ".
                stringBuilder.Append(" | " + prifix + item);
            }
            // Substring(3) drops exactly that leading three-character " | ", leaving the prefixed
            // items joined by separators.
            return stringBuilder.ToString().Substring(3);
        }
    }
}
