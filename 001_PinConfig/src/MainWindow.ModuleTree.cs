/*
 * Drives the module tree in the main window and derives module lists from the current
 * configuration. Selecting a top-level module node rebuilds the module configuration panel.
 * Double-clicking a leaf pin-function node replays the matching click from that pin's context
 * menu. The helper methods build three lists: modules with at least one configured pin function,
 * the header file names those modules need, and the modules whose configuration objects are
 * switched on. All of them read shared window state. The name of selectedFootPrint decides which
 * part families and modules apply, selectedModuleList.modulePinsList holds the module nodes, and a
 * function node's ForeBrush marks whether it is configured.
 */
namespace PinConfig {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;

    public partial class MainWindow : Window {

        /// <summary>
        /// Rebuilds the module configuration area for the chosen module node. It sets the title,
        /// strips header controls left from the last module, and stops with an empty panel on
        /// unlisted parts. Otherwise it adds module-specific header controls and dispatches on the
        /// module name to a Show...Config method, which fills stackPanel_ModuleConfig.
        /// </summary>
        private void ModuleTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The "as" cast yields null for any selected item that is not a ModulePins, and the
            // check below returns on null.
            ModulePins selectedTreeViewPins = this.ModuleTreeView.SelectedItem as ModulePins;

            // Only top-level module nodes rebuild the panel. Pin and function nodes carry a
            // ParentName, so selecting one leaves the current panel as it is. Replacing the tree's
            // items for another part clears the selection and raises this with no item.
            if (selectedTreeViewPins == null || selectedTreeViewPins.ParentName != null)
                return;

            // The title is the module name followed by a fixed suffix, so selecting "ADC" gives
            // "ADC" plus that suffix.
            this.TextBlock_ModuleConfig.Text = selectedTreeViewPins.Name + "模块配置";

            // Keeps the dock panel's first child and removes every later one, so header controls
            // added for the previous module, such as the ATIM3 work-mode selector, do not pile up.
            // With three children, RemoveRange(1, 2) leaves only index 0.
            if (this.dockPanel_ModuleConfig.Children.Count > 1)
                this.dockPanel_ModuleConfig.Children.RemoveRange(1, this.dockPanel_ModuleConfig.Children.Count - 1);

            // Support is decided by substring matches on the footprint name, so any name that
            // contains one of these part family strings passes. Contains is case-sensitive here.
            if (!this.selectedFootPrint.Name.Contains("HC32F460") &&
                !this.selectedFootPrint.Name.Contains("HC32F4A0") &&
                !this.selectedFootPrint.Name.Contains("HC32F448") &&
                !this.selectedFootPrint.Name.Contains("HC32M441") &&
                !this.selectedFootPrint.Name.Contains("HC32F4A2") &&
                !this.selectedFootPrint.Name.Contains("HC32F467") &&
                !this.selectedFootPrint.Name.Contains("HC32F334") &&
                !this.selectedFootPrint.Name.Contains("HC32A460") &&
                !this.selectedFootPrint.Name.Contains("HC32A4A0") &&
                !this.selectedFootPrint.Name.Contains("HC32A448") &&
                !this.selectedFootPrint.Name.Contains("HC32F002") &&
                !this.selectedFootPrint.Name.Contains("HC32F4A8") &&
                !this.selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // Clearing before the return keeps the previous module's controls from staying on
                // screen for an unsupported part.
                this.stackPanel_ModuleConfig.Children.Clear();
                return;
            }

