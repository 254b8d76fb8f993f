/*
 * Rebuilds the parameter rows of every module for the given series, together with their record
 * lists. M4IPParameterIni calls one initializer per module. Each one finds its objects in
 * ipConfigObList by name prefix, or uses a dedicated field such as rtcConfigOb, clears them,
 * re-adds rows in a fixed order, and rebuilds its record list with one entry per unit or channel.
 * Unit numbers and channel letters are cut from object names with Substring, so names must follow
 * the patterns being sliced. Small static helpers build the choice lists; the series string only
 * adds, drops or renames rows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Cortex-M4 参数初始化：在IPConfigObListIni建好各模块的GARLATIXOb之后，按模块名填入面板、
        /// Get*读取函数、SaveAsXml和ImportConfig按名称或位置读取的参数行，并建DMA通道行。
        /// series 为 "F460"、"F4A0"、"F448"、"F334"、"F4A8"，同一分组的芯片共用同一套参数行。
        /// </summary>
        private void M4IPParameterIni(string series)
        {
            // 时钟参数：GetL010ClockConfigure按名称First()读取，缺一即抛异常
            M4ClockIPParameterIni(series);
            // DMA通道：ShowDMAConfig/GetDmaEn/SaveAsXml/ImportConfig按Ch查找
            M4DMAChannelIni(series);
            // F4A8 stops after clock and DMA. None of the module initializers run and the StrList
            // defaults at the end are skipped, so its objects keep whatever StrList they already
            // had.
            if (series == "F4A8")
                return;
            // 以下为GenerateMain各分组无条件读取的模块参数（WDT/SWDT/RTC/QSPI/各定时器硬件触发事件）
            M4WDTIPParameterIni(wdtConfigOb);
            M4WDTIPParameterIni(swdtConfigOb);
            // Most initializers take the series because they add, drop or rename rows per group;
            // QSPI and I2S build the same rows for every series.
            M4RTCIPParameterIni(series);
            M4QSPIIPParameterIni();
            M4TimerBaseIPParameterIni(series);
            M4Timer4IPParameterIni(series);
            M4USARTIPParameterIni(series);
            M4ADCIPParameterIni(series);
            M4SPIIPParameterIni(series);
            M4I2CIPParameterIni(series);
            M4Timer0IPParameterIni(series);
            M4PVDIPParameterIni(series);
            M4Timer6IPParameterIni(series);
            M4TimerAIPParameterIni(series);
            M4EMBIPParameterIni(series);
            M4CMPIPParameterIni(series);
            M4I2SIPParameterIni();
            M4CANBaseIPParameterIni(series);
            // Only F4A0 gets DVP and Timer2 rows, and only F334 gets HRPWM rows. DAC rows are
            // built for every series except F460, and F4A8 has already returned by this point.
            if (series == "F4A0")
            {
                M4DVPIPParameterIni();
                M4Timer2IPParameterIni();
            }
            if (series == "F334")
                M4HRPWMIPParameterIni();
            if (series != "F460")
                M4DACIPParameterIni(series);
            // 面板以StrList[n]绑定寄存器值文本框，SaveAsXml将StrList以'.'连接后去掉首字符，
            // 故尚无StrList的模块对象给出寄存器值的缺省文本
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList)
            {
                // This loop runs last, so it only touches objects that no initializer gave a
                // StrList. Each one gets its own new list of twelve "0" strings.
                if (ob.StrList == null)
                    ob.StrList = Enumerable.Repeat("0", 12).ToList();
            }
        }

        /// <summary>
        /// Timer0："Timer0Cmp{A|B}{单元}"各一条M010TIMER0ConfigParameter记录（CntName单元号、CHName通道），
        /// 面板以列表显示各行，StrList[0]为比较值范围提示，StrList[1]为比较值。
        /// </summary>
        private void M4Timer0IPParameterIni(string series)
        {
            // The record list is cleared first so a second run rebuilds it instead of appending
            // duplicates; the loop then adds one record per Timer0Cmp object.
            m010TIMER0ConfigParametersList.Clear();
            // ToList takes a snapshot of the matching objects before their rows are cleared and
            // re-added.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("Timer0Cmp")).ToList())
            {
                ob.Clear();
                // 行位置即Timer0面板处理所用：[0]USART计数超时、[1]时钟源、[2]分频、[3]功能模式、[4..7]、[8]溢出中断
                ob.Add(new IPParameter("USART计数超时功能", "DISABLE", M4OnOff()));
                // Clock source defaults to INTERN_CLK, the first of four. The divider runs DIV1 to
                // DIV1024 in powers of two, eleven choices.
                ob.Add(new IPParameter("时钟源选择", "INTERN_CLK", M4Items("INTERN_CLK", "SPEC_EVT", "LRC", "XTAL32")));
                ob.Add(new IPParameter("计数时钟分频", "TMR0_CLK_DIV1", M4Items("TMR0_CLK_DIV1", "TMR0_CLK_DIV2", "TMR0_CLK_DIV4", "TMR0_CLK_DIV8", "TMR0_CLK_DIV16", "TMR0_CLK_DIV32", "TMR0_CLK_DIV64", "TMR0_CLK_DIV128", "TMR0_CLK_DIV256", "TMR0_CLK_DIV512", "TMR0_CLK_DIV1024")));
                ob.Add(new IPParameter("功能模式选择", "CMP", M4Items("CMP", "CAPT")));
                ob.Add(new IPParameter("硬件启动事件使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("硬件停止事件使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("硬件清零事件使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("计数匹配中断使能", "DISABLE", M4OnOff()));
                if (series == "F448" || series == "F334")
                    ob.Add(new IPParameter("计数溢出中断使能", "DISABLE", M4OnOff()));
                // The compare value starts at FFFF, the top of the stated 0~0xFFFF range.
                ob.StrList = new List<string> { "0~0xFFFF", "FFFF" };
                M010TIMER0ConfigParameter t0 = new M010TIMER0ConfigParameter();
                // The name is sliced after the nine characters of "Timer0Cmp": for "Timer0CmpA2",
                // CHName is "A" and CntName is "2". A name shorter than ten characters makes
                // Substring throw.
                t0.CHName = ob.Name.Substring(9, 1);
                t0.CntName = ob.Name.Substring(10);
                m010TIMER0ConfigParametersList.Add(t0);
            }
        }

        /// <summary>
        /// Timer6："Timer6Cnt{单元}"与"Timer6Cmp{A|B}{单元}"。面板按位置分组显示：计数器[0]时钟、[1..3]计数、
        /// [4][5]递加递减事件、[6..18]Z相/缓存/中断/软件同步/滤波、[19..21]硬件事件、[22]通用通道选择、
        /// [23..26]死区、[27][28]有效周期、[29]专用通道选择，其后为各分组多出的行；比较单元[0]功能模式、
        /// [1]捕获事件、[2..7]端口状态、[8..11]通用比较缓存与中断、[12..16]专用比较，其后为HC32F460组以外的行。
        /// </summary>
        private void M4Timer6IPParameterIni(string series)
        {
            // Here m020 means F4A0 or F334 and only decides the TRIGC/TRIGD filter rows. It is a
            // different test from the m020 used in other initializers.
            bool m020 = series == "F4A0" || series == "F334";
            // flt, pin and hw are each a single collection instance handed to many rows across all
            // Timer6 objects, so every row using one of them holds the same list object.
            ObservableCollection<string> flt = M4Items("FUNC_INVD", "TMR6_FILTER_CLK_DIV1", "TMR6_FILTER_CLK_DIV4", "TMR6_FILTER_CLK_DIV16", "TMR6_FILTER_CLK_DIV64");
            ObservableCollection<string> pin = M4Items("LOW", "HIGH", "HOLD", "INVT");
            // 硬件事件行为多选：读取时以"TMR6_START_COND_"等前缀接上所选项
            ObservableCollection<string> hw = M4Items("TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "EVT0", "EVT1", "EVT2", "EVT3");
            // Counter objects are built first, and their row count depends on the series. F460
            // stops at 30 rows (0 to 29), F448 reaches 35, and F4A0/F334 reach 37, with two extra
            // filter rows at 32 and 33.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("Timer6Cnt")).ToList())
            {
                ob.Clear();
                ob.Add(new IPParameter("时钟源选择", "SW", M4Items("SW", "HW")));
                // Eight dividers: 1, 2, 4, 8, 16, 64, 256 and 1024.
                ob.Add(new IPParameter("计数时钟分频", "TMR6_CLK_DIV1", M4Items("TMR6_CLK_DIV1", "TMR6_CLK_DIV2", "TMR6_CLK_DIV4", "TMR6_CLK_DIV8", "TMR6_CLK_DIV16", "TMR6_CLK_DIV64", "TMR6_CLK_DIV256", "TMR6_CLK_DIV1024")));
                ob.Add(new IPParameter("计数模式", "SAWTOOTH", M4Items("SAWTOOTH", "TRIANGLE_A", "TRIANGLE_B")));
                ob.Add(new IPParameter("计数方向", "TMR6_CNT_UP", M4Items("TMR6_CNT_UP", "TMR6_CNT_DOWN")));
                // The four-argument form passes an empty value, an empty collection and hw as the
                // choice set. The start, stop and clear rows at 19 to 21 use the same form.
                ob.Add(new IPParameter("硬件递加事件选择", "", new ObservableCollection<string>(), hw));
                ob.Add(new IPParameter("硬件递减事件选择", "", new ObservableCollection<string>(), hw));
                ob.Add(new IPParameter("Z相输入屏蔽周期数", "FUNC_INVD", M4Items("FUNC_INVD", "TMR6_ZMASK_CYCLE_4", "TMR6_ZMASK_CYCLE_8", "TMR6_ZMASK_CYCLE_16")));
                ob.Add(new IPParameter("Z相输入位置定时器清零屏蔽", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("Z相输入公转定时器计数屏蔽", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("周期缓存传送模式", "DISABLE", M4Items("DISABLE", "SINGLE", "DOUBLE")));
                ob.Add(new IPParameter("下溢中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("上溢中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件同步启动", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件同步停止", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件同步清零", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("TRIGA输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("TRIGB输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("PWMA输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("PWMB输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("硬件启动事件选择", "", new ObservableCollection<string>(), hw));
                ob.Add(new IPParameter("硬件停止事件选择", "", new ObservableCollection<string>(), hw));
                ob.Add(new IPParameter("硬件清零事件选择", "", new ObservableCollection<string>(), hw));
                ob.Add(new IPParameter("通用通道选择", "A", M4Items("A", "B")));
                ob.Add(new IPParameter("DTDAR和DTUAR自动相等", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("DTUBR缓存传送", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("DTDBR缓存传送", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("死区时间错误中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("有效周期选择", "INVD", M4Items("INVD", "TMR6_VALID_PERIOD_CNT1", "TMR6_VALID_PERIOD_CNT2", "TMR6_VALID_PERIOD_CNT3")));
                ob.Add(new IPParameter("有效周期计数条件", "CNT_INVD", M4Items("CNT_INVD", "TMR6_VALID_PERIOD_CNT_COND_VALLEY", "TMR6_VALID_PERIOD_CNT_COND_PEAK", "TMR6_VALID_PERIOD_CNT_COND_BOTH")));
                // Row 29, the dedicated channel, is the last row shared by all series.
                ob.Add(new IPParameter("专用通道选择", "A", M4Items("A", "B")));
                // Rows added here come after index 29, so positions 0 to 29 stay the same in every
                // series.
                if (series != "F460")
                {
                    ob.Add(new IPParameter("计数溢出继续计数", "ENABLE", M4OnOff()));
                    ob.Add(new IPParameter("软件同步刷新", "DISABLE", M4OnOff()));
                    // Inserting these two rows shifts the refresh-event and buffer rows by two on
                    // F4A0/F334 compared with F448.
                    if (m020)
                    {
                        ob.Add(new IPParameter("TRIGC输入滤波采样时钟", "FUNC_INVD", flt));
                        ob.Add(new IPParameter("TRIGD输入滤波采样时钟", "FUNC_INVD", flt));
                    }
                    ob.Add(new IPParameter("硬件刷新事件选择", "", new ObservableCollection<string>(), hw));
                    ob.Add(new IPParameter("死区时间值缓存传送时间设定", "TMR6_BUF_TRANS_INVD", M4Items("TMR6_BUF_TRANS_INVD", "TMR6_BUF_TRANS_OVF", "TMR6_BUF_TRANS_UDF", "TMR6_BUF_TRANS_OVF_UDF")));
                    ob.Add(new IPParameter("周期缓存传送时间点", "TMR6_BUF_TRANS_INVD", M4Items("TMR6_BUF_TRANS_INVD", "TMR6_BUF_TRANS_OVF", "TMR6_BUF_TRANS_UDF", "TMR6_BUF_TRANS_OVF_UDF")));
                }
                // Eight register-value strings: the first three start at FFFF and the rest at 0.
                ob.StrList = new List<string> { "FFFF", "FFFF", "FFFF", "0", "0", "0", "0", "0" };
            }
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("Timer6Cmp")).ToList())
            {
                // "Timer6CmpA1"：A通道对象含计数匹配中断A/C/E，B通道对象含B/D/F
                bool chA = ob.Name.Substring(9, 1) == "A";
                ob.Clear();
                // Compare objects have 17 rows on F460 (0 to 16) and 27 elsewhere, with the extra
                // ten at 17 to 26.
                ob.Add(new IPParameter("功能模式选择", "CMP_OUTPUT", M4Items("CMP_OUTPUT", "CAPT_INPUT")));
                ob.Add(new IPParameter("硬件捕获事件选择", "", new ObservableCollection<string>(), hw, false));
                ob.Add(new IPParameter("计数开始停止端口状态", "HOLD", M4Items("HOLD", "CHANGE")));
                ob.Add(new IPParameter("周期匹配端口状态", "HOLD", pin));
                ob.Add(new IPParameter("比较值匹配端口状态", "INVT", pin));
                ob.Add(new IPParameter("计数开始端口状态", "LOW", pin));
                ob.Add(new IPParameter("计数停止端口状态", "LOW", pin));
                ob.Add(new IPParameter("EMB状态控制", "NORMAL", M4Items("NORMAL", "HIZ", "LOW", "HIGH")));
                ob.Add(new IPParameter("通用比较值缓存传送模式", "DISABLE", M4Items("DISABLE", "SINGLE", "DOUBLE")));
                // Adds three rows at indices 9 to 11, named with the letter appended, e.g.
                // 计数匹配中断使能A, C and E for an A object.
                foreach (string c in chA ? new string[] { "A", "C", "E" } : new string[] { "B", "D", "F" })
                    ob.Add(new IPParameter("计数匹配中断使能" + c, "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("有效周期使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("专用比较值缓存传送模式", "DISABLE", M4Items("DISABLE", "SINGLE", "DOUBLE")));
                ob.Add(new IPParameter("专用比较值缓存传送时间点", "TMR6_BUF_TRANS_INVD", M4Items("TMR6_BUF_TRANS_INVD", "TMR6_BUF_TRANS_OVF", "TMR6_BUF_TRANS_UDF", "TMR6_BUF_TRANS_OVF_UDF")));
                ob.Add(new IPParameter("向下计数中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("向上计数中断使能", "DISABLE", M4OnOff()));
                // The ten rows added outside F460 leave indices 0 to 16 unchanged.
                if (series != "F460")
                {
                    ob.Add(new IPParameter("向上计数比较值A匹配端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("向下计数比较值A匹配端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("向上计数比较值B匹配端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("向下计数比较值B匹配端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("计数下溢端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("计数上溢端口状态", "HOLD", pin));
                    ob.Add(new IPParameter("通用比较值缓存传送时间点", "TMR6_BUF_TRANS_INVD", M4Items("TMR6_BUF_TRANS_INVD", "TMR6_BUF_TRANS_OVF", "TMR6_BUF_TRANS_UDF", "TMR6_BUF_TRANS_OVF_UDF")));
                    ob.Add(new IPParameter("强制端口状态", "TMR6_PWM_FORCE_INVD", M4Items("TMR6_PWM_FORCE_INVD", "TMR6_PWM_FORCE_LOW", "TMR6_PWM_FORCE_HIGH")));
                    ob.Add(new IPParameter("EMB通道选择", "TMR6_EMB_EVT_CH0", M4Items("TMR6_EMB_EVT_CH0", "TMR6_EMB_EVT_CH1", "TMR6_EMB_EVT_CH2", "TMR6_EMB_EVT_CH3")));
                    ob.Add(new IPParameter("EMB释放方式选择", "TMR6_EMB_RELEASE_IMMED", M4Items("TMR6_EMB_RELEASE_IMMED", "TMR6_EMB_RELEASE_OVF", "TMR6_EMB_RELEASE_UDF", "TMR6_EMB_RELEASE_OVF_UDF")));
                }
                // Each compare object gets a fresh list of twelve "0" strings.
                ob.StrList = Enumerable.Repeat("0", 12).ToList();
            }
            // 每个计数单元一条M010TIMER6ConfigParameter记录（CntName为单元号），其下比较单元A/B各一条
            m010TIMER6ConfigParametersList.Clear();
            // Records are built only after all rows exist; each counter's record gathers the
            // compare objects of the same unit.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("Timer6Cnt")).ToList())
            {
                M010TIMER6ConfigParameter t6 = new M010TIMER6ConfigParameter();
                t6.CntName = ob.Name.Substring(9);
                // Substring(10) is the unit part of a compare name, and Substring(9) the unit part
                // of a counter name. "Timer6Cnt2" gets CntName "2" and collects "Timer6CmpA2" and
                // "Timer6CmpB2", each recorded by its letter. Multi-digit units such as 10 compare
                // as whole strings.
                t6.M010TIMER6CmpConfigParameters = ipConfigObList.Where(o => o.Name.StartsWith("Timer6Cmp") && o.Name.Substring(10) == t6.CntName)
                    .Select(o => new M010TIMER6CmpConfigParameter { Name = o.Name.Substring(9, 1) }).ToList();
                m010TIMER6ConfigParametersList.Add(t6);
            }
        }

        /// <summary>
        /// TimerA："TimerACnt{单元}"：[0]时钟、[1..3]计数、[4][5]递加递减事件、[6..11]中断/同步/滤波、
        /// [12..14]硬件事件、[15]通用通道选择，HC32F460组以外[16]计数溢出继续计数；
        /// "TimerACmp{通道}{单元}"：[0]功能、[1]捕获事件、[2]捕获滤波、[3..8]端口、[9..11]缓存/中断/事件，
        /// HC32F448组多[12]缓存特殊使能。
        /// </summary>
        private void M4TimerAIPParameterIni(string series)
        {
            // 硬件事件行为多选：读取时以"TMRA_START_COND_"等前缀接上所选项
            ObservableCollection<string> evtSel = M4Items("TRIG_RISING", "TRIG_FALLING", "EVT");
            ObservableCollection<string> flt = M4Items("FUNC_INVD", "TMRA_FILTER_CLK_DIV1", "TMRA_FILTER_CLK_DIV4", "TMRA_FILTER_CLK_DIV16", "TMRA_FILTER_CLK_DIV64");
            ObservableCollection<string> pin = M4Items("LOW", "HIGH", "HOLD", "INVT");
            // Channel choices come from the unit-1 compare objects only: names exactly 11
            // characters long ending in 1, i.e. "TimerACmp" plus one channel character plus unit
            // 1, so "TimerACmp31" adds "3". Every counter shares this one list. Its default "1" is
            // set even if no channel 1 exists.
            ObservableCollection<string> chs = new ObservableCollection<string>(ipConfigObList.Where(o => o.Name.StartsWith("TimerACmp") && o.Name.EndsWith("1") && o.Name.Length == 11).Select(o => o.Name.Substring(9, 1)));
            // Counters get 16 rows (0 to 15), plus a continue-on-overflow row at 16 outside F460.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("TimerACnt")).ToList())
            {
                ob.Clear();
                ob.Add(new IPParameter("时钟源选择", "SW", M4Items("SW", "HW")));
                ob.Add(new IPParameter("计数时钟分频", "DIV1", M4Items("DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV128", "DIV256", "DIV512", "DIV1024")));
                ob.Add(new IPParameter("计数模式", "SAWTOOTH", M4Items("SAWTOOTH", "TRIANGLE")));
                ob.Add(new IPParameter("计数方向", "UP", M4Items("UP", "DOWN")));
                ob.Add(new IPParameter("硬件递加事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("硬件递减事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("下溢中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("上溢中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件同步启动", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("CLKA输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("CLKB输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("TRIG输入滤波采样时钟", "FUNC_INVD", flt));
                ob.Add(new IPParameter("硬件启动事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("硬件停止事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("硬件清零事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("通用通道选择", "1", chs));
                if (series != "F460")
                    ob.Add(new IPParameter("计数溢出继续计数", "ENABLE", M4OnOff()));
                // StrList[0] starts at FFFF and StrList[1] at 0.
                ob.StrList = new List<string> { "FFFF", "0" };
            }
            // Compare objects get 12 rows (0 to 11); F448 and F334 add the buffer special-enable
            // row at 12.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("TimerACmp")).ToList())
            {
                ob.Clear();
                ob.Add(new IPParameter("功能模式选择", "CMP", M4Items("CMP", "CAPT")));
                ob.Add(new IPParameter("硬件捕获事件选择", "", new ObservableCollection<string>(), evtSel, false));
                ob.Add(new IPParameter("捕获输入滤波采样时钟", "FUNC_INVD", flt, false));
                ob.Add(new IPParameter("端口输出使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("计数开始端口状态", "LOW", pin));
                ob.Add(new IPParameter("计数停止端口状态", "LOW", pin));
                ob.Add(new IPParameter("周期匹配端口状态", "HOLD", pin));
                ob.Add(new IPParameter("比较值匹配端口状态", "INVT", pin));
                ob.Add(new IPParameter("强制端口状态", "TMRA_PWM_FORCE_INVD", M4Items("TMRA_PWM_FORCE_INVD", "TMRA_PWM_FORCE_LOW", "TMRA_PWM_FORCE_HIGH")));
                ob.Add(new IPParameter("缓存传送模式", "DISABLE", M4Items("DISABLE", "OVF_UDF_CLR")));
                ob.Add(new IPParameter("计数匹配中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("计数匹配事件使能", "DISABLE", M4OnOff()));
                if (series == "F448" || series == "F334")
                    ob.Add(new IPParameter("缓存特殊使能", "DISABLE", M4OnOff()));
                // The compare value starts at 0 with the same range text as Timer0.
                ob.StrList = new List<string> { "0~0xFFFF", "0" };
            }
            // 每个计数单元一条M010TIMERAConfigParameter记录（CntName为单元号），其下各比较通道一条
            m010TIMERAConfigParametersList.Clear();
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("TimerACnt")).ToList())
            {
                M010TIMERAConfigParameter ta = new M010TIMERAConfigParameter();
                // Same slicing as Timer6: "TimerACnt4" gets CntName "4". Compare names whose
                // Substring(10) equals "4" are recorded by their channel character.
                ta.CntName = ob.Name.Substring(9);
                ta.M010TIMERACmpConfigParameters = ipConfigObList.Where(o => o.Name.StartsWith("TimerACmp") && o.Name.Substring(10) == ta.CntName)
                    .Select(o => new M010TIMERACmpConfigParameter { Name = o.Name.Substring(9, 1) }).ToList();
                m010TIMERAConfigParametersList.Add(ta);
            }
        }

        /// <summary>
        /// EMB：embxConfigOb[0]为单元选择；"EMB_n"按HC32F460组的排列：[1][5][10][17]为四个中断许可
        /// （EMBEnCheckChanged按位置读取），[11..16]单元0为TIMER6_1..3、其余单元为TIMER4 U/V/W的短路输出设置。
        /// </summary>
        private void M4EMBIPParameterIni(string series)
        {
            // This method clears the records, and whichever layout runs below refills them.
            m010EMBConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("EMB_")).ToList();
            embxConfigOb.Clear();
            // Selector items drop the underscore, so "EMB_0" becomes "EMB0". The default EMB0
            // assumes a unit 0 exists.
            embxConfigOb.Add(new IPParameter("模块单元", "EMB0", new ObservableCollection<string>(units.Select(ob => "EMB" + ob.Name.Substring(4)))));
            // The selector is built for every series, but only F460 continues into the rows below.
            // All other series use the per-group layout and return.
            if (series != "F460")
            {
                M4EMBM020IPParameterIni(series, units);
                return;
            }
            // level is shared by every level row of all units in this layout.
            ObservableCollection<string> level = M4Items("EMB_DETECT_LVL_HIGH", "EMB_DETECT_LVL_LOW");
            // Each unit gets 11 common rows (0 to 10) and six short-circuit rows (11 to 16), then
            // the PWM interrupt at 17 and software control at 18: 19 rows in all.
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                ob.Add(new IPParameter("振荡器停止输出控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("振荡器停止输出中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("CMP1比较结果控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("CMP2比较结果控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("CMP3比较结果控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("比较器比较结果中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("端口输入控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("端口输入有效电平选择", "EMB_DETECT_LVL_HIGH", level));
                ob.Add(new IPParameter("端口输入数字滤波使能", "DISABLE", M4OnOff()));
                // Four filter clock dividers: 1, 8, 32 and 128.
                ob.Add(new IPParameter("端口输入数字滤波时钟选择", "EMB_PORT_FILTER_DIV1", M4Items("EMB_PORT_FILTER_DIV1", "EMB_PORT_FILTER_DIV8", "EMB_PORT_FILTER_DIV32", "EMB_PORT_FILTER_DIV128")));
                ob.Add(new IPParameter("端口输入中断使能", "DISABLE", M4OnOff()));
                if (ob.Name == "EMB_0")
                {
                    // i runs from 1 to 3 and adds two rows each, named TIMER6_1 to TIMER6_3.
                    for (int i = 1; i <= 3; i++)
                    {
                        ob.Add(new IPParameter("TIMER6_" + i + "短路输出控制使能", "DISABLE", M4OnOff()));
                        ob.Add(new IPParameter("TIMER6_" + i + "输出有效电平选择", "EMB_DETECT_LVL_HIGH", level));
                    }
                }
                else
                {
                    // Three phases with two rows each, for every unit other than EMB_0.
                    foreach (string ph in new string[] { "U", "V", "W" })
                    {
                        ob.Add(new IPParameter("TIMER4的" + ph + "相位短路输出控制使能", "DISABLE", M4OnOff()));
                        ob.Add(new IPParameter("TIMER4的" + ph + "相位输出有效电平选择", "EMB_DETECT_LVL_HIGH", level));
                    }
                }
                ob.Add(new IPParameter("PWM短路输出中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件控制输出使能", "DISABLE", M4OnOff()));
                M010EMBConfigParameter emb = new M010EMBConfigParameter();
                // The record name is the part after "EMB_", e.g. "2" for EMB_2.
                emb.Name = ob.Name.Substring(4);
                m010EMBConfigParametersList.Add(emb);
            }
        }

        /// <summary>
        /// EMB（HC32F4A0组、HC32F448组、HC32F334）："EMB_n"的行位置由EMBM010ConfigSelectionChanged与
        /// EMBM010EnCheckChanged读取：HC32F4A0组[0][1]振荡器停止、[2..6]CMP1..4与其中断（HC32F467无CMP4），
        /// HC32F448组/HC32F334为[0]振荡器停止、[1..4]系统错误源、[5]系统错误中断、其后CMP（HC32F334无CMP4）；
        /// 接着端口1..4（HC32F334为1..5，另加滤波次数）各5行，再是短路输出源各2行（HC32F4A0组单元0..3为
        /// TIMER6_1..8（HC32F467为1..3），HC32F448组单元0为TIMER6_1..2，HC32F334单元0..5为HRPWM_1..6、单元6..7为
        /// TIMER6_1..4，其余单元为TIMER4 U/V/W（HC32F4A0组）或U/V/W/X）、PWM短路输出中断，末尾为软件控制与
        /// GetM010EMBConfigParametersList按名称读取的释放方式。
        /// </summary>
        private void M4EMBM020IPParameterIni(string series, List<GARLATIXOb<IPParameter>> units)
        {
            // When this flag is set, only three comparator rows are added, and on F4A0 only three
            // Timer6 short-circuit sources.
            bool f467 = selectedFootPrint.Name.Contains("HC32F467");
            // sys is true for every series except F4A0. It replaces the oscillator-stop interrupt
            // row with five system-error rows.
            bool sys = series != "F4A0";
            // F334 has five input ports and the others four. The count sets both the port rows and
            // the port release rows.
            int ports = series == "F334" ? 5 : 4;
            ObservableCollection<string> level = M4Items("EMB_DETECT_LVL_HIGH", "EMB_DETECT_LVL_LOW");
            // release offers FLAG or STAT, and every release row starts on FLAG.
            ObservableCollection<string> release = M4Items("FLAG", "STAT");
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                // int.Parse on the unit suffix throws FormatException if the suffix is not
                // numeric. n picks the short-circuit sources below.
                int n = int.Parse(ob.Name.Substring(4));
                ob.Clear();
                ob.Add(new IPParameter("振荡器停止输出控制使能", "DISABLE", M4OnOff()));
                if (sys)
                {
                    ob.Add(new IPParameter("SramECC校验错误控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter(series == "F334" ? "Ram奇偶校验错误控制使能" : "Sram奇偶校验错误控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LockUp控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("PVD检测控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("系统错误控制中断使能", "DISABLE", M4OnOff()));
                }
                else
                    ob.Add(new IPParameter("振荡器停止输出中断使能", "DISABLE", M4OnOff()));
                // Three comparators on F334 or when f467 is set, four otherwise.
                for (int i = 1; i <= (series == "F334" || f467 ? 3 : 4); i++)
                    ob.Add(new IPParameter("CMP" + i + "比较结果控制使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("比较器比较结果中断使能", "DISABLE", M4OnOff()));
                // Five rows per port, so 20 rows for four ports and 25 for five.
                for (int p = 1; p <= ports; p++)
                {
                    ob.Add(new IPParameter("端口" + p + "输入控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("端口" + p + "输入有效电平选择", "EMB_DETECT_LVL_HIGH", level));
                    ob.Add(new IPParameter("端口" + p + "输入数字滤波使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("端口" + p + "输入数字滤波时钟选择", "EMB_PORT_FILTER_DIV1", M4Items("EMB_PORT_FILTER_DIV1", "EMB_PORT_FILTER_DIV8", "EMB_PORT_FILTER_DIV32", "EMB_PORT_FILTER_DIV128")));
                    ob.Add(new IPParameter("端口" + p + "输入中断使能", "DISABLE", M4OnOff()));
                }
                if (series == "F334")
                    ob.Add(new IPParameter("端口输入滤波次数选择", "EMB_PORT_FILTER_CNT1", M4Units("EMB_PORT_FILTER_CNT", 4)));
                IEnumerable<string> outs;
                // Worked count for F4A0 unit 0 without f467: 27 rows up to the ports, 16 TIMER6
                // rows, 2 more, then 7 release rows, 52 in all. F334 unit 0 reaches 58.
                if (series == "F334" && n <= 5)
                    outs = M4Units("HRPWM_", 6);
                else if ((series == "F4A0" && n <= 3) || (series == "F448" && n == 0) || (series == "F334" && n <= 7))
                    outs = M4Units("TIMER6_", series == "F4A0" ? (f467 ? 3 : 8) : series == "F448" ? 2 : 4);
                else
                    outs = (series == "F4A0" ? new string[] { "U", "V", "W" } : new string[] { "U", "V", "W", "X" }).Select(ph => "TIMER4的" + ph + "相位");
                foreach (string o in outs)
                {
                    ob.Add(new IPParameter(o + "短路输出控制使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter(o + "输出有效电平选择", "EMB_DETECT_LVL_HIGH", level));
                }
                ob.Add(new IPParameter("PWM短路输出中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("软件控制输出使能", "DISABLE", M4OnOff()));
                // The first release row follows sys: system errors when sys is set, oscillator
                // stop on F4A0.
                ob.Add(new IPParameter(sys ? "系统错误控制释放方式选择" : "振荡器停止输出控制释放方式选择", "FLAG", release));
                ob.Add(new IPParameter("比较器比较结果控制释放方式选择", "FLAG", release));
                // One release row per port, so four or five rows.
                for (int p = 1; p <= ports; p++)
                    ob.Add(new IPParameter("端口" + p + "输入控制释放方式选择", "FLAG", release));
                ob.Add(new IPParameter("PWM输出控制释放方式选择", "FLAG", release));
                M010EMBConfigParameter emb = new M010EMBConfigParameter();
                emb.Name = ob.Name.Substring(4);
                m010EMBConfigParametersList.Add(emb);
            }
        }

        /// <summary>
        /// CMP（HC32F460组）：cmpxConfigOb[0]为单元选择；"CMPx_n"：[0]工作模式，单次模式显示[1..5][8..10]，
        /// 扫描模式显示[11]扫描输入（多选）与[12][2..10]。其余分组见M4CMPM020IPParameterIni。
        /// </summary>
        private void M4CMPIPParameterIni(string series)
        {
            // Records are rebuilt here for every series, before the branch, so the per-group
            // layout does not touch them.
            m010CMPConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("CMPx_")).ToList();
            foreach (GARLATIXOb<IPParameter> ob in units)
                m010CMPConfigParametersList.Add(new M010CMPConfigParameter { Name = ob.Name.Substring(ob.Name.IndexOf("_") + 1) });
            cmpxConfigOb.Clear();
            cmpxConfigOb.Add(new IPParameter("模块单元", "CMP1", new ObservableCollection<string>(units.Select(ob => "CMP" + ob.Name.Substring(ob.Name.IndexOf("_") + 1)))));
            // Only F460 keeps the 13-row layout below (0 to 12); all other series use
            // M4CMPM020IPParameterIni.
            if (series != "F460")
            {
                M4CMPM020IPParameterIni(series, units);
                return;
            }
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                string n = ob.Name.Substring(ob.Name.IndexOf("_") + 1);
                ob.Clear();
                ob.Add(new IPParameter("工作模式选择", "SINGLE", M4Items("SINGLE", "SCAN")));
                // The positive-input choices carry the unit number, e.g. unit 2 gives
                // CMP2_POSITIVE_INP1 to CMP2_POSITIVE_INP4.
                ob.Add(new IPParameter("INP输入选择", "CMP" + n + "_POSITIVE_INP1", M4Items("CMP" + n + "_POSITIVE_INP1", "CMP" + n + "_POSITIVE_INP2", "CMP" + n + "_POSITIVE_INP3", "CMP" + n + "_POSITIVE_INP4")));
                ob.Add(new IPParameter("INM输入选择", "CMP_NEGATIVE_INM1", M4Items("CMP_NEGATIVE_INM1", "CMP_NEGATIVE_INM2", "CMP_NEGATIVE_INM3", "CMP_NEGATIVE_INM4")));
                ob.Add(new IPParameter("输出极性反转", "CMP_OUT_INVT_OFF", M4Items("CMP_OUT_INVT_OFF", "CMP_OUT_INVT_ON")));
                ob.Add(new IPParameter("比较结果有效边沿选择", "CMP_DETECT_EDGS_NONE", M4Items("CMP_DETECT_EDGS_NONE", "CMP_DETECT_EDGS_RISING", "CMP_DETECT_EDGS_FALLING", "CMP_DETECT_EDGS_BOTH")));
                ob.Add(new IPParameter("滤波采样选择", "DIV1", M4Items("DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64")));
                // M4Numbers(0, 15) gives the 16 strings 0 to 15; the scan period on the next row
                // gives 0 to 255, 256 entries.
                ob.Add(new IPParameter("输入切换稳定时间", "0", M4Numbers(0, 15)));
                ob.Add(new IPParameter("比较电压扫描周期", "0", M4Numbers(0, 255)));
                ob.Add(new IPParameter("比较器输出许可", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("比较结果输出许可", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("比较中断许可", "DISABLE", M4OnOff()));
                // The multi-select scan inputs start with nothing selected.
                ob.Add(new IPParameter("INP扫描输入选择", "", new ObservableCollection<string>(), M4Items("INP1", "INP2", "INP3", "INP4")));
                ob.Add(new IPParameter("INP4输入选择", "CMP_INP4_PGAO", M4Items("CMP_INP4_PGAO", "CMP_INP4_PGAO_BP", "CMP_INP4_CMP1_INP4", "CMP_INP4_CMP2_INP4")));
            }
        }

        /// <summary>
        /// I2S：i2sxConfigOb[0]为单元选择；"I2Sx_n"的行次序即读取次序（[11]发送中断、[13]接收中断、[14]错误中断
        /// 由I2S面板按位置读取，主机模式显示[1..14]，从机模式显示[4..14]）。
        /// </summary>
        private void M4I2SIPParameterIni()
        {
            m010I2SConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("I2Sx_")).ToList();
            i2sxConfigOb.Clear();
            // Selector items are "I2S" plus the text after the five characters of "I2Sx_", e.g.
            // "I2S1".
            i2sxConfigOb.Add(new IPParameter("模块单元", "I2S1", new ObservableCollection<string>(units.Select(ob => "I2S" + ob.Name.Substring(5)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // Fifteen rows, 0 to 14, the same for every unit.
                ob.Add(new IPParameter("工作模式选择", "MASTER", M4Items("MASTER", "SLAVE")));
                ob.Add(new IPParameter("时钟源选择", "I2S_CLK_SRC_PLL", M4Items("I2S_CLK_SRC_PLL", "I2S_CLK_SRC_EXT")));
                ob.Add(new IPParameter("音频采样频率", "I2S_AUDIO_FREQ_48K", M4Items("I2S_AUDIO_FREQ_8K", "I2S_AUDIO_FREQ_11K", "I2S_AUDIO_FREQ_16K", "I2S_AUDIO_FREQ_22K", "I2S_AUDIO_FREQ_32K", "I2S_AUDIO_FREQ_44K", "I2S_AUDIO_FREQ_48K", "I2S_AUDIO_FREQ_96K", "I2S_AUDIO_FREQ_192K")));
                ob.Add(new IPParameter("驱动时钟输出使能", "I2S_MCK_OUTPUT_DISABLE", M4Items("I2S_MCK_OUTPUT_DISABLE", "I2S_MCK_OUTPUT_ENABLE")));
                ob.Add(new IPParameter("通讯协议选择", "I2S_PROTOCOL_PHILLIPS", M4Items("I2S_PROTOCOL_PHILLIPS", "I2S_PROTOCOL_MSB", "I2S_PROTOCOL_LSB", "I2S_PROTOCOL_PCM_SHORT", "I2S_PROTOCOL_PCM_LONG")));
                ob.Add(new IPParameter("通信方式选择", "I2S_TRANS_MD_HALF_DUPLEX_RX", M4Items("I2S_TRANS_MD_HALF_DUPLEX_RX", "I2S_TRANS_MD_HALF_DUPLEX_TX", "I2S_TRANS_MD_FULL_DUPLEX")));
                ob.Add(new IPParameter("通道长度选择", "I2S_CH_LEN_16BIT", M4Items("I2S_CH_LEN_16BIT", "I2S_CH_LEN_32BIT")));
                ob.Add(new IPParameter("数据长度选择", "I2S_DATA_LEN_16BIT", M4Items("I2S_DATA_LEN_16BIT", "I2S_DATA_LEN_24BIT", "I2S_DATA_LEN_32BIT")));
                ob.Add(new IPParameter("发送缓冲中断请求水平", "I2S_TRANS_LVL1", M4Items("I2S_TRANS_LVL0", "I2S_TRANS_LVL1", "I2S_TRANS_LVL2", "I2S_TRANS_LVL3", "I2S_TRANS_LVL4")));
                ob.Add(new IPParameter("接受缓冲中断请求水平", "I2S_RECEIVE_LVL1", M4Items("I2S_RECEIVE_LVL0", "I2S_RECEIVE_LVL1", "I2S_RECEIVE_LVL2", "I2S_RECEIVE_LVL3", "I2S_RECEIVE_LVL4")));
                // Transmit and receive start enabled; all three interrupt rows start disabled.
                ob.Add(new IPParameter("发送使能", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("发送中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("接受使能", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("接受中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("通讯错误中断使能", "DISABLE", M4OnOff()));
                M010I2SConfigParameter i2s = new M010I2SConfigParameter();
                // The record name is the unit suffix, matching the selector item without its
                // prefix.
                i2s.Name = ob.Name.Substring(5);
                m010I2SConfigParametersList.Add(i2s);
            }
        }

        /// <summary>
        /// CAN/MCAN：canxConfigOb[0]为单元选择；HC32F334的[1..3]为消息RAM设置（GetF334CanRamConfigParameter
        /// 按名称读取）。HC32F460组与HC32F4A0组的"CANx_n"：[0..13]基本、[14..23]中断、[24..30]TTCAN、[31..37]CAN FD、
        /// [38]通讯时钟，StrList[0..2]为参考消息ID与触发时间；HC32F448组与HC32F334的MCAN单元行见M4MCANIPParameterIni。
        /// </summary>
        private void M4CANBaseIPParameterIni(string series)
        {
            // Both prefixes are accepted, and IndexOf("_") + 1 cuts either form, so "CAN_2" and
            // "CANx_2" both yield unit 2 in the selector.
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("CANx_") || ob.Name.StartsWith("CAN_")).ToList();
            canxConfigOb.Clear();
            canxConfigOb.Add(new IPParameter("模块单元", "CAN1", new ObservableCollection<string>(units.Select(ob => "CAN" + ob.Name.Substring(ob.Name.IndexOf("_") + 1)))));
            // Classic CAN rows are built only for F460 and F4A0: 39 rows (0 to 38) and one record
            // per unit. F448 and F334 leave this record list unchanged.
            if (series == "F460" || series == "F4A0")
            {
                m010CANConfigParametersList.Clear();
                foreach (GARLATIXOb<IPParameter> ob in units)
                {
                    ob.Clear();
                    // Prescaler 1 to 256 (256 choices), default 1.
                    ob.Add(new IPParameter("预分频设定", "1", M4Numbers(1, 256)));
                    // Bit segment 1 ranges from 2 to 65 with default 14; segment 2 from 1 to 8
                    // with default 5.
                    ob.Add(new IPParameter("位段1时间设定", "14", M4Numbers(2, 65)));
                    ob.Add(new IPParameter("位段2时间设定", "5", M4Numbers(1, 8)));
                    ob.Add(new IPParameter("再同步补偿宽度时间设定", "4", M4Numbers(1, 16)));
                    ob.Add(new IPParameter("接收筛选使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("工作模式", "NORMAL", M4Items("NORMAL", "SILENT", "ILB", "ELB", "ELB_SILENT")));
                    ob.Add(new IPParameter("PTB单次传输", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("STB单次传输", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("STB发送优先级模式开启", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("接收BUF将满报警阈值", "10", M4Numbers(1, 15)));
                    ob.Add(new IPParameter("错误报警阈值", "16", M4Numbers(1, 16)));
                    ob.Add(new IPParameter("接收BUF存储所有数据帧", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("接收BUF上溢时新数据处理", "CAN_RX_OVF_DISCARD_NEW", M4Items("CAN_RX_OVF_DISCARD_NEW", "CAN_RX_OVF_SAVE_NEW")));
                    ob.Add(new IPParameter("自应答", "DISABLE", M4OnOff()));
                    // [14..23]中断许可，GetM010CANConfigParametersList按位置读取
                    foreach (string irq in new string[] { "接收中断使能", "接收BUF上溢中断使能", "接收BUF满中断使能", "接收BUF将满中断使能", "PTB发送完成中断使能", "STB发送完成中断使能", "错误中断使能", "总线错误中断使能", "仲裁失败中断使能", "错误被动中断使能" })
                        ob.Add(new IPParameter(irq, "DISABLE", M4OnOff()));
                    // [24..30]TTCAN
                    ob.Add(new IPParameter("参考消息IDE位", "标准格式", M4Items("标准格式", "扩展格式")));
                    ob.Add(new IPParameter("计数器预分频", "CAN_TTC_NTU_PRESCALER1", M4Items("CAN_TTC_NTU_PRESCALER1", "CAN_TTC_NTU_PRESCALER2", "CAN_TTC_NTU_PRESCALER4", "CAN_TTC_NTU_PRESCALER8")));
                    ob.Add(new IPParameter("发送BUF模式", "CAN_TTC_TX_BUF_MD_CAN", M4Items("CAN_TTC_TX_BUF_MD_CAN", "CAN_TTC_TX_BUF_MD_TTCAN")));
                    // [28]发送使能窗口仅在[27]触发类型为SINGLESHOT_TX时可改（CANConfigSelectionChanged按位置）
                    ob.Add(new IPParameter("触发类型", "IMMED", M4Items("IMMED", "TIME", "SINGLESHOT_TX", "TX_START", "TX_STOP")));
                    // Transmit window 1 to 16, default 1.
                    ob.Add(new IPParameter("发送使能窗口", "1", M4Numbers(1, 16)));
                    ob.Add(new IPParameter("看门触发中断使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("时间触发中断使能", "DISABLE", M4OnOff()));
                    // [31..37]CAN FD
                    ob.Add(new IPParameter("FD预分频设定", "1", M4Numbers(1, 256)));
                    ob.Add(new IPParameter("FD位段1时间设定", "16", M4Numbers(2, 65)));
                    ob.Add(new IPParameter("FD位段2时间设定", "4", M4Numbers(1, 16)));
                    ob.Add(new IPParameter("FD再同步补偿宽度时间设定", "4", M4Numbers(1, 16)));
                    ob.Add(new IPParameter("FD模式", "CAN_FD_MD_BOSCH", M4Items("CAN_FD_MD_BOSCH", "CAN_FD_MD_ISO")));
                    ob.Add(new IPParameter("TDC使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("TDC辅助采样点位置设定位", "0", M4Numbers(0, 127)));
                    // [38]通讯时钟选择（HC32F4A0组显示在首行）
                    ob.Add(new IPParameter("通讯时钟选择", "PCLK", M4Items("PCLK", "XTAL")));
                    // The three StrList entries all start at 0.
                    ob.StrList = new List<string> { "0", "0", "0" };
                    M010CANConfigParameter can = new M010CANConfigParameter();
                    can.Name = ob.Name.Substring(ob.Name.IndexOf("_") + 1);
                    m010CANConfigParametersList.Add(can);
                }
            }
            // These three rows are appended to the selector object at indices 1 to 3, after its
            // unit row, not to the unit objects.
            if (series == "F334")
            {
                canxConfigOb.Add(new IPParameter("消息RAM的ECC校验模式", "MCAN_RAM_ECC_DISABLE", M4Items("MCAN_RAM_ECC_DISABLE", "MCAN_RAM_ECC_ENABLE")));
                canxConfigOb.Add(new IPParameter("消息RAM错误注入使能", "DISABLE", M4OnOff()));
                canxConfigOb.Add(new IPParameter("消息RAM错误注入位使能(0x)", "0", "0"));
            }
            // For F448 and F334 the MCAN rows become the unit rows; M4MCANIPParameterIni clears
            // each unit first.
            if (series == "F448" || series == "F334")
                M4MCANIPParameterIni(series, units);
        }

        /// <summary>
        /// MCAN（HC32F448组、HC32F334）："CANx_n"的[0..38]为GetM032MCANConfigParametersList按名称读取的设置
        /// （[11..17]为CAN FD数据段与发送器延迟补偿，MCANConfigSelectionChanged按位置启停），[39..66]为中断线选择
        /// （按位置读取，HC32F334另有[67][68]ECC中断）；每个单元一条M032MCANConfigParameter记录。
        /// </summary>
        private void M4MCANIPParameterIni(string series, List<GARLATIXOb<IPParameter>> units)
        {
            m032MCANConfigParametersList.Clear();
            // dataSize and line are each a single instance shared by every row and unit that uses
            // them.
            ObservableCollection<string> dataSize = M4Items("8", "12", "16", "20", "24", "32", "48", "64");
            ObservableCollection<string> line = M4Items("DISABLE", "LINE0", "LINE1");
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // The 39 configuration rows, 0 to 38, come first.
                ob.Add(new IPParameter("通讯时钟选择", "MCAN_CLK_SRC_PCLK", M4Items("MCAN_CLK_SRC_PCLK", "MCAN_CLK_SRC_XTAL")));
                ob.Add(new IPParameter("工作模式", "MCAN_MD_NORMAL", M4Items("MCAN_MD_NORMAL", "MCAN_MD_RESTRICTED", "MCAN_MD_MONITOR", "MCAN_MD_INTERNAL_LOOPBACK", "MCAN_MD_INTERNAL_LOOPBACK_TC", "MCAN_MD_EXTERNAL_LOOPBACK")));
                ob.Add(new IPParameter("帧格式", "CLASSIC", M4Items("CLASSIC", "FD_NO_BRS", "FD_BRS")));
                ob.Add(new IPParameter("自动重发", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("传输暂停", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("协议异常处理", "DISABLE", M4OnOff()));
                // Nominal prescaler 1 to 512, default 2. The segments before and after the sample
                // point default to 16 and 4.
                ob.Add(new IPParameter("标称比特率预分频", "2", M4Numbers(1, 512)));
                ob.Add(new IPParameter("采样点之前的标称时间段", "16", M4Numbers(2, 256)));
                ob.Add(new IPParameter("采样点之后的标称时间段", "4", M4Numbers(1, 128)));
                ob.Add(new IPParameter("标称同步跳转宽度", "4", M4Numbers(1, 128)));
                ob.Add(new IPParameter("FD模式选择", "ISO", M4Items("ISO", "BOSCH")));
                // [11..17]：帧格式为CLASSIC时不可改
                ob.Add(new IPParameter("数据比特率预分频", "1", new ObservableCollection<string>(F448DBRP), false));
                ob.Add(new IPParameter("采样点之前的数据时间", "8", M4Numbers(1, 32), false));
                ob.Add(new IPParameter("采样点之后的数据时间", "2", M4Numbers(1, 16), false));
                ob.Add(new IPParameter("数据同步跳转宽度", "2", M4Numbers(1, 16), false));
                ob.Add(new IPParameter("发送器延迟补偿使能", "DISABLE", M4OnOff(), false));
                ob.Add(new IPParameter("发送器延迟补偿SSP偏移", "0", M4Numbers(0, 127), false));
                ob.Add(new IPParameter("发送器延迟补偿滤波窗口宽度", "0", M4Numbers(0, 127), false));
                // The message RAM offset defaults by name: a unit name ending in 1 starts at 0x0
                // and any other at 0x400, e.g. CANx_2 gets 0x400.
                ob.Add(new IPParameter("消息RAM起始偏移地址", ob.Name.EndsWith("1") ? "0x0" : "0x400", M4Items("0x0", "0x200", "0x400", "0x600")));
                ob.Add(new IPParameter("标准ID筛选器数", "0", M4Numbers(0, 128)));
                ob.Add(new IPParameter("扩展ID筛选器数", "0", M4Numbers(0, 64)));
                // Two passes of four rows each (indices 21 to 28). FIFO0 defaults to 8 elements
                // and FIFO1 to 0.
                foreach (string f in new string[] { "0", "1" })
                {
                    ob.Add(new IPParameter("接受FIFO" + f + "数", f == "0" ? "8" : "0", M4Numbers(0, 64)));
                    ob.Add(new IPParameter("接受FIFO" + f + "水位线", "0", M4Numbers(0, 64)));
                    ob.Add(new IPParameter("接收FIFO" + f + "工作模式", "BLOCKING", M4Items("BLOCKING", "OVERWRITE")));
                    ob.Add(new IPParameter("接受FIFO" + f + "数据段大小", "8", dataSize));
                }
                ob.Add(new IPParameter("专用接收缓冲区数", "0", M4Numbers(0, 64)));
                ob.Add(new IPParameter("专用接收缓冲区数据段大小", "8", dataSize));
                ob.Add(new IPParameter("发送事件FIFO数", "0", M4Numbers(0, 32)));
                ob.Add(new IPParameter("发送事件FIFO水位线", "0", M4Numbers(0, 32)));
                ob.Add(new IPParameter("专用发送缓冲区数", "0", M4Numbers(0, 32)));
                // The transmit FIFO or queue starts at 8 elements; dedicated transmit buffers
                // start at 0.
                ob.Add(new IPParameter("发送FIFO或队列数", "8", M4Numbers(0, 32)));
                ob.Add(new IPParameter("发送FIFO或队列模式选择", "FIFO", M4Items("FIFO", "QUEUE")));
                ob.Add(new IPParameter("发送缓冲区数据段大小", "8", dataSize));
                ob.Add(new IPParameter("时间戳使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("时间戳计数器预分频", "1", M4Numbers(1, 16)));
                // [39..66]（HC32F334至[68]）：中断线选择，次序即读取次序
                List<string> irqs = new List<string> { "接收FIFO0新消息", "接收FIFO0水位线", "接收FIFO0满", "接收FIFO0消息丢失", "接收FIFO1新消息", "接收FIFO1水位线", "接收FIFO1满", "接收FIFO1消息丢失", "高优先级消息", "发送完成", "发送取消完成", "发送FIFO空", "发送事件FIFO新数据", "发送事件FIFO水位线", "发送事件FIFO满", "发送事件FIFO丢失", "时间戳回绕", "消息RAM访问失败", "超时", "专用接收缓冲区新消息", "错误日志溢出", "错误被动", "错误警告", "总线关闭", "消息RAM看门狗", "仲裁阶段错误", "数据阶段错误", "保留地址访问" };
                // There are 28 interrupt rows at 39 to 66 for F448. F334 appends two ECC rows,
                // giving 69 rows in all.
                if (series == "F334")
                    irqs.AddRange(new string[] { "ECC单比特错误已纠正", "ECC比特错误未纠正" });
                // Each interrupt row chooses DISABLE, LINE0 or LINE1.
                foreach (string irq in irqs)
                    ob.Add(new IPParameter(irq + "中断使能", "DISABLE", line));
                M032MCANConfigParameter mcan = new M032MCANConfigParameter();
                mcan.Name = ob.Name.Substring(ob.Name.IndexOf("_") + 1);
                m032MCANConfigParametersList.Add(mcan);
            }
        }

        /// <summary>
        /// DVP（HC32F4A0组）：[0..8]为GetM020DVPConfigParametersList按名称读取的设置（[1]同步模式、[8]窗口裁剪
        /// 由面板按位置改写），[9..14]为帧/行开始结束、序列出错、FIFO出错中断许可。
        /// </summary>
        private void M4DVPIPParameterIni()
        {
            // DVP uses a single dedicated object rather than named objects from ipConfigObList; it
            // ends up with 15 rows.
            GARLATIXOb<IPParameter> ob = dvpConfigOb;
            ob.Clear();
            ob.Add(new IPParameter("JPEG传送使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("同步模式", "HW", M4Items("HW", "SW")));
            ob.Add(new IPParameter("数据宽度", "8BIT", M4Items("8BIT", "10BIT", "12BIT", "14BIT")));
            ob.Add(new IPParameter("采集模式", "CONTINUOUS", M4Items("CONTINUOUS", "SNAPSHOT")));
            ob.Add(new IPParameter("帧采集频率", "ALL_FRAME", M4Items("ALL_FRAME", "ONT_TIME_2FRAME", "ONT_TIME_4FRAME")));
            ob.Add(new IPParameter("像素时钟选择", "FALLING", M4Items("FALLING", "RISING")));
            ob.Add(new IPParameter("行同步电平选择", "LOW", M4Items("LOW", "HIGH")));
            ob.Add(new IPParameter("帧同步电平选择", "LOW", M4Items("LOW", "HIGH")));
            ob.Add(new IPParameter("窗口裁剪使能", "DISABLE", M4OnOff()));
            // Six interrupt rows at indices 9 to 14.
            foreach (string irq in new string[] { "帧传送开始中断使能", "行传送开始中断使能", "行传送结束中断使能", "帧传送结束中断使能", "软件同步错误中断使能", "FIFO溢出错误中断使能" })
                ob.Add(new IPParameter(irq, "DISABLE", M4OnOff()));
            // dvpCropCongfigOb：[0]裁剪窗口（行/列偏移与大小）、[1]同步码、[2]掩码，按Name保存与导入
            dvpCropCongfigOb.Clear();
            // Each inner array is a name followed by four field values in property order. The crop
            // window starts at all 0, the sync codes at 00 and the masks at FF.
            foreach (string[] crop in new string[][] { new string[] { "裁剪窗口", "0", "0", "0", "0" }, new string[] { "同步码", "00", "00", "00", "00" }, new string[] { "掩码", "FF", "FF", "FF", "FF" } })
                dvpCropCongfigOb.Add(new DVPCrop { Name = crop[0], RowOrFrameStart = crop[1], ColumnOrLineStart = crop[2], RowOrLineEnd = crop[3], ColumnOrFrameEnd = crop[4] });
        }

        /// <summary>
        /// HRPWM（HC32F334）：hrpwmConfigOb的行次序即GetM039HRPWMConfigParametersList的读取次序（[24]间隔输出
        /// 上溢中断由面板按位置读取），[31]外部事件号、[32]单元选择、[33]通道选择；多选行用SelectedValueItems；
        /// "同步输出脉冲配置"为"OFF"、"间隔输出模式"为"INVD"时面板禁用其后的行。
        /// "HRPWMEE_1".."HRPWMEE_10"为外部事件设置；各单元"HRPWM_n"/"HRPWMCh_nX"见M4HRPWMUnitIPParameterIni。
        /// </summary>
        private void M4HRPWMIPParameterIni()
        {
            GARLATIXOb<IPParameter> ob = hrpwmConfigOb;
            ob.Clear();
            // units lists HRPWM_1 to HRPWM_6 for the module selector at row 32.
            ObservableCollection<string> units = M4Units("HRPWM_", 6);
            // 多选值由GetFullHWCond直接连接；GenerateMain从"HRPWM_UNITn"取'_'后第5个字符起的单元号
            ObservableCollection<string> unitBits = M4Units("HRPWM_UNIT", 6);
            ob.Add(new IPParameter("HRPWM全局缓存使能", "", new ObservableCollection<string>(), unitBits));
            foreach (string sw in new string[] { "启动", "停止", "清零", "刷新" })
                ob.Add(new IPParameter("HRPWM软件同步" + sw, "", new ObservableCollection<string>(), unitBits));
            ObservableCollection<string> flt = M4Items("HRPWM_EVT_FILTER_CLK_DIV1", "HRPWM_EVT_FILTER_CLK_DIV4", "HRPWM_EVT_FILTER_CLK_DIV16", "HRPWM_EVT_FILTER_CLK_DIV64");
            foreach (string t in new string[] { "A", "B", "C", "D" })
                ob.Add(new IPParameter("TRIG" + t + "输入滤波采样基准时钟选择", flt[0], flt));
            ob.Add(new IPParameter("单元1单次缓存使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("同步输出脉冲配置", "OFF", M4Items("OFF", "ON")));
            ob.Add(new IPParameter("同步输出脉冲宽度0x", "10", "10"));
            ob.Add(new IPParameter("同步输出源", "HRPWM_SYNC_OUT_SRC_U1_OVF", M4Items("HRPWM_SYNC_OUT_SRC_U1_OVF", "HRPWM_SYNC_OUT_SRC_U1_UDF", "HRPWM_SYNC_OUT_SRC_U1_CMP_A", "HRPWM_SYNC_OUT_SRC_U1_CMP_B")));
            ob.Add(new IPParameter("同步源计数方向", "HRPWM_SYNC_OUT_UP", M4Items("HRPWM_SYNC_OUT_UP", "HRPWM_SYNC_OUT_DOWN")));
            ob.Add(new IPParameter("间隔输出模式", "INVD", M4Items("INVD", "HRPWM_BM_MD_SINGLE", "HRPWM_BM_MD_CONTINUOUS")));
            ob.Add(new IPParameter("间隔输出计数时钟选择", "HRPWM_BM_CLK_PCLK0", M4Items("HRPWM_BM_CLK_PCLK0", "HRPWM_BM_CLK_U1_OVF")));
            ob.Add(new IPParameter("间隔输出时钟分频", "HRPWM_BM_CLK_DIV1", M4Items("HRPWM_BM_CLK_DIV1", "HRPWM_BM_CLK_DIV2", "HRPWM_BM_CLK_DIV4", "HRPWM_BM_CLK_DIV8")));
            ob.Add(new IPParameter("间隔输出计数周期值0x", "FFFF", "FFFF"));
            ob.Add(new IPParameter("间隔输出比较基准值0x", "0", "0"));
            ob.Add(new IPParameter("HRPWM间隔输出触发源", "", new ObservableCollection<string>(), M4Items("SW", "U1_OVF", "U1_CMP_A", "EVT0", "EVT1")));
            ob.Add(new IPParameter("间隔输出连续模式", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("间隔输出软件触发使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("间隔输出周期基准值缓存使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("间隔输出比较基准值缓存使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("间隔输出上溢中断使能", "DISABLE", M4OnOff()));
            // Five phase compare value rows, IDX1 to IDX5, at 25 to 29, each a text row starting
            // at 0.
            for (int i = 1; i <= 5; i++)
                ob.Add(new IPParameter("相位比较值IDX" + i, "0", "0"));
            ob.Add(new IPParameter("相位比较基准值缓存传送条件", "HRPWM_BUF_TRANS_INVD", M4Items("HRPWM_BUF_TRANS_INVD", "HRPWM_BUF_TRANS_OVF", "HRPWM_BUF_TRANS_UDF")));
            // [31..33]的名称即HRPWMConfigSelectionChanged按控件名分派的"外部事件号"/"模块选择"/"通道选择"
            ob.Add(new IPParameter("外部事件号", "1", M4Numbers(1, 10)));
            ob.Add(new IPParameter("模块选择", "HRPWM_1", units));
            ob.Add(new IPParameter("通道选择", "A", M4Items("A", "B")));
            // External-event objects are looked up one by one; a missing HRPWMEE_n is skipped
            // without error.
            for (int i = 1; i <= 10; i++)
            {
                GARLATIXOb<IPParameter> ee = ipConfigObList.Where(o => o.Name == "HRPWMEE_" + i).FirstOrDefault();
                if (ee == null)
                    continue;
                ee.Clear();
                string e = "外部事件" + i;
                ee.Add(new IPParameter(e + "使能", "DISABLE", M4OnOff()));
                ee.Add(new IPParameter(e + "源选择", "HRPWM_EVT_SRC1", M4Items("HRPWM_EVT_SRC1", "HRPWM_EVT_SRC2", "HRPWM_EVT_SRC3", "HRPWM_EVT_SRC4")));
                ee.Add(new IPParameter(e + "源2选择", "HRPWM_EVT_SRC2_NONE", M4Items("HRPWM_EVT_SRC2_NONE", "HRPWM_EVT_SRC2_CMP1", "HRPWM_EVT_SRC2_CMP2", "HRPWM_EVT_SRC2_CMP3")));
                ee.Add(new IPParameter(e + "有效边沿选择", "HRPWM_EVT_VALID_LVL", M4Items("HRPWM_EVT_VALID_LVL", "HRPWM_EVT_VALID_RISING", "HRPWM_EVT_VALID_FALLING", "HRPWM_EVT_VALID_BOTH")));
                ee.Add(new IPParameter(e + "极性选择", "HRPWM_EVT_POLARITY_HIGH", M4Items("HRPWM_EVT_POLARITY_HIGH", "HRPWM_EVT_POLARITY_LOW")));
                // Events 1 to 5 get a fast asynchronous mode row and events 6 to 10 a filter row
                // instead, so each event object has seven rows either way.
                if (i < 6)
                    ee.Add(new IPParameter(e + "快速异步模式", "DISABLE", M4OnOff()));
                else
                    ee.Add(new IPParameter(e + "滤波选择", "HRPWM_EVT_FILTER_NONE", M4Items("HRPWM_EVT_FILTER_NONE", "HRPWM_EVT_FILTER_CLK_DIV1", "HRPWM_EVT_FILTER_CLK_DIV4")));
                ee.Add(new IPParameter(e + "生成外部事件检出事件", "DISABLE", M4OnOff()));
            }
            // The unit rows are built last, after the global rows and the event objects.
            M4HRPWMUnitIPParameterIni();
        }

        /// <summary>
        /// HRPWM各单元（HC32F334）：面板按位置分组显示"HRPWM_n"：[0]计数模式、[1]与[133..139]周期/刷新/比较基准值
        /// （文本）、[2..24]交换/极性/中断（[17..20]专用计数中断由中断处理按位置配对）、[25]专用匹配事件（多选）、[26]死区使能、
        /// [27][28]死区时间（文本）、[29..58]与[140]死区/各缓存设置、[59]全局缓存完成标志（多选）、[60..77]延时空闲/间隔输出/
        /// 有效周期、[78][79]硬件启动/清零（多选）、[80..109]外部事件1..10各3行、[110][111]偏移/窗口值（文本）、
        /// [112..128]外部事件过滤/偏移窗口缓存/DAC/半波、[129..132]相位；"HRPWMCh_nX"：[0]功能模式、[1]硬件捕获（多选）、
        /// [2..42]端口状态与EMB。名称即GetM039HRPWMConfigParametersList的读取名称，带缓存值的行显示缓存列。
        /// 每个单元一条M039HRPWMCMParameter记录，其ChConfigList含A/B两通道。
        /// </summary>
        private void M4HRPWMUnitIPParameterIni()
        {
            // The records are rebuilt from scratch; a unit whose object is missing gets no record.
            m039HRPWMConfigParameterList.Clear();
            // trans, lvl, pin and ees are shared instances used by many rows across all six units.
            ObservableCollection<string> trans = M4Items("HRPWM_BUF_TRANS_INVD", "HRPWM_BUF_TRANS_OVF", "HRPWM_BUF_TRANS_UDF");
            ObservableCollection<string> lvl = M4Items("HRPWM_PWM_LOW", "HRPWM_PWM_HIGH");
            ObservableCollection<string> pin = M4Items("HRPWM_PWM_LOW", "HRPWM_PWM_HIGH", "HRPWM_PWM_HOLD", "HRPWM_PWM_INVT");
            // EE1 to EE10 is the choice set of the hardware start, clear and capture rows.
            ObservableCollection<string> ees = M4Units("EE", 10);
            for (int u = 1; u <= 6; u++)
            {
                GARLATIXOb<IPParameter> ob = ipConfigObList.Where(o => o.Name == "HRPWM_" + u).FirstOrDefault();
                if (ob == null)
                    continue;
                ob.Clear();
                ob.Add(new IPParameter("计数模式", "SAWTOOTH", M4Items("SAWTOOTH", "TRIANGLE")));
                ob.Add(new IPParameter("计数周期值0x", "FFC0", "FFC0"));
                ob.Add(new IPParameter("计数重载", "ENABLE", M4OnOff()));
                // The fourth argument repeats the default value.
                ob.Add(new IPParameter("通道输出交换使能", "DISABLE", M4OnOff(), "DISABLE"));
                ob.Add(new IPParameter("通道输出交换模式", "HRPWM_SWAP_MD_IMMED", M4Items("HRPWM_SWAP_MD_IMMED", "HRPWM_SWAP_MD_OVF", "HRPWM_SWAP_MD_UDF"), "HRPWM_SWAP_MD_IMMED"));
                ob.Add(new IPParameter("通道A输出极性取反", "DISABLE", M4OnOff(), "DISABLE"));
                ob.Add(new IPParameter("通道B输出极性取反", "DISABLE", M4OnOff(), "DISABLE"));
                // Built per unit: six match interrupts A to F, then period, zero and two capture
                // interrupts, then eight dedicated-count rows. That is 18 rows at indices 7 to 24.
                List<string> onOffBuf = new string[] { "A", "B", "C", "D", "E", "F" }.Select(c => "计数匹配中断使能" + c).ToList();
                onOffBuf.AddRange(new string[] { "周期匹配中断使能", "零点匹配中断使能", "捕获中断使能A", "捕获中断使能B" });
                // The nested loops give interrupt A up/down and interrupt B up/down, then the same
                // four for output events. This puts the dedicated-count interrupts at 17 to 20.
                foreach (string c in new string[] { "中断使能", "输出事件使能" })
                    foreach (string ab in new string[] { "A", "B" })
                        onOffBuf.AddRange(new string[] { "专用向上计数" + c + ab, "专用向下计数" + c + ab });
                foreach (string name in onOffBuf)
                    ob.Add(new IPParameter(name, "DISABLE", M4OnOff(), "DISABLE"));
                ob.Add(new IPParameter("HRPWM专用匹配事件A选择", "", new ObservableCollection<string>(), M4Items("OVF", "UDF", "GCMA", "GCMB")));
                ob.Add(new IPParameter("死区功能使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("HRDTU死区时间值0x", "100", "100"));
                ob.Add(new IPParameter("HRDTD死区时间值0x", "100", "100"));
                ob.Add(new IPParameter("HRDTUAR和HRDTDAR自动相等", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("HRDTUAR缓存使能", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("HRDTDAR缓存使能", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("死区缓存传送条件", "HRPWM_BUF_TRANS_INVD", trans));
                ob.Add(new IPParameter("U1单次缓存传送点死区缓存值传送", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("U1单次缓存传送点后死区缓存值传送", "DISABLE", M4OnOff()));
                // 各缓存使能后3行由面板随其启停，"偏移值"/"窗口值"两组在[117..124]
                foreach (string b in new string[] { "AE", "BF", "PER", "SPA", "SPB", "CTL" })
                    M4HRPWMBufRows(ob, b, trans);
                ob.Add(new IPParameter("HRPWM全局缓存完成标志位置位选择", "", new ObservableCollection<string>(), M4Items("OVF", "UDF")));
                ob.Add(new IPParameter("延时空闲使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("空闲时端口A状态", "HRPWM_PWM_LOW", lvl));
                ob.Add(new IPParameter("空闲时端口B状态", "HRPWM_PWM_LOW", lvl));
                // HRPWM_DLY_TRIG_EE1 to EE10, ten choices.
                ob.Add(new IPParameter("延迟空闲触发源选择", "HRPWM_DLY_TRIG_EE1", M4Units("HRPWM_DLY_TRIG_EE", 10)));
                ob.Add(new IPParameter("完整周期点选择", "HRPWM_DLY_FULL_PERIOD_OVF", M4Items("HRPWM_DLY_FULL_PERIOD_OVF", "HRPWM_DLY_FULL_PERIOD_UDF"), "HRPWM_DLY_FULL_PERIOD_OVF"));
                foreach (string name in new string[] { "延时空闲输出A使能", "延时空闲输出B使能", "延时空闲进入中断使能", "间隔输出A使能", "间隔输出B使能", "间隔输出A延迟进入使能", "间隔输出B延迟进入使能", "跟随使能" })
                    ob.Add(new IPParameter(name, "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("间隔输出计数器控制", "HRPWM_BM_CNT_HOLD", M4Items("HRPWM_BM_CNT_HOLD", "HRPWM_BM_CNT_CLR")));
                ob.Add(new IPParameter("有效周期计数条件选择", "INVD", M4Items("INVD", "HRPWM_VALID_PERIOD_CNT_COND_VALLEY", "HRPWM_VALID_PERIOD_CNT_COND_PEAK", "HRPWM_VALID_PERIOD_CNT_COND_BOTH")));
                ob.Add(new IPParameter("有效周期选择", "HRPWM_VALID_PERIOD_CNT1", M4Units("HRPWM_VALID_PERIOD_CNT", 3)));
                ob.Add(new IPParameter("专用信号A有效周期选择", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("专用信号B有效周期选择", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("硬件启动事件选择", "", new ObservableCollection<string>(), ees));
                ob.Add(new IPParameter("硬件清零事件选择", "", new ObservableCollection<string>(), ees));
                // Three rows per external event; events 1 to 10 fill indices 80 to 109.
                for (int e = 1; e <= 10; e++)
                {
                    ob.Add(new IPParameter("外部事件" + e + "滤波模式", "HRPWM_EE_FILTER_NONE", M4Items("HRPWM_EE_FILTER_NONE", "HRPWM_EE_FILTER_BLANK", "HRPWM_EE_FILTER_WINDOW")));
                    ob.Add(new IPParameter("外部事件" + e + "存储功能使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("外部事件" + e + "超时功能使能", "DISABLE", M4OnOff()));
                }
                ob.Add(new IPParameter("外部事件偏移值0x", "0", "0"));
                ob.Add(new IPParameter("外部事件窗口值0x", "0", "0"));
                ObservableCollection<string> dir = M4Items("HRPWM_EE_CNT_UP", "HRPWM_EE_CNT_DOWN");
                ob.Add(new IPParameter("外部事件偏移值计数方向", "HRPWM_EE_CNT_UP", dir, "HRPWM_EE_CNT_UP"));
                ob.Add(new IPParameter("外部事件窗口值计数方向", "HRPWM_EE_CNT_UP", dir, "HRPWM_EE_CNT_UP"));
                ob.Add(new IPParameter("外部事件滤波初始电平", "HRPWM_PWM_LOW", lvl));
                ob.Add(new IPParameter("外部事件过滤模式选择", "HRPWM_EE_FILTER_BLANK", M4Items("HRPWM_EE_FILTER_BLANK", "HRPWM_EE_FILTER_WINDOW"), "HRPWM_EE_FILTER_BLANK"));
                ob.Add(new IPParameter("消隐延迟模式使能", "DISABLE", M4OnOff()));
                // The offset and window buffer groups fill 117 to 120 and 121 to 124.
                M4HRPWMBufRows(ob, "偏移值", trans);
                M4HRPWMBufRows(ob, "窗口值", trans);
                ob.Add(new IPParameter("DAC触发源", "INVD", M4Items("INVD", "HRPWM_DAC_TRIG_OVF", "HRPWM_DAC_TRIG_UDF", "HRPWM_DAC_TRIG_GCMA")));
                ob.Add(new IPParameter("DAC通道1同步源", "HRPWM_DAC_SYNC_OVF", M4Items("HRPWM_DAC_SYNC_OVF", "HRPWM_DAC_SYNC_UDF"), false));
                ob.Add(new IPParameter("DAC通道2同步源", "HRPWM_DAC_SYNC_OVF", M4Items("HRPWM_DAC_SYNC_OVF", "HRPWM_DAC_SYNC_UDF"), false));
                ob.Add(new IPParameter("半波模式使能", "DISABLE", M4OnOff(), "DISABLE"));
                // NONE followed by HRPWM_PHASE_CMP_IDX1 to IDX5, six choices.
                ob.Add(new IPParameter("相位匹配事件选择", "NONE", new ObservableCollection<string>(new string[] { "NONE" }.Concat(M4Units("HRPWM_PHASE_CMP_IDX", 5)))));
                ob.Add(new IPParameter("相位匹配事件发生输出A强制低使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("相位匹配事件发生输出B强制低使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("周期链接使能", "DISABLE", M4OnOff(), "DISABLE"));
                // A two-argument text row for the refresh value, at index 133.
                ob.Add(new IPParameter("刷新值0x", "0"));
                // General compare values A, B, E and F (134 to 137) start at 8000 and the
                // dedicated ones at 0. Software buffer trigger closes the list at 140, for 141
                // rows in all.
                foreach (string c in new string[] { "A", "B", "E", "F" })
                    ob.Add(new IPParameter("通用比较基准值" + c, "8000", "8000"));
                ob.Add(new IPParameter("专用比较基准值A", "0", "0"));
                ob.Add(new IPParameter("专用比较基准值B", "0", "0"));
                ob.Add(new IPParameter("软件缓存触发", "DISABLE", M4OnOff()));

                M039HRPWMCMParameter cm = new M039HRPWMCMParameter();
                // The record name is the unit number as text, 1 to 6.
                cm.Name = u.ToString();
                cm.ChConfigList = new List<M039HRPWMCHParameter>();
                foreach (string ch in new string[] { "A", "B" })
                {
                    // Channel objects are named like HRPWMCh_3A. A missing one is skipped, so a
                    // record can hold fewer than two channels.
                    GARLATIXOb<IPParameter> chOb = ipConfigObList.Where(o => o.Name == "HRPWMCh_" + u + ch).FirstOrDefault();
                    if (chOb == null)
                        continue;
                    chOb.Clear();
                    chOb.Add(new IPParameter("功能模式选择", "PWM", M4Items("PWM", "CAPT")));
                    chOb.Add(new IPParameter("硬件捕获事件选择", "", new ObservableCollection<string>(), ees));
                    // Four base rows, then up and down rows for six compare values (12) and ten
                    // external events (20): 36 port-state rows at indices 2 to 37.
                    List<string> pins = new List<string> { "计数开始端口状态", "计数停止端口状态", "计数等于周期值端口状态", "计数等于零端口状态" };
                    foreach (string c in new string[] { "比较值A", "比较值B", "比较值E", "比较值F", "专用比较值A", "专用比较值B" })
                        pins.AddRange(new string[] { "向上计数且" + c + "匹配端口状态", "向下计数且" + c + "匹配端口状态" });
                    for (int e = 1; e <= 10; e++)
                        pins.AddRange(new string[] { "向上计数且外部事件" + e + "发生端口状态", "向下计数且外部事件" + e + "发生端口状态" });
                    foreach (string name in pins)
                        chOb.Add(new IPParameter(name, name.StartsWith("计数") ? "HRPWM_PWM_LOW" : "HRPWM_PWM_HOLD", pin, name.StartsWith("计数") ? "HRPWM_PWM_LOW" : "HRPWM_PWM_HOLD"));
                    chOb.Add(new IPParameter("强制端口状态", "HRPWM_PWM_FORCE_INVD", M4Items("HRPWM_PWM_FORCE_INVD", "HRPWM_PWM_FORCE_LOW", "HRPWM_PWM_FORCE_HIGH"), "HRPWM_PWM_FORCE_INVD"));
                    chOb.Add(new IPParameter("输出使能", "DISABLE", M4OnOff(), "DISABLE"));
                    // EMB事件通道选择为"NONE"时面板禁用其后2行
                    chOb.Add(new IPParameter("EMB事件通道选择", "NONE", new ObservableCollection<string>(new string[] { "NONE" }.Concat(M4Units("HRPWM_EMB_EVT_CH", 6))), "NONE"));
                    chOb.Add(new IPParameter("EMB释放方式选择", "HRPWM_EMB_RELEASE_IMMED", M4Items("HRPWM_EMB_RELEASE_IMMED", "HRPWM_EMB_RELEASE_OVF", "HRPWM_EMB_RELEASE_UDF", "HRPWM_EMB_RELEASE_OVF_UDF"), "HRPWM_EMB_RELEASE_IMMED", false));
                    chOb.Add(new IPParameter("EMB事件时端口状态设定", "NORMAL", M4Items("NORMAL", "HIZ", "LOW", "HIGH"), "NORMAL", false));
                    M039HRPWMCHParameter chPara = new M039HRPWMCHParameter();
                    chPara.Name = ch;
                    cm.ChConfigList.Add(chPara);
                }
                m039HRPWMConfigParameterList.Add(cm);
            }
        }

        /// <summary>
        /// HRPWM某项缓存的4行：b + "缓存使能"、传送条件、U1单次缓存传送点及其后的缓存值传送
        /// </summary>
        private static void M4HRPWMBufRows(GARLATIXOb<IPParameter> ob, string b, ObservableCollection<string> trans)
        {
            // Four rows per call, named from b. For PER they are PER缓存使能, PER缓存传送条件,
            // U1单次缓存传送点PER缓存值传送 and U1单次缓存传送点后PER缓存值传送.
            ob.Add(new IPParameter(b + "缓存使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter(b + "缓存传送条件", "HRPWM_BUF_TRANS_INVD", trans, false));
            ob.Add(new IPParameter("U1单次缓存传送点" + b + "缓存值传送", "DISABLE", M4OnOff(), false));
            ob.Add(new IPParameter("U1单次缓存传送点后" + b + "缓存值传送", "DISABLE", M4OnOff(), false));
        }

        /// <summary>
        /// Timer2（HC32F4A0组）："Timer2Cmp{A|B}{单元}"的行次序即读取次序（面板[0..2]基本、[3..5]端口、[7]捕获事件、
        /// [6][11][12]滤波与中断、[8..10]硬件事件）；每个对象一条M020TIMER2ConfigParameter记录。
        /// </summary>
        private void M4Timer2IPParameterIni()
        {
            // One record per Timer2Cmp object, rebuilt on each run.
            m020TIMER2ConfigParametersList.Clear();
            ObservableCollection<string> evtSel = M4Items("TRIG_RISING", "TRIG_FALLING", "EVT");
            ObservableCollection<string> pin = M4Items("TMR2_PWM_LOW", "TMR2_PWM_HIGH", "TMR2_PWM_HOLD", "TMR2_PWM_INVT");
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("Timer2Cmp")).ToList())
            {
                // Thirteen rows, 0 to 12, the same for every unit.
                ob.Clear();
                ob.Add(new IPParameter("时钟源选择", "TMR2_CLK_PCLK1", M4Items("TMR2_CLK_PCLK1", "TMR2_CLK_TRIG_RISING", "TMR2_CLK_TRIG_FALLING", "TMR2_CLK_EVT", "TMR2_CLK_LRC", "TMR2_CLK_XTAL32")));
                ob.Add(new IPParameter("计数时钟分频", "TMR2_CLK_DIV1", M4Items("TMR2_CLK_DIV1", "TMR2_CLK_DIV2", "TMR2_CLK_DIV4", "TMR2_CLK_DIV8", "TMR2_CLK_DIV16", "TMR2_CLK_DIV32", "TMR2_CLK_DIV64", "TMR2_CLK_DIV128", "TMR2_CLK_DIV256", "TMR2_CLK_DIV512", "TMR2_CLK_DIV1024")));
                ob.Add(new IPParameter("功能模式选择", "CMP", M4Items("CMP", "CAPT")));
                ob.Add(new IPParameter("计数开始端口状态", "TMR2_PWM_LOW", pin));
                ob.Add(new IPParameter("计数停止端口状态", "TMR2_PWM_LOW", pin));
                ob.Add(new IPParameter("比较值匹配端口状态", "TMR2_PWM_INVT", pin));
                ob.Add(new IPParameter("触发输入滤波采样时钟", "FUNC_INVD", M4Items("FUNC_INVD", "TMR2_FILTER_CLK_DIV1", "TMR2_FILTER_CLK_DIV4", "TMR2_FILTER_CLK_DIV16", "TMR2_FILTER_CLK_DIV64")));
                ob.Add(new IPParameter("硬件捕获事件选择", "", new ObservableCollection<string>(), evtSel, false));
                ob.Add(new IPParameter("硬件启动事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("硬件停止事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("硬件清零事件选择", "", new ObservableCollection<string>(), evtSel));
                ob.Add(new IPParameter("计数匹配中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("计数溢出中断使能", "DISABLE", M4OnOff()));
                ob.StrList = new List<string> { "0~0xFFFF", "FFFF" };
                M020TIMER2ConfigParameter t2 = new M020TIMER2ConfigParameter();
                // Same slicing as Timer0: "Timer2CmpB3" gives channel B of unit 3.
                t2.CHName = ob.Name.Substring(9, 1);
                t2.CntName = ob.Name.Substring(10);
                m020TIMER2ConfigParametersList.Add(t2);
            }
        }

        /// <summary>
        /// DAC：dacxConfigOb[0]为单元选择；"DAC_n"：[0..2]工作模式/对齐/ADC优选使能、[3]ADC优选模块（多选）、
        /// [4]通道号；"DACch{通道}{单元}"：[0]数据源（HC32F334为数据传送模式）、[1]端口输出、[2]输出放大器，
        /// StrList[0]为数据值。
        /// </summary>
        private void M4DACIPParameterIni(string series)
        {
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("DAC_")).ToList();
            dacxConfigOb.Clear();
            // DAC_1 becomes DAC1 in the selector, and DAC1 is the default.
            dacxConfigOb.Add(new IPParameter("模块单元", "DAC1", new ObservableCollection<string>(units.Select(ob => "DAC" + ob.Name.Substring(4)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // Five unit rows, 0 to 4.
                ob.Add(new IPParameter("工作模式", "DAC_CH_SINGLE", M4Items("DAC_CH_SINGLE", "DAC_CH_SYNC")));
                ob.Add(new IPParameter("数据寄存器对齐格式", "DAC_DATA_ALIGN_RIGHT", M4Items("DAC_DATA_ALIGN_RIGHT", "DAC_DATA_ALIGN_LEFT")));
                ob.Add(new IPParameter("ADC优选模式使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("ADC优选模块选择", "", new ObservableCollection<string>(), M4Items("ADC1", "ADC2", "ADC3")));
                ob.Add(new IPParameter("通道号", "1", M4Items("1", "2")));
            }
            // Channel objects are named DACch plus a channel digit plus the unit, so "DACch12" is
            // channel 1 of unit 2.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList.Where(o => o.Name.StartsWith("DACch")).ToList())
            {
                ob.Clear();
                // F334 gets a differently named first row with its own DAC_DATA_SRC_ values; the
                // other two rows are the same for every series.
                if (series == "F334")
                    ob.Add(new IPParameter("数据传送模式选择", "DAC_DATA_SRC_DATAREG", M4Items("DAC_DATA_SRC_DATAREG", "DAC_DATA_SRC_DCU")));
                else
                    ob.Add(new IPParameter("数据源选择", "DATAREG", M4Items("DATAREG", "DCU")));
                ob.Add(new IPParameter("端口输出使能", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("输出放大器使能", "DISABLE", M4OnOff()));
                // StrList[0], the data value, starts at 0.
                ob.StrList = new List<string> { "0" };
            }
            // 每个单元一条M020DACConfigParameter记录（Name为单元号），其下通道1、2各一条
            m020DACConfigParametersList.Clear();
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                M020DACConfigParameter dac = new M020DACConfigParameter();
                dac.Name = ob.Name.Substring(4);
                // Channels join their unit by comparing Substring(6) with the unit name, so
                // "DACch21" joins DAC_1 as channel 2.
                dac.M020DACChConfigParameters = ipConfigObList.Where(o => o.Name.StartsWith("DACch") && o.Name.Substring(6) == dac.Name)
                    .Select(o => new M020DACChConfigParameter { Name = o.Name.Substring(5, 1) }).ToList();
                m020DACConfigParametersList.Add(dac);
            }
        }

        /// <summary>
        /// CMP（HC32F4A0组、HC32F448组、HC32F334）："CMPx_n"：[0]工作模式（Normal/Window，HC32F448组另有Scan）、
        /// [1..5]输入与输出设置、[6..8]窗口源（多选）/有效极性/输出电平（HC32F4A0组为定时器窗口，其余为空白窗口）、
        /// [9][10]窗口模式负端电压、[11..13]输出与中断许可；HC32F448组与HC32F334另有[14..16]空白窗口模式/边沿/宽度、
        /// [17]窗口正端电压（HC32F334为迟滞电压）、[18..21]输入扫描设置（[19]多选）。
        /// </summary>
        private void M4CMPM020IPParameterIni(string series, List<GARLATIXOb<IPParameter>> units)
        {
            // Here m020 means F4A0 only.
            bool m020 = series == "F4A0";
            // Rows 6 to 8 are labelled with this prefix, so their names differ between F4A0 and
            // the other groups.
            string win = m020 ? "定时器窗口" : "空白窗口";
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // Scan is offered outside F4A0; F4A0's list stops at Window.
                ob.Add(new IPParameter("工作模式选择", "Normal", m020 ? M4Items("Normal", "Window") : M4Items("Normal", "Window", "Scan")));
                // The input lists start with a NONE choice, but the defaults are INP1 and INM1.
                ob.Add(new IPParameter("正端输入选择", "CMP_POSITIVE_INP1", M4Items("CMP_POSITIVE_NONE", "CMP_POSITIVE_INP1", "CMP_POSITIVE_INP2", "CMP_POSITIVE_INP3", "CMP_POSITIVE_INP4")));
                ob.Add(new IPParameter("负端输入选择", "CMP_NEGATIVE_INM1", M4Items("CMP_NEGATIVE_NONE", "CMP_NEGATIVE_INM1", "CMP_NEGATIVE_INM2", "CMP_NEGATIVE_INM3", "CMP_NEGATIVE_INM4")));
                ob.Add(new IPParameter("输出极性反转", "CMP_OUT_INVT_OFF", M4Items("CMP_OUT_INVT_OFF", "CMP_OUT_INVT_ON")));
                ob.Add(new IPParameter("比较结果有效边沿选择", "CMP_DETECT_EDGS_NONE", M4Items("CMP_DETECT_EDGS_NONE", "CMP_DETECT_EDGS_RISING", "CMP_DETECT_EDGS_FALLING", "CMP_DETECT_EDGS_BOTH")));
                ob.Add(new IPParameter("滤波采样选择", "DIV1", M4Items("DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64")));
                ob.Add(new IPParameter(win + "源选择", "", new ObservableCollection<string>(), M4Items("TMR6_1", "TMR6_2", "TMR6_3", "TMR6_4", "TMR4_1", "TMR4_2", "TMR4_3")));
                ob.Add(new IPParameter(win + "有效极性选择", "CMP_BLANKWIN_VALID_LVL_HIGH", M4Items("CMP_BLANKWIN_VALID_LVL_HIGH", "CMP_BLANKWIN_VALID_LVL_LOW")));
                ob.Add(new IPParameter(win + "输出电平选择", "CMP_BLANKWIN_OUTPUT_LVL_LOW", M4Items("CMP_BLANKWIN_OUTPUT_LVL_LOW", "CMP_BLANKWIN_OUTPUT_LVL_HIGH", "CMP_BLANKWIN_OUTPUT_LVL_HOLD")));
                ob.Add(new IPParameter("窗口比较模式下限负端电压", "CMP_NEGATIVE_INM1", M4Items("CMP_NEGATIVE_INM1", "CMP_NEGATIVE_INM2", "CMP_NEGATIVE_INM3", "CMP_NEGATIVE_INM4")));
                ob.Add(new IPParameter("窗口比较模式上限负端电压", "CMP_NEGATIVE_INM2", M4Items("CMP_NEGATIVE_INM1", "CMP_NEGATIVE_INM2", "CMP_NEGATIVE_INM3", "CMP_NEGATIVE_INM4")));
                ob.Add(new IPParameter("比较器输出许可", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("VCOUT输出许可", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("比较中断许可", "DISABLE", M4OnOff()));
                // Outside F4A0, eight more rows at indices 14 to 21 give 22 rows in all, against
                // 14 on F4A0.
                if (!m020)
                {
                    ob.Add(new IPParameter("空白窗口模式选择", "LVL", M4Items("LVL", "EDGE")));
                    ob.Add(new IPParameter("空白窗口有效边沿选择", "CMP_BLANKWIN_VALID_EDGE_RISING", M4Items("CMP_BLANKWIN_VALID_EDGE_RISING", "CMP_BLANKWIN_VALID_EDGE_FALLING", "CMP_BLANKWIN_VALID_EDGE_BOTH")));
                    // Blank window width 0 to 255.
                    ob.Add(new IPParameter("空白窗口有效宽度", "0", M4Numbers(0, 255)));
                    // Row 17 is the hysteresis choice on F334 and the window positive-side voltage
                    // on F448.
                    if (series == "F334")
                        ob.Add(new IPParameter("迟滞电压选择", "CMP_HYSTERESIS_NONE", M4Items("CMP_HYSTERESIS_NONE", "CMP_HYSTERESIS_LOW", "CMP_HYSTERESIS_MID", "CMP_HYSTERESIS_HIGH")));
                    else
                        ob.Add(new IPParameter("窗口比较模式正端电压", "CMP_POSITIVE_INP1", M4Items("CMP_POSITIVE_INP1", "CMP_POSITIVE_INP2", "CMP_POSITIVE_INP3", "CMP_POSITIVE_INP4")));
                    ob.Add(new IPParameter("输入扫描模式", "INP", M4Items("INP", "INM")));
                    ob.Add(new IPParameter("输入扫描输入选择", "", new ObservableCollection<string>(), M4Items("INP1", "INP2", "INP3", "INP4")));
                    ob.Add(new IPParameter("输入扫描输出稳定时间", "0", M4Numbers(0, 63)));
                    ob.Add(new IPParameter("输入扫描输入切换周期", "0", M4Numbers(0, 255)));
                }
                // StrList holds one empty string for these groups.
                ob.StrList = new List<string> { "" };
            }
        }

        /// <summary>
        /// PVD：pvdxConfigOb[0]为单元选择；"PVD_n"的[0]比较结果输出使能控制[1]中断复位类型选择是否可改，
        /// HC32F460组以外多一项"检测条件选择"。
        /// </summary>
        private void M4PVDIPParameterIni(string series)
        {
            m010PVDConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("PVD_")).ToList();
            pvdxConfigOb.Clear();
            // PVD_1 becomes PVD1 in the selector.
            pvdxConfigOb.Add(new IPParameter("模块单元", "PVD1", new ObservableCollection<string>(units.Select(ob => "PVD" + ob.Name.Substring(4)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                ob.Add(new IPParameter("比较结果输出使能", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("中断复位类型选择", "NONE", M4Items("NONE", "INT", "NMI", "RESET"), false));
                ob.Add(new IPParameter("数字滤波器使能", "OFF", M4Items("OFF", "ON")));
                ob.Add(new IPParameter("数字滤波采样时钟选择", "PWC_LVD_FILTER_LRC_DIV1", M4Items("PWC_LVD_FILTER_LRC_DIV1", "PWC_LVD_FILTER_LRC_DIV2", "PWC_LVD_FILTER_LRC_DIV4", "PWC_LVD_FILTER_LRC_MUL2")));
                // Only PVD_1 uses the first threshold table; every other unit uses the second. The
                // table's first entry is the default, so an empty table would throw.
                string[] thresholds = ob.Name == "PVD_1" ? F460PVD1Threshold : F460PVD2Threshold;
                ob.Add(new IPParameter("阀值电压选择", thresholds[0], new ObservableCollection<string>(thresholds)));
                // Outside F460 the trigger-condition row is the sixth row.
                if (series != "F460")
                    ob.Add(new IPParameter("检测条件选择", "PWC_LVD_TRIG_FALLING", M4Items("PWC_LVD_TRIG_FALLING", "PWC_LVD_TRIG_RISING", "PWC_LVD_TRIG_BOTH")));
                M010PVDConfigParameter pvd = new M010PVDConfigParameter();
                pvd.Name = ob.Name.Substring(4);
                m010PVDConfigParametersList.Add(pvd);
            }
        }

        /// <summary>
        /// SPI：spixConfigOb[0]为单元选择；"SPIx_n"各行的位置由SPI面板按主从/线模式/通信模式挑选
        /// （[0..2]模式，[3][4][12][19]与SS有关，[13][14]与接收有关，[22]为HC32F448组/HC32F334的连续通信）。
        /// </summary>
        private void M4SPIIPParameterIni(string series)
        {
            m010SPIConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("SPIx_")).ToList();
            spixConfigOb.Clear();
            spixConfigOb.Add(new IPParameter("模块单元", "SPI1", new ObservableCollection<string>(units.Select(ob => "SPI" + ob.Name.Substring(5)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // 22 rows, 0 to 21, plus the continuous-communication row at 22 on F448 and F334.
                ob.Add(new IPParameter("主从模式选择", "MASTER", M4Items("MASTER", "SLAVE")));
                ob.Add(new IPParameter("线模式选择", "4_WIRE", M4Items("4_WIRE", "3_WIRE")));
                ob.Add(new IPParameter("通信模式选择", "FULL_DUPLEX", M4Items("FULL_DUPLEX", "SEND_ONLY")));
                ob.Add(new IPParameter("SS信号有效设定", "SPI_PIN_SS0", M4Items("SPI_PIN_SS0", "SPI_PIN_SS1", "SPI_PIN_SS2", "SPI_PIN_SS3")));
                ob.Add(new IPParameter("SS高电平有效设定", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("模式故障错误检测允许", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("SPI模式选择", "MD_0", M4Items("MD_0", "MD_1", "MD_2", "MD_3")));
                ob.Add(new IPParameter("波特率预分频", "SPI_BR_CLK_DIV8", M4Items("SPI_BR_CLK_DIV2", "SPI_BR_CLK_DIV4", "SPI_BR_CLK_DIV8", "SPI_BR_CLK_DIV16", "SPI_BR_CLK_DIV32", "SPI_BR_CLK_DIV64", "SPI_BR_CLK_DIV128", "SPI_BR_CLK_DIV256")));
                ob.Add(new IPParameter("数据长度", "SPI_DATA_SIZE_8BIT", M4Items("SPI_DATA_SIZE_4BIT", "SPI_DATA_SIZE_8BIT", "SPI_DATA_SIZE_16BIT", "SPI_DATA_SIZE_32BIT")));
                ob.Add(new IPParameter("First位", "SPI_FIRST_MSB", M4Items("SPI_FIRST_MSB", "SPI_FIRST_LSB")));
                ob.Add(new IPParameter("帧数设定", "SPI_1_FRAME", M4Items("SPI_1_FRAME", "SPI_2_FRAME", "SPI_3_FRAME", "SPI_4_FRAME")));
                ob.Add(new IPParameter("奇偶校验模式选择", "SPI_PARITY_INVD", M4Items("SPI_PARITY_INVD", "SPI_PARITY_EVEN", "SPI_PARITY_ODD")));
                // M4Units with a suffix gives SPI_SS_SETUP_DLY_1SCK to SPI_SS_SETUP_DLY_8SCK,
                // default 1SCK. The two delay rows further down follow the same pattern.
                ob.Add(new IPParameter("主机SS闲置时间设定", "SPI_SS_SETUP_DLY_1SCK", M4Units("SPI_SS_SETUP_DLY_", 8, "SCK")));
                ob.Add(new IPParameter("接受中断允许", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("奇偶校验自诊断", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("通讯自动挂起功能允许", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("主机下次存取延迟时间设定", "SPI_INTERVAL_TIME_1SCK", M4Units("SPI_INTERVAL_TIME_", 8, "SCK")));
                ob.Add(new IPParameter("回环设定", "SPI_LOOPBACK_INVD", M4Items("SPI_LOOPBACK_INVD", "SPI_LOOPBACK_MOSI_INVT", "SPI_LOOPBACK_MOSI")));
                ob.Add(new IPParameter("发送中断允许", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("主机SS无效延迟时间设定", "SPI_SS_HOLD_DLY_1SCK", M4Units("SPI_SS_HOLD_DLY_", 8, "SCK")));
                ob.Add(new IPParameter("空闲中断允许", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("错误中断允许", "DISABLE", M4OnOff()));
                if (series == "F448" || series == "F334")
                    ob.Add(new IPParameter("连续通信模式选择", "DISABLE", M4OnOff()));
                M010SPIConfigParameter spi = new M010SPIConfigParameter();
                spi.Name = ob.Name.Substring(5);
                m010SPIConfigParametersList.Add(spi);
            }
        }

        /// <summary>
        /// I2C：i2cxConfigOb[0]为单元选择；"I2Cx_n"的行位置由I2C面板与中断处理读取（[8]TEI、[10]RXI、
        /// [11]TXI、[20]FIFO接收请求），[16..21]为HC32F448组/HC32F334的掩码与FIFO设置；
        /// StrList：[0]从机地址1、[1]从机地址0、[2]波特率、[3]地址1掩码、[4]地址0掩码。
        /// </summary>
        private void M4I2CIPParameterIni(string series)
        {
            // m032 covers F448 and F334 and adds the six mask and FIFO rows.
            bool m032 = series == "F448" || series == "F334";
            m010I2CConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("I2Cx_")).ToList();
            i2cxConfigOb.Clear();
            i2cxConfigOb.Add(new IPParameter("模块单元", "I2C1", new ObservableCollection<string>(units.Select(ob => "I2C" + ob.Name.Substring(5)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                ob.Add(new IPParameter("主从选择", "Master", M4Items("Master", "Slave")));
                ob.Add(new IPParameter("基准时钟频率设定", "I2C_CLK_DIV4", M4Items("I2C_CLK_DIV1", "I2C_CLK_DIV2", "I2C_CLK_DIV4", "I2C_CLK_DIV8", "I2C_CLK_DIV16", "I2C_CLK_DIV32", "I2C_CLK_DIV64", "I2C_CLK_DIV128")));
                ob.Add(new IPParameter("单双地址选择", "Single", M4Items("Single", "Dual")));
                ob.Add(new IPParameter("从机地址0格式", "7BIT", M4Items("7BIT", "10BIT")));
                ob.Add(new IPParameter("从机地址1格式", "7BIT", M4Items("7BIT", "10BIT"), false));
                // Eleven interrupt rows at 5 to 15 in this order: send-end lands at 8,
                // receive-full at 10 and send-empty at 11.
                foreach (string irq in new string[] { "开始条件中断允许", "从机地址0匹配中断允许", "从机地址1匹配中断允许", "发送结束中断允许", "停止条件中断允许", "接受数据满中断允许", "发送数据空中断允许", "仲裁失败中断允许", "NACK中断允许", "超时中断允许", "广播呼叫地址匹配中断允许" })
                    ob.Add(new IPParameter(irq, "DISABLE", M4OnOff()));
                if (m032)
                {
                    ob.Add(new IPParameter("从机地址0掩码使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("从机地址1掩码使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("总线状态清除使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("FIFO功能使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("FIFO接受请求中断使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("NACK复位发送FIFO", "DISABLE", M4OnOff()));
                }
                // Both slave addresses and both masks start at 00, and the baud rate at 100000.
                ob.StrList = new List<string> { "00", "00", "100000", "00", "00" };
                M010I2CConfigParameter i2c = new M010I2CConfigParameter();
                i2c.Name = ob.Name.Substring(5);
                m010I2CConfigParametersList.Add(i2c);
            }
        }

        /// <summary>
        /// ADC：adcConfigOb为面板顶部的"模块单元"/"工作模式"；"ADCn"与"ADCnSync"的行由面板列出、
        /// GetM010ADCConfigParameter按名称读取（Sync多出协同设置；ADC2Sync/ADC3Sync的每一行须在ADC1Sync中同名存在）。
        /// 通道行adcnChCongfigOb：Ch为"CH0".."CH16"（HC32F460的ADC2为CH0..CH8），CbName作复选框名与单选组名。
        /// </summary>
        private void M4ADCIPParameterIni(string series)
        {
            // F460 has two ADC units; every other group has three.
            bool f460 = series == "F460";
            int unitNum = f460 ? 2 : 3;
            adcConfigOb.Clear();
            adcConfigOb.Add(new IPParameter("模块单元", "ADC1", M4Units("ADC", unitNum)));
            adcConfigOb.Add(new IPParameter("工作模式", "独立", M4Items("独立", "协同")));
            // The event list for this series. Rows 8 and 9 default to its first entry, so the list
            // must not be empty.
            ObservableCollection<string> evt = M4EventItems(series);
            for (int n = 1; n <= unitNum; n++)
            {
                // Each unit can have a plain object and a Sync object; whichever is missing is
                // skipped.
                foreach (bool sync in new bool[] { false, true })
                {
                    GARLATIXOb<IPParameter> ob = ipConfigObList.Where(o => o.Name == "ADC" + n + (sync ? "Sync" : "")).FirstOrDefault();
                    if (ob == null)
                        continue;
                    ob.Clear();
                    // The mode row offers only its own value: 独立 for the plain object, 协同 for the
                    // Sync one.
                    ob.Add(new IPParameter("工作模式", sync ? "协同" : "独立", M4Items(sync ? "协同" : "独立"), false));
                    ob.Add(new IPParameter("扫描模式", "SEQA_SINGLESHOT", M4Items("SEQA_SINGLESHOT", "SEQA_CONT", "SEQA_BUF", "SEQA_SEQB_SINGLESHOT", "SEQA_CONT_SEQB_SINGLESHOT", "SEQA_BUF_SEQB_SINGLESHOT")));
                    ob.Add(new IPParameter("分辨率", "ADC_RESOLUTION_12BIT", M4Items("ADC_RESOLUTION_12BIT", "ADC_RESOLUTION_10BIT", "ADC_RESOLUTION_8BIT")));
                    ob.Add(new IPParameter("数据对齐格式", "ADC_DATAALIGN_RIGHT", M4Items("ADC_DATAALIGN_RIGHT", "ADC_DATAALIGN_LEFT")));
                    ob.Add(new IPParameter("数据自动清除", "DISABLE", M4OnOff()));
                    // 触发条件、扫描完成中断与AWD中断的取值即ADC面板选择处理所比较的值
                    ob.Add(new IPParameter("序列A触发条件", "SOFTWARE", M4Items("SOFTWARE", "ADTRG_PIN", "EVT0", "EVT1", "EVT0_EVT1")));
                    ob.Add(new IPParameter("序列A通道重启", "ADC_SEQA_RESUME_SCAN_CONT", M4Items("ADC_SEQA_RESUME_SCAN_CONT", "ADC_SEQA_RESUME_SCAN_RESTART"), false));
                    ob.Add(new IPParameter("序列B触发条件", "SOFTWARE", M4Items("SOFTWARE", "ADTRG_PIN", "EVT0", "EVT1", "EVT0_EVT1"), false));
                    ob.Add(new IPParameter("片内触发源0", evt[0], evt, false));
                    ob.Add(new IPParameter("片内触发源1", evt[0], evt, false));
                    ob.Add(new IPParameter("扫描完成中断许可", "NONE", M4Items("EOCA", "NONE")));
                    ob.Add(new IPParameter("AVG功能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("平均次数", "ADC_AVG_CNT2", M4Items("ADC_AVG_CNT2", "ADC_AVG_CNT4", "ADC_AVG_CNT8", "ADC_AVG_CNT16", "ADC_AVG_CNT32", "ADC_AVG_CNT64", "ADC_AVG_CNT128", "ADC_AVG_CNT256")));
                    // The layouts diverge at index 13. F460 has one watchdog pair and an interrupt
                    // row (13 to 15). The others have two pairs plus a combine row (13 to 17) and
                    // the interrupt row at 18.
                    if (f460)
                    {
                        ob.Add(new IPParameter("AWD功能", "DISABLE", M4OnOff()));
                        ob.Add(new IPParameter("AWD模式", "ADC_AWD_MD_CMP_OUT", M4Items("ADC_AWD_MD_CMP_OUT", "ADC_AWD_MD_CMP_IN")));
                    }
                    else
                    {
                        ob.Add(new IPParameter("AWD0功能", "DISABLE", M4OnOff()));
                        ob.Add(new IPParameter("AWD0模式", "ADC_AWD_MD_CMP_OUT", M4Items("ADC_AWD_MD_CMP_OUT", "ADC_AWD_MD_CMP_IN")));
                        ob.Add(new IPParameter("AWD1功能", "DISABLE", M4OnOff()));
                        ob.Add(new IPParameter("AWD1模式", "ADC_AWD_MD_CMP_OUT", M4Items("ADC_AWD_MD_CMP_OUT", "ADC_AWD_MD_CMP_IN")));
                        ob.Add(new IPParameter("AWD窗口组合选择", "ADC_AWD_COMB_INVD", M4Items("ADC_AWD_COMB_INVD", "ADC_AWD_COMB_OR", "ADC_AWD_COMB_AND", "ADC_AWD_COMB_XOR")));
                    }
                    ob.Add(new IPParameter("AWD中断", "DISABLE", f460 ? M4Items("DISABLE", "SEQA") : M4Items("DISABLE", "AWD0", "AWD1", "ALL")));
                    // Gain rows exist only on unit 1: four rows on F460, and elsewhere three per
                    // amplifier for 3 amplifiers (4 on F334). F334 also adds four sample-hold
                    // rows. Worked total for F334 ADC1Sync: 19 + 12 + 4 + 2 + 3 = 40 rows.
                    if (f460 && n == 1)
                    {
                        ob.Add(new IPParameter("PGA功能", "DISABLE", M4OnOff()));
                        // F460 offers fifteen gain choices; the other groups offer five, from 2 to
                        // 32.
                        ob.Add(new IPParameter("PGAGAIN", "ADC_PGA_GAIN_2", M4Items("ADC_PGA_GAIN_2", "ADC_PGA_GAIN_2P133", "ADC_PGA_GAIN_2P286", "ADC_PGA_GAIN_2P667", "ADC_PGA_GAIN_2P909", "ADC_PGA_GAIN_3P2", "ADC_PGA_GAIN_3P556", "ADC_PGA_GAIN_4", "ADC_PGA_GAIN_4P571", "ADC_PGA_GAIN_5P333", "ADC_PGA_GAIN_6P4", "ADC_PGA_GAIN_8", "ADC_PGA_GAIN_10P667", "ADC_PGA_GAIN_16", "ADC_PGA_GAIN_32")));
                        ob.Add(new IPParameter("PGAVSS", "ADC_PGA_VSS_AVSS", M4Items("ADC_PGA_VSS_AVSS", "ADC_PGA_VSS_PGAVSS")));
                        ob.Add(new IPParameter("PGACH", "ADC_PGA_CH_PA0", M4Items("ADC_PGA_CH_PA0", "ADC_PGA_CH_PA1", "ADC_PGA_CH_PA2", "ADC_PGA_CH_PA3", "ADC_PGA_CH_PA4", "ADC_PGA_CH_PA5", "ADC_PGA_CH_PA6", "ADC_PGA_CH_PA7", "ADC_PGA_CH_PB0")));
                    }
                    if (!f460 && n == 1)
                    {
                        int pgaNum = series == "F334" ? 4 : 3;
                        for (int p = 1; p <= pgaNum; p++)
                        {
                            ob.Add(new IPParameter("PGA" + p + "功能", "DISABLE", M4OnOff()));
                            ob.Add(new IPParameter("PGA" + p + "GAIN", "ADC_PGA_GAIN_2", M4Items("ADC_PGA_GAIN_2", "ADC_PGA_GAIN_4", "ADC_PGA_GAIN_8", "ADC_PGA_GAIN_16", "ADC_PGA_GAIN_32")));
                            ob.Add(new IPParameter("PGA" + p + "VSS", "ADC_PGA_VSS_AVSS", M4Items("ADC_PGA_VSS_AVSS", "ADC_PGA_VSS_PGAVSS")));
                        }
                        if (series == "F334")
                        {
                            ob.Add(new IPParameter("采样保持SH1使能", "DISABLE", M4OnOff()));
                            ob.Add(new IPParameter("采样保持SH2使能", "DISABLE", M4OnOff()));
                            ob.Add(new IPParameter("采样保持SH3使能", "DISABLE", M4OnOff()));
                            // Sample-hold time choices run from 5 to 255, default 11.
                            ob.Add(new IPParameter("采样保持采样时间选择", "11", M4Numbers(5, 255)));
                        }
                    }
                    if (!f460)
                    {
                        ob.Add(new IPParameter("过采样模式", "ADC_OVS_MD_DISABLE", M4Items("ADC_OVS_MD_DISABLE", "ADC_OVS_MD_ENABLE")));
                        ob.Add(new IPParameter("过采样移位选择", "ADC_OVS_SHIFT_0BIT", M4Items("ADC_OVS_SHIFT_0BIT", "ADC_OVS_SHIFT_1BIT", "ADC_OVS_SHIFT_2BIT", "ADC_OVS_SHIFT_3BIT", "ADC_OVS_SHIFT_4BIT")));
                    }
                    if (sync)
                    {
                        // ADC1_ADC2 is the only pairing on F460; the other groups add
                        // ADC1_ADC2_ADC3.
                        ob.Add(new IPParameter("协同模块", "ADC1_ADC2", f460 ? M4Items("ADC1_ADC2") : M4Items("ADC1_ADC2", "ADC1_ADC2_ADC3")));
                        ob.Add(new IPParameter("协同模式", "ADC_SYNC_SINGLE_DELAY_TRIG", M4Items("ADC_SYNC_SINGLE_DELAY_TRIG", "ADC_SYNC_SINGLE_PARALLEL_TRIG", "ADC_SYNC_CYCLE_DELAY_TRIG", "ADC_SYNC_CYCLE_PARALLEL_TRIG")));
                        ob.Add(new IPParameter("同步延迟时间", "0", M4Numbers(0, 255)));
                    }
                }
            }
            // lastCh is inclusive: 16 gives CH0 to CH16, 17 rows, and F460's ADC2 gets CH0 to CH8.
            // Passing -1 for ADC3 on F460 leaves that list cleared and empty.
            M4ADCChannelIni(adc1ChCongfigOb, "ADC1", 16);
            M4ADCChannelIni(adc2ChCongfigOb, "ADC2", f460 ? 8 : 16);
            M4ADCChannelIni(adc3ChCongfigOb, "ADC3", f460 ? -1 : 16);
        }

        /// <summary>
        /// Rebuilds one channel list from CH0 to CH{lastCh}, each entry with blank pin fields,
        /// sequence A set and the sampling value 11.
        /// </summary>
        private void M4ADCChannelIni(ObservableCollection<ADCCH> chOb, string unit, int lastCh)
        {
            chOb.Clear();
            for (int i = 0; i <= lastCh; i++)
            {
                ADCCH ch = new ADCCH();
                ch.Ch = "CH" + i;
                // CbName joins unit and channel, e.g. ADC2_CH5, so names are unique across the
                // three lists.
                ch.CbName = unit + "_CH" + i;
                ch.PinName = "";
                ch.PinNameItems = new ObservableCollection<string>();
                ch.PinNameX = "";
                ch.PinNameNum = "";
                ch.SeqA = true;
                ch.Sst = "11";
                chOb.Add(ch);
            }
        }

        /// <summary>
        /// Each call returns a new collection, so rows built with it never share a list.
        /// </summary>
        private static ObservableCollection<string> M4OnOff()
        {
            return M4Items("DISABLE", "ENABLE");
        }

        /// <summary>
        /// Timer4：timer4ConfigOb[0]为计数器选择；每个计数器一条M010TIMER4ConfigParameter记录
        /// （面板、OCMR位编辑器U16Bit/U32Bit、SaveAsXml按记录读写），其OC/PWM/SC通道按ipConfigObList中
        /// 已建的"Timer4OC{通道}{单元}"等对象建立；各对象的行由GetM010Timer4ConfigParametersList按名称读取，
        /// 面板以列表显示。
        /// </summary>
        private void M4Timer4IPParameterIni(string series)
        {
            // Here m020 is every series except F460, and m032 is F448 or F334.
            bool m020 = series != "F460";
            bool m032 = series == "F448" || series == "F334";
            timer4ConfigOb.Clear();
            // Three counters are listed regardless of series. Only those with a Timer4Cnt object
            // get rows and a record.
            timer4ConfigOb.Add(new IPParameter("模块单元", "TMR4_1", M4Units("TMR4_", 3)));
            m010TIMER4ConfigParametersList.Clear();
            for (int n = 1; n <= 3; n++)
            {
                GARLATIXOb<IPParameter> cnt = ipConfigObList.Where(ob => ob.Name == "Timer4Cnt" + n).FirstOrDefault();
                if (cnt == null)
                    continue;
                // Rows per counter: 4 base rows, 5 more outside F460, 2 more on F448/F334 plus a
                // sync-start row for counters 2 and 3, then 4 interrupt rows. For example, F448
                // counter 2 has 16 rows and F460 counter 1 has 8.
                cnt.Clear();
                cnt.Add(new IPParameter("时钟源选择", "INTERNCLK", M4Items("INTERNCLK", "EXTCLK")));
                cnt.Add(new IPParameter("计数时钟分频", "DIV1", M4Items("DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV128", "DIV256", "DIV512", "DIV1024")));
                cnt.Add(new IPParameter("波形模式", "TMR4_MD_SAWTOOTH", M4Items("TMR4_MD_SAWTOOTH", "TMR4_MD_TRIANGLE")));
                cnt.Add(new IPParameter("缓存使能", "DISABLE", M4OnOff()));
                if (m020)
                {
                    cnt.Add(new IPParameter("计数方向输出到端口使能", "DISABLE", M4OnOff()));
                    cnt.Add(new IPParameter("PWM端口使能位生效时间", "TMR4_PWM_OE_EFFECT_IMMED", M4Items("TMR4_PWM_OE_EFFECT_IMMED", "TMR4_PWM_OE_EFFECT_COUNT_PEAK", "TMR4_PWM_OE_EFFECT_COUNT_VALLEY")));
                    cnt.Add(new IPParameter("PWM自动输出使能", "DISABLE", M4OnOff()));
                    cnt.Add(new IPParameter("PWM主输出使能", "DISABLE", M4OnOff()));
                    cnt.Add(new IPParameter("EVT输出到端口选择", "TMR4_EVT_OUTPUT_EVT0", M4Items("TMR4_EVT_OUTPUT_EVT0", "TMR4_EVT_OUTPUT_EVT1", "TMR4_EVT_OUTPUT_EVT2", "TMR4_EVT_OUTPUT_EVT3", "TMR4_EVT_OUTPUT_EVT4", "TMR4_EVT_OUTPUT_EVT5")));
                }
                if (m032)
                {
                    cnt.Add(new IPParameter("硬件启动使能", "DISABLE", M4OnOff()));
                    cnt.Add(new IPParameter("硬件触发源选择", "TMR4_HW_START_TRIG_RISING", M4Items("TMR4_HW_START_TRIG_RISING", "TMR4_HW_START_TRIG_FALLING")));
                    if (n != 1)
                        cnt.Add(new IPParameter("同步启动使能", "DISABLE", M4OnOff()));
                }
                cnt.Add(new IPParameter("下溢中断使能", "DISABLE", M4OnOff()));
                cnt.Add(new IPParameter("下溢中断屏蔽个数", "0", M4Numbers(0, 15)));
                cnt.Add(new IPParameter("上溢中断使能", "DISABLE", M4OnOff()));
                cnt.Add(new IPParameter("上溢中断屏蔽个数", "0", M4Numbers(0, 15)));

                M010TIMER4ConfigParameter tmr = new M010TIMER4ConfigParameter();
                tmr.CntName = "TMR4_" + n;
                tmr.CntEn = false;
                // The counter period starts at FFFF, and the counter itself starts disabled.
                tmr.CPSR = "FFFF";
                tmr.OCConfigList = new List<M010TIMER4OCParaMeter>();
                tmr.PWMConfigList = new List<M010TIMER4PWMParameter>();
                tmr.SCConfigList = new List<M010TIMER4SCParameter>();
                // Channel lists keep the fixed order UH, UL up to XL and hold only channels whose
                // object exists; counter 1's OC channels come from Timer4OCUH1 and so on.
                List<string> ocChs = new string[] { "UH", "UL", "VH", "VL", "WH", "WL", "XH", "XL" }.Where(ch => ipConfigObList.Any(ob => ob.Name == "Timer4OC" + ch + n)).ToList();
                List<string> pwmChs = new string[] { "U", "V", "W", "X" }.Where(ch => ipConfigObList.Any(ob => ob.Name == "Timer4PWM" + ch + n)).ToList();
                List<string> scChs = new string[] { "UH", "UL", "VH", "VL", "WH", "WL", "XH", "XL" }.Where(ch => ipConfigObList.Any(ob => ob.Name == "Timer4SC" + ch + n)).ToList();
                foreach (string ch in ocChs)
                {
                    // First() cannot fail here, because ocChs only holds channels already found by
                    // Any.
                    GARLATIXOb<IPParameter> ocOb = ipConfigObList.Where(ob => ob.Name == "Timer4OC" + ch + n).First();
                    ocOb.Clear();
                    ocOb.Add(new IPParameter("输出无效时端口状态", "TMR4_OC_INVD_LOW", M4Items("TMR4_OC_INVD_LOW", "TMR4_OC_INVD_HIGH")));
                    ocOb.Add(new IPParameter("输出禁止时端口状态", "TMR4_PWM_PIN_OUTPUT_NORMAL", M4Items("TMR4_PWM_PIN_OUTPUT_NORMAL", "TMR4_PWM_PIN_OUTPUT_HIZ", "TMR4_PWM_PIN_OUTPUT_LOW", "TMR4_PWM_PIN_OUTPUT_HIGH")));
                    // OC objects have 8 rows on F460 and 9 elsewhere, with the output-mode row at
                    // index 2.
                    if (m020)
                        ocOb.Add(new IPParameter("PWM端口输出模式", "TMR4_PWM_PIN_OUTPUT_OS", M4Items("TMR4_PWM_PIN_OUTPUT_OS", "TMR4_PWM_PIN_OUTPUT_NORMAL")));
                    ocOb.Add(new IPParameter("计数匹配中断使能", "DISABLE", M4OnOff()));
                    ocOb.Add(new IPParameter("扩展控制使能", "DISABLE", M4OnOff()));
                    ocOb.Add(new IPParameter("OCCR缓存传送模式", "TMR4_OC_BUF_COND_IMMED", M4Items("TMR4_OC_BUF_COND_IMMED", "TMR4_OC_BUF_COND_VALLEY", "TMR4_OC_BUF_COND_PEAK", "TMR4_OC_BUF_COND_PEAK_VALLEY")));
                    ocOb.Add(new IPParameter("OCMR缓存传送模式", "TMR4_OC_BUF_COND_IMMED", M4Items("TMR4_OC_BUF_COND_IMMED", "TMR4_OC_BUF_COND_VALLEY", "TMR4_OC_BUF_COND_PEAK", "TMR4_OC_BUF_COND_PEAK_VALLEY")));
                    ocOb.Add(new IPParameter("OCCR缓存传送周期间隔响应使能", "DISABLE", M4OnOff()));
                    ocOb.Add(new IPParameter("OCMR缓存传送周期间隔响应使能", "DISABLE", M4OnOff()));
                    M010TIMER4OCParaMeter oc = new M010TIMER4OCParaMeter();
                    oc.OCName = ch;
                    // Every OC record of a counter shares this one ocChs list.
                    oc.ChmItems = ocChs;
                    oc.OCEn = false;
                    oc.OCCR = "0";
                    // H通道OCMR为16位（U16Bit编辑），L通道为32位（U32Bit编辑）
                    oc.OCMR = ch.Contains("H") ? "0000" : "00000000";
                    tmr.OCConfigList.Add(oc);
                }
                foreach (string ch in pwmChs)
                {
                    GARLATIXOb<IPParameter> pwmOb = ipConfigObList.Where(ob => ob.Name == "Timer4PWM" + ch + n).First();
                    pwmOb.Clear();
                    pwmOb.Add(new IPParameter("输出模式", "THROUGH", M4Items("THROUGH", "DEAD_TMR", "DEAD_TMR_FILTER")));
                    pwmOb.Add(new IPParameter("滤波和死区计数时钟分频", "TMR4_PWM_CLK_DIV1", M4Items("TMR4_PWM_CLK_DIV1", "TMR4_PWM_CLK_DIV2", "TMR4_PWM_CLK_DIV4", "TMR4_PWM_CLK_DIV8", "TMR4_PWM_CLK_DIV16", "TMR4_PWM_CLK_DIV32", "TMR4_PWM_CLK_DIV64", "TMR4_PWM_CLK_DIV128")));
                    pwmOb.Add(new IPParameter("输出极性", "TMR4_PWM_OXH_HOLD_OXL_HOLD", M4Items("TMR4_PWM_OXH_HOLD_OXL_HOLD", "TMR4_PWM_OXH_INVT_OXL_INVT", "TMR4_PWM_OXH_INVT_OXL_HOLD", "TMR4_PWM_OXH_HOLD_OXL_INVT")));
                    pwmOb.Add(new IPParameter("重载使能", "DISABLE", M4OnOff()));
                    pwmOb.Add(new IPParameter("重载中断使能", "DISABLE", M4OnOff()));
                    M010TIMER4PWMParameter pwm = new M010TIMER4PWMParameter();
                    pwm.PWMName = ch;
                    // PWM records share pwmChs, and their three register values start at 0.
                    pwm.ChnItems = pwmChs;
                    pwm.PWMEn = false;
                    pwm.PDAR = "0";
                    pwm.PDBR = "0";
                    pwm.PFSR = "0";
                    tmr.PWMConfigList.Add(pwm);
                }
                foreach (string ch in scChs)
                {
                    GARLATIXOb<IPParameter> scOb = ipConfigObList.Where(ob => ob.Name == "Timer4SC" + ch + n).First();
                    scOb.Clear();
                    scOb.Add(new IPParameter("EVT模式", "CMP", M4Items("CMP", "DELAY")));
                    scOb.Add(new IPParameter("EVT输出选择", "TMR4_EVT_OUTPUT_EVT0", M4Items("TMR4_EVT_OUTPUT_EVT0", "TMR4_EVT_OUTPUT_EVT1", "TMR4_EVT_OUTPUT_EVT2", "TMR4_EVT_OUTPUT_EVT3", "TMR4_EVT_OUTPUT_EVT4", "TMR4_EVT_OUTPUT_EVT5")));
                    scOb.Add(new IPParameter("下溢点EVT使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("向上计数EVT使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("上溢点EVT使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("向下计数EVT使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("EVT延时对象选择", "TMR4_EVT_DELAY_OCCRXH", M4Items("TMR4_EVT_DELAY_OCCRXH", "TMR4_EVT_DELAY_OCCRXL")));
                    scOb.Add(new IPParameter("缓存传送条件", "TMR4_EVT_BUF_COND_IMMED", M4Items("TMR4_EVT_BUF_COND_IMMED", "TMR4_EVT_BUF_COND_VALLEY", "TMR4_EVT_BUF_COND_PEAK", "TMR4_EVT_BUF_COND_PEAK_VALLEY")));
                    scOb.Add(new IPParameter("缓存传送周期间隔响应使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("周期间隔响应上溢使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("周期间隔响应下溢使能", "DISABLE", M4OnOff()));
                    scOb.Add(new IPParameter("周期间隔值", "0", M4Numbers(0, 15)));
                    // SC objects have 12 rows, or 13 on F448/F334.
                    if (m032)
                        scOb.Add(new IPParameter("专用计数比较匹配中断使能", "DISABLE", M4OnOff()));
                    M010TIMER4SCParameter sc = new M010TIMER4SCParameter();
                    sc.SCName = ch;
                    sc.ChmItems = scChs;
                    sc.SCEn = false;
                    sc.SCCR = "0";
                    tmr.SCConfigList.Add(sc);
                }
                // The record is added even when a counter has no OC, PWM or SC objects; its lists
                // are then empty.
                m010TIMER4ConfigParametersList.Add(tmr);
            }
        }

        /// <summary>
        /// USART：usartxConfigOb[0]为单元选择（"USART1".."USARTn"）；每个"USARTx_n"对象的行次序即
        /// GetM010USARTConfigParametersList的读取次序（[17..21]TI/TCI/RI/RTO/EI中断、[22]USART1唤醒中断、
        /// [29][30][32]LIN中断、[35]TENDI，USARTEnCheckChanged按位置读取）；StrList[0]超时位数、[1]波特率。
        /// 每个单元一条M010USARTConfigParameter记录（Name为单元号）。
        /// </summary>
        private void M4USARTIPParameterIni(string series)
        {
            m010USARTConfigParametersList.Clear();
            List<GARLATIXOb<IPParameter>> units = ipConfigObList.Where(ob => ob.Name.StartsWith("USARTx_")).ToList();
            usartxConfigOb.Clear();
            usartxConfigOb.Add(new IPParameter("模块单元", "USART1", new ObservableCollection<string>(units.Select(ob => "USART" + ob.Name.Substring(7)))));
            foreach (GARLATIXOb<IPParameter> ob in units)
            {
                ob.Clear();
                // Lin is offered only outside F460.
                ob.Add(new IPParameter("通信模式选择", "UART", series == "F460" ? M4Items("UART", "Multiprocessor", "Smartcard", "Clocksync") : M4Items("UART", "Multiprocessor", "Smartcard", "Clocksync", "Lin")));
                ob.Add(new IPParameter("时钟源选择", "USART_CLK_SRC_INTERNCLK", M4Items("USART_CLK_SRC_INTERNCLK", "USART_CLK_SRC_EXTCLK")));
                ob.Add(new IPParameter("时钟预分频", "USART_CLK_DIV1", M4Items("USART_CLK_DIV1", "USART_CLK_DIV4", "USART_CLK_DIV16", "USART_CLK_DIV64")));
                ob.Add(new IPParameter("时钟输出", "USART_CK_OUTPUT_DISABLE", M4Items("USART_CK_OUTPUT_DISABLE", "USART_CK_OUTPUT_ENABLE")));
                ob.Add(new IPParameter("数据长度", "USART_DATA_WIDTH_8BIT", M4Items("USART_DATA_WIDTH_8BIT", "USART_DATA_WIDTH_9BIT")));
                ob.Add(new IPParameter("停止位", "USART_STOPBIT_1BIT", M4Items("USART_STOPBIT_1BIT", "USART_STOPBIT_2BIT")));
                ob.Add(new IPParameter("校验位", "USART_PARITY_NONE", M4Items("USART_PARITY_NONE", "USART_PARITY_EVEN", "USART_PARITY_ODD")));
                ob.Add(new IPParameter("过采样模式", "USART_OVER_SAMPLE_16BIT", M4Items("USART_OVER_SAMPLE_16BIT", "USART_OVER_SAMPLE_8BIT")));
                ob.Add(new IPParameter("大小端选择", "USART_FIRST_BIT_LSB", M4Items("USART_FIRST_BIT_LSB", "USART_FIRST_BIT_MSB")));
                ob.Add(new IPParameter("开始位检测方式", "USART_START_BIT_FALLING", M4Items("USART_START_BIT_FALLING", "USART_START_BIT_LOW")));
                ob.Add(new IPParameter("硬件流控", "USART_HW_FLOWCTRL_NONE", M4Items("USART_HW_FLOWCTRL_NONE", "USART_HW_FLOWCTRL_CTS", "USART_HW_FLOWCTRL_RTS")));
                ob.Add(new IPParameter("数字滤波功能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("静默模式使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("基本时钟数", "USART_CLK_BCN_32", M4Items("USART_CLK_BCN_32", "USART_CLK_BCN_64", "USART_CLK_BCN_93", "USART_CLK_BCN_128", "USART_CLK_BCN_186", "USART_CLK_BCN_256", "USART_CLK_BCN_372", "USART_CLK_BCN_512")));
                ob.Add(new IPParameter("发送器使能", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("接受器使能", "ENABLE", M4OnOff()));
                ob.Add(new IPParameter("TIMEOUT使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("发送数据寄存器空中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("发送完成中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("接收数据寄存器满中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("TIMEOUT中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("接受错误中断使能", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("RX线唤醒停止模式中断使能", "DISABLE", M4OnOff()));
                // Outside F460 thirteen rows are added here, and F334 adds four DE rows after
                // them: 23, 36 or 40 rows in all.
                if (series != "F460")
                {
                    ob.Add(new IPParameter("LIN波特率测量计数器时钟源选择", "USART_LIN_BMC_CLK_DIV1", M4Items("USART_LIN_BMC_CLK_DIV1", "USART_LIN_BMC_CLK_DIV2", "USART_LIN_BMC_CLK_DIV4", "USART_LIN_BMC_CLK_DIV8")));
                    ob.Add(new IPParameter("LIN间隔段低电平宽度检测阈值设定位", "USART_LIN_DETECT_BREAK_10BIT", M4Items("USART_LIN_DETECT_BREAK_10BIT", "USART_LIN_DETECT_BREAK_11BIT")));
                    ob.Add(new IPParameter("LIN间隔段低电平宽度设定位", "USART_LIN_SEND_BREAK_10BIT", M4Items("USART_LIN_SEND_BREAK_10BIT", "USART_LIN_SEND_BREAK_11BIT", "USART_LIN_SEND_BREAK_13BIT", "USART_LIN_SEND_BREAK_14BIT")));
                    ob.Add(new IPParameter("LIN间隔段发送模式选择", "USART_LIN_SEND_BREAK_MD_SBK", M4Items("USART_LIN_SEND_BREAK_MD_SBK", "USART_LIN_SEND_BREAK_MD_TDR")));
                    ob.Add(new IPParameter("LIN回环模式使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LIN总线错误检测功能使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LIN总线错误中断使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LIN间隔段检测中断使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LIN唤醒信号检测使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("LIN唤醒信号检测中断使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("UART单线半双工模式使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("STOP模式RX线滤波选择", "USART_STOP_MD_FILTER_LVL1", M4Items("USART_STOP_MD_FILTER_LVL1", "USART_STOP_MD_FILTER_LVL2", "USART_STOP_MD_FILTER_LVL3", "USART_STOP_MD_FILTER_LVL4")));
                    ob.Add(new IPParameter("发送完成可软件清除中断使能", "DISABLE", M4OnOff()));
                }
                if (series == "F334")
                {
                    ob.Add(new IPParameter("DE功能使能", "DISABLE", M4OnOff()));
                    ob.Add(new IPParameter("DE功能极性", "USART_DE_POLARITY_HIGH", M4Items("USART_DE_POLARITY_HIGH", "USART_DE_POLARITY_LOW")));
                    ob.Add(new IPParameter("DE断言启用时间", "0", M4Numbers(0, 31)));
                    ob.Add(new IPParameter("DE断言取消时间", "0", M4Numbers(0, 31)));
                }
                // StrList[0] starts at 0 and StrList[1] at 115200.
                ob.StrList = new List<string> { "0", "115200" };
                M010USARTConfigParameter usart = new M010USARTConfigParameter();
                usart.Name = ob.Name.Substring(7);
                m010USARTConfigParametersList.Add(usart);
            }
        }

        private static ObservableCollection<string> M4Items(params string[] items)
        {
            // Copies the params array into a new collection on every call.
            return new ObservableCollection<string>(items);
        }

        /// <summary>
        /// prefix + "1".."n"，如 M4Units("TMR6_", 3) = TMR6_1, TMR6_2, TMR6_3
        /// </summary>
        private static ObservableCollection<string> M4Units(string prefix, int n, string suffix = "")
        {
            ObservableCollection<string> units = new ObservableCollection<string>();
            // An n of 0 or less gives an empty collection. With a suffix,
            // M4Units("SPI_INTERVAL_TIME_", 8, "SCK") gives SPI_INTERVAL_TIME_1SCK to
            // SPI_INTERVAL_TIME_8SCK.
            for (int i = 1; i <= n; i++)
                units.Add(prefix + i + suffix);
            return units;
        }

        /// <summary>
        /// 该分组的事件源列表（硬件触发事件、DMA启动触发源共用）
        /// </summary>
        private ObservableCollection<string> M4EventItems(string series)
        {
            // F460 maps to F460EventSrc and F448 or F334 to F448EventSrc. Any other series string,
            // F4A0 included, maps to F4A0EventSrc. The array is copied into a new collection on
            // each call.
            return new ObservableCollection<string>(series == "F460" ? F460EventSrc : (series == "F448" || series == "F334") ? F448EventSrc : F4A0EventSrc);
        }

        /// <summary>
        /// WDT/SWDT：面板以ListView列出全部行，[4]"异常处理选择"的值"INT"决定是否登记中断。
        /// </summary>
        private void M4WDTIPParameterIni(GARLATIXOb<IPParameter> ob)
        {
            ob.Clear();
            // Five rows, 0 to 4. Only the first two default to the last entries of their lists.
            ob.Add(new IPParameter("计数周期", "WDT_CNT_PERIOD65536", M4Items("WDT_CNT_PERIOD256", "WDT_CNT_PERIOD4096", "WDT_CNT_PERIOD16384", "WDT_CNT_PERIOD65536")));
            ob.Add(new IPParameter("计数时钟", "WDT_CLK_DIV8192", M4Items("WDT_CLK_DIV4", "WDT_CLK_DIV64", "WDT_CLK_DIV128", "WDT_CLK_DIV256", "WDT_CLK_DIV512", "WDT_CLK_DIV1024", "WDT_CLK_DIV2048", "WDT_CLK_DIV8192")));
            ob.Add(new IPParameter("刷新允许区域计数值百分比", "WDT_RANGE_0TO100PCT", M4Items("WDT_RANGE_0TO100PCT", "WDT_RANGE_0TO25PCT", "WDT_RANGE_25TO50PCT", "WDT_RANGE_50TO75PCT", "WDT_RANGE_75TO100PCT")));
            ob.Add(new IPParameter("低功耗模式计数状态", "WDT_LPM_CNT_CONT", M4Items("WDT_LPM_CNT_CONT", "WDT_LPM_CNT_STOP")));
            ob.Add(new IPParameter("异常处理选择", "RESET", M4Items("RESET", "INT")));
        }

        /// <summary>
        /// RTC：面板按位置显示[0..4]基本设置、[5..12]初始时间、[13..15][17]闹钟、[16]闹钟星期(多选)、
        /// [18]补偿模式、[19]入侵事件单元；StrList[0]为补偿值。HC32F4A0组另有RTCIntru_0/1。
        /// </summary>
        private void M4RTCIPParameterIni(string series)
        {
            // RTC uses a dedicated object that ends up with 20 rows (0 to 19) and one StrList
            // entry.
            GARLATIXOb<IPParameter> ob = rtcConfigOb;
            ob.Clear();
            ob.Add(new IPParameter("计数时钟选择", "RTC_CLK_SRC_XTAL32", M4Items("RTC_CLK_SRC_XTAL32", "RTC_CLK_SRC_LRC")));
            ob.Add(new IPParameter("时制选择", "24H", M4Items("24H", "12H")));
            ob.Add(new IPParameter("OneHz输出", "DISABLE", M4OnOff()));
            // [3]周期中断使能为DISABLE时RTCConfigSelectionChanged把[4]置为"INVD"并禁用
            ob.Add(new IPParameter("周期中断使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("周期中断选择", "INVD", M4Items("INVD", "PER_HALF_SEC", "PER_SEC", "PER_MINUTE", "PER_HOUR", "PER_DAY", "PER_MONTH"), false));
            // The year is a two-digit choice from 0 to 99, defaulting to 24.
            ob.Add(new IPParameter("初始时间年", "24", M4Numbers(0, 99)));
            ob.Add(new IPParameter("初始时间月", "RTC_MONTH_JANUARY", M4Items("RTC_MONTH_JANUARY", "RTC_MONTH_FEBRUARY", "RTC_MONTH_MARCH", "RTC_MONTH_APRIL", "RTC_MONTH_MAY", "RTC_MONTH_JUNE", "RTC_MONTH_JULY", "RTC_MONTH_AUGUST", "RTC_MONTH_SEPTEMBER", "RTC_MONTH_OCTOBER", "RTC_MONTH_NOVEMBER", "RTC_MONTH_DECEMBER")));
            ob.Add(new IPParameter("初始时间日", "1", M4Numbers(1, 31)));
            ObservableCollection<string> weekdays = M4Items("RTC_WEEKDAY_SUNDAY", "RTC_WEEKDAY_MONDAY", "RTC_WEEKDAY_TUESDAY", "RTC_WEEKDAY_WEDNESDAY", "RTC_WEEKDAY_THURSDAY", "RTC_WEEKDAY_FRIDAY", "RTC_WEEKDAY_SATURDAY");
            ob.Add(new IPParameter("初始时间周", "RTC_WEEKDAY_MONDAY", weekdays));
            // The initial and alarm hour formats offer only 24H.
            ob.Add(new IPParameter("初始时间的时制", "24H", M4Items("24H")));
            ob.Add(new IPParameter("初始时间时", "0", M4Numbers(0, 23)));
            ob.Add(new IPParameter("初始时间分", "0", M4Numbers(0, 59)));
            ob.Add(new IPParameter("初始时间秒", "0", M4Numbers(0, 59)));
            ob.Add(new IPParameter("闹钟时间的时制", "24H", M4Items("24H")));
            ob.Add(new IPParameter("闹钟时间时", "0", M4Numbers(0, 23)));
            ob.Add(new IPParameter("闹钟时间分", "0", M4Numbers(0, 59)));
            // 多选：GetFullHWCond("RTC_ALARM_WEEKDAY_", SelectedValueItems)
            ob.Add(new IPParameter("闹钟时间周", "", new ObservableCollection<string>(), M4Items("SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY")));
            ob.Add(new IPParameter("闹钟中断使能", "DISABLE", M4OnOff()));
            ob.Add(new IPParameter("补偿模式", "RTC_CLK_COMPEN_MD_DISTRIBUTED", M4Items("RTC_CLK_COMPEN_MD_DISTRIBUTED", "RTC_CLK_COMPEN_MD_UNIFORM")));
            ob.Add(new IPParameter("入侵事件单元", "0", M4Items("0", "1")));
            ob.StrList = new List<string> { "0" };
            // 时制选择切换时，[10][14]的小时列表取自这两组
            F460RTC24Hour = M4Numbers(0, 23).ToArray();
            F460RTC12Hour = M4Numbers(1, 12).ToArray();
            if (series == "F4A0")
            {
                // Both intrusion objects get the same five rows.
                foreach (GARLATIXOb<IPParameter> intru in new GARLATIXOb<IPParameter>[] { rtcIntru0ConfigOb, rtcIntru1ConfigOb })
                {
                    intru.Clear();
                    intru.Add(new IPParameter("时间戳使能", "DISABLE", M4OnOff()));
                    intru.Add(new IPParameter("备份寄存器复位使能", "DISABLE", M4OnOff()));
                    intru.Add(new IPParameter("滤波功能选择", "RTC_TAMPER_FILTER_OFF", M4Items("RTC_TAMPER_FILTER_OFF", "RTC_TAMPER_FILTER_CLK_DIV1", "RTC_TAMPER_FILTER_CLK_DIV32", "RTC_TAMPER_FILTER_CLK_DIV128")));
                    intru.Add(new IPParameter("有效边沿选择", "RTC_TAMPER_EDGE_RISING", M4Items("RTC_TAMPER_EDGE_NONE", "RTC_TAMPER_EDGE_RISING", "RTC_TAMPER_EDGE_FALLING", "RTC_TAMPER_EDGE_RISING_FALLING")));
                    intru.Add(new IPParameter("入侵事件中断使能", "DISABLE", M4OnOff()));
                }
            }
        }

        /// <summary>
        /// Returns an inclusive range as strings; from &gt; to gives an empty collection, and
        /// M4Numbers(1, 256) gives 256 entries.
        /// </summary>
        private static ObservableCollection<string> M4Numbers(int from, int to)
        {
            ObservableCollection<string> numbers = new ObservableCollection<string>();
            for (int i = from; i <= to; i++)
                numbers.Add(i.ToString());
            return numbers;
        }

        /// <summary>
        /// QSPI：面板[0..10]为通用设置（[3]读取模式决定[4]虚拟周期与[6]WP电平是否可改），
        /// [11..13]为自定义模式的协议；StrList[0]自定义读指令，StrList[1]XIP指令。
        /// </summary>
        private void M4QSPIIPParameterIni()
        {
            // QSPI uses a dedicated object with 14 rows and two StrList entries.
            GARLATIXOb<IPParameter> ob = qspiConfigOb;
            ob.Clear();
            // QSPI_CLK_DIV1 to QSPI_CLK_DIV64, 64 choices, defaulting to DIV2.
            ob.Add(new IPParameter("基准时钟选择", "QSPI_CLK_DIV2", M4Units("QSPI_CLK_DIV", 64)));
            ob.Add(new IPParameter("SPI模式选择", "QSPI_SPI_MD0", M4Items("QSPI_SPI_MD0", "QSPI_SPI_MD3")));
            ob.Add(new IPParameter("预读取模式设置", "QSPI_PREFETCH_MD_INVD", M4Items("QSPI_PREFETCH_MD_INVD", "QSPI_PREFETCH_MD_EDGE_STOP", "QSPI_PREFETCH_MD_IMMED_STOP")));
            ob.Add(new IPParameter("读取模式选择", "QSPI_RD_MD_STD_RD", M4Items("QSPI_RD_MD_STD_RD", "QSPI_RD_MD_FAST_RD", "QSPI_RD_MD_DUAL_OUTPUT_FAST_RD", "QSPI_RD_MD_DUAL_IO_FAST_RD", "QSPI_RD_MD_QUAD_OUTPUT_FAST_RD", "QSPI_RD_MD_QUAD_IO_FAST_RD", "QSPI_RD_MD_CUSTOM_STANDARD_RD", "QSPI_RD_MD_CUSTOM_FAST_RD")));
            // Builds QSPI_DUMMY_CYCLE3 to QSPI_DUMMY_CYCLE18, 16 choices, default 8.
            ob.Add(new IPParameter("虚拟周期设置", "QSPI_DUMMY_CYCLE8", new ObservableCollection<string>(M4Numbers(3, 18).Select(n => "QSPI_DUMMY_CYCLE" + n)), false));
            ob.Add(new IPParameter("地址宽度选择", "QSPI_ADDR_WIDTH_24BIT", M4Items("QSPI_ADDR_WIDTH_8BIT", "QSPI_ADDR_WIDTH_16BIT", "QSPI_ADDR_WIDTH_24BIT", "QSPI_ADDR_WIDTH_32BIT_INSTR_24BIT", "QSPI_ADDR_WIDTH_32BIT_INSTR_32BIT")));
            ob.Add(new IPParameter("WP管脚输出电平设置", "QSPI_WP_PIN_HIGH", M4Items("QSPI_WP_PIN_LOW", "QSPI_WP_PIN_HIGH")));
            ob.Add(new IPParameter("QSSN输出延时设置", "QSPI_QSSN_SETUP_ADVANCE_QSCK0P5", M4Items("QSPI_QSSN_SETUP_ADVANCE_QSCK0P5", "QSPI_QSSN_SETUP_ADVANCE_QSCK1P5")));
            ob.Add(new IPParameter("QSSN释放延时设置", "QSPI_QSSN_RELEASE_DELAY_QSCK0P5", M4Items("QSPI_QSSN_RELEASE_DELAY_QSCK0P5", "QSPI_QSSN_RELEASE_DELAY_QSCK1P5", "QSPI_QSSN_RELEASE_DELAY_QSCK32", "QSPI_QSSN_RELEASE_DELAY_QSCK128", "QSPI_QSSN_RELEASE_DELAY_INFINITE")));
            // QSPI_QSSN_INTERVAL_QSCK1 to QSCK16, default QSCK2.
            ob.Add(new IPParameter("QSSN最小无效时间设置", "QSPI_QSSN_INTERVAL_QSCK2", M4Units("QSPI_QSSN_INTERVAL_QSCK", 16)));
            ob.Add(new IPParameter("外部扩展块设置", "0", M4Numbers(0, 63)));
            ObservableCollection<string> protocols = M4Items("QSPI_INSTR_PROTOCOL_1LINE", "QSPI_INSTR_PROTOCOL_2LINE", "QSPI_INSTR_PROTOCOL_4LINE");
            ob.Add(new IPParameter("指令SPI协议选择", "QSPI_INSTR_PROTOCOL_1LINE", protocols));
            ob.Add(new IPParameter("地址SPI协议选择", "QSPI_ADDR_PROTOCOL_1LINE", M4Items("QSPI_ADDR_PROTOCOL_1LINE", "QSPI_ADDR_PROTOCOL_2LINE", "QSPI_ADDR_PROTOCOL_4LINE")));
            ob.Add(new IPParameter("数据SPI协议选择", "QSPI_DATA_PROTOCOL_1LINE", M4Items("QSPI_DATA_PROTOCOL_1LINE", "QSPI_DATA_PROTOCOL_2LINE", "QSPI_DATA_PROTOCOL_4LINE")));
            ob.StrList = new List<string> { "03", "EB" };
        }

        /// <summary>
        /// 各定时器的公共行：硬件触发事件（GetTimer*HwTrigEvtParameter按名称读取）与"模块单元"/"通道"选择
        /// （面板按位置读取：Timer6/TimerA [0][1][3][4]为事件、[2]为单元；Timer0 [0]事件、[1]单元、[2]通道；
        /// Timer2 [0]事件、[1]单元、[2]通道）。
        /// </summary>
        private void M4TimerBaseIPParameterIni(string series)
        {
            ObservableCollection<string> evt = M4EventItems(series);
            // Timer6 units: 8 on F4A0, 2 on F448, 4 on F334, and 3 for any other series.
            int tmr6Num = series == "F4A0" ? 8 : series == "F448" ? 2 : series == "F334" ? 4 : 3;
            // TimerA units: 12 on F4A0, 6 on F460, and 5 for any other series.
            int tmraNum = series == "F4A0" ? 12 : series == "F460" ? 6 : 5;

            // The unit selector sits at index 2, between events 0/1 and events 2/3. Moving it
            // would shift the positions the panel reads.
            timer6ConfigOb.Clear();
            // Every event row defaults to evt[0], the first entry of the series' event list.
            timer6ConfigOb.Add(new IPParameter("硬件触发事件0选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件1选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("模块单元", "TMR6_1", M4Units("TMR6_", tmr6Num)));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件2选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件3选择", evt[0], evt));

            timerAConfigOb.Clear();
            timerAConfigOb.Add(new IPParameter("硬件触发事件0选择", evt[0], evt));
            // Only F460 labels event 1 as the capture event.
            timerAConfigOb.Add(new IPParameter(series == "F460" ? "硬件触发事件1选择(捕获)" : "硬件触发事件1选择", evt[0], evt));
            timerAConfigOb.Add(new IPParameter("模块单元", "TMRA_1", M4Units("TMRA_", tmraNum)));
            timerAConfigOb.Add(new IPParameter("硬件触发事件2选择", evt[0], evt));
            timerAConfigOb.Add(new IPParameter("硬件触发事件3选择", evt[0], evt));

            // Timer0 and Timer2 each get three rows (event, unit, channel), with 2 and 4 units
            // respectively.
            timer0ConfigOb.Clear();
            timer0ConfigOb.Add(new IPParameter("硬件触发事件选择", evt[0], evt));
            timer0ConfigOb.Add(new IPParameter("模块单元", "TMR0_1", M4Units("TMR0_", 2)));
            timer0ConfigOb.Add(new IPParameter("通道", "A", M4Items("A", "B")));

            timer2ConfigOb.Clear();
            timer2ConfigOb.Add(new IPParameter("硬件触发事件0选择", evt[0], evt));
            timer2ConfigOb.Add(new IPParameter("模块单元", "TMR2_1", M4Units("TMR2_", 4)));
            timer2ConfigOb.Add(new IPParameter("通道", "A", M4Items("A", "B")));
        }

        /// <summary>
        /// 时钟参数：XTAL/XTAL32驱动与MCO输出。HC32F460组多一项"XTAL超高速驱动"。
        /// </summary>
        private void M4ClockIPParameterIni(string series)
        {
            GARLATIXOb<IPParameter> ob = clockConfigOb;
            ob.Clear();
            ob.Add(new IPParameter("XTAL驱动能力", "CLK_XTAL_DRV_HIGH", new ObservableCollection<string> { "CLK_XTAL_DRV_HIGH", "CLK_XTAL_DRV_MID", "CLK_XTAL_DRV_LOW", "CLK_XTAL_DRV_ULOW" }));
            ob.Add(new IPParameter("XTAL模式", "CLK_XTAL_MD_OSC", new ObservableCollection<string> { "CLK_XTAL_MD_OSC", "CLK_XTAL_MD_EXCLK" }));
            // F460's extra row at index 2 shifts every later row down by one.
            if (series == "F460")
                ob.Add(new IPParameter("XTAL超高速驱动", "CLK_XTAL_SUPDRV_ON", new ObservableCollection<string> { "CLK_XTAL_SUPDRV_ON", "CLK_XTAL_SUPDRV_OFF" }));
            ob.Add(new IPParameter("XTAL稳定时间", "CLK_XTAL_STB_2MS", new ObservableCollection<string> { "CLK_XTAL_STB_133US", "CLK_XTAL_STB_255US", "CLK_XTAL_STB_499US", "CLK_XTAL_STB_1MS", "CLK_XTAL_STB_2MS", "CLK_XTAL_STB_4MS", "CLK_XTAL_STB_8MS", "CLK_XTAL_STB_16MS", "CLK_XTAL_STB_31MS" }));
            ob.Add(new IPParameter("XTAL32驱动能力", "CLK_XTAL32_DRV_MID", new ObservableCollection<string> { "CLK_XTAL32_DRV_MID", "CLK_XTAL32_DRV_HIGH" }));
            ob.Add(new IPParameter("XTAL32滤波选择", "CLK_XTAL32_NF_FULL", new ObservableCollection<string> { "CLK_XTAL32_NF_FULL", "CLK_XTAL32_NF_PART", "CLK_XTAL32_NF_NONE" }));
            ObservableCollection<string> mcoDivItems = new ObservableCollection<string> { "CLK_MCO_DIV1", "CLK_MCO_DIV2", "CLK_MCO_DIV4", "CLK_MCO_DIV8", "CLK_MCO_DIV16", "CLK_MCO_DIV32", "CLK_MCO_DIV64", "CLK_MCO_DIV128" };
            ObservableCollection<string> mcoSrcItems = new ObservableCollection<string> { "CLK_MCO_SRC_HRC", "CLK_MCO_SRC_MRC", "CLK_MCO_SRC_LRC", "CLK_MCO_SRC_XTAL", "CLK_MCO_SRC_XTAL32", "CLK_MCO_SRC_PLLHP", "CLK_MCO_SRC_PLLHQ", "CLK_MCO_SRC_SYSCLK", "CLK_MCO_SRC_HCLK" };
            // MCO_1 and MCO_2 get three rows each and share the two item lists.
            for (int i = 1; i <= 2; i++)
            {
                ob.Add(new IPParameter("MCO_" + i + "输出许可", "DISABLE", M4OnOff()));
                ob.Add(new IPParameter("MCO_" + i + "分频选择", "CLK_MCO_DIV1", mcoDivItems));
                ob.Add(new IPParameter("MCO_" + i + "时钟源选择", "CLK_MCO_SRC_HRC", mcoSrcItems));
            }
        }

        /// <summary>
        /// DMA通道行。Ch形如"DMA1_CH0"（HC32F334为"DMA_CH0"）：中断源由它换出"INT_SRC_DMA1_BTC0"、
        /// "INT_SRC_DMA1_ERR"，保存时它是XML元素名。列表值不含'.'（保存时用'.'连接）。
        /// </summary>
        private void M4DMAChannelIni(string series)
        {
            dmaCongfigOb.Clear();
            // F334 has one unit named DMA; the others have DMA1 and DMA2.
            string[] units = series == "F334" ? new string[] { "DMA" } : new string[] { "DMA1", "DMA2" };
            // Channels per unit: 4 on F460, 6 on F448, 8 otherwise. F4A0 gives 16 rows, DMA1_CH0
            // to DMA2_CH7, and F334 gives 8 rows, DMA_CH0 to DMA_CH7.
            int chNum = series == "F460" ? 4 : series == "F448" ? 6 : 8;
            // One event list, shared by every channel as its trigger choices.
            List<string> triItems = M4EventItems(series).ToList();
            foreach (string unit in units)
            {
                for (int i = 0; i < chNum; i++)
                {
                    DMAConfig dma = new DMAConfig();
                    dma.Ch = unit + "_CH" + i;
                    // DmaX is CM_ plus the unit, e.g. CM_DMA1; ChX is the channel without the
                    // unit, e.g. DMA_CH3.
                    dma.DmaX = "CM_" + unit;
                    dma.ChX = "DMA_CH" + i;
                    dma.En = false;
                    dma.TriItmes = triItems;
                    // An empty event list leaves the start trigger as an empty string instead of
                    // throwing.
                    dma.StartTri = triItems.Count > 0 ? triItems[0] : "";
                    dma.Sar = "0";
                    dma.Dar = "0";
                    // These item lists are new for each channel, unlike the shared trigger list.
                    dma.DataWidthItems = new List<string> { "8BIT", "16BIT", "32BIT" };
                    dma.DataWidth = "8BIT";
                    dma.Bc = "1";
                    dma.Tc = "1";
                    dma.IncItems = new List<string> { "FIX", "INC", "DEC" };
                    dma.SrcInc = "INC";
                    dma.DesInc = "INC";
                    dma.ModeItems = new List<string> { "NONE", "SRC", "DEST", "BOTH" };
                    dma.RptMode = "NONE";
                    dma.Srpt = "0";
                    dma.Drpt = "0";
                    dma.NsMode = "NONE";
                    dma.Snscnt = "0";
                    dma.Soffset = "0";
                    dma.Dnscnt = "0";
                    dma.Doffset = "0";
                    dma.LlpModeItems = new List<string> { "WAIT", "RUN" };
                    dma.LlpMode = "WAIT";
                    dma.LlpSar = "0";
                    dma.LlpDar = "0";
                    dma.LlpDt = "0";
                    dma.LlpRpt = "0";
                    dma.LlpSns = "0";
                    dma.LlpDns = "0";
                    dma.Llp = "0";
                    dma.LlpCh = "0";
                    dma.RcCntModeItems = new List<string> { "KEEP", "SRC", "DEST" };
                    dma.RcCnt = "KEEP";
                    dma.RcAddrModeItems = new List<string> { "KEEP", "NS", "RPT" };
                    dma.RcSar = "KEEP";
                    dma.RcDar = "KEEP";
                    // The reconfiguration trigger starts equal to the start trigger.
                    dma.RcTri = dma.StartTri;
                    dmaCongfigOb.Add(dma);
                }
            }
        }
    }
}
