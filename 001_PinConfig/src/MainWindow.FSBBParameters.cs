/*
 * Reads a saved schematic XML file and fills an FSBB object with the parameters of the four-switch
 * buck/boost scheme. The root element's selectedSchemeD text selects the work: any other scheme
 * skips every step and returns the freshly constructed FSBB. For the matching scheme, data flows
 * through five sections in a fixed order. SpecParameters child elements are matched on their Name
 * attribute, then HWIPConfig, MCUIPConfig, CtrlIPConfig and OtherConfig are read attribute by
 * attribute. Each stage is followed by string conversions that rely on the values already read.
 * Conversion errors in the spec and MCU stages are reported through LogInfo in red and do not stop
 * the method.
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
        /// 读原理图参数
        /// </summary>
        /// <param name="path">路径</param>
        /// <returns>返回FSBB参数信息</returns>
        private FSBB GetFSBBPara(string path)
        {
            // Created before the scheme check so that an unmatched scheme still returns an object
            // rather than null.
            FSBB para = new FSBB();
            // Loads the whole file at once; a missing file or malformed XML throws out of this
            // method, since no try block covers it.
            XElement root = XElement.Load(path);
            // The root must contain a selectedSchemeD element, because .Value is read directly on
            // the lookup result.
            string type = root.Element("selectedSchemeD").Value;
            //如果是四开关buck/boost
            if (type == "非隔离DC/DC: 四开关buck/boost")
            {
                //读取规格参数定义
                IEnumerable<XNode> nodeSpecP = root.Element("SpecParameters").Nodes();
                // The foreach casts every child node to XElement, so SpecParameters must hold only
                // element children; a comment or text node there would throw an
                // InvalidCastException.
                foreach (XElement item in nodeSpecP)
                {
                    // Every spec element needs a Name attribute. The checks are independent ifs
                    // rather than else-ifs, so a name that appears twice leaves the values of its
                    // last occurrence.
                    if (item.Attribute("Name").Value == "正向输入电压Vpri/V")
                    {//电压单位v，电流单位A，
                        // Raw attribute strings are stored here and only normalised in the try
                        // block further down.
                        para.PriRatedVol = item.Attribute("Rate").Value;
                        para.PriMaxVol = item.Attribute("Max").Value;
                        para.PriMinVol = item.Attribute("Min").Value;
                    }
                    if (item.Attribute("Name").Value == "反向输入电压Vsec/V")
                    {
                        para.SecRatedVol = item.Attribute("Rate").Value;
                        para.SecMaxVol = item.Attribute("Max").Value;
                        para.SecMinVol = item.Attribute("Min").Value;
                    }
                    // Rated power is taken from the Max attribute, not from Rate as for the other
                    // entries.
                    if (item.Attribute("Name").Value == "额定功率Po/W")
                        para.SysRatedPow = item.Attribute("Max").Value;

                    // Frequencies are read in kHz here and multiplied up to Hz further down.
                    if (item.Attribute("Name").Value == "开关频率f/KHz")
                    {
                        para.SwitchRatedFreq = item.Attribute("Rate").Value;
                        para.SwitchMinFreq = item.Attribute("Min").Value;
                        para.SwitchMaxFreq = item.Attribute("Max").Value;
                    }
                    // The inductance is read in µH here and scaled to henries further down.
                    if (item.Attribute("Name").Value == "电感值/uH")
                        para.Lr = item.Attribute("Rate").Value;
                    
                    // The soft-switching current is stored as read and is not converted in the
                    // block below.
                    if (item.Attribute("Name").Value == "软开关电流/A")
                        para.ZVS = item.Attribute("Rate").Value;

                }

                //计算规格参数中的电流
                try
                {
                    //电压电流处理
                    para.PriRatedVol = Convert.ToDouble(para.PriRatedVol).ToString("F1");
                    para.PriMaxVol = Convert.ToDouble(para.PriMaxVol).ToString("F1");
                    para.PriMinVol = Convert.ToDouble(para.PriMinVol).ToString("F1");

                    // The reverse-side voltages get the same one-decimal normalisation as the
                    // forward side.
                    para.SecRatedVol = Convert.ToDouble(para.SecRatedVol).ToString("F1");
                    para.SecMaxVol = Convert.ToDouble(para.SecMaxVol).ToString("F1");
                    para.SecMinVol = Convert.ToDouble(para.SecMinVol).ToString("F1");

                    //电源额定功率、电流
                    para.SysRatedPow = Convert.ToDouble(para.SysRatedPow).ToString("F1");
                    // Each side's rated current is power divided by rated voltage, capped at 10
                    // and shown with one decimal: 200 W over 48.0 V gives 4.17, written "4.2",
                    // while 500 W over 48.0 V gives 10.4 and is capped to "10.0". The rounded
                    // strings written just above are what get divided, so these lines must stay
                    // after them. A voltage of 0.0 gives infinity, which the cap turns into
                    // "10.0".
                    para.PriRatedCur = Math.Min(Convert.ToDouble(para.SysRatedPow) / Convert.ToDouble(para.PriRatedVol), 10).ToString("F1");
                    para.SecRatedCur = Math.Min(Convert.ToDouble(para.SysRatedPow) / Convert.ToDouble(para.SecRatedVol), 10).ToString("F1");

                    // Converts kHz to Hz with default formatting, for example "100" becomes
                    // "100000".
                    para.SwitchRatedFreq = (Convert.ToDouble(para.SwitchRatedFreq) * 1000).ToString();
                    para.SwitchMinFreq = (Convert.ToDouble(para.SwitchMinFreq) * 1000).ToString();
                    para.SwitchMaxFreq = (Convert.ToDouble(para.SwitchMaxFreq) * 1000).ToString();
                    // Converts µH to H with eight decimals, for example 47 becomes 0.000047 and is
                    // written "0.00004700".
                    para.Lr = (Convert.ToDouble(para.Lr) / 1000000).ToString("F8");
                }
                catch
                {
                    // The try block ends at the first bad value. Fields converted before it keep
                    // their new form, and the ones after it keep their raw strings, so later users
                    // can see a mix.
                    LogInfo("规格参数输入有误！", Brushes.Red);
                }


                //处理原理图的HW接口配置
                XElement nodeHW_IP = root.Element("HWIPConfig");
                // HWIPConfig must exist. Its attribute names are matched exactly, any unmatched
                // attribute is ignored, and the values are stored without conversion.
                foreach (XAttribute item in nodeHW_IP.Attributes())
                {
                    // XName.ToString gives the bare local name only when the attribute has no
                    // namespace; a namespaced name would be rendered with braces and match no
                    // case.
                    string str = item.Name.ToString();
                    switch (str)
                    {
                        case "正向电压采样系数gain":
                            para.VPriGain = item.Value;
                            break;

                        case "正向电压采样偏置offset":
                            para.VPriOffset = item.Value;
                            break;

                        case "反向电压采样系数gain":
                            para.VSecGain = item.Value;
                            break;

                        case "反向电压采样偏置offset":
                            para.VSecOffset = item.Value;
                            break;

                        case "正向电流采样系数gain":
                            para.IPriGain = item.Value;
                            break;
                        case "正向电流采样偏置offset":
                            para.IPriOffset = item.Value;
                            break;

                        case "反向电流采样系数gain":
                            para.ISecGain = item.Value;
                            break;
                        case "反向电流采样偏置offset":
                            para.ISecOffset = item.Value;
                            break;

                    }
                }


                //处理原理图的MCU接口配置
                XElement nodeMCU_IP = root.Element("MCUIPConfig");
                // MCUIPConfig values are pipe-delimited strings that are stored raw here and split
                // apart in the next try block.
                foreach (XAttribute item in nodeMCU_IP.Attributes())
                {
                    string str = item.Name.ToString();
                    switch (str)
                    {
                        case "Vpri_LSB":
                            para.VPri = item.Value;
                            break;

                        case "Vsec_LSB":
                            para.VSec = item.Value;
                            break;

                        case "Ipri_LSB":
                            para.IPri = item.Value;
                            break;

                        case "Isec_LSB":
                            para.ISec = item.Value;
                            break;

                        case "Zcd_Buck":
                            para.ZCDBuck = item.Value;
                            break;

                        case "Zcd_Boost":
                            para.ZCDBoost = item.Value;
                            break;

                        case "Buck桥臂":
                            para.BuckBridge = item.Value;
                            break;

                        case "Boost桥臂":
                            para.BoostBridge = item.Value;
                            break;

                        case "PWM2DAC桥臂":
                            para.PWM2DACBridge = item.Value;
                            break;

                        case "BUCK_ZCD_CLR_EEVT":
                            para.BuckClrEEVT = item.Value;
                            break;

                        case "BUCK_ZCD_AQ_EEVT":
                            para.BuckAqEEVT = item.Value;
                            break;
                        case "BOOST_ZCD_CLR_EEVT":
                            para.BoostClrEEVT = item.Value;
                            break;

                        case "BOOST_ZCD_AQ_EEVT":
                            para.BoostAqEEVT = item.Value;
                            break;

                        case "BuckUP死区":
                            para.BuckUpD = item.Value;
                            break;

                        case "BuckDOWN死区":
                            para.BuckDownD = item.Value;
                            break;

                        case "BoostUP死区":
                            para.BoostUpD = item.Value;
                            break;

                        case "BoostDOWN死区":
                            para.BoostDownD = item.Value;
                            break;

                        case "BOOST_IL_OCP":
                            para.BoostOCP = item.Value;
                            break;
                        case "BUCK_IL_OCP":
                            para.BuckOCP = item.Value;
                            break;
                        case "IN_OUT_OCP":
                            para.InOutOCP = item.Value;
                            break;
                    }
                }


                //处理MCU接口配置结果
                try
                {
                    //MCU接口
                    string temp1;
                    // Expects the value to have a '|' followed by two '-'-separated parts. The
                    // result is the first part, then "->DR", then the second part from its third
                    // character on. For example "x|P1-AB5" yields "P1->DR5". A missing attribute
                    // leaves the field unset, and the split then throws into the catch below, as
                    // does a value without '|' or '-'.
                    temp1 = para.VPri.Split('|')[1];
                    para.VPriResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);

                    temp1 = para.VSec.Split('|')[1];
                    para.VSecResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);

                    temp1 = para.IPri.Split('|')[1];
                    para.IPriResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);

                    temp1 = para.ISec.Split('|')[1];
                    para.ISecResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);


                    // The zero-crossing inputs are reformatted with the same "->DR" rule as the
                    // sampling channels above.
                    temp1 = para.ZCDBuck.Split('|')[1];
                    para.ZCDBuckResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);


                    temp1 = para.ZCDBoost.Split('|')[1];
                    para.ZCDBoostResult = temp1.Split('-')[0] + "->DR" + temp1.Split('-')[1].Substring(2);

                    // A bridge name is the text before the first '|'; a value without '|' is kept
                    // whole.
                    para.BuckBridgeName = para.BuckBridge.Split('|')[0];
                    para.BoostBridgeName = para.BoostBridge.Split('|')[0];
                    para.PWM2DACBridgeName = para.PWM2DACBridge.Split('|')[0];

                    // The event fields are overwritten in place with their prefix, so the text
                    // after '|' is no longer available afterwards.
                    para.BuckClrEEVT = para.BuckClrEEVT.Split('|')[0];
                    para.BuckAqEEVT = para.BuckAqEEVT.Split('|')[0];
                    para.BoostClrEEVT = para.BoostClrEEVT.Split('|')[0];
                    para.BoostAqEEVT = para.BoostAqEEVT.Split('|')[0];

                    para.BuckUpD = para.BuckUpD.Split('|')[0];
                    para.BuckDownD = para.BuckDownD.Split('|')[0];
                    para.BoostUpD = para.BoostUpD.Split('|')[0];
                    para.BoostDownD = para.BoostDownD.Split('|')[0];
                    // The dead-time prefixes cut on the lines above are parsed as hexadecimal and
                    // stored as decimal text, for example "1F" becomes "31". These lines must run
                    // after the prefix cuts, because a '|' in the string would fail the hex parse.
                    para.BuckUpD = Convert.ToUInt32(para.BuckUpD, 16).ToString();
                    para.BuckDownD = Convert.ToUInt32(para.BuckDownD, 16).ToString();
                    para.BoostUpD = Convert.ToUInt32(para.BoostUpD, 16).ToString();
                    para.BoostDownD = Convert.ToUInt32(para.BoostDownD, 16).ToString();

                    // If the value mentions "EMB-CMP", the comparator name is the second
                    // '-'-separated part of the text before '|', so "EMB-CMP2|x" gives "CMP2". Any
                    // other value falls back to a fixed default per protection: CMP2 for boost,
                    // CMP1 for buck and CMP3 for input/output.
                    para.BoostOCP = para.BoostOCP.Contains("EMB-CMP") ? para.BoostOCP.Split('|')[0].Split('-')[1] : "CMP2";
                    para.BuckOCP = para.BuckOCP.Contains("EMB-CMP") ? para.BuckOCP.Split('|')[0].Split('-')[1] : "CMP1";
                    para.InOutOCP = para.InOutOCP.Contains("EMB-CMP") ? para.InOutOCP.Split('|')[0].Split('-')[1] : "CMP3";

                }
                catch
                {
                    // The catch behaves as in the spec stage: fields handled before the failure
                    // keep their results, and the rest stay raw.
                    LogInfo("MCU接口匹配输入有误！", Brushes.Red);
                }




                //处理原理图的 控制参数配置
                XElement nodeCtrl_IP = root.Element("CtrlIPConfig");
                // Control parameters from CtrlIPConfig are copied verbatim as strings; none of
                // them is parsed or range-checked here.
                foreach (XAttribute item in nodeCtrl_IP.Attributes())
                {
                    string str = item.Name.ToString();
                    switch (str)
                    {

                        case "原边电压滤波器截止频率":
                            para.VinVFilCutoffF = item.Value;
                            break;

                        case "原边电流滤波器截止频率":
                            para.VinCFilCutoffF = item.Value;
                            break;

                        case "副边电压滤波器截止频率":
                            para.VoutVFilCutoffF = item.Value;
                            break;

                        case "副边电流滤波器截止频率":
                            para.VoutCFilCutoffF = item.Value;
                            break;

                        // The soft-start slopes go to the output-voltage ramp for forward
                        // operation and to the input-voltage ramp for reverse operation.
                        case "正向运行副边电压软启斜率":
                            para.VoutVRampStep = item.Value;
                            break;

                        case "反向运行原边电压软启斜率":
                            para.VinVRampStep = item.Value;
                            break;

                        case "正向运行电流环路k1":
                            para.CtrlK1 = item.Value;
                            break;

                        case "反向运行电流环路k2":
                            para.CtrlK2 = item.Value;
                            break;

                        // The BUCK-mode A/B coefficients go into the CtrlVL* fields, and the
                        // BOOST-mode ones further down go into CtrlCL*.
                        case "BUCK模式参数A1":
                            para.CtrlVLA1 = item.Value;
                            break;
                        case "BUCK模式参数A2":
                            para.CtrlVLA2 = item.Value;
                            break;

                        case "BUCK模式参数B0":
                            para.CtrlVLB0 = item.Value;
                            break;

                        case "BUCK模式参数B1":
                            para.CtrlVLB1 = item.Value;
                            break;

                        case "BUCK模式参数B2":
                            para.CtrlVLB2 = item.Value;
                            break;

                        case "BOOST模式参数A1":
                            para.CtrlCLA1 = item.Value;
                            break;
                        case "BOOST模式参数A2":
                            para.CtrlCLA2 = item.Value;
                            break;
                        case "BOOST模式参数B0":
                            para.CtrlCLB0 = item.Value;
                            break;
                        case "BOOST模式参数B1":
                            para.CtrlCLB1 = item.Value;
                            break;
                        case "BOOST模式参数B2":
                            para.CtrlCLB2 = item.Value;
                            break;

                        // The MPPT step, rate, initialisation and PI limit values are each stored
                        // as their own raw string.
                        case "MPPT最大STEP":
                            para.MPPTStepMax = item.Value;
                            break;

                        case "MPPT最小STEP":
                            para.MPPTStepMin = item.Value;
                            break;

                        case "MPPT稳态STEP":
                            para.MPPTStepSteady = item.Value;
                            break;

                        case "MPPT上升速率":
                            para.MPPTStepInRatio = item.Value;
                            break;

                        case "MPPT下降速率":
                            para.MPPTStepDeRatio = item.Value;
                            break;

                        case "PV软起动斜率":
                            para.PVVolStep = item.Value;
                            break;

                        case "MPPT电压初始化率":
                            para.MPPTIni = item.Value;
                            break;

                        case "MPPT控制参数KP":
                            para.MPPTKP = item.Value;
                            break;

                        case "MPPT控制参数KI":
                            para.MPPTKI = item.Value;
                            break;

                        case "MPPT控制参数OutMax":
                            para.MPPTOutMAx = item.Value;
                            break;

                        case "MPPT控制参数OutMin":
                            para.MPPTOutMin = item.Value;
                            break;

                        // The control interrupt frequency is kept as given, with no unit scaling,
                        // unlike the switching frequency.
                        case "控制中断频率":
                            para.CtrlF = item.Value;
                            break;

                        case "恒流模式下参考电流比例":
                            para.CCCtrlRatio = item.Value;
                            break;

                        // The software protection thresholds and recovery points, for both input
                        // and output, are stored unconverted.
                        case "输出软件OVP保护点":
                            para.VoutOVP = item.Value;
                            break;

                        case "输出软件UVP保护点":
                            para.VoutUVP = item.Value;
                            break;

                        case "输出软件OVP保护恢复点":
                            para.VoutOVPRec = item.Value;
                            break;

                        case "输出软件OCP保护点":
                            para.IoutOCP = item.Value;
                            break;

                        case "输出软件OCP保护恢复点":
                            para.IoutOCPRec = item.Value;
                            break;

                        case "输入软件OVP保护点":
                            para.VinOVP = item.Value;
                            break;

                        case "输入软件UVP保护点":
                            para.VinUVP = item.Value;
                            break;

                        case "输入软件OVP保护恢复点":
                            para.VinOVPRec = item.Value;
                            break;

                        case "输入软件UVP保护恢复点":
                            para.VinUVPRec = item.Value;
                            break;

                        case "输入软件OCP保护点":
                            para.IinOCP = item.Value;
                            break;

                        case "输入软件OCP保护恢复点":
                            para.IinOCPRec = item.Value;
                            break;


                        // The protection times follow the same pattern and are also stored without
                        // conversion.
                        case "输出软件OVP保护时间":
                            para.VoutOVPTime = item.Value;
                            break;

                        case "输出软件UVP保护时间":
                            para.VoutUVPTime = item.Value;
                            break;

                        case "输出软件OVP保护恢复时间":
                            para.VoutOVPRecTime = item.Value;
                            break;

                        case "输入软件OVP保护时间":
                            para.VinOVPTime = item.Value;
                            break;

                        case "输入软件UVP保护时间":
                            para.VinUVPTime = item.Value;
                            break;

                        case "输入软件OVP保护恢复时间":
                            para.VinOVPRecTime = item.Value;
                            break;

                        case "输入软件UVP保护恢复时间":
                            para.VinUVPRecTime = item.Value;
                            break;

                        case "输出软件OCP保护时间":
                            para.IoutOCPTime = item.Value;
                            break;

                        case "输出软件OCP保护恢复时间":
                            para.IoutOCPRecTime = item.Value;
                            break;

                        case "输入软件OCP保护时间":
                            para.IinOCPTime = item.Value;
                            break;

                        case "输入软件OCP保护恢复时间":
                            para.IinOCPRecTime = item.Value;
                            break;
                    }
                }






                //处理原理图的 其他配置
                XElement nodeOther = root.Element("OtherConfig");
                // OtherConfig is read outside any try block. A missing section, or a value without
                // the expected '|', throws out of the method.
                foreach (XAttribute item in nodeOther.Attributes())
                {
                    string str = item.Name.ToString();
                    switch (str)
                    {
                        case "测试程序选择":
                            // The test-program choice keeps only the label before '|'; the switch
                            // below turns that label into a numeric code.
                            para.DebugType = item.Value.Split('|')[0];
                            break;
                        case "MPPT使能":
                            para.MPPTEn = item.Value.Split('|')[0];
                            break;
                        case "中断源选择":
                            // The interrupt source takes the text after the first '|' and appends
                            // "_Handler", so "a|TIM1" becomes "TIM1_Handler". A value without '|'
                            // throws IndexOutOfRangeException.
                            para.IntSrc = item.Value.Split('|')[1] + "_Handler";
                            break;
                    }
                }
                //对一些参数重新赋值
                switch (para.DebugType)
                {
                    // Maps the three test-program labels to "0", "1" and "2". Any other label, or
                    // a null value when the attribute was absent, matches no case and is left
                    // unchanged. This switch must come after the OtherConfig loop that sets
                    // DebugType.
                    case "闭环测试程序":
                        para.DebugType = "0";
                        break;
                    case "开环测试程序":
                        para.DebugType = "1";
                        break;
                    case "驱动测试程序":
                        para.DebugType = "2";
                        break;
                }











            }

            // For a scheme other than four-switch buck/boost, this returns the object exactly as
            // constructed above.
            return para;
        }





    }
}
