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
            if (series == "F4A8")
                return;
            // 以下为GenerateMain各分组无条件读取的模块参数（WDT/SWDT/RTC/QSPI/各定时器硬件触发事件）
            M4WDTIPParameterIni(wdtConfigOb);
            M4WDTIPParameterIni(swdtConfigOb);
            M4RTCIPParameterIni(series);
            M4QSPIIPParameterIni();
            M4TimerBaseIPParameterIni(series);
        }

        private static ObservableCollection<string> M4Items(params string[] items)
        {
            return new ObservableCollection<string>(items);
        }

        /// <summary>
        /// prefix + "1".."n"，如 M4Units("TMR6_", 3) = TMR6_1, TMR6_2, TMR6_3
        /// </summary>
        private static ObservableCollection<string> M4Units(string prefix, int n)
        {
            ObservableCollection<string> units = new ObservableCollection<string>();
            for (int i = 1; i <= n; i++)
                units.Add(prefix + i);
            return units;
        }

        /// <summary>
        /// 该分组的事件源列表（硬件触发事件、DMA启动触发源共用）
        /// </summary>
        private ObservableCollection<string> M4EventItems(string series)
        {
            return new ObservableCollection<string>(series == "F460" ? F460EventSrc : (series == "F448" || series == "F334") ? F448EventSrc : F4A0EventSrc);
        }

        /// <summary>
        /// WDT/SWDT：面板以ListView列出全部行，[4]"异常处理选择"的值"INT"决定是否登记中断。
        /// </summary>
        private void M4WDTIPParameterIni(GARLATIXOb<IPParameter> ob)
        {
            ob.Clear();
            ob.Add(new IPParameter("计数周期", "WDT_CNT_PERIOD65536", M4Items("WDT_CNT_PERIOD256", "WDT_CNT_PERIOD4096", "WDT_CNT_PERIOD16384", "WDT_CNT_PERIOD65536")));
            ob.Add(new IPParameter("计数时钟", "WDT_CLK_DIV8192", M4Items("WDT_CLK_DIV4", "WDT_CLK_DIV64", "WDT_CLK_DIV128", "WDT_CLK_DIV256", "WDT_CLK_DIV512", "WDT_CLK_DIV1024", "WDT_CLK_DIV2048", "WDT_CLK_DIV8192")));
            ob.Add(new IPParameter("刷新允许区域计数值百分比", "WDT_RANGE_0TO100PCT", M4Items("WDT_RANGE_0TO100PCT", "WDT_RANGE_0TO25PCT", "WDT_RANGE_25TO50PCT", "WDT_RANGE_50TO75PCT", "WDT_RANGE_75TO100PCT")));
            ob.Add(new IPParameter("低功耗模式计数状态", "WDT_LPM_CNT_CONT", M4Items("WDT_LPM_CNT_CONT", "WDT_LPM_CNT_STOP")));
            ob.Add(new IPParameter("异常处理选择", "RESET", M4Items("RESET", "INT")));
        }

        /// <summary>
        /// RTC：面板按位置显示[0..4]基本设置、[5..12]初始时间、[13..15][17]闹钟、[16]闹钟星期(多选)、
        /// [18]补偿模式、[19]入侵检测单元；StrList[0]为补偿值。HC32F4A0组另有RTCIntru_0/1。
        /// </summary>
        private void M4RTCIPParameterIni(string series)
        {
            GARLATIXOb<IPParameter> ob = rtcConfigOb;
            ob.Clear();
            ob.Add(new IPParameter("计数时钟选择", "RTC_CLK_SRC_XTAL32", M4Items("RTC_CLK_SRC_XTAL32", "RTC_CLK_SRC_LRC")));
            ob.Add(new IPParameter("时制选择", "RTC_HOUR_FMT_24H", M4Items("RTC_HOUR_FMT_24H", "RTC_HOUR_FMT_12H")));
            ob.Add(new IPParameter("OneHz输出", "DISABLE", M4Items("DISABLE", "ENABLE")));
            ob.Add(new IPParameter("周期中断选择", "RTC_INT_PERIOD_INVD", M4Items("RTC_INT_PERIOD_INVD", "RTC_INT_PERIOD_PER_HALF_SEC", "RTC_INT_PERIOD_PER_SEC", "RTC_INT_PERIOD_PER_MINUTE", "RTC_INT_PERIOD_PER_HOUR", "RTC_INT_PERIOD_PER_DAY", "RTC_INT_PERIOD_PER_MONTH")));
            ob.Add(new IPParameter("中断类型选择", "RTC_INT_ALARM", M4Items("RTC_INT_ALARM", "RTC_INT_PERIOD")));
            ob.Add(new IPParameter("初始时间年", "24", M4Numbers(0, 99)));
            ob.Add(new IPParameter("初始时间月", "RTC_MONTH_JANUARY", M4Items("RTC_MONTH_JANUARY", "RTC_MONTH_FEBRUARY", "RTC_MONTH_MARCH", "RTC_MONTH_APRIL", "RTC_MONTH_MAY", "RTC_MONTH_JUNE", "RTC_MONTH_JULY", "RTC_MONTH_AUGUST", "RTC_MONTH_SEPTEMBER", "RTC_MONTH_OCTOBER", "RTC_MONTH_NOVEMBER", "RTC_MONTH_DECEMBER")));
            ob.Add(new IPParameter("初始时间日", "1", M4Numbers(1, 31)));
            ObservableCollection<string> weekdays = M4Items("RTC_WEEKDAY_SUNDAY", "RTC_WEEKDAY_MONDAY", "RTC_WEEKDAY_TUESDAY", "RTC_WEEKDAY_WEDNESDAY", "RTC_WEEKDAY_THURSDAY", "RTC_WEEKDAY_FRIDAY", "RTC_WEEKDAY_SATURDAY");
            ob.Add(new IPParameter("初始时间周", "RTC_WEEKDAY_MONDAY", weekdays));
            ob.Add(new IPParameter("初始时间的时制", "RTC_HOUR_24H", M4Items("RTC_HOUR_24H", "RTC_HOUR_12H_AM", "RTC_HOUR_12H_PM")));
            ob.Add(new IPParameter("初始时间时", "0", M4Numbers(0, 23)));
            ob.Add(new IPParameter("初始时间分", "0", M4Numbers(0, 59)));
            ob.Add(new IPParameter("初始时间秒", "0", M4Numbers(0, 59)));
            ob.Add(new IPParameter("闹钟时间的时制", "RTC_HOUR_24H", M4Items("RTC_HOUR_24H", "RTC_HOUR_12H_AM", "RTC_HOUR_12H_PM")));
            ob.Add(new IPParameter("闹钟时间时", "0", M4Numbers(0, 23)));
            ob.Add(new IPParameter("闹钟时间分", "0", M4Numbers(0, 59)));
            // 多选：GetFullHWCond("RTC_ALARM_WEEKDAY_", SelectedValueItems)
            ob.Add(new IPParameter("闹钟时间周", "", new ObservableCollection<string>(), M4Items("SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY")));
            ob.Add(new IPParameter("闹钟中断使能", "DISABLE", M4Items("DISABLE", "ENABLE")));
            ob.Add(new IPParameter("补偿模式", "RTC_CLK_COMPEN_MD_DISTRIBUTED", M4Items("RTC_CLK_COMPEN_MD_DISTRIBUTED", "RTC_CLK_COMPEN_MD_UNIFORM")));
            ob.Add(new IPParameter("入侵检测单元", "0", M4Items("0", "1")));
            ob.StrList = new List<string> { "0" };
            if (series == "F4A0")
            {
                foreach (GARLATIXOb<IPParameter> intru in new GARLATIXOb<IPParameter>[] { rtcIntru0ConfigOb, rtcIntru1ConfigOb })
                {
                    intru.Clear();
                    intru.Add(new IPParameter("时间戳使能", "DISABLE", M4Items("DISABLE", "ENABLE")));
                    intru.Add(new IPParameter("备份寄存器复位使能", "DISABLE", M4Items("DISABLE", "ENABLE")));
                    intru.Add(new IPParameter("滤波功能选择", "RTC_TAMPER_FILTER_OFF", M4Items("RTC_TAMPER_FILTER_OFF", "RTC_TAMPER_FILTER_CLK_DIV1", "RTC_TAMPER_FILTER_CLK_DIV32", "RTC_TAMPER_FILTER_CLK_DIV128")));
                    intru.Add(new IPParameter("有效边沿选择", "RTC_TAMPER_EDGE_RISING", M4Items("RTC_TAMPER_EDGE_NONE", "RTC_TAMPER_EDGE_RISING", "RTC_TAMPER_EDGE_FALLING", "RTC_TAMPER_EDGE_RISING_FALLING")));
                    intru.Add(new IPParameter("入侵事件中断使能", "DISABLE", M4Items("DISABLE", "ENABLE")));
                }
            }
        }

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
            GARLATIXOb<IPParameter> ob = qspiConfigOb;
            ob.Clear();
            ob.Add(new IPParameter("基准时钟选择", "QSPI_CLK_DIV2", M4Units("QSPI_CLK_DIV", 64)));
            ob.Add(new IPParameter("SPI模式选择", "QSPI_SPI_MD0", M4Items("QSPI_SPI_MD0", "QSPI_SPI_MD3")));
            ob.Add(new IPParameter("预读取模式设置", "QSPI_PREFETCH_MD_INVD", M4Items("QSPI_PREFETCH_MD_INVD", "QSPI_PREFETCH_MD_EDGE_STOP", "QSPI_PREFETCH_MD_IMMED_STOP")));
            ob.Add(new IPParameter("读取模式选择", "QSPI_RD_MD_STD_RD", M4Items("QSPI_RD_MD_STD_RD", "QSPI_RD_MD_FAST_RD", "QSPI_RD_MD_DUAL_OUTPUT_FAST_RD", "QSPI_RD_MD_DUAL_IO_FAST_RD", "QSPI_RD_MD_QUAD_OUTPUT_FAST_RD", "QSPI_RD_MD_QUAD_IO_FAST_RD", "QSPI_RD_MD_CUSTOM_STANDARD_RD", "QSPI_RD_MD_CUSTOM_FAST_RD")));
            ob.Add(new IPParameter("虚拟周期设置", "QSPI_DUMMY_CYCLE8", M4Numbers(3, 18), false));
            ob[4].ValueItems = new ObservableCollection<string>(ob[4].ValueItems.Select(n => "QSPI_DUMMY_CYCLE" + n));
            ob.Add(new IPParameter("地址宽度选择", "QSPI_ADDR_WIDTH_24BIT", M4Items("QSPI_ADDR_WIDTH_8BIT", "QSPI_ADDR_WIDTH_16BIT", "QSPI_ADDR_WIDTH_24BIT", "QSPI_ADDR_WIDTH_32BIT_INSTR_24BIT", "QSPI_ADDR_WIDTH_32BIT_INSTR_32BIT")));
            ob.Add(new IPParameter("WP管脚输出电平设置", "QSPI_WP_PIN_HIGH", M4Items("QSPI_WP_PIN_LOW", "QSPI_WP_PIN_HIGH")));
            ob.Add(new IPParameter("QSSN输出延时设置", "QSPI_QSSN_SETUP_ADVANCE_QSCK0P5", M4Items("QSPI_QSSN_SETUP_ADVANCE_QSCK0P5", "QSPI_QSSN_SETUP_ADVANCE_QSCK1P5")));
            ob.Add(new IPParameter("QSSN释放延时设置", "QSPI_QSSN_RELEASE_DELAY_QSCK0P5", M4Items("QSPI_QSSN_RELEASE_DELAY_QSCK0P5", "QSPI_QSSN_RELEASE_DELAY_QSCK1P5", "QSPI_QSSN_RELEASE_DELAY_QSCK32", "QSPI_QSSN_RELEASE_DELAY_QSCK128", "QSPI_QSSN_RELEASE_DELAY_INFINITE")));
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
            int tmr6Num = series == "F4A0" ? 8 : series == "F448" ? 2 : series == "F334" ? 4 : 3;
            int tmraNum = series == "F4A0" ? 12 : series == "F460" ? 6 : 5;

            timer6ConfigOb.Clear();
            timer6ConfigOb.Add(new IPParameter("硬件触发事件0选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件1选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("模块单元", "TMR6_1", M4Units("TMR6_", tmr6Num)));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件2选择", evt[0], evt));
            timer6ConfigOb.Add(new IPParameter("硬件触发事件3选择", evt[0], evt));

            timerAConfigOb.Clear();
            timerAConfigOb.Add(new IPParameter("硬件触发事件0选择", evt[0], evt));
            timerAConfigOb.Add(new IPParameter(series == "F460" ? "硬件触发事件1选择(捕获)" : "硬件触发事件1选择", evt[0], evt));
            timerAConfigOb.Add(new IPParameter("模块单元", "TMRA_1", M4Units("TMRA_", tmraNum)));
            timerAConfigOb.Add(new IPParameter("硬件触发事件2选择", evt[0], evt));
            timerAConfigOb.Add(new IPParameter("硬件触发事件3选择", evt[0], evt));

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
            if (series == "F460")
                ob.Add(new IPParameter("XTAL超高速驱动", "CLK_XTAL_SUPDRV_ON", new ObservableCollection<string> { "CLK_XTAL_SUPDRV_ON", "CLK_XTAL_SUPDRV_OFF" }));
            ob.Add(new IPParameter("XTAL稳定时间", "CLK_XTAL_STB_2MS", new ObservableCollection<string> { "CLK_XTAL_STB_133US", "CLK_XTAL_STB_255US", "CLK_XTAL_STB_499US", "CLK_XTAL_STB_1MS", "CLK_XTAL_STB_2MS", "CLK_XTAL_STB_4MS", "CLK_XTAL_STB_8MS", "CLK_XTAL_STB_16MS", "CLK_XTAL_STB_31MS" }));
            ob.Add(new IPParameter("XTAL32驱动能力", "CLK_XTAL32_DRV_MID", new ObservableCollection<string> { "CLK_XTAL32_DRV_MID", "CLK_XTAL32_DRV_HIGH" }));
            ob.Add(new IPParameter("XTAL32滤波选择", "CLK_XTAL32_NF_FULL", new ObservableCollection<string> { "CLK_XTAL32_NF_FULL", "CLK_XTAL32_NF_PART", "CLK_XTAL32_NF_NONE" }));
            ObservableCollection<string> mcoDivItems = new ObservableCollection<string> { "CLK_MCO_DIV1", "CLK_MCO_DIV2", "CLK_MCO_DIV4", "CLK_MCO_DIV8", "CLK_MCO_DIV16", "CLK_MCO_DIV32", "CLK_MCO_DIV64", "CLK_MCO_DIV128" };
            ObservableCollection<string> mcoSrcItems = new ObservableCollection<string> { "CLK_MCO_SRC_HRC", "CLK_MCO_SRC_MRC", "CLK_MCO_SRC_LRC", "CLK_MCO_SRC_XTAL", "CLK_MCO_SRC_XTAL32", "CLK_MCO_SRC_PLLHP", "CLK_MCO_SRC_PLLHQ", "CLK_MCO_SRC_SYSCLK", "CLK_MCO_SRC_HCLK" };
            for (int i = 1; i <= 2; i++)
            {
                ob.Add(new IPParameter("MCO_" + i + "输出许可", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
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
            string[] units = series == "F334" ? new string[] { "DMA" } : new string[] { "DMA1", "DMA2" };
            int chNum = series == "F460" ? 4 : series == "F448" ? 6 : 8;
            List<string> triItems = (series == "F460" ? F460EventSrc : (series == "F448" || series == "F334") ? F448EventSrc : F4A0EventSrc).ToList();
            foreach (string unit in units)
            {
                for (int i = 0; i < chNum; i++)
                {
                    DMAConfig dma = new DMAConfig();
                    dma.Ch = unit + "_CH" + i;
                    dma.DmaX = "CM_" + unit;
                    dma.ChX = "DMA_CH" + i;
                    dma.En = false;
                    dma.TriItmes = triItems;
                    dma.StartTri = triItems.Count > 0 ? triItems[0] : "";
                    dma.Sar = "0";
                    dma.Dar = "0";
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
                    dma.RcTri = dma.StartTri;
                    dmaCongfigOb.Add(dma);
                }
            }
        }
    }
}
