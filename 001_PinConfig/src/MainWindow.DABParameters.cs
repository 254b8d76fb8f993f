/*
 * Reads a saved XML configuration for an isolated DAB converter into a DAB object whose members
 * are strings, and derives further values from the raw entries. GetDABPara walks five groups in a
 * fixed order: spec parameters, hardware, MCU interface, control, and other settings. Each of the
 * first four groups is copied verbatim by matching element or attribute names, then converted in
 * its own try block. Later conversions read values written by earlier ones, such as PeriodDiv2 and
 * the rated currents, so the group order matters. GetHWProFlag is the helper the MCU group uses to
 * reduce a pin selection string to a flag name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns a DAB with no members set when selectedSchemeD does not hold the DAB label. In
        /// the DAB case the file must contain SpecParameters, HWIPConfig, MCUIPConfig, CtrlIPConfig
        /// and OtherConfig, because these lookups sit outside any try block and XElement.Element
        /// returns null for an absent element.
        /// </summary>
        private DAB GetDABPara(String path)
        {
            DAB dabpara = new DAB();
            //初始化xml
            XElement root = XElement.Load(path);
            if (root.Element("selectedSchemeD").Value == "隔离DC/DC: DAB")
            {
                //读取芯片配置参数
                IEnumerable<XNode> specNodes = root.Element("SpecParameters").Nodes();
                // The loop casts every child node to XElement, so SpecParameters must hold only
                // elements, since a comment or text node makes the cast throw. Each element's Name
                // attribute picks the member and its Rate attribute supplies the text. Names not
                // listed are ignored, and a repeated name keeps its last Rate.
                foreach (XElement specAttr in specNodes)
                {
                    switch (specAttr.Attribute("Name").Value)
                    {
                        case "原边电压Vpri/V":
                            dabpara.PriRatedVol = specAttr.Attribute("Rate").Value;
                            break;
                        case "副边电压Vsec/V":
                            dabpara.SecRatedVol = specAttr.Attribute("Rate").Value;
                            break;
                        case "额定功率Po/W":
                            dabpara.SysRatedPow = specAttr.Attribute("Rate").Value;
                            break;
                        case "开关频率f/KHz":
                            dabpara.SwitchFreq = specAttr.Attribute("Rate").Value;
                            break;
                    }
                }
                //参数换算
                try
                {
                    // Values are rewritten to one decimal first, so the currents below are
                    // computed from the rounded text. A failure on any line stops the rest of this
                    // block, leaving later members as read or unset, and the method carries on
                    // after logging.
                    dabpara.PriRatedVol = Convert.ToDouble(dabpara.PriRatedVol).ToString("F1");
                    dabpara.SecRatedVol = Convert.ToDouble(dabpara.SecRatedVol).ToString("F1");
                    dabpara.SysRatedPow = Convert.ToDouble(dabpara.SysRatedPow).ToString("F1");

                    // Rated current is power over voltage. For example, 1000 W at 400 V gives 2.50
                    // and at 48 V gives 20.83. A zero voltage gives an infinite double rather than
                    // an exception.
                    dabpara.PriRatedCur = (Convert.ToDouble(dabpara.SysRatedPow) / Convert.ToDouble(dabpara.PriRatedVol)).ToString("F2");
                    dabpara.SecRatedCur = (Convert.ToDouble(dabpara.SysRatedPow) / Convert.ToDouble(dabpara.SecRatedVol)).ToString("F2");

                    // Frequency is entered in kHz and kept in Hz from here on, so 100 becomes
                    // 100000.0, and SwitchPeriod becomes 1 / 100000 = 0.000010 at six decimals.
                    dabpara.SwitchFreq = (Convert.ToDouble(dabpara.SwitchFreq) * 1000).ToString("F1");
                    dabpara.SwitchPeriod = (1.0 / Convert.ToDouble(dabpara.SwitchFreq)).ToString("F6");
                    // Period and PeriodDiv2 divide fixed constants by the frequency in Hz and use
                    // default formatting, so a non-integer quotient keeps its fraction. At 100000
                    // Hz they are 76800 and 38400, and PeriodDiv2 is always half of Period.
                    // PeriodDiv2 later feeds the dead-time ratio in the MCU group.
                    dabpara.Period = (7680000000.0 / Convert.ToDouble(dabpara.SwitchFreq)).ToString();
                    dabpara.PeriodDiv2 = (3840000000.0 / Convert.ToDouble(dabpara.SwitchFreq)).ToString();
                }
                catch { LogInfo("规格参数输入有误！", Brushes.Red); }

                //读取硬件参数
                XElement HWIPConfigs = root.Element("HWIPConfig");
                // Unlike SpecParameters, this group and the ones after it store each value as an
                // attribute named after the parameter, and unmatched attribute names are skipped.
                foreach (XAttribute config in HWIPConfigs.Attributes())
                {
                    switch (config.Name.ToString())
                    {
                        case "电感L1":
                            dabpara.Lr = config.Value;
                            break;
                        case "变压器匝比":
                            dabpara.N = config.Value;
                            break;
                        case "原边电流采样电阻R1":
                            dabpara.ResPriSample = config.Value;
                            break;
                        case "副边电流采样电阻R2":
                            dabpara.ResSecSample = config.Value;
                            break;
                        case "原边电压采样系数gain":
                            dabpara.VPriGain = config.Value;
                            break;
                        case "原边电压采样偏置offset":
                            dabpara.VPriOffset = config.Value;
                            break;
                        case "副边电压采样系数gain":
                            dabpara.VSecGain = config.Value;
                            break;
                        case "副边电压采样偏置offset":
                            dabpara.VSecOffset = config.Value;
                            break;
                        case "原边电流采样系数gain":
                            dabpara.IPriGain = config.Value;
                            break;
                        case "原边电流采样偏置offset":
                            dabpara.IPriOffset = config.Value;
                            break;
                        case "副边电流采样系数gain":
                            dabpara.ISecGain = config.Value;
                            break;
                        case "副边电流采样偏置offset":
                            dabpara.ISecOffset = config.Value;
                            break;
                    }
                }
                //参数换算
                try
                {
                    // Lr is divided by 1000000 and shown to six decimals, so an entry of 50
                    // becomes 0.000050.
                    dabpara.Lr = (Convert.ToDouble(dabpara.Lr) / 1000000).ToString("F6");
                    dabpara.N = Convert.ToDouble(dabpara.N).ToString("F1");
                    // NDiv uses N after its one-decimal rounding: an entry of 1.26 becomes 1.3,
                    // and NDiv is 1 / 1.3 = 0.769.
                    dabpara.NDiv = (1.0 / Convert.ToDouble(dabpara.N)).ToString("F3");
                }
                catch { LogInfo("硬件参数输入有误！", Brushes.Red); }

                //读取MCU接口匹配参数
                XElement MCUIPConfigs = root.Element("MCUIPConfig");
                // Most MCU values are pipe-separated strings whose parts are split apart in the
                // conversion step below.
                foreach (XAttribute config in MCUIPConfigs.Attributes())
                {
                    switch (config.Name.ToString())
                    {
                        case "Vpri_LSB":
                            dabpara.PriVLSB = config.Value;
                            break;
                        case "Vsec_LSB":
                            dabpara.SecVLSB = config.Value;
                            break;
                        case "Ipri_LSB":
                            dabpara.PriCLSB = config.Value;
                            break;
                        case "Isec_LSB":
                            dabpara.SecCLSB = config.Value;
                            break;
                        case "桥臂1":
                            dabpara.Bridge1 = config.Value;
                            break;
                        case "桥臂2":
                            dabpara.Bridge2 = config.Value;
                            break;
                        case "桥臂3":
                            dabpara.Bridge3 = config.Value;
                            break;
                        case "桥臂4":
                            dabpara.Bridge4 = config.Value;
                            break;
                        case "RESONANT_OCP_HW":
                            dabpara.ResonantOCP = config.Value;
                            break;
                        case "PRIMARY_OCPP_HW":
                            dabpara.PriOCPP = config.Value;
                            break;
                        case "PRIMARY_OCPN_HW":
                            dabpara.PriOCPN = config.Value;
                            break;
                        case "SECONDARY_OCPP_HW":
                            dabpara.SecOCPP = config.Value;
                            break;
                        case "SECONDARY_OCPN_HW":
                            dabpara.SecOCPN = config.Value;
                            break;
                        case "死区":
                            dabpara.DeadTimeLsb = config.Value;
                            break;
                        case "间歇模式周期值":
                            dabpara.BMPeriod = config.Value;
                            break;
                        case "绿灯-运行-PC11":
                            dabpara.LEDRun = config.Value;
                            break;
                        case "红灯-故障-PA12":
                            dabpara.LEDFault = config.Value;
                            break;
                        case "功率流动方向-PB3":
                            dabpara.PWRDirCmdInput = config.Value;
                            break;
                    }
                }
                //参数换算
                try
                {
                    // Each ADC entry is read as port|x-yy…. The part before '|' is the port, and
                    // the part after it is split on '-'. The result joins the first piece, "->DR"
                    // and the second piece with its first two characters dropped, so P|A-BC7 gives
                    // port P and result A->DR7. A value without '|' or '-', or with a second piece
                    // shorter than two characters, throws and ends the block.
                    dabpara.PriVADCPort = dabpara.PriVLSB.Split('|')[0];
                    string[] priVADCResult = dabpara.PriVLSB.Split('|')[1].Split('-');
                    dabpara.PriVADCResult = priVADCResult[0] + "->DR" + priVADCResult[1].Substring(2);
                    dabpara.SecVADCPort = dabpara.SecVLSB.Split('|')[0];
                    string[] SecVADCResult = dabpara.SecVLSB.Split('|')[1].Split('-');
                    dabpara.SecVADCResult = SecVADCResult[0] + "->DR" + SecVADCResult[1].Substring(2);
                    dabpara.PriCADCPort = dabpara.PriCLSB.Split('|')[0];
                    string[] priCADCResult = dabpara.PriCLSB.Split('|')[1].Split('-');
                    dabpara.PriCADCResult = priCADCResult[0] + "->DR" + priCADCResult[1].Substring(2);
                    dabpara.SecCADCPort = dabpara.SecCLSB.Split('|')[0];
                    string[] SecCADCResult = dabpara.SecCLSB.Split('|')[1].Split('-');
                    dabpara.SecCADCResult = SecCADCResult[0] + "->DR" + SecCADCResult[1].Substring(2);

                    // Bridge entries are name|swap, and only the first two parts are used.
                    dabpara.Bridge1Name = dabpara.Bridge1.Split('|')[0];
                    dabpara.Bridge1Swap = dabpara.Bridge1.Split('|')[1];
                    dabpara.Bridge2Name = dabpara.Bridge2.Split('|')[0];
                    dabpara.Bridge2Swap = dabpara.Bridge2.Split('|')[1];
                    dabpara.Bridge3Name = dabpara.Bridge3.Split('|')[0];
                    dabpara.Bridge3Swap = dabpara.Bridge3.Split('|')[1];
                    dabpara.Bridge4Name = dabpara.Bridge4.Split('|')[0];
                    dabpara.Bridge4Swap = dabpara.Bridge4.Split('|')[1];

                    // Each protection pin is reduced by GetHWProFlag to the text after its last
                    // '-', with IN replaced by PORT.
                    dabpara.ResonantOCP = GetHWProFlag(dabpara.ResonantOCP);
                    dabpara.PriOCPP = GetHWProFlag(dabpara.PriOCPP);
                    dabpara.PriOCPN = GetHWProFlag(dabpara.PriOCPN);
                    dabpara.SecOCPP = GetHWProFlag(dabpara.SecOCPP);
                    dabpara.SecOCPN = GetHWProFlag(dabpara.SecOCPN);

                    // DeadTimeLsb and BMPeriod are hexadecimal in their first part and are stored
                    // as decimal text, so 1F|… becomes 31.
                    dabpara.DeadTimeLsb = Convert.ToUInt32(dabpara.DeadTimeLsb.Split('|')[0],16).ToString();
                    dabpara.DeadTimeCompen = (Convert.ToDouble(dabpara.DeadTimeLsb) / Convert.ToDouble(dabpara.PeriodDiv2)).ToString("F2");
                    dabpara.BMPeriod = Convert.ToUInt32(dabpara.BMPeriod.Split('|')[0], 16).ToString();
                    // Only the pin name before '|' is kept for the LED and direction-input
                    // entries.
                    dabpara.LEDRun = dabpara.LEDRun.Split('|')[0];
                    dabpara.LEDFault = dabpara.LEDFault.Split('|')[0];
                    dabpara.PWRDirCmdInput = dabpara.PWRDirCmdInput.Split('|')[0];
                }
                catch { LogInfo("MCU接口匹配输入有误！", Brushes.Red); }


                //读取控制参数
                XElement CtrlIPConfigs = root.Element("CtrlIPConfig");
                // Control values stay raw text until the conversions below, which read them in a
                // fixed order.
                foreach (XAttribute config in CtrlIPConfigs.Attributes())
                {
                    switch (config.Name.ToString())
                    {
                        case "原边电压滤波器截止频率":
                            dabpara.PriVFilCutoffF = config.Value;
                            break;
                        case "原边电流滤波器截止频率":
                            dabpara.PriCFilCutoffF = config.Value;
                            break;
                        case "副边电压滤波器截止频率":
                            dabpara.SecVFilCutoffF = config.Value;
                            break;
                        case "副边电流滤波器截止频率":
                            dabpara.SecCFilCutoffF = config.Value;
                            break;
                        case "正向运行副边电压软启斜率":
                            dabpara.SecVRampStep = config.Value;
                            break;
                        case "反向运行原边电压软启斜率":
                            dabpara.PriVRampStep = config.Value;
                            break;
                        case "正向运行电流环路k1":
                            dabpara.PosCLoopRatio = config.Value;
                            break;
                        case "反向运行电流环路k2":
                            dabpara.NegCLoopRatio = config.Value;
                            break;
                        case "正向运行P参数":
                            dabpara.PosVLoopKP = config.Value;
                            break;
                        case "正向运行I参数":
                            dabpara.PosVLoopKI = config.Value;
                            break;
                        case "反向运行P参数":
                            dabpara.NegVLoopKP = config.Value;
                            break;
                        case "反向运行I参数":
                            dabpara.NegVLoopKI = config.Value;
                            break;
                        case "控制中断频率":
                            dabpara.CtrlFreq = config.Value;
                            break;
                        case "正向运行进入间歇模式环路输出阈值":
                            dabpara.PrefPosThresh = config.Value;
                            break;
                        case "反向运行进入间歇模式环路输出阈值":
                            dabpara.PrefNegThresh = config.Value;
                            break;
                        case "恒流模式下参考电流比例":
                            dabpara.CCRatio = config.Value;
                            break;
                        case "副边软件OVP标幺保护点":
                            dabpara.SecVMaxProRatio = config.Value;
                            break;
                        case "副边软件UVP标幺保护点":
                            dabpara.SecVMinProRatio = config.Value;
                            break;
                        case "副边软件OVP标幺保护恢复点":
                            dabpara.SecVMaxRecRatio = config.Value;
                            break;
                        case "副边软件UVP标幺保护恢复点":
                            dabpara.SecVMinRecRatio = config.Value;
                            break;
                        case "原边软件OVP标幺保护点":
                            dabpara.PriVMaxProRatio = config.Value;
                            break;
                        case "原边软件UVP标幺保护点":
                            dabpara.PriVMinProRatio = config.Value;
                            break;
                        case "原边软件OVP标幺保护恢复点":
                            dabpara.PriVMaxRecRatio = config.Value;
                            break;
                        case "原边软件UVP标幺保护恢复点":
                            dabpara.PriVMinRecRatio = config.Value;
                            break;
                        case "副边软件OCP标幺保护点":
                            dabpara.SecCMaxProRatio = config.Value;
                            break;
                        case "副边软件OCP标幺保护恢复点":
                            dabpara.SecCMaxRecRatio = config.Value;
                            break;
                        case "原边软件OCP标幺保护点":
                            dabpara.PriCMaxProRatio = config.Value;
                            break;
                        case "原边软件OCP标幺保护恢复点":
                            dabpara.PriCMaxRecRatio = config.Value;
                            break;
                        case "正向运行时原边电压允许启动的阈值":
                            dabpara.VinStartThresh = config.Value;
                            break;
                        case "反向运行时原边电压允许启动的阈值":
                            dabpara.VoutStartThresh = config.Value;
                            break;
                    }
                }
                //参数换算
                try
                {
                    // The filter cutoffs and control frequency are rounded to one decimal before
                    // use, so each coefficient below is computed from the rounded text.
                    dabpara.PriVFilCutoffF = Convert.ToDouble(dabpara.PriVFilCutoffF).ToString("F1");
                    dabpara.CtrlFreq = Convert.ToDouble(dabpara.CtrlFreq).ToString("F1");
                    // CtrlTS is the control period in seconds, for example 1 / 20000 = 0.000050 at
                    // six decimals, and V_Temp holds the same value unrounded for the filter
                    // formulas.
                    dabpara.CtrlTS = (1.0 / Convert.ToDouble(dabpara.CtrlFreq)).ToString("F6");
                    double V_Temp = 1.0 / Convert.ToDouble(dabpara.CtrlFreq);
                    // The ticks of the control period that fit in 1 ms, minus one. It uses the
                    // unrounded CtrlFreq. For example, 20000 Hz gives 0.001 * 20000 - 1 = 19.
                    dabpara.Timer1MsPrd = (0.001 * Convert.ToDouble(dabpara.CtrlFreq) - 1).ToString();
                    // Each K is the smoothing factor of a first-order low-pass filter, Ts / (Ts +
                    // 1 / (2π fc)), which lies between 0 and 1 for positive inputs. With Ts =
                    // 0.00005 s and fc = 1000 Hz, 1 / (2π·1000) ≈ 0.000159155, so K ≈ 0.00005 /
                    // 0.000209155 ≈ 0.239057. A higher cutoff pushes K toward 1.
                    dabpara.PriVK = (V_Temp / (V_Temp + (1 / (2 * Math.PI * Convert.ToDouble(dabpara.PriVFilCutoffF))))).ToString("F12");

                    dabpara.PriCFilCutoffF = Convert.ToDouble(dabpara.PriCFilCutoffF).ToString("F1");
                    // The primary current, secondary voltage and secondary current coefficients
                    // use the same formula and the same V_Temp, each with its own cutoff.
                    dabpara.PriCK = (V_Temp / (V_Temp + (1 / (2 * Math.PI * Convert.ToDouble(dabpara.PriCFilCutoffF))))).ToString("F12");

                    dabpara.SecVFilCutoffF = Convert.ToDouble(dabpara.SecVFilCutoffF).ToString("F1");
                    dabpara.SecVK = (V_Temp / (V_Temp + (1 / (2 * Math.PI * Convert.ToDouble(dabpara.SecVFilCutoffF))))).ToString("F12");

                    dabpara.SecCFilCutoffF = Convert.ToDouble(dabpara.SecCFilCutoffF).ToString("F1");
                    dabpara.SecCK = (V_Temp / (V_Temp + (1 / (2 * Math.PI * Convert.ToDouble(dabpara.SecCFilCutoffF))))).ToString("F12");

                    // The thresholds are inverted and kept to one decimal, so 0.2 gives 5.0 while
                    // 0.3 gives 3.3, dropping the rest of the repeating fraction.
                    dabpara.PrefPosThreshDiv = (1 / Convert.ToDouble(dabpara.PrefPosThresh)).ToString("F1");
                    dabpara.PrefNegThreshDiv = (1 / Convert.ToDouble(dabpara.PrefNegThresh)).ToString("F1");

                    // The rated currents used here are the two-decimal strings from the spec
                    // group. With CCRatio 1.1 and a secondary current of 2.50, ISecMax is 2.750.
                    // CalPower is the power above rating, (1.1 − 1.0) × 1000 W = 100.000.
                    double V_CC = Convert.ToDouble(dabpara.CCRatio);
                    dabpara.ISecMax = (V_CC * Convert.ToDouble(dabpara.SecRatedCur)).ToString("F3");
                    dabpara.IPriMax = (V_CC * Convert.ToDouble(dabpara.PriRatedCur)).ToString("F3");
                    dabpara.CalPower = ((V_CC - 1.0) * Convert.ToDouble(dabpara.SysRatedPow)).ToString("F3");

                    // Each protection and recovery threshold is the rated value times its per-unit
                    // ratio, to three decimals; 400.0 V with an OVP ratio of 1.1 gives 440.000.
                    double V_SecRatedVol = Convert.ToDouble(dabpara.SecRatedVol);
                    dabpara.SecVMaxProThresh = (V_SecRatedVol * Convert.ToDouble(dabpara.SecVMaxProRatio)).ToString("F3");
                    dabpara.SecVMinProThresh = (V_SecRatedVol * Convert.ToDouble(dabpara.SecVMinProRatio)).ToString("F3");
                    dabpara.SecVMaxRecThresh = (V_SecRatedVol * Convert.ToDouble(dabpara.SecVMaxRecRatio)).ToString("F3");
                    dabpara.SecVMinRecThresh = (V_SecRatedVol * Convert.ToDouble(dabpara.SecVMinRecRatio)).ToString("F3");

                    double V_PriRatedVol = Convert.ToDouble(dabpara.PriRatedVol);
                    dabpara.PriVMaxProThresh = (V_PriRatedVol * Convert.ToDouble(dabpara.PriVMaxProRatio)).ToString("F3");
                    dabpara.PriVMinProThresh = (V_PriRatedVol * Convert.ToDouble(dabpara.PriVMinProRatio)).ToString("F3");
                    dabpara.PriVMaxRecThresh = (V_PriRatedVol * Convert.ToDouble(dabpara.PriVMaxRecRatio)).ToString("F3");
                    dabpara.PriVMinRecThresh = (V_PriRatedVol * Convert.ToDouble(dabpara.PriVMinRecRatio)).ToString("F3");

                    // Current thresholds scale the rated currents computed in the spec group, so
                    // they depend on that block having set them.
                    double V_SecRatedCur = Convert.ToDouble(dabpara.SecRatedCur);
                    dabpara.SecCMaxProThresh = (V_SecRatedCur * Convert.ToDouble(dabpara.SecCMaxProRatio)).ToString("F3");
                    dabpara.SecCMaxRecThresh = (V_SecRatedCur * Convert.ToDouble(dabpara.SecCMaxRecRatio)).ToString("F3");

                    double V_PriRatedCur = Convert.ToDouble(dabpara.PriRatedCur);
                    dabpara.PriCMaxProThresh = (V_PriRatedCur * Convert.ToDouble(dabpara.PriCMaxProRatio)).ToString("F3");
                    dabpara.PriCMaxRecThresh = (V_PriRatedCur * Convert.ToDouble(dabpara.PriCMaxRecRatio)).ToString("F3");

                    // Start thresholds are only reformatted to one decimal, not scaled.
                    dabpara.VinStartThresh = Convert.ToDouble(dabpara.VinStartThresh).ToString("F1");
                    dabpara.VoutStartThresh = Convert.ToDouble(dabpara.VoutStartThresh).ToString("F1");
                }
                catch { LogInfo("控制参数匹配输入有误！", Brushes.Red); }

                //读取其他配置
                XElement OtherConfigs = root.Element("OtherConfig");
                // This group is not inside a try block, so a value here without the expected '|'
                // parts throws IndexOutOfRangeException out of GetDABPara instead of being logged.
                foreach (XAttribute config in OtherConfigs.Attributes())
                {
                    switch (config.Name.ToString())
                    {
                        case "测试程序选择":
                            dabpara.DebugType = config.Value.Split('|')[0];
                            break;
                        case "发波中断数选择":
                            // The pulse-count entry carries two values: the part before '|' is
                            // PulseNumLimit and the part after is TestTimeThreshHold.
                            dabpara.PulseNumLimit = config.Value.Split('|')[0];
                            dabpara.TestTimeThreshHold = config.Value.Split('|')[1];
                            break;
                        case "中断源选择":
                            // The interrupt source keeps the part after '|' and appends _Handler,
                            // so x|TIM1 becomes TIM1_Handler.
                            dabpara.IntSrc = config.Value.Split('|')[1] + "_Handler";
                            break;
                    }
                }
                // The three test program labels map to 0, 1 and 2. Any other label stays as read,
                // and DebugType stays null when no test program attribute exists.
                switch (dabpara.DebugType)
                {
                    case "驱动测试程序":
                        dabpara.DebugType = "0";
                        break;
                    case "开环测试程序":
                        dabpara.DebugType = "1";
                        break;
                    case "闭环测试程序":
                        dabpara.DebugType = "2";
                        break;
                }
            }
            return dabpara;
        }
        /// <summary>
        /// Takes the part before '|', keeps the text after its last '-', and replaces every IN with
        /// PORT, so A-GPIO_IN3|x yields GPIO_PORT3. Without a '-', LastIndexOf returns -1 and the
        /// whole first part is kept.
        /// </summary>
        public string GetHWProFlag(string hwPro)
        {
            string flag = string.Empty;
            flag = hwPro.Split('|')[0];
            flag = flag.Substring(flag.LastIndexOf("-") + 1).Replace("IN", "PORT");
            return flag;
        }
    }
}
