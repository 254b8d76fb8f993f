/*
 * Builds a new DABXmlConfig for LLC code generation from the settings the window holds in
 * dabMCUIPConfigOb, dabADCDic and selectedSchemeD. Fixed slots of dabMCUIPConfigOb are read in
 * stages: analog and protection pins come first, and the ADC mux strings and channel tables are
 * derived from them. Dead time, burst period and HRPWM assignment follow, then comparator, DAC and
 * EMB port enables, and last the project and DDL locations. When the scheme ID equals the
 * two-phase interleaved full-bridge LLC string, slots 21-27 are read as well for the second phase.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml.Linq;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each entry of dabMCUIPConfigOb carries up to three strings (Value, ValueBuf,
        /// ValueBufBuf), and the slot index alone decides how an entry is read. Slots 0-4 are
        /// analog inputs, 5-7 are bridge PWMs, 8-10 are protection sources, 11 is dead time and 12
        /// is burst period. The interleaved scheme adds slots 21-27.
        /// </summary>
        private DABXmlConfig GetLLCXmlConfig()
        {
            /* 配置生成配置类 */
            DABXmlConfig llcconfig = new DABXmlConfig();

            /* CONFIGURED_PINS：确定需要哪些GPIO/ADC被使用 */
            List<Pin> pinList = new List<Pin>();

            // Value here has the form "number-port", so an assumed Value "23-PA5" gives NameNum
            // "23" and NamePort "PA5". The signal is looked up in dabADCDic by the whole Value, so
            // a Value that is not a key throws KeyNotFoundException.
            for (int i = 0; i < 5; i++)
            {
                Pin tempPin = new Pin();
                tempPin.NameNum = dabMCUIPConfigOb[i].Value.Split('-')[0];
                tempPin.NamePort = dabMCUIPConfigOb[i].Value.Split('-')[1];
                tempPin.Signal = dabADCDic[dabMCUIPConfigOb[i].Value];
                tempPin.DDIS = "ANALOG";
                pinList.Add(tempPin);
            }
            // The second phase of the interleaved scheme adds two more analog inputs in slots 21
            // and 22, which are read exactly like slots 0-4.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 21; i < 23; i++)
                {
                    Pin tempPin = new Pin();
                    tempPin.NameNum = dabMCUIPConfigOb[i].Value.Split('-')[0];
                    tempPin.NamePort = dabMCUIPConfigOb[i].Value.Split('-')[1];
                    tempPin.Signal = dabADCDic[dabMCUIPConfigOb[i].Value];
                    tempPin.DDIS = "ANALOG";
                    pinList.Add(tempPin);
                }
            }
            // For protection slots, Value holds the chosen function rather than a pin, so the pin
            // number and port are taken from ValueBuf. A slot that matches neither pattern adds no
            // pin.
            for (int i = 8; i < 11; i++)
            {
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-PORT1"))
                {
                    Pin tempPin = new Pin();
                    tempPin.NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0];
                    tempPin.NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1];
                    tempPin.Signal = dabMCUIPConfigOb[i].Value;
                    tempPin.DDIS = "n/a";
                    pinList.Add(tempPin);
                }
                if (dabMCUIPConfigOb[i].Value.Contains("EMB-CMP"))
                {
                    Pin tempPin = new Pin();
                    tempPin.NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0];
                    tempPin.NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1];
                    // The signal joins the second field of Value with the third field of ValueBuf.
                    // For example, Value "EMB-CMP1" with ValueBuf "12-PA1-INP1" gives Signal
                    // "CMP1-INP1", NameNum "12" and NamePort "PA1".
                    tempPin.Signal = dabMCUIPConfigOb[i].Value.Split('-')[1] + "-" + dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    tempPin.DDIS = "ANALOG";
                    pinList.Add(tempPin);
                }
            }
            // Slot 26 is the second-phase protection source and follows the same two rules as
            // slots 8-10.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 26; i < 27; i++)
                {
                    if (dabMCUIPConfigOb[i].Value.Contains("EMB-PORT1"))
                    {
                        Pin tempPin = new Pin();
                        tempPin.NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0];
                        tempPin.NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1];
                        tempPin.Signal = dabMCUIPConfigOb[i].Value;
                        tempPin.DDIS = "n/a";
                        pinList.Add(tempPin);
                    }
                    if (dabMCUIPConfigOb[i].Value.Contains("EMB-CMP"))
                    {
                        Pin tempPin = new Pin();
                        tempPin.NameNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[0];
                        tempPin.NamePort = dabMCUIPConfigOb[i].ValueBuf.Split('-')[1];
                        tempPin.Signal = dabMCUIPConfigOb[i].Value.Split('-')[1] + "-" + dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                        tempPin.DDIS = "ANALOG";
                        pinList.Add(tempPin);
                    }
                }
            }
            llcconfig.ConfiguredPins = pinList;

            /* ADC_MUX名拼接，3个ADC通道的每一个都分开 */
            StringBuilder strbld1 = new StringBuilder();
            StringBuilder strbld2 = new StringBuilder();
            StringBuilder strbld3 = new StringBuilder();
            // Every pin, protection pins included, is tested by substring, so the tests overlap. A
            // signal containing "ADC12" or "ADC123" also contains "ADC1" and is appended to the
            // ADC1 list. One containing "ADC123" also goes to the ADC2 and ADC3 lists. Each item
            // is written as ".signal:port".
            foreach (Pin p in pinList)
            {
                String strtemp;
                strtemp = p.Signal + ":" + p.NamePort;
                if (p.Signal.Contains("ADC1"))
                    strbld1.Append("." + strtemp);
                if (p.Signal.Contains("ADC12"))
                    strbld2.Append("." + strtemp);
                if (p.Signal.Contains("ADC123"))
                    strbld3.Append("." + strtemp);
                if (p.Signal.Contains("ADC3"))
                    strbld3.Append("." + strtemp);
            }
            // Every item was appended with a leading dot, so removing the first character leaves
            // dot-separated items. For example, ".A:PA0.B:PB1" becomes "A:PA0.B:PB1". The length
            // check keeps an empty builder from throwing.
            if (strbld1.Length > 0)
                strbld1.Remove(0, 1);
            if (strbld2.Length > 0)
                strbld2.Remove(0, 1);
            if (strbld3.Length > 0)
                strbld3.Remove(0, 1);

            /* ADC1,2,3通道的数量是根据所有引脚中的情况去拼接的，最后一个拼IREF */
            List<ADCCh> adc1Chs = new List<ADCCh>();
            // ADC1 gets one entry for each channel from 0 to 15. A channel is marked used and
            // labelled "signal:port" when an analog slot's ValueBuf names ADC1 and ends in that
            // channel number. Otherwise it stays "false" with an empty label.
            for (int i = 0; i < 16; i++)
            {
                String str1 = "false";
                string str2 = "";
                for (int j = 0; j < 5; j++)
                {
                    String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                    // The text after "-IN" is compared as a whole string, so a ValueBuf ending
                    // "-IN10" matches channel 10 and not channel 1. Because the test is
                    // Contains("ADC1"), a ValueBuf naming ADC12 or ADC123 also matches here.
                    if (strbuf.Contains("ADC1") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                    {
                        str1 = "true";
                        str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                // This search runs after the first one and does not stop because of it. If slots
                // 21-22 also claim the channel, their label replaces the one found in slots 0-4.
                if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
                {
                    for (int j = 21; j < 23; j++)
                    {
                        String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                        if (strbuf.Contains("ADC1") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                        {
                            str1 = "true";
                            str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                            break;
                        }
                    }
                }
                // The last channel is always enabled, and "IREF" is put at the front of its mux
                // string. If no pin feeds ADC1 the mux string is just "IREF". Every other channel
                // is enabled only when the ADC1 mux string is non-empty.
                if (i == 15)
                    adc1Chs.Add(new ADCCh("ADC1", "true", i.ToString(), str1, strbld1.Length > 0 ? "IREF." + strbld1.ToString() : "IREF", str2));
                else
                    adc1Chs.Add(new ADCCh("ADC1", strbld1.Length > 0 ? "true" : "false", i.ToString(), str1, strbld1.ToString(), str2));
            }
            llcconfig.ADC1Chs = adc1Chs;

            List<ADCCh> adc2Chs = new List<ADCCh>();
            // ADC2 entries start at channel 4, so there are 12 entries (4-15). The matching and
            // IREF rules are the same as for ADC1, with channel 15 last.
            for (int i = 4; i < 16; i++)
            {
                String str1 = "false";
                string str2 = "";
                for (int j = 0; j < 5; j++)
                {
                    String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                    if (strbuf.Contains("ADC2") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                    {
                        str1 = "true";
                        str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
                {
                    for (int j = 21; j < 23; j++)
                    {
                        String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                        if (strbuf.Contains("ADC2") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                        {
                            str1 = "true";
                            str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                            break;
                        }
                    }
                }
                if (i == 15)
                    adc2Chs.Add(new ADCCh("ADC2", "true", i.ToString(), str1, strbld2.Length > 0 ? "IREF." + strbld2.ToString() : "IREF", str2));
                else
                    adc2Chs.Add(new ADCCh("ADC2", strbld2.Length > 0 ? "true" : "false", i.ToString(), str1, strbld2.ToString(), str2));
            }
            llcconfig.ADC2Chs = adc2Chs;

            List<ADCCh> adc3Chs = new List<ADCCh>();
            for (int i = 0; i < 12; i++)
            {
                // ADC3 covers channels 0-11 without 4 and 5, which gives 10 entries. Channel 11 is
                // the last one and carries IREF.
                if (i == 4 || i == 5)
                    continue;
                String str1 = "false";
                string str2 = "";
                for (int j = 0; j < 5; j++)
                {
                    String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                    if (strbuf.Contains("ADC3") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                    {
                        str1 = "true";
                        str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                        break;
                    }
                }
                if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
                {
                    for (int j = 21; j < 23; j++)
                    {
                        String strbuf = dabMCUIPConfigOb[j].ValueBuf;
                        if (strbuf.Contains("ADC3") && strbuf.Substring(strbuf.IndexOf("-IN") + 3) == i.ToString())
                        {
                            str1 = "true";
                            str2 = dabADCDic[dabMCUIPConfigOb[j].Value] + ":" + dabMCUIPConfigOb[j].Value.Split('-')[1];
                            break;
                        }
                    }
                }
                if (i == 11)
                    adc3Chs.Add(new ADCCh("ADC3", "true", i.ToString(), str1, strbld3.Length > 0 ? "IREF." + strbld3.ToString() : "IREF", str2));
                else
                    adc3Chs.Add(new ADCCh("ADC3", strbld3.Length > 0 ? "true" : "false", i.ToString(), str1, strbld3.ToString(), str2));
            }
            llcconfig.ADC3Chs = adc3Chs;

            /* HRPWM配置 */
            llcconfig.DeadTime = dabMCUIPConfigOb[11].Value;
            // Dead time is normalised as hexadecimal. Convert.ToInt32 with base 16 accepts an
            // optional "0x" prefix, so "0x01a" becomes 26 and then "1A". Text that does not parse
            // keeps the raw string from the slot, because the exception is caught and ignored.
            try
            {
                llcconfig.DeadTime = Convert.ToInt32(llcconfig.DeadTime, 16).ToString("X");
            }
            catch{}
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                // The second-phase dead time comes from slot 27 and is normalised in the same way.
                // Outside the interleaved scheme it is not assigned here.
                llcconfig.DeadTime2 = dabMCUIPConfigOb[27].Value;
                try
                {
                    llcconfig.DeadTime2 = Convert.ToInt32(llcconfig.DeadTime2, 16).ToString("X");
                }
                catch {}
            }
            // The burst period from slot 12 goes through the same hex normalisation, and
            // unparseable text is kept unchanged.
            llcconfig.BMPeriod = dabMCUIPConfigOb[12].Value;
            try
            {
                llcconfig.BMPeriod = Convert.ToInt32(llcconfig.BMPeriod, 16).ToString("X");
            }
            catch{}
            // Slots 5-7 give the HRPWM unit of each bridge in Value and its swap setting in
            // ValueBuf. Both are copied unchanged.
            llcconfig.Bridge1HrpwmName = dabMCUIPConfigOb[5].Value;
            llcconfig.Bridge1Swap = dabMCUIPConfigOb[5].ValueBuf;
            llcconfig.Bridge2HrpwmName = dabMCUIPConfigOb[6].Value;
            llcconfig.Bridge2Swap = dabMCUIPConfigOb[6].ValueBuf;
            llcconfig.Bridge3HrpwmName = dabMCUIPConfigOb[7].Value;
            llcconfig.Bridge3Swap = dabMCUIPConfigOb[7].ValueBuf;
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                llcconfig.Bridge4HrpwmName = dabMCUIPConfigOb[23].Value;
                llcconfig.Bridge4Swap = dabMCUIPConfigOb[23].ValueBuf;
                llcconfig.Bridge5HrpwmName = dabMCUIPConfigOb[24].Value;
                llcconfig.Bridge5Swap = dabMCUIPConfigOb[24].ValueBuf;
                llcconfig.Bridge6HrpwmName = dabMCUIPConfigOb[25].Value;
                llcconfig.Bridge6Swap = dabMCUIPConfigOb[25].ValueBuf;
            }
            else
            {
                /* LeftHrpwm:6选1（6选3） */
                for (int i = 1; i < 7; i++)
                {
                    // Outside the interleaved scheme, the three HRPWM numbers 1-6 not taken by
                    // slots 5-7 are handed out in ascending order. If the bridges use "1", "3" and
                    // "4", Left gets "2", Left1 gets "5" and Left2 gets "6". The three slots can
                    // block at most three of the six numbers, so each search finds a free one.
                    llcconfig.LeftHrpwmName = i.ToString();
                    bool used = false;
                    for (int j = 5; j < 8; j++)
                    {
                        if (llcconfig.LeftHrpwmName == dabMCUIPConfigOb[j].Value)
                        {
                            used = true;
                            break;
                        }
                    }
                    if (!used)
                        break;
                }
                /* Left1Hrpwm:5选1（5选2, 4选1） */
                for (int i = 1; i < 7; i++)
                {
                    // Candidates equal to the number already chosen for Left are skipped, so Left1
                    // always differs from it. With five candidates left and three slots, at least
                    // two stay free.
                    llcconfig.Left1HrpwmName = i.ToString();
                    if (llcconfig.Left1HrpwmName == llcconfig.LeftHrpwmName)
                    {
                        continue;
                    }
                    bool used = false;
                    for (int j = 5; j < 8; j++)
                    {
                        if (llcconfig.Left1HrpwmName == dabMCUIPConfigOb[j].Value)
                        {
                            used = true;
                            break;
                        }
                    }
                    if (!used)
                        break;
                }
                /* Left2Hrpwm:4选1（4选1） */
                for (int i = 1; i < 7; i++)
                {
                    // Both earlier picks are skipped, which leaves four candidates against three
                    // slots, so a distinct free number is always found.
                    llcconfig.Left2HrpwmName = i.ToString();
                    if (llcconfig.Left2HrpwmName == llcconfig.LeftHrpwmName)
                    {
                        continue;
                    }
                    if (llcconfig.Left2HrpwmName == llcconfig.Left1HrpwmName)
                    {
                        continue;
                    }
                    bool used = false;
                    for (int j = 5; j < 8; j++)
                    {
                        if (llcconfig.Left2HrpwmName == dabMCUIPConfigOb[j].Value)
                        {
                            used = true;
                            break;
                        }
                    }
                    if (!used)
                        break;
                }
            }
            /* EMB和DAC配置 */
            llcconfig.EMBCMP1En = "DISABLE";
            // Every comparator, DAC and EMB port field starts disabled, with input "INP1" and DAC
            // value "0". Any source the scan below does not select therefore still has a defined
            // value in the output.
            llcconfig.CMP1En = "false";
            llcconfig.CMP1INPNum = "INP1";
            llcconfig.DAC11Init = "0";
            llcconfig.EMBCMP2En = "DISABLE";
            llcconfig.CMP2En = "false";
            llcconfig.CMP2INPNum = "INP1";
            llcconfig.DAC12Init = "0";
            llcconfig.DAC1En = "false";
            llcconfig.EMBCMP3En = "DISABLE";
            llcconfig.CMP3En = "false";
            llcconfig.CMP3INPNum = "INP1";
            llcconfig.DAC21Init = "0";
            llcconfig.EMBPort1En = "DISABLE";
            llcconfig.EMBPort2En = "DISABLE";
            llcconfig.EMBPort3En = "DISABLE";
            llcconfig.EMBPort4En = "DISABLE";
            llcconfig.EMBPort5En = "DISABLE";
            // Unlike the pin loop, these tests need the whole Value to match. A slot that selects
            // comparator n enables it, takes its input from the third field of ValueBuf and takes
            // the DAC initial value from ValueBufBuf. If two slots select the same comparator, the
            // later slot's input and DAC value win.
            for (int i = 8; i < 11; i++)
            {
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP1")
                {
                    llcconfig.EMBCMP1En = "ENABLE";
                    llcconfig.CMP1En = "true";
                    llcconfig.CMP1INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    llcconfig.DAC11Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP2")
                {
                    llcconfig.EMBCMP2En = "ENABLE";
                    llcconfig.CMP2En = "true";
                    llcconfig.CMP2INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    llcconfig.DAC12Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                if (dabMCUIPConfigOb[i].Value == "EMB-CMP3")
                {
                    llcconfig.EMBCMP3En = "ENABLE";
                    llcconfig.CMP3En = "true";
                    llcconfig.CMP3INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                    llcconfig.DAC21Init = dabMCUIPConfigOb[i].ValueBufBuf;
                }
                // DAC1 is enabled when comparator 1 or 2 is enabled, because those two use DAC11
                // and DAC12. Comparator 3 uses DAC21 and does not affect this flag. The flag is
                // only ever set to true, so once it is on it stays on.
                if (llcconfig.CMP1En == "true" || llcconfig.CMP2En == "true")
                    llcconfig.DAC1En = "true";
                // Each of the five EMB port 1 inputs is enabled only by its exact name. A slot
                // that already enabled a comparator cannot also match here.
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN1")
                    llcconfig.EMBPort1En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN2")
                    llcconfig.EMBPort2En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN3")
                    llcconfig.EMBPort3En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN4")
                    llcconfig.EMBPort4En = "ENABLE";
                if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN5")
                    llcconfig.EMBPort5En = "ENABLE";
            }
            // In the interleaved scheme, slot 26 runs through the same rules afterwards. It can
            // enable further sources or replace a comparator's input and DAC value that slots 8-10
            // set.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 26; i < 27; i++)
                {
                    if (dabMCUIPConfigOb[i].Value == "EMB-CMP1")
                    {
                        llcconfig.EMBCMP1En = "ENABLE";
                        llcconfig.CMP1En = "true";
                        llcconfig.CMP1INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                        llcconfig.DAC11Init = dabMCUIPConfigOb[i].ValueBufBuf;
                    }
                    if (dabMCUIPConfigOb[i].Value == "EMB-CMP2")
                    {
                        llcconfig.EMBCMP2En = "ENABLE";
                        llcconfig.CMP2En = "true";
                        llcconfig.CMP2INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                        llcconfig.DAC12Init = dabMCUIPConfigOb[i].ValueBufBuf;
                    }
                    if (dabMCUIPConfigOb[i].Value == "EMB-CMP3")
                    {
                        llcconfig.EMBCMP3En = "ENABLE";
                        llcconfig.CMP3En = "true";
                        llcconfig.CMP3INPNum = dabMCUIPConfigOb[i].ValueBuf.Split('-')[2];
                        llcconfig.DAC21Init = dabMCUIPConfigOb[i].ValueBufBuf;
                    }
                    if (llcconfig.CMP1En == "true" || llcconfig.CMP2En == "true")
                        llcconfig.DAC1En = "true";
                    if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN1")
                        llcconfig.EMBPort1En = "ENABLE";
                    if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN2")
                        llcconfig.EMBPort2En = "ENABLE";
                    if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN3")
                        llcconfig.EMBPort3En = "ENABLE";
                    if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN4")
                        llcconfig.EMBPort4En = "ENABLE";
                    if (dabMCUIPConfigOb[i].Value == "EMB-PORT1-IN5")
                        llcconfig.EMBPort5En = "ENABLE";
                }
            }
            /* PROJECT_LOC */
            llcconfig.ProLoc = this.proLoc;
            /* DDLLOC */
            llcconfig.DDLLoc = this.ddlLoc;

            // The returned object is built fresh on each call. Fields for second-phase bridges,
            // dead time 2 or the spare HRPWM numbers that the current scheme does not touch are
            // left at whatever DABXmlConfig initialises them to.
            return llcconfig;
        }
    }
}
