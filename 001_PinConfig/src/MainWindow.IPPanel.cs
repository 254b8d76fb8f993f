/*
 * Handles the interrupt and peripheral panels of the configuration window. Each interrupt combo
 * box is named after an interrupt source. Each handler uses that name to find the matching
 * INTCConfig in intcCongfigOb, then rewrites its IRQn choices, IRQn, callback, highlight or
 * priority. The IRQn type handler sets the IRQn values that the IRQn and priority handlers later
 * compare. ShowIPConfig shows one peripheral's parameter list and keeps it in selectedIPConfigOb,
 * which the ADC selection handler edits in place. The LPUART and LVD readers flatten parameter
 * lists into parameter objects, returning null with a log entry when a setting is missing.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Functions about Interrupt

        /// <summary>
        /// Derives the numeric interrupt source for the sender's entry, then builds IRQn choices
        /// for the selected type. Global and Group keep a chosen IRQn or pick an unused one, and
        /// leave the callback editable. Share and Indep fix the IRQn, clear any conflict highlight,
        /// fill the callback and lock it.
        /// </summary>
        void IRQnTypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (cb.SelectedItem != null)
            {
                // First throws when no entry has this source name, so every combo box name must
                // match an IntSrc.
                INTCConfig intcOb = intcCongfigOb.Where(intc => intc.IntSrc == cb.Name).First();

                // Stays 0 when the chip name matches no family below, or when the table entry has
                // an empty IRQn name. The callback stays empty for the families parsed straight
                // from an enum.
                int IntSrc = 0;
                string callback = "";

                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // Here the combo box name is itself the enum member name; Enum.Parse throws if
                    // it is not a member.
                    IntSrc = (int)Enum.Parse(typeof(F460IntSrc), cb.Name);
                }
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2"))
                {
                    IntSrc = (int)Enum.Parse(typeof(F4A0IntSrc), cb.Name);
                }
                else if (selectedFootPrint.Name.Contains("HC32F467"))
                {
                    IntSrc = (int)Enum.Parse(typeof(F467IntSrc), cb.Name);
                }
                else if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    IntSrc = (int)Enum.Parse(typeof(F4A8IntSrc), cb.Name);
                }
                else if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // These families map a source name through a table to an IRQn enum name and a
                    // callback, instead of parsing the name directly.
                    if (F448INTCs.Where(n => n.IntcSrc == cb.Name).Count() != 0)
                    {
                        F448INTC f448INTCOb = F448INTCs.Where(n => n.IntcSrc == cb.Name).First();
                        if (f448INTCOb.IntcIRQn != "")
                        {
                            // HC32F448 and HC32A448 parse against F448INTCIRQn, and HC32M441
                            // against M441INTCIRQn.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                            {
                                IntSrc = (int)Enum.Parse(typeof(F448INTCIRQn), f448INTCOb.IntcIRQn);
                            }
                            if (selectedFootPrint.Name.Contains("HC32M441"))
                            {
                                IntSrc = (int)Enum.Parse(typeof(M441INTCIRQn), f448INTCOb.IntcIRQn);
                            }
                            callback = f448INTCOb.IntcCallback;
                        }
                    }
                }
                else if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (F334INTCs.Where(n => n.IntcSrc == cb.Name).Count() != 0)
                    {
                        // HC32F334 uses the F334INTCs table, which holds the same F448INTC type,
                        // with its own IRQn enum.
                        F448INTC f448INTCOb = F334INTCs.Where(n => n.IntcSrc == cb.Name).First();
                        if (f448INTCOb.IntcIRQn != "")
                        {
                            IntSrc = (int)Enum.Parse(typeof(F334INTCIRQn), f448INTCOb.IntcIRQn);
                            callback = f448INTCOb.IntcCallback;
                        }
                    }
                }

                // Each block of 32 sources owns six group IRQns and one share IRQn. For example,
                // source 70 gives 70/32 = 2, so group IRQns run from 44 to 49 and the share IRQn
                // is 130.
                int groupIRQnLow = IntSrc / 32 * 6 + 32, groupIRQnHigh = IntSrc / 32 * 6 + 37;
                int shareIRQn = IntSrc / 32 + 128;

                List<string> globalIRQnList = new List<string>();
                // These families offer global IRQns 000 to 031, and the F448/M441/A448/F334
                // families offer 000 to 015. A chip in neither list gets an empty global list.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    for (int i = 0; i <= 31; i++)
                    {
                        // PadLeft gives three digits, so 7 becomes "007", the same form the group
                        // and share lists use.
                        globalIRQnList.Add(i.ToString().PadLeft(3, '0'));
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    for (int i = 0; i <= 15; i++)
                    {
                        globalIRQnList.Add(i.ToString().PadLeft(3, '0'));
                    }
                }

                List<string> groupIRQnList = new List<string>();
                for (int i = groupIRQnLow; i <= groupIRQnHigh; i++)
                {
                    groupIRQnList.Add(i.ToString().PadLeft(3, '0'));
                }

                List<string> shareIRQnList = new List<string>();
                shareIRQnList.Add(shareIRQn.ToString().PadLeft(3, '0'));

                if (cb.SelectedItem.ToString() == "Global")
                {
                    intcOb.IRQnItems = globalIRQnList;
                    // An IRQn that is already set is kept, even if it falls outside the new list.
                    // Only an empty or null IRQn is replaced through AssignNoneUsedIRQn.
                    if (intcOb.IRQn == "" || intcOb.IRQn == null)
                        AssignNoneUsedIRQn(intcOb, globalIRQnList);
                    intcOb.CallBackEn = true;
                }
                else if (cb.SelectedItem.ToString() == "Group")
                {
                    intcOb.IRQnItems = groupIRQnList;
                    if (intcOb.IRQn == "" || intcOb.IRQn == null)
                        AssignNoneUsedIRQn(intcOb, groupIRQnList);
                    intcOb.CallBackEn = true;
                }
                else if (cb.SelectedItem.ToString() == "Share")
                {
                    intcOb.IRQnItems = shareIRQnList;
                    // Share has a single IRQn per block of 32 sources, so it is set directly.
                    intcOb.IRQn = shareIRQnList[0];
                    intcOb.IRQnBackground = Brushes.Transparent;
                    intcOb.IRQnToolTip = null;

                    // Built from the driver library folder in TBox_DDLLocation and the first eight
                    // characters of the chip name, lowercased. A chip name shorter than eight
                    // characters makes Substring throw.
                    string filePath = TBox_DDLLocation.Text + "\\drivers\\hc32_ll_driver\\src\\";
                    filePath += selectedFootPrint.Name.Substring(0, 8).ToLower() + "_ll_interrupts_share.c";
                    // Spaces are stripped and everything from the last '(' is removed, so
                    // "Foo_Handler ( void )" yields "Foo_Handler". A result with no '(' makes
                    // Remove throw.
                    string callbackInFile = GetShareIrqHandler(filePath, intcOb.IntSrc).Replace(" ", "");
                    intcOb.CallBack = callbackInFile.Remove(callbackInFile.LastIndexOf('('));
                    intcOb.CallBackEn = false;
                    // Sources on one shared IRQn use one priority, so the priority is copied from
                    // the first Share entry found on this IRQn.
                    foreach (INTCConfig intc in intcCongfigOb)
                    {
                        if (intc.IRQnType != "Share") continue;
                        if (intc.IRQn == intcOb.IRQn)
                        {
                            intcOb.Priority = intc.Priority;
                            break;
                        }
                    }
                }
                else if (cb.SelectedItem.ToString() == "Indep")
                {
                    // Indep uses the unpadded source number as its only IRQn, for example "70",
                    // and takes the callback found in the family table.
                    intcOb.IRQnItems = new List<string>() { IntSrc.ToString() };
                    intcOb.IRQn = IntSrc.ToString();
                    intcOb.IRQnBackground = Brushes.Transparent;
                    intcOb.IRQnToolTip = null;
                    intcOb.CallBack = callback;
                    intcOb.CallBackEn = false;
                    // Same priority copy as for Share, here among Indep entries on this IRQn.
                    foreach (INTCConfig intc in intcCongfigOb)
                    {
                        if (intc.IRQnType != "Indep") continue;
                        if (intc.IRQn == intcOb.IRQn)
                        {
                            intcOb.Priority = intc.Priority;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the chosen IRQn, then recomputes conflict highlighting for every entry not of
        /// type Share or Indep. Each such entry is cleared, then painted red, with a shared
        /// tooltip, together with any other non-Share entry that has the same IRQn.
        /// </summary>
        void IRQnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (cb.SelectedItem != null)
            {
                INTCConfig intcOb = intcCongfigOb.Where(intc => intc.IntSrc == cb.Name).First();
                intcOb.IRQn = cb.SelectedItem.ToString();

                foreach (INTCConfig item in intcCongfigOb)
                {
                    if (item.IRQnType == "Share" || item.IRQnType == "Indep") continue;

                    // Clearing before the inner loop keeps pairs marked: when the second entry of
                    // a conflicting pair is reached, it is cleared and then repainted together
                    // with its partner.
                    item.IRQnBackground = Brushes.Transparent;
                    item.IRQnToolTip = null;
                    foreach (INTCConfig citem in intcCongfigOb)
                    {
                        if (citem.IRQnType == "Share" || item.IRQnType == "Indep") continue;

                        if (citem.IntSrc == item.IntSrc)
                            continue;
                        if (citem.IRQn == item.IRQn)
                        {
                            ToolTip toolTip = new ToolTip();
                            try
                            {
                                // FindResource throws when the style is missing; the exception is
                                // swallowed and the tooltip keeps its default style.
                                toolTip.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
                            }
                            catch { }
                            toolTip.Content = "The IRQn should not be the same";

                            citem.IRQnBackground = Brushes.Red;
                            citem.IRQnToolTip = toolTip;

                            item.IRQnBackground = Brushes.Red;
                            item.IRQnToolTip = toolTip;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Global and Group entries keep their own priority. For Share and Indep, the new priority
        /// is copied to every Share or Indep entry on the same IRQn, matching the copy made when
        /// the type was chosen.
        /// </summary>
        void PrioritySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (cb.SelectedItem != null)
            {
                INTCConfig intcOb = intcCongfigOb.Where(intc => intc.IntSrc == cb.Name).First();
                if (intcOb.IRQnType == "Global" || intcOb.IRQnType == "Group")
                    return;
                intcOb.Priority = cb.SelectedItem.ToString();

                foreach (INTCConfig item in intcCongfigOb)
                {
                    if (item.IRQnType == "Global" || item.IRQnType == "Group") continue;

                    if (item.IRQn == intcOb.IRQn) item.Priority = intcOb.Priority;
                }
            }
        }

        #endregion

        #region General Function

        /// <summary>
        /// Replaces the module panel with a two-column grid for the parameter list named ip: the
        /// parameter name, plus a combo box holding its value.
        /// </summary>
        private void ShowIPConfig(string ip)
        {
            stackPanel_ModuleConfig.Children.Clear();

            ListView listView = new ListView();
            listView.Margin = new Thickness(5);
            listView.FontSize = 12;

            // The list height follows the panel's ActualHeight through
            // ModuleConfigHeightConverter, so the list resizes with the panel.
            Binding binding = new Binding("ActualHeight");
            binding.Source = stackPanel_ModuleConfig;
            binding.Converter = new ModuleConfigHeightConverter();
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView.SetBinding(ListView.HeightProperty, binding);

            try
            {
                // First throws when no list has this name. The catch turns that into null, which
                // leaves the list view empty and selectedIPConfigOb null for later handlers.
                selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == ip).First();
            }
            catch
            {
                selectedIPConfigOb = null;
            }
            listView.ItemsSource = selectedIPConfigOb;
            GridView gridView = new GridView();
            GridViewColumn t1 = new GridViewColumn();
            t1.Header = "名称";
            t1.Width = 120;
            t1.DisplayMemberBinding = new Binding("Name");
            gridView.Columns.Add(t1);

            GridViewColumn t2 = new GridViewColumn();
            t2.Header = "配置";
            t2.Width = 160 + 13;

            // Each row's combo box binds Name to the parameter name, its choices to ValueItems,
            // its text to Value and its enabled state to ValueEn. A selection handler can
            // therefore tell rows apart by cb.Name.
            FrameworkElementFactory factoryOut = new FrameworkElementFactory(typeof(ComboBox));
            factoryOut.SetValue(WidthProperty, 160.0);
            factoryOut.SetBinding(ComboBox.NameProperty, new Binding("Name"));
            factoryOut.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            factoryOut.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            factoryOut.SetBinding(IsEnabledProperty, new Binding("ValueEn"));


            DataTemplate dataTemplate = new DataTemplate() { VisualTree = factoryOut };
            t2.CellTemplate = dataTemplate;
            gridView.Columns.Add(t2);
            listView.View = gridView;

            stackPanel_ModuleConfig.Children.Add(listView);

        }

        /// <summary>
        /// For the ADC list, switching the conversion mode between single (单次转换) and continuous
        /// (持续转换) removes or adds the sampling frequency (采样频率) row in the shown list. Other lists
        /// and parameters are left alone, and selectedIPConfigOb must be set.
        /// </summary>
        private void IPConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            if (selectedIPConfigOb.Name == "ADC")
            {
                if (cb.Name == "转换模式")
                {
                    // samplingCycle is looked up in adcConfigOb but located in selectedIPConfigOb.
                    // If it is not in the shown list, IndexOf gives -1 and the new row goes to
                    // position 0.
                    IPParameter samplingCycle = adcConfigOb.Where(adc => adc.Name == "采样周期").First();

                    if (cb.SelectedItem.ToString() == "单次转换")
                    {
                        try
                        {
                            // When adcConfigOb has no sampling frequency entry, First throws and
                            // the catch leaves the list unchanged.
                            IPParameter samplingFrequency = adcConfigOb.Where(adc => adc.Name == "采样频率").First();
                            selectedIPConfigOb.Remove(samplingFrequency);
                        }
                        catch
                        {


                        }
                    }
                    else if (cb.SelectedItem.ToString() == "持续转换" && !selectedIPConfigOb.Any(adc => adc.Name == "采样频率"))
                    {
                        // The sampling frequency entry is inserted directly after the sampling
                        // cycle, once: reopening the panel selects continuous conversion again.
                        int imdex = selectedIPConfigOb.IndexOf(samplingCycle);
                        selectedIPConfigOb.Insert(imdex + 1, new IPParameter("采样频率", "1", new ObservableCollection<string>() { "1", "2", "3", "4" }));
                    }
                }
            }
        }

        #region LPUART

        /// <summary>
        /// Reads each LPUART setting by its parameter name. A missing name makes First throw, so
        /// the method logs an error and returns null instead of a partly filled object.
        /// </summary>
        private LPUARTConfigParameter GetLPUARTConfigParameter(ObservableCollection<IPParameter> lpuartOb)
        {
            LPUARTConfigParameter lpuartConfig = new LPUARTConfigParameter();

            try
            {
                lpuartConfig.StopBits = lpuartOb.Where(lpuart => lpuart.Name == "停止位").First().Value;
                lpuartConfig.Parity = lpuartOb.Where(lpuart => lpuart.Name == "校验位").First().Value;
                lpuartConfig.FrameLength = lpuartOb.Where(lpuart => lpuart.Name == "数据位").First().Value;
                lpuartConfig.TransMode = lpuartOb.Where(lpuart => lpuart.Name == "发送模式").First().Value;

                lpuartConfig.SclkSrc = lpuartOb.Where(lpuart => lpuart.Name == "传输时钟源选择").First().Value;
                // With PCLK, the clock is the text "SYSCTRL_GetPCLK()"; any other source gives the
                // fixed text "38400". Both are stored as strings.
                if (lpuartConfig.SclkSrc == "PCLK")
                    lpuartConfig.Sclk = "SYSCTRL_GetPCLK()";
                else
                    lpuartConfig.Sclk = "38400";

                lpuartConfig.BautRate = lpuartOb.Where(lpuart => lpuart.Name == "波特率").First().Value;
                lpuartConfig.HwControl = lpuartOb.Where(lpuart => lpuart.Name == "流控").First().Value;

                lpuartConfig.Irq = lpuartOb.Where(lpuart => lpuart.Name == "中断使能").First().Value;
            }
            catch
            {
                lpuartConfig = null;
                LogInfo("LPUART配置发生错误！", Brushes.Red);
            }

            return lpuartConfig;
        }

        #endregion

        #region LVD

        /// <summary>
        /// Adds the button's Tag text to the LVD monitor source choices, or removes it when
        /// resetFlag is true. If the monitor source entry is absent, it logs and returns without
        /// changes.
        /// </summary>
        private void UpdateLVDConfig(Button bin, bool resetFlag)
        {
            IPParameter lvdMonitorSrc;

            bool findItemSucceed = lvdConfigOb.Where(lvd => lvd.Name == "监测来源选择").Count() > 0;
            if (findItemSucceed) lvdMonitorSrc = lvdConfigOb.Where(lvd => lvd.Name == "监测来源选择").First();
            else
            {
                lvdMonitorSrc = null;
                LogInfo("未能找到LVD模块监测来源选择的配置", Brushes.Red);
                return;
            }

            // Remove deletes only the first matching choice and does nothing if there is none. Add
            // does not check for an existing entry, so two adds without a remove list the tag
            // twice.
            if (resetFlag) lvdMonitorSrc.ValueItems.Remove(bin.Tag.ToString());
            else lvdMonitorSrc.ValueItems.Add(bin.Tag.ToString());
        }


        /// <summary>
        /// Collects the LVD settings by name and combines the three trigger switches into one mask
        /// expression. If any setting is missing, it returns null and logs an error.
        /// </summary>
        private LVDConfigParameter GetLVDConfigParameter()
        {
            LVDConfigParameter lvdConfig = new LVDConfigParameter();

            try
            {
                lvdConfig.Act = lvdConfigOb.Where(adc => adc.Name == "触发动作选择").First().Value;
                lvdConfig.HTEN = lvdConfigOb.Where(adc => adc.Name == "高电平触发").First().Value;
                lvdConfig.RTEN = lvdConfigOb.Where(adc => adc.Name == "上升沿触发").First().Value;
                lvdConfig.FTEN = lvdConfigOb.Where(adc => adc.Name == "下降沿触发").First().Value;
                lvdConfig.Source = lvdConfigOb.Where(adc => adc.Name == "监测来源选择").First().Value;
                lvdConfig.VTDS = lvdConfigOb.Where(adc => adc.Name == "阈值电压选择").First().Value;
                lvdConfig.FltTime = lvdConfigOb.Where(adc => adc.Name == "数字滤波配置").First().Value;

                // Branches run from all three switches on down to a single one, and "使能" marks a
                // switch as on. With high level and falling on but rising off, the third branch
                // gives "LVD_TRIGGER_MODE_HIGHLEVEL | LVD_TRIGGER_MODE_FALLING"; with none on, the
                // result is an empty string.
                if (lvdConfig.HTEN == "使能" && lvdConfig.RTEN == "使能" && lvdConfig.FTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_HIGHLEVEL | LVD_TRIGGER_MODE_RISING | LVD_TRIGGER_MODE_FALLING";
                else if (lvdConfig.HTEN == "使能" && lvdConfig.RTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_HIGHLEVEL | LVD_TRIGGER_MODE_RISING";
                else if (lvdConfig.HTEN == "使能" && lvdConfig.FTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_HIGHLEVEL | LVD_TRIGGER_MODE_FALLING";
                else if (lvdConfig.RTEN == "使能" && lvdConfig.FTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_RISING | LVD_TRIGGER_MODE_FALLING";
                else if (lvdConfig.HTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_HIGHLEVEL";
                else if (lvdConfig.RTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_RISING";
                else if (lvdConfig.FTEN == "使能") lvdConfig.TriggerMode = "LVD_TRIGGER_MODE_FALLING";
                else lvdConfig.TriggerMode = "";
            }
            catch
            {
                lvdConfig = null;
                LogInfo("LVD配置发生错误！", Brushes.Red);
            }

            return lvdConfig;
        }

        #endregion

        #endregion


    }
}
