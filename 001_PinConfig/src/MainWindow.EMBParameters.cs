/*
 * Copies the settings of each EMB unit out of the generic IP parameter store and into the typed
 * M010EMBConfigParameter objects, so that later code can read them as plain properties. For each
 * unit the code finds the parameter group whose name is "EMB_" plus the unit name. It then reads
 * single values from that group by display name, using Where(...).First(). Which values it reads
 * depends on substrings of selectedFootPrint.Name and, inside each family block, on the unit name,
 * which decides whether the timer fields come from TIMER6, TIMER4 or HRPWM parameters. Enabled
 * interrupts and "STAT" release conditions are also joined into " | "-separated flag strings.
 */
using System.Linq;
using System.Windows;
using ComboBox = System.Windows.Controls.ComboBox;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using Path = System.IO.Path;
using RadioButton = System.Windows.Controls.RadioButton;
using TextBox = System.Windows.Controls.TextBox;
namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Updates every item in m010EMBConfigParametersList in place and returns nothing. Items
        /// are matched to groups by name, so unit "2" reads the group "EMB_2". Every lookup goes
        /// through First, so a missing group or a missing parameter name throws
        /// InvalidOperationException and ends the loop partway. Items already processed stay
        /// updated and later items are left untouched.
        /// </summary>
        private void GetM010EMBConfigParametersList()
        {
            foreach (M010EMBConfigParameter item in m010EMBConfigParametersList)
            {
                // 获得该EMB的IP配置集合
                GARLATIXOb<IPParameter> emb = ipConfigObList.Where(ip => ip.Name == "EMB_" + item.Name).First();
                // The group's own En flag and the five values below are read for every footprint,
                // including one that matches none of the family checks that follow.
                item.En = emb.En;
                // Values are copied as the raw strings stored in each parameter, with no
                // conversion. If a name appears more than once in the group, First takes the
                // earliest match.
                item.OscState = emb.Where(para => para.Name == "振荡器停止输出控制使能").First().Value;
                item.Cmp1State = emb.Where(para => para.Name == "CMP1比较结果控制使能").First().Value;
                item.Cmp2State = emb.Where(para => para.Name == "CMP2比较结果控制使能").First().Value;
                item.Cmp3State = emb.Where(para => para.Name == "CMP3比较结果控制使能").First().Value;
                item.SOE = emb.Where(para => para.Name == "软件控制输出使能").First().Value;
                // The four family checks in this loop are separate if statements, not else-if. A
                // footprint name containing substrings from more than one list would run each
                // matching block in turn, and the later block would overwrite shared fields such
                // as Port1State and IntType. A name that matches none leaves every port, timer and
                // flag field with whatever value it already held.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // This family has one unnumbered port. Its four values fill only the Port1
                    // fields, and Port2 to Port5 are not touched here.
                    item.Port1State = emb.Where(para => para.Name == "端口输入控制使能").First().Value;
                    item.Port1Level = emb.Where(para => para.Name == "端口输入有效电平选择").First().Value;
                    item.Port1FilterState = emb.Where(para => para.Name == "端口输入数字滤波使能").First().Value;
                    item.Port1FilterDiv = emb.Where(para => para.Name == "端口输入数字滤波时钟选择").First().Value;

                    // Only unit "0" reads TIMER6_1 to TIMER6_3 into the three timer field pairs.
                    // Any other unit name reads the TIMER4 U, V and W phase parameters into the
                    // same pairs. Tmr614u, Tmr624v and Tmr634w therefore hold different timers
                    // depending on the unit.
                    if (item.Name == "0")
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER6_1短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER6_1输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER6_2短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER6_2输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER6_3短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER6_3输出有效电平选择").First().Value;
                    }
                    else
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER4的U相位短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER4的U相位输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER4的V相位短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER4的V相位输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER4的W相位短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER4的W相位输出有效电平选择").First().Value;
                    }

                    // IntType is reset before it is built, so a value left from an earlier call is
                    // never appended to. Each interrupt whose value is exactly "ENABLE" adds " | "
                    // followed by its flag name. The comparison is case-sensitive, so "Enable"
                    // adds nothing.
                    item.IntType = "";
                    if (emb.Where(para => para.Name == "振荡器停止输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_OSC";
                    if (emb.Where(para => para.Name == "比较器比较结果中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_CMP";
                    if (emb.Where(para => para.Name == "端口输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT1";
                    if (emb.Where(para => para.Name == "PWM短路输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PWMS";
                    // Drops the leading three-character " | " separator. Example: with the
                    // oscillator and PWM interrupts enabled, the string grows to " | EMB_INT_OSC |
                    // EMB_INT_PWMS" and becomes "EMB_INT_OSC | EMB_INT_PWMS". With nothing enabled
                    // it stays empty and the Substring call is skipped, because Substring(3) would
                    // throw on a string shorter than three characters. This block reads no release
                    // conditions, so ReleaseEvt and the *ReleaseCond fields keep their earlier
                    // values.
                    if (item.IntType != string.Empty) item.IntType = item.IntType.Substring(3);
                }
                // This family has four numbered ports, interrupt flags and release conditions, and
                // the unit name picks the timer set.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                {
                    // Cmp4State is read for only three of the four names in the outer list. For
                    // the fourth name it keeps its previous value, and that name's group does not
                    // need a CMP4 parameter.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                        selectedFootPrint.Name.Contains("HC32A4A0") ||
                        selectedFootPrint.Name.Contains("HC32F4A2"))
                        item.Cmp4State = emb.Where(para => para.Name == "CMP4比较结果控制使能").First().Value;
                    // Each numbered port supplies four values: control enable, active level,
                    // digital filter enable and filter clock. Their names differ from the
                    // single-port family only by the port digit.
                    item.Port1State = emb.Where(para => para.Name == "端口1输入控制使能").First().Value;
                    item.Port1Level = emb.Where(para => para.Name == "端口1输入有效电平选择").First().Value;
                    item.Port1FilterState = emb.Where(para => para.Name == "端口1输入数字滤波使能").First().Value;
                    item.Port1FilterDiv = emb.Where(para => para.Name == "端口1输入数字滤波时钟选择").First().Value;
                    item.Port2State = emb.Where(para => para.Name == "端口2输入控制使能").First().Value;
                    item.Port2Level = emb.Where(para => para.Name == "端口2输入有效电平选择").First().Value;
                    item.Port2FilterState = emb.Where(para => para.Name == "端口2输入数字滤波使能").First().Value;
                    item.Port2FilterDiv = emb.Where(para => para.Name == "端口2输入数字滤波时钟选择").First().Value;
                    item.Port3State = emb.Where(para => para.Name == "端口3输入控制使能").First().Value;
                    item.Port3Level = emb.Where(para => para.Name == "端口3输入有效电平选择").First().Value;
                    item.Port3FilterState = emb.Where(para => para.Name == "端口3输入数字滤波使能").First().Value;
                    item.Port3FilterDiv = emb.Where(para => para.Name == "端口3输入数字滤波时钟选择").First().Value;
                    item.Port4State = emb.Where(para => para.Name == "端口4输入控制使能").First().Value;
                    item.Port4Level = emb.Where(para => para.Name == "端口4输入有效电平选择").First().Value;
                    item.Port4FilterState = emb.Where(para => para.Name == "端口4输入数字滤波使能").First().Value;
                    item.Port4FilterDiv = emb.Where(para => para.Name == "端口4输入数字滤波时钟选择").First().Value;
                    // Units "0" to "3" read TIMER6 parameters. Any other unit name falls to the
                    // TIMER4 phase branch below.
                    if (item.Name == "0" || item.Name == "1" || item.Name == "2" || item.Name == "3")
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER6_1短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER6_1输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER6_2短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER6_2输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER6_3短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER6_3输出有效电平选择").First().Value;
                        // TIMER6_4 to TIMER6_8 are read only for three of the four names in the
                        // outer list. For the remaining name, Tmr64 to Tmr68 keep their previous
                        // values even on units "0" to "3".
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32F4A2"))
                        {
                            item.Tmr64State = emb.Where(para => para.Name == "TIMER6_4短路输出控制使能").First().Value;
                            item.Tmr64Level = emb.Where(para => para.Name == "TIMER6_4输出有效电平选择").First().Value;
                            item.Tmr65State = emb.Where(para => para.Name == "TIMER6_5短路输出控制使能").First().Value;
                            item.Tmr65Level = emb.Where(para => para.Name == "TIMER6_5输出有效电平选择").First().Value;
                            item.Tmr66State = emb.Where(para => para.Name == "TIMER6_6短路输出控制使能").First().Value;
                            item.Tmr66Level = emb.Where(para => para.Name == "TIMER6_6输出有效电平选择").First().Value;
                            item.Tmr67State = emb.Where(para => para.Name == "TIMER6_7短路输出控制使能").First().Value;
                            item.Tmr67Level = emb.Where(para => para.Name == "TIMER6_7输出有效电平选择").First().Value;
                            item.Tmr68State = emb.Where(para => para.Name == "TIMER6_8短路输出控制使能").First().Value;
                            item.Tmr68Level = emb.Where(para => para.Name == "TIMER6_8输出有效电平选择").First().Value;
                        }
                    }
                    else
                    {
                        // The TIMER4 path fills only the U, V and W pairs, leaving Tmr64 to Tmr68
                        // unchanged.
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER4的U相位短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER4的U相位输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER4的V相位短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER4的V相位输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER4的W相位短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER4的W相位输出有效电平选择").First().Value;
                    }

                    // Built the same way as the single-port family, but with one flag per numbered
                    // port. Up to seven flags can appear, in the fixed order written here,
                    // whatever order the parameters have in the group.
                    item.IntType = "";
                    if (emb.Where(para => para.Name == "振荡器停止输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_OSC";
                    if (emb.Where(para => para.Name == "比较器比较结果中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_CMP";
                    if (emb.Where(para => para.Name == "端口1输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT1";
                    if (emb.Where(para => para.Name == "端口2输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT2";
                    if (emb.Where(para => para.Name == "端口3输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT3";
                    if (emb.Where(para => para.Name == "端口4输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT4";
                    if (emb.Where(para => para.Name == "PWM短路输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PWMS";
                    if (item.IntType != string.Empty) item.IntType = item.IntType.Substring(3);
                    // The release conditions are stored as raw strings first. The checks below
                    // then re-read them from the item fields, so these assignments must come
                    // before ReleaseEvt is built.
                    item.OscReleaseCond = emb.Where(para => para.Name == "振荡器停止输出控制释放方式选择").First().Value;
                    item.CmpReleaseCond = emb.Where(para => para.Name == "比较器比较结果控制释放方式选择").First().Value;
                    item.Port1ReleaseCond = emb.Where(para => para.Name == "端口1输入控制释放方式选择").First().Value;
                    item.Port2ReleaseCond = emb.Where(para => para.Name == "端口2输入控制释放方式选择").First().Value;
                    item.Port3ReleaseCond = emb.Where(para => para.Name == "端口3输入控制释放方式选择").First().Value;
                    item.Port4ReleaseCond = emb.Where(para => para.Name == "端口4输入控制释放方式选择").First().Value;
                    item.PwmReleaseCond = emb.Where(para => para.Name == "PWM输出控制释放方式选择").First().Value;
                    // Only a release condition equal to "STAT" adds an EMB_EVT flag, and any other
                    // value adds nothing. Example: with CMP and Port2 at "STAT", the string ends
                    // as "EMB_EVT_CMP | EMB_EVT_PORT2" after the prefix is removed.
                    item.ReleaseEvt = "";
                    if (item.OscReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_OSC";
                    if (item.CmpReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_CMP";
                    if (item.Port1ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT1";
                    if (item.Port2ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT2";
                    if (item.Port3ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT3";
                    if (item.Port4ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT4";
                    if (item.PwmReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PWMS";
                    // Same three-character prefix removal as for IntType. An empty string stays
                    // empty instead of reaching Substring.
                    if (item.ReleaseEvt != string.Empty) item.ReleaseEvt = item.ReleaseEvt.Substring(3);
                }
                // This family adds four system-level control states, reads CMP4 for every name in
                // its list, and uses four numbered ports like the previous family.
                if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // These four values fill ECCState, ParityState, LockUpState and PvdState. Only
                    // this block and the five-port block below set them.
                    item.ECCState = emb.Where(para => para.Name == "SramECC校验错误控制使能").First().Value;
                    item.ParityState = emb.Where(para => para.Name == "Sram奇偶校验错误控制使能").First().Value;
                    item.LockUpState = emb.Where(para => para.Name == "LockUp控制使能").First().Value;
                    item.PvdState = emb.Where(para => para.Name == "PVD检测控制使能").First().Value;
                    item.Cmp4State = emb.Where(para => para.Name == "CMP4比较结果控制使能").First().Value;
                    item.Port1State = emb.Where(para => para.Name == "端口1输入控制使能").First().Value;
                    item.Port1Level = emb.Where(para => para.Name == "端口1输入有效电平选择").First().Value;
                    item.Port1FilterState = emb.Where(para => para.Name == "端口1输入数字滤波使能").First().Value;
                    item.Port1FilterDiv = emb.Where(para => para.Name == "端口1输入数字滤波时钟选择").First().Value;
                    item.Port2State = emb.Where(para => para.Name == "端口2输入控制使能").First().Value;
                    item.Port2Level = emb.Where(para => para.Name == "端口2输入有效电平选择").First().Value;
                    item.Port2FilterState = emb.Where(para => para.Name == "端口2输入数字滤波使能").First().Value;
                    item.Port2FilterDiv = emb.Where(para => para.Name == "端口2输入数字滤波时钟选择").First().Value;
                    item.Port3State = emb.Where(para => para.Name == "端口3输入控制使能").First().Value;
                    item.Port3Level = emb.Where(para => para.Name == "端口3输入有效电平选择").First().Value;
                    item.Port3FilterState = emb.Where(para => para.Name == "端口3输入数字滤波使能").First().Value;
                    item.Port3FilterDiv = emb.Where(para => para.Name == "端口3输入数字滤波时钟选择").First().Value;
                    item.Port4State = emb.Where(para => para.Name == "端口4输入控制使能").First().Value;
                    item.Port4Level = emb.Where(para => para.Name == "端口4输入有效电平选择").First().Value;
                    item.Port4FilterState = emb.Where(para => para.Name == "端口4输入数字滤波使能").First().Value;
                    item.Port4FilterDiv = emb.Where(para => para.Name == "端口4输入数字滤波时钟选择").First().Value;
                    // Only unit "0" reads TIMER6 here, and it sets just two pairs, so Tmr634w and
                    // Tmr64 keep their earlier values. Other units read four TIMER4 phases, with
                    // the X phase going into the Tmr64 pair.
                    if (item.Name == "0")
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER6_1短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER6_1输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER6_2短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER6_2输出有效电平选择").First().Value;
                    }
                    else
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER4的U相位短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER4的U相位输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER4的V相位短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER4的V相位输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER4的W相位短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER4的W相位输出有效电平选择").First().Value;
                        item.Tmr64State = emb.Where(para => para.Name == "TIMER4的X相位短路输出控制使能").First().Value;
                        item.Tmr64Level = emb.Where(para => para.Name == "TIMER4的X相位输出有效电平选择").First().Value;
                    }

                    // In this family the first flag is the system error interrupt, EMB_INT_SYS,
                    // not the oscillator interrupt. The rest follow the four-port pattern.
                    item.IntType = "";
                    if (emb.Where(para => para.Name == "系统错误控制中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_SYS";
                    if (emb.Where(para => para.Name == "比较器比较结果中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_CMP";
                    if (emb.Where(para => para.Name == "端口1输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT1";
                    if (emb.Where(para => para.Name == "端口2输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT2";
                    if (emb.Where(para => para.Name == "端口3输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT3";
                    if (emb.Where(para => para.Name == "端口4输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT4";
                    if (emb.Where(para => para.Name == "PWM短路输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PWMS";
                    if (item.IntType != string.Empty) item.IntType = item.IntType.Substring(3);
                    // The OscReleaseCond field holds the system error release setting here. The
                    // "STAT" check below turns it into EMB_EVT_SYS rather than EMB_EVT_OSC, so the
                    // field name does not match its content for this family.
                    item.OscReleaseCond = emb.Where(para => para.Name == "系统错误控制释放方式选择").First().Value;
                    item.CmpReleaseCond = emb.Where(para => para.Name == "比较器比较结果控制释放方式选择").First().Value;
                    item.Port1ReleaseCond = emb.Where(para => para.Name == "端口1输入控制释放方式选择").First().Value;
                    item.Port2ReleaseCond = emb.Where(para => para.Name == "端口2输入控制释放方式选择").First().Value;
                    item.Port3ReleaseCond = emb.Where(para => para.Name == "端口3输入控制释放方式选择").First().Value;
                    item.Port4ReleaseCond = emb.Where(para => para.Name == "端口4输入控制释放方式选择").First().Value;
                    item.PwmReleaseCond = emb.Where(para => para.Name == "PWM输出控制释放方式选择").First().Value;
                    item.ReleaseEvt = "";
                    // The same "STAT" rule as the four-port family is used, starting with the
                    // system error event.
                    if (item.OscReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_SYS";
                    if (item.CmpReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_CMP";
                    if (item.Port1ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT1";
                    if (item.Port2ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT2";
                    if (item.Port3ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT3";
                    if (item.Port4ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT4";
                    if (item.PwmReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PWMS";
                    // Prefix removal as before; with no "STAT" values ReleaseEvt stays an empty
                    // string.
                    if (item.ReleaseEvt != string.Empty) item.ReleaseEvt = item.ReleaseEvt.Substring(3);
                }
                // This family has five numbered ports and a shared filter count. Its parity
                // parameter name starts with "Ram" instead of "Sram", so the lookups from the
                // previous block cannot be reused unchanged.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // The ECC, LockUp and PVD names match the previous family, and only the parity
                    // name differs. No CMP4 value is read here, so Cmp4State keeps its earlier
                    // value.
                    item.ECCState = emb.Where(para => para.Name == "SramECC校验错误控制使能").First().Value;
                    item.ParityState = emb.Where(para => para.Name == "Ram奇偶校验错误控制使能").First().Value;
                    item.LockUpState = emb.Where(para => para.Name == "LockUp控制使能").First().Value;
                    item.PvdState = emb.Where(para => para.Name == "PVD检测控制使能").First().Value;
                    item.Port1State = emb.Where(para => para.Name == "端口1输入控制使能").First().Value;
                    item.Port1Level = emb.Where(para => para.Name == "端口1输入有效电平选择").First().Value;
                    item.Port1FilterState = emb.Where(para => para.Name == "端口1输入数字滤波使能").First().Value;
                    item.Port1FilterDiv = emb.Where(para => para.Name == "端口1输入数字滤波时钟选择").First().Value;
                    item.Port2State = emb.Where(para => para.Name == "端口2输入控制使能").First().Value;
                    item.Port2Level = emb.Where(para => para.Name == "端口2输入有效电平选择").First().Value;
                    item.Port2FilterState = emb.Where(para => para.Name == "端口2输入数字滤波使能").First().Value;
                    item.Port2FilterDiv = emb.Where(para => para.Name == "端口2输入数字滤波时钟选择").First().Value;
                    item.Port3State = emb.Where(para => para.Name == "端口3输入控制使能").First().Value;
                    item.Port3Level = emb.Where(para => para.Name == "端口3输入有效电平选择").First().Value;
                    item.Port3FilterState = emb.Where(para => para.Name == "端口3输入数字滤波使能").First().Value;
                    item.Port3FilterDiv = emb.Where(para => para.Name == "端口3输入数字滤波时钟选择").First().Value;
                    item.Port4State = emb.Where(para => para.Name == "端口4输入控制使能").First().Value;
                    item.Port4Level = emb.Where(para => para.Name == "端口4输入有效电平选择").First().Value;
                    item.Port4FilterState = emb.Where(para => para.Name == "端口4输入数字滤波使能").First().Value;
                    item.Port4FilterDiv = emb.Where(para => para.Name == "端口4输入数字滤波时钟选择").First().Value;
                    // Port 5 exists only in this family. The Port5 fields are written nowhere else
                    // in this method.
                    item.Port5State = emb.Where(para => para.Name == "端口5输入控制使能").First().Value;
                    item.Port5Level = emb.Where(para => para.Name == "端口5输入有效电平选择").First().Value;
                    item.Port5FilterState = emb.Where(para => para.Name == "端口5输入数字滤波使能").First().Value;
                    item.Port5FilterDiv = emb.Where(para => para.Name == "端口5输入数字滤波时钟选择").First().Value;
                    // One filter-count value applies to all ports and is stored once in
                    // PortFilterCount.
                    item.PortFilterCount = emb.Where(para => para.Name == "端口输入滤波次数选择").First().Value;

                    // The unit name splits three ways. Units "0" to "5" read HRPWM_1 to HRPWM_6
                    // into six field pairs. Units "6" and "7" read TIMER6_1 to TIMER6_4 into four
                    // pairs. Any other name reads the TIMER4 U, V, W and X phases.
                    if (item.Name == "0" || item.Name == "1" || item.Name == "2" || item.Name == "3" || item.Name == "4" || item.Name == "5")
                    {
                        item.Tmr614uState = emb.Where(para => para.Name == "HRPWM_1短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "HRPWM_1输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "HRPWM_2短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "HRPWM_2输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "HRPWM_3短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "HRPWM_3输出有效电平选择").First().Value;
                        item.Tmr64State = emb.Where(para => para.Name == "HRPWM_4短路输出控制使能").First().Value;
                        item.Tmr64Level = emb.Where(para => para.Name == "HRPWM_4输出有效电平选择").First().Value;
                        item.Tmr65State = emb.Where(para => para.Name == "HRPWM_5短路输出控制使能").First().Value;
                        item.Tmr65Level = emb.Where(para => para.Name == "HRPWM_5输出有效电平选择").First().Value;
                        item.Tmr66State = emb.Where(para => para.Name == "HRPWM_6短路输出控制使能").First().Value;
                        item.Tmr66Level = emb.Where(para => para.Name == "HRPWM_6输出有效电平选择").First().Value;
                    }
                    else if (item.Name == "6" || item.Name == "7")
                    {
                        // For units "6" and "7", the Tmr65 and Tmr66 pairs are not written and
                        // keep their previous values.
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER6_1短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER6_1输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER6_2短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER6_2输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER6_3短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER6_3输出有效电平选择").First().Value;
                        item.Tmr64State = emb.Where(para => para.Name == "TIMER6_4短路输出控制使能").First().Value;
                        item.Tmr64Level = emb.Where(para => para.Name == "TIMER6_4输出有效电平选择").First().Value;
                    }
                    else
                    {
                        // The same four TIMER4 phases as the previous family's non-zero units,
                        // with X going into Tmr64.
                        item.Tmr614uState = emb.Where(para => para.Name == "TIMER4的U相位短路输出控制使能").First().Value;
                        item.Tmr614uLevel = emb.Where(para => para.Name == "TIMER4的U相位输出有效电平选择").First().Value;
                        item.Tmr624vState = emb.Where(para => para.Name == "TIMER4的V相位短路输出控制使能").First().Value;
                        item.Tmr624vLevel = emb.Where(para => para.Name == "TIMER4的V相位输出有效电平选择").First().Value;
                        item.Tmr634wState = emb.Where(para => para.Name == "TIMER4的W相位短路输出控制使能").First().Value;
                        item.Tmr634wLevel = emb.Where(para => para.Name == "TIMER4的W相位输出有效电平选择").First().Value;
                        item.Tmr64State = emb.Where(para => para.Name == "TIMER4的X相位短路输出控制使能").First().Value;
                        item.Tmr64Level = emb.Where(para => para.Name == "TIMER4的X相位输出有效电平选择").First().Value;
                    }

                    // Up to eight flags can appear here, with EMB_INT_PORT5 added between port 4
                    // and PWM.
                    item.IntType = "";
                    if (emb.Where(para => para.Name == "系统错误控制中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_SYS";
                    if (emb.Where(para => para.Name == "比较器比较结果中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_CMP";
                    if (emb.Where(para => para.Name == "端口1输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT1";
                    if (emb.Where(para => para.Name == "端口2输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT2";
                    if (emb.Where(para => para.Name == "端口3输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT3";
                    if (emb.Where(para => para.Name == "端口4输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT4";
                    if (emb.Where(para => para.Name == "端口5输入中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PORT5";
                    if (emb.Where(para => para.Name == "PWM短路输出中断使能").First().Value == "ENABLE") item.IntType += " | EMB_INT_PWMS";
                    if (item.IntType != string.Empty) item.IntType = item.IntType.Substring(3);
                    // As in the previous family, OscReleaseCond carries the system error release
                    // setting.
                    item.OscReleaseCond = emb.Where(para => para.Name == "系统错误控制释放方式选择").First().Value;
                    item.CmpReleaseCond = emb.Where(para => para.Name == "比较器比较结果控制释放方式选择").First().Value;
                    item.Port1ReleaseCond = emb.Where(para => para.Name == "端口1输入控制释放方式选择").First().Value;
                    item.Port2ReleaseCond = emb.Where(para => para.Name == "端口2输入控制释放方式选择").First().Value;
                    item.Port3ReleaseCond = emb.Where(para => para.Name == "端口3输入控制释放方式选择").First().Value;
                    item.Port4ReleaseCond = emb.Where(para => para.Name == "端口4输入控制释放方式选择").First().Value;
                    // Port5ReleaseCond is assigned only in this block and is read by the Port5
                    // "STAT" check below.
                    item.Port5ReleaseCond = emb.Where(para => para.Name == "端口5输入控制释放方式选择").First().Value;
                    item.PwmReleaseCond = emb.Where(para => para.Name == "PWM输出控制释放方式选择").First().Value;
                    item.ReleaseEvt = "";
                    // Example: with the system error and Port5 conditions at "STAT", the string
                    // grows to " | EMB_EVT_SYS | EMB_EVT_PORT5".
                    if (item.OscReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_SYS";
                    if (item.CmpReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_CMP";
                    if (item.Port1ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT1";
                    if (item.Port2ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT2";
                    if (item.Port3ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT3";
                    if (item.Port4ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT4";
                    if (item.Port5ReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PORT5";
                    if (item.PwmReleaseCond == "STAT") item.ReleaseEvt += " | EMB_EVT_PWMS";
                    // The prefix is removed once at the end, giving "EMB_EVT_SYS | EMB_EVT_PORT5"
                    // for that example. An empty result is left as is.
                    if (item.ReleaseEvt != string.Empty) item.ReleaseEvt = item.ReleaseEvt.Substring(3);
                }
            }
        }
    }
}
