/*
 * Keeps a timer-4 configuration screen's interrupt-source list in step with its counter,
 * output-compare (OC), PWM and special-compare (SC) enable checkboxes, and shows the editor lists
 * and bit dialogs for those settings. Each handler reads the active counter from the DataContext
 * of the grid "grid_Timer4Cnt", and the current OC, PWM or SC item from its own grid. It then
 * looks up the matching parameter group in ipConfigObList by a name built from a prefix and the
 * last character of CntName. An interrupt source is switched through UpdateINTCConfigOB only when
 * that group's enable parameter reads "ENABLE". The OC mode-register button opens a 16- or 32-bit
 * dialog whose result comes back through the Recevie overloads.
 */
using NPOI.SS.Formula.Functions;
using NPOI.XSSF.Model;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Forces the text box content to upper case as it is typed.
        /// </summary>
        private void TextBox_TextChangedEvent(object sender, RoutedEventArgs e)
        {
            var textbox_this = sender as TextBox;
			var textbox_this_text= textbox_this.Text.ToUpper();
			textbox_this.Text = textbox_this_text;
			// Assigning Text resets the caret, so it is moved back to the end with nothing
			// selected; otherwise typing would continue at the start.
			textbox_this.SelectionStart = textbox_this.Text.Length;
            textbox_this.SelectionLength = 0;
        }

        /// <summary>
        /// Switches the counter's whole set of interrupt sources off when the counter is unchecked,
        /// and when it is checked turns back on only those whose own enable parameter is "ENABLE".
        /// </summary>
        private void CntEnCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;

            // Nothing is done while the checkbox is disabled, so state changes made while the
            // control is inactive leave the interrupt list alone.
            if (cb.IsEnabled)
            {
                var timer4CntMainGrid = (Grid)FindName("grid_Timer4Cnt");
                var M010TIMER4ConfigParameter = (M010TIMER4ConfigParameter)(timer4CntMainGrid.DataContext);
                // cntName is used only to build interrupt-source names; the parameter-group
                // lookups below still use CntName, so the override on the next line does not
                // change which group is read.
                string cntName = M010TIMER4ConfigParameter.CntName;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    cntName = "TMR4";

                // On uncheck, every source is cleared without regard to its enable parameter. For
                // a counter named "TMR4_2", the first call clears "INT_SRC_TMR4_2_UDF".
                if (!cb.IsChecked.Value)
                {
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_UDF", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_OVF", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_UH", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_UL", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_VH", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_VL", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_WH", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_WL", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_U", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_V", false);
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_W", false);
                    // Footprints whose name contains one of these four part strings have a fourth
                    // channel pair (X) and eight special-compare sources, numbered 0 to 7. This
                    // footprint test is repeated in the enable branch and in SCEnCheckChanged and
                    // must match in all three places.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_XH", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_XL", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_X", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP0", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP1", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP2", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP3", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP4", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP5", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP6", false);
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP7", false);
                    }
                }
                else
                {
                    // The group name is "Timer4Cnt" plus the last character of CntName, so a
                    // CntName ending in "2" selects "Timer4Cnt2". First() throws if the group or
                    // one of the named parameters below is missing, so those entries must exist in
                    // ipConfigObList.
                    GARLATIXOb<IPParameter> selectedCntConfig = ipConfigObList.Where(ip => ip.Name == "Timer4Cnt" + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                    // The named parameters hold the underflow and overflow interrupt enables; an
                    // underflow or overflow source is re-enabled only when its parameter value is
                    // exactly "ENABLE".
                    if (selectedCntConfig.Where(ip => ip.Name == "下溢中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_UDF", true);
                    if (selectedCntConfig.Where(ip => ip.Name == "上溢中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_OVF", true);
                    // A compare-match source comes back only for OC channels that are themselves
                    // enabled. Its name is built from OCName, for example "INT_SRC_TMR4_2_GCMP_UH"
                    // for channel "UH".
                    foreach (M010TIMER4OCParaMeter oc in M010TIMER4ConfigParameter.OCConfigList)
                    {
                        if (oc.OCEn)
                        {
                            GARLATIXOb<IPParameter> selectedOCConfig = ipConfigObList.Where(ip => ip.Name == "Timer4OC" + oc.OCName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                            if (selectedOCConfig.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                                UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_" + oc.OCName, true);
                        }
                    }
                    // PWM channels follow the same pattern: only enabled channels whose
                    // reload-interrupt parameter is "ENABLE" get their RELOAD source back.
                    foreach (M010TIMER4PWMParameter pwm in M010TIMER4ConfigParameter.PWMConfigList)
                    {
                        if (pwm.PWMEn)
                        {
                            GARLATIXOb<IPParameter> selectedPWMConfig = ipConfigObList.Where(ip => ip.Name == "Timer4PWM" + pwm.PWMName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                            if (selectedPWMConfig.Where(ip => ip.Name == "重载中断使能").First().Value == "ENABLE")
                                UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_" + pwm.PWMName, true);
                        }
                    }
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        foreach (M010TIMER4SCParameter sc in M010TIMER4ConfigParameter.SCConfigList)
                        {
                            if (sc.SCEn)
                            {
                                GARLATIXOb<IPParameter> selectedSCConfig = ipConfigObList.Where(ip => ip.Name == "Timer4SC" + sc.SCName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                                if (selectedSCConfig.Where(ip => ip.Name == "专用计数比较匹配中断使能").First().Value == "ENABLE")
                                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP" + M010TIMER4ConfigParameter.SCConfigList.IndexOf(sc).ToString(), true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows a single OC channel's enable checkbox: if that channel's compare-match interrupt
        /// parameter is "ENABLE", its GCMP source takes the checkbox's new state.
        /// </summary>
        private void OCEnCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            var timer4CntMainGrid = (Grid)FindName("grid_Timer4Cnt");
            var M010TIMER4ConfigParameter = (M010TIMER4ConfigParameter)(timer4CntMainGrid.DataContext);
            string cntName = M010TIMER4ConfigParameter.CntName;
            if (selectedFootPrint.Name.Contains("HC32F334"))
                cntName = "TMR4";

            // Only acts while the owning counter is enabled; with the counter off,
            // CntEnCheckChanged has already cleared these sources and will rebuild them when the
            // counter is enabled.
            if (M010TIMER4ConfigParameter.CntEn && cb.IsEnabled)
            {
                timer4CntMainGrid = (Grid)FindName("grid_Timer4OC");
                // The current OC channel is taken from the DataContext of "grid_Timer4OC", so the
                // handler assumes that grid is showing the channel whose checkbox fired.
                var M010TIMER4OCParaMeter = (M010TIMER4OCParaMeter)(timer4CntMainGrid.DataContext);
                GARLATIXOb<IPParameter> selectedOCConfig = ipConfigObList.Where(ip => ip.Name == "Timer4OC" + M010TIMER4OCParaMeter.OCName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                if (selectedOCConfig.Where(ip => ip.Name == "计数匹配中断使能").First().Value == "ENABLE")
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_GCMP_" + M010TIMER4OCParaMeter.OCName, cb.IsChecked.Value);
            }
        }

        /// <summary>
        /// Follows a PWM channel's enable checkbox to update its reload interrupt, then checks that
        /// the OC channels the PWM output mode depends on are enabled.
        /// </summary>
        private void PWMEnCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            var timer4CntMainGrid = (Grid)FindName("grid_Timer4Cnt");
            var M010TIMER4ConfigParameter = (M010TIMER4ConfigParameter)(timer4CntMainGrid.DataContext);

            string cntName = M010TIMER4ConfigParameter.CntName;
            if (selectedFootPrint.Name.Contains("HC32F334"))
                cntName = "TMR4";
            timer4CntMainGrid = (Grid)FindName("grid_Timer4PWM");
            var M010TIMER4PWMParameter = (M010TIMER4PWMParameter)(timer4CntMainGrid.DataContext);
            // This lookup runs before the counter-enabled check, so the "Timer4PWM" group for this
            // channel must exist even when the counter is off.
            GARLATIXOb<IPParameter> selectedPWMConfig = ipConfigObList.Where(ip => ip.Name == "Timer4PWM" + M010TIMER4PWMParameter.PWMName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
            if (M010TIMER4ConfigParameter.CntEn && cb.IsEnabled)
            {
                if (selectedPWMConfig.Where(ip => ip.Name == "重载中断使能").First().Value == "ENABLE")
                    UpdateINTCConfigOB("INT_SRC_" + cntName + "_RELOAD_" + M010TIMER4PWMParameter.PWMName, cb.IsChecked.Value);
            }
            // The PWM channel's two OC channels are found by appending "H" and "L" to PWMName;
            // First() throws if either is missing from OCConfigList.
            bool OC_H_Enable = M010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == M010TIMER4PWMParameter.PWMName + "H").First().OCEn;
            bool OC_L_Enable = M010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == M010TIMER4PWMParameter.PWMName + "L").First().OCEn;
            // The prerequisite check runs only when the PWM is being enabled; unchecking it never
            // prompts.
            if (cb.IsChecked.Value)
            {
                // When the output-mode parameter is "THROUGH", both the H and L OC channels must
                // be on. Any other mode (the prompt names the dead-time modes) needs only the L
                // channel.
                if (selectedPWMConfig.Where(ip => ip.Name == "输出模式").First().Value == "THROUGH")
                {
                    if (!OC_H_Enable || !OC_L_Enable)
                    {
                        MessageBoxResult dr = MessageBox.Show("直通模式需先同时使能OC的" + M010TIMER4PWMParameter.PWMName + "H和" + M010TIMER4PWMParameter.PWMName + "L，是否同时使能？", "Warning!",
                        MessageBoxButton.YesNo, MessageBoxImage.Warning);
                        // On Yes, the required OC channels are switched on directly in the
                        // counter's OCConfigList. On No, the PWM stays enabled and the OC channels
                        // stay as they were.
                        if (dr == MessageBoxResult.Yes)
                        {
                            M010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == M010TIMER4PWMParameter.PWMName + "H").First().OCEn = true;
                            M010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == M010TIMER4PWMParameter.PWMName + "L").First().OCEn = true;
                        }
                    }
                }
                else
                {
                    if (!OC_L_Enable)
                    {
                        MessageBoxResult dr = MessageBox.Show("死区或死区延时模式需先使能OC的" + M010TIMER4PWMParameter.PWMName + "L，是否使能？", "Warning!",
                        MessageBoxButton.YesNo, MessageBoxImage.Warning);
                        if (dr == MessageBoxResult.Yes)
                        {
                            M010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == M010TIMER4PWMParameter.PWMName + "L").First().OCEn = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows a special-compare channel's enable checkbox. It does nothing on footprints
        /// outside the four-part list used in CntEnCheckChanged, since only those have SCMP
        /// sources.
        /// </summary>
        private void SCEnCheckChanged(object sender, RoutedEventArgs e)
        {
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                var cb = sender as CheckBox;
                var timer4CntMainGrid = (Grid)FindName("grid_Timer4Cnt");
                var M010TIMER4ConfigParameter = (M010TIMER4ConfigParameter)(timer4CntMainGrid.DataContext);
                string cntName = M010TIMER4ConfigParameter.CntName;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    cntName = "TMR4";
                if (M010TIMER4ConfigParameter.CntEn && cb.IsEnabled)
                {
                    timer4CntMainGrid = (Grid)FindName("grid_Timer4SC");
                    var M010TIMER4SCParameter = (M010TIMER4SCParameter)(timer4CntMainGrid.DataContext);
                    GARLATIXOb<IPParameter> selectedSCConfig = ipConfigObList.Where(ip => ip.Name == "Timer4SC" + M010TIMER4SCParameter.SCName + M010TIMER4ConfigParameter.CntName.Substring(M010TIMER4ConfigParameter.CntName.Length - 1)).First();
                    // As in CntEnCheckChanged, the source number comes from the channel's index in
                    // SCConfigList. The DataContext of "grid_Timer4SC" must be the same object
                    // held in that list, or IndexOf returns -1 and the name ends in "SCMP-1".
                    if (selectedSCConfig.Where(ip => ip.Name == "专用计数比较匹配中断使能").First().Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_" + cntName + "_SCMP" + M010TIMER4ConfigParameter.SCConfigList.IndexOf(M010TIMER4SCParameter).ToString(), cb.IsChecked.Value);
                }
            }

        }

        /// <summary>
        /// Opens a bit editor for the current OC channel's mode register, seeded from the button's
        /// caption. Channels whose name contains "H" get a 16-bit layout; all others get a 32-bit
        /// layout with extra E-prefixed fields.
        /// </summary>
        private void OCMRBtn_Click(object sender, RoutedEventArgs e)
        {
            var timer4CntMainGrid = (Grid)FindName("grid_Timer4Cnt");
            var M010TIMER4ConfigParameter = (M010TIMER4ConfigParameter)(timer4CntMainGrid.DataContext);
            timer4CntMainGrid = (Grid)FindName("grid_Timer4OC");
            var M010TIMER4OCPara = (M010TIMER4OCParaMeter)(timer4CntMainGrid.DataContext);

            if (M010TIMER4OCPara.OCName.Contains("H"))
            {
                U16Bit u16Bit = new U16Bit();
                U16BitConfigs u16BitConfigs = new U16BitConfigs();

                u16BitConfigs.Title = M010TIMER4ConfigParameter.CntName + "_OCMR" + M010TIMER4OCPara.OCName;
                u16BitConfigs.Bit0Name = "OCFDCH";
                u16BitConfigs.Bit1Name = "OCFPKH";
                u16BitConfigs.Bit2Name = "OCFUCH";
                u16BitConfigs.Bit3Name = "OCFZRH";
                u16BitConfigs.Bit4Name = "OPDCH[0]";
                u16BitConfigs.Bit5Name = "OPDCH[1]";
                u16BitConfigs.Bit6Name = "OPPKH[0]";
                u16BitConfigs.Bit7Name = "OPPKH[1]";
                u16BitConfigs.Bit8Name = "OPUCH[0]";
                u16BitConfigs.Bit9Name = "OPUCH[1]";
                u16BitConfigs.Bit10Name = "OPZRH[0]";
                u16BitConfigs.Bit11Name = "OPZRH[1]";
                u16BitConfigs.Bit12Name = "OPNPKH[0]";
                u16BitConfigs.Bit13Name = "OPNPKH[1]";
                u16BitConfigs.Bit14Name = "OPNZRH[0]";
                u16BitConfigs.Bit15Name = "OPNZRH[1]";
                // The dialog parses the button caption as its starting value, so the caption must
                // be in the format ParseU16Value accepts.
                u16BitConfigs.U16Value = (sender as Button).Content.ToString();
                u16BitConfigs.ParseU16Value();
                u16Bit.U16BitConfig = u16BitConfigs;
                // The dialog reports its result through this delegate. The compiler picks the
                // Recevie overload whose parameter type matches the delegate, here the
                // U16BitConfigs one.
                u16Bit.sendMessage = Recevie;
                u16Bit.Show();

                u16Bit.Owner = this;
                u16Bit.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            else
            {
                // The L-side layout keeps the same low 16 bit names as the H side with an L
                // suffix, and maps bits 16 to 31 to the extended fields.
                U32Bit u32Bit = new U32Bit();
                U32BitConfigs u32BitConfigs = new U32BitConfigs();

                u32BitConfigs.Title = M010TIMER4ConfigParameter.CntName + "_OCMR" + M010TIMER4OCPara.OCName;
                u32BitConfigs.Bit0Name = "OCFDCL";
                u32BitConfigs.Bit1Name = "OCFPKL";
                u32BitConfigs.Bit2Name = "OCFUCL";
                u32BitConfigs.Bit3Name = "OCFZRL";
                u32BitConfigs.Bit4Name = "OPDCL[0]";
                u32BitConfigs.Bit5Name = "OPDCL[1]";
                u32BitConfigs.Bit6Name = "OPPKL[0]";
                u32BitConfigs.Bit7Name = "OPPKL[1]";
                u32BitConfigs.Bit8Name = "OPUCL[0]";
                u32BitConfigs.Bit9Name = "OPUCL[1]";
                u32BitConfigs.Bit10Name = "OPZRL[0]";
                u32BitConfigs.Bit11Name = "OPZRL[1]";
                u32BitConfigs.Bit12Name = "OPNPKL[0]";
                u32BitConfigs.Bit13Name = "OPNPKL[1]";
                u32BitConfigs.Bit14Name = "OPNZRL[0]";
                u32BitConfigs.Bit15Name = "OPNZRL[1]";
                u32BitConfigs.Bit16Name = "EOPNDCL[0]";
                u32BitConfigs.Bit17Name = "EOPNDCL[1]";
                u32BitConfigs.Bit18Name = "EOPNUCL[0]";
                u32BitConfigs.Bit19Name = "EOPNUCL[1]";
                u32BitConfigs.Bit20Name = "EOPDCL[0]";
                u32BitConfigs.Bit21Name = "EOPDCL[1]";
                u32BitConfigs.Bit22Name = "EOPPKL[0]";
                u32BitConfigs.Bit23Name = "EOPPKL[1]";
                u32BitConfigs.Bit24Name = "EOPUCL[0]";
                u32BitConfigs.Bit25Name = "EOPUCL[1]";
                u32BitConfigs.Bit26Name = "EOPZRL[0]";
                u32BitConfigs.Bit27Name = "EOPZRL[1]";
                u32BitConfigs.Bit28Name = "EOPNPKL[0]";
                u32BitConfigs.Bit29Name = "EOPNPKL[1]";
                u32BitConfigs.Bit30Name = "EOPNZRL[0]";
                u32BitConfigs.Bit31Name = "EOPNZRL[1]";
                u32BitConfigs.U32Value = (sender as Button).Content.ToString();
                u32BitConfigs.ParseU32Value();
                u32Bit.U32BitConfig = u32BitConfigs;
                // This resolves to the U32BitConfigs overload of Recevie.
                u32Bit.sendMessage = Recevie;
                u32Bit.Show();

                u32Bit.Owner = this;
                u32Bit.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }

        /// <summary>
        /// Writes the 16-bit dialog result into the OC channel now shown in "grid_Timer4OC", minus
        /// the value's first two characters. If the user moved to another channel while the dialog
        /// was open, that other channel receives the value.
        /// </summary>
        public void Recevie(U16BitConfigs u16BitConfig)
        {
            var timer4CntMainGrid = (Grid)FindName("grid_Timer4OC");
            var M010TIMER4OCPara = (M010TIMER4OCParaMeter)(timer4CntMainGrid.DataContext);

            M010TIMER4OCPara.OCMR = u16BitConfig.U16Value.Substring(2);
        }

        /// <summary>
        /// This is the 32-bit counterpart; it also drops the first two characters before storing
        /// the value in OCMR.
        /// </summary>
        public void Recevie(U32BitConfigs u32BitConfig)
        {
            var timer4CntMainGrid = (Grid)FindName("grid_Timer4OC");
            var M010TIMER4OCPara = (M010TIMER4OCParaMeter)(timer4CntMainGrid.DataContext);

            M010TIMER4OCPara.OCMR = u32BitConfig.U32Value.Substring(2);
        }

        /// <summary>
        /// Rebuilds the named StackPanel as a two-column list of the parameters in the group called
        /// timer4ModelName: a name column and a combo box for each value. Unknown panel names are
        /// ignored.
        /// </summary>
        private void ShowTimer4ParameterConfig(string timer4Model, string timer4ModelName)
        {
            var module = (StackPanel)FindName(timer4Model);
            if (module is null)
                return;
            // The panel is cleared first so repeated calls replace the list instead of stacking a
            // new one under the old.
            module.Children.Clear();
            var bindList = new ListView();
            bindList.Margin = new Thickness(5);
            bindList.FontSize = 12;
            // The list's height follows the panel's ActualHeight through
            // ModuleConfigHeightConverter, so the list resizes with the panel.
            Binding bind = new Binding("ActualHeight");
            bind.Source = module;
            bind.Converter = new ModuleConfigHeightConverter(12);


            bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bindList.SetBinding(ListView.HeightProperty, bind);

            // First() throws when no group has this name. The catch turns that into a null
            // selection, and the list then shows no rows instead of failing.
            try
            {
                this.selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == timer4ModelName).First();
            }
            catch
            {
                this.selectedIPConfigOb = null;
            }
            bindList.ItemsSource = this.selectedIPConfigOb;

            GridView bindGridView = new GridView();
            GridViewColumn nameColumn = new GridViewColumn();
            nameColumn.Header = "名称";
            nameColumn.Width = 200;
            nameColumn.DisplayMemberBinding = new Binding("Name");
            bindGridView.Columns.Add(nameColumn);

            GridViewColumn configColumn = new GridViewColumn();
            configColumn.Header = "配置";
            configColumn.Width = 233;
            // Each row gets a combo box bound to the parameter's Name, ValueItems, Value and
            // ValueEn. Button.WidthProperty is the shared FrameworkElement width property, so it
            // applies to the ComboBox too.
            FrameworkElementFactory element = new FrameworkElementFactory(typeof(ComboBox));
            element.SetValue(Button.WidthProperty, 220.0);
            element.SetBinding(ComboBox.NameProperty, new Binding("Name"));
            element.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            element.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            element.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
            // The final true registers the handler for events already marked handled, so
            // Timer4ConfigSelectionChanged still runs even if the ComboBox handles its own
            // selection change.
            element.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(Timer4ConfigSelectionChanged), true);
            // set up the datatemplate
            DataTemplate dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = element;
            configColumn.CellTemplate = dataTemplate;
            bindGridView.Columns.Add(configColumn);
            bindList.View = bindGridView;
            module.Children.Add(bindList);
        }

    }
}
