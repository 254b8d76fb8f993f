/*
 * Restores a saved pin and peripheral configuration from an XML file into the window's live state.
 * The file's part number is applied first, and its handler is called directly. Saved pin
 * assignments are then replayed through the same menu-click handler a user would trigger. After
 * that, attribute values are copied onto the existing GPIO, interrupt, ADC, timer, CAN, DMA and
 * clock objects and controls, gated by substrings of selectedFootPrint.Name. Objects are found by
 * name with First() and attributes are read through .Value, so a missing element, attribute or
 * match throws. Nothing is rolled back: an exception at any step leaves everything applied before
 * it in place.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Xml.Linq;
using System.Xml.XPath;
using PinConfig;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Shell;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads one XML file and pushes its contents into the window's fields and controls,
        /// section by section, in a fixed order: part number, scheme, interrupts, pins, GPIO/EIRQ,
        /// IP parameters, ADC, Timer4, CAN, MCAN, DVP, ATIM, clocks, DMA, project settings. Later
        /// sections look things up in collections that the earlier steps are expected to have
        /// filled for the selected part. The method returns nothing and reports only the
        /// missing-file case through LogInfo; every other problem surfaces as an exception to the
        /// caller.
        /// </summary>
        void ImportConfig(string path)
        {
            // A path that does not exist logs a red message and returns before any state is
            // touched. A file that exists but is not well-formed XML gets past this check, and
            // XElement.Load below then throws.
            if (!File.Exists(path))
            {
                LogInfo("no valid config file find!", Brushes.Red);
                return;
            }
            // The whole document is loaded at once. Every Element(name) call below searches only
            // the direct children of this root element, so each section must sit at the top level
            // of the file.
            XElement configXml = XElement.Load(path);
            // SelectedPartNo is required: if the element is missing, Element returns null and
            // reading .Value throws before anything else is restored.
            TBoxPn.Text = configXml.Element("SelectedPartNo").Value;
            // The change handler is invoked directly with the loaded text. Every later step
            // branches on selectedFootPrint.Name and looks items up by name in pinList,
            // contextMenuList and the config collections, so this call has to run before any of
            // those reads.
            TBoxPn_TextChanged(TBoxPn.Text);
            // Both elements must read successfully for isScheme to end up true. If isScheme parses
            // but selectedScheme is missing, the catch still resets isScheme to false.
            // Convert.ToBoolean also throws FormatException on any text other than "True" or
            // "False" (case-insensitive), which lands in the same catch. When either read fails,
            // selectedScheme keeps whatever value the field already held.
            try
            {
                // An older file without isScheme or selectedScheme makes Element return null and the access throw.
                // The catch then defaults to false.
                isScheme = Convert.ToBoolean(configXml.Element("isScheme").Value);
                selectedScheme = configXml.Element("selectedScheme").Value;
            }
            catch
            {
                isScheme = false;
            }
            // The combo box is set even when the scheme read failed, in which case it receives the
            // field's earlier value rather than one from this file.
            CBox_Scheme.SelectedItem = selectedScheme;

            // This family gate works on substrings, so any footprint name containing one of these
            // twelve part strings qualifies. The same long test recurs throughout the method with
            // slightly different member lists, so a section applies only to the families named in
            // its own condition.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // Nodes() returns every child node, and the foreach casts each one to XElement.
                // The ConfiguredIntC element must therefore hold only child elements; an XML
                // comment or text node inside it throws InvalidCastException.
                var configedIntcs = configXml.Element("ConfiguredIntC").Nodes();
                foreach (XElement configedIntc in configedIntcs)
                {
                    // A fresh INTCConfig is built for each saved element and appended to
                    // intcCongfigOb. Nothing in this method clears that collection first, so the
                    // new entries follow whatever it already held.
                    INTCConfig i = new INTCConfig();
                    // Properties are filled by reflection, so each saved element needs an
                    // attribute named after each property read below. A missing attribute makes
                    // Attribute() return null and .Value throw.
                    foreach (PropertyInfo propertyInfo in typeof(INTCConfig).GetProperties())
                    {
                        if (propertyInfo.Name == "IRQnTypeItems" || propertyInfo.Name == "IRQnItems" || propertyInfo.Name == "PriorityItems")
                        {
                            // These three list properties are stored as one dot-joined string. For
                            // example, "A.B.C" becomes a three-item list, and an empty attribute
                            // becomes a one-item list holding "". The check below is a separate
                            // if, so a list property whose type is not String is not overwritten
                            // again.
                            propertyInfo.SetValue(i, configedIntc.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        // Every String-typed property of INTCConfig is copied verbatim from the
                        // attribute of the same name. Properties of any other type, apart from the
                        // three lists above, keep their constructor defaults.
                        if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(i, configedIntc.Attribute(propertyInfo.Name).Value);
                    }
                    // The element's position in the file becomes its position in the collection.
                    intcCongfigOb.Add(i);
                }
            }

            // Each saved pin carries a Name (the pin button's name) and a Signal (the header text
            // of a context-menu item). The pair is resolved to a MenuItem and replayed as a click,
            // so pin assignment runs through the same path as manual use.
            var configedPins = configXml.Element("ConfiguredPins").Nodes();
            foreach (XElement pin in configedPins)
            {
                {
                    // First() throws InvalidOperationException if no pin button has this Name. A
                    // file saved for a different footprint therefore stops the import here.
                    var configuredPin = pinList.Where(btn => btn.Name == pin.Attribute("Name").Value).First();
                    // Context menus are matched by the naming convention "ContextMenu" plus the
                    // pin name. For example, a pin named P1 needs a menu named ContextMenuP1.
                    ContextMenu contextMenu = contextMenuList.Where(cm => cm.Name == "ContextMenu" + configuredPin.Name).First();
                    // Cast<MenuItem>() requires every item in the menu to be a MenuItem, so a
                    // separator or other control among the items throws InvalidCastException. The
                    // header is compared as text with an exact, case-sensitive match against the
                    // saved Signal.
                    MenuItem menuItem = contextMenu.Items.Cast<MenuItem>().Where(mi => mi.Header.ToString() == pin.Attribute("Signal").Value).First();
                    // The click handler is called with null event arguments, so it has to work
                    // from the sender alone. The pins are applied in file order, and each call can
                    // change state that later pins depend on.
                    MenuItem_Pin_Click(menuItem, null);
                }
            }

            // The module configuration panel is emptied before the module settings are restored.
            // Nothing later in this method adds children back to it.
            stackPanel_ModuleConfig.Children.Clear();
            // The GPIO and EIRQ restore for this family group updates existing GPIOConfig and
            // EIRQConfig objects in place. Those objects must already exist for every saved Name
            // or CH.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                var configedGPIOs = configXml.Element("ConfiguredGPIOs").Nodes();
                foreach (XElement gpioConfiged in configedGPIOs)
                {
                    // The GPIOConfig is found by pin Name; First() throws if the file names a pin
                    // that gpioCongfigOb does not contain. Properties are assigned one by one, so
                    // any change notification they raise fires per property.
                    GPIOConfig config = gpioCongfigOb.Where(gp => gp.Name == gpioConfiged.Attribute("Name").Value).First();
                    // UserLabel is the only optional GPIO attribute. When it is absent, the
                    // NullReferenceException is swallowed and the pin keeps its current label.
                    try
                    {
                        config.UserLabel = gpioConfiged.Attribute("UserLabel").Value;
                    }
                    catch
                    {

                    }
                    // Dir through DDIS are required for every family in this group; the first
                    // missing one throws and aborts the rest of the import.
                    config.Dir = gpioConfiged.Attribute("Dir").Value;
                    config.OutputMode = gpioConfiged.Attribute("OutputMode").Value;
                    config.OutputLevel = gpioConfiged.Attribute("OutputLevel").Value;
                    config.PU = gpioConfiged.Attribute("PU").Value;
                    config.Latch = gpioConfiged.Attribute("Latch").Value;
                    config.Drive = gpioConfiged.Attribute("Drive").Value;
                    config.Invt = gpioConfiged.Attribute("Invt").Value;
                    config.ExtI = gpioConfiged.Attribute("ExtI").Value;
                    config.DDIS = gpioConfiged.Attribute("DDIS").Value;
                    // InputMode is read only for this subset, which leaves out the F460 and A460
                    // names. Files for those two parts therefore need no InputMode attribute.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    {
                        config.InputMode = gpioConfiged.Attribute("InputMode").Value;
                        // PD and PinAe are read only for these four names, which is a subset of
                        // the InputMode group just above.
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            config.PD = gpioConfiged.Attribute("PD").Value;
                            config.PinAe = gpioConfiged.Attribute("PinAe").Value;
                        }
                    }
                }

                // The external-interrupt channels are restored the same way as the GPIOs: an
                // existing EIRQConfig is matched by channel and then overwritten.
                var configedEIRQs = configXml.Element("ConfiguredEIRQs").Nodes();
                foreach (XElement eirqConfiged in configedEIRQs)
                {
                    // The match is on the CH string, exactly and case-sensitively.
                    EIRQConfig config = eirqCongfigOb.Where(gp => gp.CH == eirqConfiged.Attribute("CH").Value).First();
                    config.Filter = eirqConfiged.Attribute("Filter").Value;
                    config.FilClk = eirqConfiged.Attribute("FilClk").Value;
                    config.Trigger = eirqConfiged.Attribute("Trigger").Value;
                    // The second filter pair is read for the same family subset that reads
                    // InputMode, so F460 and A460 files only need Filter, FilClk and Trigger.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    {
                        config.FilterB = eirqConfiged.Attribute("FilterB").Value;
                        config.FilBClk = eirqConfiged.Attribute("FilBClk").Value;
                        // FilWidth is read only for the two 4A8 parts.
                        if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            config.FilWidth = eirqConfiged.Attribute("FilWidth").Value;
                        }
                    }
                }
            }

            // HC32F002 takes its own GPIO path with a shorter attribute set: no UserLabel, Latch,
            // Drive, Invt or DDIS. That name is not among the strings in the larger family gate
            // above.
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                var configedGPIOs = configXml.Element("ConfiguredGPIOs").Nodes();
                foreach (XElement gpioConfiged in configedGPIOs)
                {
                    // As above, First() throws if the saved pin Name has no GPIOConfig entry.
                    GPIOConfig config = gpioCongfigOb.Where(gp => gp.Name == gpioConfiged.Attribute("Name").Value).First();
                    config.Dir = gpioConfiged.Attribute("Dir").Value;
                    config.OutputMode = gpioConfiged.Attribute("OutputMode").Value;
                    config.OutputLevel = gpioConfiged.Attribute("OutputLevel").Value;
                    config.PU = gpioConfiged.Attribute("PU").Value;
                    config.ExtI = gpioConfiged.Attribute("ExtI").Value;
                }
            }

            // This loop covers every IP parameter group, whatever the family. Each group is
            // matched to a top-level XML element by name, and each attribute of that element is
            // applied to the first parameter whose name contains the attribute name.
            foreach (GARLATIXOb<IPParameter> ipConfigOb in ipConfigObList)
            {
                // Anything from the first '(' onward is dropped to form the element name. For
                // example, a group named "Timer6Cnt(1)" reads the element "Timer6Cnt", and a name
                // without '(' is used unchanged.
                string configObName = ipConfigOb.Name.Contains("(") ? ipConfigOb.Name.Substring(0, ipConfigOb.Name.IndexOf("(")) : ipConfigOb.Name;
                // If the file has no element for this group, xElement is null and Attributes()
                // below throws. Every group in ipConfigObList therefore needs its element in the
                // file.
                XElement xElement = configXml.Element(configObName);
                // Only attributes whose names occur inside some parameter name are applied; the
                // rest are passed over without error.
                foreach (XAttribute attribute in xElement.Attributes())
                {
                    // The match is a substring test, not equality. An attribute named "Mode" would
                    // also match a parameter named "ModeSel", and whichever such parameter comes
                    // first in the collection receives the value.
                    if (ipConfigOb.Where(ip => ip.Name.Contains(attribute.Name.ToString())).Count() > 0)
                    {
                        IPParameter ipParameter = ipConfigOb.Where(ip => ip.Name.Contains(attribute.Name.ToString())).First();

                        // The value held before this attribute is applied is kept, so the "ALL"
                        // case below can put it back.
                        var previousValue = ipParameter.Value;
                        // A '|' in the value means two parts are stored: the first goes to Value
                        // and the second to ValueBuf. For example, "A|B|C" gives Value "A" and
                        // ValueBuf "B", and the third part is used only by the selection list
                        // below.
                        if (attribute.Value.Contains('|'))
                        {
                            ipParameter.Value = attribute.Value.Split('|')[0];
                            ipParameter.ValueBuf = attribute.Value.Split('|')[1];
                        }
                        else
                        {
                            ipParameter.Value = attribute.Value;
                        }

                        // This gate lists the same families as the interrupt section except the
                        // two 4A8 parts, so multi-select lists are not rebuilt for those two.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            // Only these timer, RTC, comparator, DAC and HRPWM groups carry
                            // parameters with multi-select lists. "RTC" and "HRPWM" use equality,
                            // so other names that merely contain them do not qualify through those
                            // two terms.
                            if (ipConfigOb.Name.Contains("Timer6") || ipConfigOb.Name.Contains("TimerA") || ipConfigOb.Name.Contains("Timer2") || ipConfigOb.Name == "RTC" || ipConfigOb.Name.Contains("CMPx_") || ipConfigOb.Name.Contains("DAC_") || ipConfigOb.Name == "HRPWM" || ipConfigOb.Name.Contains("HRPWM_") || ipConfigOb.Name.Contains("HRPWMCh_"))
                            {
                                // After removing the double negation, this test is true when the
                                // parameter name contains both of the first two substrings, or
                                // equals any of the thirteen names listed with !=, or equals the
                                // final name compared with ==. Only those parameters have
                                // SelectedValueItems rebuilt from the attribute.
                                if (!(!(ipParameter.Name.Contains("硬件") && ipParameter.Name.Contains("事件选择")) && ipParameter.Name != "闹钟时间周" && ipParameter.Name != "INP扫描输入选择" && ipParameter.Name != "定时器窗口源选择" && ipParameter.Name != "空白窗口源选择" && ipParameter.Name != "输入扫描输入选择" && ipParameter.Name != "ADC优选模块选择" && ipParameter.Name != "HRPWM全局缓存使能" && ipParameter.Name != "HRPWM软件同步启动" && ipParameter.Name != "HRPWM软件同步停止" && ipParameter.Name != "HRPWM软件同步清零" && ipParameter.Name != "HRPWM软件同步刷新" && ipParameter.Name != "HRPWM间隔输出触发源" && ipParameter.Name != "HRPWM专用匹配事件A选择") || ipParameter.Name == "HRPWM全局缓存完成标志位置位选择")
                                {
                                    // The selection is rebuilt from scratch, so an empty attribute
                                    // value leaves the list empty.
                                    ipParameter.SelectedValueItems.Clear();
                                    // "ALL" is a marker rather than a value. Value is reset to
                                    // what it held before this attribute, and the selection
                                    // becomes every entry of ValueItems followed by that Value. If
                                    // Value is already one of the ValueItems, it appears twice in
                                    // the selection.
                                    if (attribute.Value == "ALL")
                                    {
                                        ipParameter.Value = previousValue;
                                        // The copy keeps ValueItems itself from gaining the extra
                                        // entry that is appended on the next line.
                                        var allItems = new ObservableCollection<string>(ipParameter.ValueItems);
                                        allItems.Add(ipParameter.Value);
                                        foreach (var value in allItems)
                                            ipParameter.SelectedValueItems.Add(value);
                                    }
                                    else if (attribute.Value != "")
                                    {
                                        // Each '|' part becomes one selected item in file order.
                                        // For example, "X|Y|Z" selects X, Y and Z, while Value
                                        // took "X" and ValueBuf took "Y" above.
                                        foreach (string itemStr in attribute.Value.Split('|'))
                                            ipParameter.SelectedValueItems.Add(itemStr);
                                    }
                                }
                            }
                        }
                    }

                    // This block sits inside the per-attribute loop, so it runs once for each
                    // attribute of the element and rereads the same group-level flags each time.
                    // The result is the same as a single read, but an element with no attributes
                    // never reaches it.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // Timer6 counter and compare groups read the most flags: two enables,
                        // three buffer or dead-time style flags, two period-buffer flags, and
                        // StrList. Each flag uses Convert.ToBoolean, which throws on anything
                        // other than "True" or "False".
                        if (ipConfigOb.Name.Contains("Timer6Cnt") || ipConfigOb.Name.Contains("Timer6Cmp"))
                        {
                            // A missing attribute throws NullReferenceException here.
                            // Convert.ToBoolean on a string is case-insensitive but rejects values
                            // such as "1" or an empty string.
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.PERBREn = Convert.ToBoolean(xElement.Attribute("PERBREn").Value);
                            ipConfigOb.PERCREn = Convert.ToBoolean(xElement.Attribute("PERCREn").Value);
                            ipConfigOb.DtubrEn = Convert.ToBoolean(xElement.Attribute("DtubrEn").Value);
                            ipConfigOb.DtdarEn = Convert.ToBoolean(xElement.Attribute("DtdarEn").Value);
                            ipConfigOb.DtdbrEn = Convert.ToBoolean(xElement.Attribute("DtdbrEn").Value);
                            // StrList is stored as one dot-joined string, for example "a.b" for
                            // two entries. An element containing '.' therefore cannot be
                            // round-tripped as one item.
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // The TimerA, Timer2 and Timer0 groups need only En and StrList. These
                        // tests are separate ifs rather than else-if, so a name matching several
                        // patterns runs each matching block.
                        if (ipConfigOb.Name.Contains("TimerACnt") || ipConfigOb.Name.Contains("TimerACmp") || ipConfigOb.Name.Contains("Timer2Cmp") || ipConfigOb.Name.Contains("Timer0Cmp"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // USART groups read two enables and StrList.
                        if (ipConfigOb.Name.Contains("USARTx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // I2C groups always read three enables and StrList; the two period-buffer
                        // flags are added only for the four families below.
                        if (ipConfigOb.Name.Contains("I2Cx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.En2 = Convert.ToBoolean(xElement.Attribute("En2").Value);
                            // PERBREn and PERCREn are required in I2C elements only for these four
                            // names. For other families they are not read even if present.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                ipConfigOb.PERBREn = Convert.ToBoolean(xElement.Attribute("PERBREn").Value);
                                ipConfigOb.PERCREn = Convert.ToBoolean(xElement.Attribute("PERCREn").Value);
                            }
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // I2S, SPI, PVD, RTC intrusion, EMB, DAC, DVP, WDT, SWDT and HRPWM groups
                        // read only the single En flag. The exceptions are RTC, DACch and the
                        // comparator, which read more.
                        if (ipConfigOb.Name.Contains("I2Sx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        if (ipConfigOb.Name.Contains("SPIx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // QSPI reads three enables, both period-buffer flags and StrList,
                        // unconditionally within this family gate.
                        if (ipConfigOb.Name.Contains("QSPI"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.En2 = Convert.ToBoolean(xElement.Attribute("En2").Value);
                            ipConfigOb.PERBREn = Convert.ToBoolean(xElement.Attribute("PERBREn").Value);
                            ipConfigOb.PERCREn = Convert.ToBoolean(xElement.Attribute("PERCREn").Value);
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // Only En is restored for PVD groups.
                        if (ipConfigOb.Name.Contains("PVD_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // Equality is used here so that RTCIntru_ groups, handled separately
                        // below, do not take this fuller read.
                        if (ipConfigOb.Name == "RTC")
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.En2 = Convert.ToBoolean(xElement.Attribute("En2").Value);
                            ipConfigOb.PERBREn = Convert.ToBoolean(xElement.Attribute("PERBREn").Value);
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // RTC intrusion groups carry only En.
                        if (ipConfigOb.Name.Contains("RTCIntru_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // Only En is restored for EMB groups.
                        if (ipConfigOb.Name.Contains("EMB_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // Comparator groups always read En; En1, En2 and StrList are read only for
                        // families outside the F460/A460 pair.
                        if (ipConfigOb.Name.Contains("CMPx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            // This subset matches the families that also read InputMode for GPIO,
                            // so F460 and A460 comparator elements need only En.
                            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                                ipConfigOb.En2 = Convert.ToBoolean(xElement.Attribute("En2").Value);
                                ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                            }
                        }
                        // "DAC_" and "DACch" are tested independently, and a group name containing
                        // both substrings would run both blocks.
                        if (ipConfigOb.Name.Contains("DAC_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // DAC channel groups read two enables and StrList.
                        if (ipConfigOb.Name.Contains("DACch"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                            ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                        }
                        // CAN groups read En always; En1, En2 and StrList are read only for the
                        // families in the nested test.
                        if (ipConfigOb.Name.Contains("CANx_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                            // The nested list covers the families with the ACF-style CAN section
                            // restored later. The MCAN families in this gate read only En for
                            // their CAN groups.
                            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                            {
                                ipConfigOb.En1 = Convert.ToBoolean(xElement.Attribute("En1").Value);
                                ipConfigOb.En2 = Convert.ToBoolean(xElement.Attribute("En2").Value);
                                ipConfigOb.StrList = xElement.Attribute("StrList").Value.Split('.').ToList();
                            }
                        }
                        // DVP, WDT and SWDT use exact names and read only En.
                        if (ipConfigOb.Name == "DVP")
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        if (ipConfigOb.Name == "WDT")
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        if (ipConfigOb.Name == "SWDT")
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                        // Both the HRPWM module groups and the HRPWM channel groups read just En
                        // here; their multi-select parameters were handled earlier.
                        if (ipConfigOb.Name.Contains("HRPWM_") || ipConfigOb.Name.Contains("HRPWMCh_"))
                        {
                            ipConfigOb.En = Convert.ToBoolean(xElement.Attribute("En").Value);
                        }
                    }
                }
            }

            #region AD
            // The ADC gate is the IP-parameter family list: the interrupt list without the two 4A8
            // parts. ADC1 and ADC2 are restored for all of these, ADC3 only for the nested subset.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Each child is one ADC channel, matched to an existing ADCCH in adc1ChCongfigOb
                // by its Ch attribute.
                var configedADC1Chs = configXml.Element("ConfiguredADC1Chs").Nodes();
                // This collects the pin-name list of channel CH0 for sharing. It starts empty, so
                // if the file has no CH0 channel the [0] test after the loop throws
                // ArgumentOutOfRangeException.
                var adcPinNameItems = new ObservableCollection<string>();
                foreach (XElement adc1ChConfiged in configedADC1Chs)
                {
                    // First() throws when the saved channel name is not in adc1ChCongfigOb.
                    ADCCH config = adc1ChCongfigOb.Where(adc => adc.Ch == adc1ChConfiged.Attribute("Ch").Value).First();
                    // Each Boolean property is parsed and each String property is copied. Every
                    // ADCCH property of those two types therefore needs a matching attribute, or
                    // .Value throws.
                    foreach (PropertyInfo propertyInfo in typeof(ADCCH).GetProperties())
                    {
                        // The type tests compare the short type name, so only properties declared
                        // exactly as bool or string take these branches.
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(config, Convert.ToBoolean(adc1ChConfiged.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(config, adc1ChConfiged.Attribute(propertyInfo.Name).Value);
                        // PinNameItems is neither Boolean nor String, so it is handled by name
                        // here after the type tests above have skipped it.
                        if (propertyInfo.Name == "PinNameItems")
                        {
                            // Each channel gets its own ObservableCollection built from the
                            // dot-split attribute. For example, "P1.P2" yields two items and an
                            // empty attribute yields one empty item.
                            propertyInfo.SetValue(config, new ObservableCollection<string>(adc1ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList()));
                            // A second, independent collection is built for CH0, so later edits to
                            // CH0's own list do not show up in the shared one.
                            if (config.Ch == "CH0")
                                adcPinNameItems = new ObservableCollection<string>(adc1ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                    }
                }

                //只实例化CH0的下拉框中的项
                if (adcPinNameItems[0] != "")
                    adc1PinNameItems = adcPinNameItems;

                // ADC2 repeats the ADC1 restore against adc2ChCongfigOb, except that the channel
                // whose list is shared depends on the part.
                var configedADC2Chs = configXml.Element("ConfiguredADC2Chs").Nodes();
                var adcPinNameItems2 = new ObservableCollection<string>();
                foreach (XElement adc2ChConfiged in configedADC2Chs)
                {
                    // As for ADC1, an unknown channel name throws here.
                    ADCCH config = adc2ChCongfigOb.Where(adc => adc.Ch == adc2ChConfiged.Attribute("Ch").Value).First();
                    foreach (PropertyInfo propertyInfo in typeof(ADCCH).GetProperties())
                    {
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(config, Convert.ToBoolean(adc2ChConfiged.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(config, adc2ChConfiged.Attribute(propertyInfo.Name).Value);
                        if (propertyInfo.Name == "PinNameItems")
                        {
                            propertyInfo.SetValue(config, new ObservableCollection<string>(adc2ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList()));
                            // The shared ADC2 list is taken from CH0, or from CH4 when the
                            // footprint name contains HC32F334. If the file lacks that channel,
                            // the index test after the loop throws.
                            string chx = "CH0";
                            if (selectedFootPrint.Name.Contains("HC32F334"))
                                chx = "CH4";
                            // When the chosen channel's attribute is empty, the split yields a
                            // single "" and the test after the loop leaves adc2PinNameItems
                            // unchanged.
                            if (config.Ch == chx)
                                adcPinNameItems2 = new ObservableCollection<string>(adc2ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                    }
                }
                //只实例化CH0的下拉框中的项
                if (adcPinNameItems2[0] != "")
                    adc2PinNameItems = adcPinNameItems2;

                // ADC3 exists only for this subset, which leaves out the F460/A460 names. Those
                // files need no ConfiguredADC3Chs element.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                 || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // The ADC3 pass mirrors ADC1, with CH0 supplying the shared list.
                    var configedADC3Chs = configXml.Element("ConfiguredADC3Chs").Nodes();
                    var adcPinNameItems3 = new ObservableCollection<string>();
                    foreach (XElement adc3ChConfiged in configedADC3Chs)
                    {
                        ADCCH config = adc3ChCongfigOb.Where(adc => adc.Ch == adc3ChConfiged.Attribute("Ch").Value).First();
                        foreach (PropertyInfo propertyInfo in typeof(ADCCH).GetProperties())
                        {
                            if (propertyInfo.PropertyType.Name == "Boolean")
                                propertyInfo.SetValue(config, Convert.ToBoolean(adc3ChConfiged.Attribute(propertyInfo.Name).Value));
                            else if (propertyInfo.PropertyType.Name == "String")
                                propertyInfo.SetValue(config, adc3ChConfiged.Attribute(propertyInfo.Name).Value);
                            if (propertyInfo.Name == "PinNameItems")
                            {
                                propertyInfo.SetValue(config, new ObservableCollection<string>(adc3ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList()));
                                // Only CH0's list is kept for adc3PinNameItems, and it replaces
                                // the shared list only when its first item is non-empty.
                                if (config.Ch == "CH0")
                                    adcPinNameItems3 = new ObservableCollection<string>(adc3ChConfiged.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                            }
                        }
                    }

                    //只实例化CH0的下拉框中的项
                    if (adcPinNameItems3[0] != "")
                        adc3PinNameItems = adcPinNameItems3;
                }
            }
            #endregion

            #region Timer4
            // Timer4 is restored as a three-level tree. Each counter element holds child lists for
            // output compare, PWM and special-compare units, and each level is matched by name
            // against existing objects.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {

                // Each child of Timer4ConfigParametersList is one counter, matched by CntName.
                var Timer4ConfigParametersList = configXml.Element("Timer4ConfigParametersList").Nodes();
                foreach (XElement Timer4ConfigParameters in Timer4ConfigParametersList)
                {
                    // First() throws if the saved counter name has no entry in
                    // m010TIMER4ConfigParametersList.
                    M010TIMER4ConfigParameter M010Timer4ConfigParameter = m010TIMER4ConfigParametersList.Where(cnt => cnt.CntName == Timer4ConfigParameters.Attribute("CntName").Value).First();
                    // CntEn must be "True" or "False"; CPSR is copied as text.
                    M010Timer4ConfigParameter.CntEn = Convert.ToBoolean(Timer4ConfigParameters.Attribute("CntEn").Value);
                    M010Timer4ConfigParameter.CPSR = Timer4ConfigParameters.Attribute("CPSR").Value;
                    // The children of a counter are dispatched by element name. A child with any
                    // other name is ignored, and a non-element node throws on the cast.
                    foreach (XElement Timer4Parameters in Timer4ConfigParameters.Nodes())
                    {
                        // Each OC entry is matched by OCName within this counter's own
                        // OCConfigList, so the same OCName can occur under different counters.
                        if (Timer4Parameters.Name == "Timer4OCParametersList")
                        {
                            var Timer4OCParametersList = Timer4Parameters.Nodes();
                            foreach (XElement Timer4OCParameters in Timer4OCParametersList)
                            {
                                // First() throws if this counter has no OC unit with the saved
                                // name.
                                M010TIMER4OCParaMeter M010Timer4OCParameter = M010Timer4ConfigParameter.OCConfigList.Where(oc => oc.OCName == Timer4OCParameters.Attribute("OCName").Value).First();
                                M010Timer4OCParameter.OCEn = Convert.ToBoolean(Timer4OCParameters.Attribute("OCEn").Value);
                                M010Timer4OCParameter.OCCR = Timer4OCParameters.Attribute("OCCR").Value;
                                M010Timer4OCParameter.OCMR = Timer4OCParameters.Attribute("OCMR").Value;
                            }
                        }

                        // Each PWM entry is matched by PWMName within this counter's PWMConfigList
                        // and gets its enable plus three text fields.
                        if (Timer4Parameters.Name == "Timer4PWMParametersList")
                        {
                            var Timer4PWMParametersList = Timer4Parameters.Nodes();
                            foreach (XElement Timer4PWMParameters in Timer4PWMParametersList)
                            {
                                // First() throws if this counter has no PWM unit with the saved
                                // name.
                                M010TIMER4PWMParameter M010Timer4PWMParameter = M010Timer4ConfigParameter.PWMConfigList.Where(pwm => pwm.PWMName == Timer4PWMParameters.Attribute("PWMName").Value).First();
                                M010Timer4PWMParameter.PWMEn = Convert.ToBoolean(Timer4PWMParameters.Attribute("PWMEn").Value);
                                M010Timer4PWMParameter.PDAR = Timer4PWMParameters.Attribute("PDAR").Value;
                                M010Timer4PWMParameter.PDBR = Timer4PWMParameters.Attribute("PDBR").Value;
                                M010Timer4PWMParameter.PFSR = Timer4PWMParameters.Attribute("PFSR").Value;
                            }
                        }

                        // Each SC entry is matched by SCName within this counter's SCConfigList.
                        if (Timer4Parameters.Name == "Timer4SCParametersList")
                        {
                            var Timer4SCParametersList = Timer4Parameters.Nodes();
                            foreach (XElement Timer4SCParameters in Timer4SCParametersList)
                            {
                                // First() throws if this counter has no SC unit with the saved
                                // name.
                                M010TIMER4SCParameter M010Timer4SCParameter = M010Timer4ConfigParameter.SCConfigList.Where(sc => sc.SCName == Timer4SCParameters.Attribute("SCName").Value).First();
                                M010Timer4SCParameter.SCEn = Convert.ToBoolean(Timer4SCParameters.Attribute("SCEn").Value);
                                M010Timer4SCParameter.SCCR = Timer4SCParameters.Attribute("SCCR").Value;
                            }
                        }
                    }
                }
            }
            #endregion

            #region CAN
            // Classic CAN acceptance filters are restored for these six names: CAN1 for all of
            // them, CAN2 only for the nested four. Existing CANACF objects are updated in place.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
            {
                // Each ConfiguredCANACFs child is matched by Name to an entry in can1ACFCongfigOb.
                var configedCANACF = configXml.Element("ConfiguredCANACFs").Nodes();
                foreach (XElement configuredCANACF in configedCANACF)
                {
                    // First() throws if the saved filter Name is not already present.
                    CANACF config = can1ACFCongfigOb.Where(acf => acf.Name == configuredCANACF.Attribute("Name").Value).First();
                    // Every Boolean and String property of CANACF, plus TypeItems, needs an
                    // attribute of the same name.
                    foreach (PropertyInfo propertyInfo in typeof(CANACF).GetProperties())
                    {
                        // TypeItems is stored dot-joined, and the same split rule as the other
                        // item lists applies. Its type is then checked by the separate if below,
                        // where a list type matches neither branch.
                        if (propertyInfo.Name == "TypeItems")
                        {
                            propertyInfo.SetValue(config, configuredCANACF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        // Booleans go through Convert.ToBoolean and strings are copied unchanged.
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(config, Convert.ToBoolean(configuredCANACF.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(config, configuredCANACF.Attribute(propertyInfo.Name).Value);
                    }

                }

                // A second acceptance filter bank is read only for these four names, from
                // ConfiguredCAN2ACFs into can2ACFCongfigOb.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    var configedCAN2ACF = configXml.Element("ConfiguredCAN2ACFs").Nodes();
                    foreach (XElement configuredCANACF in configedCAN2ACF)
                    {
                        // The CAN2 lookup has the same rules as CAN1: match by Name, and throw
                        // when absent.
                        CANACF config = can2ACFCongfigOb.Where(acf => acf.Name == configuredCANACF.Attribute("Name").Value).First();
                        foreach (PropertyInfo propertyInfo in typeof(CANACF).GetProperties())
                        {
                            if (propertyInfo.Name == "TypeItems")
                            {
                                propertyInfo.SetValue(config, configuredCANACF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                            }
                            if (propertyInfo.PropertyType.Name == "Boolean")
                                propertyInfo.SetValue(config, Convert.ToBoolean(configuredCANACF.Attribute(propertyInfo.Name).Value));
                            else if (propertyInfo.PropertyType.Name == "String")
                                propertyInfo.SetValue(config, configuredCANACF.Attribute(propertyInfo.Name).Value);
                        }
                    }
                }
            }
            #endregion

            #region MCAN
            // MCAN filters are rebuilt rather than updated. Each of the four collections is
            // cleared and then refilled with new MCANFilter objects, so the file fully defines
            // their count and order.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                //mcan1StdF
                mcan1StdFCongfigOb.Clear();
                // The element must exist even when it has no filters; a missing element makes
                // Nodes() throw after the collection has already been cleared.
                var configedMCAN1StdF = configXml.Element("ConfiguredMCAN1StdFilters").Nodes();
                foreach (XElement configuredMCANF in configedMCAN1StdF)
                {
                    // Every saved filter gets a new object, so objects that were in the collection
                    // before the clear are not reused.
                    MCANFilter mcanFilter = new MCANFilter();
                    foreach (PropertyInfo propertyInfo in typeof(MCANFilter).GetProperties())
                    {
                        // Any property whose name contains "Items" is filled from a dot-split
                        // list. Boolean and String properties are then parsed or copied by the
                        // separate type test.
                        if (propertyInfo.Name.Contains("Items"))
                        {
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(mcanFilter, Convert.ToBoolean(configuredMCANF.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value);
                    }
                    // The filter's position in the file becomes its position in
                    // mcan1StdFCongfigOb.
                    mcan1StdFCongfigOb.Add(mcanFilter);
                }

                //mcan1ExtF
                mcan1ExtFCongfigOb.Clear();
                // Extended filters for the first MCAN are restored the same way.
                var configedMCAN1ExtF = configXml.Element("ConfiguredMCAN1ExtFilters").Nodes();
                foreach (XElement configuredMCANF in configedMCAN1ExtF)
                {
                    MCANFilter mcanFilter = new MCANFilter();
                    foreach (PropertyInfo propertyInfo in typeof(MCANFilter).GetProperties())
                    {
                        if (propertyInfo.Name.Contains("Items"))
                        {
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(mcanFilter, Convert.ToBoolean(configuredMCANF.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value);
                    }
                    // Appended in file order, after the Clear above emptied the collection.
                    mcan1ExtFCongfigOb.Add(mcanFilter);
                }

                //mcan2StdF
                mcan2StdFCongfigOb.Clear();
                // The second MCAN's standard filters follow the same clear-and-rebuild pattern.
                var configedMCAN2StdF = configXml.Element("ConfiguredMCAN2StdFilters").Nodes();
                foreach (XElement configuredMCANF in configedMCAN2StdF)
                {
                    MCANFilter mcanFilter = new MCANFilter();
                    foreach (PropertyInfo propertyInfo in typeof(MCANFilter).GetProperties())
                    {
                        if (propertyInfo.Name.Contains("Items"))
                        {
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(mcanFilter, Convert.ToBoolean(configuredMCANF.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value);
                    }
                    mcan2StdFCongfigOb.Add(mcanFilter);
                }

                //mcan2ExtF
                mcan2ExtFCongfigOb.Clear();
                // The second MCAN's extended filters follow the same clear-and-rebuild pattern.
                var configedMCAN2ExtF = configXml.Element("ConfiguredMCAN2ExtFilters").Nodes();
                foreach (XElement configuredMCANF in configedMCAN2ExtF)
                {
                    MCANFilter mcanFilter = new MCANFilter();
                    foreach (PropertyInfo propertyInfo in typeof(MCANFilter).GetProperties())
                    {
                        if (propertyInfo.Name.Contains("Items"))
                        {
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(mcanFilter, Convert.ToBoolean(configuredMCANF.Attribute(propertyInfo.Name).Value));
                        else if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(mcanFilter, configuredMCANF.Attribute(propertyInfo.Name).Value);
                    }
                    // Appended in file order, after the Clear above emptied the collection.
                    mcan2ExtFCongfigOb.Add(mcanFilter);
                }
            }
            #endregion

            #region DVP
            // DVP crop settings exist only for these four names and update existing DVPCrop
            // objects matched by Name.
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
            {
                var configedDVPCrop = configXml.Element("ConfiguredDVPCrops").Nodes();
                foreach (XElement configuredDVPCrop in configedDVPCrop)
                {
                    // First() throws if the saved crop Name is not in dvpCropCongfigOb.
                    DVPCrop config = dvpCropCongfigOb.Where(acf => acf.Name == configuredDVPCrop.Attribute("Name").Value).First();
                    foreach (PropertyInfo propertyInfo in typeof(DVPCrop).GetProperties())
                    {
                        // Every public property of DVPCrop is set from the attribute of the same
                        // name as a string, so each property must be string-typed and present in
                        // the file. Name is rewritten with the same value it was matched on.
                        propertyInfo.SetValue(config, configuredDVPCrop.Attribute(propertyInfo.Name).Value);
                    }
                }
            }
            #endregion

            #region ATIM
            //HC32F002
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                // The ATIM3 work-mode element is looked up under the name held by
                // atim3WorkModeParameter itself, so the file's element name has to equal that
                // parameter's Name.
                var ATIM3WorkModeParameters = configXml.Element(atim3WorkModeParameter.Name);
                // Only the first attribute of that element is used, whatever its name. Attribute
                // order in the file therefore matters, and an element with no attributes makes
                // First() throw.
                atim3WorkModeParameter.Value = ATIM3WorkModeParameters.Attributes().First().Value;
                // Each ConfiguredTCLKs child is matched to a TCLK by PinName and gets its Source
                // and DIV.
                var configedTCLKs = configXml.Element("ConfiguredTCLKs").Nodes();
                foreach (XElement clkConfiged in configedTCLKs)
                {
                    // First() throws if the saved PinName has no TCLK entry.
                    TCLK config = tclkConfigOb.Where(tclk => tclk.PinName == clkConfiged.Attribute("PinName").Value).First();
                    config.Source = clkConfiged.Attribute("Source").Value;
                    config.DIV = clkConfiged.Attribute("DIV").Value;
                }
            }
            #endregion

            #region RCC
            {
            // The clock branches below form an else-if chain over footprint substrings, so the
            // first matching branch is the only one applied. Each branch fetches its mux, input
            // and divider controls by display name from MuxList, CLKInputList and CLKDivList, then
            // writes the saved values into those controls. A footprint matching none of the
            // branches gets no clock restore, and xElement is not touched.
            var xElement = configXml.Element("ConfiguredClock");
            // HC32F002 uses a single Source attribute to drive two two-way muxes, plus
            // fixed-choice oscillator combos.
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                // The casts assume the mux at that name has exactly the expected subclass; a
                // different type throws InvalidCastException.
                GARLATIXMux2 CLKMUX_MCLK = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "SysCtrl.CR0[2:0]").First();
                GARLATIXMux2 CLKMUX_CLKSTB = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "SysCtrl.CR2[5]").First();
                HDSCCLKInput excksrc = CLKInputList.Where(ip => ip.Name == "EXCLK(1~16M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKOutput hclk = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
                HDSCCLKOutput pclk = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();
                HDSCCLKDiv clkDiv = CLKDivList.Where(div => div.Name == "DIV").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HclkPrs").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PclkPrs").First();

                // With "EXTCLK", CLKSTB takes button 1 and MCLK button 2. With "RCH", CLKSTB takes
                // button 2 and MCLK button 1. With any other value, both take button 2.
                if (xElement.Attribute("Source").Value == "EXTCLK") CLKMUX_CLKSTB.RadioButton1.IsChecked = true; else CLKMUX_CLKSTB.RadioButton2.IsChecked = true;
                // This is the second half of the Source decoding; it is independent of the line
                // above, so both lines always set one button each.
                if (xElement.Attribute("Source").Value == "RCH") CLKMUX_MCLK.RadioButton1.IsChecked = true; else CLKMUX_MCLK.RadioButton2.IsChecked = true;
                excksrc.TBox.Text = xElement.Attribute("EXCLK").Value;
                // Both oscillator combos are set by index: an exact match on the saved text picks
                // item 0, and anything else, including an empty string, picks item 1.
                if (xElement.Attribute("RCH").Value == "44p24MHz") rch.CBox.SelectedIndex = 0; else rch.CBox.SelectedIndex = 1;
                if (xElement.Attribute("RCL").Value == "32p8KHz") rcl.CBox.SelectedIndex = 0; else rcl.CBox.SelectedIndex = 1;
                // The saved token names the divider in text form and the combo shows it with a
                // symbol. For example, "DIV4" becomes "/4" and "PRS2" becomes "/2". Setting Text
                // on the combo is what selects the entry.
                clkDiv.CBox.Text = xElement.Attribute("DIV").Value.Replace("DIV", "/");
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32L18") || selectedFootPrint.Name.Contains("HC32L16"))
            {
                // The HC32L18 and HC32L16 branch uses a six-way system clock switch and a
                // three-way PLL reference select.
                GARLATIXMux6 CKSW = (GARLATIXMux6)MuxList.Where(mux => mux.Name == "CLKSW").First();
                GARLATIXMux3 MCLKSEL = (GARLATIXMux3)MuxList.Where(mux => mux.Name == "REFSEL").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKInput rc48 = CLKInputList.Where(ip => ip.Name == "RC48M(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv clkDiv = CLKDivList.Where(div => div.Name == "DIVN").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                // Saved names map to buttons in order: XTL 1, XTH 2, PLL 3, RCH 4, RC48M 5. Any
                // other value selects button 6.
                if (xElement.Attribute("CLKSW").Value == "XTL") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "PLL") CKSW.RadioButton3.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton4.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RC48M") CKSW.RadioButton5.IsChecked = true;
                else CKSW.RadioButton6.IsChecked = true;

                // REFSEL maps XTH to 1 and RCH to 2; anything else selects 3.
                if (xElement.Attribute("REFSEL").Value == "XTH") MCLKSEL.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("REFSEL").Value == "RCH") MCLKSEL.RadioButton2.IsChecked = true;
                else MCLKSEL.RadioButton3.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rc48.CBox.Text = xElement.Attribute("RC48M").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                // This DIVN token is shown with '*', so "DIV3" appears as "*3", while the two
                // prescalers keep the "PRS"-to-"/" form.
                clkDiv.CBox.Text = xElement.Attribute("DIVN").Value.Replace("DIV", "*");
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F17") || selectedFootPrint.Name.Contains("HC32F19") || selectedFootPrint.Name.Contains("HC32L17") || selectedFootPrint.Name.Contains("HC32L19") || selectedFootPrint.Name.Contains("HC32F072") || selectedFootPrint.Name.Contains("HC32L07") || selectedFootPrint.Name.Contains("HC32F030") || selectedFootPrint.Name.Contains("HC32L13"))
            {
                // The HC32F17/F19/L17/L19/F072/L07/F030/L13 branch is the same as the previous one
                // without RC48M: a five-way switch and a two-way reference.
                GARLATIXMux5 CKSW = (GARLATIXMux5)MuxList.Where(mux => mux.Name == "CLKSW").First();
                GARLATIXMux2 MCLKSEL = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "REFSEL").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv clkDiv = CLKDivList.Where(div => div.Name == "DIVN").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                // XTL, XTH, PLL and RCH select buttons 1 to 4; any other value selects button 5.
                if (xElement.Attribute("CLKSW").Value == "XTL") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "PLL") CKSW.RadioButton3.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton4.IsChecked = true;
                else CKSW.RadioButton5.IsChecked = true;

                // Only an exact "XTH" picks button 1 of the reference mux; every other value picks
                // button 2.
                if (xElement.Attribute("REFSEL").Value == "XTH") MCLKSEL.RadioButton1.IsChecked = true;
                else MCLKSEL.RadioButton2.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                clkDiv.CBox.Text = xElement.Attribute("DIVN").Value.Replace("DIV", "*");
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F003") || selectedFootPrint.Name.Contains("HC32F005"))
            {
                // HC32F003 and HC32F005 have no XTL input or PLL divider, only a three-way switch
                // and two prescalers.
                GARLATIXMux3 CKSW = (GARLATIXMux3)MuxList.Where(mux => mux.Name == "CLKSW").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                // XTH selects 1, RCH selects 2, and anything else selects 3.
                if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton2.IsChecked = true;
                else CKSW.RadioButton3.IsChecked = true;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32L110"))
            {
                // HC32L110 uses a four-way switch with all four oscillators but no PLL controls.
                GARLATIXMux4 CLKSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSW").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                // XTL, XTH and RCH select buttons 1 to 3; any other value selects 4.
                if (xElement.Attribute("CLKSW").Value == "XTL") CLKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CLKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CLKSW.RadioButton3.IsChecked = true;
                else CLKSW.RadioButton4.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F420"))
            {
                // HC32F420 reads a PLL with three dividers, an RCH post-divider and three bus
                // prescalers in addition to the source switch.
                GARLATIXMux4 CLKSRC = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSRC").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(8~32M)").First();
                GARLATIXMux2 PLLSRC = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
                HDSCCLKDiv upllN = CLKDivList.Where(div => div.Name == "DIVN").First();
                HDSCCLKDiv upllM = CLKDivList.Where(div => div.Name == "MULM").First();
                HDSCCLKDiv upllOd = CLKDivList.Where(div => div.Name == "OD").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
                HDSCCLKDiv rchDiv = CLKDivList.Where(div => div.Name == "DIV").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLKPRS").First();
                HDSCCLKDiv pclk0Div = CLKDivList.Where(div => div.Name == "PCLK0PRS").First();
                HDSCCLKDiv pclk1Div = CLKDivList.Where(div => div.Name == "PCLK1PRS").First();

                // XTH, PLL and RCH select buttons 1 to 3; any other value selects 4.
                if (xElement.Attribute("CLKSRC").Value == "XTH") CLKSRC.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSRC").Value == "PLL") CLKSRC.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSRC").Value == "RCH") CLKSRC.RadioButton3.IsChecked = true;
                else CLKSRC.RadioButton4.IsChecked = true;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                // The PLL source is XTH only on an exact match; otherwise the second input is
                // chosen.
                if (xElement.Attribute("PLLSRC").Value == "XTH") PLLSRC.RadioButton1.IsChecked = true;
                else PLLSRC.RadioButton2.IsChecked = true;
                // The two dividers use the "PRS" token and the multiplier uses "MUL". For example,
                // DIVN "PRS2" shows "/2" and MULM "MUL8" shows "*8".
                upllN.CBox.Text = xElement.Attribute("DIVN").Value.Replace("PRS", "/");
                // A MULM value without "MUL" is passed through unchanged as the combo text.
                upllM.CBox.Text = xElement.Attribute("MULM").Value.Replace("MUL", "*");
                upllOd.CBox.Text = xElement.Attribute("OD").Value.Replace("PRS", "/");
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rchDiv.CBox.Text = xElement.Attribute("DIV").Value.Replace("PRS", "/");
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclk0Div.CBox.Text = xElement.Attribute("PCLK0Prs").Value.Replace("PRS", "/");
                pclk1Div.CBox.Text = xElement.Attribute("PCLK1Prs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F052"))
            {
                // HC32F052 reuses the F420 attribute names for a PLL whose controls are named
                // differently, so the mapping is by position rather than by name.
                GARLATIXMux5 CLKSRC = (GARLATIXMux5)MuxList.Where(mux => mux.Name == "CLKSRC").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(8~24M)").First();
                GARLATIXMux2 PLLSRC = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
                HDSCCLKDiv pllR = CLKDivList.Where(div => div.Name == "DIVR").First();
                HDSCCLKDiv pllN = CLKDivList.Where(div => div.Name == "DIVN").First();
                HDSCCLKDiv pllM = CLKDivList.Where(div => div.Name == "POSTDIV").First();
                HDSCCLKDiv pllOd = CLKDivList.Where(div => div.Name == "DIV").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclk0Div = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                // Saved CLKSRC values XTL, XTH, PLL and RCH select buttons 1 to 4; any other value
                // selects 5.
                if (xElement.Attribute("CLKSRC").Value == "XTL") CLKSRC.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSRC").Value == "XTH") CLKSRC.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSRC").Value == "PLL") CLKSRC.RadioButton3.IsChecked = true;
                else if (xElement.Attribute("CLKSRC").Value == "RCH") CLKSRC.RadioButton4.IsChecked = true;
                else CLKSRC.RadioButton5.IsChecked = true;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                if (xElement.Attribute("PLLSRC").Value == "XTH") PLLSRC.RadioButton1.IsChecked = true;
                else PLLSRC.RadioButton2.IsChecked = true;
                // The attributes land on controls as follows: DIVN on DIVR, MULM on DIVN, OD on
                // POSTDIV, and DIV on DIV.
                pllR.CBox.Text = xElement.Attribute("DIVN").Value.Replace("PRS", "/");
                pllN.CBox.Text = xElement.Attribute("MULM").Value.Replace("MUL", "*");
                pllM.CBox.Text = xElement.Attribute("OD").Value.Replace("PRS", "/");
                pllOd.CBox.Text = xElement.Attribute("DIV").Value.Replace("PRS", "/");
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclk0Div.CBox.Text = xElement.Attribute("PCLK0Prs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F115") || selectedFootPrint.Name.Contains("HC32F155"))
            {
                // HC32F115 and HC32F155 look their controls up under XTAL32, XTAL, HRC and LRC
                // names but read the same CLKSW, XTL, XTH, RCH and RCL attributes as the other
                // small parts.
                GARLATIXMux4 CKSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CKSW").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTAL32(K)").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTAL(4~20M)").First();
                HDSCCLKInput hrc = CLKInputList.Where(ip => ip.Name == "HRC(M)").First();
                HDSCCLKInput lrc = CLKInputList.Where(ip => ip.Name == "LRC(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "SCKDIV").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PERICKSEL").First();

                if (xElement.Attribute("CLKSW").Value == "XTL") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton3.IsChecked = true;
                else CKSW.RadioButton4.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                // The HRC combo is filled from the RCH attribute.
                hrc.CBox.Text = xElement.Attribute("RCH").Value;
                // Unlike the other branches, the low-speed oscillator is restored into a text box
                // rather than a combo box.
                lrc.TBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32L12") || selectedFootPrint.Name.Contains("HC32L031"))
            {
                // HC32L12 and HC32L031 share one branch; the oscillator control names are chosen
                // per part below.
                GARLATIXMux4 CKSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSW").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
                // The high-speed crystal control is "XTH(8~32M)" for HC32L12 and "XTH(4~24M)"
                // otherwise; the RCH attribute likewise goes to "RCH(M)" or "RC48M(M)".
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == (selectedFootPrint.Name.Contains("HC32L12") ? "XTH(8~32M)" : "XTH(4~24M)")).First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == (selectedFootPrint.Name.Contains("HC32L12") ? "RCH(M)" : "RC48M(M)")).First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
                HDSCCLKDiv pclkDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();

                if (xElement.Attribute("CLKSW").Value == "XTL") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton3.IsChecked = true;
                else CKSW.RadioButton4.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
                pclkDiv.CBox.Text = xElement.Attribute("PCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32L021"))
            {
                // HC32L021 has a single prescaler, HCLK; no PCLK value is read for it.
                GARLATIXMux4 CKSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSW").First();
                HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
                HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~24M)").First();
                HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RC48M(M)").First();
                HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();

                if (xElement.Attribute("CLKSW").Value == "XTL") CKSW.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "XTH") CKSW.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CLKSW").Value == "RCH") CKSW.RadioButton3.IsChecked = true;
                else CKSW.RadioButton4.IsChecked = true;
                xtl.TBox.Text = xElement.Attribute("XTL").Value;
                xth.TBox.Text = xElement.Attribute("XTH").Value;
                rch.CBox.Text = xElement.Attribute("RCH").Value;
                rcl.CBox.Text = xElement.Attribute("RCL").Value;
                hclkDiv.CBox.Text = xElement.Attribute("HCLKPrs").Value.Replace("PRS", "/");
            }
            else if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // The large-part branch handles two PLLs whose control names differ by family
                // group, always read from the same saved UPLL* and MPLL* attribute names.
                GARLATIXMux2 pllSrc = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
                GARLATIXMux6 ckSw = (GARLATIXMux6)MuxList.Where(mux => mux.Name == "CKSW").First();
                HDSCCLKInput xtal = CLKInputList.Where(ip => ip.Name == "XTAL(4~25M)").First();
                HDSCCLKInput hrc = CLKInputList.Where(ip => ip.Name == "HRC(M)").First();
                // Each PLL divider starts as a standalone HDSCCLKDiv so the variable is assigned
                // on every path. For families in neither naming group it remains that unlinked
                // object. The F460/A460/F45/D391 group uses UPLL* names and the
                // F4A0/A4A0/F4A2/F467/4A8 group uses PLLA* names.
                HDSCCLKDiv upllR = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    upllR = CLKDivList.Where(div => div.Name == "UPLLM").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    upllR = CLKDivList.Where(div => div.Name == "PLLAM").First();
                // The same two-group choice is made for the N multiplier, UPLLN or PLLAN.
                HDSCCLKDiv upllN = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    upllN = CLKDivList.Where(div => div.Name == "UPLLN").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    upllN = CLKDivList.Where(div => div.Name == "PLLAN").First();
                HDSCCLKDiv upllRs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    upllRs = CLKDivList.Where(div => div.Name == "UPLLRS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    upllRs = CLKDivList.Where(div => div.Name == "PLLARS").First();
                HDSCCLKDiv upllQs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    upllQs = CLKDivList.Where(div => div.Name == "UPLLQS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    upllQs = CLKDivList.Where(div => div.Name == "PLLAQS").First();
                HDSCCLKDiv upllPs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    upllPs = CLKDivList.Where(div => div.Name == "UPLLPS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    upllPs = CLKDivList.Where(div => div.Name == "PLLAPS").First();
                // The main PLL control names use MPLL* for the F460 group and PLLH* for every
                // other family in this branch. The two lists together cover every family in the
                // branch gate, so these lookups always come from CLKDivList.
                HDSCCLKDiv mpllR = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    mpllR = CLKDivList.Where(div => div.Name == "MPLLM").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mpllR = CLKDivList.Where(div => div.Name == "PLLHM").First();
                HDSCCLKDiv mpllN = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    mpllN = CLKDivList.Where(div => div.Name == "MPLLN").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mpllN = CLKDivList.Where(div => div.Name == "PLLHN").First();
                HDSCCLKDiv mpllRs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    mpllRs = CLKDivList.Where(div => div.Name == "MPLLRS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mpllRs = CLKDivList.Where(div => div.Name == "PLLHRS").First();
                HDSCCLKDiv mpllQs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    mpllQs = CLKDivList.Where(div => div.Name == "MPLLQS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mpllQs = CLKDivList.Where(div => div.Name == "PLLHQS").First();
                HDSCCLKDiv mpllPs = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                    mpllPs = CLKDivList.Where(div => div.Name == "MPLLPS").First();
                else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mpllPs = CLKDivList.Where(div => div.Name == "PLLHPS").First();
                // These seven bus and peripheral dividers are looked up unconditionally, so every
                // family in this branch must provide them in CLKDivList.
                HDSCCLKDiv hclkDiv = CLKDivList.Where(div => div.Name == "HCLKS").First();
                // EXCKS is fetched only for the families in the test below, which leaves out
                // HC32M441 and HC32F334; the write further down uses the same list.
                HDSCCLKDiv excksDiv = new HDSCCLKDiv();
                HDSCCLKDiv pclk0Div = CLKDivList.Where(div => div.Name == "PCLK0S").First();
                HDSCCLKDiv pclk1Div = CLKDivList.Where(div => div.Name == "PCLK1S").First();
                HDSCCLKDiv pclk3Div = CLKDivList.Where(div => div.Name == "PCLK3S").First();
                HDSCCLKDiv tpiuckDiv = CLKDivList.Where(div => div.Name == "TPIUCKS").First();
                HDSCCLKDiv pclk2Div = CLKDivList.Where(div => div.Name == "PCLK2S").First();
                HDSCCLKDiv pclk4Div = CLKDivList.Where(div => div.Name == "PCLK4S").First();
                HDSCCLKDiv perickDiv = CLKDivList.Where(div => div.Name == "PERICKS").First();
                // USB and I2S dividers stay unlinked placeholders unless one of the two following
                // tests fetches them.
                HDSCCLKDiv usbckDiv = new HDSCCLKDiv();
                HDSCCLKDiv i2snckDiv = new HDSCCLKDiv();
                // Same family list as the EXCKS write below, so the divider that is written is
                // always the one fetched.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    excksDiv = CLKDivList.Where(div => div.Name == "EXCKS").First();
                }
                // The 472 parts get a USB clock divider but no I2S divider.
                if (selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472"))
                {
                    usbckDiv = CLKDivList.Where(div => div.Name == "USBCKS").First();
                }
                // These families get both USB and I2S dividers, and the same list guards the
                // writes further down.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    usbckDiv = CLKDivList.Where(div => div.Name == "USBCKS").First();
                    i2snckDiv = CLKDivList.Where(div => div.Name == "I2SnCKS").First();
                }
                // One variable holds the CAN clock divider: CANnCKS for the classic CAN families
                // and MCANnCKS for F448, A448 and F334. Both are later filled from the saved
                // CANnCKS attribute.
                HDSCCLKDiv cannckDiv = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    cannckDiv = CLKDivList.Where(div => div.Name == "CANnCKS").First();
                else if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    cannckDiv = CLKDivList.Where(div => div.Name == "MCANnCKS").First();

                // The 4A8 parts have both kinds of CAN clock, so MCANnCKS gets its own variable
                // and attribute.
                HDSCCLKDiv mcannckDiv = new HDSCCLKDiv();
                if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mcannckDiv = CLKDivList.Where(div => div.Name == "MCANnCKS").First();

                // Crystal frequency and HRC choice are written as text; the PLL source is XTAL
                // only on an exact match.
                xtal.TBox.Text = xElement.Attribute("XTAL").Value;
                hrc.CBox.Text = xElement.Attribute("HRC").Value;
                // Any value other than "XTAL" selects the second PLL source input.
                if (xElement.Attribute("PLLSRC").Value == "XTAL") pllSrc.RadioButton1.IsChecked = true; else pllSrc.RadioButton2.IsChecked = true;
                // The first PLL is written only for the union of the two naming groups above, so
                // only dividers found in CLKDivList are written to.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    // Saved PLL values are bare numbers, and the symbol is prepended here. For
                    // example, UPLLM "2" becomes "/2" and UPLLN "50" becomes "*50".
                    upllR.CBox.Text = "/" + xElement.Attribute("UPLLM").Value;
                    upllN.CBox.Text = "*" + xElement.Attribute("UPLLN").Value;
                    upllRs.CBox.Text = "/" + xElement.Attribute("UPLLRS").Value;
                    upllQs.CBox.Text = "/" + xElement.Attribute("UPLLQS").Value;
                    upllPs.CBox.Text = "/" + xElement.Attribute("UPLLPS").Value;
                }
                // The main PLL is written for every family in this branch, always from the MPLL*
                // attribute names.
                mpllR.CBox.Text = "/" + xElement.Attribute("MPLLM").Value;
                mpllN.CBox.Text = "*" + xElement.Attribute("MPLLN").Value;
                mpllRs.CBox.Text = "/" + xElement.Attribute("MPLLRS").Value;
                mpllQs.CBox.Text = "/" + xElement.Attribute("MPLLQS").Value;
                mpllPs.CBox.Text = "/" + xElement.Attribute("MPLLPS").Value;
                // PLL, XTAL, XTAL32, HRC and MRC select buttons 1 to 5; any other saved value
                // selects button 6.
                if (xElement.Attribute("CKSW").Value == "PLL") ckSw.RadioButton1.IsChecked = true;
                else if (xElement.Attribute("CKSW").Value == "XTAL") ckSw.RadioButton2.IsChecked = true;
                else if (xElement.Attribute("CKSW").Value == "XTAL32") ckSw.RadioButton3.IsChecked = true;
                else if (xElement.Attribute("CKSW").Value == "HRC") ckSw.RadioButton4.IsChecked = true;
                else if (xElement.Attribute("CKSW").Value == "MRC") ckSw.RadioButton5.IsChecked = true;
                else ckSw.RadioButton6.IsChecked = true;
                // Bus dividers are saved as "DIVn" and shown as "/n". For example, "DIV8" becomes
                // "/8".
                hclkDiv.CBox.Text = xElement.Attribute("HCLKS").Value.Replace("DIV", "/");
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    excksDiv.CBox.Text = xElement.Attribute("EXCKS").Value.Replace("DIV", "/");
                pclk0Div.CBox.Text = xElement.Attribute("PCLK0S").Value.Replace("DIV", "/");
                pclk1Div.CBox.Text = xElement.Attribute("PCLK1S").Value.Replace("DIV", "/");
                pclk3Div.CBox.Text = xElement.Attribute("PCLK3S").Value.Replace("DIV", "/");
                tpiuckDiv.CBox.Text = xElement.Attribute("TPIUCKS").Value.Replace("DIV", "/");
                pclk2Div.CBox.Text = xElement.Attribute("PCLK2S").Value.Replace("DIV", "/");
                pclk4Div.CBox.Text = xElement.Attribute("PCLK4S").Value.Replace("DIV", "/");
                // The peripheral clock source is saved in a family-neutral form and rewritten into
                // the combo entry name used by the current family.
                var value = xElement.Attribute("PERICKS").Value;
                // "PCLK" is shown as the combined label "PCLK2|4".
                if (value == "PCLK") perickDiv.CBox.Text = "PCLK2|4";
                else if (value.Contains("PLLX"))
                {
                    // Values containing "PLLX" refer to the first PLL. For the F460 group, the 'X'
                    // at index 3 is removed and "U" prefixed: "PLLXQ" becomes "UPLLQ". For the
                    // F4A0 group, 'X' becomes 'A': "PLLAQ". Other families in this branch leave
                    // the text unchanged.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391")) perickDiv.CBox.Text = value.Remove(3, 1).Insert(0, "U");
                    else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8")) perickDiv.CBox.Text = value.Replace('X', 'A');
                }
                else
                {
                    // All other values refer to the main PLL. For the F460 group, "M" is prefixed:
                    // "PLLQ" becomes "MPLLQ". For the rest, "H" is inserted at index 3: "PLLHQ". A
                    // value shorter than three characters makes Insert throw
                    // ArgumentOutOfRangeException.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391")) perickDiv.CBox.Text = value.Insert(0, "M");
                    else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8")) perickDiv.CBox.Text = value.Insert(3, "H");
                }
                // The 472 parts restore the USB divider alone.
                if (selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472"))
                {
                    usbckDiv.CBox.Text = xElement.Attribute("USBCKS").Value.Replace("DIV", "/");
                }
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    usbckDiv.CBox.Text = xElement.Attribute("USBCKS").Value.Replace("DIV", "/");
                    i2snckDiv.CBox.Text = xElement.Attribute("I2SnCKS").Value.Replace("DIV", "/");
                }
                // This list covers exactly the families that fetched a CAN clock divider above,
                // including the MCANnCKS-named control on F448, A448 and F334.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    cannckDiv.CBox.Text = xElement.Attribute("CANnCKS").Value.Replace("DIV", "/");
                // Only the 4A8 parts read the separate MCANnCKS attribute.
                if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mcannckDiv.CBox.Text = xElement.Attribute("MCANnCKS").Value.Replace("DIV", "/");
            }
            }
            #endregion

            #region DMA
            // DMA uses the interrupt section's family list, including the 4A8 parts, and updates
            // existing DMAConfig objects in place.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // Each child of the DMA element is one channel, and its element name, not an
                // attribute, identifies the channel.
                var configedDMAs = configXml.Element("DMA").Nodes();
                foreach (XElement dma in configedDMAs)
                {
                    // The channel is matched by comparing Ch with the element's tag name, so an
                    // element named after a channel absent from dmaCongfigOb makes First() throw.
                    DMAConfig config = dmaCongfigOb.Where(dmac => dmac.Ch == dma.Name).First();
                    // Every String and Boolean property of DMAConfig needs an attribute of the
                    // same name, along with each property whose name contains "Items".
                    foreach (PropertyInfo propertyInfo in typeof(DMAConfig).GetProperties())
                    {
                        // Item lists are dot-split as elsewhere, and the type tests below then
                        // pass over them. Any property whose name contains "Itmes" is skipped with
                        // continue, so it is never read from the file.
                        if (propertyInfo.Name.Contains("Items"))
                        {
                            propertyInfo.SetValue(config, dma.Attribute(propertyInfo.Name).Value.Split('.').ToList());
                        }
                        else if (propertyInfo.Name.Contains("Itmes")) continue;
                        // Booleans must read "True" or "False"; strings are copied unchanged.
                        if (propertyInfo.PropertyType.Name == "String")
                            propertyInfo.SetValue(config, dma.Attribute(propertyInfo.Name).Value);
                        else if (propertyInfo.PropertyType.Name == "Boolean")
                            propertyInfo.SetValue(config, Convert.ToBoolean(dma.Attribute(propertyInfo.Name).Value));
                    }
                }
            }
            #endregion

            #region ProjectSetting
            // ProjectSettings is read for every part family and must be present with all four
            // attributes, or the import throws after everything above has already been applied.
            var projectSettingXml = configXml.Element("ProjectSettings");
            // The four attributes go straight into their text boxes; no path check or conversion
            // is made here.
            TBox_ProjectName.Text = projectSettingXml.Attribute("ProName").Value;
            // The IDE is restored through the combo's Text property, not by index.
            CBox_ProjectIDE.Text = projectSettingXml.Attribute("IDE").Value;
            TBox_ProjectLocation.Text = projectSettingXml.Attribute("ProLocation").Value;
            TBox_DDLLocation.Text = projectSettingXml.Attribute("DDLLocation").Value;
            #endregion
        }
    }
}
