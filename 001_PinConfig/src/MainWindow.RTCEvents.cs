/*
 * Keeps the interrupt-controller sources for the RTC in step with the RTC page, and turns that
 * page into an RTCConfig. Check-box handlers and one shared combo-box handler read rtcConfigOb,
 * rtcIntru0ConfigOb and rtcIntru1ConfigOb. When an enable flag or an interrupt-enable combo
 * changes, they pass INT_SRC_RTC_PRD, INT_SRC_RTC_ALM or INT_SRC_RTC_TP, with true or false, to
 * UpdateINTCConfigOB. The intrusion channel being edited is whichever GARLATIXOb the
 * dockPanel_RTCIntru DataContext holds; RTCConfigSelectionChanged sets it and the other handlers
 * read it back. GetM010RTCConfigParameters reads every collection by parameter name and builds the
 * interrupt-type string. Intrusion handling applies only when the selected footprint name contains
 * one of four chip names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Xml.XPath;
using System.Windows.Media.Animation;
using NPOI.SS.Formula.Functions;
using System.CodeDom;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 2020-5-7 RTC打开，中断源自动打开，RTC关闭，RTC中断源自动关闭
        /// </summary>
        private void RTCEnCheckChanged(object sender, RoutedEventArgs e)
        {
            // Acts only while the box is enabled, so a disabled box leaves the interrupt sources
            // untouched.
            CheckBox c = sender as CheckBox;

            if (c.IsEnabled)
            {
                // Unchecking clears the period and alarm sources without further tests. The
                // intrusion source is also cleared, but only on footprints whose name contains one
                // of the four chip names.
                if (!c.IsChecked.Value)
                {
                    UpdateINTCConfigOB("INT_SRC_RTC_PRD", false);
                    UpdateINTCConfigOB("INT_SRC_RTC_ALM", false);

                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                        UpdateINTCConfigOB("INT_SRC_RTC_TP", false);
                }
                else
                {
                    // Re-checking does not switch every source back on: each returns only if its
                    // own interrupt-enable parameter is ENABLE, and the alarm also needs En2.
                    // First() needs the named parameter to exist, otherwise it throws.
                    if (rtcConfigOb.Where(ip => ip.Name == "周期中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_RTC_PRD", true);
                    if (rtcConfigOb.En2 && rtcConfigOb.Where(ip => ip.Name == "闹钟中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_RTC_ALM", true);

                    // INT_SRC_RTC_TP is shared by both intrusion channels, so it is switched on if
                    // either channel has En set and its interrupt parameter at ENABLE.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                        if ((rtcIntru0ConfigOb.En && rtcIntru0ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "ENABLE") || (rtcIntru1ConfigOb.En && rtcIntru1ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "ENABLE"))
                            UpdateINTCConfigOB("INT_SRC_RTC_TP", true);
                }
            }
        }

        /// <summary>
        /// Alarm check box: unchecking clears INT_SRC_RTC_ALM, and checking restores it only when
        /// the alarm interrupt parameter is ENABLE.
        /// </summary>
        private void RTCAlarmEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox c = sender as CheckBox;

            if (c.IsEnabled)
            {
                if (!c.IsChecked.Value)
                {
                    UpdateINTCConfigOB("INT_SRC_RTC_ALM", false);
                }
                else
                {
                    if (rtcConfigOb.Where(ip => ip.Name == "闹钟中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_RTC_ALM", true);
                }
            }
        }

        /// <summary>
        /// 2020-5-7 RTC入侵事件打开，中断源自动打开，RTC入侵事件关闭，RTC中断源自动关闭
        /// </summary>
        private void RTCIntruEnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox c = sender as CheckBox;
            // The channel edited here is the one RTCConfigSelectionChanged last bound to
            // dockPanel_RTCIntru. The cast throws if that DataContext is not a
            // GARLATIXOb<IPParameter>.
            GARLATIXOb<IPParameter> rtcIntruCh = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_RTCIntru")).DataContext;


            if (c.IsEnabled)
            {
                if (!c.IsChecked.Value)
                {
                    // Both channels share one source. Switching off channel 0 clears
                    // INT_SRC_RTC_TP only when channel 1 is off or its interrupt is DISABLE, and
                    // the reverse holds for channel 1. Example: unchecking channel 0 while channel
                    // 1 is on with ENABLE leaves the source on.
                    if (rtcIntruCh.Name == "RTCIntru_0")
                        if(!rtcIntru1ConfigOb.En || (rtcIntru1ConfigOb.En && rtcIntru1ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "DISABLE"))
                            UpdateINTCConfigOB("INT_SRC_RTC_TP", false);
                    if (rtcIntruCh.Name == "RTCIntru_1")
                        if (!rtcIntru0ConfigOb.En || (rtcIntru0ConfigOb.En && rtcIntru0ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "DISABLE"))
                            UpdateINTCConfigOB("INT_SRC_RTC_TP", false);
                }
                else
                {
                    // Enabling looks only at the bound channel's own interrupt parameter.
                    if (rtcIntruCh.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_RTC_TP", true);
                }
            }
        }

        /// <summary>
        /// One handler serves several combo boxes. Each box's Name equals the parameter name it
        /// edits, and the blocks below branch on that name. A null selection exits before any block
        /// runs.
        /// </summary>
        private void RTCConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox.SelectedItem == null)
                return;
            
            if (comboBox.Name == "入侵事件单元")
            {
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    // The selected item is the channel suffix; for example 0 selects RTCIntru_0.
                    // That collection becomes both the dock panel's DataContext and the list
                    // view's items, and later handlers read it back as the current channel.
                    string module = comboBox.SelectedItem.ToString();
                    //先查找在哪个ConfigOB中
                    GARLATIXOb<IPParameter> rtcIntruConfigOB = ipConfigObList.Where(ip => ip.Name == "RTCIntru_" + module).First();
                    ((DockPanel)FindName("dockPanel_RTCIntru")).DataContext = rtcIntruConfigOB;
                    ((ListView)FindName("listView_RTCIntru")).ItemsSource = rtcIntruConfigOB;
                }
            }

            if (comboBox.Name == "周期中断使能")
            {
                string rtcPeriodIntEn = comboBox.SelectedItem.ToString();
                // Entry 4 of rtcConfigOb is addressed by position, so the parameter order must
                // stay fixed. With the period interrupt off, entry 4 is reset to INVD and its
                // ValueEn is cleared.
                if(rtcPeriodIntEn == "ENABLE")
                {
                    UpdateINTCConfigOB("INT_SRC_RTC_PRD", true);

                    rtcConfigOb[4].ValueEn = true;
                }
                else
                {
                    UpdateINTCConfigOB("INT_SRC_RTC_PRD", false);
                    rtcConfigOb[4].Value = "INVD";
                    rtcConfigOb[4].ValueEn = false;

                }
            }

            if (comboBox.Name == "闹钟中断使能")
            {
                string rtcAlarmIntEn = comboBox.SelectedItem.ToString();
                // This handler tests En2 for the alarm, like RTCEnCheckChanged and
                // GetM010RTCConfigParameters; the interrupt source only follows this
                // combo box when En2 is set.
                if (rtcConfigOb.En2)
                {
                    if (rtcAlarmIntEn == "ENABLE")
                    {
                        UpdateINTCConfigOB("INT_SRC_RTC_ALM", true);
                    }
                    else
                    {
                        UpdateINTCConfigOB("INT_SRC_RTC_ALM", false);
                    }
                }
            }

            if (comboBox.Name == "时制选择")
            {
                string hourFormat = comboBox.SelectedItem.ToString();

                // Hour lists are rebuilt only while En1 is set. With En1 clear, a format change
                // leaves entries 9, 10, 13 and 14 as they were.
                if (rtcConfigOb.En1)
                {
                    // Entries 9 and 13 get the AM/PM choices and entries 10 and 14 get the
                    // matching hour list. All four are addressed by position.
                    if (hourFormat == "12H")
                    {
                        // In 12H mode the AM/PM value is set to the first 12H choice, so no old
                        // "24H" value stays.
                        rtcConfigOb[9].ValueItems = new ObservableCollection<string> { "12H_AM", "12H_PM" };
                        rtcConfigOb[9].Value = "12H_AM";
                        rtcConfigOb[10].ValueItems = new ObservableCollection<string>(F460RTC12Hour);

                        rtcConfigOb[13].ValueItems = new ObservableCollection<string> { "12H_AM", "12H_PM" };
                        rtcConfigOb[13].Value = "12H_AM";
                        rtcConfigOb[14].ValueItems = new ObservableCollection<string>(F460RTC12Hour);

                    }
                    else
                    {
                        // For 24H the AM/PM entries shrink to the single value 24H, and the hour
                        // entries take F460RTC24Hour.
                        rtcConfigOb[9].ValueItems = new ObservableCollection<string> { "24H" };
                        rtcConfigOb[9].Value = "24H";
                        rtcConfigOb[10].ValueItems = new ObservableCollection<string>(F460RTC24Hour);

                        rtcConfigOb[13].ValueItems = new ObservableCollection<string> { "24H" };
                        rtcConfigOb[13].Value = "24H";
                        rtcConfigOb[14].ValueItems = new ObservableCollection<string>(F460RTC24Hour);

                    }
                }
            }

            if (comboBox.Name == "入侵事件中断使能")
            {
                // Only footprints that have the two intrusion channels react to this combo.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    string rtcTamperIntEn = comboBox.SelectedItem.ToString();
                    GARLATIXOb<IPParameter> rtcIntruCh = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_RTCIntru")).DataContext;
                    // The source follows this combo only while the bound channel has En set.
                    // Disabling uses the same shared-source rule as RTCIntruEnCheckChanged.
                    if (rtcIntruCh.En)
                    {
                        if (rtcTamperIntEn == "ENABLE")
                        {
                            UpdateINTCConfigOB("INT_SRC_RTC_TP", true);
                        }
                        else
                        {
                            if (rtcIntruCh.Name == "RTCIntru_0")
                                if (!rtcIntru1ConfigOb.En || (rtcIntru1ConfigOb.En && rtcIntru1ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "DISABLE"))
                                    UpdateINTCConfigOB("INT_SRC_RTC_TP", false);
                            if (rtcIntruCh.Name == "RTCIntru_1")
                                if (!rtcIntru0ConfigOb.En || (rtcIntru0ConfigOb.En && rtcIntru0ConfigOb.Where(ip => ip.Name == "入侵事件中断使能").First().Value == "DISABLE"))
                                    UpdateINTCConfigOB("INT_SRC_RTC_TP", false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every lookup uses First(), so each named parameter must exist in its collection, or the
        /// call throws InvalidOperationException.
        /// </summary>
        private RTCConfig GetM010RTCConfigParameters()
        {
            var rtcConfig = new RTCConfig();
            rtcConfig.ClockSrc = rtcConfigOb.Where(para => para.Name == "计数时钟选择").First().Value;
            rtcConfig.HourFormat = rtcConfigOb.Where(para => para.Name == "时制选择").First().Value;
            rtcConfig.OneHzOut = rtcConfigOb.Where(para => para.Name == "OneHz输出").First().Value;
            rtcConfig.IntPeriodType = rtcConfigOb.Where(para => para.Name == "周期中断选择").First().Value;
            rtcConfig.IniYear = rtcConfigOb.Where(para => para.Name == "初始时间年").First().Value;
            rtcConfig.IniMonth = rtcConfigOb.Where(para => para.Name == "初始时间月").First().Value;
            rtcConfig.IniDay = rtcConfigOb.Where(para => para.Name == "初始时间日").First().Value;
            rtcConfig.IniWeekDay = rtcConfigOb.Where(para => para.Name == "初始时间周").First().Value;
            rtcConfig.IniAmpm = rtcConfigOb.Where(para => para.Name == "初始时间的时制").First().Value;
            rtcConfig.IniHour = rtcConfigOb.Where(para => para.Name == "初始时间时").First().Value;
            rtcConfig.IniMinute = rtcConfigOb.Where(para => para.Name == "初始时间分").First().Value;
            rtcConfig.IniSecond = rtcConfigOb.Where(para => para.Name == "初始时间秒").First().Value;
            rtcConfig.AlarmAmpm = rtcConfigOb.Where(para => para.Name == "闹钟时间的时制").First().Value;
            rtcConfig.AlarmHour = rtcConfigOb.Where(para => para.Name == "闹钟时间时").First().Value;
            rtcConfig.AlarmMinute = rtcConfigOb.Where(para => para.Name == "闹钟时间分").First().Value;
            // The alarm weekday allows several choices: its SelectedValueItems are passed to
            // GetFullHWCond together with the RTC_ALARM_WEEKDAY_ prefix.
            rtcConfig.AlarmWeekday = GetFullHWCond("RTC_ALARM_WEEKDAY_", rtcConfigOb.Where(para => para.Name == "闹钟时间周").First().SelectedValueItems);
            rtcConfig.CompenMode = rtcConfigOb.Where(para => para.Name == "补偿模式").First().Value;
            // The compensation value comes from the first StrList entry and its on/off state from
            // PERBREn. The flags below map En1 to IniEn, En2 to AlarmEn and En to RtcEn.
            rtcConfig.CompenValue = rtcConfigOb.StrList[0];
            rtcConfig.ClockCompen = rtcConfigOb.PERBREn;
            rtcConfig.IniEn = rtcConfigOb.En1;
            rtcConfig.AlarmEn = rtcConfigOb.En2;
            rtcConfig.RtcEn = rtcConfigOb.En;
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
            {
                // Both intrusion channels are added in the order 0 then 1, even when disabled, so
                // IntruConfigs[0] and [1] further down are valid on these footprints. On other
                // footprints IntruConfigs is not set here.
                List<RTCIntruConfig> rtcIntruConfigList = new List<RTCIntruConfig>();

                //通道0参数配置
                RTCIntruConfig rtcIntruConfig0 = new RTCIntruConfig();
                rtcIntruConfig0.Ch = "0";
                rtcIntruConfig0.En = rtcIntru0ConfigOb.En;
                rtcIntruConfig0.Timestamp = rtcIntru0ConfigOb.Where(para => para.Name == "时间戳使能").First().Value;
                rtcIntruConfig0.ResetBackupReg = rtcIntru0ConfigOb.Where(para => para.Name == "备份寄存器复位使能").First().Value;
                rtcIntruConfig0.Filter = rtcIntru0ConfigOb.Where(para => para.Name == "滤波功能选择").First().Value;
                rtcIntruConfig0.TriggerEdge = rtcIntru0ConfigOb.Where(para => para.Name == "有效边沿选择").First().Value;
                rtcIntruConfig0.IntEn = rtcIntru0ConfigOb.Where(para => para.Name == "入侵事件中断使能").First().Value;
                rtcIntruConfigList.Add(rtcIntruConfig0);
                //通道1参数配置
                RTCIntruConfig rtcIntruConfig1 = new RTCIntruConfig();
                rtcIntruConfig1.Ch = "1";
                rtcIntruConfig1.En = rtcIntru1ConfigOb.En;
                rtcIntruConfig1.Timestamp = rtcIntru1ConfigOb.Where(para => para.Name == "时间戳使能").First().Value;
                rtcIntruConfig1.ResetBackupReg = rtcIntru1ConfigOb.Where(para => para.Name == "备份寄存器复位使能").First().Value;
                rtcIntruConfig1.Filter = rtcIntru1ConfigOb.Where(para => para.Name == "滤波功能选择").First().Value;
                rtcIntruConfig1.TriggerEdge = rtcIntru1ConfigOb.Where(para => para.Name == "有效边沿选择").First().Value;
                rtcIntruConfig1.IntEn = rtcIntru1ConfigOb.Where(para => para.Name == "入侵事件中断使能").First().Value;
                rtcIntruConfigList.Add(rtcIntruConfig1);

                rtcConfig.IntruConfigs = rtcIntruConfigList;

                // IntruEn is true when at least one channel has En set.
                if (rtcIntru0ConfigOb.En || rtcIntru1ConfigOb.En)
                    rtcConfig.IntruEn = true;
                else
                    rtcConfig.IntruEn = false;
            }
            string rtcPeriodIntEn = rtcConfigOb.Where(para => para.Name == "周期中断使能").First().Value;
            string rtcAlarmIntEn = rtcConfigOb.Where(para => para.Name == "闹钟中断使能").First().Value;
            // IntType is built as a chain of " | NAME" pieces. The period piece needs En, the
            // alarm piece needs En2, and each intrusion channel needs its own En and ENABLE.
            rtcConfig.IntType = string.Empty;
            if (rtcConfigOb.En && rtcPeriodIntEn == "ENABLE")
                rtcConfig.IntType = rtcConfig.IntType + " | RTC_INT_PERIOD";
            if (rtcConfigOb.En2 && rtcAlarmIntEn == "ENABLE")
                rtcConfig.IntType = rtcConfig.IntType + " | RTC_INT_ALARM";
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
            {
                if (rtcConfig.IntruConfigs[0].En && rtcConfig.IntruConfigs[0].IntEn == "ENABLE")
                    rtcConfig.IntType = rtcConfig.IntType + " | RTC_INT_INTRU_CH0";
                if (rtcConfig.IntruConfigs[1].En && rtcConfig.IntruConfigs[1].IntEn == "ENABLE")
                    rtcConfig.IntType = rtcConfig.IntType + " | RTC_INT_INTRU_CH1";
            }

            // The leading " | " is three characters, so " | RTC_INT_PERIOD | RTC_INT_ALARM"
            // becomes "RTC_INT_PERIOD | RTC_INT_ALARM". With no interrupts, IntType stays empty.
            if (rtcConfig.IntType != string.Empty)
                rtcConfig.IntType = rtcConfig.IntType.Substring(3);

            return rtcConfig;
        }
    }
}
