/*
 * Builds one ACDC record of string parameters from a saved XML configuration, for use by other
 * parts of MainWindow. Only schemes whose selectedSchemeD text contains "AC<->DC: CCM: " are
 * parsed in detail. For those, five sections are read in a fixed order: SpecParameters,
 * HWIPConfig, MCUIPConfig, CtrlIPConfig and OtherConfig. Each section's raw values are copied into
 * the record first and then turned into derived values inside a try block that logs a red message
 * on failure and goes on. Later blocks read values that earlier blocks have already reformatted,
 * such as ACRatedVol, IL1Gain and CtrlTs, so the order of the blocks matters. The eight scheme
 * flags are set at the end for every scheme.
 */
namespace PinConfig
{
    using System;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Xml.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns a new ACDC whose fields all hold text. Numbers are written with fixed formats
        /// ("F1", "F7", "F9", "F12", "F15"), with the default ToString, or as a hex literal. A
        /// field that is never found in the XML stays at whatever the ACDC constructor leaves. An
        /// error in one derived block does not stop the method; the fields that block had already
        /// set keep their new values, and the rest keep their raw text.
        /// </summary>
        private ACDC GetACDCPara(string path)
        {
            ACDC acdc = new ACDC();
            // Loads the whole file. A missing file or malformed XML throws out of the method,
            // because no try block covers this line.
            var XMLDoc = XElement.Load(path);
            // The selected scheme ID drives every later branch. It is only tested with Contains or
            // exact equality, never parsed. If the selectedSchemeD element is missing, Element
            // returns null and reading Value throws.
            var SelectedID = XMLDoc.Element("selectedSchemeD").Value;

            // For IDs that do not contain this prefix, the record gets only SelectedID and the
            // eight flags, which all come out "0".
            if (SelectedID.Contains("AC<->DC: CCM: "))
            {
                // Nodes() yields every child node, and the foreach casts each one to XElement.
                // This section is therefore expected to hold only elements, each carrying Name and
                // Rate attributes.
                var SpecList = XMLDoc.Element("SpecParameters").Nodes();

                string ACName = string.Empty;
                string DCName = string.Empty;

                foreach (XElement item in SpecList)
                {
                    ACName = string.Empty;
                    // The AC label chosen depends only on SelectedID, so it comes out the same on
                    // every pass. The off-grid test comes first, and a pure PFC ID matches none of
                    // the three tests, so it falls through to the last label.
                    if (SelectedID.Contains("CCM_Inverter_off_grid"))
                    {
                        ACName = "输出电压Vac/V";
                    }
                    else if (SelectedID.Contains("CCM_Inverter_grid"))
                    {
                        ACName = "并网电压Vac/V";
                    }
                    else if (SelectedID.Contains("CCM_PFC+CCM_Inverter"))
                    {
                        ACName = "交流电压Vac/V";
                    }
                    else
                    {
                        ACName = "输入电压Vac/V";
                    }

                    // Values are matched by the exact text of the Name attribute. If several nodes
                    // carry the same name, the last one wins, because each match overwrites the
                    // field.
                    if (item.Attribute("Name").Value == ACName)
                    {
                        acdc.ACRatedVol = item.Attribute("Rate").Value;
                        acdc.ACMinVol = item.Attribute("Min").Value;
                    }

                    // This test is true for both grid and off-grid inverter IDs, because "_grid"
                    // also occurs inside "off_grid". It forces ACMinVol to "0" on every pass,
                    // after any Min value read above.
                    if (SelectedID.Contains("CCM_Inverter") && SelectedID.Contains("_grid"))
                    {
                        acdc.ACMinVol = "0";
                    }

                    // The PFC+Inverter scheme reads its DC voltage from a different spec label
                    // than the other schemes.
                    DCName = SelectedID.Contains("CCM_PFC+CCM_Inverter")
                                 ? "直流电压Vdc/V"
                                 : "输出电压Vdc/V";

                    // For the IDs matched by the grid test above, the DC rated voltage comes from
                    // the input DC label instead of DCName.
                    if (item.Attribute("Name").Value
                        == (SelectedID.Contains("CCM_Inverter") && SelectedID.Contains("_grid")
                                ? "输入电压Vdc/V"
                                : DCName))
                    {
                        acdc.DCRatedVol = item.Attribute("Rate").Value;
                    }

                    if (item.Attribute("Name").Value == "额定功率Po/W")
                    {
                        acdc.SysRatedPow = item.Attribute("Rate").Value;
                    }

                    if (item.Attribute("Name").Value == "开关频率fsw/Hz")
                    {
                        acdc.SwitchFreq = item.Attribute("Rate").Value;
                    }

                    if (item.Attribute("Name").Value == "工频频率fl/Hz")
                    {
                        acdc.ACRatedFre = item.Attribute("Rate").Value;
                    }

                    if (item.Attribute("Name").Value == "效率η")
                    {
                        acdc.Effect = item.Attribute("Rate").Value;
                    }

                    // The power factor label also depends on whether the scheme is PFC+Inverter.
                    if (item.Attribute("Name").Value
                        == (SelectedID.Contains("CCM_PFC+CCM_Inverter") ? "交流PFC值PF" : "输入PFC值PF"))
                    {
                        acdc.PF = item.Attribute("Rate").Value;
                    }
                }

                try
                {
                    // The text is reformatted with one decimal, for example "220" becomes "220.0".
                    // Later blocks parse these reformatted strings again.
                    acdc.ACRatedVol = Convert.ToDouble(acdc.ACRatedVol).ToString("F1");
                    acdc.DCRatedVol = Convert.ToDouble(acdc.DCRatedVol).ToString("F1");
                    acdc.SysRatedPow = Convert.ToDouble(acdc.SysRatedPow).ToString("F1");
                    acdc.SwitchFreq = Convert.ToDouble(acdc.SwitchFreq).ToString("F1");
                    // The period is the reciprocal of the frequency, formatted with seven
                    // decimals. For example, 20000 gives 0.0000500.
                    acdc.SwitchPeriod = (1 / Convert.ToDouble(acdc.SwitchFreq)).ToString("F7");
                    // With SwitchFreq 20000, Period is 7.68e9 / 20000 = 384000. TonMax is 384000 ×
                    // 0.965 = 370560, and HalfSample is 384000 × 0.48 = 184320. PeriodDiv2 on the
                    // next lines is 3.84e9 / 20000 = 192000.
                    acdc.Period = Math.Round(7.68e9 / Convert.ToDouble(acdc.SwitchFreq)).ToString();
                    acdc.TonMax = Math.Round((7.68e9 / Convert.ToDouble(acdc.SwitchFreq)) * 0.965).ToString();
                    acdc.HalfSample = Math.Round((7.68e9 / Convert.ToDouble(acdc.SwitchFreq)) * 0.48).ToString();
                    acdc.PeriodDiv2 = Math.Round(3.84e9 / Convert.ToDouble(acdc.SwitchFreq)).ToString();

                    // This is the step between consecutive table entries, rounded to a whole
                    // number. With SwitchFreq 20000: 120000 / 20000 = 6, 6 × 64000 = 384000,
                    // 384000 − 3077 = 380923, and 380923 / 15000 = 25.39, which rounds to 25.
                    var TonTableFre = Math.Round(
                        (120000 / Convert.ToDouble(acdc.SwitchFreq) * 64000 - 3077) / 15000);
                    var TonTableCount = new List<double>();
                    // Builds 15001 entries, from i = 0 to 15000, each step adding TonTableFre.
                    // With a step of 25 the table runs 3077, 3102, … up to 3077 + 25 × 15000 =
                    // 378077.
                    for (int i = 0; i < 15001; i++)
                    {
                        TonTableCount.Add(3077 + TonTableFre * i);
                    }

                    // The table is stored as one comma-separated string using the default number
                    // formatting.
                    acdc.TonTable = string.Join(",", TonTableCount);
                }
                catch
                {
                    // Logs a red message and goes on to the hardware section. Fields already
                    // converted in the try block keep their new values.
                    LogInfo("规格参数输入有误！", Brushes.Red);
                }

                // The hardware section is read from attributes, not child elements. Attribute
                // names not listed below are ignored. If the element is missing, Attributes() is
                // called on null and throws outside any try block.
                var HWXML = XMLDoc.Element("HWIPConfig");
                foreach (var item in HWXML.Attributes())
                {
                    switch (item.Name.ToString())
                    {
                        case "电感L":
                            acdc.L = item.Value;
                            break;
                        case "AC滤波器电容值C1":
                            acdc.C1 = item.Value;
                            break;
                        case "DC电容值C2":
                            acdc.C2 = item.Value;
                            break;
                        case "AC电压采样系数gain":
                            acdc.VACGain = item.Value;
                            break;
                        case "AC电压采样偏置offset":
                            acdc.VACOffset = item.Value;
                            break;
                        case "DC电压采样系数gain":
                            acdc.VDCGain = item.Value;
                            break;
                        case "DC电压采样偏置offset":
                            acdc.VDCOffset = item.Value;
                            break;
                        case "L1电流采样系数gain":
                            acdc.IL1Gain = item.Value;
                            break;
                        case "L1电流采样偏置offset":
                            acdc.IL1Offset = item.Value;
                            break;
                        case "L2电流采样系数gain":
                            acdc.IL2Gain = item.Value;
                            break;
                        case "L2电流采样偏置offset":
                            acdc.IL2Offset = item.Value;
                            break;
                        case "AC电流采样系数gain":
                            acdc.IACGain = item.Value;
                            break;
                        case "AC电流采样偏置offset":
                            acdc.IACOffset = item.Value;
                            break;
                    }
                }

                try
                {
                    // The stored L is divided by 1,000,000 with no fixed format. For example, 500
                    // becomes 0.0005.
                    acdc.L = (Convert.ToDouble(acdc.L) / 1000000).ToString();

                    // Every ID containing "CCM_Inverter", including the PFC+Inverter ones, uses
                    // the AC filter capacitor C1. Pure PFC IDs use the DC capacitor C2.
                    acdc.C = SelectedID.Contains("CCM_Inverter") ? acdc.C1 : acdc.C2;
                    // Computes 10000 / (π × C) with three decimals. For example, C = 470 gives
                    // about 6.773.
                    acdc.Captance = (10000 / (Math.PI * Convert.ToDouble(acdc.C))).ToString("F3");

                    // This is the volts-per-count factor for a 12-bit, 3.3 V conversion: 3.3 /
                    // gain / 4096. With gain 0.005, it is 660 / 4096 = 0.161132812500. The Times10
                    // and Times100 variants on the next lines scale the same factor.
                    acdc.VACResGain = (3.3 / Convert.ToDouble(acdc.VACGain) / 4096).ToString("F12");
                    acdc.VACTimes10 = ((3.3 / Convert.ToDouble(acdc.VACGain) / 4096) * 10).ToString("F12");
                    acdc.VACTimes100 = ((3.3 / Convert.ToDouble(acdc.VACGain) / 4096) * 100).ToString("F12");

                    // These are the inverse of the ResGain factor: count = gain × V / 3.3 × 4096,
                    // rounded. For example, with gain 0.005, 311 V gives 1.555 / 3.3 × 4096 ≈
                    // 1930.08, so VIN311 is "1930".
                    acdc.VIN5 = Math.Round(Convert.ToDouble(acdc.VACGain) * 5 / 3.3 * 4096).ToString();
                    acdc.VIN15 = Math.Round(Convert.ToDouble(acdc.VACGain) * 15 / 3.3 * 4096).ToString();
                    acdc.VIN20 = Math.Round(Convert.ToDouble(acdc.VACGain) * 20 / 3.3 * 4096).ToString();
                    acdc.VIN22 = Math.Round(Convert.ToDouble(acdc.VACGain) * 22 / 3.3 * 4096).ToString();
                    acdc.VIN25 = Math.Round(Convert.ToDouble(acdc.VACGain) * 25 / 3.3 * 4096).ToString();
                    acdc.VIN35 = Math.Round(Convert.ToDouble(acdc.VACGain) * 35 / 3.3 * 4096).ToString();
                    acdc.VIN40 = Math.Round(Convert.ToDouble(acdc.VACGain) * 40 / 3.3 * 4096).ToString();
                    acdc.VIN60 = Math.Round(Convert.ToDouble(acdc.VACGain) * 60 / 3.3 * 4096).ToString();
                    acdc.VIN90 = Math.Round(Convert.ToDouble(acdc.VACGain) * 90 / 3.3 * 4096).ToString();
                    acdc.VIN250 = Math.Round(Convert.ToDouble(acdc.VACGain) * 250 / 3.3 * 4096).ToString();
                    acdc.VIN311 = Math.Round(Convert.ToDouble(acdc.VACGain) * 311 / 3.3 * 4096).ToString();

                    // The DC bus uses the same count formula with VDCGain. The Times10 and
                    // Times100 values below use the default ToString, not "F12".
                    acdc.VDCResGain = (3.3 / Convert.ToDouble(acdc.VDCGain) / 4096).ToString("F12");
                    acdc.VBUS420 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 420 / 3.3 * 4096).ToString();
                    acdc.VBUS390 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 390 / 3.3 * 4096).ToString();
                    acdc.VBUS380 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 380 / 3.3 * 4096).ToString();
                    acdc.VBUS50 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 50 / 3.3 * 4096).ToString();
                    acdc.VBUS40 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 40 / 3.3 * 4096).ToString();
                    acdc.VBUS35 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 35 / 3.3 * 4096).ToString();
                    acdc.VBUS20 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 20 / 3.3 * 4096).ToString();
                    acdc.VBUS15 = Math.Round(Convert.ToDouble(acdc.VDCGain) * 15 / 3.3 * 4096).ToString();
                    acdc.VBUSTimes10 = ((3.3 / Convert.ToDouble(acdc.VDCGain) / 4096) * 10).ToString();
                    acdc.VBUSTimes100 = ((3.3 / Convert.ToDouble(acdc.VDCGain) / 4096) * 100).ToString();

                    // All of the IIN thresholds are scaled by the L1 current gain. IL2Gain and
                    // IACGain are used only for their ResGain factors further down.
                    acdc.IL1ResGain = (3.3 / Convert.ToDouble(acdc.IL1Gain) / 4096).ToString("F12");
                    acdc.IIN32 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 32 / 3.3 * 4096).ToString();
                    acdc.IIN25 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 25 / 3.3 * 4096).ToString();
                    acdc.IIN17 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 17 / 3.3 * 4096).ToString();
                    acdc.IIN16 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 16 / 3.3 * 4096).ToString();
                    acdc.IIN12P8 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 12.8 / 3.3 * 4096).ToString();
                    acdc.IIN12 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 12 / 3.3 * 4096).ToString();
                    acdc.IIN10 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 10 / 3.3 * 4096).ToString();
                    acdc.IIN8 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 8 / 3.3 * 4096).ToString();
                    acdc.IIN5 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 5 / 3.3 * 4096).ToString();
                    acdc.IIN3 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 3 / 3.3 * 4096).ToString();
                    acdc.IIN1P2 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 1.2 / 3.3 * 4096).ToString();
                    acdc.IIN1 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 1 / 3.3 * 4096).ToString();
                    acdc.IIN0P55 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 0.55 / 3.3 * 4096).ToString();
                    acdc.IIN0P25 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 0.25 / 3.3 * 4096).ToString();
                    acdc.IIN0P1 = Math.Round(Convert.ToDouble(acdc.IL1Gain) * 0.1 / 3.3 * 4096).ToString();

                    // result is P / (ACMinVol × η × PF). For example, 3000 / 180 / 0.95 / 0.99 ≈
                    // 17.72. When the grid test has forced ACMinVol to "0", this becomes infinity
                    // without throwing, but only result2 is then used.
                    var result = Convert.ToDouble(acdc.SysRatedPow) / Convert.ToDouble(acdc.ACMinVol)
                                 / Convert.ToDouble(acdc.Effect) / Convert.ToDouble(acdc.PF);
                    // result2 is the rated power over the rated AC voltage, times √2. For example,
                    // 3000 / 220 × 1.41421 ≈ 19.285.
                    var result2 = (Convert.ToDouble(acdc.SysRatedPow) / Convert.ToDouble(acdc.ACRatedVol))
                                  * Math.Sqrt(2);

                    // The grid-test branch uses 1.29 × result2. With IL1Gain 0.05: 1.29 × 19.285 ×
                    // 0.05 / 3.3 × 4096 ≈ 1544. The other branch uses result × 1.414. From the
                    // values above: 17.72 × 1.414 × 0.05 / 3.3 × 4096 ≈ 1555.
                    acdc.IacMax = SelectedID.Contains("CCM_Inverter") && SelectedID.Contains("_grid")
                                      ? Math.Round(1.29 * result2 * Convert.ToDouble(acdc.IL1Gain) / 3.3 * 4096) .ToString()
                                      : Math.Round((result * (1.414) * Convert.ToDouble(acdc.IL1Gain)) / 3.3 * 4096) .ToString();

                    // The next three values are all parsed back from the IacMax string. For
                    // example, IacMax 600 gives VoutMax 1200, PDAC 2048 + 900 = 2948 and NDAC 2048
                    // − 900 = 1148.
                    acdc.VoutMax = (Convert.ToDouble(acdc.IacMax) * 2).ToString();
                    acdc.PDAC = Math.Round(2048 + (Convert.ToDouble(acdc.IacMax) * 1.5)).ToString();
                    acdc.NDAC = Math.Round(2048 - (Convert.ToDouble(acdc.IacMax) * 1.5)).ToString();

                    acdc.IL2ResGain = (3.3 / Convert.ToDouble(acdc.IL2Gain) / 4096).ToString("F12");
                    acdc.IACResGain = (3.3 / Convert.ToDouble(acdc.IACGain) / 4096).ToString("F12");

                    // Current offsets are stored as rounded magnitudes, so "-2048.4" becomes
                    // "2048". The voltage offsets are left as raw text.
                    acdc.IL1Offset = Math.Round(Math.Abs(Convert.ToDouble(acdc.IL1Offset))).ToString();
                    acdc.IL2Offset = Math.Round(Math.Abs(Convert.ToDouble(acdc.IL2Offset))).ToString();
                    acdc.IACOffset = Math.Round(Math.Abs(Convert.ToDouble(acdc.IACOffset))).ToString();
                }
                catch
                {
                    LogInfo("硬件参数输入有误！", Brushes.Red);
                }

                // Reads pin and peripheral assignments for the MCU. Each value is text in which
                // the part before the first '|' is the part kept.
                var MCUIPXML = XMLDoc.Element("MCUIPConfig");
                foreach (var item in MCUIPXML.Attributes())
                {
                    switch (item.Name.ToString())
                    {
                        case "高频L1桥臂":
                            acdc.Bridge1L = item.Value;
                            break;
                        case "高频L2桥臂":
                            acdc.Bridge2L = item.Value;
                            break;
                        case "工频桥臂":
                            acdc.Bridge3AC = item.Value;
                            break;
                        case "DC_OVPP_HW":
                            acdc.DCOVPP = item.Value;
                            break;
                        case "AC_OCPP_HW":
                            acdc.ACOCPP = item.Value;
                            break;
                        case "死区":
                            acdc.DeadTime = item.Value;
                            break;
                        case "绿灯-运行-PC11":
                            acdc.LEDRun = item.Value;
                            break;
                        case "红灯-故障-PA12":
                            acdc.LEDFault = item.Value;
                            break;
                        case "PFC功率流动方向":
                            acdc.PFCDirCmdInput = item.Value;
                            break;
                        case "逆变功率流动方向":
                            acdc.InvDirCmdInput = item.Value;
                            break;
                    }
                }

                try
                {
                    // Split('|')[0] keeps the text before the first '|', or the whole string if
                    // there is none. A missing attribute leaves the field null, so this line
                    // throws and lands in the catch.
                    acdc.Bridge1L = acdc.Bridge1L.Split('|')[0];
                    acdc.Bridge2L = acdc.Bridge2L.Split('|')[0];
                    acdc.Bridge3AC = acdc.Bridge3AC.Split('|')[0];
                    acdc.DCOVPP = this.GetHWProFlag(acdc.DCOVPP);
                    acdc.ACOCPP = this.GetHWProFlag(acdc.ACOCPP);
                    // The dead time is parsed as hexadecimal and stored as decimal text. For
                    // example, "1F|…" becomes "31"; Convert.ToUInt32 with base 16 also accepts a
                    // leading "0x".
                    acdc.DeadTime = Convert.ToUInt32(acdc.DeadTime.Split('|')[0], 16).ToString();

                    // The part before '|' must hold at least one '-'. Index 0 becomes the pin and
                    // index 1 the port; with no '-', index 1 throws.
                    acdc.PFCDirCmdInputPin = acdc.PFCDirCmdInput.Split('|')[0].Split('-')[0];
                    acdc.PFCDirCmdInputPort = acdc.PFCDirCmdInput.Split('|')[0].Split('-')[1];
                    // Builds a field name from the port text. The character at index 1 is taken as
                    // the letter, and the rest is padded to two digits. For example, port "PB5"
                    // gives "PIDRB_b.PIN05".
                    acdc.PFCDirCmdInputBCM = "PIDR" + acdc.PFCDirCmdInputPort.Substring(1, 1) + "_b.PIN"
                                             + acdc.PFCDirCmdInputPort.Substring(2).PadLeft(2, '0');

                    acdc.InvDirCmdInputPin = acdc.InvDirCmdInput.Split('|')[0].Split('-')[0];
                    acdc.InvDirCmdInputPort = acdc.InvDirCmdInput.Split('|')[0].Split('-')[1];
                    acdc.InvDirCmdInputBCM = "PIDR" + acdc.InvDirCmdInputPort.Substring(1, 1) + "_b.PIN"
                                             + acdc.InvDirCmdInputPort.Substring(2).PadLeft(2, '0');
                }
                catch
                {
                    LogInfo("MCU接口匹配输入有误！", Brushes.Red);
                }

                // Control settings are read from attributes by exact name. Absent names leave
                // their fields null, which the defaults below then fill in.
                var CtrlIPXML = XMLDoc.Element("CtrlIPConfig");
                foreach (var item in CtrlIPXML.Attributes())
                {
                    switch (item.Name.ToString())
                    {
                        case "控制中断频率":
                            acdc.CtrlFreq = item.Value;
                            break;
                        case "离网重复控制低通系数B0":
                            acdc.B0 = item.Value;
                            break;
                        case "离网重复控制低通系数B1":
                            acdc.B1 = item.Value;
                            break;
                        case "离网重复控制低通系数B2":
                            acdc.B2 = item.Value;
                            break;
                        case "离网重复控制低通系数A1":
                            acdc.A1 = item.Value;
                            break;
                        case "离网重复控制低通系数A2":
                            acdc.A2 = item.Value;
                            break;
                        case "离网重复控制相位补偿系数K":
                            acdc.K = item.Value;
                            break;
                        case "并网逆变P1_ERR参数":
                            acdc.InvKPL1 = item.Value;
                            break;
                        case "并网逆变P1_ERR_ABS参数":
                            acdc.InvKPAbsL1 = item.Value;
                            break;
                        case "并网逆变I1_ERR参数":
                            acdc.InvKIL1 = item.Value;
                            break;
                        case "并网逆变I1_ERR_ABS参数":
                            acdc.InvKIAbsL1 = item.Value;
                            break;
                        case "并网逆变P2_ERR参数":
                            acdc.InvKPL2 = item.Value;
                            break;
                        case "并网逆变P2_ERR_ABS参数":
                            acdc.InvKPAbsL2 = item.Value;
                            break;
                        case "并网逆变I2_ERR参数":
                            acdc.InvKIL2 = item.Value;
                            break;
                        case "并网逆变I2_ERR_ABS参数":
                            acdc.InvKIAbsL2 = item.Value;
                            break;
                        case "整流P1_ERR参数":
                            acdc.PFCKPL1 = item.Value;
                            break;
                        case "整流P1_ERR_ABS参数":
                            acdc.PFCKPAbsL1 = item.Value;
                            break;
                        case "整流I1_ERR参数":
                            acdc.PFCKIL1 = item.Value;
                            break;
                        case "整流I1_ERR_ABS参数":
                            acdc.PFCKIAbsL1 = item.Value;
                            break;
                        case "整流P2_ERR参数":
                            acdc.PFCKPL2 = item.Value;
                            break;
                        case "整流P2_ERR_ABS参数":
                            acdc.PFCKPAbsL2 = item.Value;
                            break;
                        case "整流I2_ERR参数":
                            acdc.PFCKIL2 = item.Value;
                            break;
                        case "整流I2_ERR_ABS参数":
                            acdc.PFCKIAbsL2 = item.Value;
                            break;
                        case "AC软件OVP标幺保护点":
                            acdc.ACVolMaxPro = item.Value;
                            break;
                        case "AC软件UVP标幺保护点":
                            acdc.ACVolMinPro = item.Value;
                            break;
                        case "AC软件OVP标幺保护恢复点":
                            acdc.ACVolMaxRec = item.Value;
                            break;
                        case "AC软件UVP标幺保护恢复点":
                            acdc.ACVolMinRec = item.Value;
                            break;
                        case "AC软件OFP标幺保护点":
                            acdc.ACFreMaxPro = item.Value;
                            break;
                        case "AC软件UFP标幺保护点":
                            acdc.ACFreMinPro = item.Value;
                            break;
                        case "AC软件OFP标幺保护恢复点":
                            acdc.ACFreMaxRec = item.Value;
                            break;
                        case "AC软件UFP标幺保护恢复点":
                            acdc.ACFreMinRec = item.Value;
                            break;
                        case "DC软件OVP标幺保护点":
                            acdc.DCVolMaxPro = item.Value;
                            break;
                        case "DC软件UVP标幺保护点":
                            acdc.DCVolMinPro = item.Value;
                            break;
                        case "DC软件OVP标幺保护恢复点":
                            acdc.DCVolMaxRec = item.Value;
                            break;
                        case "DC软件UVP标幺保护恢复点":
                            acdc.DCVolMinRec = item.Value;
                            break;
                    }
                }

                try
                {
                    // Each coefficient falls back to a fixed value only when its attribute was
                    // absent, that is, null. An attribute present with empty text keeps the empty
                    // string.
                    acdc.B0 = acdc.B0 == null ? "0.0" : acdc.B0;
                    acdc.B1 = acdc.B1 == null ? "0.136947691000599" : acdc.B1;
                    acdc.B2 = acdc.B2 == null ? "0.098298367233659" : acdc.B2;
                    acdc.A1 = acdc.A1 == null ? "-1.136580295297818" : acdc.A1;
                    acdc.A2 = acdc.A2 == null ? "0.371826353532076" : acdc.A2;
                    acdc.K = acdc.K == null ? "7" : acdc.K;

                    // The grid-inverter L1 and L2 gains and the PFC L1 and L2 gains each get their
                    // own defaults. PFCKIAbsL2 differs from the other PFC defaults.
                    acdc.InvKPL1 = acdc.InvKPL1 == null ? "1.4275" : acdc.InvKPL1;
                    acdc.InvKPAbsL1 = acdc.InvKPAbsL1 == null ? "0.1190625" : acdc.InvKPAbsL1;
                    acdc.InvKIL1 = acdc.InvKIL1 == null ? "1.4275" : acdc.InvKIL1;
                    acdc.InvKIAbsL1 = acdc.InvKIAbsL1 == null ? "0.1190625" : acdc.InvKIAbsL1;
                    acdc.InvKPL2 = acdc.InvKPL2 == null ? "1.2275" : acdc.InvKPL2;
                    acdc.InvKPAbsL2 = acdc.InvKPAbsL2 == null ? "0.1110625" : acdc.InvKPAbsL2;
                    acdc.InvKIL2 = acdc.InvKIL2 == null ? "1.2275" : acdc.InvKIL2;
                    acdc.InvKIAbsL2 = acdc.InvKIAbsL2 == null ? "0.1110625" : acdc.InvKIAbsL2;

                    acdc.PFCKPL1 = acdc.PFCKPL1 == null ? "1.4275" : acdc.PFCKPL1;
                    acdc.PFCKPAbsL1 = acdc.PFCKPAbsL1 == null ? "0.1190625" : acdc.PFCKPAbsL1;
                    acdc.PFCKIL1 = acdc.PFCKIL1 == null ? "1.4275" : acdc.PFCKIL1;
                    acdc.PFCKIAbsL1 = acdc.PFCKIAbsL1 == null ? "0.1190625" : acdc.PFCKIAbsL1;
                    acdc.PFCKPL2 = acdc.PFCKPL2 == null ? "1.4275" : acdc.PFCKPL2;
                    acdc.PFCKPAbsL2 = acdc.PFCKPAbsL2 == null ? "0.1190625" : acdc.PFCKPAbsL2;
                    acdc.PFCKIL2 = acdc.PFCKIL2 == null ? "1.4275" : acdc.PFCKIL2;
                    acdc.PFCKIAbsL2 = acdc.PFCKIAbsL2 == null ? "0.1690625" : acdc.PFCKIAbsL2;

                    // Ts is formatted with nine decimals, and the filter maths below parses this
                    // rounded string back. With CtrlFreq 20000, Ts is 0.000050000.
                    acdc.CtrlTs = (1 / Convert.ToDouble(acdc.CtrlFreq)).ToString("F9");
                    // With CtrlFreq 20000: 60000000 / 20000 − 1 = 2999, which is BB7 in hex, so
                    // the value becomes "0xBB7U".
                    acdc.Timer02CmpVal = "0x" + ((int)Math
                                                         .Round((60000000 / Convert.ToDouble(acdc.CtrlFreq)) - 1))
                                                    .ToString("X") + "U";
                    // These counts are floored. With CtrlFreq 20000, they come to 10000, 600, 40
                    // and 200.
                    acdc.Frq50Xus = Math.Floor(0.5 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.MaxFreCnt = Math.Floor(0.03 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.MinFreCnt = Math.Floor(0.002 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.RefFreCnt = Math.Floor(0.01 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    // RlyCtlLow and RlyCtlUp are a band of ±10 around half of RefFreCnt. With
                    // RefFreCnt 200, that is 90 and 110.
                    acdc.RlyCtlLow = (Convert.ToDouble(acdc.RefFreCnt) / 2 - 10).ToString();
                    acdc.RlyCtlUp = (Convert.ToDouble(acdc.RefFreCnt) / 2 + 10).ToString();

                    // Math.Round uses round-half-to-even by default. With CtrlFreq 20000, the
                    // counts come to 13, 9, 193, 47, 8, 11 and 2000.
                    acdc.ACTsCnt1 = Math.Round(0.00063 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.ACTsCnt2 = Math.Round(0.00046 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    // ACTsCnt3 counts back from RefFreCnt: 200 − 0.00033 × 20000 = 193.4, which
                    // rounds to 193.
                    acdc.ACTsCnt3 = Math.Round(Convert.ToDouble(acdc.RefFreCnt)
                                               - 0.00033 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.ACTsCnt4 = Math.Round(0.002367 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.ACTsCnt5 = Math.Round(0.0004 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.ACTsCnt6 = Math.Round(0.000533 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.TimeTsBase = Math.Round(0.1 * Convert.ToDouble(acdc.CtrlFreq)).ToString();

                    // These are time spans converted to control-interrupt counts. With 20000, 5 ms
                    // is 100 and 1 s is 20000. Timer1MsPRD is 0.001 × 20000 − 1 = 19, and it is
                    // not rounded.
                    acdc.Time5ms = Math.Round(0.005 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.Time10ms = Math.Round(0.01 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.Time12ms = Math.Round(0.012 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.Time15ms = Math.Round(0.015 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.Time1s = Math.Round(1.0 * Convert.ToDouble(acdc.CtrlFreq)).ToString();
                    acdc.Timer1MsPRD = (0.001 * Convert.ToDouble(acdc.CtrlFreq) - 1).ToString();

                    // wn, wd and wz are fixed here and do not come from the XML. Only Ts depends
                    // on the configuration.
                    double wn = 2 * Math.PI * 100;

                    double wn_2 = 1 / (wn * wn);
                    double wd = 7 / wn;
                    double wz = 0.12 / wn;
                    double Ts = Convert.ToDouble(acdc.CtrlTs);
                    // All five coefficients share the denominator 4·wn_2 + 2·wd·Ts + Ts². The A0
                    // and A2 numerators use wz where the B2 numerator uses wd.
                    acdc.BandTrapCtrlA0 = ((4 * wn_2 + 2 * wz * Ts + Ts * Ts) / (4 * wn_2 + 2 * wd * Ts + Ts * Ts)).ToString("F15");
                    acdc.BandTrapCtrlA1 = ((8 * wn_2 - 2 * Ts * Ts) / (4 * wn_2 + 2 * wd * Ts + Ts * Ts)).ToString("F15");
                    acdc.BandTrapCtrlA2 = ((4 * wn_2 - 2 * wz * Ts + Ts * Ts) / (4 * wn_2 + 2 * wd * Ts + Ts * Ts)).ToString("F15");
                    // B1 equals A1 because that numerator has no wz or wd term.
                    acdc.BandTrapCtrlB1 = acdc.BandTrapCtrlA1;
                    acdc.BandTrapCtrlB2 = ((4 * wn_2 - 2 * wd * Ts + Ts * Ts) / (4 * wn_2 + 2 * wd * Ts + Ts * Ts)).ToString("F15");

                    double kp_lw = 5;
                    // wn is reassigned here, so the coefficients above must be computed before
                    // this line.
                    wn = 314;
                    double ki_lw = 10;
                    double kr_lw = 158.0;
                    // Each set shares the denominator 4 + 4·ki·Ts + wn²·Ts². The B1 and A1
                    // numerators do not depend on kr or ki.
                    acdc.QPRCtrlLWB0 = ((kp_lw * wn * wn * Ts * Ts + 4 * kr_lw * ki_lw * Ts + 4 * kp_lw * ki_lw * Ts + 4 * kp_lw) / (4 + 4 * ki_lw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlLWB1 = ((2 * kp_lw * wn * wn * Ts * Ts - 8 * kp_lw) / (4 + 4 * ki_lw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlLWB2 = ((kp_lw * wn * wn * Ts * Ts - 4 * kr_lw * ki_lw * Ts - 4 * kp_lw * ki_lw * Ts + 4 * kp_lw) / (4 + 4 * ki_lw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlLWA1 = ((2 * wn * wn * Ts * Ts - 8) / (4 + 4 * ki_lw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlLWA2 = ((wn * wn * Ts * Ts - 4 * ki_lw * Ts + 4) / (4 + 4 * ki_lw * Ts + wn * wn * Ts * Ts)).ToString("F15");

                    // Same formulas as the block above, with a different fixed gain set.
                    double kp_bw = 20;
                    double kr_bw = 5000;
                    double ki_bw = 5;
                    acdc.QPRCtrlBWB0 = ((kp_bw * wn * wn * Ts * Ts + 4 * kr_bw * ki_bw * Ts + 4 * kp_bw * ki_bw * Ts + 4 * kp_bw) / (4 + 4 * ki_bw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWB1 = ((2 * kp_bw * wn * wn * Ts * Ts - 8 * kp_bw) / (4 + 4 * ki_bw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWB2 = ((kp_bw * wn * wn * Ts * Ts - 4 * kr_bw * ki_bw * Ts - 4 * kp_bw * ki_bw * Ts + 4 * kp_bw) / (4 + 4 * ki_bw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWA1 = ((2 * wn * wn * Ts * Ts - 8) / (4 + 4 * ki_bw * Ts + wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWA2 = ((wn * wn * Ts * Ts - 4 * ki_bw * Ts + 4) / (4 + 4 * ki_bw * Ts + wn * wn * Ts * Ts)).ToString("F15");

                    //3次分量
                    acdc.QPRCtrlBWB03 = ((kp_bw * 9 * wn * wn * Ts * Ts + 4 * kr_bw * ki_bw * Ts + 4 * kp_bw * ki_bw * Ts + 4 * kp_bw) / (4 + 4 * ki_bw * Ts + 9 * wn * wn * Ts * Ts)).ToString("F15");
                    // Each wn² of the block above becomes 9·wn², which is (3·wn)².
                    acdc.QPRCtrlBWB13 = ((2 * kp_bw * 9 * wn * wn * Ts * Ts - 8 * kp_bw) / (4 + 4 * ki_bw * Ts + 9 * wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWB23 = ((kp_bw * 9 * wn * wn * Ts * Ts - 4 * kr_bw * ki_bw * Ts - 4 * kp_bw * ki_bw * Ts + 4 * kp_bw) / (4 + 4 * ki_bw * Ts + 9 * wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWA13 = ((18 * wn * wn * Ts * Ts - 8) / (4 + 4 * ki_bw * Ts + 9 * wn * wn * Ts * Ts)).ToString("F15");
                    acdc.QPRCtrlBWA23 = ((9 * wn * wn * Ts * Ts - 4 * ki_bw * Ts + 4) / (4 + 4 * ki_bw * Ts + 9 * wn * wn * Ts * Ts)).ToString("F15");

                    // With CtrlFreq 20000, N is 400. SinCtrlStep is then 2π / 400 ≈ 0.015707963,
                    // parsed back from the N string.
                    double N = Math.Round(0.02 * Convert.ToDouble(acdc.CtrlFreq));
                    acdc.N = N.ToString();
                    acdc.SinCtrlStep = (2 * Math.PI / Convert.ToDouble(acdc.N)).ToString("F9");
                    // The four angle thresholds sit one step plus 0.00001 rad inside 0, π and 2π.
                    // For example, RadLNOnThreshold ≈ 0.015717963.
                    acdc.RadLNOnThreshold = (Convert.ToDouble(acdc.SinCtrlStep) + 0.00001).ToString("F9");
                    acdc.RadLNOffThreshold = (Math.PI - Convert.ToDouble(acdc.SinCtrlStep) - 0.00001).ToString("F9");
                    acdc.RadNLOnThreshold = (Math.PI + Convert.ToDouble(acdc.SinCtrlStep) + 0.00001).ToString("F9");
                    acdc.RadNLOffThreshold = (2 * Math.PI - Convert.ToDouble(acdc.SinCtrlStep) - 0.00001).ToString("F9");
                    // The first threshold uses the default ToString, and the second is formatted
                    // "F7".
                    acdc.RadISampleCmpThreshold1 = (Convert.ToDouble(acdc.SinCtrlStep) * 12.5).ToString();
                    acdc.RadISampleCmpThreshold2 = (Math.PI + Convert.ToDouble(acdc.SinCtrlStep) * 12.5).ToString("F7");

                    // Voltage thresholds are rated value × per-unit setting × 10, floored. For
                    // example, "220.0" × 1.2 × 10 gives 2640.
                    acdc.ACVolMaxProThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedVol) * Convert.ToDouble(acdc.ACVolMaxPro) * 10).ToString();
                    acdc.ACVolMinProThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedVol) * Convert.ToDouble(acdc.ACVolMinPro) * 10).ToString();
                    acdc.ACVolMaxRecThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedVol) * Convert.ToDouble(acdc.ACVolMaxRec) * 10).ToString();
                    acdc.ACVolMinRecThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedVol) * Convert.ToDouble(acdc.ACVolMinRec) * 10).ToString();

                    // Frequency thresholds are not scaled by 10. For example, 50 × 1.1 floors to
                    // 55.
                    acdc.ACFreMaxProThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedFre) * Convert.ToDouble(acdc.ACFreMaxPro)) .ToString();
                    acdc.ACFreMinProThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedFre) * Convert.ToDouble(acdc.ACFreMinPro)) .ToString();
                    acdc.ACFreMaxRecThresh = Math.Floor(
                        Convert.ToDouble(acdc.ACRatedFre) * Convert.ToDouble(acdc.ACFreMaxRec)) .ToString();
                    // Only this threshold rounds up. For example, 50 × 0.95 = 47.5 becomes 48.
                    acdc.ACFreMinRecThresh = Math.Ceiling(
                        Convert.ToDouble(acdc.ACRatedFre) * Convert.ToDouble(acdc.ACFreMinRec)) .ToString();

                    // The DC thresholds use the same ×10 floor as the AC voltage ones, based on
                    // DCRatedVol.
                    acdc.DCVolMaxProThresh = Math.Floor(
                        Convert.ToDouble(acdc.DCRatedVol) * Convert.ToDouble(acdc.DCVolMaxPro) * 10) .ToString();
                    acdc.DCVolMinProThresh = Math.Floor(
                        Convert.ToDouble(acdc.DCRatedVol) * Convert.ToDouble(acdc.DCVolMinPro) * 10) .ToString();
                    acdc.DCVolMaxRecThresh = Math.Floor(
                        Convert.ToDouble(acdc.DCRatedVol) * Convert.ToDouble(acdc.DCVolMaxRec) * 10) .ToString();
                    acdc.DCVolMinRecThresh = Math.Floor(
                        Convert.ToDouble(acdc.DCRatedVol) * Convert.ToDouble(acdc.DCVolMinRec) * 10) .ToString();
                }
                catch
                {
                    // Logs a red message. The OtherConfig section is still read afterwards.
                    LogInfo("控制参数匹配输入有误！", Brushes.Red);
                }

                // This loop sits outside any try block, so a value without the expected '|' makes
                // the index throw out of the method.
                var OtherConfigXML = XMLDoc.Element("OtherConfig");
                foreach (var item in OtherConfigXML.Attributes())
                {
                    switch (item.Name.ToString())
                    {
                        case "测试程序选择":
                            acdc.DebugType = item.Value.Split('|')[0];
                            break;
                        case "发波中断数选择":
                            // This value must contain a '|'. The text before it becomes
                            // PulseNumLimit and the text after it becomes TestTimeThreshHold.
                            acdc.PulseNumLimit = item.Value.Split('|')[0];
                            acdc.TestTimeThreshHold = item.Value.Split('|')[1];
                            break;
                        case "中断源选择":
                            // The segment after the first '|' gets "_Handler" appended. For
                            // example, "x|TIM1" gives "TIM1_Handler".
                            acdc.IntSrc = item.Value.Split('|')[1] + "_Handler";
                            break;
                    }
                }

                // Maps the selected test-program label to "0", "1" or "2". Any other text, or null
                // when the attribute was absent, is left unchanged.
                switch (acdc.DebugType)
                {
                    case "驱动测试程序":
                        acdc.DebugType = "0";
                        break;
                    case "开环测试程序":
                        acdc.DebugType = "1";
                        break;
                    case "闭环测试程序":
                        acdc.DebugType = "2";
                        break;
                }
            }

            // Runs for every scheme, inside or outside the CCM branch.
            acdc.SelectedID = SelectedID;
            // Each flag uses exact equality with one full ID, so at most one of the eight can be
            // "1". An ID that matches none of them leaves all eight at "0".
            acdc.SinglePFC = SelectedID == "AC<->DC: CCM: 单路: 单路CCM_PFC" ? "1" : "0";
            acdc.SingleInvOff = SelectedID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" ? "1" : "0";
            acdc.SingleInv = SelectedID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" ? "1" : "0";
            acdc.SinglePFCInv = SelectedID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" ? "1" : "0";

            acdc.DoublePFC = SelectedID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" ? "1" : "0";
            acdc.DoubleInvOff = SelectedID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" ? "1" : "0";
            acdc.DoubleInv = SelectedID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid" ? "1" : "0";
            acdc.DoublePFCInv = SelectedID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter" ? "1" : "0";

            return acdc;
        }
    }
}
