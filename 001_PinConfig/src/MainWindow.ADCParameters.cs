/*
 * Builds one M010ADCConfigParameter for a single ADC unit by looking up labelled entries in that
 * unit's parameter collection and flags in its channel collection, and turns the selected channels
 * into ready-made lines of C source text. Which feature groups are read (AWD, PGA, sample-hold,
 * extended channel, oversampling) depends on substrings of selectedFootPrint.Name. Which unit is
 * being handled is decided by comparing the passed collections by reference with the
 * adc1/adc2/adc3 and adc1Sync fields. Any failed lookup ends the whole build: null is returned and
 * a red log message is written.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace PinConfig
{
    public partial class MainWindow
    {
        private M010ADCConfigParameter GetM010ADCConfigParameter(GARLATIXOb<IPParameter> adcxConfigOb, ObservableCollection<ADCCH> adcxChCongfigOb)
        {
            // The result object is created before the try block so the catch can discard it.
            // Fields whose feature is disabled or not offered by the footprint keep whatever a new
            // instance holds.
            M010ADCConfigParameter m010ADCConfigParameter = new M010ADCConfigParameter();
            try
            {
                // First() throws when no entry carries this exact label; every lookup in this
                // method relies on the catch below for that case. Only the exact value "独立" maps
                // to "independent". Any other value, including an empty string, maps to
                // "dependent".
                string workMode = adcxConfigOb.Where(adc => adc.Name == "工作模式").First().Value;
                if (workMode == "独立")
                    workMode = "independent";
                else
                    workMode = "dependent";

                m010ADCConfigParameter.WorkMode = workMode;
                // These five labels are read for every footprint and unit, so each parameter
                // collection passed in must contain all of them.
                m010ADCConfigParameter.SanMode = adcxConfigOb.Where(adc => adc.Name == "扫描模式").First().Value;
                m010ADCConfigParameter.Resolution = adcxConfigOb.Where(adc => adc.Name == "分辨率").First().Value;
                m010ADCConfigParameter.Alignment = adcxConfigOb.Where(adc => adc.Name == "数据对齐格式").First().Value;
                m010ADCConfigParameter.AutoClr = adcxConfigOb.Where(adc => adc.Name == "数据自动清除").First().Value;
                
                m010ADCConfigParameter.SeqATri = adcxConfigOb.Where(adc => adc.Name == "序列A触发条件").First().Value;
                // Sequence B settings are read only in the three scan modes listed. Any other mode
                // stores an empty SeqBTri, so SeqBTri is always a string when the EVT checks below
                // call Contains on it.
                if (m010ADCConfigParameter.SanMode == "SEQA_SEQB_SINGLESHOT" // 扫描模式
                    || m010ADCConfigParameter.SanMode == "SEQA_CONT_SEQB_SINGLESHOT"
                    || m010ADCConfigParameter.SanMode == "SEQA_BUF_SEQB_SINGLESHOT"
                    )
                {
                    // SeqARst is read only in these modes. In other modes it keeps its initial
                    // value.
                    m010ADCConfigParameter.SeqARst = adcxConfigOb.Where(adc => adc.Name == "序列A通道重启").First().Value;
                    m010ADCConfigParameter.SeqBTri = adcxConfigOb.Where(adc => adc.Name == "序列B触发条件").First().Value;
                }
                else
                {
                    m010ADCConfigParameter.SeqBTri = "";
                }
                // An on-chip trigger source is read only if either sequence trigger mentions it.
                // For example, SeqATri containing "EVT1" with SeqBTri empty gives Tri0Src "" and
                // reads only the 片内触发源1 entry.
                if (m010ADCConfigParameter.SeqATri.Contains("EVT0")
                    || m010ADCConfigParameter.SeqBTri.Contains("EVT0"))
                    m010ADCConfigParameter.Tri0Src = adcxConfigOb.Where(adc => adc.Name == "片内触发源0").First().Value;
                else
                    m010ADCConfigParameter.Tri0Src = "";

                // Same rule as for source 0, checked independently, so both sources can be read
                // when the two triggers mention different events.
                if (m010ADCConfigParameter.SeqATri.Contains("EVT1")
                    || m010ADCConfigParameter.SeqBTri.Contains("EVT1"))
                    m010ADCConfigParameter.Tri1Src = adcxConfigOb.Where(adc => adc.Name == "片内触发源1").First().Value;
                else
                    m010ADCConfigParameter.Tri1Src = "";

                // The interrupt entry is read unconditionally, whatever the scan mode.
                m010ADCConfigParameter.Irq = adcxConfigOb.Where(adc => adc.Name == "扫描完成中断许可").First().Value;
              
                m010ADCConfigParameter.AvgEn = adcxConfigOb.Where(adc => adc.Name == "AVG功能").First().Value;
                // The match is exact and case-sensitive. Any other value leaves AvgCnt and AvgCh
                // untouched.
                if(m010ADCConfigParameter.AvgEn == "ENABLE")
                {
                    m010ADCConfigParameter.AvgCnt = adcxConfigOb.Where(adc => adc.Name == "平均次数").First().Value;
                    string strAvg = string.Empty;
                    // A channel is included only when both AvgEn and Avg are true. Lines are
                    // appended in collection order. For ADC1 and a channel "CH3", the line
                    // appended is "    ADC_ConvDataAverageChCmd(CM_ADC1, ADC_CH3, ENABLE);"
                    // followed by a newline.
                    foreach (var item in adcxChCongfigOb)
                    {
                        if (item.AvgEn && item.Avg)
                        {
                            // The unit name in the text comes from reference identity with the
                            // three channel-collection fields. A collection that is none of them
                            // contributes no lines, and the result is an empty string.
                            if(adc1ChCongfigOb == adcxChCongfigOb)
                                strAvg = strAvg + "    ADC_ConvDataAverageChCmd(CM_ADC1, ADC_" + item.Ch + ", ENABLE);\n";
                            else if(adc2ChCongfigOb == adcxChCongfigOb)
                                strAvg = strAvg + "    ADC_ConvDataAverageChCmd(CM_ADC2, ADC_" + item.Ch + ", ENABLE);\n";
                            else if(adc3ChCongfigOb == adcxChCongfigOb)
                                strAvg = strAvg + "    ADC_ConvDataAverageChCmd(CM_ADC3, ADC_" + item.Ch + ", ENABLE);\n";
                        }
                    }
                    // Holds the concatenated statements, or an empty string when no channel
                    // qualified.
                    m010ADCConfigParameter.AvgCh = strAvg;
                }

                // AWD
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // For footprints matched here only one window, AWD0, exists. AwdMode and
                    // AwdIrq are read only when the window is enabled.
                    m010ADCConfigParameter.AwdEn = adcxConfigOb.Where(adc => adc.Name == "AWD功能").First().Value;
                    if (m010ADCConfigParameter.AwdEn == "ENABLE")
                    {
                        m010ADCConfigParameter.AwdModel = "AWD0";
                        m010ADCConfigParameter.AwdMode = adcxConfigOb.Where(adc => adc.Name == "AWD模式").First().Value;
                        m010ADCConfigParameter.AwdIrq = adcxConfigOb.Where(adc => adc.Name == "AWD中断").First().Value;
                        string strAwd = string.Empty;
                        foreach (var item in adcxChCongfigOb)
                        {
                            // Both per-channel flags must be true for a channel to be placed in
                            // the window.
                            if (item.AwdEn && item.Awd)
                            {
                                if (adc1ChCongfigOb == adcxChCongfigOb)
                                    strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC1,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                else if (adc2ChCongfigOb == adcxChCongfigOb)
                                {
                                    // A parameter collection whose Name contains "Sync" makes ADC2
                                    // lines reference &stcAwd. Otherwise they reference &stc2Awd.
                                    // ADC1 lines always use &stcAwd.
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stc2Awd);\n";
                                }
                                else if (adc3ChCongfigOb == adcxChCongfigOb)
                                {
                                    // Mirrors the ADC2 rule with &stc3Awd as the non-Sync
                                    // structure.
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stc3Awd);\n";
                                }
                            }
                        }
                        // AwdCh is assigned only in the enabled branch. When disabled, it keeps
                        // its initial value.
                        m010ADCConfigParameter.AwdCh = strAwd;
                    }
                }
                // Footprints matched here offer two windows, AWD0 and AWD1, read from labels
                // carrying the window number. The statement text follows the same per-unit and
                // Sync rules as above.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448")  || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // The label differs from the single-window branch, so a collection built for
                    // one footprint family will throw here if used with the other.
                    m010ADCConfigParameter.AwdEn = adcxConfigOb.Where(adc => adc.Name == "AWD0功能").First().Value;
                    if (m010ADCConfigParameter.AwdEn == "ENABLE")
                    {
                        m010ADCConfigParameter.AwdModel = "AWD0";
                        m010ADCConfigParameter.AwdMode = adcxConfigOb.Where(adc => adc.Name == "AWD0模式").First().Value;
                        string strAwd = string.Empty;
                        foreach (var item in adcxChCongfigOb)
                        {
                            if (item.AwdEn && item.Awd)
                            {
                                if (adc1ChCongfigOb == adcxChCongfigOb)
                                    strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC1,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                else if (adc2ChCongfigOb == adcxChCongfigOb)
                                {
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else 
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stc2Awd);\n";
                                }
                                else if (adc3ChCongfigOb == adcxChCongfigOb)
                                {
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else
                                        strAwd = strAwd + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.AwdModel + ", ADC_" + item.Ch + ", &stc3Awd);\n";
                                }
                            }
                        }
                        // Unlike the single-window branch, AwdIrq is not read here. It is read
                        // once after both windows are handled.
                        m010ADCConfigParameter.AwdCh = strAwd;
                    }
                    
                    // AWD1 is enabled and filled independently of AWD0, using the channel flags
                    // Awd1En and Awd1 instead of AwdEn and Awd.
                    m010ADCConfigParameter.Awd1En = adcxConfigOb.Where(adc => adc.Name == "AWD1功能").First().Value;
                    if(m010ADCConfigParameter.Awd1En == "ENABLE")
                    {
                        m010ADCConfigParameter.Awd1Model = "AWD1";
                        m010ADCConfigParameter.Awd1Mode = adcxConfigOb.Where(adc => adc.Name == "AWD1模式").First().Value;
                        string strAwd1 = string.Empty;
                        foreach (var item in adcxChCongfigOb)
                        {
                            // A channel can qualify for both windows at once. It then appears in
                            // AwdCh and in Awd1Ch.
                            if (item.Awd1En && item.Awd1)
                            {
                                if (adc1ChCongfigOb == adcxChCongfigOb)
                                    strAwd1 = strAwd1 + "    (void)ADC_AWD_Config(CM_ADC1,  ADC_" + m010ADCConfigParameter.Awd1Model + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                else if (adc2ChCongfigOb == adcxChCongfigOb)
                                {
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd1 = strAwd1 + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.Awd1Model + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else 
                                        strAwd1 = strAwd1 + "    (void)ADC_AWD_Config(CM_ADC2,  ADC_" + m010ADCConfigParameter.Awd1Model + ", ADC_" + item.Ch + ", &stc2Awd);\n";
                                }
                                else if (adc3ChCongfigOb == adcxChCongfigOb)
                                {
                                    if (adcxConfigOb.Name.Contains("Sync"))
                                        strAwd1 = strAwd1 + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.Awd1Model + ", ADC_" + item.Ch + ", &stcAwd);\n";
                                    else
                                        strAwd1 = strAwd1 + "    (void)ADC_AWD_Config(CM_ADC3,  ADC_" + m010ADCConfigParameter.Awd1Model + ", ADC_" + item.Ch + ", &stc3Awd);\n";
                                }
                            }
                        }
                        // The result has the same shape as AwdCh, but its lines name ADC_AWD1.
                        m010ADCConfigParameter.Awd1Ch = strAwd1;
                    }

                    // The combination mode and the interrupt entry are read even when both windows
                    // are disabled, so these labels must always be present for these footprints.
                    m010ADCConfigParameter.AwdCombMode = adcxConfigOb.Where(adc => adc.Name == "AWD窗口组合选择").First().Value;
                    m010ADCConfigParameter.AwdIrq = adcxConfigOb.Where(adc => adc.Name == "AWD中断").First().Value;
                }
                
                // PGA   
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // PGA settings are read only when the parameter collection is the very
                    // instance held in adc1ConfigOb. Other units skip the group entirely.
                    if (adc1ConfigOb == adcxConfigOb)
                    {
                        // PgaCh is read only in this family. The other family below never sets it.
                        m010ADCConfigParameter.PgaEn = adcxConfigOb.Where(adc => adc.Name == "PGA功能").First().Value;
                        if(m010ADCConfigParameter.PgaEn == "ENABLE")
                        {
                            m010ADCConfigParameter.PgaModel = "PGA1";
                            m010ADCConfigParameter.PgaGain = adcxConfigOb.Where(adc => adc.Name == "PGAGAIN").First().Value;
                            m010ADCConfigParameter.PgaVss = adcxConfigOb.Where(adc => adc.Name == "PGAVSS").First().Value;
                            m010ADCConfigParameter.PgaCh = adcxConfigOb.Where(adc => adc.Name == "PGACH").First().Value;
                        }
                    }
                }
                // In this family ADC1 can carry PGA1, PGA2 and, on a subset of footprints, PGA3,
                // plus sample-hold settings. ADC2 can carry PGA4 on that same subset.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    if(adc1ConfigOb == adcxConfigOb)
                    {
                        m010ADCConfigParameter.PgaEn = adcxConfigOb.Where(adc => adc.Name == "PGA1功能").First().Value;
                        if (m010ADCConfigParameter.PgaEn == "ENABLE")
                        {
                            m010ADCConfigParameter.PgaModel = "PGA1";
                            m010ADCConfigParameter.PgaGain = adcxConfigOb.Where(adc => adc.Name == "PGA1GAIN").First().Value;
                            m010ADCConfigParameter.PgaVss = adcxConfigOb.Where(adc => adc.Name == "PGA1VSS").First().Value;
                        }

                        // PGA2 is read regardless of whether PGA1 is enabled.
                        m010ADCConfigParameter.Pga2En = adcxConfigOb.Where(adc => adc.Name == "PGA2功能").First().Value;
                        if (m010ADCConfigParameter.Pga2En == "ENABLE")
                        {
                            m010ADCConfigParameter.Pga2Model = "PGA2";
                            m010ADCConfigParameter.Pga2Gain = adcxConfigOb.Where(adc => adc.Name == "PGA2GAIN").First().Value;
                            m010ADCConfigParameter.Pga2Vss = adcxConfigOb.Where(adc => adc.Name == "PGA2VSS").First().Value;
                        }

                        // The PGA3 group is limited to three of the four footprint names accepted
                        // by the enclosing condition.
                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32F4A2"))
                        {
                            m010ADCConfigParameter.Pga3En = adcxConfigOb.Where(adc => adc.Name == "PGA3功能").First().Value;
                            if (m010ADCConfigParameter.Pga3En == "ENABLE")
                            {
                                m010ADCConfigParameter.Pga3Model = "PGA3";
                                m010ADCConfigParameter.Pga3Gain = adcxConfigOb.Where(adc => adc.Name == "PGA3GAIN").First().Value;
                                m010ADCConfigParameter.Pga3Vss = adcxConfigOb.Where(adc => adc.Name == "PGA3VSS").First().Value;
                            }
                        }

                        // These four sample-hold entries are read unconditionally for ADC1 in this
                        // family, independent of any PGA enable.
                        m010ADCConfigParameter.Sh1En = adcxConfigOb.Where(adc => adc.Name == "采样保持SH1使能").First().Value;
                        m010ADCConfigParameter.Sh2En = adcxConfigOb.Where(adc => adc.Name == "采样保持SH2使能").First().Value;
                        m010ADCConfigParameter.Sh3En = adcxConfigOb.Where(adc => adc.Name == "采样保持SH3使能").First().Value;
                        m010ADCConfigParameter.ShSST = adcxConfigOb.Where(adc => adc.Name == "采样保持采样时间选择").First().Value;
                    }
                    
                    // The same subset check as PGA3 applies, so on the remaining footprint ADC2
                    // reads nothing here.
                    if(adc2ConfigOb == adcxConfigOb)
                    {
                        if(selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0")
                            || selectedFootPrint.Name.Contains("HC32F4A2"))
                        {
                            m010ADCConfigParameter.Pga4En = adcxConfigOb.Where(adc => adc.Name == "PGA4功能").First().Value;
                            if (m010ADCConfigParameter.Pga4En == "ENABLE")
                            {
                                m010ADCConfigParameter.Pga4Model = "PGA4";
                                m010ADCConfigParameter.Pga4Gain = adcxConfigOb.Where(adc => adc.Name == "PGA4GAIN").First().Value;
                                m010ADCConfigParameter.Pga4Vss = adcxConfigOb.Where(adc => adc.Name == "PGA4VSS").First().Value;
                            }
                        }
                    }
                }

                // Sync module, mode and delay are read only when the collection is the
                // adc1SyncConfigOb instance.
                if(adc1SyncConfigOb == adcxConfigOb)
                {
                    m010ADCConfigParameter.SyncModel = adcxConfigOb.Where(adc => adc.Name == "协同模块").First().Value;
                    m010ADCConfigParameter.SyncMode = adcxConfigOb.Where(adc => adc.Name == "协同模式").First().Value;
                    m010ADCConfigParameter.SyncTriggerDelay = adcxConfigOb.Where(adc => adc.Name == "同步延迟时间").First().Value;
                }

                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // The extended channel differs per unit: CH16 for ADC1 and CH8 for ADC2.
                    // ExtendedCh is set to the channel's pin name when enabled, otherwise to "".
                    // Other units leave it untouched.
                    if (adc1ChCongfigOb == adcxChCongfigOb)
                    {
                        // First() throws if the channel list has no entry named exactly "CH16",
                        // which sends the build to the catch.
                        ADCCH adc1ExtendedCh = adc1ChCongfigOb.Where(adcCh => adcCh.Ch == "CH16").First();
                        if (adc1ExtendedCh.En)
                            m010ADCConfigParameter.ExtendedCh = adc1ExtendedCh.PinName;
                        else
                            m010ADCConfigParameter.ExtendedCh = "";
                    }
                    if (adc2ChCongfigOb == adcxChCongfigOb)
                    {
                        ADCCH adc2ExtendedCh = adc2ChCongfigOb.Where(adcCh => adcCh.Ch == "CH8").First();
                        if (adc2ExtendedCh.En)
                            m010ADCConfigParameter.ExtendedCh = adc2ExtendedCh.PinName;
                        else
                            m010ADCConfigParameter.ExtendedCh = "";
                    }
                }
                // For any unit in this family, CH15 is looked up. It is reported only when enabled
                // and its pin name is exactly "IREF" or "VBAT_DIV2". Any other pin name yields "".
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    ADCCH adcExtendedCh = adcxChCongfigOb.Where(adcCh => adcCh.Ch == "CH15").First();
                    if (adcExtendedCh.En && (adcExtendedCh.PinName == "IREF" || adcExtendedCh.PinName == "VBAT_DIV2"))
                        m010ADCConfigParameter.ExtendedCh = adcExtendedCh.PinName;
                    else
                        m010ADCConfigParameter.ExtendedCh = "";
                }
                // For this family only an "IREF" pin counts as the extended channel. The channel
                // checked depends on the unit, and oversampling settings are read for every unit.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (adc1ChCongfigOb == adcxChCongfigOb)
                    {
                        ADCCH adcExtendedCh = adcxChCongfigOb.Where(adcCh => adcCh.Ch == "CH15").First();
                        if (adcExtendedCh.En && (adcExtendedCh.PinName == "IREF"))
                            m010ADCConfigParameter.ExtendedCh = adcExtendedCh.PinName;
                        else
                            m010ADCConfigParameter.ExtendedCh = "";
                    }
                    if (adc2ChCongfigOb == adcxChCongfigOb)
                    {
                        ADCCH adcExtendedCh;
                        // ADC2 defaults to CH7. For example, a footprint name containing
                        // "HC32F334" switches the lookup to CH15 instead.
                        string adc2interCh = "CH7";
                        if (selectedFootPrint.Name.Contains("HC32F334"))
                            adc2interCh = "CH15";
                        adcExtendedCh = adcxChCongfigOb.Where(adcCh => adcCh.Ch == adc2interCh).First();
                        if (adcExtendedCh.En && (adcExtendedCh.PinName == "IREF"))
                            m010ADCConfigParameter.ExtendedCh = adcExtendedCh.PinName;
                        else
                            m010ADCConfigParameter.ExtendedCh = "";
                    }
                    if (adc3ChCongfigOb == adcxChCongfigOb)
                    {
                        // ADC3 checks CH11 under the same IREF-only rule.
                        ADCCH adcExtendedCh = adcxChCongfigOb.Where(adcCh => adcCh.Ch == "CH11").First();
                        if (adcExtendedCh.En && (adcExtendedCh.PinName == "IREF"))
                            m010ADCConfigParameter.ExtendedCh = adcExtendedCh.PinName;
                        else
                            m010ADCConfigParameter.ExtendedCh = "";
                    }

                    // Both oversampling entries are read for every unit in this family, so each
                    // unit's parameter collection needs them.
                    m010ADCConfigParameter.OVSMode = adcxConfigOb.Where(adc => adc.Name == "过采样模式").First().Value;
                    m010ADCConfigParameter.OVSS = adcxConfigOb.Where(adc => adc.Name == "过采样移位选择").First().Value;
                }

                // 序列A多路采样
                string strSeqACh = string.Empty;
                // A channel enters sequence A only when all five conditions hold: CbEn, En, a
                // non-empty PinName, SeqAEn and SeqA. For a qualifying ADC2 channel "CH5", the
                // line appended is "    ADC_ChCmd(CM_ADC2, ADC_SEQ_A, ADC_CH5, ENABLE);" followed
                // by a newline.
                foreach (var item in adcxChCongfigOb)
                {
                    if (item.CbEn && item.En && item.PinName != "" && item.SeqAEn && item.SeqA)
                    {
                        if(adc1ChCongfigOb == adcxChCongfigOb)
                            strSeqACh = strSeqACh + "    ADC_ChCmd(CM_ADC1, ADC_SEQ_A, ADC_" + item.Ch + ", ENABLE);\n";
                        else if(adc2ChCongfigOb == adcxChCongfigOb)
                            strSeqACh = strSeqACh + "    ADC_ChCmd(CM_ADC2, ADC_SEQ_A, ADC_" + item.Ch + ", ENABLE);\n";
                        else if(adc3ChCongfigOb == adcxChCongfigOb)
                            strSeqACh = strSeqACh + "    ADC_ChCmd(CM_ADC3, ADC_SEQ_A, ADC_" + item.Ch + ", ENABLE);\n";
                    }
                }
                // SeqACh is always assigned, and is an empty string when no channel qualifies or
                // the collection matches none of the three fields.
                m010ADCConfigParameter.SeqACh = strSeqACh;

                // 序列B多路采样
                string strSeqBCh = string.Empty;
                // Sequence B uses the same filter as sequence A with SeqBEn and SeqB. A channel
                // may appear in both sequences.
                foreach (var item in adcxChCongfigOb)
                {
                    if (item.CbEn && item.En && item.PinName != "" && item.SeqBEn && item.SeqB)
                    {
                        if (adc1ChCongfigOb == adcxChCongfigOb)
                            strSeqBCh = strSeqBCh + "    ADC_ChCmd(CM_ADC1, ADC_SEQ_B, ADC_" + item.Ch + ", ENABLE);\n";
                        else if (adc2ChCongfigOb == adcxChCongfigOb)
                            strSeqBCh = strSeqBCh + "    ADC_ChCmd(CM_ADC2, ADC_SEQ_B, ADC_" + item.Ch + ", ENABLE);\n";
                        else if (adc3ChCongfigOb == adcxChCongfigOb)
                            strSeqBCh = strSeqBCh + "    ADC_ChCmd(CM_ADC3, ADC_SEQ_B, ADC_" + item.Ch + ", ENABLE);\n";
                    }
                }
                m010ADCConfigParameter.SeqBCh = strSeqBCh;
                
            }
            catch
            {
                // Any exception in the block, most often a missing label or channel making First()
                // throw, discards the partly filled object. Callers therefore receive null instead
                // of a partial configuration and must check for it.
                m010ADCConfigParameter = null;
                LogInfo("ADC配置发生错误！", System.Windows.Media.Brushes.Red);
            }
            // Returns either the fully built parameter object or null after a logged error.
            return m010ADCConfigParameter;
        }
    }
}
