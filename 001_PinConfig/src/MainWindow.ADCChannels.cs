/*
 * Keeps the three ADC channel tables in step with pin assignments and builds the grid that shows
 * one of them. UpdateADCChOB gets a pin button, its GPIO signal and one channel collection. It
 * adds or removes a "signal:pin" entry in the matching shared pin list (adc1PinNameItems,
 * adc2PinNameItems or adc3PinNameItems), then rebuilds each visited row's drop-down items and
 * enable flags from that list. ShowM010ADCChConfig renders such a collection as a ListView whose
 * cells bind to the ADCCH row properties, so changes made by UpdateADCChOB appear through data
 * binding. Chip families are told apart by substring tests on selectedFootPrint.Name.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig {
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window {
        /// <summary>
        /// The table to update is chosen by comparing adcChCongfigOb by reference with
        /// adc1ChCongfigOb, adc2ChCongfigOb and adc3ChCongfigOb; a collection that is none of these
        /// changes nothing. The select and unselect paths read the pin text from different places
        /// (Tag versus Content). Both must give the same text, or a release will not find the entry
        /// that the assignment added.
        /// </summary>
        private void UpdateADCChOB(Button pin, GPIOConfig gpioConfig, ObservableCollection<ADCCH> adcChCongfigOb) {
            string gpioSignal = gpioConfig.Signal;
            // The brush is compared by reference, so only the shared Brushes.LightSeaGreen
            // instance counts as selected. Any other background, even a newly created brush of the
            // same colour, takes the unselect path.
            if (pin.Background == Brushes.LightSeaGreen) {
                string gpioPin;
                // When Side is 0, only the text before the first ';' of the Tag is the pin name,
                // so a Tag "PA3;12" gives "PA3"; on the other side the whole Tag is used.
                if (selectedFootPrint.Side == 0)
                    gpioPin = pin.Tag.ToString().Split(';')[0];
                else
                    gpioPin = pin.Tag.ToString();

                // List entries have the form signal:pin, e.g. signal "ADC1_IN3" on pin "PA3" gives
                // "ADC1_IN3:PA3". On release the same text is compared with each row's PinName to
                // find the row to clear.
                string gpioStr = gpioSignal + ":" + gpioPin;

                //select
                if (adc1ChCongfigOb == adcChCongfigOb) {
                    // The row name is "CH" plus the text after the first "IN" in the signal, so
                    // "ADC1_IN3" maps to row "CH3".
                    string adc1Ch = "CH" + gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2);

                    // An entry that is already listed is ignored, so selecting the same pin again
                    // neither duplicates items nor refreshes the rows.
                    if (!adc1PinNameItems.Contains(gpioStr)) {
                        adc1PinNameItems.Add(gpioStr);
                        // Every visited row gets the updated item list, but only the row whose Ch
                        // equals adc1Ch is bound to this pin.
                        foreach (ADCCH config in adc1ChCongfigOb) {
                            // For these two families the loop returns from the whole method when
                            // it reaches the CH16 row. That row and any rows after it in the
                            // collection keep their previous items and enable state.
                            if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460")) &&
                                config.Ch == "CH16")
                                return;
                            // Each row gets its own copy of the shared list, so the extra
                            // internal-source items added to one row never reach adc1PinNameItems
                            // or other rows.
                            config.PinNameItems = new ObservableCollection<string>(adc1PinNameItems);

                            // On these families the CH15 row also offers IREF and VBAT_DIV2,
                            // listed after the pin entries.
                            if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467")) &&
                                config.Ch == "CH15")
                            {
                                config.PinNameItems.Add("IREF");
                                config.PinNameItems.Add("VBAT_DIV2");
                            }

                            if ((selectedFootPrint.Name.Contains("HC32F448") ||
                                selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) &&
                                config.Ch == "CH15")
                            {
                                config.PinNameItems.Add("IREF");
                            }

                            // Once a pin is assigned, the enable checkbox of every visited row
                            // becomes usable, not just the row that received the pin.
                            config.CbEn = true;
                            // The matched row gets its pin name, and its SeqA and SST cells are
                            // always enabled. SeqB, AVG and both watchdog cells follow the
                            // window-level Adc1...En switches.
                            if (config.Ch == adc1Ch) {
                                config.PinNameEn = true;
                                config.SeqAEn = true;
                                config.SeqBEn = Adc1SeqBEn;
                                config.AvgEn = Adc1AvgEn;
                                config.AwdEn = Adc1AwdEn;
                                config.Awd1En = Adc1Awd1En;
                                config.SstEn = true;
                                config.PinName = gpioStr;
                                // The macro-style name uses the ADC1_PIN_ prefix for this family
                                // group and ADC12_PIN_ for the next. A footprint in neither group
                                // keeps whatever PinNameX the row held.
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F448") ||
                                    selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                    config.PinNameX = "ADC1_PIN_" + gpioPin;
                                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                                    config.PinNameX = "ADC12_PIN_" + gpioPin;
                                config.PinNameNum = adc1Ch;
                            }
                        }
                    }
                } else if (adc2ChCongfigOb == adcChCongfigOb) {
                    // adc2Ch stays empty when the footprint matches neither family group, so no
                    // row matches it below.
                    string adc2Ch = string.Empty;
                    // For this group the ADC2 row number is the signal number minus 4, e.g. a
                    // signal ending in IN9 maps to row CH5; the group below uses the number
                    // unchanged. Convert.ToUInt32 throws if the text after IN is not a decimal
                    // number.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F448") ||
                        selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A448"))
                        adc2Ch = "CH" + (Convert.ToUInt32(gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2), 10) - 4).ToString();
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334"))
                        adc2Ch = "CH" + gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2);

                    if (!adc2PinNameItems.Contains(gpioStr)) {
                        adc2PinNameItems.Add(gpioStr);
                        foreach (ADCCH config in adc2ChCongfigOb) {
                            // Same early return as for ADC1, here at the CH8 row.
                            if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460")) &&
                                config.Ch == "CH8")
                                return;
                            config.PinNameItems = new ObservableCollection<string>(adc2PinNameItems);

                            if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") ||
                                selectedFootPrint.Name.Contains("HC32F467")) &&
                                config.Ch == "CH15")
                            {
                                config.PinNameItems.Add("IREF");
                                config.PinNameItems.Add("VBAT_DIV2");
                            }

                            // Where IREF appears differs by family: the CH7 row for this group and
                            // the CH15 row for HC32F334 below.
                            if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448")) &&
                                config.Ch == "CH7")
                            {
                                config.PinNameItems.Add("IREF");
                            }

                            if (selectedFootPrint.Name.Contains("HC32F334") &&
                                config.Ch == "CH15")
                            {
                                config.PinNameItems.Add("IREF");
                            }

                            // As for ADC1, every visited row's checkbox becomes usable once a pin
                            // is listed.
                            config.CbEn = true;
                            // The matched row takes its SeqB, AVG and watchdog enables from the
                            // Adc2...En switches.
                            if (config.Ch == adc2Ch) {
                                config.PinNameEn = true;
                                config.SeqAEn = true;
                                config.SeqBEn = Adc2SeqBEn;
                                config.AvgEn = Adc2AvgEn;
                                config.AwdEn = Adc2AwdEn;
                                config.Awd1En = Adc2Awd1En;
                                config.SstEn = true;
                                config.PinName = gpioStr;
                                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F448") ||
                                    selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                    config.PinNameX = "ADC2_PIN_" + gpioPin;
                                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                                    config.PinNameX = "ADC12_PIN_" + gpioPin;
                                config.PinNameNum = adc2Ch;
                            }
                        }
                    }
                } else if (adc3ChCongfigOb == adcChCongfigOb) {
                    // ADC3 rows use the signal number unchanged, e.g. a signal ending in IN18 maps
                    // to row CH18.
                    string adc3Ch = "CH" + gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2);

                    if (!adc3PinNameItems.Contains(gpioStr)) {
                        // Only channels up to 15 enter the shared ADC3 list. A pin on a higher
                        // channel is offered only in that channel's own row below. The number is
                        // parsed as UInt16, so non-numeric or out-of-range text throws.
                        if (Convert.ToUInt16(gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2), 10) <= 15)
                            adc3PinNameItems.Add(gpioStr);
                        foreach (ADCCH config in adc3ChCongfigOb) {
                            // Rows CH0 to CH15 get a fresh copy of the shared list. A higher row
                            // whose Ch equals adc3Ch has its existing collection emptied and
                            // refilled with just this pin. Other higher rows are left as they
                            // were.
                            if (Convert.ToUInt16(config.Ch.Substring(config.Ch.IndexOf("CH") + 2), 10) <= 15)
                                config.PinNameItems = new ObservableCollection<string>(adc3PinNameItems);
                            else {
                                if (config.Ch == adc3Ch) {
                                    config.PinNameItems.Clear();
                                    config.PinNameItems.Add(gpioStr);
                                }
                            }

                            if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")) &&
                                config.Ch == "CH15")
                            {
                                config.PinNameItems.Add("IREF");
                                config.PinNameItems.Add("VBAT_DIV2");
                            }

                            // On these families the internal reference is offered on the CH11 row
                            // of ADC3.
                            if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) &&
                                config.Ch == "CH11")
                            {
                                config.PinNameItems.Add("IREF");
                            }

                            // The matched row takes its SeqB, AVG and watchdog enables from the
                            // Adc3...En switches.
                            if (config.Ch == adc3Ch) {
                                config.PinNameEn = true;
                                config.SeqAEn = true;
                                config.SeqBEn = Adc3SeqBEn;
                                config.AvgEn = Adc3AvgEn;
                                config.AwdEn = Adc3AwdEn;
                                config.Awd1En = Adc3Awd1En;
                                config.SstEn = true;
                                config.PinName = gpioStr;
                                config.PinNameX = "ADC3_PIN_" + gpioPin;
                                config.PinNameNum = adc3Ch;
                            }

                            // Unlike ADC1 and ADC2, the checkbox is enabled only for rows whose
                            // list is not empty and whose first item is not empty. A higher row
                            // with no pin of its own is not enabled here.
                            if (config.PinNameItems.Count() > 0 &&
                                config.PinNameItems[0] != "")
                                config.CbEn = true;
                        }
                    }
                }
            } else {
                // On release the pin name is read from the button's Content rather than its Tag.
                string gpioPin = pin.Content.ToString();
                string gpioStr = gpioSignal + ":" + gpioPin;

                //unselect
                if (adc1ChCongfigOb == adcChCongfigOb) {
                    // The row currently holding this pin is unchecked, its three names are cleared
                    // and all of its option cells are disabled. Only then is the entry removed
                    // from the shared list.
                    if (adc1PinNameItems.Contains(gpioStr)) {
                        foreach (ADCCH config in adc1ChCongfigOb) {
                            if (config.PinName == gpioStr) {
                                config.En = false;
                                config.PinName = "";
                                config.PinNameX = "";
                                config.PinNameNum = "";
                                config.PinNameEn = false;
                                config.SeqAEn = false;
                                config.SeqBEn = false;
                                config.AvgEn = false;
                                config.AwdEn = false;
                                config.Awd1En = false;
                                config.SstEn = false;
                            }
                        }

                        adc1PinNameItems.Remove(gpioStr);
                    }

                    // The rows are rebuilt from the list even when the entry was not listed, with
                    // the same CH16 early return as on select.
                    foreach (ADCCH config in adc1ChCongfigOb) {
                        if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460")) && config.Ch == "CH16")
                            return;
                        config.PinNameItems = new ObservableCollection<string>(adc1PinNameItems);

                        // Because this is an else-if chain, a CH15 row that carries internal
                        // sources keeps its checkbox enabled when no pins remain. Every other
                        // visited row is disabled once the list is empty.
                        if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")) &&
                                config.Ch == "CH15")
                        {
                            config.PinNameItems.Add("IREF");
                            config.PinNameItems.Add("VBAT_DIV2");
                        } else if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) &&
                            config.Ch == "CH15")
                        {
                            config.PinNameItems.Add("IREF");
                        } else if (adc1PinNameItems.Count() == 0)
                            config.CbEn = false;
                    }
                } else if (adc2ChCongfigOb == adcChCongfigOb) {
                    // Same reset as for ADC1: the row whose PinName equals the released entry is
                    // cleared, then the entry is dropped.
                    if (adc2PinNameItems.Contains(gpioStr)) {
                        foreach (ADCCH config in adc2ChCongfigOb) {
                            if (config.PinName == gpioStr) {
                                config.En = false;
                                config.PinName = "";
                                config.PinNameX = "";
                                config.PinNameNum = "";
                                config.PinNameEn = false;
                                config.SeqAEn = false;
                                config.SeqBEn = false;
                                config.AvgEn = false;
                                config.AwdEn = false;
                                config.Awd1En = false;
                                config.SstEn = false;
                            }
                        }

                        adc2PinNameItems.Remove(gpioStr);
                    }

                    // The early return here is at the CH8 row, as on select.
                    foreach (ADCCH config in adc2ChCongfigOb) {
                        if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460")) && config.Ch == "CH8")
                            return;
                        config.PinNameItems = new ObservableCollection<string>(adc2PinNameItems);

                        // Rows carrying internal sources (CH15, CH7 for the F448 group, CH15 for
                        // HC32F334) stay enabled when the list empties; all other visited rows are
                        // disabled.
                        if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")) && config.Ch == "CH15")
                        {
                            config.PinNameItems.Add("IREF");
                            config.PinNameItems.Add("VBAT_DIV2");
                        } else if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448")) && config.Ch == "CH7")
                        {
                            config.PinNameItems.Add("IREF");
                        } else if (selectedFootPrint.Name.Contains("HC32F334") && config.Ch == "CH15")
                        {
                            config.PinNameItems.Add("IREF");
                        } else if (adc2PinNameItems.Count() == 0)
                            config.CbEn = false;
                    }
                } else if (adc3ChCongfigOb == adcChCongfigOb) {
                    // The released channel's row name is needed because pins above channel 15 are
                    // found by channel, not by list entry.
                    string adc3Ch = "CH" + gpioSignal.Substring(gpioSignal.IndexOf("IN") + 2);

                    // Pins on channels above 15 were never added to adc3PinNameItems, so this
                    // reset skips them. They are reset in the loop below by matching adc3Ch
                    // instead.
                    if (adc3PinNameItems.Contains(gpioStr)) {
                        foreach (ADCCH config in adc3ChCongfigOb) {
                            if (config.PinName == gpioStr) {
                                config.En = false;
                                config.PinName = "";
                                config.PinNameX = "";
                                config.PinNameNum = "";
                                config.PinNameEn = false;
                                config.SeqAEn = false;
                                config.SeqBEn = false;
                                config.AvgEn = false;
                                config.AwdEn = false;
                                config.Awd1En = false;
                                config.SstEn = false;
                            }
                        }

                        adc3PinNameItems.Remove(gpioStr);
                    }

                    // Rows CH0 to CH15 are refilled from the reduced shared list.
                    foreach (ADCCH config in adc3ChCongfigOb) {
                        if (Convert.ToUInt16(config.Ch.Substring(config.Ch.IndexOf("CH") + 2), 10) <= 15)
                            config.PinNameItems = new ObservableCollection<string>(adc3PinNameItems);
                        else {
                            // A higher row for the released channel is reset completely, including
                            // its checkbox and its own item list, because its checkbox is not
                            // disabled anywhere else in this method.
                            if (config.Ch == adc3Ch) {
                                config.CbEn = false;
                                config.En = false;
                                config.PinName = "";
                                config.PinNameX = "";
                                config.PinNameNum = "";
                                config.PinNameEn = false;
                                config.SeqAEn = false;
                                config.SeqBEn = false;
                                config.AvgEn = false;
                                config.AwdEn = false;
                                config.Awd1En = false;
                                config.SstEn = false;
                                config.PinNameItems.Clear();
                            }
                        }

                        // Internal-source rows again keep their items and enable state. The
                        // empty-list disable applies only to rows CH0 to CH15.
                        if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")) &&
                                config.Ch == "CH15")
                        {
                            config.PinNameItems.Add("IREF");
                            config.PinNameItems.Add("VBAT_DIV2");
                        } else if ((selectedFootPrint.Name.Contains("HC32F448") ||
                            selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) &&
                            config.Ch == "CH11")
                        {
                            config.PinNameItems.Add("IREF");
                        } else if (adc3PinNameItems.Count() == 0 &&
                            Convert.ToUInt16(config.Ch.Substring(config.Ch.IndexOf("CH") + 2), 10) <= 15)
                            config.CbEn = false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces whatever is in stackPanel_ADCCH with a new ListView over the given collection,
        /// so a second call rebuilds the grid instead of stacking another one. Every cell comes
        /// from a FrameworkElementFactory template bound to the ADCCH row. The watchdog columns
        /// depend on the chip family of selectedFootPrint.
        /// </summary>
        private void ShowM010ADCChConfig(ObservableCollection<ADCCH> adcChCongfigOb) {
            StackPanel stackPanel_ADCCH = (StackPanel)FindName("stackPanel_ADCCH");
            stackPanel_ADCCH.Children.Clear();

            ListView listView_ADCCH = new ListView();
            listView_ADCCH.Margin = new Thickness(5);
            listView_ADCCH.FontSize = 12;

            // The list's height follows the panel's ActualHeight through
            // ModuleConfigHeightConverter, so the list resizes with the panel.
            Binding heightBinding = new Binding("ActualHeight");
            heightBinding.Source = stackPanel_ADCCH;
            heightBinding.Converter = new ModuleConfigHeightConverter();
            heightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView_ADCCH.SetBinding(HeightProperty, heightBinding);

            // Binding to the collection itself means the rows that UpdateADCChOB edits are the
            // ones displayed.
            listView_ADCCH.ItemsSource = adcChCongfigOb;

            GridView gridView_ADCCH = new GridView();

            GridViewColumn ADCChColum_En = new GridViewColumn();
            ADCChColum_En.Header = "使能";
            ADCChColum_En.Width = 30;
            // IsEnabled follows CbEn, which UpdateADCChOB sets, and IsChecked follows En. The
            // handlers are added with handledEventsToo set to true, so ChConfigEnableChanged runs
            // even when Checked or Unchecked was already marked handled.
            FrameworkElementFactory cbEn_Factory = new FrameworkElementFactory(typeof(CheckBox));
            cbEn_Factory.SetBinding(CheckBox.IsEnabledProperty, new Binding("CbEn"));
            cbEn_Factory.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
            cbEn_Factory.SetBinding(CheckBox.NameProperty, new Binding("CbName"));
            cbEn_Factory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(ChConfigEnableChanged), true);
            cbEn_Factory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(ChConfigEnableChanged), true);
            DataTemplate cbEn_Template = new DataTemplate { VisualTree = cbEn_Factory };
            ADCChColum_En.CellTemplate = cbEn_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_En);

            GridViewColumn ADCChColum_CH = new GridViewColumn();
            ADCChColum_CH.Header = "通道号";
            ADCChColum_CH.Width = 50;
            ADCChColum_CH.DisplayMemberBinding = new Binding("Ch");
            gridView_ADCCH.Columns.Add(ADCChColum_CH);

            GridViewColumn ADCChColum_PinName = new GridViewColumn();
            ADCChColum_PinName.Header = "通道号映射";
            ADCChColum_PinName.Width = 139;
            // The box takes its Name from Ch and its items from PinNameItems. Text is bound to
            // PinName, so assigning PinName in UpdateADCChOB shows the pin. The box is usable only
            // while PinNameEn is true, and ChConfigPinNameSelectionChanged receives selection
            // changes even if they were already handled.
            FrameworkElementFactory pinCombobox_Factory = new FrameworkElementFactory(typeof(ComboBox));
            pinCombobox_Factory.SetValue(WidthProperty, 126d);
            pinCombobox_Factory.SetBinding(ComboBox.NameProperty, new Binding("Ch"));
            pinCombobox_Factory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PinNameItems"));
            pinCombobox_Factory.SetBinding(ComboBox.TextProperty, new Binding("PinName"));
            pinCombobox_Factory.SetBinding(ComboBox.IsEnabledProperty, new Binding("PinNameEn"));
            pinCombobox_Factory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(ChConfigPinNameSelectionChanged), true);
            DataTemplate pinName_Template = new DataTemplate { VisualTree = pinCombobox_Factory };
            ADCChColum_PinName.CellTemplate = pinName_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_PinName);

            GridViewColumn ADCChColum_SeqA = new GridViewColumn();
            ADCChColum_SeqA.Header = "序列A";
            ADCChColum_SeqA.Width = 60;
            // Both sequence buttons take their GroupName from the row's CbName, so SeqA and SeqB
            // in one row exclude each other. Rows with different CbName values do not affect each
            // other.
            FrameworkElementFactory seqa_Factory = new FrameworkElementFactory(typeof(RadioButton));
            seqa_Factory.SetBinding(RadioButton.GroupNameProperty, new Binding("CbName"));
            seqa_Factory.SetBinding(RadioButton.IsCheckedProperty, new Binding("SeqA"));
            seqa_Factory.SetBinding(RadioButton.IsEnabledProperty, new Binding("SeqAEn"));
            DataTemplate seqa_Template = new DataTemplate { VisualTree = seqa_Factory };
            ADCChColum_SeqA.CellTemplate = seqa_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_SeqA);

            GridViewColumn ADCChColum_SeqB = new GridViewColumn();
            ADCChColum_SeqB.Header = "序列B";
            ADCChColum_SeqB.Width = 60;
            FrameworkElementFactory seqb_Factory = new FrameworkElementFactory(typeof(RadioButton));
            seqb_Factory.SetBinding(RadioButton.GroupNameProperty, new Binding("CbName"));
            seqb_Factory.SetBinding(RadioButton.IsCheckedProperty, new Binding("SeqB"));
            seqb_Factory.SetBinding(RadioButton.IsEnabledProperty, new Binding("SeqBEn"));
            DataTemplate seqb_Template = new DataTemplate { VisualTree = seqb_Factory };
            ADCChColum_SeqB.CellTemplate = seqb_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_SeqB);

            GridViewColumn ADCChColum_AVG = new GridViewColumn();
            ADCChColum_AVG.Header = "AVG";
            ADCChColum_AVG.Width = 60;
            // The AVG checkbox is bound to Avg and can be used only while AvgEn is true.
            FrameworkElementFactory avg_Factory = new FrameworkElementFactory(typeof(CheckBox));
            avg_Factory.SetBinding(CheckBox.IsCheckedProperty, new Binding("Avg"));
            avg_Factory.SetBinding(CheckBox.IsEnabledProperty, new Binding("AvgEn"));
            DataTemplate avg_Template = new DataTemplate { VisualTree = avg_Factory };
            ADCChColum_AVG.CellTemplate = avg_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_AVG);

            // The header is "AWD" for the HC32F460/A460 families and "AWD0" for the families that
            // also get an AWD1 column below. Any other footprint leaves it unset.
            GridViewColumn ADCChColum_AWD = new GridViewColumn();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                ADCChColum_AWD.Header = "AWD";
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                ADCChColum_AWD.Header = "AWD0";
            ADCChColum_AWD.Width = 60;
            FrameworkElementFactory avd_Factory = new FrameworkElementFactory(typeof(CheckBox));
            avd_Factory.SetBinding(CheckBox.IsCheckedProperty, new Binding("Awd"));
            avd_Factory.SetBinding(CheckBox.IsEnabledProperty, new Binding("AwdEn"));
            DataTemplate avd_Template = new DataTemplate { VisualTree = avd_Factory };
            ADCChColum_AWD.CellTemplate = avd_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_AWD);

            // The second watchdog column is added only for these families; its cells bind to Awd1
            // and Awd1En.
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) {
                GridViewColumn ADCChColum_AWD1 = new GridViewColumn();
                ADCChColum_AWD1.Header = "AWD1";
                ADCChColum_AWD1.Width = 60;
                FrameworkElementFactory avd1_Factory = new FrameworkElementFactory(typeof(CheckBox));
                avd1_Factory.SetBinding(CheckBox.IsCheckedProperty, new Binding("Awd1"));
                avd1_Factory.SetBinding(CheckBox.IsEnabledProperty, new Binding("Awd1En"));
                DataTemplate awd1_Template = new DataTemplate { VisualTree = avd1_Factory };
                ADCChColum_AWD1.CellTemplate = awd1_Template;
                gridView_ADCCH.Columns.Add(ADCChColum_AWD1);
            }

            GridViewColumn ADCChColum_SST = new GridViewColumn();
            ADCChColum_SST.Header = "SST";
            ADCChColum_SST.Width = 73;
            // SST input is limited to three characters, and each keystroke is pushed to Sst. The
            // background and tooltip are computed one way from Sst by their converters, so they
            // change as the user types.
            FrameworkElementFactory sst_Factory = new FrameworkElementFactory(typeof(TextBox));
            sst_Factory.SetValue(Control.VisibilityProperty, Visibility.Visible);
            sst_Factory.SetValue(TextBox.IsReadOnlyProperty, false);
            sst_Factory.SetValue(TextBox.MaxLengthProperty, 3);
            sst_Factory.SetValue(WidthProperty, 60d);
            sst_Factory.SetBinding(TextBox.TextProperty, new Binding("Sst") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            sst_Factory.SetBinding(IsEnabledProperty, new Binding("SstEn"));
            Binding sst_BackgroundBinding = new Binding("Sst") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            sst_BackgroundBinding.Converter = new M010AdcChSstBackgroundBindingConverter();
            sst_Factory.SetBinding(BackgroundProperty, sst_BackgroundBinding);
            Binding sst_ToolTipBinding = new Binding("Sst") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            sst_ToolTipBinding.Converter = new M010AdcChSstToolTipBindingConverter();
            sst_Factory.SetBinding(ToolTipProperty, sst_ToolTipBinding);
            // Registered with handledEventsToo set to true, so TextBox_Num_KeyDown sees every key
            // press before the TextBox processes it.
            sst_Factory.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Num_KeyDown), true);
            DataTemplate sst_Template = new DataTemplate { VisualTree = sst_Factory };
            ADCChColum_SST.CellTemplate = sst_Template;
            gridView_ADCCH.Columns.Add(ADCChColum_SST);

            // The grid is attached only after all columns exist, and the list is then added as the
            // panel's only child.
            listView_ADCCH.View = gridView_ADCCH;
            stackPanel_ADCCH.Children.Add(listView_ADCCH);
        }
    }
}
