/*
 * Assembles a DABXmlConfig for an FSBB-based DAB converter from the window's dabMCUIPConfigOb
 * selections, with dabADCDic mapping selected inputs to ADC signal names. GetFSBBXmlConfig reads
 * entries by fixed index: 0–5 analog inputs, 6–8 bridge PWM legs, 9–11 protection inputs, 12–15
 * EEV sources and 16–19 deadtimes. It first collects the pins, then derives per-ADC channel lists
 * from them, then fills the deadtime, bridge, comparator/DAC and EEV fields, and finally copies
 * proLoc and ddlLoc. dabMCUIPConfigOb must already hold at least twenty entries, and dabADCDic the
 * keys the inputs select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;
using System.Text;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Descriptor for TextBlock.Text, resolved once for the class; through it, Text value
        /// changes on any TextBlock can be subscribed with AddValueChanged.
        /// </summary>
        private static System.ComponentModel.DependencyPropertyDescriptor descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(TextBlock.TextProperty, typeof(TextBlock));

        #region DAB protection FSBB design: generate configuration for HW modules: PWM, deadtime, etc.
        #region code gen. for FSBB based DAB Converter

        /// <summary>
        /// Returns a new config on each call and only reads dabMCUIPConfigOb and dabADCDic.
        /// </summary>
        private DABXmlConfig GetFSBBXmlConfig()
        {
            DABXmlConfig aXmlConfigV = new DABXmlConfig();
            List<Pin> Pins = new List<Pin>();
            //configure dab: ip1-6 
            for (int i = 0; i < 6; i++)
            {
                // Value is split on '-': the first part becomes NameNum and the second NamePort,
                // so "A-B" gives NameNum "A" and NamePort "B". Signal is looked up in dabADCDic by
                // the whole Value.
                Pins.Add(new Pin() { NameNum = dabMCUIPConfigOb[i].Value.Split('-')[0], NamePort = dabMCUIPConfigOb[i].Value.Split('-')[1], Signal = dabADCDic[dabMCUIPConfigOb[i].Value], DDIS="ANALOG" });
            }

            for (int i = 9; i < 12; i++)
            {
                // Pins are matched by NameNum taken from ValueBuf. A pin number already added, by
                // the analog inputs or an earlier entry, is skipped, so the first claim on a pin
                // wins.
                if (Pins.Where(pin => pin.NameNum == dabMCUIPConfigOb[i].ValueBuf.Split('-')[0]).Count() > 0) continue;

                if (dabMCUIPConfigOb[i].Value.Contains("EMB-PORT1"))
                    Pins.Add(new Pin() { NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0], NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1], Signal = dabMCUIPConfigOb[i].Value, DDIS = "n/a" });
                // For a comparator source, Signal joins the second part of Value with the third
                // part of ValueBuf; for example, Value "EMB-CMP1" and ValueBuf "a-b-INP2" give
                // "CMP1-INP2".
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-CMP"))
                    Pins.Add(new Pin() { NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0], NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1], Signal = dabMCUIPConfigOb[i].Value.Split('-')[1]+"-"+dabMCUIPConfigOb[i].ValueBuf.Split('-')[2], DDIS = "ANALOG" });
            }

            for (int i = 12; i < 16; i++)
            {
                // EEV entries whose ValueBuf names a comparator add no pin; they are routed as
                // SRC2 further down.
                if (!dabMCUIPConfigOb[i].ValueBuf.Contains("CMP"))
                {
                    if (Pins.Where(pin => pin.NameNum == dabMCUIPConfigOb[i].ValueBuf.Split('-')[0]).Count() > 0) continue;
                    Pins.Add(new Pin() { NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0], NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1], Signal = "HRPWM-EEV" + dabMCUIPConfigOb[i].Value, DDIS = "n/a" });
                }
            }

            aXmlConfigV.ConfiguredPins = Pins;

            StringBuilder SignalADC1 = new StringBuilder();
            StringBuilder SignalADC12 = new StringBuilder();
            StringBuilder SignalADC3 = new StringBuilder();
            // Matching is by substring, so one signal can join several lists. A signal containing
            // "ADC12" also contains "ADC1" and goes to both. A signal containing "ADC123" goes to
            // all three, reaching the ADC3 list through the "ADC123" test because it holds no
            // "ADC3".
            foreach (Pin aPin in Pins)
            {
                String SignalPath = aPin.Signal + ":" + aPin.NamePort;
                if (aPin.Signal.Contains("ADC1")) SignalADC1.Append("." + SignalPath);
                if (aPin.Signal.Contains("ADC12")) SignalADC12.Append("." + SignalPath);
                if (aPin.Signal.Contains("ADC123")) SignalADC3.Append("." + SignalPath);
                if (aPin.Signal.Contains("ADC3")) SignalADC3.Append("." + SignalPath);
            }
            // Every entry was appended with a leading '.', so removing the first character leaves
            // a '.'-separated list; an empty builder is left as is.
            if (SignalADC1.Length > 0) SignalADC1.Remove(0, 1);
            if (SignalADC12.Length > 0) SignalADC12.Remove(0, 1);
            if (SignalADC3.Length > 0) SignalADC3.Remove(0, 1);


            List<ADCCh> ADC1Chs = new List<ADCCh>();
            for (int i = 0; i < 16; i++)
            {
                string IsInUsed="false",Source="";
                for (int j = 0; j < 6; j++)
                {
                    string Sel = dabMCUIPConfigOb[j].ValueBuf;
                    // The text after the first "-IN" must equal the whole channel number, so
                    // "...-IN15" matches channel 15 but not 1. "ADC1" also matches ADC12 and
                    // ADC123 selections, and among entries 0–5 the first match sets Source.
                    if (Sel.Contains("ADC1") && Sel.Substring(Sel.IndexOf("-IN") + 3) == i.ToString())
                    {
                        IsInUsed = "true";
                        Source = dabADCDic[dabMCUIPConfigOb[j].Value] + ':' + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                // The last channel is always enabled and lists "IREF" ahead of the ADC1 signals.
                // The other channels are enabled only when some pin feeds ADC1, and all of them
                // carry the same signal list.
                if(i==15)
                    ADC1Chs.Add(new ADCCh("ADC1", "true", i.ToString(), IsInUsed, SignalADC1.Length > 0 ? "IREF."+SignalADC1.ToString():"IREF", Source));
                else
                    ADC1Chs.Add(new ADCCh("ADC1", SignalADC1.Length > 0 ? "true" : "false", i.ToString(), IsInUsed, SignalADC1.ToString(), Source));
            }
            aXmlConfigV.ADC1Chs = ADC1Chs;

            List<ADCCh> ADC2Chs = new List<ADCCh>();
            // ADC2 covers channels 4–15 only, twelve entries, and takes its signal list from the
            // ADC12 builder.
            for (int i = 4; i < 16; i++)
            {
                string IsInUsed = "false", Source = "";
                for (int j = 0; j < 6; j++)
                {
                    string Sel = dabMCUIPConfigOb[j].ValueBuf;
                    if (Sel.Contains("ADC2") && Sel.Substring(Sel.IndexOf("-IN") + 3) == i.ToString())
                    {
                        IsInUsed = "true";
                        Source = dabADCDic[dabMCUIPConfigOb[j].Value] + ':' + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                if (i == 15)
                    ADC2Chs.Add(new ADCCh("ADC2", "true", i.ToString(), IsInUsed, SignalADC12.Length > 0 ? "IREF."+SignalADC12.ToString(): "IREF", Source));
                else
                    ADC2Chs.Add(new ADCCh("ADC2", SignalADC12.Length > 0 ? "true" : "false", i.ToString(), IsInUsed, SignalADC12.ToString(), Source));
            }
            aXmlConfigV.ADC2Chs = ADC2Chs;

            List<ADCCh> ADC3Chs = new List<ADCCh>();
            // ADC3 covers channels 0–11 without 4 and 5, ten entries, and its always-on reference
            // channel is 11 instead of 15.
            for (int i = 0; i < 12; i++)
            {
                if (i == 4 || i == 5) continue;
                string IsInUsed = "false", Source = "";
                for (int j = 0; j < 6; j++)
                {
                    string Sel = dabMCUIPConfigOb[j].ValueBuf;
                    if (Sel.Contains("ADC3") && Sel.Substring(Sel.IndexOf("-IN") + 3) == i.ToString())
                    {
                        IsInUsed = "true";
                        Source = dabADCDic[dabMCUIPConfigOb[j].Value] + ':' + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                if(i==11)
                    ADC3Chs.Add(new ADCCh("ADC3", "true", i.ToString(), IsInUsed, SignalADC3.Length > 0 ? "IREF."+SignalADC3.ToString():"IREF", Source));
                else
                    ADC3Chs.Add(new ADCCh("ADC3", SignalADC3.Length > 0 ? "true" : "false", i.ToString(), IsInUsed, SignalADC3.ToString(), Source));
            }
            aXmlConfigV.ADC3Chs = ADC3Chs;

            #region deadtime
            String TmpVar = dabMCUIPConfigOb[16].Value;
            try
            {
                // The deadtime text is read as hexadecimal and rewritten in uppercase without
                // leading zeros, so "001a" becomes "1A". If parsing fails, the empty catch keeps
                // the entry's text unchanged.
                int intV = Convert.ToInt32(TmpVar, 16);
                TmpVar = intV.ToString("X");
            }
            catch { }
            aXmlConfigV.DeadTime = TmpVar;


            // Entry 18 feeds DeadTime2 and entry 17 feeds DeaddTime, so the fields are filled in
            // this index order rather than in sequence.
            TmpVar = dabMCUIPConfigOb[18].Value;
            try
            {
                int intV = Convert.ToInt32(TmpVar, 16);
                TmpVar = intV.ToString("X");
            }
            catch { }
            aXmlConfigV.DeadTime2 = TmpVar;

            TmpVar = dabMCUIPConfigOb[17].Value;
            try
            {
                int intV = Convert.ToInt32(TmpVar, 16);
                TmpVar = intV.ToString("X");
            }
            catch { }
            aXmlConfigV.DeaddTime = TmpVar;

            TmpVar = dabMCUIPConfigOb[19].Value;
            try
            {
                int intV = Convert.ToInt32(TmpVar, 16);
                TmpVar = intV.ToString("X");
            }
            catch { }
            aXmlConfigV.DeaddTime2 = TmpVar;
            #endregion

            #region DC-DC output bridge Leg selection
            // Each of entries 6–8 gives one bridge's HRPWM name in Value and its swap setting in
            // ValueBuf.
            aXmlConfigV.Bridge1HrpwmName = dabMCUIPConfigOb[6].Value;
            aXmlConfigV.Bridge1Swap = dabMCUIPConfigOb[6].ValueBuf;
            aXmlConfigV.Bridge2HrpwmName = dabMCUIPConfigOb[7].Value;
            aXmlConfigV.Bridge2Swap = dabMCUIPConfigOb[7].ValueBuf;
            aXmlConfigV.Bridge3HrpwmName = dabMCUIPConfigOb[8].Value;
            aXmlConfigV.Bridge3Swap = dabMCUIPConfigOb[8].ValueBuf;


            // These three searches pick the three smallest numbers of "1".."6" that no bridge
            // entry uses, in ascending order, and each search skips the numbers chosen before it.
            // At most three numbers are taken by bridges, so a free one is always found. Example:
            // bridges on "1", "3" and "4" give Left "2", Left1 "5" and Left2 "6".
            for (int i = 1; i < 7; i++)
            {
                aXmlConfigV.LeftHrpwmName = i.ToString();
                int j;
                for (j = 6; j < 9; j++)
                {
                    if (aXmlConfigV.LeftHrpwmName == dabMCUIPConfigOb[j].Value) break;
                }
                // j reaches 9 only when the inner loop found no bridge using this number, which
                // ends the search with that name kept.
                if (j == 9) break;
            }

            for (int i = 1; i < 7; i++)
            {
                aXmlConfigV.Left1HrpwmName = i.ToString();
                if (aXmlConfigV.Left1HrpwmName == aXmlConfigV.LeftHrpwmName) continue;
                int j;
                for (j = 6; j < 9; j++)
                {
                    if (aXmlConfigV.Left1HrpwmName == dabMCUIPConfigOb[j].Value) break;
                }
                if (j == 9) break;
            }

            for (int i = 1; i < 7; i++)
            {
                aXmlConfigV.Left2HrpwmName = i.ToString();
                if (aXmlConfigV.Left2HrpwmName == aXmlConfigV.LeftHrpwmName) continue;
                if (aXmlConfigV.Left2HrpwmName == aXmlConfigV.Left1HrpwmName) continue;
                int j;
                for (j = 6; j < 9; j++)
                {
                    if (aXmlConfigV.Left2HrpwmName == dabMCUIPConfigOb[j].Value) break;
                }
                if (j == 9) break;
            }
            #endregion

            #region DAC1 configuration
            // Comparators, DAC and EMB ports start disabled; the loop below enables only those
            // named by entries 9–11.
            aXmlConfigV.EMBCMP1En = "DISABLE";
            aXmlConfigV.CMP1En = "false";
            aXmlConfigV.CMP1INPNum = "INP1";
            aXmlConfigV.DAC11Init = "0";
            aXmlConfigV.EMBCMP2En = "DISABLE";
            aXmlConfigV.CMP2En = "false";
            aXmlConfigV.CMP2INPNum = "INP1";
            aXmlConfigV.DAC12Init = "0";
            aXmlConfigV.DAC1En = "false";

            aXmlConfigV.EMBCMP3En = "DISABLE";
            aXmlConfigV.CMP3En = "false";
            aXmlConfigV.CMP3INPNum = "INP1";
            aXmlConfigV.DAC21Init = "0";

            aXmlConfigV.EMBPort1En = "DISABLE";
            aXmlConfigV.EMBPort2En = "DISABLE";
            aXmlConfigV.EMBPort3En = "DISABLE";
            aXmlConfigV.EMBPort4En = "DISABLE";
            aXmlConfigV.EMBPort5En = "DISABLE";


            for (int i = 9; i < 12; i++)
            {
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP1")
                {
                    aXmlConfigV.EMBCMP1En = "ENABLE";
                    aXmlConfigV.CMP1En = "true";
                    // The INP number is the third '-' part of ValueBuf, and the DAC start value
                    // comes from ValueBufBuf.
                    aXmlConfigV.CMP1INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    aXmlConfigV.DAC11Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP2")
                {
                    aXmlConfigV.EMBCMP2En = "ENABLE";
                    aXmlConfigV.CMP2En = "true";
                    aXmlConfigV.CMP2INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    aXmlConfigV.DAC12Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP3")
                {
                    aXmlConfigV.EMBCMP3En = "ENABLE";
                    aXmlConfigV.CMP3En = "true";
                    aXmlConfigV.CMP3INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    aXmlConfigV.DAC21Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }

                // DAC1 is enabled when CMP1 or CMP2 is, while CMP3's setting goes to DAC21Init;
                // once set, DAC1En stays true for the rest of the loop.
                if (aXmlConfigV.CMP1En == "true" || aXmlConfigV.CMP2En == "true") aXmlConfigV.DAC1En = "true";

                // These need the exact text, while the pin loop above accepted any Value
                // containing "EMB-PORT1".
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN1") aXmlConfigV.EMBPort1En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN2") aXmlConfigV.EMBPort2En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN3") aXmlConfigV.EMBPort3En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN4") aXmlConfigV.EMBPort4En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN5") aXmlConfigV.EMBPort5En = "ENABLE";
            }
            #endregion

            #region 
            aXmlConfigV.EEV1Name = dabMCUIPConfigOb[12].Value;
            // An EEV whose ValueBuf mentions a comparator takes SRC2, with that ValueBuf as its
            // second source; otherwise it takes SRC1 with second source "NONE". The same rule
            // repeats for EEV2–EEV4 on entries 13–15.
            if (dabMCUIPConfigOb[12].ValueBuf.Contains("CMP"))
            {
                aXmlConfigV.EEV1Src = "SRC2";
                aXmlConfigV.EEV1Src2 = dabMCUIPConfigOb[12].ValueBuf;
            }
            else
            {
                aXmlConfigV.EEV1Src = "SRC1";
                aXmlConfigV.EEV1Src2 = "NONE";
            }

            aXmlConfigV.EEV2Name = dabMCUIPConfigOb[13].Value;
            if (dabMCUIPConfigOb[13].ValueBuf.Contains("CMP"))
            {
                aXmlConfigV.EEV2Src = "SRC2";
                aXmlConfigV.EEV2Src2 = dabMCUIPConfigOb[13].ValueBuf;
            }
            else
            {
                aXmlConfigV.EEV2Src = "SRC1";
                aXmlConfigV.EEV2Src2 = "NONE";
            }

            aXmlConfigV.EEV3Name = dabMCUIPConfigOb[14].Value;
            if (dabMCUIPConfigOb[14].ValueBuf.Contains("CMP"))
            {
                aXmlConfigV.EEV3Src = "SRC2";
                aXmlConfigV.EEV3Src2 = dabMCUIPConfigOb[14].ValueBuf;
            }
            else
            {
                aXmlConfigV.EEV3Src = "SRC1";
                aXmlConfigV.EEV3Src2 = "NONE";
            }

            aXmlConfigV.EEV4Name = dabMCUIPConfigOb[15].Value;
            if (dabMCUIPConfigOb[15].ValueBuf.Contains("CMP"))
            {
                aXmlConfigV.EEV4Src = "SRC2";
                aXmlConfigV.EEV4Src2 = dabMCUIPConfigOb[15].ValueBuf;
            }
            else
            {
                aXmlConfigV.EEV4Src = "SRC1";
                aXmlConfigV.EEV4Src2 = "NONE";
            }


            List<string> NoneUsedEEVList = new List<string>();
            // Lists "1".."10" without the four EEV names, compared as text; names "1", "2", "5"
            // and "7" leave 3, 4, 6, 8, 9 and 10.
            for (int i = 1; i < 11; i++)
            {
                if (i.ToString() != aXmlConfigV.EEV1Name && i.ToString() != aXmlConfigV.EEV2Name && i.ToString() != aXmlConfigV.EEV3Name && i.ToString() != aXmlConfigV.EEV4Name)
                    NoneUsedEEVList.Add(i.ToString());
            }
            aXmlConfigV.NoneUsedEEVList = NoneUsedEEVList;
            #endregion

            // proLoc and ddlLoc are window fields, copied as they stand at call time.
            aXmlConfigV.ProLoc = proLoc;
            aXmlConfigV.DDLLoc = ddlLoc;

            return aXmlConfigV;
        }
        #endregion
        #endregion

    }
}
