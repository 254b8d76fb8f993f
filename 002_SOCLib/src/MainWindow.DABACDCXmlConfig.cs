/*
 * Builds a DABXmlConfig or an ACDCXmlConfig from window state: the shared dabMCUIPConfigOb entry
 * list, the dabADCDic lookup, dabSpecParameters and the proLoc/ddlLoc fields. Both builders read
 * dabMCUIPConfigOb by fixed index, so the position of each entry is the contract between this code
 * and whatever fills that list. Each builder follows the same order. It builds the configured pins
 * first, and derives the ADC channel lists from those pins. It then converts timing values to hex
 * strings, assigns HRPWM bridges and spare HRPWM names, and sets comparator and EMB flags. Only
 * the hex conversions are guarded, so a missing dictionary key or a value without a '-' throws out
 * of either method.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads entries 0–14 of dabMCUIPConfigOb and entry 3 of dabSpecParameters. Pin entries are
        /// 0–3 (analog) and 8–12 (EMB inputs), bridges are 4–7, and dead time and burst period are
        /// 13 and 14. It returns a new object and writes no window state.
        /// </summary>
        private DABXmlConfig GetDABXmlConfig()
        {
            #region ConfiguredPins
            DABXmlConfig obj = new DABXmlConfig();
            List<Pin> ConfiguredPins1 = new List<Pin>();
            // Each analog entry's Value has the form "num-port", for example "a-b" gives NameNum
            // "a" and NamePort "b". The Value is also the dabADCDic key for the signal name, so an
            // unknown Value throws KeyNotFoundException.
            for (int i = 0; i < 4; i++)
                ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].Value).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].Value).Split('-')[1], Signal = dabADCDic[dabMCUIPConfigOb[i].Value], DDIS = "ANALOG" });
            // Entries 8–12 add a pin only when their Value names an EMB port or an EMB comparator;
            // any other value adds nothing. For these entries the physical pin comes from
            // ValueBuf, not Value.
            for (int i = 8; i < 13; i++)
            {
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-PORT1"))
                    ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[1], Signal = dabMCUIPConfigOb[i].Value, DDIS = "n/a" });
                // The signal joins the second part of Value with the third part of ValueBuf. For
                // example, Value "EMB-CMP1" with ValueBuf "x-y-INP2" gives "CMP1-INP2". ValueBuf
                // therefore needs at least three '-'-separated parts.
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-CMP"))
                    ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[1], Signal = (dabMCUIPConfigOb[i].Value.Split('-')[1] + "-" + dabMCUIPConfigOb[i].ValueBuf.Split('-')[2]), DDIS = "ANALOG" });
            }
            obj.ConfiguredPins = ConfiguredPins1;
            #endregion

            #region ADC
            // One builder per ADC, each collecting "signal:port" items separated by '.'.
            StringBuilder str1 = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            StringBuilder str3 = new StringBuilder();

            foreach (Pin pin in ConfiguredPins1)
            {
                string str = pin.Signal + ":" + pin.NamePort;
                // The checks are substring tests, so they overlap. A signal containing "ADC12"
                // lands in both str1 and str2, and one containing "ADC123" lands in all three
                // builders. "ADC123" does not contain "ADC3", so str3 gets it once.
                if (pin.Signal.Contains("ADC1"))
                    str1.Append("." + str);
                if (pin.Signal.Contains("ADC12"))
                    str2.Append("." + str);
                if (pin.Signal.Contains("ADC123"))
                    str3.Append("." + str);
                if (pin.Signal.Contains("ADC3"))
                    str3.Append("." + str);
            }

            // Each item was appended with a leading '.', so removing the first character turns
            // ".s1:p1.s2:p2" into "s1:p1.s2:p2".
            if (str1.Length > 0)
                str1.Remove(0, 1);
            if (str2.Length > 0)
                str2.Remove(0, 1);
            if (str3.Length > 0)
                str3.Remove(0, 1);

            // ADC1 always gets 16 channels, numbered 0–15, whatever pins exist.
            List<ADCCh> ADC1Chs1 = new List<ADCCh>();
            for (int i = 0; i < 16; i++)
            {
                string IsSampIn = "false";
                string InstPin = "";
                for (int j = 0; j < 4; j++)
                {
                    string strIn = dabMCUIPConfigOb[j].ValueBuf;
                    // A channel is sampled when an analog entry's ValueBuf mentions the ADC and
                    // its text after "-IN" equals the channel number. For example, a ValueBuf
                    // ending in "-IN5" matches channel 5 only. The "ADC1" test also matches text
                    // containing "ADC12" or "ADC123". If "-IN" is absent, IndexOf returns -1 and
                    // the comparison uses the text from the third character on. The first matching
                    // entry wins.
                    if (strIn.Contains("ADC1") && strIn.Substring(strIn.IndexOf("-IN") + 3) == i.ToString())
                    {
                        IsSampIn = "true";
                        InstPin = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                // The last channel is always enabled and lists "IREF" ahead of the collected
                // signals. Every other channel is enabled only when at least one pin feeds this
                // ADC, and all of them share the same signal list.
                if (i == 15)
                    ADC1Chs1.Add(new ADCCh("ADC1", "true", i.ToString(), IsSampIn, str1.Length > 0 ? "IREF." + str1 : "IREF", InstPin));
                else
                    ADC1Chs1.Add(new ADCCh("ADC1", str1.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str1.ToString(), InstPin));
            }
            obj.ADC1Chs = ADC1Chs1;

            List<ADCCh> ADC2Chs1 = new List<ADCCh>();
            // ADC2 covers channels 4–15, which gives 12 entries, and channel 15 carries IREF.
            for (int i = 4; i < 16; i++)
            {
                string IsSampIn = "false";
                string InstPin = "";

                for (int j = 0; j < 4; j++)
                {
                    string strIn = dabMCUIPConfigOb[j].ValueBuf;
                    if (strIn.Contains("ADC2") && strIn.Substring(strIn.IndexOf("-IN") + 3) == i.ToString())
                    {
                        IsSampIn = "true";
                        InstPin = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                if (i == 15)
                    ADC2Chs1.Add(new ADCCh("ADC2", "true", i.ToString(), IsSampIn, str2.Length > 0 ? "IREF." + str2 : "IREF", InstPin));
                else
                    ADC2Chs1.Add(new ADCCh("ADC2", str2.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str2.ToString(), InstPin));
            }
            obj.ADC2Chs = ADC2Chs1;

            List<ADCCh> ADC3Chs1 = new List<ADCCh>();
            // ADC3 covers channels 0–11 with 4 and 5 omitted, which gives 10 entries. Channel 11
            // is its last and carries IREF.
            for (int i = 0; i < 12; i++)
            {
                if (i == 4 || i == 5)
                    continue;
                {
                    string IsSampIn = "false";
                    string InstPin = "";

                    for (int j = 0; j < 4; j++)
                    {
                        string strIn = dabMCUIPConfigOb[j].ValueBuf;
                        if (strIn.Contains("ADC3") && strIn.Substring(strIn.IndexOf("-IN") + 3) == i.ToString())
                        {
                            IsSampIn = "true";
                            InstPin = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                            break;
                        }
                    }
                    if (i == 11)
                        ADC3Chs1.Add(new ADCCh("ADC3", "true", i.ToString(), IsSampIn, str3.Length > 0 ? "IREF." + str3 : "IREF", InstPin));
                    else
                        ADC3Chs1.Add(new ADCCh("ADC3", str3.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str3.ToString(), InstPin));
                }

            }
            obj.ADC3Chs = ADC3Chs1;
            #endregion

            #region DeadTime
            // Entry 13's Value is read as hex and rewritten in upper case without leading zeros,
            // for example "001a" becomes "1A". If parsing fails, the raw text is kept unchanged.
            string DeadTime1 = dabMCUIPConfigOb[13].Value;
            try
            {
                DeadTime1 = Convert.ToInt32(DeadTime1, 16).ToString("X");
            }
            catch { }
            obj.DeadTime = DeadTime1;
            #endregion

            #region BMPeriod
            // Entry 14 gets the same hex normalisation as the dead time.
            string BMPeriod1 = dabMCUIPConfigOb[14].Value;
            try
            {
                BMPeriod1 = Convert.ToInt32(BMPeriod1, 16).ToString("X");
            }
            catch { }
            obj.BMPeriod = BMPeriod1;
            #endregion

            #region Period
            // The rate is parsed as a decimal int, and 7680000 is divided by it using integer
            // division. The quotient is written as hex, so a rate of 20000 gives 384, which is
            // "180". A zero rate or non-numeric text is caught, and the raw rate string is kept.
            string Period1 = dabSpecParameters[3].Rate;
            try
            {
                Period1 = ((7680000 / Convert.ToInt32(Period1))).ToString("X");
            }
            catch { }
            obj.Period = Period1;
            #endregion

            #region Bridge
            // Entries 4–7 give the four bridges. Value is the HRPWM number as text and ValueBuf is
            // its swap setting.
            obj.Bridge1HrpwmName = dabMCUIPConfigOb[4].Value;
            obj.Bridge1Swap = dabMCUIPConfigOb[4].ValueBuf;
            obj.Bridge2HrpwmName = dabMCUIPConfigOb[5].Value;
            obj.Bridge2Swap = dabMCUIPConfigOb[5].ValueBuf;
            obj.Bridge3HrpwmName = dabMCUIPConfigOb[6].Value;
            obj.Bridge3Swap = dabMCUIPConfigOb[6].ValueBuf;
            obj.Bridge4HrpwmName = dabMCUIPConfigOb[7].Value;
            obj.Bridge4Swap = dabMCUIPConfigOb[7].ValueBuf;
            // Picks the lowest HRPWM number from 2–6 that no bridge uses. The inner loop leaves j
            // at 8 only when nothing matched, and that ends the search. The four bridges can
            // occupy at most four of the five candidates, so a free one is always found. For
            // example, bridges on 2, 3, 5 and 6 give "4".
            for (int i = 2; i < 7; i++)
            {
                obj.LeftHrpwmName = i.ToString();
                int j;
                for (j = 4; j < 8; j++)
                {
                    if (obj.LeftHrpwmName == dabMCUIPConfigOb[j].Value)
                    {
                        break;
                    }
                }
                if (j == 8)
                {
                    break;
                }
            }
            #endregion

            #region CMP 
            // Defaults for every comparator, DAC and EMB port; the loop below switches on only
            // those named by entries 8–12.
            obj.EMBCMP1En = "DISABLE";
            obj.CMP1En = "false";
            obj.CMP1INPNum = "INP1";
            obj.DAC11Init = "0";
            obj.EMBCMP2En = "DISABLE";
            obj.CMP2En = "false";
            obj.CMP2INPNum = "INP1";
            obj.DAC12Init = "0";
            obj.DAC1En = "false";
            obj.EMBCMP3En = "DISABLE";
            obj.CMP3En = "false";
            obj.CMP3INPNum = "INP1";
            obj.DAC21Init = "0";
            obj.EMBPort1En = "DISABLE";
            obj.EMBPort2En = "DISABLE";
            obj.EMBPort3En = "DISABLE";
            obj.EMBPort4En = "DISABLE";
            obj.EMBPort5En = "DISABLE";
            // Values are matched exactly here, unlike the substring tests used when building pins.
            // The comparator input is the third part of ValueBuf, and ValueBufBuf supplies the DAC
            // start value.
            for (int i = 8; i < 13; i++)
            {
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP1")
                {
                    obj.EMBCMP1En = "ENABLE";
                    obj.CMP1En = "true";
                    obj.CMP1INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    obj.DAC11Init = dabMCUIPConfigOb[i].ValueBufBuf;

                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP2")
                {
                    obj.EMBCMP2En = "ENABLE";
                    obj.CMP2En = "true";
                    obj.CMP2INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    obj.DAC12Init = dabMCUIPConfigOb[i].ValueBufBuf;

                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP3")
                {
                    obj.EMBCMP3En = "ENABLE";
                    obj.CMP3En = "true";
                    obj.CMP3INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    obj.DAC21Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                // DAC1 is shared by comparators 1 and 2, so it is enabled if either one is. The
                // flags persist across iterations, so entry order does not matter.
                if (obj.CMP1En == "true" || obj.CMP2En == "true")
                    obj.DAC1En = "true";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN1")
                    obj.EMBPort1En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN2")
                    obj.EMBPort2En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN3")
                    obj.EMBPort3En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN4")
                    obj.EMBPort4En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN5")
                    obj.EMBPort5En = "ENABLE";
            }
            obj.EMBHrpwm2En = "DISABLE";
            obj.EMBHrpwm2Lev = "LOW";
            obj.EMBHrpwm3En = "DISABLE";
            obj.EMBHrpwm3Lev = "LOW";
            obj.EMBHrpwm4En = "DISABLE";
            obj.EMBHrpwm4Lev = "LOW";
            obj.EMBHrpwm5En = "DISABLE";
            obj.EMBHrpwm5Lev = "LOW";
            obj.EMBHrpwm6En = "DISABLE";
            obj.EMBHrpwm6Lev = "LOW";
            // Each HRPWM number assigned to a bridge is enabled with level HIGH. The number left
            // free above keeps DISABLE/LOW.
            for (int i = 4; i < 8; i++)
            {
                if (dabMCUIPConfigOb[i].Value == "2")
                {
                    obj.EMBHrpwm2En = "ENABLE";
                    obj.EMBHrpwm2Lev = "HIGH";
                }
                if (dabMCUIPConfigOb[i].Value == "3")
                {
                    obj.EMBHrpwm3En = "ENABLE";
                    obj.EMBHrpwm3Lev = "HIGH";
                }
                if (dabMCUIPConfigOb[i].Value == "4")
                {
                    obj.EMBHrpwm4En = "ENABLE";
                    obj.EMBHrpwm4Lev = "HIGH";
                }
                if (dabMCUIPConfigOb[i].Value == "5")
                {
                    obj.EMBHrpwm5En = "ENABLE";
                    obj.EMBHrpwm5Lev = "HIGH";
                }
                if (dabMCUIPConfigOb[i].Value == "6")
                {
                    obj.EMBHrpwm6En = "ENABLE";
                    obj.EMBHrpwm6Lev = "HIGH";
                }
            }
            #endregion
            // Locations are copied from window fields as they are when this method runs.
            obj.ProLoc = proLoc;
            obj.DDLLoc = ddlLoc;
            return obj;
        }

        /// <summary>
        /// Uses a different index layout from the DAB builder. Analog pins are entries 0–5, bridges
        /// 6–8, comparator and EMB entries 9–13, and direction-command inputs 15–16. The rate comes
        /// from dabSpecParameters[4]. ADC channel assignments are fixed per entry instead of read
        /// from ValueBuf.
        /// </summary>
        private ACDCXmlConfig GetACDCXmlConfig()
        {
            #region ConfiguredPins
            ACDCXmlConfig obj = new ACDCXmlConfig();
            List<Pin> ConfiguredPins1 = new List<Pin>();
            // Same "num-port" split and dabADCDic lookup as the DAB builder, applied to six analog
            // entries.
            for (int i = 0; i < 6; i++)
                ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].Value).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].Value).Split('-')[1], Signal = dabADCDic[dabMCUIPConfigOb[i].Value], DDIS = "ANALOG" });
            // The else-if belongs to the EMB-CMP test, so a Value containing "CMP" but not
            // "EMB-CMP" keeps its whole Value as the signal prefix. For example, Value "CMP2" with
            // ValueBuf "x-y-INP1" gives "CMP2-INP1".
            for (int i = 9; i < 14; i++)
            {
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-PORT1"))
                    ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[1], Signal = dabMCUIPConfigOb[i].Value, DDIS = "n/a" });
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-CMP"))
                    ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[1], Signal = (dabMCUIPConfigOb[i].Value.Split('-')[1] + "-" + dabMCUIPConfigOb[i].ValueBuf.Split('-')[2]), DDIS = "ANALOG" });
                else if (dabMCUIPConfigOb[i].Value.Contains("CMP"))
                    ConfiguredPins1.Add(new Pin() { NameNum = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[0], NamePort = (dabMCUIPConfigOb[i].ValueBuf).Split('-')[1], Signal = dabMCUIPConfigOb[i].Value + "-" + dabMCUIPConfigOb[i].ValueBuf.Split('-')[2], DDIS = "ANALOG" });
            }
            obj.ConfiguredPins = ConfiguredPins1;
            #endregion
            // Entries 15 and 16 must also be "pin-port" strings, or the index 1 lookup throws.
            obj.PFCDirCmdInputPin = dabMCUIPConfigOb[15].Value.Split('-')[0];
            obj.PFCDirCmdInputPort = dabMCUIPConfigOb[15].Value.Split('-')[1];
            obj.InvDirCmdInputPin = dabMCUIPConfigOb[16].Value.Split('-')[0];
            obj.InvDirCmdInputPort = dabMCUIPConfigOb[16].Value.Split('-')[1];
            #region ADC
            StringBuilder str1 = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            StringBuilder str3 = new StringBuilder();

            // Same substring grouping into the three ADC lists as in the DAB builder.
            foreach (Pin pin in ConfiguredPins1)
            {
                string str = pin.Signal + ":" + pin.NamePort;
                if (pin.Signal.Contains("ADC1"))
                    str1.Append("." + str);
                if (pin.Signal.Contains("ADC12"))
                    str2.Append("." + str);
                if (pin.Signal.Contains("ADC123"))
                    str3.Append("." + str);
                if (pin.Signal.Contains("ADC3"))
                    str3.Append("." + str);
            }

            if (str1.Length > 0)
                str1.Remove(0, 1);
            if (str2.Length > 0)
                str2.Remove(0, 1);
            if (str3.Length > 0)
                str3.Remove(0, 1);

            // The sampled channels are hard-wired here. Channels 0–1 read entry 3, channels 2–3
            // read entry 1, channels 4–5 read entry 5, and channels 6–15 are not sampled.
            List<ADCCh> ADC1Chs1 = new List<ADCCh>();
            for (int i = 0; i < 16; i++)
            {
                string IsSampIn = "false";
                string InstPin = "";
                if (i < 2)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[3].Value] + ":" + dabMCUIPConfigOb[3].Value.Split('-')[1];
                }
                else if (i < 4)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[1].Value] + ":" + dabMCUIPConfigOb[1].Value.Split('-')[1];
                }
                else if (i < 6)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[5].Value] + ":" + dabMCUIPConfigOb[5].Value.Split('-')[1];
                }

                if (i == 15)
                    ADC1Chs1.Add(new ADCCh("ADC1", "true", i.ToString(), IsSampIn, str1.Length > 0 ? "IREF." + str1 : "IREF", InstPin));
                else
                    ADC1Chs1.Add(new ADCCh("ADC1", str1.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str1.ToString(), InstPin));
            }
            obj.ADC1Chs = ADC1Chs1;

            List<ADCCh> ADC2Chs1 = new List<ADCCh>();
            // On ADC2, channels 4, 5 and 8 read entry 4, and channels 6–7 read entry 0. Channel 15
            // again carries IREF.
            for (int i = 4; i < 16; i++)
            {
                string IsSampIn = "false";
                string InstPin = "";
                if (i < 6)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[4].Value] + ":" + dabMCUIPConfigOb[4].Value.Split('-')[1];
                }
                else if (i < 8)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[0].Value] + ":" + dabMCUIPConfigOb[0].Value.Split('-')[1];
                }
                else if (i == 8)
                {
                    IsSampIn = "true";
                    InstPin = dabADCDic[dabMCUIPConfigOb[4].Value] + ":" + dabMCUIPConfigOb[4].Value.Split('-')[1];
                }

                if (i == 15)
                    ADC2Chs1.Add(new ADCCh("ADC2", "true", i.ToString(), IsSampIn, str2.Length > 0 ? "IREF." + str2 : "IREF", InstPin));
                else
                    ADC2Chs1.Add(new ADCCh("ADC2", str2.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str2.ToString(), InstPin));
            }
            obj.ADC2Chs = ADC2Chs1;

            List<ADCCh> ADC3Chs1 = new List<ADCCh>();
            // On ADC3, channels 0–3 read entry 2. Channels 4 and 5 are skipped, and the channels
            // after them are present but not sampled.
            for (int i = 0; i < 12; i++)
            {
                if (i == 4 || i == 5)
                    continue;
                {
                    string IsSampIn = "false";
                    string InstPin = "";
                    if (i < 4)
                    {
                        IsSampIn = "true";
                        InstPin = dabADCDic[dabMCUIPConfigOb[2].Value] + ":" + dabMCUIPConfigOb[2].Value.Split('-')[1];
                    }

                    if (i == 11)
                        ADC3Chs1.Add(new ADCCh("ADC3", "true", i.ToString(), IsSampIn, str3.Length > 0 ? "IREF." + str3 : "IREF", InstPin));
                    else
                        ADC3Chs1.Add(new ADCCh("ADC3", str3.Length > 0 ? "true" : "false", i.ToString(), IsSampIn, str3.ToString(), InstPin));
                }
            }
            obj.ADC3Chs = ADC3Chs1;
            #endregion

            #region Period
            string Period1 = dabSpecParameters[4].Rate;
            try
            {
                // Same division as the DAB period, then scaled by 1000 after truncation. A rate of
                // 50 gives 153600 × 1000 = 153600000, which is "927C000". The quotient must stay
                // at or below 2147483 for the product to fit an int, which holds for any rate of 4
                // or more.
                Period1 = ((7680000 / Convert.ToInt32(Period1)) * 1000).ToString("X");
            }
            catch { }
            obj.Period = Period1;
            #endregion

            #region Bridge
            // Only three bridges here, so three of the candidate HRPWM numbers 1–6 remain free.
            obj.Bridge1HrpwmName = dabMCUIPConfigOb[6].Value;
            obj.Bridge1Swap = dabMCUIPConfigOb[6].ValueBuf;
            obj.Bridge2HrpwmName = dabMCUIPConfigOb[7].Value;
            obj.Bridge2Swap = dabMCUIPConfigOb[7].ValueBuf;
            obj.Bridge3HrpwmName = dabMCUIPConfigOb[8].Value;
            obj.Bridge3Swap = dabMCUIPConfigOb[8].ValueBuf;
            int k;
            int j;
            // First spare is the lowest number from 1–6 that entries 6–8 do not use; j reaching 9
            // means no match.
            for (k = 1; k < 7; k++)
            {
                obj.LeftHrpwmName = k.ToString();
                for (j = 6; j < 9; j++)
                {
                    if (obj.LeftHrpwmName == dabMCUIPConfigOb[j].Value)
                    {
                        break;
                    }
                }
                if (j == 9)
                {
                    break;
                }
            }

            // Second spare repeats the search but skips the first spare. For example, bridges on
            // 1, 2 and 4 give "3" first and "5" here.
            for (k = 1; k < 7; k++)
            {
                obj.Left1HrpwmName = k.ToString();
                if (obj.Left1HrpwmName == obj.LeftHrpwmName)
                {
                    continue;
                }
                for (j = 6; j < 9; j++)
                {
                    if (obj.Left1HrpwmName == dabMCUIPConfigOb[j].Value)
                    {
                        break;
                    }
                }
                if (j == 9)
                {
                    break;
                }
            }

            // Third spare skips both earlier picks, so with bridges on 1, 2 and 4 it becomes "6".
            // Three bridges leave at least three free numbers, so each search stops on an unused
            // one.
            for (k = 1; k < 7; k++)
            {
                obj.Left2HrpwmName = k.ToString();
                if (obj.Left2HrpwmName == obj.LeftHrpwmName)
                {
                    continue;
                }
                if (obj.Left2HrpwmName == obj.Left1HrpwmName)
                {
                    continue;
                }
                for (j = 6; j < 9; j++)
                {
                    if (obj.Left2HrpwmName == dabMCUIPConfigOb[j].Value)
                    {
                        break;
                    }
                }
                if (j == 9)
                {
                    break;
                }
            }
            #endregion

            #region CMP 
            // All three comparators are enabled on input INP1. Their DAC start values come from
            // entries 9, 10 and 12, so those entries must carry ValueBufBuf.
            obj.EMBCMP1En = "ENABLE";
            obj.CMP1En = "true";
            obj.CMP1INPNum = "INP1";
            obj.DAC11Init = dabMCUIPConfigOb[9].ValueBufBuf;
            obj.EMBCMP2En = "ENABLE";
            obj.CMP2En = "true";
            obj.CMP2INPNum = "INP1";
            obj.DAC12Init = dabMCUIPConfigOb[10].ValueBufBuf;
            obj.DAC1En = "true";
            obj.EMBCMP3En = "ENABLE";
            obj.CMP3En = "true";
            obj.CMP3INPNum = "INP1";
            obj.DAC21Init = dabMCUIPConfigOb[12].ValueBufBuf;
            // EMB port 4 starts enabled. Entry 11 can enable one more port, but nothing here turns
            // a port off.
            obj.EMBPort1En = "DISABLE";
            obj.EMBPort2En = "DISABLE";
            obj.EMBPort3En = "DISABLE";
            obj.EMBPort4En = "ENABLE";
            obj.EMBPort5En = "DISABLE";
            // The range 11 to 12 runs exactly once, checking only entry 11.
            for (int i = 11; i < 12; i++)
            {
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN1")
                    obj.EMBPort1En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN2")
                    obj.EMBPort2En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN3")
                    obj.EMBPort3En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN4")
                    obj.EMBPort4En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN5")
                    obj.EMBPort5En = "ENABLE";
            }
            #endregion
            // Locations are copied from window fields as they are when this method runs.
            obj.ProLoc = proLoc;
            obj.DDLLoc = ddlLoc;
            return obj;
        }
    }
}
