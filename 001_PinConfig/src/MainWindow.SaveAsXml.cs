/*
 * Serializes the window's current configuration into an XML file at the given path. SaveAsXml
 * builds one UserConfig root and appends children in a fixed order: part number and scheme flags,
 * highlighted pins, GPIO and EIRQ tables, ADC channel tables, Timer4 parameters, CAN and MCAN
 * filters, DVP crops, one element per listed IP, the clock tree, interrupt and DMA tables, and
 * last the project settings. Which sections and attributes appear is decided by substring tests on
 * selectedFootPrint.Name, so footprints produce differently shaped files. The method reads shared
 * window fields and live WPF controls, so it must run on the UI thread after those collections are
 * filled.
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Excel = NPOI.SS.UserModel.WorkbookFactory;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        //XML配置文件保存
        private void SaveAsXml(string path)
        {
            // totalPins is declared outside the inner block but set and used only inside it. The
            // inner block keeps the many same-named locals (configGPIOs, chItem, sb, clock) in
            // separate scopes, so each section can be read or moved on its own. Nothing is written
            // to disk until xml.Save runs at the end. An exception anywhere before that point,
            // such as a null attribute value or a missing label box, leaves any existing file at
            // path untouched.
            int totalPins;
            {
                // The pin count comes from the footprint model, while the buttons come from
                // pinList. The loop below therefore needs pinList to hold at least as many buttons
                // as PinList has pins, in the same index order.
                totalPins = selectedFootPrint.PinList.Count;
                // The document stays in memory until the final Save. Sections are added to
                // userConfig as they are built, and userConfig is attached to xml just before
                // saving.
                var xml = new XDocument();
                // XDocument.Save(string) takes the output encoding from this declaration, so the
                // file is written as UTF-8. The empty standalone value is neither "yes" nor "no",
                // so no standalone attribute is written.
                xml.Declaration = new XDeclaration("1.0", "UTF-8", "");
                // Every later section becomes a direct child of this element, in the order the
                // code appends them. Any reader of this file that depends on element order relies
                // on that sequence.
                XElement userConfig = new XElement("UserConfig");
                // The part number is copied raw from the TBoxPn text box. Whatever the user typed,
                // including an empty string, is saved as element text.
                userConfig.Add(new XElement("SelectedPartNo", TBoxPn.Text));
                // A bool content value is written by XmlConvert as lowercase "true" or "false". A
                // non-string selectedScheme is converted the same way, or through ToString for
                // other types.
                userConfig.Add(new XElement("isScheme", isScheme));
                userConfig.Add(new XElement("selectedScheme", selectedScheme));
                // If no pin button is highlighted, this container is still written, just with no
                // Pin children.
                XElement configPins = new XElement("ConfiguredPins");
                for (int i = 0; i < totalPins; i++)
                {
                    // The button at index i must stand for the same pin as index i of
                    // selectedFootPrint.PinList, because totalPins comes from the footprint while
                    // the button comes from pinList.
                    System.Windows.Controls.Button btn = pinList[i];
                    // Brush has no value equality here, so this is a reference test. A pin counts
                    // as configured only if its Background was assigned the very object that
                    // Brushes.LightSeaGreen returns. A separately built brush of the same colour
                    // does not match, and such a pin is left out of the file.
                    if (btn.Background == System.Windows.Media.Brushes.LightSeaGreen)
                    {
                        XElement configPin = new XElement("Pin");
                        XAttribute pinName = new XAttribute("Name", btn.Name);
                        XAttribute pinSignal;
                        // Any side value other than valueFace.back takes the signal from the
                        // matching user label text box. The back side takes the button's own
                        // Content instead.
                        if (selectedFootPrint.Side != valueFace.back)
                        {
                            // The label box is found by name: a button named P12 needs a TextBox
                            // named LabelP12 in labelList. First throws InvalidOperationException
                            // when none matches and aborts the save. If several boxes match, the
                            // earliest one in labelList wins.
                            TextBox userLabelBox = labelList.Where(tb => tb.Name == "Label" + btn.Name).First();
                            pinSignal = new XAttribute("Signal", userLabelBox.Text);
                        }
                        else
                        {
                            // XAttribute converts the Content object to text. A string is written
                            // unchanged, and a null Content makes the constructor throw.
                            pinSignal = new XAttribute("Signal", btn.Content);
                        }
                        // Each configured pin becomes one element with exactly two attributes. A
                        // front-side pin named P12 whose label box reads LED becomes Pin with Name
                        // P12 and Signal LED.
                        configPin.Add(pinName, pinSignal);
                        configPins.Add(configPin);
                    }

                }
                // The Pin children are attached only after the loop, so this container always
                // appears, whether or not any pin was highlighted.
                userConfig.Add(configPins);

                #region GPIO保存
                // The GPIO and EIRQ tables are written for twelve footprint substrings. Inner
                // tests then trim or extend the attribute set per footprint, so two files from
                // this block can carry different attribute counts for the same kind of entry.
                if (selectedFootPrint.Name.Contains("HC32F460")
                    || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A460")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448")
                    || selectedFootPrint.Name.Contains("HC32F334")
                    || selectedFootPrint.Name.Contains("HC32F4A8")
                    || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    // Unlike ConfiguredPins, this table holds every entry in gpioCongfigOb, not
                    // only those whose pin button is highlighted.
                    XElement configGPIOs = new XElement("ConfiguredGPIOs");

                    // Each entry becomes one GPIOConfig element. Its attributes are built from the
                    // entry's properties in the fixed order of the Add call below.
                    foreach (var item in gpioCongfigOb)
                    {
                        XElement configGPIO = new XElement("GPIOConfig");
                        XAttribute gpioName = new XAttribute("Name", item.Name);
                        XAttribute gpioSignal = new XAttribute("Signal", item.Signal);
                        XAttribute gpioUserLabel = new XAttribute("UserLabel", item.UserLabel);
                        // Non-string property values are turned into text by XAttribute: bool and
                        // numeric types through XmlConvert, any other type through ToString. A
                        // null property value makes the constructor throw and stops the save.
                        XAttribute gpioDir = new XAttribute("Dir", item.Dir);
                        XAttribute gpioOutputMode = new XAttribute("OutputMode", item.OutputMode);
                        XAttribute gpioOutputLevel = new XAttribute("OutputLevel", item.OutputLevel);
                        XAttribute gpioPU = new XAttribute("PU", item.PU);
                        XAttribute gpioLatch = new XAttribute("Latch", item.Latch);
                        XAttribute gpioDrive = new XAttribute("Drive", item.Drive);
                        XAttribute gpioInvt = new XAttribute("Invt", item.Invt);
                        XAttribute gpioExtI = new XAttribute("ExtI", item.ExtI);
                        XAttribute gpioDDIS = new XAttribute("DDIS", item.DDIS);


                        // This call attaches twelve attributes that every footprint in the
                        // enclosing twelve-name test shares. Attribute order in the file follows
                        // the argument order.
                        configGPIO.Add(gpioName,
                                        gpioSignal,
                                        gpioUserLabel,
                                        gpioDir,
                                        gpioOutputMode,
                                        gpioOutputLevel,
                                        gpioPU,
                                        gpioLatch,
                                        gpioDrive,
                                        gpioInvt,
                                        gpioExtI,
                                        gpioDDIS
                                        );
                        // This test holds ten of the enclosing twelve names; it leaves out the two
                        // matching the first and seventh substrings of the outer list. Those ten
                        // footprints get a thirteenth attribute, InputMode. The four names in the
                        // nested test get two more, for fifteen. The two footprints left out keep
                        // only the base twelve.
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32F448") ||
                            selectedFootPrint.Name.Contains("HC32M441") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32A448") ||
                            selectedFootPrint.Name.Contains("HC32F334") ||
                            selectedFootPrint.Name.Contains("HC32F4A8") ||
                            selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            // InputMode is added only after the shared twelve attributes, so it is
                            // always written after DDIS.
                            XAttribute gpioInputMode = new XAttribute("InputMode", item.InputMode);
                            configGPIO.Add(
                                gpioInputMode);
                            // These four substrings are a subset of the ten above, so this block
                            // is reached only after InputMode has been added.
                            if (selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") ||
                                selectedFootPrint.Name.Contains("HC32A448") ||
                                selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                XAttribute gpioPD = new XAttribute("PD", item.PD);
                                XAttribute gpioPinAe = new XAttribute("PinAe", item.PinAe);
                                configGPIO.Add(gpioPD, gpioPinAe);
                            }
                        }

                        // The finished GPIOConfig is appended to the table in gpioCongfigOb
                        // enumeration order.
                        configGPIOs.Add(configGPIO);
                    }


                    userConfig.Add(configGPIOs);

                    // EIRQ entries are written for the same twelve footprints as the GPIO table,
                    // one EIRQConfig element per entry in eirqCongfigOb.
                    XElement configEIRQs = new XElement("ConfiguredEIRQs");
                    foreach (var item in eirqCongfigOb)
                    {
                        XElement configEIRQ = new XElement("EIRQConfig");
                        // These four attributes are created for every entry but attached only
                        // inside one of the two footprint branches below. Which branch runs
                        // decides the final attribute set.
                        XAttribute eirqCH = new XAttribute("CH", item.CH);
                        XAttribute eirqFilter = new XAttribute("Filter", item.Filter);
                        XAttribute eirqFilClk = new XAttribute("FilClk", item.FilClk);
                        XAttribute eirqTrigger = new XAttribute("Trigger", item.Trigger);

                        // This is the same ten-name list as the InputMode test. These footprints
                        // write six attributes, the shared four followed by FilterB and FilBClk,
                        // in that order.
                        if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                            selectedFootPrint.Name.Contains("HC32F448") ||
                            selectedFootPrint.Name.Contains("HC32M441") ||
                            selectedFootPrint.Name.Contains("HC32F4A2") ||
                            selectedFootPrint.Name.Contains("HC32F467") ||
                            selectedFootPrint.Name.Contains("HC32A4A0") ||
                            selectedFootPrint.Name.Contains("HC32A448") ||
                            selectedFootPrint.Name.Contains("HC32F334") ||
                            selectedFootPrint.Name.Contains("HC32F4A8") ||
                            selectedFootPrint.Name.Contains("HC32A4A8"))
                        {
                            XAttribute eirqFilterB = new XAttribute("FilterB", item.FilterB);
                            XAttribute eirqFilBClk = new XAttribute("FilBClk", item.FilBClk);
                            configEIRQ.Add(eirqCH, eirqFilter, eirqFilClk, eirqTrigger, eirqFilterB, eirqFilBClk);
                            // Only the last two names of the ten add a seventh attribute,
                            // FilWidth, which is written after FilBClk.
                            if (selectedFootPrint.Name.Contains("HC32F4A8") ||
                                selectedFootPrint.Name.Contains("HC32A4A8"))
                            {
                                XAttribute eirqFilWidth = new XAttribute("FilWidth", item.FilWidth);
                                configEIRQ.Add(eirqFilWidth);
                            }
                        }
                        // This covers the two names missing from the ten-name list above. Together
                        // the two conditions span all twelve names of the enclosing test, so each
                        // footprint that reaches here gets exactly one attribute set: four, six or
                        // seven.
                        if (selectedFootPrint.Name.Contains("HC32F460") ||
                            selectedFootPrint.Name.Contains("HC32A460"))
                            configEIRQ.Add(eirqCH, eirqFilter, eirqFilClk, eirqTrigger);
                        // The EIRQConfig element is appended even if neither branch attached
                        // anything to it.
                        configEIRQs.Add(configEIRQ);
                    }
                    // The EIRQ table is attached right after the GPIO table, so in these files
                    // ConfiguredEIRQs always follows ConfiguredGPIOs.
                    userConfig.Add(configEIRQs);

                }
                #endregion
                // This single-substring footprint gets its own reduced GPIO table of seven
                // attributes per entry, with no user label, latch or input-mode fields. A single
                // work-mode element follows it. The same substring check selects the TCLK table
                // and the first clock branch further down.
                if (selectedFootPrint.Name.Contains("HC32F002"))
                {
                    XElement configGPIOs = new XElement("ConfiguredGPIOs");
                    foreach (var item in gpioCongfigOb)
                    {
                        XElement configGPIO = new XElement("GPIOConfig");
                        XAttribute gpioName = new XAttribute("Name", item.Name);
                        XAttribute gpioSignal = new XAttribute("Signal", item.Signal);
                        XAttribute gpioDir = new XAttribute("Dir", item.Dir);
                        XAttribute gpioOutputMode = new XAttribute("OutputMode", item.OutputMode);
                        XAttribute gpioOutputLevel = new XAttribute("OutputLevel", item.OutputLevel);
                        XAttribute gpioPU = new XAttribute("PU", item.PU);

                        XAttribute gpioExtI = new XAttribute("ExtI", item.ExtI);

                        // Attribute order in each reduced GPIOConfig element follows this argument
                        // list: Name, Signal, Dir, OutputMode, OutputLevel, PU, ExtI.
                        configGPIO.Add(gpioName,
                                        gpioSignal,
                                        gpioDir,
                                        gpioOutputMode,
                                        gpioOutputLevel,
                                        gpioPU,
                                        gpioExtI);


                        configGPIOs.Add(configGPIO);
                    }


                    // The reduced table is attached before the work-mode element, so the two
                    // always appear in that order.
                    userConfig.Add(configGPIOs);
                    {
                        // The element takes its name from atim3WorkModeParameter.Name, so that
                        // name must be a valid XML name or XElement throws. The value is written
                        // as the single Value attribute.
                        XElement Config_Timer63_WorkModeList = new XElement(atim3WorkModeParameter.Name);
                        var m_val = new XAttribute("Value", atim3WorkModeParameter.Value);
                        Config_Timer63_WorkModeList.Add(m_val);
                        userConfig.Add(Config_Timer63_WorkModeList);
                    }
                }
                // The ADC tables are written for ten names, the GPIO list without its last two
                // entries. ADC1 and ADC2 are written for all ten; ADC3 only for the eight-name
                // subset tested further down.
                if (selectedFootPrint.Name.Contains("HC32F460")
                    || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A460")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448")
                    || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // One ADC1ChConfig element is written per entry in adc1ChCongfigOb.
                    XElement configADCCh1s = new XElement("ConfiguredADC1Chs");
                    foreach (var item in adc1ChCongfigOb)
                    {

                        XElement configADCCh1 = new XElement("ADC1ChConfig");
                        // Every public property of ADCCH becomes one attribute, named after the
                        // property. The runtime does not promise that GetProperties returns
                        // properties in declaration order, so attribute order may not follow the
                        // class layout. Only PinNameItems is rewritten from window-level data. Any
                        // other property whose value is null makes XAttribute throw.
                        foreach (var pi in typeof(ADCCH).GetProperties())
                        {

                            // PinNameItems is not read from the channel. It is rebuilt from the
                            // window-wide adc1PinNameItems list, so every ordinary channel gets
                            // the same pin list. The three footprint groups below are disjoint and
                            // together cover the enclosing ten names, so this attribute is added
                            // exactly once.
                            if (pi.Name == "PinNameItems")
                            {
                                // For the first footprint pair, channel CH16 gets the fixed list
                                // DA1.DA2.VREF in place of the pin names.
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                {
                                    if (item.Ch == "CH16")
                                    {
                                        configADCCh1.Add(new XAttribute(pi.Name, "DA1.DA2.VREF"));
                                    }
                                    else
                                    {
                                        // The pin names are joined with a leading dot on each
                                        // item. For items PA0 and PA1, chItem becomes ".PA0.PA1",
                                        // and Substring(1) drops the first dot to give "PA0.PA1".
                                        // An empty list skips the strip and writes an empty
                                        // attribute.
                                        string chItem = "";
                                        foreach (var it in adc1PinNameItems)
                                            chItem += "." + it;
                                        if (chItem != "")
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                                // For this four-name group, the special channel is CH15 rather
                                // than CH16.
                                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                                    selectedFootPrint.Name.Contains("HC32F467"))
                                {
                                    // Here the joined string is built before the channel test
                                    // because the CH15 branch also uses it.
                                    string chItem = "";
                                    foreach (var it in adc1PinNameItems)
                                        chItem += "." + it;
                                    if (item.Ch == "CH15")
                                    {
                                        // chItem still starts with a dot here, which separates the
                                        // fixed prefix from the pin names. Items PA0 and PA1 give
                                        // "IREF.VBAT_DIV2.PA0.PA1", and an empty list gives just
                                        // "IREF.VBAT_DIV2".
                                        configADCCh1.Add(new XAttribute(pi.Name, "IREF.VBAT_DIV2" + chItem));
                                    }
                                    else
                                    {
                                        if (chItem != "")
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                                // This four-name group also treats CH15 as special, but its prefix
                                // is only IREF.
                                if (selectedFootPrint.Name.Contains("HC32F448") ||
                                    selectedFootPrint.Name.Contains("HC32M441") ||
                                    selectedFootPrint.Name.Contains("HC32A448") ||
                                    selectedFootPrint.Name.Contains("HC32F334"))
                                {
                                    string chItem = "";
                                    foreach (var it in adc1PinNameItems)
                                        chItem += "." + it;
                                    if (item.Ch == "CH15")
                                    {
                                        // With items PA0 and PA1 this gives "IREF.PA0.PA1"; with
                                        // no items it gives "IREF".
                                        configADCCh1.Add(new XAttribute(pi.Name, "IREF" + chItem));
                                    }
                                    else
                                    {
                                        if (chItem != "")
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh1.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                            }
                            else
                                configADCCh1.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                        }

                        // The channel element is added after all its property attributes, in
                        // adc1ChCongfigOb order.
                        configADCCh1s.Add(configADCCh1);
                    }
                    // ConfiguredADC1Chs is attached even when adc1ChCongfigOb is empty.
                    userConfig.Add(configADCCh1s);

                    // ADC2 repeats the ADC1 pattern over adc2ChCongfigOb and adc2PinNameItems.
                    // Only the special channel per group changes: CH8 for the first pair, CH15 for
                    // the four-name group, CH7 for a three-name group, and CH15 for the one name
                    // that has its own branch.
                    XElement configADCCh2s = new XElement("ConfiguredADC2Chs");
                    foreach (var item in adc2ChCongfigOb)
                    {

                        XElement configADCCh2 = new XElement("ADC2ChConfig");
                        foreach (var pi in typeof(ADCCH).GetProperties())
                        {

                            if (pi.Name == "PinNameItems")
                            {
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                                {
                                    // CH8 here plays the role CH16 plays in ADC1 and gets the same
                                    // fixed DA1.DA2.VREF list.
                                    if (item.Ch == "CH8")
                                    {
                                        configADCCh2.Add(new XAttribute(pi.Name, "DA1.DA2.VREF"));
                                    }
                                    else
                                    {
                                        string chItem = "";
                                        foreach (var it in adc2PinNameItems)
                                            chItem += "." + it;
                                        if (chItem != "")
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                                // Same rule as in ADC1 for this group: CH15 gets the
                                // IREF.VBAT_DIV2 prefix ahead of the dot-joined pin names.
                                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                                    selectedFootPrint.Name.Contains("HC32F467"))
                                {
                                    string chItem = "";
                                    foreach (var it in adc2PinNameItems)
                                        chItem += "." + it;
                                    if (item.Ch == "CH15")
                                    {
                                        configADCCh2.Add(new XAttribute(pi.Name, "IREF.VBAT_DIV2" + chItem));
                                    }
                                    else
                                    {
                                        if (chItem != "")
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                                // This group lists three of the four names that share a branch in
                                // ADC1. The fourth gets the separate branch below because its
                                // special channel differs.
                                if (selectedFootPrint.Name.Contains("HC32F448") ||
                                    selectedFootPrint.Name.Contains("HC32M441")||
                                    selectedFootPrint.Name.Contains("HC32A448"))
                                {
                                    string chItem = "";
                                    foreach (var it in adc2PinNameItems)
                                        chItem += "." + it;
                                    // For these three footprints the special ADC2 channel is CH7.
                                    // Items PB0 and PB1 give "IREF.PB0.PB1".
                                    if (item.Ch == "CH7")
                                    {
                                        configADCCh2.Add(new XAttribute(pi.Name, "IREF" + chItem));
                                    }
                                    else
                                    {
                                        if (chItem != "")
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }
                                // The footprint split off from the group above uses CH15 as the
                                // special ADC2 channel, with the same IREF prefix.
                                if (selectedFootPrint.Name.Contains("HC32F334"))
                                {
                                    string chItem = "";
                                    foreach (var it in adc2PinNameItems)
                                        chItem += "." + it;
                                    if (item.Ch == "CH15")
                                    {
                                        configADCCh2.Add(new XAttribute(pi.Name, "IREF" + chItem));
                                    }
                                    else
                                    {
                                        if (chItem != "")
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                        else
                                            configADCCh2.Add(new XAttribute(pi.Name, chItem));
                                    }
                                }

                            }

                            else
                                configADCCh2.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                        }


                        // Each ADC2 channel element is added in adc2ChCongfigOb order.
                        configADCCh2s.Add(configADCCh2);
                    }
                    userConfig.Add(configADCCh2s);
                    // ADC3 is written for eight of the ten ADC footprints; the first pair is left
                    // out. Those two footprints get no ConfiguredADC3Chs element at all.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                        selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32F4A2") ||
                        selectedFootPrint.Name.Contains("HC32F467") ||
                        selectedFootPrint.Name.Contains("HC32A4A0") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        // One ADC3ChConfig element is written per entry in adc3ChCongfigOb,
                        // following the same reflection pattern as ADC1 and ADC2.
                        XElement configADCCh3s = new XElement("ConfiguredADC3Chs");
                        foreach (var item in adc3ChCongfigOb)
                        {

                            XElement configADCCh3 = new XElement("ADC3ChConfig");
                            foreach (var pi in typeof(ADCCH).GetProperties())
                            {

                                if (pi.Name == "PinNameItems")
                                {
                                    // For this four-name group the special ADC3 channel is CH15,
                                    // with the same IREF.VBAT_DIV2 prefix used in ADC1 and ADC2.
                                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                        selectedFootPrint.Name.Contains("HC32A4A0") ||
                                        selectedFootPrint.Name.Contains("HC32F4A2") ||
                                        selectedFootPrint.Name.Contains("HC32F467"))
                                    {
                                        string chItem = "";
                                        foreach (var it in adc3PinNameItems)
                                            chItem += "." + it;
                                        if (item.Ch == "CH15")
                                        {
                                            configADCCh3.Add(new XAttribute(pi.Name, "IREF.VBAT_DIV2" + chItem));
                                        }
                                        else
                                        {
                                            if (chItem != "")
                                                configADCCh3.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                            else
                                                configADCCh3.Add(new XAttribute(pi.Name, chItem));
                                        }
                                    }
                                    // For this four-name group the special ADC3 channel is CH11,
                                    // with the IREF prefix. The two groups together cover all
                                    // eight names of the enclosing test.
                                    if (selectedFootPrint.Name.Contains("HC32F448") ||
                                        selectedFootPrint.Name.Contains("HC32M441") ||
                                        selectedFootPrint.Name.Contains("HC32A448") ||
                                        selectedFootPrint.Name.Contains("HC32F334"))
                                    {
                                        string chItem = "";
                                        foreach (var it in adc3PinNameItems)
                                            chItem += "." + it;
                                        if (item.Ch == "CH11")
                                        {
                                            configADCCh3.Add(new XAttribute(pi.Name, "IREF" + chItem));
                                        }
                                        else
                                        {
                                            if (chItem != "")
                                                configADCCh3.Add(new XAttribute(pi.Name, chItem.Substring(1)));
                                            else
                                                configADCCh3.Add(new XAttribute(pi.Name, chItem));
                                        }
                                    }
                                }
                                else
                                    configADCCh3.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                            }


                            // Each channel element is added in adc3ChCongfigOb order.
                            configADCCh3s.Add(configADCCh3);
                        }
                        userConfig.Add(configADCCh3s);
                    }
                }
                // The Timer4 section uses the same ten names as the ADC block. It is a three-level
                // tree: one Timer4ConfigParameters element per counter, and each counter holds
                // three list elements of its own sub-entries.
                if (selectedFootPrint.Name.Contains("HC32F460")
                    || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A460")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32A448")
                    || selectedFootPrint.Name.Contains("HC32F334"))
                {

                    #region M010_定时器4
                    // One child is written per entry in m010TIMER4ConfigParametersList, in list
                    // order.
                    XElement m010_TIMER4ConfigParametersList = new XElement("Timer4ConfigParametersList");
                    foreach (var item in m010TIMER4ConfigParametersList)
                    {
                        XElement M010_TIMER4ConfigParameters = new XElement("Timer4ConfigParameters");

                        // The counter's own settings are attributes. Its sub-entries follow as
                        // child lists in a fixed order: the OC list, then the PWM list, then the
                        // SC list.
                        M010_TIMER4ConfigParameters.Add(new XAttribute("CntName", item.CntName));
                        M010_TIMER4ConfigParameters.Add(new XAttribute("CntEn", item.CntEn));
                        M010_TIMER4ConfigParameters.Add(new XAttribute("CPSR", item.CPSR));

                        // This list element is always created and attached, so a counter with an
                        // empty OCConfigList still gets an empty Timer4OCParametersList.
                        XElement m010_Timer4OCParameters = new XElement("Timer4OCParametersList");
                        foreach (var itemOC in item.OCConfigList)
                        {
                            XElement M010_Timer4OCParameters = new XElement("Timer4OCParameters");
                            M010_Timer4OCParameters.Add(new XAttribute("OCName", itemOC.OCName));
                            M010_Timer4OCParameters.Add(new XAttribute("OCEn", itemOC.OCEn));
                            M010_Timer4OCParameters.Add(new XAttribute("OCCR", itemOC.OCCR));
                            M010_Timer4OCParameters.Add(new XAttribute("OCMR", itemOC.OCMR));
                            m010_Timer4OCParameters.Add(M010_Timer4OCParameters);
                        }
                        M010_TIMER4ConfigParameters.Add(m010_Timer4OCParameters);

                        // Same as the OC list: the element appears even when PWMConfigList is
                        // empty. Each PWM entry carries five attributes.
                        XElement m010_Timer4PWMParameters = new XElement("Timer4PWMParametersList");
                        foreach (var itemPWM in item.PWMConfigList)
                        {
                            XElement M010_Timer4PWMParameters = new XElement("Timer4PWMParameters");
                            M010_Timer4PWMParameters.Add(new XAttribute("PWMName", itemPWM.PWMName));
                            M010_Timer4PWMParameters.Add(new XAttribute("PWMEn", itemPWM.PWMEn));
                            M010_Timer4PWMParameters.Add(new XAttribute("PDAR", itemPWM.PDAR));
                            M010_Timer4PWMParameters.Add(new XAttribute("PDBR", itemPWM.PDBR));
                            M010_Timer4PWMParameters.Add(new XAttribute("PFSR", itemPWM.PFSR));
                            m010_Timer4PWMParameters.Add(M010_Timer4PWMParameters);
                        }
                        M010_TIMER4ConfigParameters.Add(m010_Timer4PWMParameters);

                        // The SC list comes last among the counter's children, and it is also
                        // written when empty.
                        XElement m010_Timer4SCParameters = new XElement("Timer4SCParametersList");
                        foreach (var itemSC in item.SCConfigList)
                        {
                            XElement M010_Timer4SCParameters = new XElement("Timer4SCParameters");
                            M010_Timer4SCParameters.Add(new XAttribute("SCName", itemSC.SCName));
                            M010_Timer4SCParameters.Add(new XAttribute("SCEn", itemSC.SCEn));
                            M010_Timer4SCParameters.Add(new XAttribute("SCCR", itemSC.SCCR));
                            m010_Timer4SCParameters.Add(M010_Timer4SCParameters);
                        }
                        M010_TIMER4ConfigParameters.Add(m010_Timer4SCParameters);

                        // The counter element is appended only after all three of its child lists
                        // are attached.
                        m010_TIMER4ConfigParametersList.Add(M010_TIMER4ConfigParameters);
                    }
                    userConfig.Add(m010_TIMER4ConfigParametersList);
                    #endregion

                }
                #region CAN
                // The CAN acceptance-filter tables are written for six names. The first table is
                // written for all six; the second only for the four-name subset tested further
                // down.
                if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0")
                    )
                {
                    {
                        // One ConfiguredCANACF element is written per entry in can1ACFCongfigOb,
                        // with one attribute per CANACF property apart from the skipped ones.
                        XElement configCAN1ACFs = new XElement("ConfiguredCANACFs");
                        foreach (var item in can1ACFCongfigOb)
                        {
                            XElement configCAN1ACF = new XElement("ConfiguredCANACF");
                            foreach (var pi in typeof(CANACF).GetProperties())
                            {

                                if (pi.Name == "TypeItems")
                                {
                                    // TypeItems is not read from the entry. Every filter gets the
                                    // same constant option list STD_EXT.STD.EXT, whatever the
                                    // entry holds.
                                    configCAN1ACF.Add(new XAttribute(pi.Name, "STD_EXT.STD.EXT"));
                                }
                                else if (pi.Name.Contains("ToolTip"))
                                {
                                    // Properties whose names contain ToolTip are left out of the
                                    // file entirely, so they leave no attribute at all, not even
                                    // an empty one. Any other property with a null value makes
                                    // XAttribute throw, because this loop has no try/catch.
                                    continue;
                                }
                                else
                                    configCAN1ACF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                            }
                            configCAN1ACFs.Add(configCAN1ACF);
                        }
                        userConfig.Add(configCAN1ACFs);
                    }
                    // The second CAN filter table is added only for these four of the six names
                    // and uses can2ACFCongfigOb. Its elements are named with the CAN2 prefix.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                        selectedFootPrint.Name.Contains("HC32A4A0") ||
                        selectedFootPrint.Name.Contains("HC32F4A2") ||
                        selectedFootPrint.Name.Contains("HC32F467"))
                    {
                        XElement configCAN2ACFs = new XElement("ConfiguredCAN2ACFs");
                        foreach (var item in can2ACFCongfigOb)
                        {
                            XElement configCAN2ACF = new XElement("ConfiguredCAN2ACF");
                            foreach (var pi in typeof(CANACF).GetProperties())
                            {

                                if (pi.Name == "TypeItems")
                                {
                                    // As in the first table, TypeItems is replaced by the fixed
                                    // option list.
                                    configCAN2ACF.Add(new XAttribute(pi.Name, "STD_EXT.STD.EXT"));
                                }
                                else if (pi.Name.Contains("ToolTip"))
                                {
                                    continue;
                                }
                                else
                                    configCAN2ACF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                            }
                            configCAN2ACFs.Add(configCAN2ACF);
                        }
                        userConfig.Add(configCAN2ACFs);
                    }
                }
                #endregion

                #region MCAN
                // The MCAN filter tables are written for four names, as four separate tables. Each
                // one is taken from its own collection: MCAN1 standard, MCAN1 extended, MCAN2
                // standard and MCAN2 extended. All four share the MCANFilter reflection pattern.
                if (selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334"))
                {
                    {
                        XElement configMCAN1StdFs = new XElement("ConfiguredMCAN1StdFilters");
                        foreach (var item in mcan1StdFCongfigOb)
                        {
                            XElement configMCAN1StdF = new XElement("ConfiguredMCAN1StdFilter");
                            // itemVal is reset for each list property, so values from one property
                            // never leak into the next.
                            string itemVal;
                            foreach (var pi in typeof(MCANFilter).GetProperties())
                            {

                                // Any property whose name contains Items must hold a List<string>;
                                // otherwise the cast throws. The list must also have at least one
                                // entry, because the leading-dot strip runs without an empty
                                // check. A list of Std and Ext becomes "Std.Ext".
                                if (pi.Name.Contains("Items"))
                                {
                                    itemVal = "";
                                    foreach (var n in (List<string>)pi.GetValue(item))
                                        itemVal += "." + n;
                                    configMCAN1StdF.Add(new XAttribute(pi.Name, itemVal.Substring(1)));
                                }
                                else if (pi.Name.Contains("ToolTip") || pi.Name.Contains("Background"))
                                {
                                    // ToolTip and Background properties are not saved, so they
                                    // leave no attribute in the file.
                                    continue;
                                }
                                else
                                {
                                    // A property whose value makes the XAttribute constructor
                                    // throw, such as a null value, is still recorded, as an empty
                                    // attribute, so the entry keeps its full attribute set.
                                    try
                                    {
                                        configMCAN1StdF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                                    }
                                    catch
                                    {
                                        configMCAN1StdF.Add(new XAttribute(pi.Name, ""));
                                    }
                                }
                            }
                            configMCAN1StdFs.Add(configMCAN1StdF);
                        }
                        userConfig.Add(configMCAN1StdFs);
                    }
                    {
                        // The MCAN1 extended table uses the same rules over mcan1ExtFCongfigOb,
                        // with ConfiguredMCAN1ExtFilter elements.
                        XElement configMCAN1ExtFs = new XElement("ConfiguredMCAN1ExtFilters");
                        foreach (var item in mcan1ExtFCongfigOb)
                        {
                            XElement configMCAN1ExtF = new XElement("ConfiguredMCAN1ExtFilter");
                            string itemVal;
                            foreach (var pi in typeof(MCANFilter).GetProperties())
                            {

                                if (pi.Name.Contains("Items"))
                                {
                                    itemVal = "";
                                    foreach (var n in (List<string>)pi.GetValue(item))
                                        itemVal += "." + n;
                                    // As in the standard table, each Items list must be non-empty
                                    // for Substring(1) to succeed.
                                    configMCAN1ExtF.Add(new XAttribute(pi.Name, itemVal.Substring(1)));
                                }
                                else if (pi.Name.Contains("ToolTip") || pi.Name.Contains("Background"))
                                {
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        configMCAN1ExtF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                                    }
                                    catch
                                    {
                                        configMCAN1ExtF.Add(new XAttribute(pi.Name, ""));
                                    }
                                }
                            }
                            configMCAN1ExtFs.Add(configMCAN1ExtF);
                        }
                        userConfig.Add(configMCAN1ExtFs);
                    }
                    {
                        // The MCAN2 standard table repeats the pattern over mcan2StdFCongfigOb.
                        XElement configMCAN2StdFs = new XElement("ConfiguredMCAN2StdFilters");
                        foreach (var item in mcan2StdFCongfigOb)
                        {
                            XElement configMCAN2StdF = new XElement("ConfiguredMCAN2StdFilter");
                            string itemVal;
                            foreach (var pi in typeof(MCANFilter).GetProperties())
                            {

                                if (pi.Name.Contains("Items"))
                                {
                                    itemVal = "";
                                    foreach (var n in (List<string>)pi.GetValue(item))
                                        itemVal += "." + n;
                                    configMCAN2StdF.Add(new XAttribute(pi.Name, itemVal.Substring(1)));
                                }
                                else if (pi.Name.Contains("ToolTip") || pi.Name.Contains("Background"))
                                {
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        configMCAN2StdF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                                    }
                                    catch
                                    {
                                        configMCAN2StdF.Add(new XAttribute(pi.Name, ""));
                                    }
                                }
                            }
                            configMCAN2StdFs.Add(configMCAN2StdF);
                        }
                        userConfig.Add(configMCAN2StdFs);
                    }
                    {
                        // The MCAN2 extended table comes last among the four and reads
                        // mcan2ExtFCongfigOb.
                        XElement configMCAN2ExtFs = new XElement("ConfiguredMCAN2ExtFilters");
                        foreach (var item in mcan2ExtFCongfigOb)
                        {
                            XElement configMCAN2ExtF = new XElement("ConfiguredMCAN2ExtFilter");
                            string itemVal;
                            foreach (var pi in typeof(MCANFilter).GetProperties())
                            {

                                if (pi.Name.Contains("Items"))
                                {
                                    itemVal = "";
                                    foreach (var n in (List<string>)pi.GetValue(item))
                                        itemVal += "." + n;
                                    configMCAN2ExtF.Add(new XAttribute(pi.Name, itemVal.Substring(1)));
                                }
                                else if (pi.Name.Contains("ToolTip"))
                                {
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        configMCAN2ExtF.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                                    }
                                    catch
                                    {
                                        configMCAN2ExtF.Add(new XAttribute(pi.Name, ""));
                                    }
                                }
                            }
                            configMCAN2ExtFs.Add(configMCAN2ExtF);
                        }
                        userConfig.Add(configMCAN2ExtFs);
                    }
                }
                #endregion


                // DVP crop entries are written for four names, one ConfiguredDVPCrop element per
                // entry in dvpCropCongfigOb.
                if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467"))
                {
                    XElement configDVPCrops = new XElement("ConfiguredDVPCrops");
                    foreach (var item in dvpCropCongfigOb)
                    {

                        XElement configDVPCrop = new XElement("ConfiguredDVPCrop");

                        // Every public DVPCrop property is written with no filtering and no
                        // try/catch, so a null property value stops the save.
                        foreach (var pi in typeof(DVPCrop).GetProperties())
                        {
                            configDVPCrop.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                        }
                        configDVPCrops.Add(configDVPCrop);
                    }
                    userConfig.Add(configDVPCrops);
                }

                // Each entry of ipConfigObList becomes one element named after the entry, unless
                // it is skipped here. Its attributes come in two stages: fixed enable flags chosen
                // by the entry's name, then one attribute per property the entry enumerates.
                foreach (var item in ipConfigObList)
                {
                    // The INTC and DMA entries are not written as generic IP elements. Their data
                    // goes out through the dedicated ConfiguredIntC and DMA sections near the end.
                    if (item.Name == "INTC" || item.Name == "DMA")
                        continue;
                    // Any parenthesised suffix is cut from the element name: "Timer6Cnt(1)"
                    // becomes "Timer6Cnt". The rest must be a valid XML name, or XElement throws.
                    string ipName = item.Name.Contains("(") ? item.Name.Substring(0, item.Name.IndexOf("(")) : item.Name;
                    XElement configIP = new XElement(ipName);
                    // The enable flags below are written only for these ten names. Other
                    // footprints get no En-style attributes, only the property attributes from the
                    // loop that follows.
                    if (selectedFootPrint.Name.Contains("HC32F460") ||
                        selectedFootPrint.Name.Contains("HC32F4A0") ||
                        selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32F4A2") ||
                        selectedFootPrint.Name.Contains("HC32F467") ||
                        selectedFootPrint.Name.Contains("HC32A460") ||
                        selectedFootPrint.Name.Contains("HC32A4A0") ||
                        selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334")

                        )
                    {
                        // These tests use Contains, so every entry whose name includes either
                        // substring gets the same eight attributes: seven flags and a joined
                        // StrList. The tests that follow are separate ifs, not else-ifs, so one
                        // name could match several.
                        if (item.Name.Contains("Timer6Cnt") || item.Name.Contains("Timer6Cmp"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));
                            configIP.Add(new XAttribute("PERBREn", item.PERBREn));
                            configIP.Add(new XAttribute("PERCREn", item.PERCREn));
                            configIP.Add(new XAttribute("DtdarEn", item.DtdarEn));
                            configIP.Add(new XAttribute("DtubrEn", item.DtubrEn));
                            configIP.Add(new XAttribute("DtdbrEn", item.DtdbrEn));
                            // The joined list starts with a dot, and Remove(0, 1) deletes it:
                            // items A and B give ".A.B", then "A.B". StrList must be non-empty,
                            // because Remove on an empty builder throws
                            // ArgumentOutOfRangeException.
                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }
                        // These four counter or compare kinds write only En plus the joined
                        // StrList.
                        if (item.Name.Contains("TimerACnt") ||
                            item.Name.Contains("TimerACmp") || item.Name.Contains("Timer2Cmp") || item.Name.Contains("Timer0Cmp"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }

                        // USART entries write En and En1 before the joined StrList.
                        if (item.Name.Contains("USARTx_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));

                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }

                        // I2C entries write three flags. The four-name subset below adds PERBREn
                        // and PERCREn before StrList.
                        if (item.Name.Contains("I2Cx_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));
                            configIP.Add(new XAttribute("En2", item.En2));
                            if (selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") ||
                                selectedFootPrint.Name.Contains("HC32A448") ||
                                selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                configIP.Add(new XAttribute("PERBREn", item.PERBREn));
                                configIP.Add(new XAttribute("PERCREn", item.PERCREn));
                            }
                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }
                        // I2S and SPI entries write only En, with no StrList.
                        if (item.Name.Contains("I2Sx_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        if (item.Name.Contains("SPIx_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        // QSPI writes five flags and then the joined StrList, which must again be
                        // non-empty.
                        if (item.Name.Contains("QSPI"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));
                            configIP.Add(new XAttribute("En2", item.En2));
                            configIP.Add(new XAttribute("PERBREn", item.PERBREn));
                            configIP.Add(new XAttribute("PERCREn", item.PERCREn));

                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }
                        // A PVD entry writes only its En flag.
                        if (item.Name.Contains("PVD_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }

                        // RTC is matched by exact name, so RTCIntru_ entries fall to their own
                        // single-flag branch below instead.
                        if (item.Name == "RTC")
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));
                            configIP.Add(new XAttribute("En2", item.En2));
                            configIP.Add(new XAttribute("PERBREn", item.PERBREn));

                            // The RTC StrList is joined the same way, with the leading dot
                            // removed.
                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }
                        if (item.Name.Contains("RTCIntru_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        // EMB entries write a single En flag.
                        if (item.Name.Contains("EMB_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        // Comparator entries always write En. Only the eight names in the nested
                        // test add En1, En2 and the joined StrList, so on the other two footprints
                        // the comparator element holds a single flag.
                        if (item.Name.Contains("CMPx_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            if (selectedFootPrint.Name.Contains("HC32F4A0") ||
                                selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") ||
                                selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467") ||
                                selectedFootPrint.Name.Contains("HC32A4A0") ||
                                selectedFootPrint.Name.Contains("HC32A448") ||
                                selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                configIP.Add(new XAttribute("En1", item.En1));
                                configIP.Add(new XAttribute("En2", item.En2));
                                StringBuilder sb = new StringBuilder();
                                foreach (var i in item.StrList)
                                {
                                    sb.Append("." + i);
                                }
                                configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                            }
                        }
                        // DAC_ and DACch are separate substrings, so a module entry gets one flag
                        // while a channel entry gets two flags plus StrList.
                        if (item.Name.Contains("DAC_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));

                        }
                        if (item.Name.Contains("DACch"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                            configIP.Add(new XAttribute("En1", item.En1));
                            StringBuilder sb = new StringBuilder();
                            foreach (var i in item.StrList)
                            {
                                sb.Append("." + i);
                            }
                            configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                        }
                        // CAN entries are split by footprint group. The six-name group writes
                        // three flags and a joined StrList, the four-name group writes En alone.
                        // The two groups do not overlap and together cover the ten names.
                        if (item.Name.Contains("CANx_"))
                        {
                            if (selectedFootPrint.Name.Contains("HC32F460") ||
                                selectedFootPrint.Name.Contains("HC32F4A0") ||
                                selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467") ||
                                selectedFootPrint.Name.Contains("HC32A460") ||
                                selectedFootPrint.Name.Contains("HC32A4A0"))
                            {
                                configIP.Add(new XAttribute("En", item.En));
                                configIP.Add(new XAttribute("En1", item.En1));
                                configIP.Add(new XAttribute("En2", item.En2));
                                StringBuilder sb = new StringBuilder();
                                foreach (var i in item.StrList)
                                {
                                    sb.Append("." + i);
                                }
                                configIP.Add(new XAttribute("StrList", sb.Remove(0, 1).ToString()));
                            }
                            if (selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") ||
                                selectedFootPrint.Name.Contains("HC32A448") ||
                                selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                configIP.Add(new XAttribute("En", item.En));
                            }
                        }
                        // DVP, WDT and SWDT match by exact name and write only En.
                        if (item.Name == "DVP")
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        if (item.Name == "WDT")
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        if (item.Name == "SWDT")
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                        // Both HRPWM substrings write just En here. Their list-style properties
                        // are handled in the property loop below.
                        if (item.Name.Contains("HRPWM_") ||
                            item.Name.Contains("HRPWMCh_"))
                        {
                            configIP.Add(new XAttribute("En", item.En));
                        }
                    }
                    // The entry is enumerated as a set of properties, each with Name, Value,
                    // ValueBuf and SelectedValueItems. Each property becomes one attribute. An
                    // attribute name that repeats one already on configIP makes XElement.Add
                    // throw.
                    foreach (var prop in item)
                    {
                        // The footprint test does not depend on prop, so for any footprint outside
                        // these thirteen names the loop stops on its first pass and the IP element
                        // is saved with no property attributes.
                        if (!selectedFootPrint.Name.Contains("HC32F460") &&
                            !selectedFootPrint.Name.Contains("HC32F4A0") &&
                            !selectedFootPrint.Name.Contains("HC32F448") &&
                            !selectedFootPrint.Name.Contains("HC32M441") &&
                            !selectedFootPrint.Name.Contains("HC32F4A2") &&
                            !selectedFootPrint.Name.Contains("HC32F467") &&
                            !selectedFootPrint.Name.Contains("HC32F334") &&
                            !selectedFootPrint.Name.Contains("HC32A460") &&
                            !selectedFootPrint.Name.Contains("HC32A4A0") &&
                            !selectedFootPrint.Name.Contains("HC32A448") &&
                            !selectedFootPrint.Name.Contains("HC32F002") &&
                            !selectedFootPrint.Name.Contains("HC32F4A8") &&
                            !selectedFootPrint.Name.Contains("HC32A4A8"))
                            break;
                        // Each property is written in one of three ways. A parenthesised name is
                        // cut before the parenthesis and keeps Value alone. A name in the fixed
                        // list below, on a listed IP, is saved as its selected items. Any other
                        // property is saved as Value and ValueBuf joined by a bar: Value 1 and
                        // ValueBuf 0 give "1|0".
                        if (prop.Name.Contains("("))
                        {
                            configIP.Add(new XAttribute(prop.Name.Substring(0, prop.Name.IndexOf("(")), prop.Value));
                        }
                        else if (prop.Name.Contains("硬件") && prop.Name.Contains("事件选择") ||
                            prop.Name == "闹钟时间周" || prop.Name == "INP扫描输入选择" || prop.Name == "定时器窗口源选择" || prop.Name == "空白窗口源选择" || prop.Name == "输入扫描输入选择" ||
                            prop.Name == "ADC优选模块选择" ||
                            prop.Name == "HRPWM全局缓存使能" ||
                            prop.Name == "HRPWM软件同步启动" || prop.Name == "HRPWM软件同步停止" || prop.Name == "HRPWM软件同步清零" || prop.Name == "HRPWM软件同步刷新" ||
                            prop.Name == "HRPWM间隔输出触发源" ||
                            prop.Name == "HRPWM专用匹配事件A选择" ||
                            prop.Name == "HRPWM全局缓存完成标志位置位选择"
                            )
                        {
                            // The listed property names get multi-select handling only on these
                            // ten footprints. On the other three footprints of the thirteen-name
                            // list they fall back to Value alone.
                            if (selectedFootPrint.Name.Contains("HC32F460") ||
                                selectedFootPrint.Name.Contains("HC32F4A0") ||
                                selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") ||
                                selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467") ||
                                selectedFootPrint.Name.Contains("HC32A460") ||
                                selectedFootPrint.Name.Contains("HC32A4A0") ||
                                selectedFootPrint.Name.Contains("HC32A448") ||
                                selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                // Among the listed properties, only these IP kinds save their
                                // selection list; on any other IP the listed property writes Value
                                // alone.
                                if (item.Name.Contains("Timer6") ||
                                    item.Name.Contains("TimerA") ||
                                    item.Name.Contains("Timer2") ||
                                    item.Name == "RTC" ||
                                    item.Name.Contains("CMPx_") ||
                                    item.Name.Contains("DAC_") ||
                                    item.Name == "HRPWM" ||
                                    item.Name.Contains("HRPWM_") ||
                                    item.Name.Contains("HRPWMCh_")
                                    )
                                {
                                    // Selected items are joined with bars, not dots: A and B give
                                    // "|A|B", then "A|B". An empty selection skips the strip and
                                    // writes an empty string, so no exception arises here.
                                    StringBuilder bu = new StringBuilder();
                                    foreach (var pi in prop.SelectedValueItems)
                                    {
                                        bu.Append("|" + pi);
                                    }
                                    string bus = bu.ToString();
                                    if (bus != "")
                                        bus = bus.Substring(1);
                                    configIP.Add(new XAttribute(prop.Name, bus));
                                }
                                else
                                    configIP.Add(new XAttribute(prop.Name, prop.Value));
                            }
                            else
                                configIP.Add(new XAttribute(prop.Name, prop.Value));
                        }
                        else
                            configIP.Add(new XAttribute(prop.Name, prop.Value + "|" + prop.ValueBuf));
                    }

                    // The IP element is appended even when it carries no attributes, as happens
                    // for footprints that break out of the property loop.
                    userConfig.Add(configIP);
                }
                #region HC32F002
                // The TCLK table is written only for the single-substring footprint that also gets
                // the reduced GPIO table. Each entry carries three attributes: PinName, Source and
                // DIV.
                if (selectedFootPrint.Name.Contains("HC32F002"))
                {
                    XElement configTCLKs = new XElement("ConfiguredTCLKs");
                    foreach (var item in tclkConfigOb)
                    {
                        XElement configTCLK = new XElement("TCLKConfig");
                        XAttribute tclkPinName = new XAttribute("PinName", item.PinName);
                        XAttribute tclkSource = new XAttribute("Source", item.Source);
                        XAttribute tclkDIV = new XAttribute("DIV", item.DIV);
                        configTCLK.Add(tclkPinName, tclkSource, tclkDIV);
                        configTCLKs.Add(configTCLK);
                    }
                    userConfig.Add(configTCLKs);
                }
                #endregion
                #region 时钟树
                // The clock element is created for every footprint but attached only inside a
                // matching branch. The branches form an else-if chain, so the first matching
                // substring wins and a footprint that matches none writes no ConfiguredClock.
                // Reordering the branches can change which getter a name reaches.
                XElement configClock = new XElement("ConfiguredClock");
                if (selectedFootPrint.Name.Contains("HC32F002"))
                {
                    // Each branch calls its own getter and copies a fixed subset of that object's
                    // properties, in the order shown. The getter is called only here, at save
                    // time.
                    L022ClockConfigure clock = GetL022ClockConfigure();
                    XAttribute configCPU = new XAttribute("Source", clock.Source);
                    configClock.Add(configCPU);
                    XAttribute configEXCLK = new XAttribute("EXCLK", clock.EXCLK);
                    configClock.Add(configEXCLK);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configDIV = new XAttribute("DIV", clock.DIV);
                    configClock.Add(configDIV);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HClkPrs);
                    configClock.Add(configHCLK);
                    XAttribute configPCLK = new XAttribute("PCLKPrs", clock.PClkPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32L18")
                    || selectedFootPrint.Name.Contains("HC32L16")
                    )
                {
                    // This branch writes ten attributes, including RC48M, which no other branch
                    // writes.
                    L034ClockConfigure clock = GetL034ClockConfigure();
                    XAttribute configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);
                    XAttribute configRef = new XAttribute("REFSEL", clock.REFSEL);
                    configClock.Add(configRef);
                    XAttribute configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    XAttribute configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRC48M = new XAttribute("RC48M", clock.RC48M);
                    configClock.Add(configRC48M);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configDIVN = new XAttribute("DIVN", clock.DIVN);
                    configClock.Add(configDIVN);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    XAttribute configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F17")
                    || selectedFootPrint.Name.Contains("HC32F19")
                    || selectedFootPrint.Name.Contains("HC32L17")
                    || selectedFootPrint.Name.Contains("HC32L19")
                    || selectedFootPrint.Name.Contains("HC32F072")
                    || selectedFootPrint.Name.Contains("HC32L07")
                    || selectedFootPrint.Name.Contains("HC32F030")
                    || selectedFootPrint.Name.Contains("HC32L13"))
                {
                    // Eight substrings share this nine-attribute layout taken from
                    // GetL015ClockConfigure.
                    L015ClockConfigure clock = GetL015ClockConfigure();
                    XAttribute configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);
                    XAttribute configRef = new XAttribute("REFSEL", clock.REFSEL);
                    configClock.Add(configRef);
                    XAttribute configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    XAttribute configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configDIVN = new XAttribute("DIVN", clock.DIVN);
                    configClock.Add(configDIVN);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    XAttribute configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F003")
                    || selectedFootPrint.Name.Contains("HC32F005"))
                {
                    // This branch uses the same L015ClockConfigure type through a different getter
                    // and writes only six of its fields; REFSEL, XTL and DIVN are left out.
                    L015ClockConfigure clock = GetF003ClockConfigure();
                    var configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);
                    var configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    var configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    var configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    var configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    var configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32L110"))
                {
                    // Seven attributes here: XTL is added to the previous branch's set.
                    L015ClockConfigure clock = GetL110ClockConfigure();
                    var configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);
                    var configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    var configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    var configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    var configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    var configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    var configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F420"))
                {
                    // The L018ClockConfigure layout writes twelve attributes. The local variable
                    // names do not match the attribute names they carry: configXTL holds PLLSRC,
                    // configRCL holds OD, and so on, so read the string literals when changing
                    // this branch.
                    L018ClockConfigure clock = GetL018ClockConfigure();
                    var configCPU = new XAttribute("CLKSRC", clock.CLKSRC);
                    configClock.Add(configCPU);
                    var configRef = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configRef);
                    var configXTL = new XAttribute("PLLSRC", clock.PLLSRC);
                    configClock.Add(configXTL);
                    var configXTH = new XAttribute("DIVN", clock.DIVN);
                    configClock.Add(configXTH);
                    var configRCH = new XAttribute("MULM", clock.MULM);
                    configClock.Add(configRCH);
                    var configRCL = new XAttribute("OD", clock.OD);
                    configClock.Add(configRCL);
                    var configOSCIN = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configOSCIN);
                    var configDIVN = new XAttribute("DIV", clock.DIV);
                    configClock.Add(configDIVN);
                    var configHCLK = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configHCLK);
                    var configPCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configPCLK);
                    var clk0 = new XAttribute("PCLK0Prs", clock.PCLK0Prs);
                    configClock.Add(clk0);
                    var clk1 = new XAttribute("PCLK1Prs", clock.PCLK1Prs);
                    configClock.Add(clk1);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F052"))
                {
                    // The same L018 type through GetM027ClockConfigure writes eleven attributes;
                    // PCLK1Prs and RCH are left out.
                    L018ClockConfigure clock = GetM027ClockConfigure();
                    var configCPU = new XAttribute("CLKSRC", clock.CLKSRC);
                    configClock.Add(configCPU);
                    var configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    var configXTL = new XAttribute("PLLSRC", clock.PLLSRC);
                    configClock.Add(configXTL);
                    var configDIVN = new XAttribute("DIVN", clock.DIVN);
                    configClock.Add(configDIVN);
                    var configRCH = new XAttribute("MULM", clock.MULM);
                    configClock.Add(configRCH);
                    var configRCL = new XAttribute("OD", clock.OD);
                    configClock.Add(configRCL);

                    var configDIV = new XAttribute("DIV", clock.DIV);
                    configClock.Add(configDIV);
                    var configHCLK = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configHCLK);
                    var configPCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configPCLK);
                    var clk0 = new XAttribute("PCLK0Prs", clock.PCLK0Prs);
                    configClock.Add(clk0);

                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F115")
                    || selectedFootPrint.Name.Contains("HC32F155"))
                {
                    // This branch and the next each write seven attributes from
                    // L015ClockConfigure, the same set, through different getters.
                    L015ClockConfigure clock = GetF115ClockConfigure();
                    XAttribute configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);

                    XAttribute configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    XAttribute configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    XAttribute configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32L12")
                    || selectedFootPrint.Name.Contains("HC32L031"))
                {
                    L015ClockConfigure clock = GetL12xClockConfigure();
                    XAttribute configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);

                    XAttribute configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    XAttribute configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    XAttribute configPCLK = new XAttribute("PCLKPrs", clock.PCLKPrs);
                    configClock.Add(configPCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32L021"))
                {
                    // This branch writes six attributes, leaving out PCLKPrs.
                    L015ClockConfigure clock = GetL021ClockConfigure();
                    XAttribute configCPU = new XAttribute("CLKSW", clock.CLKSW);
                    configClock.Add(configCPU);

                    XAttribute configXTL = new XAttribute("XTL", clock.XTL);
                    configClock.Add(configXTL);
                    XAttribute configXTH = new XAttribute("XTH", clock.XTH);
                    configClock.Add(configXTH);
                    XAttribute configRCH = new XAttribute("RCH", clock.RCH);
                    configClock.Add(configRCH);
                    XAttribute configRCL = new XAttribute("RCL", clock.RCL);
                    configClock.Add(configRCL);
                    XAttribute configHCLK = new XAttribute("HCLKPrs", clock.HCLKPrs);
                    configClock.Add(configHCLK);
                    userConfig.Add(configClock);

                }
                else if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F45") ||
                    selectedFootPrint.Name.Contains("HC32D391") ||
                    selectedFootPrint.Name.Contains("HC32F334") ||
                    selectedFootPrint.Name.Contains("HC32F472") ||
                    selectedFootPrint.Name.Contains("HC32A472") ||
                    selectedFootPrint.Name.Contains("HC32F4A8") ||
                    selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    // The clock branch for the sixteen-name list does not name fields. It writes
                    // every public property of L010ClockConfigure, so a property added to that
                    // class appears in the file with no change here.
                    L010ClockConfigure clock = GetL010ClockConfigure();
                    foreach (var pi in typeof(L010ClockConfigure).GetProperties())
                    {
                        try
                        {
                            // A property whose value makes XAttribute throw, for example a null,
                            // is written as an empty attribute instead, so the clock element
                            // always carries one attribute per property.
                            configClock.Add(new XAttribute(pi.Name, pi.GetValue(clock, null)));
                        }
                        catch
                        {
                            configClock.Add(new XAttribute(pi.Name, ""));
                        }
                    }
                    userConfig.Add(configClock);


                }
                #endregion


                #region INTERRUPT
                // Like the clock element, this is created for every footprint and attached only
                // for the twelve names below. It holds one IntcConfig child per entry in
                // intcCongfigOb.
                XElement configIntC = new XElement("ConfiguredIntC");
                if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334") ||
                    selectedFootPrint.Name.Contains("HC32F4A8") ||
                    selectedFootPrint.Name.Contains("HC32A4A8")
                    )
                {
                    foreach (var item in intcCongfigOb)
                    {
                        XElement configINTC = new XElement("IntcConfig");
                        foreach (var pi in typeof(INTCConfig).GetProperties())
                        {

                            // Each Items list property is dot-joined with its leading dot removed,
                            // so it must be a non-empty List<string>, or the cast or the Substring
                            // call throws.
                            if (pi.Name.Contains("Items"))
                            {
                                string str = "";
                                foreach (var n in (List<string>)pi.GetValue(item))
                                {
                                    str += "." + n;
                                }
                                configINTC.Add(new XAttribute(pi.Name, str.Substring(1)));
                            }
                            else if (pi.Name.Contains("ToolTip") || pi.Name.Contains("Background"))
                            {
                                // ToolTip and Background properties are not saved.
                                continue;
                            }
                            else
                            {
                                // Other properties fall back to an empty attribute when XAttribute
                                // rejects their value, which keeps every interrupt entry's
                                // attribute set complete.
                                try
                                {
                                    configINTC.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                                }
                                catch
                                {
                                    configINTC.Add(new XAttribute(pi.Name, ""));
                                }
                            }
                        }
                        configIntC.Add(configINTC);
                    }
                    userConfig.Add(configIntC);
                }
                #endregion

                #region DMA
                // The DMA section is written for the same twelve names as the interrupt table.
                // Each channel gets its own child element.
                XElement configDMA = new XElement("DMA");
                if (selectedFootPrint.Name.Contains("HC32F460") ||
                    selectedFootPrint.Name.Contains("HC32F4A0") ||
                    selectedFootPrint.Name.Contains("HC32F448") ||
                    selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") ||
                    selectedFootPrint.Name.Contains("HC32F467") ||
                    selectedFootPrint.Name.Contains("HC32A460") ||
                    selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") ||
                    selectedFootPrint.Name.Contains("HC32F334") ||
                    selectedFootPrint.Name.Contains("HC32F4A8") ||
                    selectedFootPrint.Name.Contains("HC32A4A8")
                    )
                {
                    foreach (var item in dmaCongfigOb)
                    {
                        // The child element takes its name from item.Ch, so each channel name must
                        // be a valid XML name. Duplicate names are allowed and produce sibling
                        // elements with the same tag.
                        XElement configChannel = new XElement(item.Ch);

                        foreach (var pi in typeof(DMAConfig).GetProperties())
                        {

                            // Items list properties are dot-joined in the same way as in the
                            // interrupt table, and each must hold at least one entry.
                            if (pi.Name.Contains("Items"))
                            {
                                string str = "";
                                foreach (var n in (List<string>)pi.GetValue(item))
                                {
                                    str += "." + n;
                                }
                                configChannel.Add(new XAttribute(pi.Name, str.Substring(1)));
                            }
                            else if (pi.Name.Contains("Itmes"))
                            {
                                continue;
                            }
                            else
                            {
                                // The remaining DMA properties have no try/catch, so a null value
                                // here stops the save.
                                configChannel.Add(new XAttribute(pi.Name, pi.GetValue(item, null)));
                            }
                        }
                        configDMA.Add(configChannel);
                    }
                    userConfig.Add(configDMA);

                }
                #endregion

                // Project settings are written for every footprint, as four attributes read
                // straight from the project text and combo boxes, blank text included.
                XElement projectSettings = new XElement("ProjectSettings");
                XAttribute projectName = new XAttribute("ProName", TBox_ProjectName.Text);
                XAttribute projectIDE = new XAttribute("IDE", CBox_ProjectIDE.Text);
                XAttribute projectLocation = new XAttribute("ProLocation", TBox_ProjectLocation.Text);
                XAttribute ddlLocation = new XAttribute("DDLLocation", TBox_DDLLocation.Text);
                projectSettings.Add(projectName);
                projectSettings.Add(projectIDE);
                projectSettings.Add(projectLocation);
                projectSettings.Add(ddlLocation);
                userConfig.Add(projectSettings);
                // The root is attached only now, after every section has been built.
                xml.Add(userConfig);
                // Save(string) creates the file or overwrites it in full. A failure here, such as
                // a missing directory or a locked file, throws to the caller, and this method
                // catches nothing.
                xml.Save(path);
            }
        }


    }
}
