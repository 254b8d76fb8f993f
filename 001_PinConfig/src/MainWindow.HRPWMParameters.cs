/*
 * Builds one M039HRPWMConfigParameter snapshot from the parameter collections behind the
 * configuration window, in three passes. Module-wide settings come from hrpwmConfigOb. Ten
 * external-event records come from the IP objects HRPWMEE_1 to HRPWMEE_10 in ipConfigObList. Then
 * each counter-unit object already held in m039HRPWMConfigParameterList is refilled in place from
 * its HRPWM_ IP object, and each of its channels from an HRPWMCh_ object. Fields are found by
 * exact match on a parameter's Name and read from Value or ValueBuf, or passed through
 * GetFullHWCond for multi-select entries; enabled interrupts and events are also folded into
 * pipe-joined strings of constant names.
 */
using Microsoft.Win32;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using Brushes = System.Windows.Media.Brushes;
using Cursors = System.Windows.Input.Cursors;
using Path = System.Windows.Shapes.Path;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each call returns a new top-level object, but the counter-unit entries in its
        /// CMConfigList are the same objects that m039HRPWMConfigParameterList holds. The loop
        /// below adds those references and overwrites their fields; it does not copy them. A second
        /// call therefore rewrites the units seen by any earlier result. If any Name lookup matches
        /// nothing, First throws InvalidOperationException and the whole build stops with no
        /// partial result. A parameter renamed in the definitions must be renamed here as well.
        /// </summary>
        private M039HRPWMConfigParameter GetM039HRPWMConfigParametersList()
        {
            // The top-level object is fresh on every call, so module, EE and list fields come only
            // from the current collections. Only the counter-unit objects carry state from one
            // call to the next.
            M039HRPWMConfigParameter myM039HRPWMConfigParameter = new M039HRPWMConfigParameter();
            //-----------------第一部分：M039HRPWM 模块参数

            myM039HRPWMConfigParameter.GlobalBufEn = GetFullHWCond("", hrpwmConfigOb.Where(para => para.Name == "HRPWM全局缓存使能").First().SelectedValueItems);

            // These software sync selections and the global buffer enable above pass an empty
            // prefix to GetFullHWCond, while later multi-select fields pass prefixes such as
            // HRPWM_BM_TRIG_. The selected items arrive as SelectedValueItems rather than Value
            // because these parameters allow several choices. Whatever string GetFullHWCond
            // returns is stored unchanged, including an empty one.
            myM039HRPWMConfigParameter.SWSyncStart = GetFullHWCond("", hrpwmConfigOb.Where(para => para.Name == "HRPWM软件同步启动").First().SelectedValueItems);
            myM039HRPWMConfigParameter.SWSyncStop = GetFullHWCond("", hrpwmConfigOb.Where(para => para.Name == "HRPWM软件同步停止").First().SelectedValueItems);
            myM039HRPWMConfigParameter.SWSyncClear = GetFullHWCond("", hrpwmConfigOb.Where(para => para.Name == "HRPWM软件同步清零").First().SelectedValueItems);
            myM039HRPWMConfigParameter.SWSyncUpdate = GetFullHWCond("", hrpwmConfigOb.Where(para => para.Name == "HRPWM软件同步刷新").First().SelectedValueItems);

            // The four trigger filter clock selections are separate parameters, one per TRIG
            // input, each found by its own full Name. Adding a fifth input means adding a
            // parameter with a matching Name as well as a property here.
            myM039HRPWMConfigParameter.TrigADiv = hrpwmConfigOb.Where(para => para.Name == "TRIGA输入滤波采样基准时钟选择").First().Value;
            myM039HRPWMConfigParameter.TrigBDiv = hrpwmConfigOb.Where(para => para.Name == "TRIGB输入滤波采样基准时钟选择").First().Value;
            myM039HRPWMConfigParameter.TrigCDiv = hrpwmConfigOb.Where(para => para.Name == "TRIGC输入滤波采样基准时钟选择").First().Value;
            myM039HRPWMConfigParameter.TrigDDiv = hrpwmConfigOb.Where(para => para.Name == "TRIGD输入滤波采样基准时钟选择").First().Value;

            // Single-value settings are copied as the raw Value strings held by the UI model, with
            // no parsing or range checking at this point. Whatever the editor accepted is passed
            // on as text.
            myM039HRPWMConfigParameter.U1SingleBuf = hrpwmConfigOb.Where(para => para.Name == "单元1单次缓存使能").First().Value;
            myM039HRPWMConfigParameter.SyncOutPulse = hrpwmConfigOb.Where(para => para.Name == "同步输出脉冲配置").First().Value;
            // The Name used for the lookup includes the trailing 0x, so the match is exact text
            // equality. A label shown without that suffix would make First throw.
            myM039HRPWMConfigParameter.SyncOutPulseWidth = hrpwmConfigOb.Where(para => para.Name == "同步输出脉冲宽度0x").First().Value;
            myM039HRPWMConfigParameter.SyncOutSrc = hrpwmConfigOb.Where(para => para.Name == "同步输出源").First().Value;
            myM039HRPWMConfigParameter.SyncOutMatchBDir = hrpwmConfigOb.Where(para => para.Name == "同步源计数方向").First().Value;

            // The interval-output mode, its counter clock source and its clock divider are read
            // one after another, each with its own full scan of hrpwmConfigOb.
            myM039HRPWMConfigParameter.BMMode = hrpwmConfigOb.Where(para => para.Name == "间隔输出模式").First().Value;
            myM039HRPWMConfigParameter.BMCountSrc = hrpwmConfigOb.Where(para => para.Name == "间隔输出计数时钟选择").First().Value;
            myM039HRPWMConfigParameter.BMCountPclkDiv = hrpwmConfigOb.Where(para => para.Name == "间隔输出时钟分频").First().Value;

            // One parameter entry supplies two fields. Value goes to the active period and
            // ValueBuf to the buffered period, so BMPeriodValue and BMPeriodBufValue both come
            // from the entry named 间隔输出计数周期值0x. The compare value on the next two lines follows
            // the same pairing.
            myM039HRPWMConfigParameter.BMPeriodValue = hrpwmConfigOb.Where(para => para.Name == "间隔输出计数周期值0x").First().Value;
            myM039HRPWMConfigParameter.BMPeriodBufValue = hrpwmConfigOb.Where(para => para.Name == "间隔输出计数周期值0x").First().ValueBuf;
            myM039HRPWMConfigParameter.BMCompareValue = hrpwmConfigOb.Where(para => para.Name == "间隔输出比较基准值0x").First().Value;
            myM039HRPWMConfigParameter.BMCompareBufValue = hrpwmConfigOb.Where(para => para.Name == "间隔输出比较基准值0x").First().ValueBuf;


            // The interval-output trigger source is multi-select. Its selections are expanded by
            // GetFullHWCond with the HRPWM_BM_TRIG_ prefix. Unlike the channel capture condition
            // further down, an empty result is not replaced with a default.
            myM039HRPWMConfigParameter.BMTriggerSrc = GetFullHWCond("HRPWM_BM_TRIG_", hrpwmConfigOb.Where(para => para.Name == "HRPWM间隔输出触发源").First().SelectedValueItems);
            // These interval-output flags (continuous reload, software trigger, the two buffer
            // enables and the overflow interrupt) are copied as plain Value strings. They are not
            // folded into any combined string the way the counter-unit interrupt flags are.
            myM039HRPWMConfigParameter.BMCountReload = hrpwmConfigOb.Where(para => para.Name == "间隔输出连续模式").First().Value;
            myM039HRPWMConfigParameter.BMSWTrigger = hrpwmConfigOb.Where(para => para.Name == "间隔输出软件触发使能").First().Value;
            myM039HRPWMConfigParameter.BMPeriodBufEn = hrpwmConfigOb.Where(para => para.Name == "间隔输出周期基准值缓存使能").First().Value;
            myM039HRPWMConfigParameter.BMCompareBufEn = hrpwmConfigOb.Where(para => para.Name == "间隔输出比较基准值缓存使能").First().Value;
            myM039HRPWMConfigParameter.BMPeakIntEn = hrpwmConfigOb.Where(para => para.Name == "间隔输出上溢中断使能").First().Value;

            // Each of the five phase-compare indexes is one parameter whose Value and ValueBuf
            // become a pair, for example PHSIDX1 and PHSIDX1Buf. Every read runs its own
            // Where/First scan, so each pair scans the collection twice.
            myM039HRPWMConfigParameter.PHSIDX1 = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX1").First().Value;
            myM039HRPWMConfigParameter.PHSIDX1Buf = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX1").First().ValueBuf;
            myM039HRPWMConfigParameter.PHSIDX2 = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX2").First().Value;
            myM039HRPWMConfigParameter.PHSIDX2Buf = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX2").First().ValueBuf;
            myM039HRPWMConfigParameter.PHSIDX3 = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX3").First().Value;
            myM039HRPWMConfigParameter.PHSIDX3Buf = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX3").First().ValueBuf;
            myM039HRPWMConfigParameter.PHSIDX4 = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX4").First().Value;
            myM039HRPWMConfigParameter.PHSIDX4Buf = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX4").First().ValueBuf;
            myM039HRPWMConfigParameter.PHSIDX5 = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX5").First().Value;
            myM039HRPWMConfigParameter.PHSIDX5Buf = hrpwmConfigOb.Where(para => para.Name == "相位比较值IDX5").First().ValueBuf;
            // PHSBCond is the last module-wide field. From here on, values come from per-instance
            // IP objects in ipConfigObList, not from hrpwmConfigOb.
            myM039HRPWMConfigParameter.PHSBCond = hrpwmConfigOb.Where(para => para.Name == "相位比较基准值缓存传送条件").First().Value;
            //-----------------第二部分：EE参数
            List<M039HRPWMEEConfigParameter> eeParaList = new List<M039HRPWMEEConfigParameter>();
            // The loop runs for i = 1 through 10 (the bound 11 is exclusive), so there are exactly
            // ten EE records. Each index is also built into the IP object name and into every
            // parameter name inside it. For i = 3, for example, the IP object must be named
            // HRPWMEE_3 and the enable parameter 外部事件3使能.
            for (int i = 1; i < 11; i++)
            {
                M039HRPWMEEConfigParameter myEEParameter = new M039HRPWMEEConfigParameter();
                // The IP object is found by exact name. If it is missing, First throws before any
                // field of this record is set, and records already added for smaller indexes are
                // lost along with the rest of the build.
                GARLATIXOb<IPParameter> EEOb = ipConfigObList.Where(ip => ip.Name == ("HRPWMEE_" + i.ToString())).First();
                // Name holds the decimal index as text, "1" to "10", not the IP object name, so
                // consumers of EEConfigList get only the number.
                myEEParameter.Name = i.ToString();
                // Every parameter Name in this record is built from the same i, so the IP object
                // HRPWMEE_i must contain parameters whose names repeat that same number. A
                // parameter labelled with a different number inside it will not be found.
                myEEParameter.En = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "使能")).First().Value;                                 //启用状态
                myEEParameter.Src = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "源选择")).First().Value;                             //外部事件源选择
                myEEParameter.Src2 = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "源2选择")).First().Value;                           //外部事件源选择2
                myEEParameter.ValidAction = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "有效边沿选择")).First().Value;                  //输入有效边沿选择
                myEEParameter.ValidLevel = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "极性选择")).First().Value;                       //输入有效电平
                // The two index ranges share one field but read different parameters. For i = 1 to
                // 5 it takes the fast asynchronous mode setting (快速异步模式); for i = 6 to 10 it takes
                // the filter selection (滤波选择). With i = 5 the first branch runs, and with i = 6
                // the else branch runs. Code that reads FastAsyncModeOrFliletClock has to know
                // which range the record's Name falls in.
                if (i < 6) myEEParameter.FastAsyncModeOrFliletClock = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "快速异步模式")).First().Value; else          //是否快速异步源
                    myEEParameter.FastAsyncModeOrFliletClock = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "滤波选择")).First().Value;
                // The detect-event flag is read the same way for all ten indexes, with no split on
                // i.
                myEEParameter.ExtEvtDetect = EEOb.Where(para => para.Name == ("外部事件" + i.ToString() + "生成外部事件检出事件")).First().Value;          //是否生成外部事件检出事件
                // Records are appended in index order, so EEConfigList[0] is event 1 and
                // EEConfigList[9] is event 10.
                eeParaList.Add(myEEParameter);
            }
            // The list is attached only after all ten records are built. A throw part-way through
            // leaves the new top-level object without it, but that object is never returned in
            // that case anyway.
            myM039HRPWMConfigParameter.EEConfigList = eeParaList;
            //-----------------第三部分：CMn 参数
            List<M039HRPWMCMParameter> cmPramList = new List<M039HRPWMCMParameter>();
            // Iterates the existing unit objects rather than creating new ones. The set of units,
            // and the Name and ChConfigList of each, are therefore decided wherever
            // m039HRPWMConfigParameterList is populated; this method only fills in their settings.
            foreach(M039HRPWMCMParameter myM039HRPWMCMParameter in m039HRPWMConfigParameterList)
            {
                // The IP object name is "HRPWM_" followed by the unit's Name. For example, a unit
                // whose Name is "1" would need an IP object named "HRPWM_1". The Name has to match
                // the ipConfigObList entry character for character.
                GARLATIXOb<IPParameter> ipCMConfigOb = ipConfigObList.Where(ip => ip.Name == ("HRPWM_"+ myM039HRPWMCMParameter.Name)).First();
                // The enable state comes from the IP object's own En property, not from a
                // parameter inside it, so it follows the instance-level switch.
                myM039HRPWMCMParameter.En = ipCMConfigOb.En;
                myM039HRPWMCMParameter.Mode = ipCMConfigOb.Where(para => para.Name == "计数模式").First().Value;
                // The period parameter supplies both HRPERA from Value and HRPERB from ValueBuf.
                // The A/B letters here name the active and buffered copies of one setting, not two
                // separate parameters.
                myM039HRPWMCMParameter.HRPERA = ipCMConfigOb.Where(para => para.Name == "计数周期值0x").First().Value;
                myM039HRPWMCMParameter.HRPERB = ipCMConfigOb.Where(para => para.Name == "计数周期值0x").First().ValueBuf;
                myM039HRPWMCMParameter.UPD = ipCMConfigOb.Where(para => para.Name == "刷新值0x").First().Value;
                myM039HRPWMCMParameter.CountReload = ipCMConfigOb.Where(para => para.Name == "计数重载").First().Value;
                // From here on most settings come in Value/ValueBuf pairs read from one parameter:
                // the plain property takes Value and the property ending in Buf takes ValueBuf.
                myM039HRPWMCMParameter.ChSwap = ipCMConfigOb.Where(para => para.Name == "通道输出交换使能").First().Value;
                myM039HRPWMCMParameter.ChSwapBuf = ipCMConfigOb.Where(para => para.Name == "通道输出交换使能").First().ValueBuf;
                myM039HRPWMCMParameter.ChSwapMode = ipCMConfigOb.Where(para => para.Name == "通道输出交换模式").First().Value;
                myM039HRPWMCMParameter.ChSwapModeBuf = ipCMConfigOb.Where(para => para.Name == "通道输出交换模式").First().ValueBuf;
                myM039HRPWMCMParameter.ChAInvert = ipCMConfigOb.Where(para => para.Name == "通道A输出极性取反").First().Value;
                myM039HRPWMCMParameter.ChAInvertBuf = ipCMConfigOb.Where(para => para.Name == "通道A输出极性取反").First().ValueBuf;
                myM039HRPWMCMParameter.ChBInvert = ipCMConfigOb.Where(para => para.Name == "通道B输出极性取反").First().Value;
                myM039HRPWMCMParameter.ChBInvertBuf = ipCMConfigOb.Where(para => para.Name == "通道B输出极性取反").First().ValueBuf;
                // The fourteen interrupt enables below are each stored as an active and a buffered
                // string. Both copies are folded later: the active ones into IntType just after
                // this block, and the buffered ones into IntTypeBuf, but only when CTL buffering
                // is enabled.
                myM039HRPWMCMParameter.IntEnA = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能A").First().Value;
                myM039HRPWMCMParameter.IntEnABuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能A").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnB = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能B").First().Value;
                myM039HRPWMCMParameter.IntEnBBuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能B").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnC = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能C").First().Value;
                myM039HRPWMCMParameter.IntEnCBuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能C").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnD = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能D").First().Value;
                myM039HRPWMCMParameter.IntEnDBuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能D").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnE = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能E").First().Value;
                myM039HRPWMCMParameter.IntEnEBuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能E").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnF = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能F").First().Value;
                myM039HRPWMCMParameter.IntEnFBuf = ipCMConfigOb.Where(para => para.Name == "计数匹配中断使能F").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnOvf = ipCMConfigOb.Where(para => para.Name == "周期匹配中断使能").First().Value;
                myM039HRPWMCMParameter.IntEnOvfBuf = ipCMConfigOb.Where(para => para.Name == "周期匹配中断使能").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnUdf = ipCMConfigOb.Where(para => para.Name == "零点匹配中断使能").First().Value;
                myM039HRPWMCMParameter.IntEnUdfBuf = ipCMConfigOb.Where(para => para.Name == "零点匹配中断使能").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnCapA = ipCMConfigOb.Where(para => para.Name == "捕获中断使能A").First().Value;
                myM039HRPWMCMParameter.IntEnCapABuf = ipCMConfigOb.Where(para => para.Name == "捕获中断使能A").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnCapB = ipCMConfigOb.Where(para => para.Name == "捕获中断使能B").First().Value;
                myM039HRPWMCMParameter.IntEnCapBBuf = ipCMConfigOb.Where(para => para.Name == "捕获中断使能B").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnSAU = ipCMConfigOb.Where(para => para.Name == "专用向上计数中断使能A").First().Value;
                myM039HRPWMCMParameter.IntEnSAUBuf = ipCMConfigOb.Where(para => para.Name == "专用向上计数中断使能A").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnSAD = ipCMConfigOb.Where(para => para.Name == "专用向下计数中断使能A").First().Value;
                myM039HRPWMCMParameter.IntEnSADBuf = ipCMConfigOb.Where(para => para.Name == "专用向下计数中断使能A").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnSBU = ipCMConfigOb.Where(para => para.Name == "专用向上计数中断使能B").First().Value;
                myM039HRPWMCMParameter.IntEnSBUBuf = ipCMConfigOb.Where(para => para.Name == "专用向上计数中断使能B").First().ValueBuf;
                myM039HRPWMCMParameter.IntEnSBD = ipCMConfigOb.Where(para => para.Name == "专用向下计数中断使能B").First().Value;
                myM039HRPWMCMParameter.IntEnSBDBuf = ipCMConfigOb.Where(para => para.Name == "专用向下计数中断使能B").First().ValueBuf;
                // IntType is reset to an empty string first, because the unit object is reused
                // across calls and the appends below would otherwise pile onto text left by an
                // earlier build.
                myM039HRPWMCMParameter.IntType = "";
                // Each enabled flag appends " | " plus a constant name. The test is an exact,
                // case-sensitive comparison with "ENABLE", so any other text, such as a lower-case
                // "enable", counts as disabled. If only A and the peak interrupt are enabled, the
                // string grows to " | HRPWM_INT_MATCH_A | HRPWM_INT_CNT_PEAK".
                if (myM039HRPWMCMParameter.IntEnA == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_A";
                if (myM039HRPWMCMParameter.IntEnB == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_B";
                if (myM039HRPWMCMParameter.IntEnC == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_C";
                if (myM039HRPWMCMParameter.IntEnD == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_D";
                if (myM039HRPWMCMParameter.IntEnE == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_E";
                if (myM039HRPWMCMParameter.IntEnF == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_MATCH_F";
                if (myM039HRPWMCMParameter.IntEnOvf == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_CNT_PEAK";
                if (myM039HRPWMCMParameter.IntEnUdf == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_CNT_VALLEY";
                if (myM039HRPWMCMParameter.IntEnCapA == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_CAPT_A";
                if (myM039HRPWMCMParameter.IntEnCapB == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_CAPT_B";
                if (myM039HRPWMCMParameter.IntEnSAU == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_UP_MATCH_SPECIAL_A";
                if (myM039HRPWMCMParameter.IntEnSAD == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_DOWN_MATCH_SPECIAL_A";
                if (myM039HRPWMCMParameter.IntEnSBU == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_UP_MATCH_SPECIAL_B";
                if (myM039HRPWMCMParameter.IntEnSBD == "ENABLE")myM039HRPWMCMParameter.IntType += " | HRPWM_INT_DOWN_MATCH_SPECIAL_B";
                // Substring(3) removes the three leading characters " | " that the first append
                // added. The example becomes "HRPWM_INT_MATCH_A | HRPWM_INT_CNT_PEAK". The check
                // for an empty string matters: with no flags enabled IntType stays "", and calling
                // Substring(3) on it would throw ArgumentOutOfRangeException.
                if(myM039HRPWMCMParameter.IntType!="")myM039HRPWMCMParameter.IntType = myM039HRPWMCMParameter.IntType.Substring(3);

                // The four special-match output-event enables are read as Value/ValueBuf pairs,
                // like the interrupt enables. They are then folded into Evt and EvtBuf by the same
                // append-and-strip pattern.
                myM039HRPWMCMParameter.EvtEnSAU = ipCMConfigOb.Where(para => para.Name == "专用向上计数输出事件使能A").First().Value;                
                myM039HRPWMCMParameter.EvtEnSAUBuf = ipCMConfigOb.Where(para => para.Name == "专用向上计数输出事件使能A").First().ValueBuf;    
                myM039HRPWMCMParameter.EvtEnSAD = ipCMConfigOb.Where(para => para.Name == "专用向下计数输出事件使能A").First().Value;              
                myM039HRPWMCMParameter.EvtEnSADBuf = ipCMConfigOb.Where(para => para.Name == "专用向下计数输出事件使能A").First().ValueBuf;  
                myM039HRPWMCMParameter.EvtEnSBU = ipCMConfigOb.Where(para => para.Name == "专用向上计数输出事件使能B").First().Value;          
                myM039HRPWMCMParameter.EvtEnSBUBuf = ipCMConfigOb.Where(para => para.Name == "专用向上计数输出事件使能B").First().ValueBuf; 
                myM039HRPWMCMParameter.EvtEnSBD = ipCMConfigOb.Where(para => para.Name == "专用向下计数输出事件使能B").First().Value;          
                myM039HRPWMCMParameter.EvtEnSBDBuf = ipCMConfigOb.Where(para => para.Name == "专用向下计数输出事件使能B").First().ValueBuf;
                // Evt is reset and built like IntType. If only the A up-count event is enabled,
                // the string goes from " | HRPWM_EVT_UP_MATCH_SPECIAL_A" to
                // "HRPWM_EVT_UP_MATCH_SPECIAL_A". It stays "" when none is enabled.
                myM039HRPWMCMParameter.Evt = "";
                if (myM039HRPWMCMParameter.EvtEnSAU == "ENABLE")myM039HRPWMCMParameter.Evt += " | HRPWM_EVT_UP_MATCH_SPECIAL_A";
                if (myM039HRPWMCMParameter.EvtEnSAD == "ENABLE")myM039HRPWMCMParameter.Evt += " | HRPWM_EVT_DOWN_MATCH_SPECIAL_A";
                if (myM039HRPWMCMParameter.EvtEnSBU == "ENABLE")myM039HRPWMCMParameter.Evt += " | HRPWM_EVT_UP_MATCH_SPECIAL_B";
                if (myM039HRPWMCMParameter.EvtEnSBD == "ENABLE")myM039HRPWMCMParameter.Evt += " | HRPWM_EVT_DOWN_MATCH_SPECIAL_B";
                if (myM039HRPWMCMParameter.Evt != "") myM039HRPWMCMParameter.Evt = myM039HRPWMCMParameter.Evt.Substring(3);

                // The special match A source is multi-select and expanded with the HRPWM_SCMA_SRC_
                // prefix. An empty result is stored as it is.
                myM039HRPWMCMParameter.SASrc = GetFullHWCond("HRPWM_SCMA_SRC_",ipCMConfigOb.Where(para => (para.Name == "HRPWM专用匹配事件A选择")).First().SelectedValueItems);                              //专用匹配事件A选择源

                // Dead-time settings. The up and down dead-time parameters each yield an A/B pair
                // from Value and ValueBuf, the same way the period does.
                myM039HRPWMCMParameter.DTCEn = ipCMConfigOb.Where(para => para.Name == "死区功能使能").First().Value;                                                //死区功能使能
                myM039HRPWMCMParameter.DTUA = ipCMConfigOb.Where(para => para.Name == "HRDTU死区时间值0x").First().Value;                                              //HRDTU死区时间值
                myM039HRPWMCMParameter.DTUB = ipCMConfigOb.Where(para => para.Name == "HRDTU死区时间值0x").First().ValueBuf;                                           //HRDTU死区时间值
                myM039HRPWMCMParameter.DTDA = ipCMConfigOb.Where(para => para.Name == "HRDTD死区时间值0x").First().Value;                                              //HRDTD死区时间值
                myM039HRPWMCMParameter.DTDB = ipCMConfigOb.Where(para => para.Name == "HRDTD死区时间值0x").First().ValueBuf;                                           //HRDTD死区时间值             
                // DTSepa is read from the parameter that sets whether the up and down dead-time
                // registers are forced equal. The property name and the parameter name do not
                // match word for word, so rely on the lookup string, not the property name.
                myM039HRPWMCMParameter.DTSepa = ipCMConfigOb.Where(para => para.Name == "HRDTUAR和HRDTDAR自动相等").First().Value;                                       //HRDTUAR和HRDTDAR自动相等
                // Dead time has separate buffer enables for the up and down registers. The shared
                // transfer condition and U1 single-transfer options follow.
                myM039HRPWMCMParameter.DTBENU = ipCMConfigOb.Where(para => para.Name == "HRDTUAR缓存使能").First().Value;                                             //HRDTUAR缓存使能
                myM039HRPWMCMParameter.DTBEND = ipCMConfigOb.Where(para => para.Name == "HRDTDAR缓存使能").First().Value;                                             //HRDTDAR缓存使能
                myM039HRPWMCMParameter.DTBTransCond = ipCMConfigOb.Where(para => para.Name == "死区缓存传送条件").First().Value;                                               //死区缓存传送条件
                myM039HRPWMCMParameter.DTBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点死区缓存值传送").First().Value;                                     //U1单次缓存传送点死区缓存值传送
                myM039HRPWMCMParameter.DTBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后死区缓存值传送").First().Value;                                //U1单次缓存传送点后死区缓存值传送
                // AE, BF, PER, SPA, SPB and CTL each read the same four settings: buffer enable,
                // transfer condition, transfer at the U1 single-transfer point, and transfer after
                // that point. The parameter names differ only in the register prefix, so a new
                // buffered register would follow this four-line template.
                myM039HRPWMCMParameter.AEBEN = ipCMConfigOb.Where(para => para.Name == "AE缓存使能").First().Value;                                                  //AE缓存使能
                myM039HRPWMCMParameter.AEBTransCond = ipCMConfigOb.Where(para => para.Name == "AE缓存传送条件").First().Value;                                               //AE缓存传送条件
                myM039HRPWMCMParameter.AEBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点AE缓存值传送").First().Value;                                      //U1单次缓存传送点AE缓存值传送
                myM039HRPWMCMParameter.AEBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后AE缓存值传送").First().Value;                                 //U1单次缓存传送点后AE缓存值传送
                myM039HRPWMCMParameter.BFBEN = ipCMConfigOb.Where(para => para.Name == "BF缓存使能").First().Value;                                              //BF缓存使能
                myM039HRPWMCMParameter.BFBTransCond = ipCMConfigOb.Where(para => para.Name == "BF缓存传送条件").First().Value;                                             //BF缓存传送条件
                myM039HRPWMCMParameter.BFBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点BF缓存值传送").First().Value;                                    //U1单次缓存传送点BF缓存值传送
                myM039HRPWMCMParameter.BFBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后BF缓存值传送").First().Value;                               //U1单次缓存传送点后BF缓存值传送
                myM039HRPWMCMParameter.PERBEN = ipCMConfigOb.Where(para => para.Name == "PER缓存使能").First().Value;                                               //PER缓存使能
                myM039HRPWMCMParameter.PERBTransCond = ipCMConfigOb.Where(para => para.Name == "PER缓存传送条件").First().Value;                                              //PER缓存传送条件
                myM039HRPWMCMParameter.PERBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点PER缓存值传送").First().Value;                                   //U1单次缓存传送点PER缓存值传送
                myM039HRPWMCMParameter.PERBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后PER缓存值传送").First().Value;                              //U1单次缓存传送点后PER缓存值传送
                myM039HRPWMCMParameter.SPABEN = ipCMConfigOb.Where(para => para.Name == "SPA缓存使能").First().Value;                                               //SPA缓存使能
                myM039HRPWMCMParameter.SPABTransCond = ipCMConfigOb.Where(para => para.Name == "SPA缓存传送条件").First().Value;                                              //SPA缓存传送条件
                myM039HRPWMCMParameter.SPABU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点SPA缓存值传送").First().Value;                                   //U1单次缓存传送点SPA缓存值传送
                myM039HRPWMCMParameter.SPABAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后SPA缓存值传送").First().Value;                              //U1单次缓存传送点后SPA缓存值传送
                myM039HRPWMCMParameter.SPBBEN = ipCMConfigOb.Where(para => para.Name == "SPB缓存使能").First().Value;                                               //SPb缓存使能
                myM039HRPWMCMParameter.SPBBTransCond = ipCMConfigOb.Where(para => para.Name == "SPB缓存传送条件").First().Value;                                              //SPB缓存传送条件
                myM039HRPWMCMParameter.SPBBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点SPB缓存值传送").First().Value;                                   //U1单次缓存传送点SPB缓存值传送
                myM039HRPWMCMParameter.SPBBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后SPB缓存值传送").First().Value;                              //U1单次缓存传送点后SPB缓存值传送
                // CTLBEN is read here and then tested further down: it decides whether the
                // buffered interrupt and event strings are built at all.
                myM039HRPWMCMParameter.CTLBEN = ipCMConfigOb.Where(para => para.Name == "CTL缓存使能").First().Value;                                               //CTL缓存使能
                myM039HRPWMCMParameter.CTLBTransCond = ipCMConfigOb.Where(para => para.Name == "CTL缓存传送条件").First().Value;                                              //CTL缓存传送条件
                myM039HRPWMCMParameter.CTLBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点CTL缓存值传送").First().Value;                                   //U1单次缓存传送点CTL缓存值传送
                myM039HRPWMCMParameter.CTLBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后CTL缓存值传送").First().Value;                              //U1单次缓存传送点后CTL缓存值传送

                // The software buffer trigger is a single Value with no buffered counterpart.
                myM039HRPWMCMParameter.SwBTri = ipCMConfigOb.Where(para => para.Name == "软件缓存触发").First().Value;                                      //软件缓存触发
                // General compare values are packed by pairing. A and B take the Value of the A
                // and B parameters, while C and D take the ValueBuf of those same two parameters.
                // So GCMC is A's buffered value and GCMD is B's, not separate C and D parameters.
                myM039HRPWMCMParameter.GCMA = ipCMConfigOb.Where(para => para.Name == "通用比较基准值A").First().Value;                                           //通用比较基准值A
                myM039HRPWMCMParameter.GCMB = ipCMConfigOb.Where(para => para.Name == "通用比较基准值B").First().Value;                                         //通用比较基准值B
                myM039HRPWMCMParameter.GCMC = ipCMConfigOb.Where(para => para.Name == "通用比较基准值A").First().ValueBuf;                                          //通用比较基准值A
                myM039HRPWMCMParameter.GCMD = ipCMConfigOb.Where(para => para.Name == "通用比较基准值B").First().ValueBuf;                                         //通用比较基准值B
                // E through H repeat the same packing. GCME and GCMF are the active E and F
                // values; GCMG and GCMH are the buffered E and F values.
                myM039HRPWMCMParameter.GCME = ipCMConfigOb.Where(para => para.Name == "通用比较基准值E").First().Value;                                           //通用比较基准值E
                myM039HRPWMCMParameter.GCMF = ipCMConfigOb.Where(para => para.Name == "通用比较基准值F").First().Value;                                         //通用比较基准值F
                myM039HRPWMCMParameter.GCMG = ipCMConfigOb.Where(para => para.Name == "通用比较基准值E").First().ValueBuf;                                          //通用比较基准值E
                myM039HRPWMCMParameter.GCMH = ipCMConfigOb.Where(para => para.Name == "通用比较基准值F").First().ValueBuf;                                         //通用比较基准值F
                // The special compare values use the same scheme. SCMA and SCMB are active A and
                // B, and SCMC and SCMD are their buffered copies.
                myM039HRPWMCMParameter.SCMA = ipCMConfigOb.Where(para => para.Name == "专用比较基准值A").First().Value;                                             //专用比较基准值A
                myM039HRPWMCMParameter.SCMB = ipCMConfigOb.Where(para => para.Name == "专用比较基准值B").First().Value;                                             //专用比较基准值B
                myM039HRPWMCMParameter.SCMC = ipCMConfigOb.Where(para => para.Name == "专用比较基准值A").First().ValueBuf;                                             //专用比较基准值A
                myM039HRPWMCMParameter.SCMD = ipCMConfigOb.Where(para => para.Name == "专用比较基准值B").First().ValueBuf;                                             //专用比较基准值B
                // IntTypeBuf is cleared whether or not CTL buffering is on. When CTLBEN is
                // anything but the exact string "ENABLE", it stays empty even if some buffered
                // interrupt flags are set.
                myM039HRPWMCMParameter.IntTypeBuf = "";
                if (myM039HRPWMCMParameter.CTLBEN == "ENABLE")
                {
                    // The buffered fold checks the same fourteen flags in the same order as
                    // IntType, so when the active and buffered flags agree, the two strings are
                    // identical.
                    if (myM039HRPWMCMParameter.IntEnABuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_A";
                    if (myM039HRPWMCMParameter.IntEnBBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_B";
                    if (myM039HRPWMCMParameter.IntEnCBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_C";
                    if (myM039HRPWMCMParameter.IntEnDBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_D";
                    if (myM039HRPWMCMParameter.IntEnEBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_E";
                    if (myM039HRPWMCMParameter.IntEnFBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_MATCH_F";
                    if (myM039HRPWMCMParameter.IntEnOvfBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_CNT_PEAK";
                    if (myM039HRPWMCMParameter.IntEnUdfBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_CNT_VALLEY";
                    if (myM039HRPWMCMParameter.IntEnCapABuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_CAPT_A";
                    if (myM039HRPWMCMParameter.IntEnCapBBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_CAPT_B";
                    if (myM039HRPWMCMParameter.IntEnSAUBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_UP_MATCH_SPECIAL_A";
                    if (myM039HRPWMCMParameter.IntEnSADBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_DOWN_MATCH_SPECIAL_A";
                    if (myM039HRPWMCMParameter.IntEnSBUBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_UP_MATCH_SPECIAL_B";
                    if (myM039HRPWMCMParameter.IntEnSBDBuf == "ENABLE") myM039HRPWMCMParameter.IntTypeBuf += " | HRPWM_INT_DOWN_MATCH_SPECIAL_B";
                    // Same strip of the leading " | " as for IntType, guarded so that an empty
                    // buffer string does not throw.
                    if (myM039HRPWMCMParameter.IntTypeBuf != "") myM039HRPWMCMParameter.IntTypeBuf = myM039HRPWMCMParameter.IntTypeBuf.Substring(3);
                }
                // EvtBuf also depends on CTLBEN. If CTL buffering is off, the four buffered event
                // enables are read above but not used in this string.
                myM039HRPWMCMParameter.EvtBuf = "";
                if (myM039HRPWMCMParameter.CTLBEN == "ENABLE")
                {
                    if (myM039HRPWMCMParameter.EvtEnSAUBuf == "ENABLE") myM039HRPWMCMParameter.EvtBuf += " | HRPWM_EVT_UP_MATCH_SPECIAL_A";
                    if (myM039HRPWMCMParameter.EvtEnSADBuf == "ENABLE") myM039HRPWMCMParameter.EvtBuf += " | HRPWM_EVT_DOWN_MATCH_SPECIAL_A";
                    if (myM039HRPWMCMParameter.EvtEnSBUBuf == "ENABLE") myM039HRPWMCMParameter.EvtBuf += " | HRPWM_EVT_UP_MATCH_SPECIAL_B";
                    if (myM039HRPWMCMParameter.EvtEnSBDBuf == "ENABLE") myM039HRPWMCMParameter.EvtBuf += " | HRPWM_EVT_DOWN_MATCH_SPECIAL_B";
                    if (myM039HRPWMCMParameter.EvtBuf != "") myM039HRPWMCMParameter.EvtBuf = myM039HRPWMCMParameter.EvtBuf.Substring(3);
                }
                // The global buffer completion-flag selection is expanded with the
                // HRPWM_GLOBAL_BUF_SRC_ prefix. Its Value is not read, only the selected items.
                myM039HRPWMCMParameter.GlobalBFSel = GetFullHWCond("HRPWM_GLOBAL_BUF_SRC_",ipCMConfigOb.Where(para => para.Name == "HRPWM全局缓存完成标志位置位选择").First().SelectedValueItems);

                // Delayed-idle settings. Only the full-period point selection carries a buffered
                // copy (DlyPrdSelBuf); the rest are single Values.
                myM039HRPWMCMParameter.DlyEn = ipCMConfigOb.Where(para => para.Name == "延时空闲使能").First().Value;                                                //延时空闲使能
                myM039HRPWMCMParameter.IdleSA = ipCMConfigOb.Where(para => para.Name == "空闲时端口A状态").First().Value;                                             //端口A状态
                myM039HRPWMCMParameter.IdleSB = ipCMConfigOb.Where(para => para.Name == "空闲时端口B状态").First().Value;                                             //端口B状态
                myM039HRPWMCMParameter.DlyEvtSel = ipCMConfigOb.Where(para => para.Name == "延迟空闲触发源选择").First().Value;                                       //延迟空闲触发源选择
                myM039HRPWMCMParameter.DlyPrdSel = ipCMConfigOb.Where(para => para.Name == "完整周期点选择").First().Value;                                        //完整周期点选择
                myM039HRPWMCMParameter.DlyPrdSelBuf = ipCMConfigOb.Where(para => para.Name == "完整周期点选择").First().ValueBuf;                                    //完整周期点选择 
                myM039HRPWMCMParameter.DlyChA = ipCMConfigOb.Where(para => para.Name == "延时空闲输出A使能").First().Value;                                           //延时输出使能A
                myM039HRPWMCMParameter.DlyChB = ipCMConfigOb.Where(para => para.Name == "延时空闲输出B使能").First().Value;                                           //延时输出使能B
                myM039HRPWMCMParameter.DlyIntEn = ipCMConfigOb.Where(para => para.Name == "延时空闲进入中断使能").First().Value;                                        //延时空闲进入中断使能
                // Per-unit interval-output participation. These channel A/B enables and
                // delayed-entry flags pair with the module-wide BM settings read earlier from
                // hrpwmConfigOb.
                myM039HRPWMCMParameter.BMA = ipCMConfigOb.Where(para => para.Name == "间隔输出A使能").First().Value;                                                //间隔输出A使能
                myM039HRPWMCMParameter.BMB = ipCMConfigOb.Where(para => para.Name == "间隔输出B使能").First().Value;                                                //间隔输出B使能
                myM039HRPWMCMParameter.DIDLA = ipCMConfigOb.Where(para => para.Name == "间隔输出A延迟进入使能").First().Value;                                       //间隔输出延迟进入A使能
                myM039HRPWMCMParameter.DIDLB = ipCMConfigOb.Where(para => para.Name == "间隔输出B延迟进入使能").First().Value;                                       //间隔输出延迟进入B使能
                myM039HRPWMCMParameter.Follow = ipCMConfigOb.Where(para => para.Name == "跟随使能").First().Value;                                                  //跟随使能
                myM039HRPWMCMParameter.BMTMR = ipCMConfigOb.Where(para => para.Name == "间隔输出计数器控制").First().Value;                                            //间隔输出计数器控制
                // Valid-period settings are copied as plain Values.
                myM039HRPWMCMParameter.VPerPCNTE = ipCMConfigOb.Where(para => para.Name == "有效周期计数条件选择").First().Value;                                       //有效周期计数条件选择
                myM039HRPWMCMParameter.VPerPCNTS = ipCMConfigOb.Where(para => para.Name == "有效周期选择").First().Value;                                            //有效周期选择
                myM039HRPWMCMParameter.VPerSAE = ipCMConfigOb.Where(para => para.Name == "专用信号A有效周期选择").First().Value;                                       //专用信号A有效周期选择
                myM039HRPWMCMParameter.VPerSBE = ipCMConfigOb.Where(para => para.Name == "专用信号B有效周期选择").First().Value;                                       //专用信号B有效周期选择
                // The hardware start and clear events are multi-select and expanded with their own
                // prefixes. Neither gets a default when empty, unlike the channel capture
                // condition.
                myM039HRPWMCMParameter.HWStart = GetFullHWCond("HRPWM_HW_START_COND_",ipCMConfigOb.Where(para => para.Name == "硬件启动事件选择").First().SelectedValueItems);                                          //硬件事件启动
                myM039HRPWMCMParameter.HWClear = GetFullHWCond("HRPWM_HW_CLR_COND_", ipCMConfigOb.Where(para => para.Name == "硬件清零事件选择").First().SelectedValueItems);                                          //硬件清零事件
                // The ten per-unit external-event settings (filter mode, latch and timeout) are
                // written out one line per field instead of in a loop. Each property is fixed to
                // the number in its parameter Name, so EE7FM can only come from 外部事件7滤波模式.
                myM039HRPWMCMParameter.EE1FM = ipCMConfigOb.Where(para => para.Name == "外部事件1滤波模式").First().Value;                                           //外部事件1滤波模式
                myM039HRPWMCMParameter.EE1LAT = ipCMConfigOb.Where(para => para.Name == "外部事件1存储功能使能").First().Value;                                        //外部事件1存储功能使能
                myM039HRPWMCMParameter.EE1TMO = ipCMConfigOb.Where(para => para.Name == "外部事件1超时功能使能").First().Value;                                        //外部事件1超时功能使能
                myM039HRPWMCMParameter.EE2FM = ipCMConfigOb.Where(para => para.Name == "外部事件2滤波模式").First().Value;                                           //外部事件2滤波模式
                myM039HRPWMCMParameter.EE2LAT = ipCMConfigOb.Where(para => para.Name == "外部事件2存储功能使能").First().Value;                                        //外部事件2存储功能使能
                myM039HRPWMCMParameter.EE2TMO = ipCMConfigOb.Where(para => para.Name == "外部事件2超时功能使能").First().Value;                                        //外部事件2超时功能使能
                myM039HRPWMCMParameter.EE3FM = ipCMConfigOb.Where(para => para.Name == "外部事件3滤波模式").First().Value;                                           //外部事件3滤波模式
                myM039HRPWMCMParameter.EE3LAT = ipCMConfigOb.Where(para => para.Name == "外部事件3存储功能使能").First().Value;                                        //外部事件3存储功能使能
                myM039HRPWMCMParameter.EE3TMO = ipCMConfigOb.Where(para => para.Name == "外部事件3超时功能使能").First().Value;                                        //外部事件3超时功能使能
                myM039HRPWMCMParameter.EE4FM = ipCMConfigOb.Where(para => para.Name == "外部事件4滤波模式").First().Value;                                           //外部事件4滤波模式
                myM039HRPWMCMParameter.EE4LAT = ipCMConfigOb.Where(para => para.Name == "外部事件4存储功能使能").First().Value;                                        //外部事件4存储功能使能
                myM039HRPWMCMParameter.EE4TMO = ipCMConfigOb.Where(para => para.Name == "外部事件4超时功能使能").First().Value;                                        //外部事件4超时功能使能
                myM039HRPWMCMParameter.EE5FM = ipCMConfigOb.Where(para => para.Name == "外部事件5滤波模式").First().Value;                                           //外部事件5滤波模式
                myM039HRPWMCMParameter.EE5LAT = ipCMConfigOb.Where(para => para.Name == "外部事件5存储功能使能").First().Value;                                        //外部事件5存储功能使能
                myM039HRPWMCMParameter.EE5TMO = ipCMConfigOb.Where(para => para.Name == "外部事件5超时功能使能").First().Value;                                        //外部事件5超时功能使能
                myM039HRPWMCMParameter.EE6FM = ipCMConfigOb.Where(para => para.Name == "外部事件6滤波模式").First().Value;                                           //外部事件6滤波模式
                myM039HRPWMCMParameter.EE6LAT = ipCMConfigOb.Where(para => para.Name == "外部事件6存储功能使能").First().Value;                                        //外部事件6存储功能使能
                myM039HRPWMCMParameter.EE6TMO = ipCMConfigOb.Where(para => para.Name == "外部事件6超时功能使能").First().Value;                                        //外部事件6超时功能使能
                myM039HRPWMCMParameter.EE7FM = ipCMConfigOb.Where(para => para.Name == "外部事件7滤波模式").First().Value;                                           //外部事件7滤波模式
                myM039HRPWMCMParameter.EE7LAT = ipCMConfigOb.Where(para => para.Name == "外部事件7存储功能使能").First().Value;                                        //外部事件7存储功能使能
                myM039HRPWMCMParameter.EE7TMO = ipCMConfigOb.Where(para => para.Name == "外部事件7超时功能使能").First().Value;                                        //外部事件7超时功能使能
                myM039HRPWMCMParameter.EE8FM = ipCMConfigOb.Where(para => para.Name == "外部事件8滤波模式").First().Value;                                           //外部事件8滤波模式
                myM039HRPWMCMParameter.EE8LAT = ipCMConfigOb.Where(para => para.Name == "外部事件8存储功能使能").First().Value;                                        //外部事件8存储功能使能
                myM039HRPWMCMParameter.EE8TMO = ipCMConfigOb.Where(para => para.Name == "外部事件8超时功能使能").First().Value;                                        //外部事件8超时功能使能
                myM039HRPWMCMParameter.EE9FM = ipCMConfigOb.Where(para => para.Name == "外部事件9滤波模式").First().Value;                                           //外部事件9滤波模式
                myM039HRPWMCMParameter.EE9LAT = ipCMConfigOb.Where(para => para.Name == "外部事件9存储功能使能").First().Value;                                        //外部事件9存储功能使能
                myM039HRPWMCMParameter.EE9TMO = ipCMConfigOb.Where(para => para.Name == "外部事件9超时功能使能").First().Value;                                        //外部事件9超时功能使能
                myM039HRPWMCMParameter.EE10FM = ipCMConfigOb.Where(para => para.Name == "外部事件10滤波模式").First().Value;                                          //外部事件10滤波模式
                myM039HRPWMCMParameter.EE10LAT = ipCMConfigOb.Where(para => para.Name == "外部事件10存储功能使能").First().Value;                                        //外部事件10存储功能使能
                myM039HRPWMCMParameter.EE10TMO = ipCMConfigOb.Where(para => para.Name == "外部事件10超时功能使能").First().Value;                                       //外部事件10超时功能使能
                // The offset and window values and their count directions each give an
                // active/buffered pair from one parameter.
                myM039HRPWMCMParameter.EEOffset = ipCMConfigOb.Where(para => para.Name == "外部事件偏移值0x").First().Value;                                           //外部事件偏移值
                myM039HRPWMCMParameter.EEOffsetBuf = ipCMConfigOb.Where(para => para.Name == "外部事件偏移值0x").First().ValueBuf;                                      //外部事件偏移值
                myM039HRPWMCMParameter.EEWin = ipCMConfigOb.Where(para => para.Name == "外部事件窗口值0x").First().Value;                                           //外部事件窗口值
                myM039HRPWMCMParameter.EEWinBuf = ipCMConfigOb.Where(para => para.Name == "外部事件窗口值0x").First().ValueBuf;                                         //外部事件窗口值
                myM039HRPWMCMParameter.EEOffsetDir = ipCMConfigOb.Where(para => para.Name == "外部事件偏移值计数方向").First().Value;                                      //外部事件偏移值计数方向
                myM039HRPWMCMParameter.EEOffsetDirBuf = ipCMConfigOb.Where(para => para.Name == "外部事件偏移值计数方向").First().ValueBuf;                                 //外部事件偏移值计数方向             
                myM039HRPWMCMParameter.EEWinDir = ipCMConfigOb.Where(para => para.Name == "外部事件窗口值计数方向").First().Value;                                       //外部事件窗口值计数方向               
                myM039HRPWMCMParameter.EEWinDirBuf = ipCMConfigOb.Where(para => para.Name == "外部事件窗口值计数方向").First().ValueBuf;                                  //外部事件窗口值计数方向            
                // The initial filter level and blanking-delay flags are single Values, while the
                // filter mode selection also carries a buffered copy.
                myM039HRPWMCMParameter.EEINTPOL = ipCMConfigOb.Where(para => para.Name == "外部事件滤波初始电平").First().Value;                                 //外部事件滤波初始电平选择
                myM039HRPWMCMParameter.EEFM = ipCMConfigOb.Where(para => para.Name == "外部事件过滤模式选择").First().Value;                                      //外部事件过滤模式选择
                myM039HRPWMCMParameter.EEFMBuf = ipCMConfigOb.Where(para => para.Name == "外部事件过滤模式选择").First().ValueBuf;                                    //外部事件过滤模式选择
                myM039HRPWMCMParameter.EEBKDLY = ipCMConfigOb.Where(para => para.Name == "消隐延迟模式使能").First().Value;                                       //消隐延迟模式使能
                // The offset and window buffers use the same four-setting template as AE through
                // CTL: enable, transfer condition, at the U1 single point, and after it.
                myM039HRPWMCMParameter.OffsetBEN = ipCMConfigOb.Where(para => para.Name == "偏移值缓存使能").First().Value;                        //偏移值缓存使能
                myM039HRPWMCMParameter.OffsetBTransCond = ipCMConfigOb.Where(para => para.Name == "偏移值缓存传送条件").First().Value;                        //偏移值缓存传送条件
                myM039HRPWMCMParameter.OffsetBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点偏移值缓存值传送").First().Value;             //U1单次缓存传送点偏移值缓存值传送
                myM039HRPWMCMParameter.OffsetBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后偏移值缓存值传送").First().Value;       //U1单次缓存传送点后偏移值缓存值传送
                myM039HRPWMCMParameter.WinBEN = ipCMConfigOb.Where(para => para.Name == "窗口值缓存使能").First().Value;                              //窗口值缓存使能
                myM039HRPWMCMParameter.WinBTransCond = ipCMConfigOb.Where(para => para.Name == "窗口值缓存传送条件").First().Value;                         //窗口值缓存传送条件
                myM039HRPWMCMParameter.WinBU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点窗口值缓存值传送").First().Value;              //U1单次缓存传送点窗口值缓存值传送
                myM039HRPWMCMParameter.WinBAftU1Single = ipCMConfigOb.Where(para => para.Name == "U1单次缓存传送点后窗口值缓存值传送").First().Value;         //U1单次缓存传送点后窗口值缓存值传送
                // The DAC trigger source and the two channel sync sources are plain Value strings.
                myM039HRPWMCMParameter.DACSRC = ipCMConfigOb.Where(para => para.Name == "DAC触发源").First().Value;                                  //DAC触发源
                myM039HRPWMCMParameter.DACSYNC1 = ipCMConfigOb.Where(para => para.Name == "DAC通道1同步源").First().Value;                           //DAC通道1同步源
                myM039HRPWMCMParameter.DACSYNC2 = ipCMConfigOb.Where(para => para.Name == "DAC通道2同步源").First().Value;                           //DAC通道2同步源
                // Half-wave mode keeps an active and a buffered copy.
                myM039HRPWMCMParameter.Half = ipCMConfigOb.Where(para => para.Name == "半波模式使能").First().Value;                                     //半波模式使能
                myM039HRPWMCMParameter.HalfBuf = ipCMConfigOb.Where(para => para.Name == "半波模式使能").First().ValueBuf;                                //半波模式使能
                // Phase-match settings: the event selection and the force-low enables for outputs
                // A and B.
                myM039HRPWMCMParameter.PHCMPSEL = ipCMConfigOb.Where(para => para.Name == "相位匹配事件选择").First().Value;                               //相位匹配事件选择
                myM039HRPWMCMParameter.PHSFORCA = ipCMConfigOb.Where(para => para.Name == "相位匹配事件发生输出A强制低使能").First().Value;                    //相位匹配事件发生输出A强制低使能
                myM039HRPWMCMParameter.PHSFORCB = ipCMConfigOb.Where(para => para.Name == "相位匹配事件发生输出B强制低使能").First().Value;                    //相位匹配事件发生输出B强制低使能

                // Period link has an active and a buffered copy. It is the last unit-level field
                // before the channel loop.
                myM039HRPWMCMParameter.PRDLK = ipCMConfigOb.Where(para => para.Name == "周期链接使能").First().Value;                                       //周期链接使能
                myM039HRPWMCMParameter.PRDLKBuf = ipCMConfigOb.Where(para => para.Name == "周期链接使能").First().ValueBuf;                                  //周期链接使能
                // Walks the channel objects already attached to this unit and mutates them in
                // place, the same way the units themselves are handled. Channels are neither added
                // nor removed here.
                foreach (M039HRPWMCHParameter myM039HRPWMCHParameter in myM039HRPWMCMParameter.ChConfigList)
                {
                    // The channel IP object name joins the unit Name and the channel Name with no
                    // separator. For example, unit "1" and channel "A" would look up "HRPWMCh_1A".
                    // Two different Name combinations that concatenate to the same text would
                    // resolve to the same IP object.
                    GARLATIXOb<IPParameter> ipCHConfigOb = ipConfigObList.Where(ip => ip.Name == ("HRPWMCh_" + myM039HRPWMCMParameter.Name + myM039HRPWMCHParameter.Name)).First();
                    // Like the unit, the channel's enable comes from the IP object's En property,
                    // not from a parameter.
                    myM039HRPWMCHParameter.En = ipCHConfigOb.En;
                    myM039HRPWMCHParameter.Mode = ipCHConfigOb.Where(para => para.Name == "功能模式选择").First().Value;
                    // The capture condition is the only GetFullHWCond result given a fallback. An
                    // empty string is replaced with HRPWM_HW_CAPT_COND_NONE, so CapCond is never
                    // empty here.
                    string HRPWMCapCond = GetFullHWCond("HRPWM_HW_CAPT_COND_", ipCHConfigOb.Where(para => para.Name == "硬件捕获事件选择").First().SelectedValueItems);
                    myM039HRPWMCHParameter.CapCond = (HRPWMCapCond == "")? "HRPWM_HW_CAPT_COND_NONE": HRPWMCapCond;
                    // The port-state settings below cover count start and stop, peak, valley and
                    // each compare match in both count directions. Each one is stored as an active
                    // and buffered pair read from Value and ValueBuf of one parameter.
                    myM039HRPWMCHParameter.StartPolarity = ipCHConfigOb.Where(para => para.Name == "计数开始端口状态").First().Value;
                    myM039HRPWMCHParameter.StartPolarityBuf = ipCHConfigOb.Where(para => para.Name == "计数开始端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.StopPolarity = ipCHConfigOb.Where(para => para.Name == "计数停止端口状态").First().Value;
                    myM039HRPWMCHParameter.StopPolarityBuf = ipCHConfigOb.Where(para => para.Name == "计数停止端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.PeakPolarity = ipCHConfigOb.Where(para => para.Name == "计数等于周期值端口状态").First().Value;
                    myM039HRPWMCHParameter.PeakPolarityBuf = ipCHConfigOb.Where(para => para.Name == "计数等于周期值端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.ValleyPolarity = ipCHConfigOb.Where(para => para.Name == "计数等于零端口状态").First().Value;
                    myM039HRPWMCHParameter.ValleyPolarityBuf = ipCHConfigOb.Where(para => para.Name == "计数等于零端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpMatchAPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值A匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchAPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值A匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchAPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值A匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchAPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值A匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpMatchBPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值B匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchBPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值B匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchBPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值B匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchBPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值B匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpMatchEPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值E匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchEPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值E匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchEPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值E匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchEPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值E匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpMatchFPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值F匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchFPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且比较值F匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchFPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值F匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchFPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且比较值F匹配端口状态").First().ValueBuf;
                    // Special compare A and B matches have their own up-count and down-count port
                    // states, distinct from the general A, B, E and F matches above.
                    myM039HRPWMCHParameter.UpMatchSAPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且专用比较值A匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchSAPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且专用比较值A匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchSAPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且专用比较值A匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchSAPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且专用比较值A匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpMatchSBPolarity = ipCHConfigOb.Where(para => para.Name == "向上计数且专用比较值B匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.UpMatchSBPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且专用比较值B匹配端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownMatchSBPolarity = ipCHConfigOb.Where(para => para.Name == "向下计数且专用比较值B匹配端口状态").First().Value;
                    myM039HRPWMCHParameter.DownMatchSBPolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且专用比较值B匹配端口状态").First().ValueBuf;
                    // There are port states for external events 1 to 10 in both count directions.
                    // The number in the parameter Name must match the number in the property it
                    // fills.
                    myM039HRPWMCHParameter.UpEE1Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件1发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE1PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件1发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE1Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件1发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE1PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件1发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE2Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件2发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE2PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件2发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE2Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件2发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE2PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件2发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE3Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件3发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE3PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件3发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE3Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件3发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE3PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件3发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE4Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件4发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE4PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件4发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE4Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件4发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE4PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件4发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE5Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件5发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE5PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件5发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE5Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件5发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE5PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件5发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE6Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件6发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE6PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件6发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE6Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件6发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE6PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件6发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE7Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件7发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE7PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件7发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE7Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件7发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE7PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件7发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE8Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件8发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE8PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件8发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE8Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件8发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE8PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件8发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE9Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件9发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE9PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件9发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE9Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件9发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE9PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件9发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.UpEE10Polarity = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件10发生端口状态").First().Value;
                    myM039HRPWMCHParameter.UpEE10PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向上计数且外部事件10发生端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.DownEE10Polarity = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件10发生端口状态").First().Value;
                    myM039HRPWMCHParameter.DownEE10PolarityBuf = ipCHConfigOb.Where(para => para.Name == "向下计数且外部事件10发生端口状态").First().ValueBuf;
                    // The forced port state and output enable also keep active and buffered
                    // copies.
                    myM039HRPWMCHParameter.ForcePolarity = ipCHConfigOb.Where(para => para.Name == "强制端口状态").First().Value;
                    myM039HRPWMCHParameter.ForcePolarityBuf = ipCHConfigOb.Where(para => para.Name == "强制端口状态").First().ValueBuf;
                    myM039HRPWMCHParameter.OutEn = ipCHConfigOb.Where(para => para.Name == "输出使能").First().Value;
                    myM039HRPWMCHParameter.OutEnBuf = ipCHConfigOb.Where(para => para.Name == "输出使能").First().ValueBuf;
                    // The EMB channel selection, release mode and port state on an EMB event are
                    // the last channel fields. Each has an active and a buffered copy.
                    myM039HRPWMCHParameter.EMBC = ipCHConfigOb.Where(para => para.Name == "EMB事件通道选择").First().Value;
                    myM039HRPWMCHParameter.EMBCBuf = ipCHConfigOb.Where(para => para.Name == "EMB事件通道选择").First().ValueBuf;
                    myM039HRPWMCHParameter.EMBR = ipCHConfigOb.Where(para => para.Name == "EMB释放方式选择").First().Value;
                    myM039HRPWMCHParameter.EMBRBuf = ipCHConfigOb.Where(para => para.Name == "EMB释放方式选择").First().ValueBuf;
                    myM039HRPWMCHParameter.EMBS = ipCHConfigOb.Where(para => para.Name == "EMB事件时端口状态设定").First().Value;
                    myM039HRPWMCHParameter.EMBSBuf = ipCHConfigOb.Where(para => para.Name == "EMB事件时端口状态设定").First().ValueBuf;
                }
                // The unit is added only after all of its channels succeed. A throw in the channel
                // loop aborts the whole method, so no result holds a half-filled unit, although
                // the shared unit object may already have been changed.
                cmPramList.Add(myM039HRPWMCMParameter);
                // The assignment runs inside the loop but always stores the same list reference,
                // so after the loop CMConfigList holds every unit, in the same order as
                // m039HRPWMConfigParameterList. If that list is empty, the assignment never runs
                // and CMConfigList keeps whatever value the new object started with.
                myM039HRPWMConfigParameter.CMConfigList = cmPramList;
            }
            // Reached only if every lookup succeeded. The returned object shares its unit and
            // channel objects with m039HRPWMConfigParameterList.
            return myM039HRPWMConfigParameter;
        }
    }
}
