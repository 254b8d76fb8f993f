/*
 * Data holders for a configuration. DABXmlConfig gathers pin, ADC channel, dead-time, bridge PWM,
 * EMB, EEV and code-location settings, all stored as strings or lists set by callers. None of the
 * classes validates its strings. Only ADCCh computes anything: its constructor derives PinNameX
 * and PinNameNum from the pin name it is given.
 */
using System;
using System.Collections.Generic;

namespace SOCLib
{
    public class DABXmlConfig
    {
        /// <summary>
        /// No constructor sets the lists, so ConfiguredPins and the ADC channel lists stay null
        /// until a caller assigns them.
        /// </summary>
        public List<Pin> ConfiguredPins { get; set; }
        //ADC項目 : 2中選1,CbEn項目 : 3中選1, ADCEN項目 : 2中選1, PINx項目
        //ADC1                                  
        public List<ADCCh> ADC1Chs { get; set; }

        //ADC2                                  
        public List<ADCCh> ADC2Chs { get; set; }

        //ADC3                                  
        public List<ADCCh> ADC3Chs { get; set; }


        //EPWM項目
        //EPWM_DEADTIME1項目
        public string DeadTime { get; set; }
        public string DeadTime2 { get; set; }
        //EPWM_DEADTIME2項目
        public string DeaddTime { get; set; }
        public string DeaddTime2 { get; set; }



        //橋臂EPWM_IN項目

        //橋臂1
        public string BMPeriod { get; set; }
        public string Period { get; set; }
        public string Bridge1HrpwmName { get; set; }
        public string Bridge1Swap { get; set; }

        //橋臂2
        public string Bridge2HrpwmName { get; set; }
        public string Bridge2Swap { get; set; }

        //橋臂3
        public string Bridge3HrpwmName { get; set; }
        public string Bridge3Swap { get; set; }

        //橋臂4
        public string Bridge4HrpwmName { get; set; }
        public string Bridge4Swap { get; set; }

        //橋臂5
        public string Bridge5HrpwmName { get; set; }
        public string Bridge5Swap { get; set; }

        //橋臂6
        public string Bridge6HrpwmName { get; set; }
        public string Bridge6Swap { get; set; }

        //左橋EPWM_IN項目

        public string LeftHrpwmName { get; set; }
        public string Left1HrpwmName { get; set; }

        public string Left2HrpwmName { get; set; }

        //Embank項目
        //橋臂1
        //EMBCMP1項目
        //【1s0_In】
        public string EMBCMP1En { get; set; }//項目*
        public string CMP1En { get; set; } //項目
        public string CMP1INPNum { get; set; }  //EMBxCMPyINPx項目
        public string DAC11Init { get; set; }  //DL EMBxCMP_DACy項目

        //EMBCMP2項目
        public string EMBCMP2En { get; set; }//項目*
        public string CMP2En { get; set; } //項目
        public string CMP2INPNum { get; set; }  //EMBxCMPyINPx項目
        public string DAC12Init { get; set; } //DL EMBxCMP_DACy項目
        public string DAC1En { get; set; }  //項目

        //橋臂2
        //EMBCMP1項目
        //【1s0_In】
        public string EMBCMP3En { get; set; }//項目*
        public string CMP3En { get; set; } //項目
        public string CMP3INPNum { get; set; }  //EMBxCMPyINPx項目
        public string DAC21Init { get; set; }  //DL EMBxCMP_DACy項目

        //EMBPorts 配置 項目*
        //HV側 【1pH_In】
        public string EMBPort1En { get; set; }  //項目*

        //LV側 【2pL_In】
        public string EMBPort2En { get; set; }//項目*

        //EMBx 配置 項目*;

        public string EMBPort3En { get; set; }//項目*
        public string EMBPort4En { get; set; }//項目*
        public string EMBPort5En { get; set; }//項目*

        //橋臂1
        //EMBHrpwmx項目 【1s2_Out,2s2_Out】
        public string EMBHrpwm2En { get; set; }//項目*
        public string EMBHrpwm2Lev { get; set; }

