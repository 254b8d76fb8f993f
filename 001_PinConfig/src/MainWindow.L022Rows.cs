/*
 * Fills the parameter rows for each module of this chip. The loop walks every object in
 * ipConfigObList, and a switch on its exact Name appends a fixed list of IPParameter rows, each
 * holding a label, a default value and a fresh list of choices. Rows are only appended, never
 * cleared, so each object is expected to start empty, and names not matched by any case get no
 * rows. Modules that share a case (the two LPUARTs, GTIM with the three BTIMs, the paired ATIM3
 * modes) get identical rows. Each object still receives its own collections, because the case body
 * runs once per object.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// HC32F002 模块参数初始化。IPConfigObListIni 为 IP 文件中的每个模块建好空的参数表后调用；
        /// 行名和顺序与 Get*ConfigParameter、面板、SaveAsXml/ImportConfig 读取的一致，取值由 main.c 模板译成寄存器配置。
        /// 每行都有自己的 ValueItems 集合，UpdateADCConfig/UpdateLVDConfig/UpdateGTIMConfig 会往其中增删引脚或通道。
        /// </summary>
        private void L022IPParameterIni()
        {
            // Objects are visited in ipConfigObList order. Adding rows changes each object, not
            // the list, so the enumeration is unaffected.
            foreach (GARLATIXOb<IPParameter> ob in ipConfigObList)
            {
                // This is an exact, case-sensitive string match with no default branch, so any
                // other module name is left untouched.
                switch (ob.Name)
                {
                    // Seven rows at indices 0 to 6; the input-signal row is index 4 and the
                    // interrupt row index 6.
                    case "ADC":
                        // Every ADC row's default is one of its listed choices; here it is the
                        // first one, single conversion.
                        ob.Add(new IPParameter("转换模式", "单次转换", new ObservableCollection<string> { "单次转换", "持续转换" }));
                        ob.Add(new IPParameter("时钟分频", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8" }));
                        ob.Add(new IPParameter("采样周期", "4CLK", new ObservableCollection<string> { "4CLK", "6CLK", "8CLK", "12CLK" }));
                        // Four reference choices; the default is the first, VCC.
                        ob.Add(new IPParameter("参考电压选择", "VCC", new ObservableCollection<string> { "VCC", "INTERNAL_1P5V", "INTERNAL_2P5V", "EXTREF" }));
                        // 引脚配置为ADC-AIN后，引脚名(如PA02)会加入此列表
                        ob.Add(new IPParameter("输入信号选择", "AVCC_DIV3", new ObservableCollection<string> { "AVCC_DIV3", "BGR_1P2V", "TEMP_SENSOR" }));
                        // Six trigger choices, with NONE first as the default.
                        ob.Add(new IPParameter("外部触发源选择", "NONE", new ObservableCollection<string> { "NONE", "BTIM3", "BTIM4", "BTIM5", "GTIM", "ATIM3" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // Seven rows. The three level and edge trigger rows (indices 1 to 3) take 禁止
                    // or 使能, and only the falling-edge row starts on 使能.
                    case "LVD":
                        ob.Add(new IPParameter("触发动作选择", "INTERRUPT", new ObservableCollection<string> { "INTERRUPT", "RESET" }));
                        ob.Add(new IPParameter("高电平触发", "禁止", new ObservableCollection<string> { "禁止", "使能" }));
                        ob.Add(new IPParameter("上升沿触发", "禁止", new ObservableCollection<string> { "禁止", "使能" }));
                        ob.Add(new IPParameter("下降沿触发", "使能", new ObservableCollection<string> { "禁止", "使能" }));
                        // 引脚配置为LVD-IN后，引脚名会加入此列表
                        ob.Add(new IPParameter("监测来源选择", "VCC", new ObservableCollection<string> { "VCC" }));
                        // Seven thresholds listed low to high; the default 2P5V is the fourth,
                        // index 3.
                        ob.Add(new IPParameter("阈值电压选择", "2P5V", new ObservableCollection<string> { "1P8V", "2P0V", "2P2V", "2P5V", "2P8V", "3P0V", "3P3V" }));
                        // The filter defaults to DISABLE, the first of five choices.
                        ob.Add(new IPParameter("数字滤波配置", "DISABLE", new ObservableCollection<string> { "DISABLE", "7US", "14US", "28US", "112US" }));
                        break;
                    // LPUART0 and LPUART1 share this case and get the same eight rows, indices 0
                    // to 7, with the interrupt row last at 7.
                    case "LPUART0":
                    case "LPUART1":
                        // Stop bits are 1, 1.5 or 2, and the default is the first.
                        ob.Add(new IPParameter("停止位", "1BIT", new ObservableCollection<string> { "1BIT", "1P5BIT", "2BIT" }));
                        ob.Add(new IPParameter("校验位", "NONE", new ObservableCollection<string> { "NONE", "EVEN", "ODD" }));
                        ob.Add(new IPParameter("数据位", "8BIT", new ObservableCollection<string> { "8BIT", "9BIT" }));
                        ob.Add(new IPParameter("发送模式", "TXRX", new ObservableCollection<string> { "TXRX", "TX", "RX" }));
                        // GetLPUARTConfigParameter: PCLK取SYSCTRL_GetPCLK()，其它时钟源按38400
                        ob.Add(new IPParameter("传输时钟源选择", "PCLK", new ObservableCollection<string> { "PCLK", "RCL" }));
                        // Seven rates from 2400 to 115200; the default 9600 is index 2.
                        ob.Add(new IPParameter("波特率", "9600", new ObservableCollection<string> { "2400", "4800", "9600", "19200", "38400", "57600", "115200" }));
                        // Four flow-control choices, with NONE as the default.
                        ob.Add(new IPParameter("流控", "NONE", new ObservableCollection<string> { "NONE", "RTS", "CTS", "RTS_CTS" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // Nine rows. The baud-rate row (index 6) is a PCLK divider defaulting to
                    // PCLK_DIV8, the third of seven.
                    case "SPI":
                        ob.Add(new IPParameter("主从模式", "MASTER", new ObservableCollection<string> { "MASTER", "SLAVE" }));
                        ob.Add(new IPParameter("通信方式", "FULL_DUPLEX", new ObservableCollection<string> { "FULL_DUPLEX", "SEND_ONLY" }));
                        ob.Add(new IPParameter("帧数据宽度", "8BIT", new ObservableCollection<string> { "8BIT", "16BIT" }));
                        ob.Add(new IPParameter("时钟极性", "LOW", new ObservableCollection<string> { "LOW", "HIGH" }));
                        ob.Add(new IPParameter("时钟相位", "1EDGE", new ObservableCollection<string> { "1EDGE", "2EDGE" }));
                        ob.Add(new IPParameter("从机选择", "SOFT", new ObservableCollection<string> { "SOFT", "HARD" }));
                        ob.Add(new IPParameter("波特率", "PCLK_DIV8", new ObservableCollection<string> { "PCLK_DIV2", "PCLK_DIV4", "PCLK_DIV8", "PCLK_DIV16", "PCLK_DIV32", "PCLK_DIV64", "PCLK_DIV128" }));
                        // Bit order (index 7) defaults to MSB; the interrupt row comes last at
                        // index 8.
                        ob.Add(new IPParameter("帧高低位顺序", "MSB", new ObservableCollection<string> { "MSB", "LSB" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    case "I2C":
                        // ShowI2CConfig/I2CModeConfigSelectionChanged 按MASTER/SLAVE显示其余各行
                        ob.Add(new IPParameter("主从模式", "MASTER", new ObservableCollection<string> { "MASTER", "SLAVE" }));
                        // Rates are plain bit-per-second strings; 100000 is the default.
                        ob.Add(new IPParameter("工作速率", "100000", new ObservableCollection<string> { "100000", "400000", "1000000" }));
                        // These rows use the two-argument constructor: a text value with no choice
                        // list, which the label marks as hex digits. The three address rows are
                        // indices 2 to 4.
                        ob.Add(new IPParameter("从机地址0(0x)", "50"));
                        ob.Add(new IPParameter("从机地址1(0x)", "00"));
                        ob.Add(new IPParameter("从机地址2(0x)", "00"));
                        // The last three I2C rows, indices 5 to 7, are DISABLE/ENABLE switches
                        // that default to DISABLE.
                        ob.Add(new IPParameter("滤波配置", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("广播使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // The four timers share this case. They get six common rows (indices 0 to 5),
                    // then GTIM alone gets three more, then the interrupt row. The interrupt row
                    // therefore lands at index 9 for GTIM and at index 6 for each BTIM.
                    case "GTIM":
                    case "BTIM3":
                    case "BTIM4":
                    case "BTIM5":
                        // REPEAT is the default counting mode, the first of two.
                        ob.Add(new IPParameter("计数模式选择", "REPEAT", new ObservableCollection<string> { "REPEAT", "ONESHOT" }));
                        ob.Add(new IPParameter("工作模式选择", "TIMER", new ObservableCollection<string> { "TIMER", "COUNTER", "TRIG_START", "GATE" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV128" }));
                        ob.Add(new IPParameter("TOG输出使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("触发源选择", "ETR", new ObservableCollection<string> { "ETR", "ITR0", "ITR1", "ITR2" }));
                        ob.Add(new IPParameter("ETR极性选择", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        // The shared case tests the name again to insert the GTIM-only rows before
                        // the interrupt row.
                        if (ob.Name == "GTIM")
                        {
                            // Four filter choices, with NONE first.
                            ob.Add(new IPParameter("ETR滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                            ob.Add(new IPParameter("捕获比较配置选择", "COMPARE", new ObservableCollection<string> { "COMPARE", "CAPTURE" }));
                            // 引脚配置为GTIM-CHx后，通道名(如CH0)会加入此列表
                            ob.Add(new IPParameter("捕获比较通道选择", "", new ObservableCollection<string>()));
                        }
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // Seven rows. The clock source defaults to RCL, the first of four, and the
                    // initial trim step to STEP64, index 6 of eight.
                    case "CTRIM":
                        ob.Add(new IPParameter("工作模式选择", "TRIM", new ObservableCollection<string> { "TRIM", "TIMER" }));
                        ob.Add(new IPParameter("时钟来源选择", "RCL", new ObservableCollection<string> { "RCL", "RCH", "EXCLK", "ETR" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV128" }));
                        ob.Add(new IPParameter("校准模式选择", "ONESHOT", new ObservableCollection<string> { "ONESHOT", "REPEAT" }));
                        ob.Add(new IPParameter("TRIM初始步进选择", "STEP64", new ObservableCollection<string> { "STEP1", "STEP2", "STEP4", "STEP8", "STEP16", "STEP32", "STEP64", "STEP128" }));
                        ob.Add(new IPParameter("ETR滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // Six rows, each defaulting to its first choice; the counting mode starts on
                    // RELOAD16.
                    case "ATIM3TIMER":
                        ob.Add(new IPParameter("计数时钟选择", "PCLK", new ObservableCollection<string> { "PCLK", "ETR" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV256" }));
                        ob.Add(new IPParameter("计数模式选择", "RELOAD16", new ObservableCollection<string> { "RELOAD16", "FREE32" }));
                        ob.Add(new IPParameter("翻转输出使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("端口输出使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // Twelve rows at indices 0 to 11. Only the edge row (index 10) starts on
                    // something other than its first choice: RISE_FALL at index 1.
                    case "ATIM3PWC":
                        ob.Add(new IPParameter("计数时钟选择", "PCLK", new ObservableCollection<string> { "PCLK", "ETR" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV256" }));
                        ob.Add(new IPParameter("测量模式选择", "REPEAT", new ObservableCollection<string> { "REPEAT", "ONESHOT" }));
                        ob.Add(new IPParameter("触发输入源选择", "CH0A", new ObservableCollection<string> { "CH0A", "CH0B", "ETR" }));
                        ob.Add(new IPParameter("CH0A输入选择", "CH0A", new ObservableCollection<string> { "CH0A", "CH0A_XOR_CH1A_XOR_CH2A" }));
                        ob.Add(new IPParameter("CH0B输入选择", "CH0B", new ObservableCollection<string> { "CH0B", "CH0A" }));
                        ob.Add(new IPParameter("ETR相位选择", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        ob.Add(new IPParameter("ETR滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        ob.Add(new IPParameter("CH0A滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        ob.Add(new IPParameter("CH0B滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        ob.Add(new IPParameter("边沿选择", "RISE_FALL", new ObservableCollection<string> { "RISE_RISE", "RISE_FALL", "FALL_RISE", "FALL_FALL" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // The sawtooth and triangle capture modes share seven rows, indices 0 to 6.
                    case "ATIM3SAWCAP":
                    case "ATIM3TRICAP":
                        ob.Add(new IPParameter("计数时钟选择", "PCLK", new ObservableCollection<string> { "PCLK", "ETR" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV256" }));
                        ob.Add(new IPParameter("计数方向选择", "UP", new ObservableCollection<string> { "UP", "DOWN" }));
                        ob.Add(new IPParameter("捕获边沿选择", "RISE", new ObservableCollection<string> { "RISE", "FALL", "BOTH" }));
                        ob.Add(new IPParameter("捕获滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        ob.Add(new IPParameter("输入相位选择", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                    // The sawtooth and triangle compare modes share 26 rows: 18 counting and
                    // channel rows (0 to 17), then the brake rows from index 18, with the
                    // interrupt row last at 25.
                    case "ATIM3SAWCMP":
                    case "ATIM3TRICMP":
                        ob.Add(new IPParameter("计数时钟选择", "PCLK", new ObservableCollection<string> { "PCLK", "ETR" }));
                        ob.Add(new IPParameter("预分频选择", "DIV1", new ObservableCollection<string> { "DIV1", "DIV2", "DIV4", "DIV8", "DIV16", "DIV32", "DIV64", "DIV256" }));
                        ob.Add(new IPParameter("计数方向选择", "UP", new ObservableCollection<string> { "UP", "DOWN" }));
                        ob.Add(new IPParameter("PWM模式选择", "INDEPENDENT", new ObservableCollection<string> { "INDEPENDENT", "COMPLEMENTARY" }));
                        ob.Add(new IPParameter("双点比较选择", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("单次触发选择", "REPEAT", new ObservableCollection<string> { "REPEAT", "ONESHOT" }));
                        ob.Add(new IPParameter("更新源选择", "OVERFLOW", new ObservableCollection<string> { "OVERFLOW", "ALL" }));
                        ob.Add(new IPParameter("周期缓存使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        // Channel A compare control (index 8) defaults to PWM_MODE1, index 2 of
                        // four. Channel B at index 12 uses the same choices and default.
                        ob.Add(new IPParameter("通道A比较控制", "PWM_MODE1", new ObservableCollection<string> { "FORCE_LOW", "FORCE_HIGH", "PWM_MODE1", "PWM_MODE2" }));
                        ob.Add(new IPParameter("通道A输出极性", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        ob.Add(new IPParameter("通道A比较缓存", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("通道A比较中断", "NONE", new ObservableCollection<string> { "NONE", "RISE", "FALL", "BOTH" }));
                        ob.Add(new IPParameter("通道B比较控制", "PWM_MODE1", new ObservableCollection<string> { "FORCE_LOW", "FORCE_HIGH", "PWM_MODE1", "PWM_MODE2" }));
                        ob.Add(new IPParameter("通道B输出极性", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        ob.Add(new IPParameter("通道B比较缓存", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("通道B比较中断", "NONE", new ObservableCollection<string> { "NONE", "RISE", "FALL", "BOTH" }));
                        // The two repeat-count overflow rows are indices 16 and 17, just before
                        // the brake group.
                        ob.Add(new IPParameter("重复计数下溢出使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("重复计数上溢出使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        // 须排在"safety刹车使能"之前：ImportConfig 按名称包含关系取第一个匹配的参数
                        ob.Add(new IPParameter("刹车使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        // Index 19, directly after the plain brake row at 18.
                        ob.Add(new IPParameter("safety刹车使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        // The brake output levels add HIZ as a third choice; both channels start
                        // LOW.
                        ob.Add(new IPParameter("通道A输出刹车电平", "LOW", new ObservableCollection<string> { "LOW", "HIGH", "HIZ" }));
                        ob.Add(new IPParameter("通道B输出刹车电平", "LOW", new ObservableCollection<string> { "LOW", "HIGH", "HIZ" }));
                        ob.Add(new IPParameter("刹车输入极性选择", "NORMAL", new ObservableCollection<string> { "NORMAL", "INVERT" }));
                        ob.Add(new IPParameter("刹车滤波选择", "NONE", new ObservableCollection<string> { "NONE", "PCLK_DIV1_3", "PCLK_DIV4_3", "PCLK_DIV16_3" }));
                        // Dead time (index 24) is the last setting before the interrupt row.
                        ob.Add(new IPParameter("死区使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        ob.Add(new IPParameter("中断使能", "DISABLE", new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                        break;
                }
            }
        }
    }
}