            // ATIM3 is the only module that gets a header selector here. Its switch case below is
            // empty, so the stack panel is left untouched by this method for ATIM3.
            if (selectedTreeViewPins.Name == "ATIM3")
            {
                ComboBox comboBoxModuleWorkMode = new ComboBox();
                comboBoxModuleWorkMode.FontSize = 16;
                comboBoxModuleWorkMode.Width = 140;
                comboBoxModuleWorkMode.Margin = new Thickness(3, 3, 12, 3);
                // Right-docked children are placed from the right edge in the order they are
                // added. The combo box added first therefore sits at the far right, and the label
                // added after it lands to its left.
                DockPanel.SetDock(comboBoxModuleWorkMode, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(comboBoxModuleWorkMode);
                // Passing true as handledEventsToo makes ATIMWorkModeSelectionChanged run even
                // when another handler has already marked SelectionChanged handled. The handler is
                // attached before the bindings, so a selection made while the bound value is
                // applied can already reach it.
                comboBoxModuleWorkMode.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(ATIMWorkModeSelectionChanged), true);
                // The item list comes from the ValueItems property of atim3WorkModeParameter, and
                // the shown text comes from its Value property on the same object.
                Binding binding_ModuleWorkMode = new Binding("ValueItems");
                binding_ModuleWorkMode.Source = atim3WorkModeParameter;
                comboBoxModuleWorkMode.SetBinding(ItemsControl.ItemsSourceProperty, binding_ModuleWorkMode);//绑定逻辑值
                Binding binding_ModuleWorkMode_Curword = new Binding("Value");
                binding_ModuleWorkMode_Curword.Source = atim3WorkModeParameter;
                comboBoxModuleWorkMode.SetBinding(ComboBox.TextProperty, binding_ModuleWorkMode_Curword);//绑定显示值

                TextBlock textBlock = new TextBlock();
                textBlock.Text = "工作模式：";
                textBlock.Margin = new Thickness(3, 3, 3, 3);
                DockPanel.SetDock(textBlock, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(textBlock);
            }


            // Several names lead to the same method because different parts give one module
            // different node names, such as "I2Cx" and "I2C" or "CAN", "CANx" and "MCANx".
            // GetIPList picks between these by footprint.
            switch (selectedTreeViewPins.Name)
            {
                case "GPIO":
                    ShowGPIOConfig();
                    break;
                case "TCLK":
                    ShowTCLKConfig();
                    break;
                case "INTC":
                    ShowINTCConfig();
                    break;
                case "DMA":
                    ShowDMAConfig();
                    break;
                case "WDT":
                    ShowWDTConfig();
                    break;
                case "SWDT":
                    ShowSWDTConfig();
                    break;
                case "ADC":
                    ShowADCConfig();
                    break;
                case "Timer4":
                    ShowTimer4Config();
                    break;
                case "Timer6":
                    ShowTimer6Config();
                    break;
                case "TimerA":
                    ShowTimerAConfig();
                    break;
                case "Timer2":
                    ShowTimer2Config();
                    break;
                case "Timer0":
                    ShowTimer0Config();
                    break;
                case "HRPWM":
                    ShowHRPWMConfig();
                    break;
                case "USARTx":
                    ShowUSARTConfig();
                    break;
                case "I2Cx":
                case "I2C":
                    ShowI2CConfig();
                    break;
                case "I2Sx":
                    ShowI2SConfig();
                    break;
                case "SPIx":
                case "SPI":
                    // Only the SPI case passes the node name along, so ShowSPIConfig can tell the
                    // "SPIx" node from the "SPI" node.
                    ShowSPIConfig(selectedTreeViewPins.Name);
                    break;
                case "QSPI":
                    ShowQSPIConfig();
                    break;
                case "PVD":
                    ShowPVDConfig();
                    break;
                case "RTC":
                    ShowRTCConfig();
                    break;
                case "EMB":
                    ShowEMBConfig();
                    break;
                case "CMPx":
                case "CMP":
                    ShowCMPConfig();
                    break;
                case "DAC":
                    ShowDACConfig();
                    break;
                case "CAN":
                case "CANx":
                case "MCANx":
                    ShowCANConfig();
                    break;
                case "DVP":
                    ShowDVPConfig();
                    break;
                case "EIRQ":
                    ShowEIRQConfig();
                    break;
                case "Clock":
                case "LVD":
                case "LPUART0":
                case "LPUART1":
                case "GTIM":
                case "BTIM3":
                case "BTIM4":
                case "BTIM5":
                case "CTRIM":
                    // These modules share one generic builder, which receives the module name to
                    // know which module to show.
                    ShowIPConfig(selectedTreeViewPins.Name);
                    break;
                // These modules get a fixed message label in place of any previous stack panel
                // content.
                case "RESET":
                case "SWD":
                case "HCLK":
                    this.stackPanel_ModuleConfig.Children.Clear();
                    Label label = new Label();
                    label.Content = "没什么可配的！！！";
                    this.stackPanel_ModuleConfig.Children.Add(label);
                    break;
                case "ATIM3":
                    break;
                // Any name not listed above, including names of unlisted modules on a supported
                // part, clears the panel and shows a placeholder label.
                default:
                    this.stackPanel_ModuleConfig.Children.Clear();
                    Label label0 = new Label();
                    label0.Content = "敬请期待！！！";
                    this.stackPanel_ModuleConfig.Children.Add(label0);
                    break;
            }
        }

