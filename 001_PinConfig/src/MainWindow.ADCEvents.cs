/*
 * Keeps the ADC configuration consistent when one of its combo boxes changes. The handler matches
 * the combo box's Name to pick a rule, looks up sibling parameters by name in selectedIPConfigOb,
 * and toggles their ValueEn or replaces their ValueItems. Per-converter flags such as Adc1SeqBEn
 * or Adc2AvgEn are set on the window and then passed, with that converter's channel collection, to
 * the matching UpdateADCCh…OB helper. Interrupt sources are switched through UpdateINTCConfigOB
 * using INT_SRC_ names. For ADC1Sync the same change is applied to ADC1, ADC2 and ADC3 together,
 * and several rules depend on the selected footprint's name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace PinConfig
{
    public partial class MainWindow
    {
        /// <summary>
        /// Shared SelectionChanged handler for the ADC parameter combo boxes. Each box's Name must
        /// equal the parameter it edits, because comboBox.Name is what selects the block below. The
        /// blocks are separate ifs, not else-ifs, but a box has one Name, so only one block does
        /// work per event. The new choice comes from comboBox.SelectedItem, while sibling
        /// parameters are read through their stored Value.
        /// </summary>
        private void ADCIPConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The cast expects the sender to be a ComboBox. SelectedItem is compared by its
            // ToString() text throughout, so the items must render as the exact option strings,
            // such as "DISABLE" or "EOCA".
            ComboBox comboBox = sender as ComboBox;
            // A cleared selection ends the handler at once, so none of the rules below runs
            // without a chosen option.
            if (comboBox.SelectedItem == null)
            {
                return;
            }
            // Names containing "ADC" pass except ADC2Sync and ADC3Sync, so ADC1, ADC2, ADC3 and
            // ADC1Sync reach the rules. ADC1Sync then acts for all three converters. Both Contains
            // and the equality tests are case-sensitive.
            if (this.selectedIPConfigOb.Name.Contains("ADC") && (this.selectedIPConfigOb.Name != "ADC2Sync" && this.selectedIPConfigOb.Name != "ADC3Sync"))
            {
                // These seven lookups run on every ADC event, whichever box fired. First throws
                // InvalidOperationException when no parameter has the name, so every configuration
                // reaching here must contain all seven. item2 and item3 are the sequence A and B
                // triggers, item4 holds the EOCA/EOCB interrupt choices, item5 the AWD interrupt
                // choices, and item6 and item7 the EVT0 and EVT1 sources.
                IPParameter item = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "序列A通道重启").First<IPParameter>();
                IPParameter item2 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "序列A触发条件").First<IPParameter>();
                IPParameter item3 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "序列B触发条件").First<IPParameter>();
                IPParameter item4 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "扫描完成中断许可").First<IPParameter>();
                IPParameter item5 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "AWD中断").First<IPParameter>();
                IPParameter item6 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "片内触发源0").First<IPParameter>();
                IPParameter item7 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "片内触发源1").First<IPParameter>();
                // Scan modes in the first list use sequence A alone. Any other mode also runs
                // sequence B, so the options tied to sequence B are enabled again.
                if (comboBox.Name == "扫描模式")
                {
                    // For example, choosing SEQA_CONT disables item and the sequence B trigger,
                    // clears the SeqBEn flag of the affected converters, and narrows the interrupt
                    // choices to those without EOCB.
                    if (comboBox.SelectedItem.ToString() == "SEQA_SINGLESHOT" || comboBox.SelectedItem.ToString() == "SEQA_CONT" || comboBox.SelectedItem.ToString() == "SEQA_BUF")
                    {
                        // Any exception from these two setters is discarded, so the flag and
                        // option-list updates below still run.
                        try
                        {
                            item.ValueEn = false;
                            item3.ValueEn = false;
                        }
                        catch
                        {
                        }
                        // Each converter keeps its own SeqBEn flag. The flag is stored on the
                        // window and then passed, with that converter's channel collection, to
                        // UpdateADCChSeqBEnOB.
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1SeqBEn = false;
                            this.UpdateADCChSeqBEnOB(this.adc1ChCongfigOb, this.Adc1SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2SeqBEn = false;
                            this.UpdateADCChSeqBEnOB(this.adc2ChCongfigOb, this.Adc2SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3SeqBEn = false;
                            this.UpdateADCChSeqBEnOB(this.adc3ChCongfigOb, this.Adc3SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            // For ADC1Sync the chained assignment sets all three flags to false.
                            // Each of the three channel collections is then updated with its own
                            // flag.
                            this.Adc1SeqBEn = (this.Adc2SeqBEn = (this.Adc3SeqBEn = false));
                            this.UpdateADCChSeqBEnOB(this.adc1ChCongfigOb, this.Adc1SeqBEn);
                            this.UpdateADCChSeqBEnOB(this.adc2ChCongfigOb, this.Adc2SeqBEn);
                            this.UpdateADCChSeqBEnOB(this.adc3ChCongfigOb, this.Adc3SeqBEn);
                        }
                        // A new collection replaces the option list, leaving only EOCA and NONE.
                        // EOCB and ALL, which the full list below restores, are absent while
                        // sequence B is off.
                        item4.ValueItems = new ObservableCollection<string>
                        {
                            "EOCA",
                            "NONE"
                        };
                        // The AWD interrupt list is reshaped only on footprints whose name
                        // contains HC32F460 or HC32A460. On other devices the AWD choices stay as
                        // they are.
                        if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            item5.ValueItems = new ObservableCollection<string>
                            {
                                "DISABLE",
                                "SEQA"
                            };
                        }
                    }
                    else
                    {
                        // Leaving a sequence-A-only mode re-enables item and the sequence B
                        // trigger. These setters are not inside a try block.
                        item.ValueEn = true;
                        item3.ValueEn = true;
                        // When sequence B is re-enabled in the synchronous configuration, all
                        // three SeqBEn flags and channel lists are re-enabled together.
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1SeqBEn = true;
                            this.UpdateADCChSeqBEnOB(this.adc1ChCongfigOb, this.Adc1SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2SeqBEn = true;
                            this.UpdateADCChSeqBEnOB(this.adc2ChCongfigOb, this.Adc2SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3SeqBEn = true;
                            this.UpdateADCChSeqBEnOB(this.adc3ChCongfigOb, this.Adc3SeqBEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1SeqBEn = (this.Adc2SeqBEn = (this.Adc3SeqBEn = true));
                            this.UpdateADCChSeqBEnOB(this.adc1ChCongfigOb, this.Adc1SeqBEn);
                            this.UpdateADCChSeqBEnOB(this.adc2ChCongfigOb, this.Adc2SeqBEn);
                            this.UpdateADCChSeqBEnOB(this.adc3ChCongfigOb, this.Adc3SeqBEn);
                        }
                        // The full interrupt list comes back: both sequence events, ALL and NONE.
                        item4.ValueItems = new ObservableCollection<string>
                        {
                            "ALL",
                            "EOCA",
                            "EOCB",
                            "NONE"
                        };
                        // On the same HC32F460/HC32A460 footprints the AWD list regains SEQB and
                        // ALL alongside DISABLE and SEQA.
                        if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            item5.ValueItems = new ObservableCollection<string>
                            {
                                "DISABLE",
                                "SEQA",
                                "SEQB",
                                "ALL"
                            };
                        }
                    }
                }
                // Recomputes which on-chip sources stay enabled after a new sequence A trigger. If
                // sequence B is enabled and set to EVT0_EVT1, none of the branches below matches,
                // so both sources keep their current state.
                if (comboBox.Name == "序列A触发条件")
                {
                    // The two triggers share the on-chip sources EVT0 and EVT1, so a source must
                    // stay enabled while either sequence uses it. Sequence B is treated as
                    // claiming nothing when it is disabled, SOFTWARE or on the pin trigger. In that case
                    // sequence A's choice alone decides both sources; for example, SOFTWARE leaves
                    // both disabled.
                    if (!item3.ValueEn || item3.Value == "SOFTWARE" || item3.Value == "ADTRG_PIN")
                    {
                        item6.ValueEn = false;
                        item7.ValueEn = false;
                        if (comboBox.SelectedItem.ToString() == "EVT0")
                        {
                            item6.ValueEn = true;
                        }
                        else if (comboBox.SelectedItem.ToString() == "EVT1")
                        {
                            item7.ValueEn = true;
                        }
                        else if (comboBox.SelectedItem.ToString() == "EVT0_EVT1")
                        {
                            item6.ValueEn = true;
                            item7.ValueEn = true;
                        }
                    }
                    else if (item3.Value == "EVT0")
                    {
                        // Sequence B already holds EVT0, so item6 is left alone and only item7
                        // follows sequence A. A choice containing "EVT1" (EVT1 or EVT0_EVT1)
                        // enables it, and anything else disables it. Example: B=EVT0 and
                        // A=SOFTWARE leaves item6 as it was and item7 disabled.
                        if (comboBox.SelectedItem.ToString().Contains("EVT1"))
                        {
                            item7.ValueEn = true;
                        }
                        else
                        {
                            item7.ValueEn = false;
                        }
                    }
                    else if (item3.Value == "EVT1")
                    {
                        // Mirror case: sequence B holds EVT1, so item7 is left alone. item6 is
                        // enabled only when sequence A's choice contains "EVT0". For example,
                        // A=EVT0_EVT1 enables it and A=ADTRG_PIN disables it.
                        if (comboBox.SelectedItem.ToString().Contains("EVT0"))
                        {
                            item6.ValueEn = true;
                        }
                        else
                        {
                            item6.ValueEn = false;
                        }
                    }
                }
                // Counterpart rule for a new sequence B trigger, with sequence A's stored Value as
                // the other claimant. Here sequence A counts as claiming nothing only when it is
                // SOFTWARE or ADTRG_PIN; its ValueEn is not consulted. An A value of EVT0_EVT1
                // matches no branch and leaves both sources unchanged.
                if (comboBox.Name == "序列B触发条件")
                {
                    // Example: A=ADTRG_PIN and B=EVT0_EVT1 first clears both sources, then enables
                    // both. With B=SOFTWARE both stay cleared.
                    if (item2.Value == "SOFTWARE" || item2.Value == "ADTRG_PIN")
                    {
                        item6.ValueEn = false;
                        item7.ValueEn = false;
                        if (comboBox.SelectedItem.ToString() == "EVT0")
                        {
                            item6.ValueEn = true;
                        }
                        else if (comboBox.SelectedItem.ToString() == "EVT1")
                        {
                            item7.ValueEn = true;
                        }
                        else if (comboBox.SelectedItem.ToString() == "EVT0_EVT1")
                        {
                            item6.ValueEn = true;
                            item7.ValueEn = true;
                        }
                    }
                    else if (item2.Value == "EVT0")
                    {
                        // Sequence A holds EVT0, so only item7 follows sequence B's choice. B=EVT1
                        // enables it, and B=SOFTWARE disables it.
                        if (comboBox.SelectedItem.ToString().Contains("EVT1"))
                        {
                            item7.ValueEn = true;
                        }
                        else
                        {
                            item7.ValueEn = false;
                        }
                    }
                    else if (item2.Value == "EVT1")
                    {
                        // Sequence A holds EVT1, so only item6 follows sequence B's choice. It is
                        // enabled when the choice contains "EVT0".
                        if (comboBox.SelectedItem.ToString().Contains("EVT0"))
                        {
                            item6.ValueEn = true;
                        }
                        else
                        {
                            item6.ValueEn = false;
                        }
                    }
                }
                // Maps the scan-complete interrupt choice to INTC entries. When the affected
                // converter has no enabled channel, the guard below returns from the whole handler
                // and no entry is written.
                if (comboBox.Name == "扫描完成中断许可")
                {
                    // The synchronous branch writes entries for ADC1 and ADC2, plus ADC3 on the
                    // footprints listed below. It reacts only to NONE and EOCA; any other choice
                    // leaves the INTC entries as they were.
                    if (this.selectedIPConfigOb.Name.Contains("Sync"))
                    {
                        // flag becomes the OR of En over ADC1's channels, so one enabled channel
                        // is enough, while an empty list counts as none enabled. ADC1's list alone
                        // decides for the whole synchronous group.
                        bool flag = false;
                        foreach (ADCCH aDCCH in this.adc1ChCongfigOb)
                        {
                            flag |= aDCCH.En;
                        }
                        if (!flag)
                        {
                            return;
                        }
                        // NONE turns off both the EOCA and EOCB sources of every converter written
                        // in this branch.
                        if (comboBox.SelectedItem.ToString() == "NONE")
                        {
                            this.UpdateINTCConfigOB("INT_SRC_ADC1_EOCA", false) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC1_EOCB", false) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC2_EOCA", false) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC2_EOCB", false) ;
                            // ADC3 sources are written only when the footprint name contains one
                            // of these eight part names. Any other footprint gets ADC1 and ADC2
                            // entries only.
                            if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32F4A2") || this.selectedFootPrint.Name.Contains("HC32F467") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32A448") || this.selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_EOCA", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_EOCB", false);
                            }
                        }
                        else if (comboBox.SelectedItem.ToString() == "EOCA")
                        {
                            // EOCA enables the sequence A complete source and explicitly clears
                            // EOCB for each converter, so no EOCB entry from an earlier choice
                            // stays on.
                            this.UpdateINTCConfigOB("INT_SRC_ADC1_EOCA", true) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC1_EOCB", false) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC2_EOCA", true) ;
                            this.UpdateINTCConfigOB("INT_SRC_ADC2_EOCB", false) ;
                            if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32F4A2") || this.selectedFootPrint.Name.Contains("HC32F467") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32A448") || this.selectedFootPrint.Name.Contains("HC32F334"))
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_EOCA", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_EOCB", false);
                            }
                        }
                    }
                    else
                    {
                        // Non-synchronous branch: the same any-enabled-channel guard is applied to
                        // the selected converter's own channel list. A name other than ADC1, ADC2
                        // or ADC3 skips the guard and goes straight to the mapping.
                        bool flag = false;
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            foreach (ADCCH aDCCH in this.adc1ChCongfigOb)
                            {
                                flag |= aDCCH.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            foreach (ADCCH aDCCH2 in this.adc2ChCongfigOb)
                            {
                                flag |= aDCCH2.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            foreach (ADCCH aDCCH3 in this.adc3ChCongfigOb)
                            {
                                flag |= aDCCH3.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        // Source names are built from the configuration name. For ADC2 with NONE,
                        // the calls target INT_SRC_ADC2_EOCA and INT_SRC_ADC2_EOCB, both with
                        // false.
                        if (comboBox.SelectedItem.ToString() == "NONE")
                        {
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCA", false);
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCB", false);
                        }
                        else if (comboBox.SelectedItem.ToString() == "ALL")
                        {
                            // ALL enables both sources. Each of the four recognised choices writes
                            // both entries, so after any of them the pair matches the choice
                            // exactly; an unlisted choice writes nothing.
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCA", true);
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCB", true);
                        }
                        else if (comboBox.SelectedItem.ToString() == "EOCA")
                        {
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCA", true);
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCB", false);
                        }
                        else if (comboBox.SelectedItem.ToString() == "EOCB")
                        {
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCA", false);
                            this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_EOCB", true);
                        }
                    }
                }
                // AVG rule: DISABLE clears the averaging flag of the affected converters and
                // disables the "平均次数" parameter. Any other value sets the flag and enables the
                // parameter.
                if (comboBox.Name == "AVG功能")
                {
                    // This lookup runs only when the AVG box fires. So "平均次数" must exist only in
                    // configurations that offer that box, unlike the seven lookups above.
                    IPParameter item8 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "平均次数").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AvgEn = false;
                            this.UpdateADCChAvgEnOB(this.adc1ChCongfigOb, this.Adc1AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AvgEn = false;
                            this.UpdateADCChAvgEnOB(this.adc2ChCongfigOb, this.Adc2AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AvgEn = false;
                            this.UpdateADCChAvgEnOB(this.adc3ChCongfigOb, this.Adc3AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1AvgEn = (this.Adc2AvgEn = (this.Adc3AvgEn = false));
                            this.UpdateADCChAvgEnOB(this.adc1ChCongfigOb, this.Adc1AvgEn);
                            this.UpdateADCChAvgEnOB(this.adc2ChCongfigOb, this.Adc2AvgEn);
                            this.UpdateADCChAvgEnOB(this.adc3ChCongfigOb, this.Adc3AvgEn);
                        }
                        // The count parameter changes after the flag branches, whichever branch
                        // ran. A configuration name matching none of the four leaves the flags
                        // untouched but still disables the parameter.
                        item8.ValueEn = false;
                    }
                    else
                    {
                        // Every value other than DISABLE counts as enabling averaging. A new
                        // averaging option therefore needs no change in this block.
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AvgEn = true;
                            this.UpdateADCChAvgEnOB(this.adc1ChCongfigOb, this.Adc1AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AvgEn = true;
                            this.UpdateADCChAvgEnOB(this.adc2ChCongfigOb, this.Adc2AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AvgEn = true;
                            this.UpdateADCChAvgEnOB(this.adc3ChCongfigOb, this.Adc3AvgEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            // For ADC1Sync all three averaging flags are set together, and each
                            // channel collection is updated with its own flag.
                            this.Adc1AvgEn = (this.Adc2AvgEn = (this.Adc3AvgEn = true));
                            this.UpdateADCChAvgEnOB(this.adc1ChCongfigOb, this.Adc1AvgEn);
                            this.UpdateADCChAvgEnOB(this.adc2ChCongfigOb, this.Adc2AvgEn);
                            this.UpdateADCChAvgEnOB(this.adc3ChCongfigOb, this.Adc3AvgEn);
                        }
                        item8.ValueEn = true;
                    }
                }
                // AWD rule: the same pattern as AVG, driving the AwdEn flags, their channel
                // collections and the ValueEn of "AWD模式".
                if (comboBox.Name == "AWD功能")
                {
                    IPParameter item9 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "AWD模式").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1AwdEn = (this.Adc2AwdEn = (this.Adc3AwdEn = false));
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        item9.ValueEn = false;
                    }
                    else
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1AwdEn = (this.Adc2AwdEn = (this.Adc3AwdEn = true));
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        item9.ValueEn = true;
                    }
                }
                // The AWD0 rule shares the AwdEn flags and UpdateADCChAwdEnOB with the AWD block
                // above, so both boxes write the same per-converter state. Only the mode parameter
                // they toggle differs.
                if (comboBox.Name == "AWD0功能")
                {
                    IPParameter item10 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "AWD0模式").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AwdEn = false;
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1AwdEn = (this.Adc2AwdEn = (this.Adc3AwdEn = false));
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        item10.ValueEn = false;
                    }
                    else
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3AwdEn = true;
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1AwdEn = (this.Adc2AwdEn = (this.Adc3AwdEn = true));
                            this.UpdateADCChAwdEnOB(this.adc1ChCongfigOb, this.Adc1AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc2ChCongfigOb, this.Adc2AwdEn);
                            this.UpdateADCChAwdEnOB(this.adc3ChCongfigOb, this.Adc3AwdEn);
                        }
                        item10.ValueEn = true;
                    }
                }
                // The AWD1 rule uses the separate Awd1En flags and UpdateADCChAwd1EnOB, so it
                // changes state independently of the AWD and AWD0 boxes.
                if (comboBox.Name == "AWD1功能")
                {
                    IPParameter item11 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "AWD1模式").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1Awd1En = false;
                            this.UpdateADCChAwd1EnOB(this.adc1ChCongfigOb, this.Adc1Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2Awd1En = false;
                            this.UpdateADCChAwd1EnOB(this.adc2ChCongfigOb, this.Adc2Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3Awd1En = false;
                            this.UpdateADCChAwd1EnOB(this.adc3ChCongfigOb, this.Adc3Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1Awd1En = (this.Adc2Awd1En = (this.Adc3Awd1En = false));
                            this.UpdateADCChAwd1EnOB(this.adc1ChCongfigOb, this.Adc1Awd1En);
                            this.UpdateADCChAwd1EnOB(this.adc2ChCongfigOb, this.Adc2Awd1En);
                            this.UpdateADCChAwd1EnOB(this.adc3ChCongfigOb, this.Adc3Awd1En);
                        }
                        item11.ValueEn = false;
                    }
                    else
                    {
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            this.Adc1Awd1En = true;
                            this.UpdateADCChAwd1EnOB(this.adc1ChCongfigOb, this.Adc1Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            this.Adc2Awd1En = true;
                            this.UpdateADCChAwd1EnOB(this.adc2ChCongfigOb, this.Adc2Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            this.Adc3Awd1En = true;
                            this.UpdateADCChAwd1EnOB(this.adc3ChCongfigOb, this.Adc3Awd1En);
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC1Sync")
                        {
                            this.Adc1Awd1En = (this.Adc2Awd1En = (this.Adc3Awd1En = true));
                            this.UpdateADCChAwd1EnOB(this.adc1ChCongfigOb, this.Adc1Awd1En);
                            this.UpdateADCChAwd1EnOB(this.adc2ChCongfigOb, this.Adc2Awd1En);
                            this.UpdateADCChAwd1EnOB(this.adc3ChCongfigOb, this.Adc3Awd1En);
                        }
                        item11.ValueEn = true;
                    }
                }
                // Maps the AWD interrupt choice to INTC sources. It is guarded by the same
                // any-enabled-channel check as the scan-complete block, which returns from the
                // handler when no channel is enabled.
                if (comboBox.Name == "AWD中断")
                {
                    if (this.selectedIPConfigOb.Name.Contains("Sync"))
                    {
                        // As in the scan-complete block, ADC1's channel list alone decides for the
                        // synchronous group.
                        bool flag = false;
                        foreach (ADCCH aDCCH in this.adc1ChCongfigOb)
                        {
                            flag |= aDCCH.En;
                        }
                        if (!flag)
                        {
                            return;
                        }
                        // HC32F460/HC32A460 parts use CHCMP and SEQCMP sources for ADC1 and ADC2.
                        // DISABLE clears all four and SEQA sets all four, while SEQB or ALL write
                        // nothing in this branch.
                        if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            if (comboBox.SelectedItem.ToString() == "DISABLE")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CHCMP", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_SEQCMP", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CHCMP", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_SEQCMP", false);
                            }
                            else if (comboBox.SelectedItem.ToString() == "SEQA")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CHCMP", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_SEQCMP", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CHCMP", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_SEQCMP", true);
                            }
                        }
                        // The other listed parts use CMP0 and CMP1 for all three converters. The
                        // two footprint checks are separate ifs, so a name matching neither family
                        // writes no entries.
                        if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32F4A2") || this.selectedFootPrint.Name.Contains("HC32F467") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32A448") || this.selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            if (comboBox.SelectedItem.ToString() == "DISABLE")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", false);
                            }
                            else if (comboBox.SelectedItem.ToString() == "AWD0")
                            {
                                // AWD0 turns on CMP0 only and AWD1 turns on CMP1 only, each
                                // clearing the other. Any remaining choice reaches the final else,
                                // which enables both; for example, ALL sets all six entries to
                                // true.
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", false);
                            }
                            else if (comboBox.SelectedItem.ToString() == "AWD1")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", true);
                            }
                            else
                            {
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC1_CMP1", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC2_CMP1", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_ADC3_CMP1", true);
                            }
                        }
                    }
                    else
                    {
                        // Non-synchronous branch: the guard runs on the selected converter's own
                        // channels, and names are built from the configuration name. For example,
                        // ADC3 with AWD1 gives INT_SRC_ADC3_CMP0 false and INT_SRC_ADC3_CMP1 true.
                        bool flag = false;
                        if (this.selectedIPConfigOb.Name == "ADC1")
                        {
                            foreach (ADCCH aDCCH in this.adc1ChCongfigOb)
                            {
                                flag |= aDCCH.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC2")
                        {
                            foreach (ADCCH ddc in this.adc2ChCongfigOb)
                            {
                                flag |= ddc.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        else if (this.selectedIPConfigOb.Name == "ADC3")
                        {
                            foreach (ADCCH ddc in this.adc3ChCongfigOb)
                            {
                                flag |= ddc.En;
                            }
                            if (!flag)
                            {
                                return;
                            }
                        }
                        if (this.selectedFootPrint.Name.Contains("HC32F460") || this.selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            if (comboBox.SelectedItem.ToString() == "DISABLE")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CHCMP", false);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_SEQCMP", false);
                            }
                            else
                            {
                                // On the HC32F460 family, every choice other than DISABLE,
                                // including SEQB and ALL, enables both CHCMP and SEQCMP for the
                                // selected converter.
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CHCMP", true);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_SEQCMP", true);
                            }
                        }
                        if (this.selectedFootPrint.Name.Contains("HC32F4A0") || this.selectedFootPrint.Name.Contains("HC32F448") || this.selectedFootPrint.Name.Contains("HC32M441") || this.selectedFootPrint.Name.Contains("HC32F4A2") || this.selectedFootPrint.Name.Contains("HC32F467") || this.selectedFootPrint.Name.Contains("HC32A4A0") || this.selectedFootPrint.Name.Contains("HC32A448") || this.selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            if (comboBox.SelectedItem.ToString() == "DISABLE")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP1", false);
                            }
                            else if (comboBox.SelectedItem.ToString() == "AWD0")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP1", false);
                            }
                            else if (comboBox.SelectedItem.ToString() == "AWD1")
                            {
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP0", false);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP1", true);
                            }
                            else
                            {
                                // Any choice other than DISABLE, AWD0 or AWD1 enables both
                                // comparison sources of the selected converter.
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP0", true);
                                this.UpdateINTCConfigOB("INT_SRC_" + this.selectedIPConfigOb.Name + "_CMP1", true);
                            }
                        }
                    }
                }
                // PGA rule: DISABLE disables the gain, VSS and channel parameters together, and
                // any other value enables all three.
                if (comboBox.Name == "PGA功能")
                {
                    IPParameter item12 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGAGAIN").First<IPParameter>();
                    IPParameter item13 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGAVSS").First<IPParameter>();
                    IPParameter item14 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGACH").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        item12.ValueEn = false;
                        item13.ValueEn = false;
                        item14.ValueEn = false;
                    }
                    else
                    {
                        item12.ValueEn = true;
                        item13.ValueEn = true;
                        item14.ValueEn = true;
                    }
                }
                // The numbered PGA boxes follow the same rule but toggle only their own GAIN and
                // VSS parameters. Each pair is looked up only when its box fires.
                if (comboBox.Name == "PGA1功能")
                {
                    IPParameter item15 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA1GAIN").First<IPParameter>();
                    IPParameter item16 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA1VSS").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        item15.ValueEn = false;
                        item16.ValueEn = false;
                    }
                    else
                    {
                        item15.ValueEn = true;
                        item16.ValueEn = true;
                    }
                }
                if (comboBox.Name == "PGA2功能")
                {
                    IPParameter item17 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA2GAIN").First<IPParameter>();
                    IPParameter item18 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA2VSS").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        item17.ValueEn = false;
                        item18.ValueEn = false;
                    }
                    else
                    {
                        item17.ValueEn = true;
                        item18.ValueEn = true;
                    }
                }
                if (comboBox.Name == "PGA3功能")
                {
                    IPParameter item19 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA3GAIN").First<IPParameter>();
                    IPParameter item20 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA3VSS").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        item19.ValueEn = false;
                        item20.ValueEn = false;
                    }
                    else
                    {
                        item19.ValueEn = true;
                        item20.ValueEn = true;
                    }
                }
                if (comboBox.Name == "PGA4功能")
                {
                    IPParameter item21 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA4GAIN").First<IPParameter>();
                    IPParameter item22 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "PGA4VSS").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        item21.ValueEn = false;
                        item22.ValueEn = false;
                    }
                    else
                    {
                        item21.ValueEn = true;
                        item22.ValueEn = true;
                    }
                }
                // The three sample-and-hold enables share one sample-time parameter, which stays
                // enabled while any of them is on.
                if (comboBox.Name == "采样保持SH1使能")
                {
                    IPParameter item23 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持采样时间选择").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        // Disabling SH1 disables the shared time only if SH2 and SH3 are both
                        // stored as exactly "DISABLE". For example, SH1 DISABLE with SH2 on any
                        // other value leaves it enabled. The other two are read from their
                        // parameters' stored Value, not from their controls.
                        if (this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH2使能").First<IPParameter>().Value == "DISABLE" && this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH3使能").First<IPParameter>().Value == "DISABLE")
                        {
                            item23.ValueEn = false;
                        }
                    }
                    else
                    {
                        // Turning any unit on enables the shared sample time unconditionally,
                        // whatever the other two hold.
                        item23.ValueEn = true;
                    }
                }
                if (comboBox.Name == "采样保持SH2使能")
                {
                    IPParameter item24 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持采样时间选择").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        // Same rule from SH2's side: the shared time is disabled only when SH1 and
                        // SH3 are both "DISABLE".
                        if (this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH1使能").First<IPParameter>().Value == "DISABLE" && this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH3使能").First<IPParameter>().Value == "DISABLE")
                        {
                            item24.ValueEn = false;
                        }
                    }
                    else
                    {
                        item24.ValueEn = true;
                    }
                }
                if (comboBox.Name == "采样保持SH3使能")
                {
                    IPParameter item25 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持采样时间选择").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "DISABLE")
                    {
                        // Same rule from SH3's side: the shared time is disabled only when SH1 and
                        // SH2 are both "DISABLE".
                        if (this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH1使能").First<IPParameter>().Value == "DISABLE" && this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "采样保持SH2使能").First<IPParameter>().Value == "DISABLE")
                        {
                            item25.ValueEn = false;
                        }
                    }
                    else
                    {
                        item25.ValueEn = true;
                    }
                }
                // Oversampling rule: NORMAL disables the shift-selection parameter "过采样移位选择", and
                // any other mode enables it.
                if (comboBox.Name == "过采样模式")
                {
                    IPParameter item26 = this.selectedIPConfigOb.Where<IPParameter>((IPParameter adc) => adc.Name == "过采样移位选择").First<IPParameter>();
                    if (comboBox.SelectedItem.ToString() == "NORMAL")
                    {
                        item26.ValueEn = false;
                    }
                    else
                    {
                        item26.ValueEn = true;
                    }
                }
            }
        }

    }
}
