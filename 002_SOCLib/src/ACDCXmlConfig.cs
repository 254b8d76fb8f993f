using System.Collections.Generic;

namespace SOCLib
{
    /// <summary>
    /// ACDC configuration
    /// </summary>
    public class ACDCXmlConfig
    {
        /// <summary>
        /// Configured pins list
        /// </summary>
        public List<Pin> ConfiguredPins { get; set; }
        /// <summary>
        /// ADC1 channels list
        /// </summary>
        public List<ADCCh> ADC1Chs { get; set; }
        /// <summary>
        /// ADC2 channels list
        /// </summary>
        public List<ADCCh> ADC2Chs { get; set; }
        /// <summary>
        /// ADC3 channels list
        /// </summary>
        public List<ADCCh> ADC3Chs { get; set; }
        /// <summary>
        /// PFC Direction command input pin
        /// </summary>
        public string PFCDirCmdInputPin { get; set; }
        /// <summary>
        /// PFC Direction command input port
        /// </summary>
        public string PFCDirCmdInputPort { get; set; }
        /// <summary>
        /// Inv Direction command input pin
        /// </summary>
        public string InvDirCmdInputPin { get; set; }
        /// <summary>
        /// Inv Direction command input port
        /// </summary>
        public string InvDirCmdInputPort { get; set; }
        /// <summary>
        /// Dead Time
        /// </summary>
        public string DeadTime { get; set; }
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }
        /// <summary>
        /// HRPWM1 Name
        /// </summary>
        public string Bridge1HrpwmName { get; set; }
        /// <summary>
        /// HRPWM1 Swap
        /// </summary>
        public string Bridge1Swap { get; set; }
        /// <summary>
        /// HRPWM2 Name
        /// </summary>
        public string Bridge2HrpwmName { get; set; }
        /// <summary>
        /// HRPWM2 Swap
        /// </summary>
        public string Bridge2Swap { get; set; }
        /// <summary>
        /// HRPWM3 Name
        /// </summary>
        public string Bridge3HrpwmName { get; set; }
        /// <summary>
        /// HRPWM3 Swap
        /// </summary>
        public string Bridge3Swap { get; set; }
        /// <summary>
        /// HRPWM4 Name
        /// </summary>
        public string Bridge4HrpwmName { get; set; }
        /// <summary>
        /// HRPWM4 Swap
        /// </summary>
        public string Bridge4Swap { get; set; }
        /// <summary>
        /// HRPWM3 Name
        /// </summary>
        public string LeftHrpwmName { get; set; }
        /// <summary>
        /// HRPWM3 Name
        /// </summary>
        public string Left1HrpwmName { get; set; }
        /// <summary>
        /// HRPWM4 Name
        /// </summary>
        public string Left2HrpwmName { get; set; }
        /// <summary>
        /// EMB CMP1 Enable
        /// </summary>
        public string EMBCMP1En { get; set; }
        /// <summary>
        /// CMP1 Enable
        /// </summary>
        public string CMP1En { get; set; }
        /// <summary>
        /// CMP1 Input Number
        /// </summary>
        public string CMP1INPNum { get; set; }
        /// <summary>
        /// DAC Value 1
        /// </summary>
        public string DAC11Init { get; set; }
        /// <summary>
        /// EMB CMP2 Enable
        /// </summary>
        public string EMBCMP2En { get; set; }
        /// <summary>
        /// CMP2 Enable
        /// </summary>
        public string CMP2En { get; set; }
        /// <summary>
        /// CMP2 Input Number
        /// </summary>
        public string CMP2INPNum { get; set; }
        /// <summary>
        /// DAC Value 2
        /// </summary>
        public string DAC12Init { get; set; }
        /// <summary>
        /// DAC Enable
        /// </summary>
        public string DAC1En { get; set; }
        /// <summary>
        /// EMB CMP3 Enable
        /// </summary>
        public string EMBCMP3En { get; set; }
        /// <summary>
        /// CMP3 Enable
        /// </summary>
        public string CMP3En { get; set; }
        /// <summary>
        /// CMP3 Input Number 
        /// </summary>
        public string CMP3INPNum { get; set; }
        /// <summary>
        /// DAC Value
        /// </summary>
        public string DAC21Init { get; set; }
        /// <summary>
        /// EMB Port1 Enable
        /// </summary>
        public string EMBPort1En { get; set; }
        /// <summary>
        /// EMB Port2 Enable
        /// </summary>
        public string EMBPort2En { get; set; }
        /// <summary>
        /// EMB Port3 Enable
        /// </summary>
        public string EMBPort3En { get; set; }
        /// <summary>
        /// EMB Port4 Enable
        /// </summary>
        public string EMBPort4En { get; set; }
        /// <summary>
        /// EMB Port5 Enable
        /// </summary>
        public string EMBPort5En { get; set; }
        /// <summary>
        ///EMB HRPWM2 Enable
        /// </summary>
        public string EMBHrpwm2En { get; set; }
        /// <summary>
        /// EMB HRPWM2 Level
        /// </summary>
        public string EMBHrpwm2Lev { get; set; }
        /// <summary>
        ///EMB HRPWM3 Enable
        /// </summary>
        public string EMBHrpwm3En { get; set; }
        /// <summary>
        /// EMB HRPWM3 Level
        /// </summary>
        public string EMBHrpwm3Lev { get; set; }
        /// <summary>
        ///EMB HRPWM4 Enable
        /// </summary>
        public string EMBHrpwm4En { get; set; }
        /// <summary>
        /// EMB HRPWM4 Level
        /// </summary>
        public string EMBHrpwm4Lev { get; set; }
        /// <summary>
        ///EMB HRPWM5 Enable
        /// </summary>
        public string EMBHrpwm5En { get; set; }
        /// <summary>
        /// EMB HRPWM5 Level
        /// </summary>
        public string EMBHrpwm5Lev { get; set; }
        /// <summary>
        ///EMB HRPWM6 Enable
        /// </summary>
        public string EMBHrpwm6En { get; set; }
        /// <summary>
        /// EMB HRPWM6 Level
        /// </summary>
        public string EMBHrpwm6Lev { get; set; }
        /// <summary>
        /// PRO Location
        /// </summary>
        public string ProLoc { get; set; }
        /// <summary>
        /// DDL Location
        /// </summary>
        public string DDLLoc { get; set; }
    }
}