        //橋臂2
        //EMBHrpwmx項目 【1s2_Out,2s2_Out】
        public string EMBHrpwm3En { get; set; }//項目*
        public string EMBHrpwm3Lev { get; set; }

        public string EMBHrpwm4En { get; set; }//項目*
        public string EMBHrpwm4Lev { get; set; }

        public string EMBHrpwm5En { get; set; }//項目*
        public string EMBHrpwm5Lev { get; set; }

        public string EMBHrpwm6En { get; set; }//項目*
        public string EMBHrpwm6Lev { get; set; }

        //EPWMXBar項目
        //DX EEV項目

        //Only There is EQEP
        public string EEV1Name { get; set; }
        public string EEV1Src { get; set; }  //IP_INPUT
        public string EEV1Src2 { get; set; }  //SampleWindow

        public string EEV2Name { get; set; }
        public string EEV2Src { get; set; }  //IP_INPUT
        public string EEV2Src2 { get; set; }  //SampleWindow


        //Only No EQEP
        public string EEV3Name { get; set; }
        public string EEV3Src { get; set; }  //IP_INPUT
        public string EEV3Src2 { get; set; }  //SampleWindow

        public string EEV4Name { get; set; }
        public string EEV4Src { get; set; }  //IP_INPUT
        public string EEV4Src2 { get; set; }  //SampleWindow

        /// <summary>
        /// A plain list with no logic. It is null until assigned, like the other list properties.
        /// </summary>
        public List<string> NoneUsedEEVList { get; set; }



        //Code Insert位置
        public string ProLoc { get; set; }//Code插入的Main_ISR.h路徑
        public string DDLLoc { get; set; }//SubForm的Main函數路徑

    }
    /// <summary>
    /// Four string fields for one pin entry, with no logic attached.
    /// </summary>
    public class Pin
    {
        public string NameNum { get; set; }//項目*
        public string NamePort { get; set; } //PINx紀錄使用哪個Pin
        public string Signal { get; set; }  //定義Pin *
        public string DDIS { get; set; }  //定義Direction *
    }

    /// <summary>
    /// One ADC channel entry. Its derived names are fixed when it is constructed.
    /// </summary>
    public class ADCCh
    {
        public ADCCh(string adcName, string cbEn, string ch, string en, string pinNameItems, string pinName)
        {
            this.Ch = ch;
            this.CbEn = cbEn;
            this.En = en;
            this.PinNameItems = pinNameItems;
            this.PinName = pinName;
            // An empty pinName makes both derived names empty. A null pinName passes this test and
            // then throws NullReferenceException at the first Split.
            if (pinName != "")
            {
                // Example: adcName "ADC1" and pinName "A-IN5:X7" give PinNameX "ADC1_PIN_X7". Only
                // the text between the first and second colon is used. A pinName with no colon
                // throws IndexOutOfRangeException.
                this.PinNameX = adcName + '_' + "PIN" + '_' + pinName.Split(':')[1];
                string aa = pinName.Split(':')[0];
                // Takes the text after the first "-IN" in the part before the colon, so "A-IN5"
                // gives "CH5". If "-IN" is missing, IndexOf returns -1 and Substring(2) just drops
                // the first two characters.
                this.PinNameNum = "CH" + aa.Substring(aa.IndexOf("-IN")+3);

            }
            else
            {
                this.PinNameX = "";
                this.PinNameNum = "";
            }

        }
        public string Ch { get; set; }//項目*
        public string CbEn { get; set; } //項目
        public string En { get; set; }  //項目
        public string PinNameItems { get; set; }  //項目
        public string PinName { get; set; }  //項目

        /// <summary>
        /// PinNameX and PinNameNum are set only in the constructor. Changing PinName later does not
        /// update them.
        /// </summary>
        public string PinNameX { get; set; }
        public string PinNameNum { get; set; } //項目

    }
}