        /// <summary>
        /// A double-click on a node with no children acts like choosing that node's function in its
        /// pin's context menu. If the function is already configured, it acts like choosing Reset
        /// instead. Any missing piece along the way (no selection, no menu, no matching header, no
        /// Reset item) ends the handler silently.
        /// </summary>
        private void ModuleTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ModulePins selectedTreeViewPins = ModuleTreeView.SelectedItem as ModulePins;

            if (selectedTreeViewPins != null)
            {
                // Only nodes without children go on. For these, the code treats Name as the pin
                // whose context menu to use and ParentName as the function header inside that
                // menu.
                if (selectedTreeViewPins.Pins.Count == 0)
                {
                    // Compares the brush's "#AARRGGBB" string form against one fixed colour. Nodes
                    // in that colour ask for confirmation first, and answering No leaves
                    // everything unchanged.
                    if (selectedTreeViewPins.ForeBrush.ToString() == "#FFEAA40D")
                    {
                        MessageBoxResult mboxRes = MessageBox.Show("该管脚功能已配，确定重新配置？", "重新配置提醒", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                        if (mboxRes == MessageBoxResult.No)
                            return;
                    }

                    // Finds the context menu named "ContextMenu" followed by the node's Name. For
                    // a node named X, it looks for a menu named "ContextMenuX" in contextMenuList.
                    IEnumerable<ContextMenu> combinedContextMenu = contextMenuList.Where(cm => cm.Name == "ContextMenu" + selectedTreeViewPins.Name);

                    if (combinedContextMenu.Count() > 0)
                    {
                        IEnumerable<MenuItem> functionMenuItem;

                        // Menu headers use "-" where ParentName uses "_", so a ParentName of "A_B"
                        // matches the header "A-B". Replace on a name with no underscore returns
                        // it unchanged, so both branches match in the same way.
                        if (selectedTreeViewPins.ParentName.Contains("_"))
                        {
                            functionMenuItem = combinedContextMenu.First().Items.Cast<MenuItem>().ToList().Where(mi => mi.Header.ToString() == selectedTreeViewPins.ParentName.Replace("_", "-"));
                            // Where is deferred, so Count() here and First() later each run the
                            // header filter again over the materialised list.
                            if (functionMenuItem.Count() == 0)
                                return;
                        }
                        else
                        {
                            functionMenuItem = combinedContextMenu.First().Items.Cast<MenuItem>().ToList().Where(mi => mi.Header.ToString() == selectedTreeViewPins.ParentName);
                            if (functionMenuItem.Count() == 0)
                                return;
                        }


                        // Both outcomes go through the same menu handler, so a menu without a
                        // "Reset" entry makes the double-click do nothing, even for an
                        // unconfigured function.
                        IEnumerable<MenuItem> resetMenuItem = combinedContextMenu.First().Items.Cast<MenuItem>().ToList().Where(mi => mi.Header.ToString() == "Reset");

                        if (resetMenuItem.Count() > 0)
                        {
                            // This is a reference comparison with the shared Brushes.LightSeaGreen
                            // instance, the same test GetConfiguredIPList uses to mark a
                            // configured function. A configured node is sent through Reset, and
                            // any other node is sent through its function entry. The mouse event
                            // args are passed on as the routed args.
                            if (selectedTreeViewPins.ForeBrush == Brushes.LightSeaGreen)
                                MenuItem_Pin_Click(resetMenuItem.First(), e);
                            else
                                MenuItem_Pin_Click(functionMenuItem.First(), e);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Walks three levels (module, pin, function) and keeps each module with at least one
        /// function node whose ForeBrush is the shared LightSeaGreen brush. The result follows
        /// modulePinsList order and is empty when nothing is configured.
        /// </summary>
        private List<ModulePins> GetConfiguredIPList()
        {
            List<ModulePins> configuredIPList = new List<ModulePins>();

            foreach (ModulePins module in selectedModuleList.modulePinsList)
            {
                foreach (ModulePins pins in module.Pins)
                {
                    foreach (ModulePins childPin in pins.Pins)
                    {
                        if (childPin.ForeBrush == Brushes.LightSeaGreen)
                        {
                            // Modules are deduplicated by name. Once a module is in the list,
                            // further configured functions under it are skipped, though the loops
                            // still visit them.
                            if (configuredIPList.Where(IP => IP.Name == module.Name).Count() <= 0)
                            {
                                configuredIPList.Add(module);
                            }
                        }
                    }
                }
            }

            return configuredIPList;
        }

        /// <summary>
        /// Starts from three fixed headers and adds one lowercase header per configured module. For
        /// names without "ATIM", trailing digits are stripped first, so "Timer4" and "Timer6" both
        /// give "timer.h", while "ATIM3" gives "atim3.h".
        /// </summary>
        private List<string> GetIncludeFileList(List<ModulePins> configuredIPList) {
            List<string> includeFileList = new List<string>();

            includeFileList.Add("ddl.h");
            includeFileList.Add("flash.h");
            includeFileList.Add("gpio.h");

            string moduleName;
            foreach (ModulePins module in configuredIPList)
            {
                moduleName = module.Name;

                // The \d+\z pattern removes only the digits at the very end of the name, so
                // "LPUART1" becomes "LPUART".
                if (!module.Name.Contains("ATIM"))
                    moduleName = Regex.Replace(module.Name, @"\d+\z", "");

                // These modules produce no header of their own and are skipped after the digit
                // strip.
                if (moduleName == "SWD" || moduleName == "RESET" || moduleName == "HCLK" || moduleName == "TCLK")
                    continue;

                string includeFile = moduleName.ToLower() + ".h";

                // The name check keeps a header from being added twice, for example when two
                // timers reduce to "timer.h".
                if (includeFileList.Where(fileName => fileName == includeFile).Count() <= 0)
                {
                    includeFileList.Add(includeFile);
                }
            }


            // Any header whose name contains "lp", such as "lpuart.h" from LPUART0, adds "lpm.h"
            // at the end of the list.
            if (includeFileList.Where(fileName => fileName.Contains("lp")).Count() > 0)
            {
                includeFileList.Add("lpm.h");
            }

            return includeFileList;
        }

        /// <summary>
        /// This parameterless overload returns three fixed headers and never looks at the
        /// configuration.
        /// </summary>
        private List<string> GetIncludeFileList()
        {
            List<string> includeFileList = new List<string>();

            includeFileList.Add("sysctrl.h");
            includeFileList.Add("flash.h");
            includeFileList.Add("gpio.h");

            return includeFileList;
        }
      
        /// <summary>
        /// Filters the configured modules down to the ones that get their own setup code. It drops
        /// HCLK, TCLK, SWD, RESET and GPIO and repeated names, and keeps the input order.
        /// </summary>
        private List<ModulePins> GetIPList(List<ModulePins> configuredIPList) {
            List<ModulePins> IPList = new List<ModulePins>();

            foreach (ModulePins module in configuredIPList)
            {
                if (module.Name == "HCLK" || module.Name == "TCLK" || module.Name == "SWD" || module.Name == "RESET" || module.Name == "GPIO")
                    continue;

                if (IPList.Where(ip => ip.Name == module.Name).Count() <= 0)
                {
                    IPList.Add(module);
                }
            }

            return IPList;
        }

        /// <summary>
        /// Builds the module list from the configuration objects' enable flags rather than from pin
        /// colours. Each block adds its module at most once and appends in a fixed order: ADC,
        /// timers, serial, analog and so on. Each First() throws InvalidOperationException if
        /// modulePinsList has no node with that name.
        /// </summary>
        private List<ModulePins> GetIPList()
        {
            List<ModulePins> IPList = new List<ModulePins>();

            if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                this.selectedFootPrint.Name.Contains("HC32F448") ||
                this.selectedFootPrint.Name.Contains("HC32M441") ||
                this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                this.selectedFootPrint.Name.Contains("HC32F467") ||
                this.selectedFootPrint.Name.Contains("HC32A460") ||
                this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                this.selectedFootPrint.Name.Contains("HC32F334") ||
                this.selectedFootPrint.Name.Contains("HC32A448")
                )
            {
                //ADC
                bool isAdcEnabled = false;
                // ADC counts as enabled if any channel in any consulted ADC unit has both CbEn and
                // En set. Each break only leaves its own loop, so the remaining units are still
                // scanned, but isAdcEnabled stays true.
                foreach (ADCCH child in this.adc1ChCongfigOb)
                {
                    if (child.CbEn && child.En)
                    {
                        isAdcEnabled = true;
                        break;
                    }
                }
                foreach (ADCCH child in this.adc2ChCongfigOb)
                {
                    if (child.CbEn && child.En)
                    {
                        isAdcEnabled = true;
                        break;
                    }
                }
                // The third ADC channel list is consulted only on these families.
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F448") ||
                    this.selectedFootPrint.Name.Contains("HC32M441") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F334") ||
                    this.selectedFootPrint.Name.Contains("HC32A448"))
                {
                    foreach (ADCCH child in this.adc3ChCongfigOb)
                    {
                        if (child.CbEn && child.En)
                        {
                            isAdcEnabled = true;
                            break;
                        }
                    }
                }
                // ADC is added once, however many channels are enabled.
                if (isAdcEnabled)
                    IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "ADC").First());

                //TIMER4
                foreach (M010TIMER4ConfigParameter m010TIMER4ConfigParameter in this.m010TIMER4ConfigParametersList)
                {
                    // Timer4 is tested on CntEn rather than En. Timer6 and TimerA below use CntEn
                    // too.
                    if (m010TIMER4ConfigParameter.CntEn)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "Timer4").First());
                        break;
                    }
                }

