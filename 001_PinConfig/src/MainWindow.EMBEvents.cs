/*
 * Keeps the EMB parameter list consistent while the user edits it. One SelectionChanged handler is
 * shared by the EMB combo boxes and branches on the sending combo box's Name. Choosing a unit
 * binds that unit's GARLATIXOb<IPParameter> to dockPanel_EMB and listView_EMB, and every other
 * branch reads that list back from the panel's DataContext, so a unit must be chosen before any
 * other combo box fires. Parameters are found by exact name, and their dependent rows are reached
 * by fixed offsets or fixed indexes, so the handler relies on the row order of the list for the
 * selected footprint. Enabling a source unlocks its dependent rows through ValueEn; disabling one
 * resets a row shared by a group only when no other member still reads ENABLE, and interrupt rows
 * also add or remove the unit's interrupt source through UpdateINTCConfigOB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    public partial class MainWindow : Window
    {

        // EMB 组件由用户选择的单元末尾数字控制 多选框级联 初始化或者单元选择发生改变时调用
        private void EMBM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler assumes sender is a ComboBox. The branches below are separate if
            // statements rather than an else chain, so a name that meets several conditions runs
            // each matching branch in turn.
            ComboBox cb = sender as ComboBox;
            // A null selection, for example while the items are being replaced, leaves every
            // parameter untouched.
            if (cb.SelectedItem == null)
                return;
            // This branch rebinds both the panel and the list, so the later branches of this
            // handler, and later events, see the chosen unit's parameters.
            if (cb.Name == "模块单元")
            {
                string module = cb.SelectedItem.ToString();
                // The unit's number is the text after "EMB" in the selected item, so an item
                // "EMB1" selects parameter set "EMB_1". First() throws if no set has that
                // name, so every listed unit needs a matching entry in ipConfigObList.
                GARLATIXOb<IPParameter> ob = ipConfigObList.Where(ip => ip.Name == "EMB_" + module.Substring(module.IndexOf("EMB") + 3)).First();
                ((DockPanel)FindName("dockPanel_EMB")).DataContext = ob;
                ((ListView)FindName("listView_EMB")).ItemsSource = ob;
            }
            // Source rows follow one pattern: ENABLE makes a dependent row editable, and DISABLE
            // resets that row to DISABLE and locks it. Which row depends on this source, and
            // whether other sources share it, is decided by the footprint name.
            if (cb.Name == "振荡器停止输出控制使能")
            {
                string value = cb.SelectedItem.ToString();
                // Reads back the list bound by the unit branch, so this branch needs a unit to
                // have been chosen first.
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                // IndexOf of the First match gives the position of the row whose name equals the
                // combo box name. First throws if no row has that name, and every offset below is
                // relative to this position.
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // For footprint names containing any part string in this list, the row right after
                // this one depends on this source alone, so it is reset without looking at any
                // other source.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                {
                    // ENABLE only unlocks the dependent row; its current value is left for the
                    // user to choose.
                    if (value == "ENABLE")
                        emb[index + 1].ValueEn = true;
                    else
                    {
                        // Value is set before ValueEn is cleared, so a locked row never keeps an
                        // ENABLE choice.
                        emb[index + 1].Value = "DISABLE";
                        emb[index + 1].ValueEn = false;
                    }
                }
                // For this second list the source is the first of five consecutive sources, at
                // offsets 0 to 4, that share one dependent row at offset 5.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (value == "ENABLE")
                        emb[index + 5].ValueEn = true;
                    else
                    {
                        // The shared row is reset only if the other four sources, at offsets 1 to
                        // 4, all read DISABLE; otherwise another source still needs it, and it
                        // stays as it is.
                        if (emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE" && emb[index + 3].Value == "DISABLE" && emb[index + 4].Value == "DISABLE")
                        {
                            emb[index + 5].Value = "DISABLE";
                            emb[index + 5].ValueEn = false;
                        }
                    }
                }
            }
            // Second source of the five-row group: with this row at position i, the siblings sit
            // at i-1 and at i+1 to i+3, and the shared row is at i+4. Unlike the first source,
            // this branch runs whatever the footprint is.
            if (cb.Name == "SramECC校验错误控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if (value == "ENABLE")
                    emb[index + 4].ValueEn = true;
                else
                {
                    // Example: if this row is at 11, then rows 10, 12, 13 and 14 must all read
                    // DISABLE before row 15 is reset.
                    if (emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE" && emb[index + 3].Value == "DISABLE")
                    {
                        emb[index + 4].Value = "DISABLE";
                        emb[index + 4].ValueEn = false;
                    }
                }
            }
            // Third source of the group, under either of two names: siblings at i-2, i-1, i+1 and
            // i+2, shared row at i+3.
            if (cb.Name == "Sram奇偶校验错误控制使能" || cb.Name == "Ram奇偶校验错误控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if (value == "ENABLE")
                    emb[index + 3].ValueEn = true;
                else
                {
                    if (emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE")
                    {
                        emb[index + 3].Value = "DISABLE";
                        emb[index + 3].ValueEn = false;
                    }
                }
            }
            // Fourth source: siblings at i-3 to i-1 and at i+1, shared row at i+2.
            if (cb.Name == "LockUp控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if (value == "ENABLE")
                    emb[index + 2].ValueEn = true;
                else
                {
                    if (emb[index - 3].Value == "DISABLE" && emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE")
                    {
                        emb[index + 2].Value = "DISABLE";
                        emb[index + 2].ValueEn = false;
                    }
                }
            }
            // Fifth and last source: all four siblings precede it, and the shared row is directly
            // after it.
            if (cb.Name == "PVD检测控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if (value == "ENABLE")
                    emb[index + 1].ValueEn = true;
                else
                {
                    if (emb[index - 4].Value == "DISABLE" && emb[index - 3].Value == "DISABLE" && emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE")
                    {
                        emb[index + 1].Value = "DISABLE";
                        emb[index + 1].ValueEn = false;
                    }
                }
            }
            // Comparator sources form a second group with its own shared row. The size of the
            // group, and so every offset, depends on which footprint list matches.
            if (cb.Name == "CMP1比较结果控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // For this list the group is three rows, CMP1 to CMP3, and the shared row follows
                // at CMP1's position plus 3.
                if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334")))
                {
                    if (value == "ENABLE")
                        emb[index + 3].ValueEn = true;
                    else if (emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE")
                    {
                        emb[index + 3].Value = "DISABLE";
                        emb[index + 3].ValueEn = false;
                    }
                }
                // For this list there are four comparator rows, so the shared row is at offset 4,
                // and all three later comparator rows must read DISABLE before it is reset.
                if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448")))
                {
                    if (value == "ENABLE")
                        emb[index + 4].ValueEn = true;
                    else if (emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE" && emb[index + 3].Value == "DISABLE")
                    {
                        emb[index + 4].Value = "DISABLE";
                        emb[index + 4].ValueEn = false;
                    }
                }
            }
            // Second comparator: every offset shifts by one, its sibling CMP1 is at i-1, and the
            // shared row is one step nearer than it is from CMP1.
            if (cb.Name == "CMP2比较结果控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334")))
                {
                    // Example in the three-row group: CMP1 at 20 puts CMP2 at 21, CMP3 at 22 and
                    // the shared row at 23, reached here as 21+2.
                    if (value == "ENABLE")
                        emb[index + 2].ValueEn = true;
                    else if (emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE")
                    {
                        emb[index + 2].Value = "DISABLE";
                        emb[index + 2].ValueEn = false;
                    }
                }
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    if (value == "ENABLE")
                        emb[index + 3].ValueEn = true;
                    else if (emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE" && emb[index + 2].Value == "DISABLE")
                    {
                        emb[index + 3].Value = "DISABLE";
                        emb[index + 3].ValueEn = false;
                    }
                }
            }
            // Third comparator: in the three-row group it is the last source, so both siblings
            // precede it and the shared row is directly after it.
            if (cb.Name == "CMP3比较结果控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F334")))
                {
                    if (value == "ENABLE")
                        emb[index + 1].ValueEn = true;
                    else if (emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE")
                    {
                        emb[index + 1].Value = "DISABLE";
                        emb[index + 1].ValueEn = false;
                    }
                }
                // In the four-row group the third comparator still has CMP4 after it, so the
                // shared row is two steps ahead and CMP4 at i+1 joins the sibling check.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    if (value == "ENABLE")
                        emb[index + 2].ValueEn = true;
                    else if (emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE" && emb[index + 1].Value == "DISABLE")
                    {
                        emb[index + 2].Value = "DISABLE";
                        emb[index + 2].ValueEn = false;
                    }
                }
            }
            // The fourth comparator only exists in the four-row group. For a footprint name
            // outside this list, the combo box changes nothing here.
            if (cb.Name == "CMP4比较结果控制使能")
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // Siblings CMP1 to CMP3 sit at i-3 to i-1, and the shared row follows directly.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    if (value == "ENABLE")
                        emb[index + 1].ValueEn = true;
                    else if (emb[index - 3].Value == "DISABLE" && emb[index - 2].Value == "DISABLE" && emb[index - 1].Value == "DISABLE")
                    {
                        emb[index + 1].Value = "DISABLE";
                        emb[index + 1].ValueEn = false;
                    }
                }
            }
            // Port input rows come as a block of five: the enable row at i, settings at i+1 and
            // i+2, a row at i+3 that depends on the i+2 setting, and a final row at i+4. The row
            // at i+2 is the one handled by the filter branch below.
            if (cb.Name.Contains("端口") && cb.Name.Contains("输入控制使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                if (value == "ENABLE")
                {
                    emb[index + 1].ValueEn = true;
                    emb[index + 2].ValueEn = true;
                    // Row i+3 is unlocked only when row i+2 currently reads ENABLE, the same rule
                    // the filter branch applies when row i+2 itself changes.
                    if (emb[index + 2].Value == "ENABLE")
                        emb[index + 3].ValueEn = true;
                    else
                        emb[index + 3].ValueEn = false;
                    emb[index + 4].ValueEn = true;
                }
                else
                {
                    // Disabling locks the three settings but leaves their values, so enabling
                    // again shows the earlier choices; only row i+4 is also forced to DISABLE.
                    emb[index + 1].ValueEn = false;
                    emb[index + 2].ValueEn = false;
                    emb[index + 3].ValueEn = false;
                    emb[index + 4].Value = "DISABLE";
                    emb[index + 4].ValueEn = false;
                }
            }
            // The filter combo box is row i+2 of a port block, so index - 2 is the port's enable
            // row and index + 1 is the row that depends on both.
            if (cb.Name.Contains("端口") && cb.Name.Contains("输入数字滤波使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // Example: with the port enable at 30 reading ENABLE and this row at 32 set to
                // ENABLE, row 33 becomes editable. If either reads anything else, row 33 is locked
                // but keeps its value.
                if (value == "ENABLE" && emb[index - 2].Value == "ENABLE")
                    emb[index + 1].ValueEn = true;
                else
                    emb[index + 1].ValueEn = false;
            }
            // Every HRPWM short-circuit source shares one row at a fixed index, and each source
            // also owns the row directly after it.
            if (cb.Name.Contains("HRPWM_") && cb.Name.Contains("短路输出控制使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // The shared row is taken by position, not by name, so the list must have at least
                // 49 rows, with the intended row at position 48.
                int hrpwm_noz_alway_out_set_index = 48;
                if (value == "ENABLE")
                {
                    emb[index + 1].ValueEn = true;
                    emb[hrpwm_noz_alway_out_set_index].ValueEn = true;
                }
                else
                {
                    emb[index + 1].ValueEn = false;
                    // flag stays true only if none of the other HRPWM short-circuit rows reads
                    // ENABLE. With no such rows it also stays true, so the last source to be
                    // disabled resets the shared row.
                    bool flag = true;
                    foreach (IPParameter para in emb.Where(para => para.Name.Contains("HRPWM_") && para.Name.Contains("短路输出控制使能") && para.Name != cb.Name))
                    {
                        if (para.Value == "ENABLE")
                            flag = false;
                    }
                    if (flag)
                    {
                        emb[hrpwm_noz_alway_out_set_index].Value = "DISABLE";
                        emb[hrpwm_noz_alway_out_set_index].ValueEn = false;
                    }
                }
            }
            // TIMER6 short-circuit sources use the same shared-row scheme, but the fixed position
            // of the shared row depends on the footprint.
            if (cb.Name.Contains("TIMER6_") && cb.Name.Contains("短路输出控制使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // The default, 48 - 31 = 17, holds when no list below matches. The checks are not
                // exclusive, so if a name met several, the last matching assignment wins. In the
                // order written, the matches give 17, 43, 32, 35 or 44.
                int timer6_noz_alway_out_set_index = 48 - 31;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    timer6_noz_alway_out_set_index = 48 - 31;
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2"))
                    timer6_noz_alway_out_set_index = 48 - 5;
                if (selectedFootPrint.Name.Contains("HC32F467"))
                    timer6_noz_alway_out_set_index = 48 - 16;
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    timer6_noz_alway_out_set_index = 48 - 13;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    timer6_noz_alway_out_set_index = 48 - 4;
                if (value == "ENABLE")
                {
                    emb[index + 1].ValueEn = true;
                    emb[timer6_noz_alway_out_set_index].ValueEn = true;
                }
                else
                {
                    emb[index + 1].ValueEn = false;
                    bool flag = true;
                    // Only the other TIMER6 short-circuit rows are compared, by Value alone, and
                    // the shared row is reset once none of them reads ENABLE.
                    foreach (IPParameter para in emb.Where(para => para.Name.Contains("TIMER6_") && para.Name.Contains("短路输出控制使能") && para.Name != cb.Name))
                    {
                        if (para.Value == "ENABLE")
                            flag = false;
                    }
                    if (flag)
                    {
                        emb[timer6_noz_alway_out_set_index].Value = "DISABLE";
                        emb[timer6_noz_alway_out_set_index].ValueEn = false;
                    }
                }
            }
            // TIMER4 phase short-circuit sources follow the TIMER6 scheme with their own shared
            // row.
            if (cb.Name.Contains("TIMER4的") && cb.Name.Contains("相位短路输出控制使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                int index = emb.IndexOf(emb.Where(para => para.Name == cb.Name).First());
                // The position is 17 by default, then 17, 33, 32, 39 or 44 for the lists in order.
                // Only 33 and 39 differ from the TIMER6 table; for the other lists the two tables
                // agree.
                int timer4_noz_alway_out_set_index = 48 - 31;
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    timer4_noz_alway_out_set_index = 48 - 31;
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32A4A0"))
                    timer4_noz_alway_out_set_index = 48 - 15;
                if (selectedFootPrint.Name.Contains("HC32F467"))
                    timer4_noz_alway_out_set_index = 48 - 16;
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                    timer4_noz_alway_out_set_index = 48 - 9;
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    timer4_noz_alway_out_set_index = 48 - 4;
                if (value == "ENABLE")
                {
                    emb[index + 1].ValueEn = true;
                    emb[timer4_noz_alway_out_set_index].ValueEn = true;
                }
                else
                {
                    emb[index + 1].ValueEn = false;
                    bool flag = true;
                    foreach (IPParameter para in emb.Where(para => para.Name.Contains("TIMER4的") && para.Name.Contains("相位短路输出控制使能") && para.Name != cb.Name))
                    {
                        if (para.Value == "ENABLE")
                            flag = false;
                    }
                    if (flag)
                    {
                        emb[timer4_noz_alway_out_set_index].Value = "DISABLE";
                        emb[timer4_noz_alway_out_set_index].ValueEn = false;
                    }
                }
            }
            // For interrupt enable combo boxes, the interrupt source name is built from the digits
            // after EMB_ in the unit name, so EMB_2 gives INT_SRC_EMB_GR2.
            if (cb.Name.Contains("中断使能"))
            {
                string value = cb.SelectedItem.ToString();
                GARLATIXOb<IPParameter> emb = (GARLATIXOb<IPParameter>)((DockPanel)FindName("dockPanel_EMB")).DataContext;
                // Nothing is sent to the interrupt configuration unless the unit list as a whole
                // is enabled (En) and this combo box is enabled, so a locked row neither adds nor
                // removes the source.
                if (emb.En && cb.IsEnabled)
                {
                    if (value == "ENABLE")
                    {
                        // Enabling any interrupt row adds the source at once, without looking at
                        // the unit's other rows.
                        UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), true);
                    }
                    else
                    {
                        // Disabling removes the source only when every checked row of the unit
                        // reads DISABLE or is locked. The checked rows are fixed indexes that
                        // differ per footprint list, and for some lists per unit. If no list
                        // matches, the source stays in place.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        {
                            // Four rows are checked here: 1, 5, 10 and 17.
                            if ((emb[1].Value == "DISABLE" || !emb[1].ValueEn) && (emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[10].Value == "DISABLE" || !emb[10].ValueEn) && (emb[17].Value == "DISABLE" || !emb[17].ValueEn))
                                UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                        }
                        if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32A4A0"))
                        {
                            // Units are matched by exact name. Units 0 to 3 check row 43 last, and
                            // later units check row 33 instead; the other six rows checked, 1 to
                            // 26 in steps of 5, are the same for all units.
                            if (emb.Name == "EMB_0" || emb.Name == "EMB_1" || emb.Name == "EMB_2" || emb.Name == "EMB_3")
                            {
                                if ((emb[1].Value == "DISABLE" || !emb[1].ValueEn) && (emb[6].Value == "DISABLE" || !emb[6].ValueEn) && (emb[11].Value == "DISABLE" || !emb[11].ValueEn) && (emb[16].Value == "DISABLE" || !emb[16].ValueEn) && (emb[21].Value == "DISABLE" || !emb[21].ValueEn) && (emb[26].Value == "DISABLE" || !emb[26].ValueEn) && (emb[43].Value == "DISABLE" || !emb[43].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                            else
                            {
                                if ((emb[1].Value == "DISABLE" || !emb[1].ValueEn) && (emb[6].Value == "DISABLE" || !emb[6].ValueEn) && (emb[11].Value == "DISABLE" || !emb[11].ValueEn) && (emb[16].Value == "DISABLE" || !emb[16].ValueEn) && (emb[21].Value == "DISABLE" || !emb[21].ValueEn) && (emb[26].Value == "DISABLE" || !emb[26].ValueEn) && (emb[33].Value == "DISABLE" || !emb[33].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                        }
                        // For this list both unit groups check the same seven rows: 1, 5, 10, 15,
                        // 20, 25 and 32.
                        if (selectedFootPrint.Name.Contains("HC32F467"))
                        {
                            if (emb.Name == "EMB_0" || emb.Name == "EMB_1" || emb.Name == "EMB_2" || emb.Name == "EMB_3")
                            {
                                if ((emb[1].Value == "DISABLE" || !emb[1].ValueEn) && (emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[10].Value == "DISABLE" || !emb[10].ValueEn) && (emb[15].Value == "DISABLE" || !emb[15].ValueEn) && (emb[20].Value == "DISABLE" || !emb[20].ValueEn) && (emb[25].Value == "DISABLE" || !emb[25].ValueEn) && (emb[32].Value == "DISABLE" || !emb[32].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                            else
                            {
                                if ((emb[1].Value == "DISABLE" || !emb[1].ValueEn) && (emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[10].Value == "DISABLE" || !emb[10].ValueEn) && (emb[15].Value == "DISABLE" || !emb[15].ValueEn) && (emb[20].Value == "DISABLE" || !emb[20].ValueEn) && (emb[25].Value == "DISABLE" || !emb[25].ValueEn) && (emb[32].Value == "DISABLE" || !emb[32].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                        }
                        // Row 1 is not checked here. Rows 5 to 30 in steps of 5 are checked for
                        // every unit; after them, unit 0 checks row 35 and every other unit checks
                        // row 39.
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                        {
                            if (emb.Name == "EMB_0")
                            {
                                if ((emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[10].Value == "DISABLE" || !emb[10].ValueEn) && (emb[15].Value == "DISABLE" || !emb[15].ValueEn) && (emb[20].Value == "DISABLE" || !emb[20].ValueEn) && (emb[25].Value == "DISABLE" || !emb[25].ValueEn) && (emb[30].Value == "DISABLE" || !emb[30].ValueEn) && (emb[35].Value == "DISABLE" || !emb[35].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                            else
                            {
                                if ((emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[10].Value == "DISABLE" || !emb[10].ValueEn) && (emb[15].Value == "DISABLE" || !emb[15].ValueEn) && (emb[20].Value == "DISABLE" || !emb[20].ValueEn) && (emb[25].Value == "DISABLE" || !emb[25].ValueEn) && (emb[30].Value == "DISABLE" || !emb[30].ValueEn) && (emb[39].Value == "DISABLE" || !emb[39].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                        }
                        // Units 0 to 5 check rows 5, 9, 14, 19, 24, 29, 34 and 48. Any other unit
                        // checks row 44 in place of 48.
                        if (selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            if (emb.Name == "EMB_0" || emb.Name == "EMB_1" || emb.Name == "EMB_2" || emb.Name == "EMB_3" || emb.Name == "EMB_4" || emb.Name == "EMB_5")
                            {
                                if ((emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[9].Value == "DISABLE" || !emb[9].ValueEn) && (emb[14].Value == "DISABLE" || !emb[14].ValueEn) && (emb[19].Value == "DISABLE" || !emb[19].ValueEn) && (emb[24].Value == "DISABLE" || !emb[24].ValueEn) && (emb[29].Value == "DISABLE" || !emb[29].ValueEn) && (emb[34].Value == "DISABLE" || !emb[34].ValueEn) && (emb[48].Value == "DISABLE" || !emb[48].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                            else
                            {
                                if ((emb[5].Value == "DISABLE" || !emb[5].ValueEn) && (emb[9].Value == "DISABLE" || !emb[9].ValueEn) && (emb[14].Value == "DISABLE" || !emb[14].ValueEn) && (emb[19].Value == "DISABLE" || !emb[19].ValueEn) && (emb[24].Value == "DISABLE" || !emb[24].ValueEn) && (emb[29].Value == "DISABLE" || !emb[29].ValueEn) && (emb[34].Value == "DISABLE" || !emb[34].ValueEn) && (emb[44].Value == "DISABLE" || !emb[44].ValueEn))
                                    UpdateINTCConfigOB("INT_SRC_EMB_GR" + emb.Name.Substring(emb.Name.IndexOf("EMB_") + 4), false);
                            }
                        }
                    }
                }
            }
        }
    }
}
