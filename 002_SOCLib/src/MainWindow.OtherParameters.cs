/*
 * Builds and reacts to the "other parameters" page of the main window for four power-scheme
 * families: DAB, CCM AC/DC, full-bridge LLC and four-switch buck/boost. DABOtherInit fills
 * dabOtherConfigOb with a fixed positional layout per scheme, and it first calls DABIntInit so the
 * interrupt-name lists it indexes already exist. DABOtherReset and ShowDABOtherConfig rely on that
 * same index layout. ShowDABOtherConfig builds a three-row grid in code: basic options, interrupt
 * source, and project/DDL folders. The combo boxes and text boxes in its lists report back through
 * EMBInputSelectionChanged and mcuTextBoxConfigSelectionChanged, which tell rows apart by control
 * Name. Button_Location_Click finds the folder text boxes through the names that
 * ShowDABOtherConfig registers.
 */
namespace SOCLib
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;

    using Microsoft.WindowsAPICodePack.Dialogs;
    using System.Collections.ObjectModel;
    using System.IO;
    using Microsoft.CSharp;
    using System.CodeDom.Compiler;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 选项控件刷新

        // EMB综合输入配置集合
        private void EMBInputSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every ComboBox cell built by AddComboBoxTextBlockListView routes here, so the
            // handler tells rows apart only by the control's Name. That Name comes from the row's
            // Name through NameConfigTooltipConverter, and the checks below must match it exactly.
            ComboBox comboBox = sender as ComboBox;

            // SelectedItem can be null, for example while the item list is being replaced; there
            // is then nothing to map, so the handler stops before any ToString call.
            if (comboBox.SelectedItem == null)
                return;

            //判断电压电流相关EMB-INPUT输入
            if ((comboBox.Name == "Vpri_LSB") || (comboBox.Name == "Vsec_LSB") ||  //ADC1
                (comboBox.Name == "Ipri_LSB") || (comboBox.Name == "Isec_LSB") || (comboBox.Name == "Vin") ||                           //ADC12
                (comboBox.Name == "Vout") || (comboBox.Name == "Iout") ||(comboBox.Name == "Ipri_Curr1") || (comboBox.Name == "Ipri_Curr2") || //ADC123
                (comboBox.Name == "Temp_Phase1") || (comboBox.Name == "Temp_Phase2") || (comboBox.Name == "Zcd_Buck") || (comboBox.Name == "Zcd_Boost"))                         //ADC3
            {
                // Voltage, current, temperature and zero-cross rows: the chosen signal decides
                // which ADC unit's port list becomes the row's secondary options.
                string emb_input_selected_item = comboBox.SelectedItem.ToString();

                // Rows in dabMCUIPConfigOb may carry extra text after '|', so only the part before
                // it is compared with the ComboBox Name. First() throws if no row matches.
                IPParameter ip_parameter_emb_1_input = dabMCUIPConfigOb.Where(n => n.Name.Split('|')[0] == comboBox.Name).First();

                // dabADCDic maps the chosen signal to a port string, and the ADC unit name is
                // everything before its first '-'. A value such as "ADC12-xx" gives "ADC12" and
                // selects adc12PortOB. A missing key throws; so does a string without '-', because
                // IndexOf then returns -1 and Substring gets a negative length.
                string adc_port = dabADCDic[emb_input_selected_item];
                string adc_name = adc_port.Substring(0,adc_port.IndexOf("-"));

                // Any unit name not listed leaves ValueBufItems unchanged.
                switch (adc_name)
                {
                    case "ADC1":
                        ip_parameter_emb_1_input.ValueBufItems = adc1PortOB;
                        break;
                    case "ADC12":
                        ip_parameter_emb_1_input.ValueBufItems = adc12PortOB;
                        break;
                    case "ADC123":
                        ip_parameter_emb_1_input.ValueBufItems = adc123PortOB;
                        break;
                    case "ADC3":
                        ip_parameter_emb_1_input.ValueBufItems = adc3PortOB;
                        break;
                    default:
                        break;
                }
            }

            // 判断OCP选项配置
            if ((comboBox.Name == "RESONANT_OCP_HW") || (comboBox.Name == "PRIMARY_OCPP_HW") || (comboBox.Name == "PRIMARY_OCPN_HW") ||
                (comboBox.Name == "SECONDARY_OCPP_HW") || (comboBox.Name == "SECONDARY_OCPN_HW") || (comboBox.Name == "Power_FRE_ZERO_CBC") || (comboBox.Name == "AC_OCPP_HW") ||
                (comboBox.Name == "IPRI_PHASE1_OCP_HW") || (comboBox.Name == "IPRI_PHASE2_OCP_HW") || (comboBox.Name == "OUTPUT_OCP_HW" || (comboBox.Name == "OUTPUT_OVP_HW"))||
                (comboBox.Name == "BOOST_IL_OCP" || (comboBox.Name == "BUCK_IL_OCP")) || (comboBox.Name == "IN_OUT_OCP"))
            {
                // Protection (OCP/OVP) rows: the chosen EMB source decides both the secondary
                // option list and whether the row's third-column text box is enabled, since
                // ValueEn is bound to its IsEnabled.
                string emb_input_selected_item = comboBox.SelectedItem.ToString();

                IPParameter ip_parameter_emb_1_input = dabMCUIPConfigOb.Where(n => n.Name.Split('|')[0] == comboBox.Name).First();

                // EMB-PORT1-IN1 to IN5 swap in their port list and disable the value box, while
                // EMB-CMP1 to CMP3 swap in the comparator list and enable it. Any other selection
                // leaves both untouched.
                if (emb_input_selected_item == "EMB-PORT1-IN1")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embPort1In1OB;
                    ip_parameter_emb_1_input.ValueEn = false;
                }
                if (emb_input_selected_item == "EMB-PORT1-IN2")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embPort1In2OB;
                    ip_parameter_emb_1_input.ValueEn = false;
                }
                if (emb_input_selected_item == "EMB-PORT1-IN3")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embPort1In3OB;
                    ip_parameter_emb_1_input.ValueEn = false;
                }
                if (emb_input_selected_item == "EMB-PORT1-IN4")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embPort1In4OB;
                    ip_parameter_emb_1_input.ValueEn = false;
                }
                if (emb_input_selected_item == "EMB-PORT1-IN5")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embPort1In5OB;
                    ip_parameter_emb_1_input.ValueEn = false;
                }
                if (emb_input_selected_item == "EMB-CMP1")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embCmp1OB;
                    ip_parameter_emb_1_input.ValueEn = true;
                }
                if (emb_input_selected_item == "EMB-CMP2")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embCmp2OB;
                    ip_parameter_emb_1_input.ValueEn = true;
                }
                if (emb_input_selected_item == "EMB-CMP3")
                {
                    ip_parameter_emb_1_input.ValueBufItems = embCmp3OB;
                    ip_parameter_emb_1_input.ValueEn = true;
                }
            }

            // For the interrupt-count row, the extra count box (default "10" from DABOtherInit) is
            // editable only while the option reads "ENABLE".
            if (comboBox.Name == "发波中断数选择")
            {
                string number_of_interrupt_selected = comboBox.SelectedItem.ToString();
                // This lookup compares the full Name without splitting; it works because the row
                // is created without a '|' suffix.
                IPParameter number_of_interrupt_parameter = dabOtherConfigOb.Where(n => n.Name == comboBox.Name).First();

                if (number_of_interrupt_selected == "ENABLE")
                {
                    number_of_interrupt_parameter.ValueEn = true;
                }
                else
                {
                    number_of_interrupt_parameter.ValueEn = false;
                }
            }
            if (comboBox.Name == "中断源选择")
            {
                string interrupt_source_selected = comboBox.SelectedItem.ToString();
                // The interrupt-source row's Name does carry a '|' tip, so here only the part
                // before '|' is compared.
                IPParameter interrupt_source_parameter = dabOtherConfigOb.Where(n => n.Name.Split('|')[0] == comboBox.Name).First();

                // Each source swaps in its own interrupt-name list, built in DABIntInit. There is
                // no default branch, so an unmatched value leaves the current list in place.
                switch (interrupt_source_selected)
                {
                    case "HRPWM":
                        interrupt_source_parameter.ValueBufItems = hrpwmIntOB;
                        break;
                    case "Timer0":
                        interrupt_source_parameter.ValueBufItems = timer0IntOB;
                        break;
                    case "TimerA":
                        interrupt_source_parameter.ValueBufItems = timeraIntOB;
                        break;
                    case "Timer6":
                        interrupt_source_parameter.ValueBufItems = timer6IntOB;
                        break;
                    case "ADC":
                        interrupt_source_parameter.ValueBufItems = adcIntOB;
                        break;
                }
            }
        }

        // 间歇模式周期值/死区输入改变
        private void mcuTextBoxConfigSelectionChanged(object sender, TextChangedEventArgs e)
        {
            // Shared TextChanged handler for every third-column text box. Like the combo handler,
            // it picks the range rule by the box's Name.
            TextBox burstValue = sender as TextBox;

            // 间歇模式周期值大于65535设定提示框
            if (burstValue.Name == "间歇模式周期值")
            {
                // Text is read as hexadecimal. Empty or non-hex text makes Convert throw, and the
                // catch leaves temp at 0.
                int temp = 0;
                try
                {
                    temp = Convert.ToInt32(burstValue.Text, 16);
                }
                catch
                {
                }
                // The limit is 0xFFFF: "FFFF" (65535) passes, "10000" (65536) turns the box red.
                // Text that fails to parse counts as 0, so it passes.
                if (temp > 65535)
                {
                    burstValue.Background = Brushes.Red;

                    ToolTip tooltip = new ToolTip();
                    // FindResource throws when the style key is missing; the catch keeps the
                    // tooltip with its default style.
                    try
                    { tooltip.Style = (Style)this.FindResource("ClockToolTipStyle"); }
                    catch { }

                    tooltip.Content = "The Value must be <= 0xFFFF";

                    burstValue.ToolTip = tooltip;
                }
                else
                {
                    burstValue.Background = Brushes.LightBlue;
                    burstValue.ToolTip = null;
                }
            }

            // 死区值大于192(0xC0)设定提示框
            if (burstValue.Name == "死区" ||
                burstValue.Name == "PHASE1死区" ||
                burstValue.Name == "PHASE2死区")
            {
                // Same hex parse for the three dead-time boxes. Here a failed parse leaves 0,
                // which falls in the red range.
                int temp = 0;
                try
                {
                    temp = Convert.ToInt32(burstValue.Text, 16);
                }
                catch
                {
                }
                // Valid range is 193 to 4194240 (0xC1 to 0x3FFFC0): "C0" is rejected because the
                // bound is strict, "C1" passes, "3FFFC1" is rejected.
                if (temp <= 192 || temp > 4194240)
                {
                    burstValue.Background = Brushes.Red;

                    ToolTip tooltip = new ToolTip();
                    try
                    { tooltip.Style = (Style)this.FindResource("ClockToolTipStyle"); }
                    catch { }

                    tooltip.Content = "The Value must be > 0xC0 and <= 0x3FFFC0";

                    burstValue.ToolTip = tooltip;
                }
                else
                {
                    burstValue.Background = Brushes.LightBlue;
                    burstValue.ToolTip = null;
                }
            }
        }

        #endregion

        #region 信息初始化部分

        // 数字电源控制(DSP)参数初始化
        // 初始化Int选项下拉对应集合
        private void DABOtherInit()
        {
            // Must run first: the entries added below take default values from adcIntOB and
            // timer0IntOB by index, which throws if those lists are still empty.
            DABIntInit();
            dabOtherConfigOb.Name = "OtherConfig";
            // The collection is emptied and rebuilt on every call. A scheme matching none of the
            // branches leaves it empty.
            dabOtherConfigOb.Clear();
            dabOtherConfigOb.En = true;

            // DAB and CCM layout: index 0 test program, index 1 interrupt-count option, index 2
            // interrupt source. DABOtherReset and ShowDABOtherConfig address rows by these
            // positions.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB" ||
                selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                dabOtherConfigOb.Add(new IPParameter("测试程序选择", "闭环测试程序", new ObservableCollection<string>() { "闭环测试程序", "开环测试程序", "驱动测试程序" }));
                // The fourth argument "10" is the initial content of the count box. That box
                // starts disabled in effect, because EMBInputSelectionChanged enables it only for
                // "ENABLE".
                dabOtherConfigOb.Add(new IPParameter("发波中断数选择", "DISABLE", new ObservableCollection<string>() { "DISABLE", "ENABLE"}, "10"));
                // DAB defaults to the ADC source with "ADC1" (adcIntOB[0]). CCM defaults to Timer0
                // with "TMR0_2" (timer0IntOB[1]).
                if (selectedSchemeD.ID == "隔离DC/DC: DAB")
                    dabOtherConfigOb.Add(new IPParameter("中断源选择|若修改为非默认控制中断，需在XHCode中自行开启该中断", "ADC", new ObservableCollection<string>() { "HRPWM", "Timer0", "TimerA", "Timer6", "ADC" }, adcIntOB[0], adcIntOB));
                if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
                    dabOtherConfigOb.Add(new IPParameter("中断源选择|若修改为非默认控制中断，需在XHCode中自行开启该中断", "Timer0", new ObservableCollection<string>() { "HRPWM", "Timer0", "TimerA", "Timer6", "ADC" }, timer0IntOB[1], timer0IntOB));
            }
            // LLC layout has only two rows: index 0 test program with per-phase closed-loop
            // choices, index 1 interrupt source defaulting to "ADC1".
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                dabOtherConfigOb.Add(new IPParameter("测试程序选择", "闭环测试程序-ALL", new ObservableCollection<string>() { "闭环测试程序-ALL", "闭环测试程序-PHASE1","闭环测试程序-PHASE2","开环测试程序", "驱动测试程序" }));
                dabOtherConfigOb.Add(new IPParameter("中断源选择|若修改为非默认控制中断，需在XHCode中自行开启该中断", "ADC", new ObservableCollection<string>() { "HRPWM", "Timer0", "TimerA", "Timer6", "ADC" }, adcIntOB[0], adcIntOB));
            }
  
            // Buck/boost layout: index 0 test program, index 1 MPPT switch, index 2 interrupt
            // source defaulting to "TMR0_1" (timer0IntOB[0]).
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                dabOtherConfigOb.Add(new IPParameter("测试程序选择", "闭环测试程序", new ObservableCollection<string>() { "闭环测试程序", "开环测试程序", "驱动测试程序" }));
                dabOtherConfigOb.Add(new IPParameter("MPPT使能", "DISABLE", new ObservableCollection<string>() { "DISABLE", "ENABLE" }));
                dabOtherConfigOb.Add(new IPParameter("中断源选择|若修改为非默认控制中断，需在XHCode中自行开启该中断", "Timer0", new ObservableCollection<string>() { "HRPWM", "Timer0", "TimerA", "Timer6", "ADC" }, timer0IntOB[0], timer0IntOB));
            }
        }

        /// <summary>
        /// Restores the same defaults DABOtherInit uses, writing by index into the existing rows.
        /// It assumes DABOtherInit already ran for the current scheme; otherwise the indices point
        /// at other rows or beyond the end.
        /// </summary>
        private void DABOtherReset()
        {
            if (selectedSchemeD.ID == "隔离DC/DC: DAB" ||
                selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                dabOtherConfigOb[0].Value = "闭环测试程序";

                // Both the option and its count text go back to the initial "DISABLE" / "10" pair.
                dabOtherConfigOb[1].Value = "DISABLE";
                dabOtherConfigOb[1].ValueBuf = "10";

                if (selectedSchemeD.ID == "隔离DC/DC: DAB")
                {
                    dabOtherConfigOb[2].Value = "ADC";
                    dabOtherConfigOb[2].ValueBuf = adcIntOB[0];
                }
                if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
                {
                    dabOtherConfigOb[2].Value = "Timer0";
                    dabOtherConfigOb[2].ValueBuf = timer0IntOB[1];
                }
            }
            // For LLC the interrupt source sits at index 1, not 2, matching its two-row layout.
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                dabOtherConfigOb[0].Value = "闭环测试程序-ALL";
                dabOtherConfigOb[1].Value = "ADC";
                dabOtherConfigOb[1].ValueBuf = adcIntOB[0];
            }
            // Index 1 is the MPPT switch here, so only Value is reset; index 2 goes back to
            // "TMR0_1".
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                dabOtherConfigOb[0].Value = "闭环测试程序";
                dabOtherConfigOb[1].Value = "DISABLE";
                dabOtherConfigOb[2].Value = "Timer0";
                dabOtherConfigOb[2].ValueBuf = timer0IntOB[0];
            }
        }

        // 中断源选择初始化内容
        private void DABIntInit()
        {
            // Each list is cleared before refilling, so repeated calls do not duplicate entries.
            // Loop bounds are exclusive: HRPWM gets 12 names (an Ovf_Udf and a GCap for units 1 to
            // 6).
            hrpwmIntOB.Clear();
            for (int i = 1; i < 7; i++)
            {
                hrpwmIntOB.Add("HRPWM_" + i + "_Ovf_Udf");
                hrpwmIntOB.Add("HRPWM_" + i + "_GCap");
            }
            timer0IntOB.Clear();
            // Two Timer0 names, TMR0_1 and TMR0_2; index 1 is the CCM default.
            for (int i = 1; i < 3; i++)
            {
                timer0IntOB.Add("TMR0_" + i);
            }
            timeraIntOB.Clear();
            // TimerA gets five names (1 to 5), Timer6 four (1 to 4) and ADC three (ADC1 to ADC3).
            for (int i = 1; i < 6; i++)
            {
                timeraIntOB.Add("TMRA_" + i + "_Ovf_Udf");
            }
            timer6IntOB.Clear();
            for (int i = 1; i < 5; i++)
            {
                timer6IntOB.Add("TMR6_" + i + "_Ovf_Udf");
            }
            adcIntOB.Clear();
            for (int i = 1; i < 4; i++)
            {
                adcIntOB.Add("ADC" + i);
            }
        }

        #endregion

        #region 界面参数绘制函数

        // 创建DAB中Other Parameter底层容器
        private void ShowOtherParameters(Scheme scheme)
        {
            // The panel is emptied on every call, so a scheme outside these four families, or an
            // MCU rejected in ShowDABOtherConfig, leaves it blank.
            stackPanel_OtherConfig.Children.Clear();

            // 隔离DC/DC: DAB、AC<->DC: CCM 系列需求参数
            if (scheme.ID == "隔离DC/DC: DAB")
            {
                ShowDABOtherConfig();
            }
            else if (scheme.ID.Contains("AC<->DC: CCM: "))
            {
                ShowDABOtherConfig();
            }
            else if (scheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                ShowDABOtherConfig();
            }
            else if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                ShowDABOtherConfig();
            }

        }

        // 展示IP0界面，包括workbench, IP0 Config 以及工程位置+DDL位置
        private void ShowDABOtherConfig()
        {
            // 32位
            if (selectedMCU.Contains("HC32F334"))
            {
                // 解除textbox的牵连
                try
                {
                    // RegisterName throws for a name that is already registered, so a rebuild must
                    // unregister first. On the first build the names do not exist yet,
                    // UnregisterName throws, and the empty catch absorbs it.
                    this.UnregisterName("textBox_ProLoc");
                    this.UnregisterName("textBox_DDLLoc");
                }
                catch
                {
                }
                // 创建grid层次
                Grid gridLayoutLL1 = new Grid();
                gridLayoutLL1.Margin = new Thickness(3);
                // The grid height follows the outer panel's ActualHeight through
                // ModuleConfigHeightConverter with argument 10, and is re-evaluated whenever that
                // height changes.
                Binding bindingBV2_IP1_AH = new Binding("ActualHeight");
                bindingBV2_IP1_AH.Source = stackPanel_OtherConfig;
                bindingBV2_IP1_AH.Converter = new ModuleConfigHeightConverter(10);
                bindingBV2_IP1_AH.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                gridLayoutLL1.SetBinding(Grid.HeightProperty, bindingBV2_IP1_AH);

                // Two 2-pixel splitter rows sit between three star rows weighted 2:1:2. With 504
                // pixels in total, the 500 left over split into 200, 100 and 200.
                gridLayoutLL1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });//基本参数row 1
                gridLayoutLL1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2) });  //GridSplitter
                gridLayoutLL1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });//中断选择row 3
                gridLayoutLL1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2) }); //GridSplitter
                gridLayoutLL1.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });//工程和DDL保存路径 row 5

                // 基本参数部分(row 1),IPView
                StackPanel stackPanelL1 = new StackPanel();

                // Holds only the rows shown in the top list. It is a separate collection from
                // dabOtherConfigOb but holds the same IPParameter objects, so edits reach
                // dabOtherConfigOb's rows.
                GARLATIXOb<IPParameter> lvSrc = new GARLATIXOb<IPParameter>();

                ListView listViewMCUBasicConfig = new ListView();
                if (selectedSchemeD.ID == "隔离DC/DC: DAB" ||
                    selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
                {
                    // DAB/CCM show rows 0 and 1; the third column, headed by the count label,
                    // carries the count box.
                    for (int i = 0; i < 2; i++)
                    {
                        lvSrc.Add(dabOtherConfigOb[i]);
                    }
                    listViewMCUBasicConfig = AddComboBoxTextBlockListView("参数名", "配置", "发波个数", lvSrc, true);
                }
                if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
                {
                    for (int i = 0; i < 1; i++)
                    {
                        lvSrc.Add(dabOtherConfigOb[i]);
                    }
                    // LLC shows only row 0. The third header is a single space rather than "", so
                    // the third column is still built, which the Columns[2] binding below needs.
                    listViewMCUBasicConfig = AddComboBoxTextBlockListView("参数名", "配置", " ", lvSrc, true);
                    
                }                
                if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
                {

                    // Buck/boost shows the test program and MPPT rows, again with a blank-looking
                    // but non-empty third header.
                    for (int i = 0; i < 2; i++)
                    {
                        lvSrc.Add(dabOtherConfigOb[i]);
                    }
                    listViewMCUBasicConfig = AddComboBoxTextBlockListView("参数名", "配置", " ", lvSrc, true);
                }

                // The list height tracks its StackPanel's ActualHeight through the converter with
                // argument 1.
                Binding bindingBV1_LV_EC1_AH = new Binding("ActualHeight");
                bindingBV1_LV_EC1_AH.Source = stackPanelL1;
                bindingBV1_LV_EC1_AH.Converter = new ModuleConfigHeightConverter(1);
                bindingBV1_LV_EC1_AH.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listViewMCUBasicConfig.SetBinding(ListView.HeightProperty, bindingBV1_LV_EC1_AH);

                // Bindings to the actual widths of the top list's three columns, handed to the
                // interrupt-source list below. Columns[2] exists because every branch above passes
                // a non-empty third header.
                Binding bindingBV1_GV1_AW = new Binding("ActualWidth") { Source = ((GridView)listViewMCUBasicConfig.View).Columns[0] };
                Binding bindingBV1_GV2_AW = new Binding("ActualWidth") { Source = ((GridView)listViewMCUBasicConfig.View).Columns[1] };
                Binding bindingBV1_GV3_AW = new Binding("ActualWidth") { Source = ((GridView)listViewMCUBasicConfig.View).Columns[2] };

                stackPanelL1.Children.Add(listViewMCUBasicConfig);
                gridLayoutLL1.Children.Add(stackPanelL1);

                // 基本参数和中断选择分隔符(row 2)
                GridSplitter gridsplitterLL1R1 = new GridSplitter();
                gridsplitterLL1R1.Style = this.Resources["IPSplitterStyle"] as Style;
                gridLayoutLL1.Children.Add(gridsplitterLL1R1);
                // Grid.SetRow places the splitter in row 1. The first StackPanel was added without
                // a row and therefore sits in row 0.
                Grid.SetRow(gridsplitterLL1R1, 1);

                // 中断优先级选择(row 3),IPView : Control priority
                StackPanel stackPanelL2 = new StackPanel();

                // A fresh collection, so the interrupt list does not share rows with the top list.
                lvSrc = new GARLATIXOb<IPParameter>();
                if (selectedSchemeD.ID == "隔离DC/DC: DAB" || 
                    selectedSchemeD.ID.Contains("AC<->DC: CCM: ") ||
                    selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
                {
                    // Index 2 is the interrupt-source row for DAB, CCM and buck/boost, per
                    // DABOtherInit.
                    for (int i = 2; i < 3; i++)
                    {
                        lvSrc.Add(dabOtherConfigOb[i]);
                    }
                }
                //**LLC
                if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
                {
                    // For LLC the interrupt-source row is index 1.
                    for (int i = 1; i < 2; i++)
                    {
                        lvSrc.Add(dabOtherConfigOb[i]);
                    }
                }

                listViewMCUBasicConfig = AddComboBoxListView("控制中断源选择", "模块选择", "模块的中断选择", "", lvSrc, bindingBV1_GV1_AW, bindingBV1_GV2_AW, bindingBV1_GV3_AW);
                Binding bindingBV1_LV_EC2_AH = new Binding("ActualHeight");
                bindingBV1_LV_EC2_AH.Source = stackPanelL2;
                bindingBV1_LV_EC2_AH.Converter = new ModuleConfigHeightConverter(1);
                bindingBV1_LV_EC2_AH.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listViewMCUBasicConfig.SetBinding(ListView.HeightProperty, bindingBV1_LV_EC2_AH);

                stackPanelL2.Children.Add(listViewMCUBasicConfig);
                gridLayoutLL1.Children.Add(stackPanelL2);
                Grid.SetRow(stackPanelL2, 2);

                // 中断选择和IP PARA分隔符(row 4)
                GridSplitter gridsplitterLL1R2 = new GridSplitter();
                gridsplitterLL1R2.Style = this.Resources["IPSplitterStyle"] as Style;
                gridLayoutLL1.Children.Add(gridsplitterLL1R2);
                Grid.SetRow(gridsplitterLL1R2, 3);


                // 工程配置信息存放(row 5)
                // 创建ScrollView
                StackPanel stackPanelL3 = new StackPanel();

                // Auto scrollbars let the folder section scroll when row 5 is shorter or narrower
                // than its content.
                ScrollViewer scrollViewerLL1 = new ScrollViewer();
                scrollViewerLL1.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                scrollViewerLL1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
                Binding bindingBV3_Viewer_AH = new Binding("ActualHeight");
                bindingBV3_Viewer_AH.Source = stackPanelL3;
                bindingBV3_Viewer_AH.Converter = new ModuleConfigHeightConverter(1);
                bindingBV3_Viewer_AH.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                scrollViewerLL1.SetBinding(ScrollViewer.HeightProperty, bindingBV3_Viewer_AH);

                GroupBox groupboxLL2 = new GroupBox();
                groupboxLL2.Header = "工程配置";
                groupboxLL2.FontSize = 12;
                StackPanel stackpanelLT1V22ALSP = new StackPanel();

                TextBlock textblockLL2_L1_LSV22ALL = new TextBlock();
                textblockLL2_L1_LSV22ALL.Margin = new Thickness(10, 10, 10, 0);
                textblockLL2_L1_LSV22ALL.Text = "工程保存位置：";
                stackpanelLT1V22ALSP.Children.Add(textblockLL2_L1_LSV22ALL);

                // A 1040-wide DockPanel with LastChildFill off: the 860-wide text box docks left
                // by default and the 120-wide button docks right, leaving a 60-pixel gap between
                // them.
                DockPanel dockpanelLT1V22ALSP_D1 = new DockPanel();
                dockpanelLT1V22ALSP_D1.Margin = new Thickness(10, 10, 10, 0);
                dockpanelLT1V22ALSP_D1.Width = 1040;
                dockpanelLT1V22ALSP_D1.LastChildFill = false;
                dockpanelLT1V22ALSP_D1.HorizontalAlignment = HorizontalAlignment.Left;

                TextBox textBox_V2_ProLoc = new TextBox();
                // Registered under a fixed name so Button_Location_Click can find the box with
                // FindName; the unregister step at the top of this method depends on this name.
                this.RegisterName("textBox_ProLoc", textBox_V2_ProLoc);
                textBox_V2_ProLoc.Visibility = Visibility.Visible;
                textBox_V2_ProLoc.IsReadOnly = false;
                textBox_V2_ProLoc.Background = Brushes.LightBlue;
                textBox_V2_ProLoc.Width = 860;
                // Starts from the stored proLoc. In this file only the browse button writes
                // proLoc, so text typed into the box is not copied back here.
                textBox_V2_ProLoc.Text = proLoc;
                dockpanelLT1V22ALSP_D1.Children.Add(textBox_V2_ProLoc);

                Button buttonProLoc = new Button();
                // Button_Location_Click picks its branch by this Name.
                buttonProLoc.Name = "ProLoc";
                buttonProLoc.Content = "浏览";
                buttonProLoc.Width = 120;
                buttonProLoc.Click += Button_Location_Click;
                dockpanelLT1V22ALSP_D1.Children.Add(buttonProLoc);
                DockPanel.SetDock(buttonProLoc, Dock.Right);

                stackpanelLT1V22ALSP.Children.Add(dockpanelLT1V22ALSP_D1);

                textblockLL2_L1_LSV22ALL = new TextBlock();
                textblockLL2_L1_LSV22ALL.Margin = new Thickness(10, 10, 10, 0);
                textblockLL2_L1_LSV22ALL.Text = "驱动库(DDL)位置：";
                stackpanelLT1V22ALSP.Children.Add(textblockLL2_L1_LSV22ALL);

                DockPanel dockpanelLT1V22ALSP_D2 = new DockPanel();
                dockpanelLT1V22ALSP_D2.Margin = new Thickness(10, 10, 10, 0);
                dockpanelLT1V22ALSP_D2.Width = 1040;
                dockpanelLT1V22ALSP_D2.LastChildFill = false;
                dockpanelLT1V22ALSP_D2.HorizontalAlignment = HorizontalAlignment.Left;

                TextBox textBox_V2_DDLLoc = new TextBox();
                // Registered the same way for the DDL folder. Its text starts from ddlLoc, which
                // in this file is updated only by the browse dialog.
                this.RegisterName("textBox_DDLLoc", textBox_V2_DDLLoc);
                textBox_V2_DDLLoc.Visibility = Visibility.Visible;
                textBox_V2_DDLLoc.IsReadOnly = false;
                textBox_V2_DDLLoc.Background = Brushes.LightBlue;
                textBox_V2_DDLLoc.Width = 860;
                textBox_V2_DDLLoc.Text = ddlLoc;
                dockpanelLT1V22ALSP_D2.Children.Add(textBox_V2_DDLLoc);

                Button buttonDDLLoc = new Button();
                buttonDDLLoc.Name = "DDLLoc";
                buttonDDLLoc.Content = "浏览";
                buttonDDLLoc.Width = 120;
                buttonDDLLoc.Click += Button_Location_Click;
                dockpanelLT1V22ALSP_D2.Children.Add(buttonDDLLoc);
                DockPanel.SetDock(buttonDDLLoc, Dock.Right);

                stackpanelLT1V22ALSP.Children.Add(dockpanelLT1V22ALSP_D2);

                groupboxLL2.Content = stackpanelLT1V22ALSP;

                scrollViewerLL1.Content = groupboxLL2;

                stackPanelL3.Children.Add(scrollViewerLL1);
                gridLayoutLL1.Children.Add(stackPanelL3);
                Grid.SetRow(stackPanelL3, 4);

                // 将创建的Grid设定为Other Config容器的内容
                stackPanel_OtherConfig.Children.Add(gridLayoutLL1);
            }
        }

        // 创建参数名(TextBlock)/配置(ComboBox)/可选附加值(TextBox)的ListView
        private ListView AddComboBoxTextBlockListView(string firstHeaderName, string secondHeaderNaem, string thirdHeaderName, GARLATIXOb<IPParameter> lvSrc, bool showHeaderFlag)
        {
            // Builds a GridView list of name text, a value ComboBox and an optional TextBox. Each
            // cell binds to one IPParameter in lvSrc and forwards its events to this window's
            // handlers.
            ListView listView = new ListView();
            listView.Margin = new Thickness(0);
            listView.FontSize = 12;
            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();
            // With showHeaderFlag false, the header row takes the myHeaderStyle resource.
            if (!showHeaderFlag)
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;

            // 参数名列
            GridViewColumn nameColumn = new GridViewColumn();
            nameColumn.Header = firstHeaderName;
            nameColumn.Width = 160;
            FrameworkElementFactory cellFactory = new FrameworkElementFactory(typeof(TextBlock));
            cellFactory.SetValue(FrameworkElement.WidthProperty, 150.0);
            // The cell's Name and Text use the converter's default form, while the tooltip uses
            // the converter(false) form of the same Name. The handlers compare against that
            // converted Name.
            cellFactory.SetBinding(FrameworkElement.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            cellFactory.SetBinding(TextBlock.TextProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            cellFactory.SetBinding(FrameworkElement.ToolTipProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });
            DataTemplate cellTemplate = new DataTemplate() { VisualTree = cellFactory };
            nameColumn.CellTemplate = cellTemplate;
            gridView.Columns.Add(nameColumn);

            // 配置列
            GridViewColumn valueColumn = new GridViewColumn();
            valueColumn.Header = secondHeaderNaem;
            valueColumn.Width = 163;
            cellFactory = new FrameworkElementFactory(typeof(ComboBox));
            cellFactory.SetValue(FrameworkElement.WidthProperty, 150.0);
            cellFactory.SetBinding(FrameworkElement.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            // Choices come from ValueItems and the displayed text is bound to Value.
            cellFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
            cellFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            // Passing true for handledEventsToo makes the handler run even when the selection
            // event was already marked handled.
            cellFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(EMBInputSelectionChanged), true);
            cellTemplate = new DataTemplate() { VisualTree = cellFactory };
            valueColumn.CellTemplate = cellTemplate;
            gridView.Columns.Add(valueColumn);

            // 附加值列
            if (thirdHeaderName != "")
            {
                GridViewColumn bufColumn = new GridViewColumn();
                bufColumn.Header = thirdHeaderName;
                bufColumn.Width = 163;
                // The optional value box is created only when the third header is not the empty
                // string.
                cellFactory = new FrameworkElementFactory(typeof(TextBox));
                cellFactory.SetValue(FrameworkElement.WidthProperty, 150.0);
                cellFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                cellFactory.SetValue(FrameworkElement.StyleProperty, this.Resources["IPTextStyle"] as Style);
                // Upper-case casing and a 6-character limit keep entries to hex text no larger
                // than FFFFFF (16777215), so the later base-16 parse cannot overflow Int32.
                cellFactory.SetValue(TextBox.MaxLengthProperty, 6);
                cellFactory.SetBinding(FrameworkElement.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
                cellFactory.SetBinding(TextBox.TextProperty, new Binding("ValueBuf"));
                // IsEnabled follows ValueEn, which EMBInputSelectionChanged toggles, and
                // Visibility follows ValueBufEn.
                cellFactory.SetBinding(UIElement.IsEnabledProperty, new Binding("ValueEn"));
                cellFactory.SetBinding(UIElement.VisibilityProperty, new Binding("ValueBufEn"));
                cellFactory.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);
                // Keys are filtered by TextBox_NumWithDot_KeyDown before they reach the box, and
                // each text change goes to the range check.
                cellFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(mcuTextBoxConfigSelectionChanged), true);
                cellTemplate = new DataTemplate() { VisualTree = cellFactory };
                bufColumn.CellTemplate = cellTemplate;
                gridView.Columns.Add(bufColumn);
            }

            listView.View = gridView;
            return listView;
        }


        // TipOff/工程位置部分
        // 找文件夹
        private void Button_Location_Click(object sender, RoutedEventArgs e)
        {
            // The handler branches on the Names given to the two browse buttons in
            // ShowDABOtherConfig.
            Button clicked_button = sender as Button;

            if (clicked_button.Name == "ProLoc")
            {
                // Folder picker only. On OK, both the visible box and proLoc take the chosen path;
                // on cancel nothing changes.
                CommonOpenFileDialog dialog = new CommonOpenFileDialog();
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    (this.FindName("textBox_ProLoc") as TextBox).Text = dialog.FileName;
                    proLoc = dialog.FileName;
                }
            }
            else if (clicked_button.Name == "DDLLoc")
            {
                CommonOpenFileDialog dialog = new CommonOpenFileDialog();
                dialog.IsFolderPicker = true;
                // The DDL branch first tries to open the dialog at the folder already typed in the
                // box.
                TextBox whichTextBox = this.FindName("textBox_DDLLoc") as TextBox;
                try
                {
                    // DirectoryInfo throws on malformed paths; the catch then leaves the dialog at
                    // its default starting folder. A well-formed path that does not exist is
                    // simply skipped.
                    var dir = new DirectoryInfo(whichTextBox.Text);
                    if ((dir.Exists))
                    {
                        dialog.InitialDirectory = dir.ToString();
                    }
                }
                catch
                {
                }
                // On OK the box and ddlLoc are updated together, keeping them in step.
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    whichTextBox.Text = dialog.FileName;
                    ddlLoc = dialog.FileName;
                }

            }
        }
        #endregion
    }
}
