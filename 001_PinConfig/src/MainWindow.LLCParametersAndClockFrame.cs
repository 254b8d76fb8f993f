/*
 * Reads an XML design file for an isolated full-bridge LLC converter into an LLC object of
 * strings, and redraws the clock diagram on a canvas for the selected footprint. GetLLCPara loads
 * the file and continues only when the chosen scheme is the full-bridge LLC. It then reads the
 * spec, sampling, MCU pin, control and other sections in that order, normalizing numbers and
 * deriving currents, pin labels and numeric codes along the way. Errors in the numeric and
 * pin-label stages are reported through LogInfo rather than thrown. SetClockDiagram clears the
 * canvas and the mux, clock, divider, line, path and point lists, adds the outer frame, then lets
 * SetCLKDiagram pick a part-specific drawing method by footprint name.
 */
namespace PinConfig
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Markup;
    using System.Security.Permissions;
    using System.Xml.Linq;
    using Microsoft.Win32;
    using System.Windows.Threading;

    using NPOI;
    using NPOI.HSSF;
    using NPOI.HSSF.Util;
    using NPOI.XSSF.Util;
    using NPOI.HSSF.UserModel;
    using NPOI.XSSF.UserModel;
    using NPOI.POIFS;
    using NPOI.Util;
    using NPOI.XSSF;
    using NPOI.HPSF;
    using NPOI.DDF;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds an LLC from the XML at path. When selectedSchemeD does not contain the
        /// full-bridge LLC marker, no section is parsed and the object comes back as the
        /// constructor left it. Each section element named below must exist. Root.Element returns
        /// null for a missing one, and the resulting exception is not caught here, so it propagates
        /// to the caller.
        /// </summary>
        private LLC GetLLCPara(string path)
        {
            // All fields stay strings, so later stages reformat or derive from the text read
            // earlier rather than keeping numbers.
            LLC llc = new LLC();
            // XElement.Load reads the whole file up front; a missing file or malformed XML throws
            // out of this method.
            XElement root = XElement.Load(path);

            // 解析specChoice
            string selectedSchemeD = root.Element("selectedSchemeD").Value;
            // Gate for the whole parse: only a scheme string containing "隔离DC/DC: 全桥LLC: " is
            // handled.
            if (selectedSchemeD.Contains("隔离DC/DC: 全桥LLC: "))
            {
                // Any scheme text containing "单相" maps to "SINGLE"; every other full-bridge LLC
                // scheme is treated as "INTERLEAVE".
                if (selectedSchemeD.Contains("单相"))
                    llc.ID = "SINGLE";
                else
                    llc.ID = "INTERLEAVE";

                // 解析SpecPara
                IEnumerable<XNode> iEnumSpec;
                // Reused by the HWIPConfig, MCUIPConfig, CtrlIPConfig and OtherConfig sections,
                // which all keep their settings as attributes of one element.
                IEnumerable<XAttribute> iEnumNode;

                // SpecParameters stores each quantity as a child element with Name plus Rate, Min
                // or Max attributes, rather than as attributes of one element.
                iEnumSpec = root.Element("SpecParameters").Nodes();
                // The foreach casts every child node to XElement, so the section must hold only
                // elements; a comment or text node there throws InvalidCastException. Each child
                // also needs a Name attribute.
                foreach (XElement xe2 in iEnumSpec)
                {
                    // The tests are independent ifs, not else-ifs. A name that appears twice
                    // overwrites the earlier value, and unknown names are skipped.
                    if (xe2.Attribute("Name").Value == "原边电压Vpri/V")
                        llc.PriRatedVol = xe2.Attribute("Rate").Value;
                    // Output voltage is the only spec entry that reads both Rate and Max.
                    if (xe2.Attribute("Name").Value == "输出电压Vsec/V")
                    {
                        llc.SecRatedVol = xe2.Attribute("Rate").Value;
                        llc.SecMaxVol = xe2.Attribute("Max").Value;
                    }
                    // Rated power is later divided by both rated voltages to give the rated
                    // currents.
                    if (xe2.Attribute("Name").Value == "额定功率Po/W")
                        llc.SysRatedPow = xe2.Attribute("Rate").Value;
                    // Switching frequency is read in kHz here, with Rate, Min and Max all taken;
                    // it is scaled to Hz below.
                    if (xe2.Attribute("Name").Value == "开关频率f/KHz")
                    {
                        llc.SwitchRatedFreq = xe2.Attribute("Rate").Value;
                        llc.SwitchMinFreq = xe2.Attribute("Min").Value;
                        llc.SwitchMaxFreq = xe2.Attribute("Max").Value;
                    }
                }

                // Conversions run in sequence, so the first value that fails to parse aborts the
                // rest of this block. Fields already reformatted keep their new text; later fields
                // keep the raw text or stay unset.
                try
                {
                    llc.PriRatedVol = Convert.ToDouble(llc.PriRatedVol).ToString("F1");
                    llc.SecRatedVol = Convert.ToDouble(llc.SecRatedVol).ToString("F1");
                    llc.SecMaxVol = Convert.ToDouble(llc.SecMaxVol).ToString("F1");
                    llc.SysRatedPow = Convert.ToDouble(llc.SysRatedPow).ToString("F1");
                    // Currents are computed from the already-rounded strings, because the lines
                    // above have overwritten them. For example, power "3000" and primary voltage
                    // "400" give 3000 / 400 = 7.5, stored as "7.5"; the secondary current is
                    // derived the same way.
                    llc.PriRatedCur = (Convert.ToDouble(llc.SysRatedPow) / Convert.ToDouble(llc.PriRatedVol)).ToString("F1");
                    llc.SecRatedCur = (Convert.ToDouble(llc.SysRatedPow) / Convert.ToDouble(llc.SecRatedVol)).ToString("F1");
                    // kHz to Hz with no format string: "100" becomes "100000" and "65.5" becomes
                    // "65500".
                    llc.SwitchRatedFreq = (Convert.ToDouble(llc.SwitchRatedFreq) * 1000).ToString();
                    llc.SwitchMinFreq = (Convert.ToDouble(llc.SwitchMinFreq) * 1000).ToString();
                    llc.SwitchMaxFreq = (Convert.ToDouble(llc.SwitchMaxFreq) * 1000).ToString();
                }
                catch
                {
                    // A parse failure is only logged in red, and parsing goes on with the next
                    // section.
                    LogInfo("规格参数输入有误！", System.Windows.Media.Brushes.Red);
                }


                // 解析HWIPConfig
                XElement HWIPConfig = root.Element("HWIPConfig");
                // Only the six listed gain and offset attributes are copied as raw text; any other
                // attribute name in HWIPConfig is ignored.
                iEnumNode = HWIPConfig.Attributes();
                foreach (XAttribute xa in iEnumNode)
                {
                    // XML forbids two attributes with the same name on one element, so each case
                    // can match at most once per section.
                    switch (xa.Name.ToString())
                    {
                        case "输入电压采样系数gain":
                            llc.VPriGain = xa.Value;
                            break;
                        case "输入电压采样偏置offset":
                            llc.VPriOffset = xa.Value;
                            break;
                        case "输出电压采样系数gain":
                            llc.VSecGain = xa.Value;
                            break;
                        case "输出电压采样偏置offset":
                            llc.VSecOffset = xa.Value;
                            break;
                        case "输出电流采样系数gain":
                            llc.ISecGain = xa.Value;
                            break;
                        case "输出电流采样偏置offset":
                            llc.ISecOffset = xa.Value;
                            break;
                    }
                }


                // 解析MCUIPConfig
                XElement MCUIPConfig = root.Element("MCUIPConfig");
                // The MCU section holds the pin assignment for each measured signal and each
                // bridge arm. Signal values are parsed further in the next try block; bridge
                // values are only cut down to a name there.
                iEnumNode = MCUIPConfig.Attributes();
                foreach (XAttribute xa in iEnumNode)
                {
                    switch (xa.Name.ToString())
                    {
                        case "Vin":
                            llc.Vin = xa.Value;
                            break;
                        case "Vout":
                            llc.Vout = xa.Value;
                            break;
                        case "Iout":
                            llc.Iout = xa.Value;
                            break;
                        case "Ipri_Curr1":
                            llc.IpriCurr1 = xa.Value;
                            break;
                        case "Ipri_Curr2":
                            llc.IpriCurr2 = xa.Value;
                            break;
                        case "Temp_Phase1":
                            llc.TempPhase1 = xa.Value;
                            break;
                        case "Temp_Phase2":
                            llc.TempPhase2 = xa.Value;
                            break;
                        case "PHASE1桥臂1":
                            llc.Phase1Bridge1 = xa.Value;
                            break;
                        case "PHASE1桥臂2":
                            llc.Phase1Bridge2 = xa.Value;
                            break;
                        case "PHASE1桥臂3":
                            llc.Phase1Bridge3 = xa.Value;
                            break;
                        case "PHASE2桥臂1":
                            llc.Phase2Bridge1 = xa.Value;
                            break;
                        case "PHASE2桥臂2":
                            llc.Phase2Bridge2 = xa.Value;
                            break;
                        case "PHASE2桥臂3":
                            llc.Phase2Bridge3 = xa.Value;
                            break;
                    }
                }

                // If any pin value is missing or not in the expected shape, the exception stops
                // this block. Results computed before it stay set, and the error is logged.
                try
                {
                    string[] VinResults, VoutResults, IoutResults, IpriCurr1Results, IpriCurr2Results, TempPhase1Results, TempPhase2Results;
                    // Expects at least one '|', and after it at least one '-'. Only the part
                    // between the first '|' and the next '|', if any, is used.
                    VinResults = llc.Vin.Split('|')[1].Split('-');
                    // Keeps the piece before '-' and drops the first two characters of the piece
                    // after it. With the value "A|B-CD12": Split('|')[1] is "B-CD12", Split('-')
                    // gives "B" and "CD12", and the result is "B->DR12". A second piece shorter
                    // than two characters throws.
                    llc.VinResult = VinResults[0] + "->DR" + VinResults[1].Substring(2);
                    VoutResults = llc.Vout.Split('|')[1].Split('-');
                    llc.VoutResult = VoutResults[0] + "->DR" + VoutResults[1].Substring(2);
                    IoutResults = llc.Iout.Split('|')[1].Split('-');
                    llc.IoutResult = IoutResults[0] + "->DR" + IoutResults[1].Substring(2);
                    IpriCurr1Results = llc.IpriCurr1.Split('|')[1].Split('-');
                    llc.IpriCurr1Result = IpriCurr1Results[0] + "->DR" + IpriCurr1Results[1].Substring(2);
                    IpriCurr2Results = llc.IpriCurr2.Split('|')[1].Split('-');
                    llc.IpriCurr2Result = IpriCurr2Results[0] + "->DR" + IpriCurr2Results[1].Substring(2);
                    TempPhase1Results = llc.TempPhase1.Split('|')[1].Split('-');
                    llc.TempPhase1Result = TempPhase1Results[0] + "->DR" + TempPhase1Results[1].Substring(2);
                    TempPhase2Results = llc.TempPhase2.Split('|')[1].Split('-');
                    llc.TempPhase2Result = TempPhase2Results[0] + "->DR" + TempPhase2Results[1].Substring(2);

                    // Bridge-arm values only contribute the text before the first '|'. A value
                    // without '|' is used whole, so these lines throw only when the field is
                    // unset.
                    llc.Phase1Bridge1Name = llc.Phase1Bridge1.Split('|')[0];
                    llc.Phase1Bridge2Name = llc.Phase1Bridge2.Split('|')[0];
                    llc.Phase1Bridge3Name = llc.Phase1Bridge3.Split('|')[0];
                    llc.Phase2Bridge1Name = llc.Phase2Bridge1.Split('|')[0];
                    llc.Phase2Bridge2Name = llc.Phase2Bridge2.Split('|')[0];
                    llc.Phase2Bridge3Name = llc.Phase2Bridge3.Split('|')[0];

                }
                catch
                {
                    // Logged in red instead of thrown; the control section below is still parsed.
                    LogInfo("MCU接口匹配输入有误！", System.Windows.Media.Brushes.Red);
                }


                // 解析CtrlIPConfig
                XElement CtrlIPConfig = root.Element("CtrlIPConfig");
                // Every control setting is copied as raw attribute text. Filter cutoffs, ramp
                // slopes, loop coefficients, SR thresholds, burst settings and protection points
                // and times are not converted or range-checked here.
                iEnumNode = CtrlIPConfig.Attributes();
                foreach (XAttribute xa in iEnumNode)
                {
                    // Attribute names must match these Chinese labels exactly. A renamed label
                    // leaves its field at its default without any log.
                    switch (xa.Name.ToString())
                    {
                        case "输入电压滤波器截止频率":
                            llc.VinVFilCutoffF = xa.Value;
                            break;
                        case "输出电流滤波器截止频率":
                            llc.VoutCFilCutoffF = xa.Value;
                            break;
                        case "输出电压滤波器截止频率":
                            llc.VoutVFilCutoffF = xa.Value;
                            break;
                        case "Phase1谐振腔电流滤波器截止频率":
                            llc.IpriC1FilCutoffF = xa.Value;
                            break;
                        case "Phase2谐振腔电流滤波器截止频率":
                            llc.IpriC2FilCutoffF = xa.Value;
                            break;
                        case "输出电流软起斜率":
                            llc.VoutCRampStep = xa.Value;
                            break;
                        case "输出电压软启斜率":
                            llc.VoutVRampStep = xa.Value;
                            break;
                        case "输出电压环A1":
                            llc.CtrlVLA1 = xa.Value;
                            break;
                        case "输出电压环A2":
                            llc.CtrlVLA2 = xa.Value;
                            break;
                        case "输出电压环B0":
                            llc.CtrlVLB0 = xa.Value;
                            break;
                        case "输出电压环B1":
                            llc.CtrlVLB1 = xa.Value;
                            break;
                        case "输出电压环B2":
                            llc.CtrlVLB2 = xa.Value;
                            break;
                        case "输出电流环A1":
                            llc.CtrlCLA1 = xa.Value;
                            break;
                        case "输出电流环A2":
                            llc.CtrlCLA2 = xa.Value;
                            break;
                        case "输出电流环B0":
                            llc.CtrlCLB0 = xa.Value;
                            break;
                        case "输出电流环B1":
                            llc.CtrlCLB1 = xa.Value;
                            break;
                        case "输出电流环B2":
                            llc.CtrlCLB2 = xa.Value;
                            break;
                        case "均流环A1":
                            llc.CtrlACLA1 = xa.Value;
                            break;
                        case "均流环A2":
                            llc.CtrlACLA2 = xa.Value;
                            break;
                        case "均流环B0":
                            llc.CtrlACLB0 = xa.Value;
                            break;
                        case "均流环B1":
                            llc.CtrlACLB1 = xa.Value;
                            break;
                        case "均流环B2":
                            llc.CtrlACLB2 = xa.Value;
                            break;
                        case "SR开通电流":
                            llc.SRCEn = xa.Value;
                            break;
                        case "SR关断电流":
                            llc.SRCDis = xa.Value;
                            break;
                        case "SR封波电流变化值":
                            llc.SRCDel = xa.Value;
                            break;
                        case "控制中断频率":
                            llc.CtrlF = xa.Value;
                            break;
                        case "Burst频率":
                            llc.BurstF = xa.Value;
                            break;
                        case "Burst电压阈值":
                            llc.BurstErr = xa.Value;
                            break;
                        case "恒流模式下参考电流比例":
                            llc.CCCtrlRatio = xa.Value;
                            break;
                        case "输出软件OVP保护点":
                            llc.VoutOVP = xa.Value;
                            break;
                        case "输出软件OVP保护恢复点":
                            llc.VoutOVPRec = xa.Value;
                            break;
                        case "输出软件UVP保护点":
                            llc.VoutUVP = xa.Value;
                            break;
                        case "输入软件OVP保护点":
                            llc.VinOVP = xa.Value;
                            break;
                        case "输入软件UVP保护点":
                            llc.VinUVP = xa.Value;
                            break;
                        case "输入软件OVP保护恢复点":
                            llc.VinOVPRec = xa.Value;
                            break;
                        case "输入软件UVP保护恢复点":
                            llc.VinUVPRec = xa.Value;
                            break;
                        case "输出软件OCP保护点":
                            llc.IoutOCP = xa.Value;
                            break;
                        case "输出软件OCP保护恢复点":
                            llc.IoutOCPRec = xa.Value;
                            break;
                        case "软件OTP1保护点":
                            llc.Temp1OTP = xa.Value;
                            break;
                        case "软件OTP1保护恢复点":
                            llc.Temp1OTPRec = xa.Value;
                            break;
                        case "软件OTP2保护点":
                            llc.Temp2OTP = xa.Value;
                            break;
                        case "软件OTP2保护恢复点":
                            llc.Temp2OTPRec = xa.Value;
                            break;
                        case "输出软件OVP保护时间":
                            llc.VoutOVPTime = xa.Value;
                            break;
                        case "输出软件OVP保护恢复时间":
                            llc.VoutOVPRecTime = xa.Value;
                            break;
                        case "输出软件UVP保护时间":
                            llc.VoutUVPTime = xa.Value;
                            break;
                        case "输入软件OVP保护时间":
                            llc.VinOVPTime = xa.Value;
                            break;
                        case "输入软件UVP保护时间":
                            llc.VinUVPTime = xa.Value;
                            break;
                        case "输入软件OVP保护恢复时间":
                            llc.VinOVPRecTime = xa.Value;
                            break;
                        case "输入软件UVP保护恢复时间":
                            llc.VinUVPRecTime = xa.Value;
                            break;
                        case "输出软件OCP保护时间":
                            llc.IoutOCPTime = xa.Value;
                            break;
                        case "输出软件OCP保护恢复时间":
                            llc.IoutOCPRecTime = xa.Value;
                            break;
                        case "软件OTP1保护时间":
                            llc.Temp1OTPTime = xa.Value;
                            break;
                        case "软件OTP1保护恢复时间":
                            llc.Temp1OTPRecTime = xa.Value;
                            break;
                        case "软件OTP2保护时间":
                            llc.Temp2OTPTime = xa.Value;
                            break;
                        case "软件OTP2保护恢复时间":
                            llc.Temp2OTPRecTime = xa.Value;
                            break;
                    }
                }

                try
                {
                }
                catch
                {
                    LogInfo("控制参数匹配输入有误！", System.Windows.Media.Brushes.Red);
                }

                // 解析OtherConfig
                XElement OtherConfig = root.Element("OtherConfig");
                // OtherConfig supplies the test-program choice and the interrupt source. Other
                // attributes are ignored.
                iEnumNode = OtherConfig.Attributes();
                foreach (XAttribute xa in iEnumNode)
                {
                    switch (xa.Name.ToString())
                    {
                        case "测试程序选择":
                            // Keeps the text before the first '|'; the switch below turns it into
                            // a numeric code.
                            llc.DebugType = xa.Value.Split('|')[0];
                            break;
                        case "中断源选择":
                            // Takes the segment after the first '|' and appends "_Handler". With
                            // "x|TMR0" this gives "TMR0_Handler". A value with no '|' throws
                            // IndexOutOfRangeException, which is not caught in this method.
                            llc.IntSrc = xa.Value.Split('|')[1] + "_Handler";
                            break;
                    }
                }
                // Maps the five known test-program labels to "0" through "4" in the order listed.
                // An unlisted label stays as its original text, and an absent attribute leaves
                // DebugType as it was.
                switch (llc.DebugType)
                {
                    case "闭环测试程序-ALL":
                        llc.DebugType = "0";
                        break;
                    case "闭环测试程序-PHASE1":
                        llc.DebugType = "1";
                        break;
                    case "闭环测试程序-PHASE2":
                        llc.DebugType = "2";
                        break;
                    case "开环测试程序":
                        llc.DebugType = "3";
                        break;
                    case "驱动测试程序":
                        llc.DebugType = "4";
                        break;
                }

            }
            // Returned even when a stage above logged an error, so callers may get an object with
            // only some fields set.
            return llc;
        }
        #region «ÎœÍ
        /// <summary>
        /// ÉèÖÃÍê³É£¬Æô¶¯Ê±ÖÓÊä³öµÄÐÎ³Ø
        /// </summary>
        private void SetClockDiagram()
        {
            // Children are cleared first, so that SetCLKFrame can add clkFrameRec again. WPF
            // throws if an element that is already a child of a panel is added a second time.
            Canvas_Clock.Children.Clear();
            MuxList.Clear();
            CLKInputList.Clear();
            CLKOutputList.Clear();
            CLKDivList.Clear();
            ArrowLineList.Clear();
            PathList.Clear();
            PointList.Clear();
            // The frame goes on before the part-specific drawing, so it is the first child of the
            // canvas and sits under later elements at equal ZIndex.
            SetCLKFrame();
            SetCLKDiagram(true);
        }

        /// <summary>
        /// Í¼ÖÐÏÔÊ¾¶àËÄÆ÷¡¢ÏßºÍÏÔÊ¾¿òµÄ·Ö²¼
        /// </summary>
        private void SetCLKFrame()
        {
            // Fixed size in device-independent units; the frame is not derived from the canvas
            // size or the part.
            double RecWidth = 800, RecHeight = 460;

            this.clkFrameRec.Width = RecWidth;
            this.clkFrameRec.Height = RecHeight;
            this.clkFrameRec.Stroke = Brushes.Black;
            // Offset (180, 10) with size 800 x 460 puts the frame from x 180 to 980 and from y 10
            // to 470 on the canvas.
            Canvas.SetLeft(this.clkFrameRec, 180);
            Canvas.SetTop(this.clkFrameRec, 10);
            // Adding is only valid because SetClockDiagram cleared the canvas first. Calling this
            // method on its own while the rectangle is still on the canvas would throw.
            Canvas_Clock.Children.Add(this.clkFrameRec);
        }

        /// <summary>
        /// Chooses one drawing method by substring tests on selectedFootPrint.Name and passes
        /// setFlag through unchanged. The tests run top to bottom and the first match wins, so a
        /// name containing prefixes from two branches is drawn by the earlier one. A name that
        /// matches none draws nothing beyond the frame. selectedFootPrint must be set before this
        /// is called.
        /// </summary>
        private void SetCLKDiagram(bool setFlag)
        {
            // Contains is case-sensitive and matches anywhere in the name, so a prefix such as
            // "HC32L12" also matches every longer name that contains it.
            if(selectedFootPrint.Name.Contains("HC32F002"))
                SetCLKDiagramL022(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                SetCLKDiagramM010(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A8") || selectedFootPrint.Name.Contains("HC32F4A8"))
                SetCLKDiagramM020(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                SetCLKDiagramM032(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472"))
                SetCLKDiagramM039(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32L16") || selectedFootPrint.Name.Contains("HC32L18"))
                SetCLKDiagramL034(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F17") || selectedFootPrint.Name.Contains("HC32F19") || selectedFootPrint.Name.Contains("HC32L17") || selectedFootPrint.Name.Contains("HC32L19") || selectedFootPrint.Name.Contains("HC32F072") || selectedFootPrint.Name.Contains("HC32L07") || selectedFootPrint.Name.Contains("HC32F030") || selectedFootPrint.Name.Contains("HC32L13"))
                SetCLKDiagramL015(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F003") || selectedFootPrint.Name.Contains("HC32F005"))
                SetCLKDiagramF003(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32L110"))
                SetCLKDiagramL110(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F420"))
                SetCLKDiagramF420(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F052"))
                SetCLKDiagramF052(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32F115") || selectedFootPrint.Name.Contains("HC32F155"))
                SetCLKDiagramF115(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32L12") || selectedFootPrint.Name.Contains("HC32L031"))
                SetCLKDiagramL12x(setFlag);
            else if (selectedFootPrint.Name.Contains("HC32L021"))
                SetCLKDiagramL021(setFlag);
            
        }
        #endregion

    }

}
