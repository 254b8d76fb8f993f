/*
 * Fills the MCU-parameter view of the main window for the selected circuit scheme. DABMCUReset
 * writes default pin, channel and setting strings into fixed slots of dabMCUIPConfigOb, using a
 * different slot layout for each of the four scheme IDs it recognises. DABADCDicInit builds the
 * pin-to-ADC map and the collections of pin, channel, PWM, EMB and EEV strings that those slots
 * draw from. ShowMCUParameters redraws the MCU canvas in a fixed order: it empties the canvas and
 * shared shape lists, adds the outline frame, draws the scheme's diagram and then builds the
 * configuration grid. Every routine picks its branch by comparing scheme ID strings, either for an
 * exact match or for a substring.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Restores the default strings of dabMCUIPConfigOb for the scheme in selectedSchemeD. The
        /// same index means a different setting in each scheme: index 4 is a PWM entry for DAB but
        /// an ADC entry for AC&lt;-&gt;DC. The collection must therefore already be laid out for
        /// the selected scheme. Entries the chosen branch does not write keep their current values,
        /// and an ID matching no test changes nothing.
        /// </summary>
        private void DABMCUReset()
        {
            // Exact match on the DAB ID. This branch writes indices 0 through 17, so the
            // collection needs at least 18 entries.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                //ADC1
                dabMCUIPConfigOb[0].Value = "Pin11-PC3";
                // For ADC entries, Value holds the pin and ValueBuf the ADC channel text. The
                // pairs are written as literals here, not looked up in dabADCDic.
                dabMCUIPConfigOb[0].ValueBuf = "ADC2-IN13";
                //ADC2
                dabMCUIPConfigOb[1].Value = "Pin16-PA2";
                dabMCUIPConfigOb[1].ValueBuf = "ADC1-IN2";
                //ADC3
                dabMCUIPConfigOb[2].Value = "Pin15-PA1";
                dabMCUIPConfigOb[2].ValueBuf = "ADC1-IN1";
                //ADC4
                dabMCUIPConfigOb[3].Value = "Pin24-PC4";
                dabMCUIPConfigOb[3].ValueBuf = "ADC2-IN14";
                //PWM1
                dabMCUIPConfigOb[4].Value = "2";
                // For PWM entries, Value is a number string and ValueBuf an ON/OFF flag. DAB
                // starts all four at OFF.
                dabMCUIPConfigOb[4].ValueBuf = "OFF";
                //PWM2
                dabMCUIPConfigOb[5].Value = "3";
                dabMCUIPConfigOb[5].ValueBuf = "OFF";
                //PWM3
                dabMCUIPConfigOb[6].Value = "6";
                dabMCUIPConfigOb[6].ValueBuf = "OFF";
                //PWM4
                dabMCUIPConfigOb[7].Value = "4";
                dabMCUIPConfigOb[7].ValueBuf = "OFF";
                //过流
                dabMCUIPConfigOb[8].Value = "EMB-PORT1-IN2";
                dabMCUIPConfigOb[8].ValueBuf = "Pin60-PF3/MD";
                dabMCUIPConfigOb[8].ValueBufBuf = "64";
                //euv
                dabMCUIPConfigOb[9].Value = "EMB-PORT1-IN5";
                dabMCUIPConfigOb[9].ValueBuf = "Pin38-PC7";
                dabMCUIPConfigOb[9].ValueBufBuf = "64";
                //CMP
                dabMCUIPConfigOb[10].Value = "EMB-CMP1";
                dabMCUIPConfigOb[10].ValueBuf = "Pin23-PA7-INP1";
                dabMCUIPConfigOb[10].ValueBufBuf = "1C2";
                //HTIM
                dabMCUIPConfigOb[11].Value = "EMB-PORT1-IN1";
                dabMCUIPConfigOb[11].ValueBuf = "Pin59-PB7";
                dabMCUIPConfigOb[11].ValueBufBuf = "64";
                //CMP
                dabMCUIPConfigOb[12].Value = "EMB-CMP2";
                dabMCUIPConfigOb[12].ValueBuf = "Pin26-PB0-INP1";
                dabMCUIPConfigOb[12].ValueBufBuf = "64";
                //载波与死区
                dabMCUIPConfigOb[13].Value = "600";
                dabMCUIPConfigOb[14].Value = "14";
                //bit option
                dabMCUIPConfigOb[15].Value = "DISABLE";
                dabMCUIPConfigOb[16].Value = "DISABLE";
                dabMCUIPConfigOb[17].Value = "DISABLE";
            }
            // Substring match, so every AC<->DC CCM variant gets this one layout. It writes
            // indices 0 through 16 and needs at least 17 entries.
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                //ADC1
                dabMCUIPConfigOb[0].Value = "Pin25-PC5";
                //ADC2
                dabMCUIPConfigOb[1].Value = "Pin24-PC4";
                //ADC3
                dabMCUIPConfigOb[2].Value = "Pin27-PB1";
                //ADC4
                dabMCUIPConfigOb[3].Value = "Pin9-PC1";
                //ADC5
                dabMCUIPConfigOb[4].Value = "Pin10-PC2";
                //ADC6
                dabMCUIPConfigOb[5].Value = "Pin11-PC3";
                //PWM1
                dabMCUIPConfigOb[6].Value = "1";
                dabMCUIPConfigOb[6].ValueBuf = "ON";
                //PWM2
                dabMCUIPConfigOb[7].Value = "2";
                dabMCUIPConfigOb[7].ValueBuf = "ON";
                //PWM5
                dabMCUIPConfigOb[8].Value = "5";
                dabMCUIPConfigOb[8].ValueBuf = "OFF";
                //CMP1
                dabMCUIPConfigOb[9].Value = "CMP1";
                dabMCUIPConfigOb[9].ValueBuf = "Pin23-PA7-INP1";
                dabMCUIPConfigOb[9].ValueBufBuf = "BA2";
                //CMP2
                dabMCUIPConfigOb[10].Value = "CMP2";
                dabMCUIPConfigOb[10].ValueBuf = "Pin26-PB0-INP1";
                // ValueBufBuf gets the literal text NULL, not a null reference.
                dabMCUIPConfigOb[10].ValueBufBuf = "NULL";
                //EMB-IO3
                dabMCUIPConfigOb[11].Value = "EMB-PORT1-IN3";
                dabMCUIPConfigOb[11].ValueBuf = "Pin14-PA0";
                dabMCUIPConfigOb[11].ValueBufBuf = "默认连接GPIO:PA5";
                //EMB-CMP3
                dabMCUIPConfigOb[12].Value = "EMB-CMP3";
                dabMCUIPConfigOb[12].ValueBuf = "Pin30-PB11-INP1";
                dabMCUIPConfigOb[12].ValueBufBuf = "DED";
                //EMB-IO4
                dabMCUIPConfigOb[13].Value = "EMB-PORT1-IN4";
                dabMCUIPConfigOb[13].ValueBuf = "Pin15-PA1";
                dabMCUIPConfigOb[13].ValueBufBuf = "DED";
                //bit option
                dabMCUIPConfigOb[14].Value = "C05";
                dabMCUIPConfigOb[15].Value = "Pin40-PC9";
                dabMCUIPConfigOb[16].Value = "Pin29-PB10";
            }
            // Substring match covering every full-bridge LLC variant. The shared part writes
            // indices 0 through 20. The inner test adds indices 21 through 28 only for the
            // two-phase interleaved ID, so the collection needs 21 or 29 entries depending on the
            // variant.
            if(selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                //ADC1
                dabMCUIPConfigOb[0].Value = "Pin25-PC5";
                dabMCUIPConfigOb[0].ValueBuf = "ADC1-IN2";
                //ADC2
                dabMCUIPConfigOb[1].Value = "Pin27-PB1";
                dabMCUIPConfigOb[1].ValueBuf = "ADC2-IN4";
                //ADC3
                dabMCUIPConfigOb[2].Value = "Pin17-PA3";
                dabMCUIPConfigOb[2].ValueBuf = "ADC1-IN0";
                //ADC4
                dabMCUIPConfigOb[3].Value = "Pin10-PC2";
                dabMCUIPConfigOb[3].ValueBuf = "ADC1-IN1";                
                //ADC5
                dabMCUIPConfigOb[4].Value = "Pin8-PC0";
                dabMCUIPConfigOb[4].ValueBuf = "ADC1-IN3";
                //EMB-IO2
                dabMCUIPConfigOb[8].ValueBufBuf = "64";
                //EMB-IO1
                dabMCUIPConfigOb[9].Value = "EMB-PORT1-IN2";
                dabMCUIPConfigOb[9].ValueBuf = "Pin60-PF3/MD";
                dabMCUIPConfigOb[9].ValueBufBuf = "64";
                //HTIM
                dabMCUIPConfigOb[10].Value = "EMB-PORT1-IN1";
                dabMCUIPConfigOb[10].ValueBuf = "Pin59-PB7";
                dabMCUIPConfigOb[10].ValueBufBuf = "64";
                //载波与死区
                dabMCUIPConfigOb[11].Value = "903";
                dabMCUIPConfigOb[12].Value = "14";
                //bit option
                dabMCUIPConfigOb[13].Value = "ENABLE";
                dabMCUIPConfigOb[14].Value = "ENABLE";
                dabMCUIPConfigOb[15].Value = "ENABLE";
                dabMCUIPConfigOb[16].Value = "ENABLE";

                //CMP
                dabMCUIPConfigOb[17].Value = "ENABLE";
                dabMCUIPConfigOb[18].Value = "ENABLE";
                dabMCUIPConfigOb[19].Value = "ENABLE";
                dabMCUIPConfigOb[20].Value = "ENABLE";
                // Exact match on the two-phase interleaved ID. Any other LLC ID, including one not
                // known here, falls to the else branch.
                if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
                {
                    //PWM1
                    dabMCUIPConfigOb[5].Value = "1";
                    dabMCUIPConfigOb[5].ValueBuf = "OFF";
                    //PWM2
                    dabMCUIPConfigOb[6].Value = "5";
                    dabMCUIPConfigOb[6].ValueBuf = "OFF";
                    //PWM5
                    dabMCUIPConfigOb[7].Value = "3";
                    dabMCUIPConfigOb[7].ValueBuf = "OFF";
                    //EMB-IO2
                    dabMCUIPConfigOb[8].Value = "EMB-PORT1-IN3";
                    dabMCUIPConfigOb[8].ValueBuf = "Pin61-PB8";
                    //ADC5
                    dabMCUIPConfigOb[21].Value = "Pin11-PC3";
                    dabMCUIPConfigOb[21].ValueBuf = "ADC2-IN5";
                    //ADC6
                    dabMCUIPConfigOb[22].Value = "Pin9-PC1";
                    dabMCUIPConfigOb[22].ValueBuf = "ADC2-IN6";
                    //PWM3
                    dabMCUIPConfigOb[23].Value = "6";
                    dabMCUIPConfigOb[23].ValueBuf = "OFF";
                    //PWM4
                    dabMCUIPConfigOb[24].Value = "2";
                    dabMCUIPConfigOb[24].ValueBuf = "OFF";
                    //PWM5
                    dabMCUIPConfigOb[25].Value = "4";
                    dabMCUIPConfigOb[25].ValueBuf = "OFF";
                    //EMB-IO4
                    dabMCUIPConfigOb[26].Value = "EMB-PORT1-IN4";
                    dabMCUIPConfigOb[26].ValueBuf = "Pin62-PB9";
                    dabMCUIPConfigOb[26].ValueBufBuf = "64";
                    //载波与死区
                    dabMCUIPConfigOb[27].Value = "903";            
                    //bit option
                    dabMCUIPConfigOb[28].Value = "ENABLE";
                }
                else
                {
                    //PWM1
                    dabMCUIPConfigOb[5].Value = "6";
                    dabMCUIPConfigOb[5].ValueBuf = "OFF";
                    //PWM2
                    dabMCUIPConfigOb[6].Value = "2";
                    dabMCUIPConfigOb[6].ValueBuf = "OFF";
                    //PWM5
                    dabMCUIPConfigOb[7].Value = "4";
                    dabMCUIPConfigOb[7].ValueBuf = "OFF";
                    //EMB-IO2
                    dabMCUIPConfigOb[8].Value = "EMB-PORT1-IN4";
                    dabMCUIPConfigOb[8].ValueBuf = "Pin62-PB9";
                }
            }
            // Exact match on the four-switch buck/boost ID. This branch writes indices 0 through
            // 26, so at least 27 entries are needed.
            if(selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                //ADC1
                dabMCUIPConfigOb[0].Value = "Pin25-PC5";
                dabMCUIPConfigOb[0].ValueBuf = "ADC1-IN0";
                //ADC2
                dabMCUIPConfigOb[1].Value = "Pin27-PB1";
                dabMCUIPConfigOb[1].ValueBuf = "ADC3-IN0";
                //ADC3
                dabMCUIPConfigOb[2].Value = "Pin28-PB2";
                dabMCUIPConfigOb[2].ValueBuf = "ADC3-IN1";
                //ADC4
                dabMCUIPConfigOb[3].Value = "Pin10-PC2";
                dabMCUIPConfigOb[3].ValueBuf = "ADC1-IN1";
                //ADC5
                dabMCUIPConfigOb[4].Value = "Pin23-PA7";
                dabMCUIPConfigOb[4].ValueBuf = "ADC2-IN4";
                //ADC6
                dabMCUIPConfigOb[5].Value = "Pin26-PB0";
                dabMCUIPConfigOb[5].ValueBuf = "ADC2-IN5";
                //PWM1
                dabMCUIPConfigOb[6].Value = "1";
                dabMCUIPConfigOb[6].ValueBuf = "OFF";
                //PWM2
                dabMCUIPConfigOb[7].Value = "2";
                dabMCUIPConfigOb[7].ValueBuf = "OFF";
                //PWM5
                dabMCUIPConfigOb[8].Value = "4";
                dabMCUIPConfigOb[8].ValueBuf = "OFF";
                //CMP1
                dabMCUIPConfigOb[9].Value = "EMB-CMP1";
                dabMCUIPConfigOb[9].ValueBuf = "Pin23-PA7-INP1";
                dabMCUIPConfigOb[9].ValueBufBuf = "18E";
                //CMP2
                dabMCUIPConfigOb[10].Value = "EMB-CMP2";
                dabMCUIPConfigOb[10].ValueBuf = "Pin26-PB0-INP1";
                dabMCUIPConfigOb[10].ValueBufBuf = "C1F";
                //CMP3
                dabMCUIPConfigOb[11].Value = "EMB-CMP3";
                dabMCUIPConfigOb[11].ValueBuf = "Pin30-PB11-INP1";
                dabMCUIPConfigOb[11].ValueBufBuf = "C1F";
                //PWM4
                dabMCUIPConfigOb[12].Value = "6";
                // Indices 12 to 15 pair a PWM number with a pin in ValueBuf, instead of the ON/OFF
                // flag used by indices 6 to 8.
                dabMCUIPConfigOb[12].ValueBuf = "Pin57-PB5";
                //PWM3
                dabMCUIPConfigOb[13].Value = "6";
                dabMCUIPConfigOb[13].ValueBuf = "Pin57-PB5";
                //PWM2
                dabMCUIPConfigOb[14].Value = "3";
                dabMCUIPConfigOb[14].ValueBuf = "Pin59-PB7";
                //PWM1
                dabMCUIPConfigOb[15].Value = "8";
                dabMCUIPConfigOb[15].ValueBuf = "Pin61-PB8";
                //载波与死区
                dabMCUIPConfigOb[16].Value = "604";
                dabMCUIPConfigOb[17].Value = "302";
                dabMCUIPConfigOb[18].Value = "604";
                dabMCUIPConfigOb[19].Value = "302";
                //bit option
                dabMCUIPConfigOb[20].Value = "ENABLE";
                dabMCUIPConfigOb[21].Value = "ENABLE";
                dabMCUIPConfigOb[22].Value = "ENABLE";
                dabMCUIPConfigOb[23].Value = "ENABLE";
                dabMCUIPConfigOb[24].Value = "ENABLE";
                dabMCUIPConfigOb[25].Value = "ENABLE";
                dabMCUIPConfigOb[26].Value = "ENABLE";
            }
        }
        /// <summary>
        /// Rebuilds every lookup collection the MCU configuration draws on: the pin-to-channel map,
        /// channel name lists, PWM number lists, EMB input names and pins, per-ADC pin lists and
        /// EEV lists. Each collection is cleared before it is filled, so repeated calls produce the
        /// same contents instead of appending.
        /// </summary>
        private void DABADCDicInit()
        {
            dabADCDic.Clear();
            // Keys are pin names and values are channel labels. The label prefix (ADC123, ADC12,
            // ADC1 or ADC3) is what the loop near the end of this method sorts pins on. All 22
            // labels are distinct, which that loop's reverse lookup depends on.
            dabADCDic.Add("Pin22-PA6", "ADC123-IN6");
            dabADCDic.Add("Pin23-PA7", "ADC123-IN7");
            dabADCDic.Add("Pin26-PB0", "ADC123-IN8");
            dabADCDic.Add("Pin27-PB1", "ADC123-IN9");
            dabADCDic.Add("Pin20-PA4", "ADC12-IN4");
            dabADCDic.Add("Pin21-PA5", "ADC12-IN5");
            dabADCDic.Add("Pin8-PC0", "ADC12-IN10");
            dabADCDic.Add("Pin9-PC1", "ADC12-IN11");
            dabADCDic.Add("Pin10-PC2", "ADC12-IN12");
            dabADCDic.Add("Pin11-PC3", "ADC12-IN13");
            dabADCDic.Add("Pin24-PC4", "ADC12-IN14");
            dabADCDic.Add("Pin25-PC5", "ADC12-IN15");
            dabADCDic.Add("Pin14-PA0", "ADC1-IN0");
            dabADCDic.Add("Pin15-PA1", "ADC1-IN1");
            dabADCDic.Add("Pin16-PA2", "ADC1-IN2");
            dabADCDic.Add("Pin17-PA3", "ADC1-IN3");
            dabADCDic.Add("Pin33-PB12", "ADC3-IN0");
            dabADCDic.Add("Pin34-PB13", "ADC3-IN1");
            dabADCDic.Add("Pin35-PB14", "ADC3-IN2");
            dabADCDic.Add("Pin36-PB15", "ADC3-IN3");
            dabADCDic.Add("Pin28-PB2", "ADC3-IN10");
            dabADCDic.Add("Pin29-PB10", "ADC3-IN11");

            // The four channel lists share one loop body with two skip rules: ADC2 drops IN0 to
            // IN3, and ADC3 drops IN4, IN5 and IN12 to IN15. The lists differ only in the range of
            // j.
            adc1PortOB.Clear();
            // j takes only the value 1, so neither skip rule fires. The result is ADC1-IN0 to
            // ADC1-IN15, 16 entries.
            for (int j = 1; j < 2; j++)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (j == 2 && i < 4)
                        continue;
                    if (j == 3 && (i == 4 || i == 5 || (i > 11 && i < 16)))
                        continue;
                    adc1PortOB.Add("ADC" + j + "-IN" + i);
                }
            }
            adc12PortOB.Clear();
            // j is 1 and 2: the 16 ADC1 channels plus ADC2-IN4 to ADC2-IN15, giving 28 entries.
            for (int j = 1; j < 3; j++)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (j == 2 && i < 4)
                        continue;
                    if (j == 3 && (i == 4 || i == 5 || (i > 11 && i < 16)))
                        continue;
                    adc12PortOB.Add("ADC" + j + "-IN" + i);
                }
            }
            adc123PortOB.Clear();
            // Adds ADC3's ten surviving channels (IN0 to IN3 and IN6 to IN11) to the 28 above,
            // giving 38 entries.
            for (int j = 1; j < 4; j++)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (j == 2 && i < 4)
                        continue;
                    if (j == 3 && (i == 4 || i == 5 || (i > 11 && i < 16)))
                        continue;
                    adc123PortOB.Add("ADC" + j + "-IN" + i);
                }
            }
            adc3PortOB.Clear();
            // j is only 3, giving just those ten ADC3 channels.
            for (int j = 3; j < 4; j++)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (j == 2 && i < 4)
                        continue;
                    if (j == 3 && (i == 4 || i == 5 || (i > 11 && i < 16)))
                        continue;
                    adc3PortOB.Add("ADC" + j + "-IN" + i);
                }
            }

            hrpwmOB.Clear();
            // The loop bound is exclusive, so this list holds the strings 2 to 6 (five entries).
            // The two ACDC lists below hold 1 to 6 and 2 to 5.
            for (int i = 2; i < 7; i++)
                hrpwmOB.Add("" + i);

            hrpwmACDC1LOB.Clear();
            for (int i = 1; i < 7; i++)
                hrpwmACDC1LOB.Add("" + i);

            hrpwmACDC2LOB.Clear();
            for (int i = 2; i < 6; i++)
                hrpwmACDC2LOB.Add("" + i);

            embInputOB.Clear();
            // Eight names result: EMB-PORT1-IN1 to IN5, then EMB-CMP1 to CMP3. These are the same
            // EMB strings DABMCUReset writes into the Value of EMB entries.
            for (int i = 1; i < 6; i++)
                embInputOB.Add("EMB-PORT1-IN" + i);
            for (int i = 1; i < 4; i++)
                embInputOB.Add("EMB-CMP" + i);


            // Each embPort1InN list holds pins for the input with the same number. Every default
            // pin DABMCUReset pairs with that input appears in it, for example Pin60-PF3/MD for
            // EMB-PORT1-IN2. A pin can appear in more than one list, as Pin22-PA6 does.
            embPort1In1OB.Clear();
            embPort1In1OB.Add("Pin59-PB7");
            embPort1In1OB.Add("Pin22-PA6");
            embPort1In1OB.Add("Pin33-PB12");
            embPort1In1OB.Add("Pin45-PA12");

            embPort1In2OB.Clear();
            embPort1In2OB.Add("Pin60-PF3/MD");
            embPort1In2OB.Add("Pin11-PC3");
            embPort1In2OB.Add("Pin22-PA6");
            embPort1In2OB.Add("Pin44-PA11");
            embPort1In2OB.Add("Pin50-PA15");

            embPort1In3OB.Clear();
            embPort1In3OB.Add("Pin14-PA0");
            embPort1In3OB.Add("Pin25-PC5");
            embPort1In3OB.Add("Pin29-PB10");
            embPort1In3OB.Add("Pin42-PA9");
            embPort1In3OB.Add("Pin61-PB8");

            embPort1In4OB.Clear();
            embPort1In4OB.Add("Pin1-PF2");
            embPort1In4OB.Add("Pin15-PA1");
            embPort1In4OB.Add("Pin30-PB11");
            embPort1In4OB.Add("Pin62-PB9");

            embPort1In5OB.Clear();
            embPort1In5OB.Add("Pin38-PC7");
            embPort1In5OB.Add("Pin43-PA10");
            embPort1In5OB.Add("Pin46-PA13");

            // Each comparator list has its own INP1 pin plus the shared Pin17-PA3-INP2.
            embCmp1OB.Clear();
            embCmp1OB.Add("Pin23-PA7-INP1");
            embCmp1OB.Add("Pin17-PA3-INP2");

            embCmp2OB.Clear();
            embCmp2OB.Add("Pin26-PB0-INP1");
            embCmp2OB.Add("Pin17-PA3-INP2");

            embCmp3OB.Clear();
            embCmp3OB.Add("Pin30-PB11-INP1");
            embCmp3OB.Add("Pin17-PA3-INP2");
            adc1PinOB.Clear();
            adc2PinOB.Clear();
            adc3PinOB.Clear();
            // This loop must run after dabADCDic is filled. Each pin is recovered by a reverse
            // search from its label. That search returns the right pin only because every label is
            // distinct; a repeated label would add its first pin once per repeat.
            foreach (var value in dabADCDic.Values)
            {
                string key = dabADCDic.FirstOrDefault(n => n.Value == value).Key;
                // Contains("ADC1") also matches ADC12 and ADC123, so every pin except the
                // ADC3-only ones lands here: 4 + 8 + 4 = 16 pins.
                if (value.Contains("ADC1"))
                    adc1PinOB.Add(key);
                // This test matches both ADC12 and ADC123 labels: 8 + 4 = 12 pins.
                if (value.Contains("ADC12"))
                    adc2PinOB.Add(key);
                // ADC123 and ADC3 labels together give 4 + 6 = 10 pins.
                if (value.Contains("ADC123") || value.Contains("ADC3"))
                    adc3PinOB.Add(key);
            }

            eevOB.Clear();
            // Strings 1 to 10, one for each of the eev1 to eev10 lists below.
            for (int i = 1; i < 11; i++)
                eevOB.Add(i.ToString());

            // Each eevN list names one to three pins, and every one of them then ends with CMP1,
            // CMP2 and CMP3.
            eev1OB.Clear();
            eev1OB.Add("Pin50-PA15");
            eev1OB.Add("Pin53-PC12");
            eev1OB.Add("CMP1");
            eev1OB.Add("CMP2");
            eev1OB.Add("CMP3");
            eev10OB.Clear();
            eev10OB.Add("Pin37-PC6");
            eev10OB.Add("Pin54-PD2");
            eev10OB.Add("CMP1");
            eev10OB.Add("CMP2");
            eev10OB.Add("CMP3");
            eev2OB.Clear();
            eev2OB.Add("Pin45-PA12");
            eev2OB.Add("Pin52-PC11");
            eev2OB.Add("Pin60-PF3/MD");
            eev2OB.Add("CMP1");
            eev2OB.Add("CMP2");
            eev2OB.Add("CMP3");
            eev3OB.Clear();
            eev3OB.Add("Pin46-PA13");
            eev3OB.Add("Pin59-PB7");
            eev3OB.Add("CMP1");
            eev3OB.Add("CMP2");
            eev3OB.Add("CMP3");
            eev4OB.Clear();
            eev4OB.Add("Pin58-PB6");
            eev4OB.Add("CMP1");
            eev4OB.Add("CMP2");
            eev4OB.Add("CMP3");
            eev5OB.Clear();
            eev5OB.Add("Pin62-PB9");
            eev5OB.Add("CMP1");
            eev5OB.Add("CMP2");
            eev5OB.Add("CMP3");
            eev6OB.Clear();
            eev6OB.Add("Pin57-PB5");
            eev6OB.Add("CMP1");
            eev6OB.Add("CMP2");
            eev6OB.Add("CMP3");
            eev7OB.Clear();
            eev7OB.Add("Pin30-PB11");
            eev7OB.Add("Pin56-PB4");
            eev7OB.Add("CMP1");
            eev7OB.Add("CMP2");
            eev7OB.Add("CMP3");
            eev8OB.Clear();
            eev8OB.Add("Pin61-PB8");
            eev8OB.Add("CMP1");
            eev8OB.Add("CMP2");
            eev8OB.Add("CMP3");
            eev9OB.Clear();
            eev9OB.Add("Pin29-PB10");
            eev9OB.Add("Pin55-PB3");
            eev9OB.Add("CMP1");
            eev9OB.Add("CMP2");
            eev9OB.Add("CMP3");
        }
        /// <summary>
        /// Redraws the MCU view for the given scheme. Clearing must come first: mcuFrameRec is
        /// reused across calls, and WPF rejects adding an element that is still a child of the
        /// canvas. The diagram is then drawn onto the emptied canvas and shape lists, and the
        /// configuration grid is built last.
        /// </summary>
        private void ShowMCUParameters(Scheme scheme)
        {
            ClearMCUParameters();
            SetMCUParaFram();
            // DAB and four-switch buck/boost need an exact ID, while CCM and LLC accept any ID
            // containing the prefix. An ID matching none gets no diagram but still gets the frame
            // and the configuration step.
            if (scheme.ID == "隔离DC/DC: DAB")
            {
                // Unlike the other three drawing calls, this one passes neither mculSigamaList,
                // mcuTextBlockList nor the scheme.
                SetDABDiagram(true, Canvas_MCU, mcuFrameRec, mcuMosfetList, mcuInductanceList, mcuTransformerList, mcuCapacityList, mcuCoilList, mcuLabelBoxList, mcuTriangleList, mcuArrowLineList, mcuPathList, mcuEllipseList);
            }
            else if (scheme.ID.Contains("AC<->DC: CCM: "))
            {
                SetAcDCDiagram(true, Canvas_MCU, mcuFrameRec, mcuMosfetList, mcuInductanceList, mcuTransformerList, mcuCapacityList, mcuCoilList, mcuLabelBoxList, mcuTriangleList, mculSigamaList, mcuArrowLineList, mcuPathList, mcuEllipseList, mcuTextBlockList, scheme);
            }
            else if (scheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                SetLLCDiagram(true, Canvas_MCU, mcuFrameRec, mcuMosfetList, mcuInductanceList, mcuTransformerList, mcuCapacityList, mcuCoilList, mcuLabelBoxList, mcuTriangleList, mculSigamaList, mcuArrowLineList, mcuPathList, mcuEllipseList, mcuTextBlockList, scheme);
            }
            else if (scheme.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                SetBBDiagram(true, Canvas_MCU, mcuFrameRec, mcuMosfetList, mcuInductanceList, mcuTransformerList, mcuCapacityList, mcuCoilList, mcuLabelBoxList, mcuTriangleList, mcuArrowLineList, mcuPathList, mcuEllipseList, mcuTextBlockList);
            }
            // ShowMCUConfig reads selectedSchemeD and selectedMCU rather than the scheme argument,
            // so those members must already refer to the scheme being shown.
            ShowMCUConfig();
        }

        /// <summary>
        /// Empties the MCU canvas, the twelve shape lists and the configuration panel. mcuFrameRec
        /// is only detached from the canvas, not recreated, so SetMCUParaFram can add it again.
        /// </summary>
        private void ClearMCUParameters()
        {
            Canvas_MCU.Children.Clear();
            mcuMosfetList.Clear();
            mcuInductanceList.Clear();
            mcuTransformerList.Clear();
            mcuCapacityList.Clear();
            mcuCoilList.Clear();
            mcuLabelBoxList.Clear();
            mcuTriangleList.Clear();
            mculSigamaList.Clear();
            mcuArrowLineList.Clear();
            mcuPathList.Clear();
            mcuEllipseList.Clear();
            mcuTextBlockList.Clear();
            stackPanel_MCUConfig.Children.Clear();
        }

        /// <summary>
        /// Sizes the shared frame rectangle and places it at (10, 10), so it spans x from 10 to 696
        /// and y from 10 to 446. The locals Width and Height hide the window's own properties of
        /// those names, so only the rectangle is sized.
        /// </summary>
        private void SetMCUParaFram()
        {
            double Width = 686;
            double Height = 436;

            mcuFrameRec.Width = Width;
            mcuFrameRec.Height = Height;
            mcuFrameRec.Stroke = Brushes.Black;
            Canvas.SetLeft(mcuFrameRec, 10);
            Canvas.SetTop(mcuFrameRec, 10);
            Canvas_MCU.Children.Add(mcuFrameRec);
        }

        /// <summary>
        /// Builds the configuration grid only when selectedMCU contains HC32F334. For any other
        /// MCU, the panel stays empty after ClearMCUParameters.
        /// </summary>
        private void ShowMCUConfig()
        {
            if (selectedMCU.Contains("HC32F334"))
            {
                Grid mcuIPConfigGrid = new Grid();
                mcuIPConfigGrid.Margin = new Thickness(3);

                // The grid's height is bound to the ActualHeight of the panel that will hold it,
                // passed through ModuleConfigHeightConverter with argument 10. The grid therefore
                // resizes as that panel does.
                Binding binding = new Binding("ActualHeight");
                binding.Source = stackPanel_MCUConfig;
                binding.Converter = new ModuleConfigHeightConverter(10);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                mcuIPConfigGrid.SetBinding(Grid.HeightProperty, binding);

                // The scheme-specific method fills the grid before it is added to the panel.
                // Unlike DABMCUReset and ShowMCUParameters, the last test here accepts any ID
                // containing the four-switch buck/boost text. When no test matches, an empty grid
                // is still added.
                if (selectedSchemeD.ID == "隔离DC/DC: DAB")
                    ShowDABMCUConfig(mcuIPConfigGrid);
                else if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
                    ShowACDCMCUConfig(mcuIPConfigGrid);
                else if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
                    ShowLLCMCUConfig(mcuIPConfigGrid);
                else if (selectedSchemeD.ID.Contains("非隔离DC/DC: 四开关buck/boost"))
                    ShowFSBBMCUConfig(mcuIPConfigGrid);
                
                // 只添加一次
                stackPanel_MCUConfig.Children.Add(mcuIPConfigGrid);
            }
        }
    }
}
