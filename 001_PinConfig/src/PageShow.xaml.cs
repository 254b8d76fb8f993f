/*
 * Handles edits to ADC channels in the pin configuration window. When a channel's enable checkbox
 * toggles, ChConfigEnableChanged sets that channel's per-feature flags and turns interrupt sources
 * on or off through UpdateINTCConfigOB. When a channel's pin combo box changes,
 * ChConfigPinNameSelectionChanged parses the chosen "…IN<n>:<pin>" text into the channel's pin
 * name and channel number. SetSameChWarning colours a combo box red when its selection repeats
 * another channel's Ch. Which of the adc1/adc2/adc3 collections is edited depends on
 * selectedIPConfigOb.Name, and which chip rules apply depends on substrings of
 * selectedFootPrint.Name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Resources;

using System.Xml.Serialization;
using Microsoft.Win32;

namespace PinConfig
{
    /// <summary>
    /// PageShow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ADC Config Set
        //ADC通道处理
        private void ChConfigEnableChanged(object sender, RoutedEventArgs e)
        {
            // The sender is expected to be a CheckBox whose Name equals some channel's CbName; the
            // checkbox state then drives every column of that channel.
            CheckBox cb = sender as CheckBox;

           
            // The ADC1, ADC2 and ADC3 tests are separate ifs rather than else-if, so every block
            // whose unit name appears in selectedIPConfigOb.Name runs in turn.
            if (selectedIPConfigOb.Name.Contains("ADC1") == true)
            {
                // A checkbox that matches no channel of ADC1 ends the handler early, so later
                // blocks are not reached either.
                if (adc1ChCongfigOb.Where(c => c.CbName == cb.Name).Count() == 0) return;
                // If several channels share the CbName, only the first one in collection order is
                // changed.
                var ch = adc1ChCongfigOb.Where(c => c.CbName == cb.Name).First();
                // IsChecked is read through .Value, so the checkbox must hold true or false here,
                // not an indeterminate null.
                var en = cb.IsChecked.Value;
                if (en == true)
                {
                    // Pin name, sequence A and SST follow the checkbox directly. Sequence B,
                    // averaging and both AWD columns copy the ADC-wide flags instead, so a newly
                    // enabled channel offers those options only while the unit has them switched
                    // on.
                    ch.PinNameEn = en; ch.SeqAEn = en; 
                    ch.SeqBEn = Adc1SeqBEn; ch.AvgEn = Adc1AvgEn; ch.AwdEn = Adc1AwdEn; ch.Awd1En = Adc1Awd1En; 
                    ch.SstEn = en;

                    // The scan-complete interrupt setting is looked up by its configuration key;
                    // First throws if adc1ConfigOb has no such entry. "EOCA" or "EOCB" enables one
                    // source, "ALL" enables both, and any other value enables neither.
                    var intcon = adc1ConfigOb.Where(cnf => cnf.Name == "扫描完成中断许可").First().Value;
                    if (intcon == "EOCA") UpdateINTCConfigOB("INT_SRC_ADC1_EOCA", true);
                    if (intcon == "EOCB") UpdateINTCConfigOB("INT_SRC_ADC1_EOCB", true);
                    if (intcon == "ALL") 
                    {
                        UpdateINTCConfigOB("INT_SRC_ADC1_EOCA", true);
                        UpdateINTCConfigOB("INT_SRC_ADC1_EOCB", true);
                    }

                    // On the 460 footprints, both compare sources CHCMP and SEQCMP are enabled
                    // together. This happens only when the AWD function is "ENABLE" and the AWD
                    // interrupt setting is anything other than "DISABLE".
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        if (adc1ConfigOb.Where(cnf => cnf.Name == "AWD功能").First().Value == "ENABLE")
                        {
                            if (adc1ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value != "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_ADC1_CHCMP", true);
                                UpdateINTCConfigOB("INT_SRC_ADC1_SEQCMP", true);
                            }
                        }
                    }

                    // On these footprints the AWD function setting is not consulted. The AWD
                    // interrupt value alone picks the source: "AWD0" enables CMP0, "AWD1" enables
                    // CMP1, "ALL" enables both, and any other value enables none.
                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        if (adc1ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD0")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", true);
                        }
                        if (adc1ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD1")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", true);
                        }
                        if (adc1ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "ALL")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", true);
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", true);
                        }
                    }
                }
                else
                {
                    // Unchecking clears every column of the channel, including the ones that were
                    // copied from the ADC-wide flags.
                    ch.PinNameEn = en; ch.SeqAEn = en; ch.SeqBEn = en; ch.AvgEn = en; ch.AwdEn = en; ch.Awd1En = en; ch.SstEn = en;
                    // anych is the OR of En over all ADC1 channels. Only when no channel reports
                    // En are the unit's interrupt sources withdrawn, so unchecking one of several
                    // active channels leaves the interrupts in place.
                    var anych = false;
                    foreach (var cc in adc1ChCongfigOb)
                    {
                        anych |= cc.En;
                    }
                    if (!anych)
                    {
                        UpdateINTCConfigOB("INT_SRC_ADC1_EOCA", false);
                        UpdateINTCConfigOB("INT_SRC_ADC1_EOCB", false);

                        // Only the sources that the 460 path could have enabled are withdrawn
                        // here, while the other footprints withdraw CMP0/CMP1 below.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC1_CHCMP", false);
                            UpdateINTCConfigOB("INT_SRC_ADC1_SEQCMP", false);
                        }

                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", false);
                            UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", false);
                        }
                    }
                }
            }

            // Same enable and disable logic as ADC1, reading adc2ChCongfigOb, adc2ConfigOb and the
            // Adc2 flags and naming the ADC2 interrupt sources.
            if (selectedIPConfigOb.Name.Contains("ADC2") == true)
            {
                if (adc2ChCongfigOb.Where(c => c.CbName == cb.Name).Count() == 0) return;
                var ch = adc2ChCongfigOb.Where(c => c.CbName == cb.Name).First();
                var en = cb.IsChecked.Value;
                if (en == true)
                {
                    ch.PinNameEn = en; ch.SeqAEn = en;
                    // As for ADC1, these four columns take the unit-wide ADC2 settings rather than
                    // the checkbox value.
                    ch.SeqBEn = Adc2SeqBEn; ch.AvgEn = Adc2AvgEn; ch.AwdEn = Adc2AwdEn; ch.Awd1En = Adc2Awd1En;
                    ch.SstEn = en;

                    var intcon = adc2ConfigOb.Where(cnf => cnf.Name == "扫描完成中断许可").First().Value;
                    if (intcon == "EOCA") UpdateINTCConfigOB("INT_SRC_ADC2_EOCA", true);
                    if (intcon == "EOCB") UpdateINTCConfigOB("INT_SRC_ADC2_EOCB", true);
                    if (intcon == "ALL")
                    {
                        UpdateINTCConfigOB("INT_SRC_ADC2_EOCA", true);
                        UpdateINTCConfigOB("INT_SRC_ADC2_EOCB", true);
                    }

                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        if (adc2ConfigOb.Where(cnf => cnf.Name == "AWD功能").First().Value == "ENABLE")
                        {
                            if (adc2ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value != "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_ADC2_CHCMP", true);
                                UpdateINTCConfigOB("INT_SRC_ADC2_SEQCMP", true);
                            }
                        }
                    }

                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        if (adc2ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD0")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", true);
                        }
                        if (adc2ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD1")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", true);
                        }
                        if (adc2ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "ALL")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", true);
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", true);
                        }
                    }
                }
                else
                {
                    // Clearing this channel and then scanning En across adc2ChCongfigOb decides
                    // whether the ADC2 interrupt sources go off.
                    ch.PinNameEn = en; ch.SeqAEn = en; ch.SeqBEn = en; ch.AvgEn = en; ch.AwdEn = en; ch.Awd1En = en; ch.SstEn = en;
                    var anyCh = false;
                    foreach (var cc in adc2ChCongfigOb)
                    {
                        anyCh |= cc.En;
                    }
                    if (!anyCh)
                    {
                        UpdateINTCConfigOB("INT_SRC_ADC2_EOCA", false);
                        UpdateINTCConfigOB("INT_SRC_ADC2_EOCB", false);

                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC2_CHCMP", false);
                            UpdateINTCConfigOB("INT_SRC_ADC2_SEQCMP", false);
                        }

                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", false);
                            UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", false);
                        }
                    }
                }
            }

            // ADC3 repeats the pattern with adc3 data. Its enable path still checks the 460
            // footprints, but its disable path is not split by footprint.
            if (selectedIPConfigOb.Name.Contains("ADC3") == true)
            {
                if (adc3ChCongfigOb.Where(c => c.CbName == cb.Name).Count() == 0) return;
                var ch = adc3ChCongfigOb.Where(c => c.CbName == cb.Name).First();
                var en = cb.IsChecked.Value;
                if (en == true)
                {
                    ch.PinNameEn = en; ch.SeqAEn = en;
                    // New ADC3 channels inherit sequence B, averaging and the AWD flags from the
                    // unit-wide Adc3 settings.
                    ch.SeqBEn = Adc3SeqBEn; ch.AvgEn = Adc3AvgEn; ch.AwdEn = Adc3AwdEn; ch.Awd1En = Adc3Awd1En;
                    ch.SstEn = en;

                    var intcon = adc3ConfigOb.Where(cnf => cnf.Name == "扫描完成中断许可").First().Value;
                    if (intcon == "EOCA") UpdateINTCConfigOB("INT_SRC_ADC3_EOCA", true);
                    if (intcon == "EOCB") UpdateINTCConfigOB("INT_SRC_ADC3_EOCB", true);
                    if (intcon == "ALL")
                    {
                        UpdateINTCConfigOB("INT_SRC_ADC3_EOCA", true);
                        UpdateINTCConfigOB("INT_SRC_ADC3_EOCB", true);
                    }

                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    {
                        if (adc3ConfigOb.Where(cnf => cnf.Name == "AWD功能").First().Value == "ENABLE")
                        {
                            if (adc3ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value != "DISABLE")
                            {
                                UpdateINTCConfigOB("INT_SRC_ADC3_CHCMP", true);
                                UpdateINTCConfigOB("INT_SRC_ADC3_SEQCMP", true);
                            }
                        }
                    }

                    if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        if (adc3ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD0")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", true);
                        }
                        if (adc3ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "AWD1")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", true);
                        }
                        if (adc3ConfigOb.Where(cnf => cnf.Name == "AWD中断").First().Value == "ALL")
                        {
                            UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", true);
                            UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", true);
                        }

                    }
                }
                else
                {
                    // After clearing the channel, anyCh collects En over every ADC3 channel.
                    ch.PinNameEn = en; ch.SeqAEn = en; ch.SeqBEn = en; ch.AvgEn = en; ch.AwdEn = en; ch.Awd1En = en; ch.SstEn = en;
                    var anyCh = false;
                    foreach (var cc in adc3ChCongfigOb)
                    {
                        anyCh |= cc.En;
                    }
                    if (!anyCh)
                    {
                        // With no ADC3 channel enabled, EOCA, EOCB, CMP0 and CMP1 are all
                        // withdrawn whatever the footprint, and CHCMP/SEQCMP are not touched.
                        UpdateINTCConfigOB("INT_SRC_ADC3_EOCA", false);
                        UpdateINTCConfigOB("INT_SRC_ADC3_EOCB", false);
                        UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", false);
                        UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", false);
                    }
                }
            }
        }

        /// <summary>
        /// Here the combo box's Name is matched against a channel's Ch (for example "CH3"), not its
        /// CbName. The selected text becomes PinNameX from the part after the colon and PinNameNum
        /// from the digits after "IN".
        /// </summary>
        private void ChConfigPinNameSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            // A null selection, for example while the item list is being replaced, leaves the
            // channel untouched.
            if (cb.SelectedItem == null) return;
            string selectedItem = cb.SelectedItem.ToString();

            // Unlike the checkbox handler, the three units are chained with else-if, so only the
            // first matching ADC name is handled.
            if (selectedIPConfigOb.Name.Contains("ADC1") == true)
            {
                if (adc1ChCongfigOb.Where(c => c.Ch == cb.Name).Count() == 0) return;

                // First picks the earliest channel whose Ch equals the combo box name; the Count
                // check above guarantees one exists.
                var adcch = adc1ChCongfigOb.Where(c => c.Ch == cb.Name).First();
                
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // On the 460 footprints, ADC1 CH16 is never remapped by this handler.
                    if (adcch.Ch == "CH16") return;
                    if (selectedItem != "")
                    {
                        // Example "ADC1_IN3:PA3": the text after ':' gives "ADC1_PIN_PA3".
                        // IndexOf("IN") is taken on the whole string, but "IN" lies before the
                        // colon, so the same index 5 plus 2 cuts "ADC1_IN3" to "3", giving "CH3".
                        adcch.PinNameX = "ADC1_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else 
                    {
                        // Choosing the empty item disables the channel instead of renaming it.
                        adcch.En = false;
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    // The IREF and VBAT_DIV2 items contain no colon, so Split(':')[1] could not be
                    // indexed on them. On CH15 they return before any parsing and leave the
                    // channel as it was.
                    if (adcch.Ch == "CH15" && (selectedItem == "IREF" || selectedItem == "VBAT_DIV2")) return;
                    if (selectedItem != "")
                    {
                        // This footprint group uses the shared "ADC12_PIN_" prefix for ADC1, and
                        // the ADC2 block below does the same.
                        adcch.PinNameX = "ADC12_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }

                // This group differs from the one above only in its prefix and in treating just
                // IREF, not VBAT_DIV2, as the internal item on CH15.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (adcch.Ch == "CH15" && (selectedItem == "IREF")) return;
                    if (selectedItem != "")
                    {
                        adcch.PinNameX = "ADC1_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }
            }

            else if (selectedIPConfigOb.Name.Contains("ADC2") == true)
            {
                if (adc2ChCongfigOb.Where(c => c.Ch == cb.Name).Count() == 0) return;

                var adcch = adc2ChCongfigOb.Where(c => c.Ch == cb.Name).First();

                // On the 460 footprints, ADC2 channel numbers are offset from the input number
                // written in the item text.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                {
                    // ADC2 CH8 is left unchanged on these footprints.
                    if (adcch.Ch == "CH8") return;
                    if (selectedItem != "")
                    {
                        var str = (selectedItem.Split(':')[0]);
                        // The channel number is the input number minus 4. For "ADC12_IN6",
                        // IndexOf("IN") is 6, Substring(8) is "6", and 6−4 gives "CH2". The
                        // subtraction is on UInt32, so the input number must be at least 4.
                        var num = (Convert.ToUInt32(str.Substring(str.IndexOf("IN") + 2), 10) - 4).ToString();
                        adcch.PinNameNum = "CH" + num;
                        adcch.PinNameX = "ADC2_PIN_" + selectedItem.Split(':')[1];
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }

                // ADC2 on this group uses the unshifted input number and the shared "ADC12_PIN_"
                // prefix, like ADC1.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    if (adcch.Ch == "CH15" && (selectedItem == "IREF" || selectedItem == "VBAT_DIV2")) return;
                    if (selectedItem != "")
                    {
                        adcch.PinNameX = "ADC12_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }

                // F334 is left out of this group and handled by its own block below, which has no
                // offset.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // On these parts the IREF item sits on ADC2 CH7, so that pair is skipped
                    // before parsing.
                    if (adcch.Ch == "CH7" && (selectedItem == "IREF")) return;
                    if (selectedItem != "")
                    {
                        var str = (selectedItem.Split(':')[0]);
                        // The same minus-4 offset applies here, so for example "IN4" maps to
                        // "CH0".
                        var num = (Convert.ToUInt32(str.Substring(str.IndexOf("IN") + 2), 10) - 4).ToString();
                        adcch.PinNameNum = "CH" + num;
                        adcch.PinNameX = "ADC2_PIN_" + selectedItem.Split(':')[1];
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (adcch.Ch == "CH15" && (selectedItem == "IREF")) return;
                    if (selectedItem != "")
                    {
                        var str = (selectedItem.Split(':')[0]);
                        // Without the offset, "IN5" becomes "CH5". The IndexOf here is taken on
                        // the colon-free part itself.
                        var num = (Convert.ToUInt32(str.Substring(str.IndexOf("IN") + 2), 10)).ToString();
                        adcch.PinNameNum = "CH" + num;
                        adcch.PinNameX = "ADC2_PIN_" + selectedItem.Split(':')[1];
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }
            }

            else if (selectedIPConfigOb.Name.Contains("ADC3") == true)
            {
                if (adc3ChCongfigOb.Where(c => c.Ch == cb.Name).Count() == 0) return;

                var adcch = adc3ChCongfigOb.Where(c => c.Ch == cb.Name).First();

                // ADC3 has no 460 branch, so a 460 footprint makes no change to ADC3 channels in
                // this handler.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                {
                    if (adcch.Ch == "CH15" && (selectedItem == "IREF" || selectedItem == "VBAT_DIV2")) return;
                    if (selectedItem != "")
                    {
                        // ADC3 keeps its own "ADC3_PIN_" prefix even on footprints where ADC1 and
                        // ADC2 share "ADC12_PIN_".
                        adcch.PinNameX = "ADC3_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else
                    {
                        adcch.En = false;
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    // On these footprints the internal IREF item belongs to ADC3 CH11 and is
                    // skipped there.
                    if (adcch.Ch == "CH11" && (selectedItem == "IREF")) return;
                    if (selectedItem != "")
                    {
                        adcch.PinNameX = "ADC3_PIN_" + selectedItem.Split(':')[1];
                        adcch.PinNameNum = "CH" + selectedItem.Split(':')[0].Substring(selectedItem.IndexOf("IN") + 2);
                    }
                    else 
                    {
                        adcch.En = false;
                    }
                }
            }
        }

        /// <summary>
        /// Compares cb's selected text with the Ch of every other channel in adcChCongfigOb. cb
        /// must have a SelectedItem, because it is converted to a string on each pass.
        /// </summary>
        private void SetSameChWarning(ComboBox cb, ADCCH adcCh, ObservableCollection<ADCCH> adcChCongfigOb)
        {
            foreach (var adcch in adcChCongfigOb)
            {
                // This is a reference comparison, so the channel being edited never counts as a
                // duplicate of itself.
                if (adcCh == adcch) continue;
                // Example: channels CH0, CH1, CH2 with adcCh = CH1 and selection "CH2". CH0
                // differs and resets cb to gray, CH1 is skipped, and CH2 matches, so cb turns red
                // and the loop stops.
                if (cb.SelectedItem.ToString() == adcch.Ch)
                {
                    cb.Background = System.Windows.Media.Brushes.Red;
                    ToolTip tt = new ToolTip();
                    // The tooltip style is fetched from mainWindow's resources; FindResource
                    // throws if "ClockToolTipStyle" is not defined.
                    tt.Style = (Style)mainWindow.FindResource("ClockToolTipStyle");
                    tt.Content = "通道已被映射，请重新选择一个未被映射的通道！";
                    cb.ToolTip = tt;
                    // Breaking on the first match keeps the red state; otherwise later
                    // non-matching channels would reset it to gray.
                    break;
                }
                else
                {
                    // Every non-matching channel clears the warning, so after the loop cb is gray
                    // unless a match was found. If adcCh is the only channel, cb's look is not
                    // changed at all.
                    cb.Background = System.Windows.Media.Brushes.Gainsboro;
                    cb.ToolTip = null;
                }
            }
        }
        #endregion ADC Config Set
    }
}
