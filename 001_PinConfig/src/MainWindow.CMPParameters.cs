/*
 * Fills each comparator entry in m010CMPConfigParametersList with the settings chosen in its
 * matching IP configuration object, so later steps can use plain string fields instead of
 * searching parameter lists. For each entry the method finds the object named "CMPx_" plus the
 * entry's Name, copies its enable flag and work mode, then reads a set of named parameters picked
 * by which chip part number the selected footprint's name contains. The three family checks are
 * separate if statements, so a footprint name matching none of them leaves only En and WorkMode
 * updated. The fields each family fills differ. Multi-select parameters are merged into one string
 * through GetFullHWCond with a prefix per field.
 */
using System;
using System.Linq;
using System.Windows;
using PinConfig;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Must run after ipConfigObList and selectedFootPrint are set, since both are read for
        /// every entry. Each lookup uses First(), which throws InvalidOperationException when no
        /// object or parameter has the exact name. A missing IP object, or a parameter name that
        /// does not exist for that chip family, therefore stops the whole pass, and entries updated
        /// before the throw keep their new values.
        /// </summary>
        private void GetM010CMPConfigParametersList()
        {
            // Entries are changed in place and the list is not reassigned, so any code holding the
            // same entry objects sees the new values.
            foreach (M010CMPConfigParameter m010CMPConfigParameter in m010CMPConfigParametersList)
            {
                // The name is the literal "CMPx_" followed by the entry's Name, so Name "2" looks
                // up "CMPx_2". The comparison is exact and case-sensitive, and if several objects
                // share the name only the first is used.
                GARLATIXOb<IPParameter> ipOb = ipConfigObList.Where(ip => ip.Name == "CMPx_" + m010CMPConfigParameter.Name).First();
                //获取使能值
                m010CMPConfigParameter.En = ipOb.En;
                //获取工作模式
                m010CMPConfigParameter.WorkMode = ipOb.Where(para => para.Name == "工作模式选择").First().Value;
                //SINGLE、WINDOW
                if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
                {
                    //单一比较器模式和窗口比较器模式
                    //正端输入信号选择
                    if (m010CMPConfigParameter.WorkMode == "SINGLE")
                        m010CMPConfigParameter.PositiveInput = ipOb.Where(para => para.Name == "INP输入选择").First().Value;
                    else
                    {
                        // Any mode other than SINGLE takes the positive input from the
                        // multi-select scan list instead of the single INP choice. Each selected
                        // item is combined with a per-unit prefix, such as "CMP1_POSITIVE_" for
                        // Name "1".
                        m010CMPConfigParameter.PositiveInput = GetFullHWCond("CMP" + m010CMPConfigParameter.Name + "_POSITIVE_", ipOb.Where(para => para.Name == "INP扫描输入选择").First().SelectedValueItems);
                        //列出来的值可能会有重复的字段，如果包含INP4则更改为实际的情况
                        if (m010CMPConfigParameter.Name != "3" && m010CMPConfigParameter.PositiveInput.Contains("INP4"))
                        {
                            // Unit 3 is skipped, so its INP4 item stays as listed. For the other
                            // units, the source actually chosen in the INP4 selector is read here.
                            string inp4 = ipOb.Where(para => para.Name == "INP4输入选择").First().Value;
                            // Only the exact token built from the unit prefix is rewritten. For
                            // Name "1", "CMP1_POSITIVE_CMP1_INP4" becomes "CMP1_POSITIVE_"
                            // followed by the INP4 selection, and the rest of the combined string
                            // stays as GetFullHWCond produced it. If "INP4" appears in another
                            // form, the Contains check passes but Replace changes nothing.
                            m010CMPConfigParameter.PositiveInput = m010CMPConfigParameter.PositiveInput.Replace("CMP" + m010CMPConfigParameter.Name + "_POSITIVE_CMP" + m010CMPConfigParameter.Name + "_INP4", "CMP" + m010CMPConfigParameter.Name + "_POSITIVE_"+inp4);
                        }
                    }
                    //负端输入选择
                    m010CMPConfigParameter.NegativeInput = ipOb.Where(para => para.Name == "INM输入选择").First().Value;
                    //输出极性反转
                    m010CMPConfigParameter.OutPolarity = ipOb.Where(para => para.Name == "输出极性反转").First().Value;
                    //比较结果有效边沿选择
                    m010CMPConfigParameter.OutDetextEdge = ipOb.Where(para => para.Name == "比较结果有效边沿选择").First().Value;
                    //滤波采样选择(为了适配初始化函数，0为没有滤波采样此处进行特殊处理)
                    m010CMPConfigParameter.OutFilter = ipOb.Where(para => para.Name == "滤波采样选择").First().Value;
                    // The value becomes a suffix that is present only when filtering is used.
                    // "DIV1" yields an empty string, and any other value, for example "DIV8",
                    // becomes "_DIV8" so it can be appended directly to an identifier. The test is
                    // an exact string comparison, so only the literal "DIV1" drops the suffix.
                    if (m010CMPConfigParameter.OutFilter == "DIV1")
                        m010CMPConfigParameter.OutFilter = "";
                    else
                        m010CMPConfigParameter.OutFilter = "_" + m010CMPConfigParameter.OutFilter;
                    //输入切换稳定时间
                    m010CMPConfigParameter.ScanStable = ipOb.Where(para => para.Name == "输入切换稳定时间").First().Value;
                    //比较电压扫描周期
                    m010CMPConfigParameter.ScanPeriod = ipOb.Where(para => para.Name == "比较电压扫描周期").First().Value;
                    //比较器输出许可
                    m010CMPConfigParameter.CMPOE = ipOb.Where(para => para.Name == "比较器输出许可").First().Value;
                    //比较结果输出到外部端口
                    m010CMPConfigParameter.OutEn = ipOb.Where(para => para.Name == "比较结果输出许可").First().Value;
                    //比较中断使能
                    m010CMPConfigParameter.IEn = ipOb.Where(para => para.Name == "比较中断许可").First().Value;
                }
                //F4工作模式下WINDOW(INTERNAL,EXTERNAL)
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32F4A2") || this.selectedFootPrint.Name.Contains("HC32F467"))
                {
                    //正端输入信号选择
                    m010CMPConfigParameter.PositiveInput = ipOb.Where(para => para.Name == "正端输入选择").First().Value;
                    //负端输入信号选择
                    m010CMPConfigParameter.NegativeInput = ipOb.Where(para => para.Name == "负端输入选择").First().Value;
                    //输出极性反转
                    m010CMPConfigParameter.OutPolarity = ipOb.Where(para => para.Name == "输出极性反转").First().Value;
                    //比较结果有效边沿选择
                    m010CMPConfigParameter.OutDetextEdge = ipOb.Where(para => para.Name == "比较结果有效边沿选择").First().Value;
                    //滤波采样选择(为了适配初始化函数，0为没有滤波采样此处进行特殊处理)
                    m010CMPConfigParameter.OutFilter = ipOb.Where(para => para.Name == "滤波采样选择").First().Value;
                    // Same DIV1 suffix rule as the HC32F460 branch. This family, however, takes
                    // the output enable from the "VCOUT输出许可" parameter and the blank window enable
                    // from the object's En1 flag rather than from a named parameter.
                    if (m010CMPConfigParameter.OutFilter == "DIV1")
                        m010CMPConfigParameter.OutFilter = "";
                    else
                        m010CMPConfigParameter.OutFilter = "_" + m010CMPConfigParameter.OutFilter;
                    //窗口比较模式下限负端电压
                    m010CMPConfigParameter.WinVolLow = ipOb.Where(para => para.Name == "窗口比较模式下限负端电压").First().Value;
                    //窗口比较模式上限负端电压
                    m010CMPConfigParameter.WinVolHigh = ipOb.Where(para => para.Name == "窗口比较模式上限负端电压").First().Value;
                    //比较器输出许可
                    m010CMPConfigParameter.CMPOE = ipOb.Where(para => para.Name == "比较器输出许可").First().Value;
                    //比较结果输出到外部端口
                    m010CMPConfigParameter.OutEn = ipOb.Where(para => para.Name == "VCOUT输出许可").First().Value;
                    //比较中断使能
                    m010CMPConfigParameter.IEn = ipOb.Where(para => para.Name == "比较中断许可").First().Value;
                    //空白窗口使能
                    m010CMPConfigParameter.BlankWindowEn = ipOb.En1;
                    //同时触发信号源选择
                    m010CMPConfigParameter.BlankWindowSrc = GetFullHWCond("CMP_BLANKWIN_", ipOb.Where(para => para.Name == "定时器窗口源选择").First().SelectedValueItems);
                    //定时器有效极性
                    m010CMPConfigParameter.BlankWindowValidLevel = ipOb.Where(para => para.Name == "定时器窗口有效极性选择").First().Value;
                    //定时器输出电平
                    m010CMPConfigParameter.BlankWindowOutLevel = ipOb.Where(para => para.Name == "定时器窗口输出电平选择").First().Value;
                }

                //F3工作模式下(NORMAL、WINDOW)
                if (this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32A448") || this.selectedFootPrint.Name.Contains("HC32F334"))
                {
                    //正端输入信号选择
                    m010CMPConfigParameter.PositiveInput = ipOb.Where(para => para.Name == "正端输入选择").First().Value;
                    //负端输入信号选择
                    m010CMPConfigParameter.NegativeInput = ipOb.Where(para => para.Name == "负端输入选择").First().Value;
                    //输出极性反转
                    m010CMPConfigParameter.OutPolarity = ipOb.Where(para => para.Name == "输出极性反转").First().Value;
                    //比较结果有效边沿选择
                    m010CMPConfigParameter.OutDetextEdge = ipOb.Where(para => para.Name == "比较结果有效边沿选择").First().Value;
                    //滤波采样选择(为了适配初始化函数，0为没有滤波采样此处进行特殊处理)
                    m010CMPConfigParameter.OutFilter = ipOb.Where(para => para.Name == "滤波采样选择").First().Value;
                    // Same DIV1 suffix rule again. HC32F334 also enters this branch, and for it
                    // WinINP is read from the hysteresis voltage parameter instead of the window
                    // positive voltage, so one field carries a different setting depending on the
                    // chip. The scan settings further down use parameter names that differ from
                    // the HC32F460 branch, but they fill the same ScanStable and ScanPeriod
                    // fields.
                    if (m010CMPConfigParameter.OutFilter == "DIV1")
                        m010CMPConfigParameter.OutFilter = "";
                    else
                        m010CMPConfigParameter.OutFilter = "_" + m010CMPConfigParameter.OutFilter;


                    //窗口比较模式正端电压
                    if (this.selectedFootPrint.Name.Contains("HC32F334"))
                        m010CMPConfigParameter.WinINP = ipOb.Where(para => para.Name == "迟滞电压选择").First().Value;
                    else
                        m010CMPConfigParameter.WinINP = ipOb.Where(para => para.Name == "窗口比较模式正端电压").First().Value;
                    //窗口比较模式下限负端电压
                    m010CMPConfigParameter.WinVolLow = ipOb.Where(para => para.Name == "窗口比较模式下限负端电压").First().Value;
                    //窗口比较模式上限负端电压
                    m010CMPConfigParameter.WinVolHigh = ipOb.Where(para => para.Name == "窗口比较模式上限负端电压").First().Value;
                    //比较器输出许可
                    m010CMPConfigParameter.CMPOE = ipOb.Where(para => para.Name == "比较器输出许可").First().Value;
                    //比较结果输出到外部端口
                    m010CMPConfigParameter.OutEn = ipOb.Where(para => para.Name == "VCOUT输出许可").First().Value;
                    //比较中断使能
                    m010CMPConfigParameter.IEn = ipOb.Where(para => para.Name == "比较中断许可").First().Value;
                    //空白窗口使能
                    m010CMPConfigParameter.BlankWindowEn = ipOb.En1;
                    //同时触发信号源选择
                    m010CMPConfigParameter.BlankWindowSrc = GetFullHWCond("CMP_BLANKWIN_", ipOb.Where(para => para.Name == "空白窗口源选择").First().SelectedValueItems);
                    //空白窗口模式选择
                    m010CMPConfigParameter.BlankWindowMode = ipOb.Where(para => para.Name == "空白窗口模式选择").First().Value;
                    //空白窗口有效极性选择
                    m010CMPConfigParameter.BlankWindowValidLevel = ipOb.Where(para => para.Name == "空白窗口有效极性选择").First().Value;
                    //空白窗口有效边沿选择
                    m010CMPConfigParameter.BlankWindowValidEdge = ipOb.Where(para => para.Name == "空白窗口有效边沿选择").First().Value;
                    //空白窗口有效宽度
                    m010CMPConfigParameter.BlankWindowMaskWidth = ipOb.Where(para => para.Name == "空白窗口有效宽度").First().Value;
                    //空白窗口输出电平选择
                    m010CMPConfigParameter.BlankWindowOutLevel = ipOb.Where(para => para.Name == "空白窗口输出电平选择").First().Value;

                    //输入扫描模式
                    m010CMPConfigParameter.ScanMode = ipOb.Where(para => para.Name == "输入扫描模式").First().Value;
                    //输入扫描输入选择
                    m010CMPConfigParameter.ScanSrc = GetFullHWCond("CMP_SCAN_SRC_", ipOb.Where(para => para.Name == "输入扫描输入选择").First().SelectedValueItems);
                    //输入扫描输出稳定时间
                    m010CMPConfigParameter.ScanStable = ipOb.Where(para => para.Name == "输入扫描输出稳定时间").First().Value;
                    //输入扫描输入切换周期
                    m010CMPConfigParameter.ScanPeriod = ipOb.Where(para => para.Name == "输入扫描输入切换周期").First().Value;
                }
            }
        }
    }
}