                //TIMER6
                foreach (M010TIMER6ConfigParameter m010TIMER6ConfigParameter in this.m010TIMER6ConfigParametersList)
                {
                    if (m010TIMER6ConfigParameter.CntEn)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "Timer6").First());
                        break;
                    }
                }

                //TIMERA
                foreach (M010TIMERAConfigParameter m010TIMERAConfigParameter in this.m010TIMERAConfigParametersList)
                {
                    if (m010TIMERAConfigParameter.CntEn)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "TimerA").First());
                        break;
                    }
                }

                //TIMER2
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    // Timer2 is checked only on these four families. On other parts,
                    // m020TIMER2ConfigParametersList is not read.
                    foreach (M020TIMER2ConfigParameter m020TIMER2ConfigParameter in this.m020TIMER2ConfigParametersList)
                    {
                        if (m020TIMER2ConfigParameter.En)
                        {
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "Timer2").First());
                            break;
                        }
                    }
                }

                //TIMER0
                foreach (M010TIMER0ConfigParameter m010TIMER0ConfigParameter in this.m010TIMER0ConfigParametersList)
                {
                    if (m010TIMER0ConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "Timer0").First());
                        break;
                    }
                }

                //UART
                foreach (M010USARTConfigParameter m010USARTConfigParameter in this.m010USARTConfigParametersList)
                {
                    if (m010USARTConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "USARTx").First());
                        break;
                    }
                }

                //I2C
                string i2cName = "I2Cx";
                // The F334 tree names its I2C node "I2C", while the other parts use "I2Cx". The
                // same split applies to SPI below.
                if (this.selectedFootPrint.Name.Contains("HC32F334"))
                    i2cName = "I2C";

                foreach (M010I2CConfigParameter m010I2CConfigParameter in this.m010I2CConfigParametersList)
                {
                    if (m010I2CConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == i2cName).First());
                        break;
                    }
                }

                //I2S
                if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A460") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    foreach (M010I2SConfigParameter m010I2SConfigParameter in this.m010I2SConfigParametersList)
                    {
                        if (m010I2SConfigParameter.En)
                        {
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "I2Sx").First());
                            break;
                        }
                    }
                }

                //SPI
                string spiName = "SPIx";
                if (this.selectedFootPrint.Name.Contains("HC32F334"))
                    spiName = "SPI";

                foreach (M010SPIConfigParameter m010SPIConfigParameter in this.m010SPIConfigParametersList)
                {
                    if (m010SPIConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == spiName).First());
                        break;
                    }
                }

                //QSPI
                if (this.qspiConfigOb.En)
                    IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "QSPI").First());

                //PVD
                foreach (M010PVDConfigParameter m010PVDConfigParameter in this.m010PVDConfigParametersList)
                {
                    // One enabled PVD entry is enough to add PVD, and the break stops the scan
                    // there.
                    if (m010PVDConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "PVD").First());
                        break;
                    }
                }

                //RTC
                if (this.rtcConfigOb.En)
                    IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "RTC").First());

                //EMB
                foreach (M010EMBConfigParameter m010EMBConfigParameter in this.m010EMBConfigParametersList)
                {
                    if (m010EMBConfigParameter.En)
                    {
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "EMB").First());
                        break;
                    }
                }

                //CMP
                foreach (M010CMPConfigParameter m010CMPConfigParameter in this.m010CMPConfigParametersList)
                {
                    if (m010CMPConfigParameter.En)
                    {
                        // The CMP node is "CMPx" on the 460 families and "CMP" on the rest. Every
                        // family in the outer check falls into exactly one of these two groups.
                        if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                            this.selectedFootPrint.Name.Contains("HC32A460"))
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "CMPx").First());
                        if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                            this.selectedFootPrint.Name.Contains("HC32F448") ||
                            this.selectedFootPrint.Name.Contains("HC32M441") ||
                            this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                            this.selectedFootPrint.Name.Contains("HC32F467") ||
                            this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                            this.selectedFootPrint.Name.Contains("HC32F334") ||
                            this.selectedFootPrint.Name.Contains("HC32A448"))
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "CMP").First());

                        break;
                    }
                }

                //DAC
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F448") ||
                    this.selectedFootPrint.Name.Contains("HC32M441") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F334") ||
                    this.selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // DAC is read only on the families listed above, and one enabled entry is
                    // enough to add it.
                    foreach (M020DACConfigParameter m020DACConfigParameter in this.m020DACConfigParametersList)
                    {
                        if (m020DACConfigParameter.En)
                        {
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "DAC").First());
                            break;
                        }
                    }
                }

                //CAN
                if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A460") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    foreach (M010CANConfigParameter m010CANConfigParameter in this.m010CANConfigParametersList)
                    {
                        if (m010CANConfigParameter.En)
                        {
                            // On the 460 families the CAN node is "CAN", and on the other four
                            // families it is "CANx".
                            if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                                this.selectedFootPrint.Name.Contains("HC32A460"))
                                IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "CAN").First());
                            if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                                this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                                this.selectedFootPrint.Name.Contains("HC32F467") ||
                                this.selectedFootPrint.Name.Contains("HC32A4A0"))
                                IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "CANx").First());

                            break;
                        }
                    }
                }

                //MCAN
                if (this.selectedFootPrint.Name.Contains("HC32F448") ||
                    this.selectedFootPrint.Name.Contains("HC32M441") ||
                    this.selectedFootPrint.Name.Contains("HC32F334") ||
                    this.selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // The MCAN configuration list adds the "CANx" node on F448, M441 and A448, and
                    // the "MCANx" node on F334.
                    foreach (M032MCANConfigParameter m032MCANConfigParameter in this.m032MCANConfigParametersList)
                    {
                        if (m032MCANConfigParameter.En)
                        {
                            if (this.selectedFootPrint.Name.Contains("HC32F448") ||
                                this.selectedFootPrint.Name.Contains("HC32M441") ||
                                this.selectedFootPrint.Name.Contains("HC32A448"))
                                IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "CANx").First());
                            if (this.selectedFootPrint.Name.Contains("HC32F334"))
                                IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "MCANx").First());

                            break;
                        }
                    }
                }

                //HRPWM
                if (this.selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // HRPWM exists only on F334. There, any enabled entry in
                    // m039HRPWMConfigParameterList adds the "HRPWM" node.
                    foreach (M039HRPWMCMParameter m039HRPWMConfigParameter in this.m039HRPWMConfigParameterList)
                    {
                        if (m039HRPWMConfigParameter.En)
                        {
                            IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "HRPWM").First());
                            break;
                        }
                    }
                }

                //DVP
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    // DVP has a single configuration object rather than a list, and it is checked
                    // only on these four families.
                    if (this.dvpConfigOb.En)
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "DVP").First());
                }

                //WDT
                if (this.selectedFootPrint.Name.Contains("HC32F460") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F448") ||
                    this.selectedFootPrint.Name.Contains("HC32M441") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A460") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F334") ||
                    this.selectedFootPrint.Name.Contains("HC32A448")
                    )
                {
                    // This family list matches the outer one, so the WDT flag is checked for every
                    // footprint that reaches this block.
                    if (this.wdtConfigOb.En)
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "WDT").First());
                }

                // SWDT leaves out the F460 and A460 families, so their swdtConfigOb is never read
                // here.
                if (this.selectedFootPrint.Name.Contains("HC32F4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F448") ||
                    this.selectedFootPrint.Name.Contains("HC32M441") ||
                    this.selectedFootPrint.Name.Contains("HC32F4A2") ||
                    this.selectedFootPrint.Name.Contains("HC32F467") ||
                    this.selectedFootPrint.Name.Contains("HC32A4A0") ||
                    this.selectedFootPrint.Name.Contains("HC32F334") ||
                    this.selectedFootPrint.Name.Contains("HC32A448")
                    )
                {
                    if (this.swdtConfigOb.En)
                        IPList.Add(this.selectedModuleList.modulePinsList.Where(module => module.Name == "SWDT").First());
                }

            }



            // For footprints outside the outer family list, the list comes back empty.
            return IPList;
        }


    }
}
