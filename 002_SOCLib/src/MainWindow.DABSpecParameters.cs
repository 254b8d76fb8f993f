/*
 * Builds, restores and displays the table of specification parameters for the currently selected
 * converter scheme. DABSpecParaInit empties the shared dabSpecParameters collection and appends
 * one SchemeParameter row per item, choosing the rows and default strings by matching
 * selectedSchemeD.ID. DABSpecParaReset later writes the same defaults back into those rows by
 * position and never adds any. ShowSpecParameters clears the grid, list box and canvas, rebuilds
 * four grid columns bound to Name, Min, Rate and Max over dabSpecParameters, then sets the grid's
 * row span and the scheme-specific panel. Every value is a string, and "/" fills any column a row
 * has no number for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds dabSpecParameters from scratch for selectedSchemeD.ID. The ID blocks are
        /// separate ifs rather than else-if, but no ID tested here can satisfy more than one block,
        /// so at most one block adds rows. An ID matching none of them leaves the collection empty.
        /// Row order matters: DABSpecParaReset addresses these rows by index and assumes exactly
        /// the order in which they are added here.
        /// </summary>
        private void DABSpecParaInit()
        {
            // Clearing first stops rows from a previously selected scheme from surviving; without
            // it, rows would pile up each time a scheme is initialised.
            dabSpecParameters.Clear();
            // DAB yields seven rows, indexes 0 to 6. The two port voltages carry min/rated/max
            // ranges, and power, frequency in kHz, efficiency and the two ripple targets carry
            // only a rated value.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                dabSpecParameters.Add(new SchemeParameter() { Name = "原边电压Vpri/V", Min = "350", Rate = "380", Max = "420" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "副边电压Vsec/V", Min = "42", Rate = "48", Max = "55" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "1200", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关频率f/KHz", Min = "/", Rate = "100", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "效率η", Min = "/", Rate = "0.97", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "副边电压纹波△Vr1/V", Min = "/", Rate = "0.1", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "原边电压纹波△Vr2/V", Min = "/", Rate = "0.5", Max = "/" });
            }
            // The four PFC-based IDs share this block, and the inner tests pick the wording and
            // numbers. Plain PFC IDs end with 11 rows (indexes 0 to 10) and the PFC+Inverter IDs
            // with 12 (0 to 11), because only the latter get the final LC coefficient row.
            if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
            {
                // The two plain PFC IDs label the AC side as an input, and the +Inverter IDs use
                // the labels in the else branch with the same 176/220/264 range. Either way, row 0
                // holds PF and row 1 holds the AC voltage.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC")
                {
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输入PFC值PF", Min = "/", Rate = "0.99", Max = "/" });
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输入电压Vac/V", Min = "176", Rate = "220", Max = "264" });
                }
                else
                {
                    dabSpecParameters.Add(new SchemeParameter() { Name = "交流PFC值PF", Min = "/", Rate = "0.99", Max = "/" });
                    dabSpecParameters.Add(new SchemeParameter() { Name = "交流电压Vac/V", Min = "176", Rate = "220", Max = "264" });
                }
                // Row 2 is the DC bus: 380/400/420 for plain PFC, or 350/370/450 through the next
                // test for +Inverter IDs. Inside this block exactly one of the two tests holds.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输出电压Vdc/V", Min = "380", Rate = "400", Max = "420" });
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "直流电压Vdc/V", Min = "350", Rate = "370", Max = "450" });
                // Row 3 is rated power, set by channel count: single-channel IDs get 1200 and the
                // two-channel interleaved IDs get 2000.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "1200", Max = "/" });
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "2000", Max = "/" });
                // Rows 4 to 7 are common to all four IDs. Switching frequency here is in Hz
                // (80000), unlike the kHz rows of the DC/DC schemes.
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关频率fsw/Hz", Min = "/", Rate = "80000", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "纹波系数λ", Min = "/", Rate = "0.2", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "效率η", Min = "/", Rate = "0.98", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "工频频率fl/Hz", Min = "45", Rate = "50", Max = "55" });
                // Rows 8 and 9 are ripple and hold-up time, with the same values, 30 and 10, under
                // either wording.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC")
                {
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输出电压纹波△Vr/V", Min = "/", Rate = "30", Max = "/" });
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输入掉电时间Thold/ms", Min = "/", Rate = "10", Max = "/" });
                }
                else
                {
                    dabSpecParameters.Add(new SchemeParameter() { Name = "直流电压纹波△Vr/V", Min = "/", Rate = "30", Max = "/" });
                    dabSpecParameters.Add(new SchemeParameter() { Name = "交流掉电时间Thold/ms", Min = "/", Rate = "10", Max = "/" });
                }
                // Row 10 is the minimum bus value during power loss, and for plain PFC IDs it is
                // the last row.
                dabSpecParameters.Add(new SchemeParameter() { Name = "掉电母线最低值Vdcmin", Min = "/", Rate = "340", Max = "/" });
                // Only +Inverter IDs append row 11, the LC cutoff coefficient, with a range of
                // 0.05 to 0.2.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "LC截止频率系数k", Min = "0.05", Rate = "0.1", Max = "0.2" });
            }
            // Inverter-only IDs build nine rows, indexes 0 to 8, starting with the DC input range
            // 350/370/450.
            if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
            {
                dabSpecParameters.Add(new SchemeParameter() { Name = "输入电压Vdc/V", Min = "350", Rate = "370", Max = "450" });
                // Row 1 differs by mode: off-grid IDs have a fixed 220 output with no range, and
                // grid IDs have a 187 to 242 range around 220.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "输出电压Vac/V", Min = "/", Rate = "220", Max = "/" });
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "并网电压Vac/V", Min = "187", Rate = "220", Max = "242" });
                // Power factor is given only as a range, 0.7 to 1, with "/" as the rated value.
                dabSpecParameters.Add(new SchemeParameter() { Name = "输出功率因数cosφ", Min = "0.7", Rate = "/", Max = "1" });
                // Row 3 rated power follows the same channel rule as the PFC block: 1200 for
                // single-channel and 2000 for interleaved.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "1200", Max = "/" });
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "2000", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关频率fsw/Hz", Min = "/", Rate = "80000", Max = "/" });
                // The ripple coefficient range is 0.1 to 0.3, and its rated value equals the
                // maximum.
                dabSpecParameters.Add(new SchemeParameter() { Name = "逆变电感纹波系数λ", Min = "0.1", Rate = "0.3", Max = "0.3" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "效率η", Min = "/", Rate = "0.98", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "工频频率fl/Hz", Min = "45", Rate = "50", Max = "55" });
                // Row 8 differs only in its minimum: 0.1 for off-grid and 0.05 for grid. The rated
                // 0.1 and maximum 0.2 are shared.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "LC截止频率系数k", Min = "0.1", Rate = "0.1", Max = "0.2" });
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                    dabSpecParameters.Add(new SchemeParameter() { Name = "LC截止频率系数k", Min = "0.05", Rate = "0.1", Max = "0.2" });
            }
            // This is a substring match, so every ID containing this prefix lands here and gets
            // eleven rows, indexes 0 to 10.
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                dabSpecParameters.Add(new SchemeParameter() { Name = "原边电压Vpri/V", Min = "370", Rate = "390", Max = "420" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "输出电压Vsec/V", Min = "42", Rate = "48", Max = "56" });
                // Only the exact two-phase interleaved ID is rated 3000 W, and any other matching
                // LLC ID gets 1500. DABSpecParaReset repeats the same test for row 2.
                var temp = selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错" ? "3000" : "1500";
                dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = temp, Max = "/" });
                // Frequency here is a range, 80 to 350 kHz with 128 rated, while the DAB row has
                // only a rated 100.
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关频率f/KHz", Min = "80", Rate = "128", Max = "350" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "效率η", Min = "/", Rate = "0.97", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "输出电压纹波△V/mV", Min = "/", Rate = "200", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "磁通密度Bm/T", Min = "/", Rate = "0.3", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "波形系数Ku", Min = "/", Rate = "0.4", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "电流密度J/A/mm²", Min = "/", Rate = "6", Max = "/" });
                // The last two rows are ranges for the K and Q values: 2/5/10 and 0.1/0.35/0.6.
                dabSpecParameters.Add(new SchemeParameter() { Name = "谐振激磁电感K值", Min = "2", Rate = "5", Max = "10" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "谐振回路Q值", Min = "0.1", Rate = "0.35", Max = "0.6" });
            }
            // Four-switch buck/boost builds fourteen rows, indexes 0 to 13, the longest list in
            // this method.
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                dabSpecParameters.Add(new SchemeParameter() { Name = "正向输入电压Vpri/V", Min = "20", Rate = "48", Max = "75" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "反向输入电压Vsec/V", Min = "20", Rate = "48", Max = "75" });
                // Power has only a maximum, 500, so both Min and Rate are "/".
                dabSpecParameters.Add(new SchemeParameter() { Name = "额定功率Po/W", Min = "/", Rate = "/", Max = "500" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关频率f/KHz", Min = "50", Rate = "100", Max = "100" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "效率η", Min = "/", Rate = "0.99", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "正向输出电压纹波△Vr1/V", Min = "/", Rate = "0.1", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "反向输出电压纹波△Vr2/V", Min = "/", Rate = "0.1", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关管结电容Coss/pF", Min = "/", Rate = "1600", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "最大输出电流Iomax/A", Min = "/", Rate = "10", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "开关管死区时间Tdead/nS", Min = "/", Rate = "150", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "正向采样电阻/Ω", Min = "/", Rate = "0.005", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "反向采样电阻/Ω", Min = "/", Rate = "0.005", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "电感值/uH", Min = "/", Rate = "4.7", Max = "/" });
                dabSpecParameters.Add(new SchemeParameter() { Name = "软开关电流/A", Min = "/", Rate = "4.0", Max = "/" });
            }
        }

        /// <summary>
        /// Restores the default strings in place rather than rebuilding, so the same row objects
        /// stay in the collection and any edited values are overwritten. It adds no rows, so
        /// dabSpecParameters must already hold the rows DABSpecParaInit built for the same ID, in
        /// the same order. For example, for a plain PFC ID, index 2 must be the 380/400/420 output
        /// row. An ID matching no block changes nothing.
        /// </summary>
        private void DABSpecParaReset()
        {
            // The seven DAB rows, indexes 0 to 6, go back to the values DABSpecParaInit added.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                dabSpecParameters[0].Min = "350"; dabSpecParameters[0].Rate = "380"; dabSpecParameters[0].Max = "420";
                dabSpecParameters[1].Min = "42"; dabSpecParameters[1].Rate = "48"; dabSpecParameters[1].Max = "55";
                dabSpecParameters[2].Min = "/"; dabSpecParameters[2].Rate = "1200"; dabSpecParameters[2].Max = "/";
                dabSpecParameters[3].Min = "/"; dabSpecParameters[3].Rate = "100"; dabSpecParameters[3].Max = "/";
                dabSpecParameters[4].Min = "/"; dabSpecParameters[4].Rate = "0.97"; dabSpecParameters[4].Max = "/";
                dabSpecParameters[5].Min = "/"; dabSpecParameters[5].Rate = "0.1"; dabSpecParameters[5].Max = "/";
                dabSpecParameters[6].Min = "/"; dabSpecParameters[6].Rate = "0.5"; dabSpecParameters[6].Max = "/";
            }
            if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
            {
                // Indexes 0 and 1 are the PF and AC voltage rows, whose values do not depend on
                // which label wording init chose.
                dabSpecParameters[0].Min = "/"; dabSpecParameters[0].Rate = "0.99"; dabSpecParameters[0].Max = "/";
                dabSpecParameters[1].Min = "176"; dabSpecParameters[1].Rate = "220"; dabSpecParameters[1].Max = "264";
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC")
                {
                    dabSpecParameters[2].Min = "380"; dabSpecParameters[2].Rate = "400"; dabSpecParameters[2].Max = "420";
                }
                // Index 2 gets the +Inverter DC bus range; the preceding test covers plain PFC, so
                // exactly one of the two applies.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    dabSpecParameters[2].Min = "350"; dabSpecParameters[2].Rate = "370"; dabSpecParameters[2].Max = "450";
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                {
                    dabSpecParameters[3].Min = "/"; dabSpecParameters[3].Rate = "1200"; dabSpecParameters[3].Max = "/";
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    dabSpecParameters[3].Min = "/"; dabSpecParameters[3].Rate = "2000"; dabSpecParameters[3].Max = "/";
                }
                // Indexes 4 to 10 match the common rows appended after rated power in
                // DABSpecParaInit.
                dabSpecParameters[4].Min = "/"; dabSpecParameters[4].Rate = "80000"; dabSpecParameters[4].Max = "/";
                dabSpecParameters[5].Min = "/"; dabSpecParameters[5].Rate = "0.2"; dabSpecParameters[5].Max = "/";
                dabSpecParameters[6].Min = "/"; dabSpecParameters[6].Rate = "0.98"; dabSpecParameters[6].Max = "/";
                dabSpecParameters[7].Min = "45"; dabSpecParameters[7].Rate = "50"; dabSpecParameters[7].Max = "55";
                dabSpecParameters[8].Min = "/"; dabSpecParameters[8].Rate = "30"; dabSpecParameters[8].Max = "/";
                dabSpecParameters[9].Min = "/"; dabSpecParameters[9].Rate = "10"; dabSpecParameters[9].Max = "/";
                dabSpecParameters[10].Min = "/"; dabSpecParameters[10].Rate = "340"; dabSpecParameters[10].Max = "/";
                // Index 11 exists only for +Inverter IDs, so this write is guarded by the same ID
                // test used when the row was appended.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    dabSpecParameters[11].Min = "0.05"; dabSpecParameters[11].Rate = "0.1"; dabSpecParameters[11].Max = "0.2";
                }
            }
            if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
            {
                // Inverter rows 0 to 8 mirror the nine rows built for these IDs.
                dabSpecParameters[0].Min = "350"; dabSpecParameters[0].Rate = "370"; dabSpecParameters[0].Max = "450";
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid")
                {
                    dabSpecParameters[1].Min = "/"; dabSpecParameters[1].Rate = "220"; dabSpecParameters[1].Max = "/";
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    dabSpecParameters[1].Min = "187"; dabSpecParameters[1].Rate = "220"; dabSpecParameters[1].Max = "242";
                }
                dabSpecParameters[2].Min = "0.7"; dabSpecParameters[2].Rate = "/"; dabSpecParameters[2].Max = "1";
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid")
                {
                    dabSpecParameters[3].Min = "/"; dabSpecParameters[3].Rate = "1200"; dabSpecParameters[3].Max = "/";
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    dabSpecParameters[3].Min = "/"; dabSpecParameters[3].Rate = "2000"; dabSpecParameters[3].Max = "/";
                }
                dabSpecParameters[4].Min = "/"; dabSpecParameters[4].Rate = "80000"; dabSpecParameters[4].Max = "/";
                dabSpecParameters[5].Min = "0.1"; dabSpecParameters[5].Rate = "0.3"; dabSpecParameters[5].Max = "0.3";
                dabSpecParameters[6].Min = "/"; dabSpecParameters[6].Rate = "0.98"; dabSpecParameters[6].Max = "/";
                dabSpecParameters[7].Min = "45"; dabSpecParameters[7].Rate = "50"; dabSpecParameters[7].Max = "55";
                // The row 8 minimum differs by mode: 0.1 for off-grid and 0.05 for grid.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid")
                {
                    dabSpecParameters[8].Min = "0.1"; dabSpecParameters[8].Rate = "0.1"; dabSpecParameters[8].Max = "0.2";
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    dabSpecParameters[8].Min = "0.05"; dabSpecParameters[8].Rate = "0.1"; dabSpecParameters[8].Max = "0.2";
                }
            }
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                dabSpecParameters[0].Min = "370"; dabSpecParameters[0].Rate = "390"; dabSpecParameters[0].Max = "420";
                dabSpecParameters[1].Min = "42"; dabSpecParameters[1].Rate = "48"; dabSpecParameters[1].Max = "56";
                // This is the same ternary as in DABSpecParaInit: 3000 only for the exact
                // two-phase interleaved ID, otherwise 1500.
                dabSpecParameters[2].Min = "/"; dabSpecParameters[2].Rate = selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错" ? "3000" : "1500"; dabSpecParameters[2].Max = "/";
                dabSpecParameters[3].Min = "80"; dabSpecParameters[3].Rate = "128"; dabSpecParameters[3].Max = "350";
                dabSpecParameters[4].Min = "/"; dabSpecParameters[4].Rate = "0.97"; dabSpecParameters[4].Max = "/";
                dabSpecParameters[5].Min = "/"; dabSpecParameters[5].Rate = "200"; dabSpecParameters[5].Max = "/";
                dabSpecParameters[6].Min = "/"; dabSpecParameters[6].Rate = "0.3"; dabSpecParameters[6].Max = "/";
                dabSpecParameters[7].Min = "/"; dabSpecParameters[7].Rate = "0.4"; dabSpecParameters[7].Max = "/";
                dabSpecParameters[8].Min = "/"; dabSpecParameters[8].Rate = "6"; dabSpecParameters[8].Max = "/";
                dabSpecParameters[9].Min = "2"; dabSpecParameters[9].Rate = "5"; dabSpecParameters[9].Max = "10";
                dabSpecParameters[10].Min = "0.1"; dabSpecParameters[10].Rate = "0.35"; dabSpecParameters[10].Max = "0.6";
            }
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                // Fourteen rows, indexes 0 to 13; index 2 keeps Rate as "/" and sets only Max to
                // 500.
                dabSpecParameters[0].Min = "20"; dabSpecParameters[0].Rate = "48"; dabSpecParameters[0].Max = "75";
                dabSpecParameters[1].Min = "20"; dabSpecParameters[1].Rate = "48"; dabSpecParameters[1].Max = "75";
                dabSpecParameters[2].Min = "/"; dabSpecParameters[2].Rate = "/"; dabSpecParameters[2].Max = "500";
                dabSpecParameters[3].Min = "50"; dabSpecParameters[3].Rate = "100"; dabSpecParameters[3].Max = "100";
                dabSpecParameters[4].Min = "/"; dabSpecParameters[4].Rate = "0.99"; dabSpecParameters[4].Max = "/";
                dabSpecParameters[5].Min = "/"; dabSpecParameters[5].Rate = "0.1"; dabSpecParameters[5].Max = "/";
                dabSpecParameters[6].Min = "/"; dabSpecParameters[6].Rate = "0.1"; dabSpecParameters[6].Max = "/";
                dabSpecParameters[7].Min = "/"; dabSpecParameters[7].Rate = "1600"; dabSpecParameters[7].Max = "/";
                dabSpecParameters[8].Min = "/"; dabSpecParameters[8].Rate = "10"; dabSpecParameters[8].Max = "/";
                dabSpecParameters[9].Min = "/"; dabSpecParameters[9].Rate = "150"; dabSpecParameters[9].Max = "/";
                dabSpecParameters[10].Min = "/"; dabSpecParameters[10].Rate = "0.005"; dabSpecParameters[10].Max = "/";
                dabSpecParameters[11].Min = "/"; dabSpecParameters[11].Rate = "0.005"; dabSpecParameters[11].Max = "/";
                dabSpecParameters[12].Min = "/"; dabSpecParameters[12].Rate = "4.7"; dabSpecParameters[12].Max = "/";
                dabSpecParameters[13].Min = "/"; dabSpecParameters[13].Rate = "4.0"; dabSpecParameters[13].Max = "/";
            }
        }

        /// <summary>
        /// Rebuilds the parameter panel for the given scheme. Order matters: clearing first removes
        /// the old columns so ShowDABSpecPara can add its four without duplicates, and the row span
        /// and scheme panel are set after the grid is bound. The grid shows whatever
        /// dabSpecParameters holds, while the branches here test the scheme argument rather than
        /// selectedSchemeD.
        /// </summary>
        void ShowSpecParameters(Scheme scheme)
        {
            ClearSpecParameters();
            SetParaFram();

            // Columns and binding are built the same way for every scheme; only the layout below
            // differs.
            ShowDABSpecPara();
            // DAB and four-switch use exact matches, while CCM and LLC use prefix matches, as in
            // DABSpecParaInit. CCM IDs get row span 2 and no scheme-specific setup call. The
            // others get span 1 and call their own Set...ParaUI with true. An ID matching none
            // keeps whatever span the grid already had.
            if (scheme.ID == "隔离DC/DC: DAB")
            {
                Grid.SetRowSpan(dgSpecPara, 1);
                SetDABParaUI(true);
            }
            else if (scheme.ID.Contains("AC<->DC: CCM: "))
            {
                Grid.SetRowSpan(dgSpecPara, 2);
            }
            else if (scheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                Grid.SetRowSpan(dgSpecPara, 1);
                SetLLCParaUI(true);
            }
            else if (scheme.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                Grid.SetRowSpan(dgSpecPara, 1);
                SetFSBBParaUI(true);
            }
            // Runs the zoom-fit click handler directly, without a real click, passing null for
            // both sender and event arguments, after the new layout has been set.
            Button_ZoomFit_Click(null, null);
        }

        /// <summary>
        /// Resets everything the parameter panel shows before it is rebuilt.
        /// </summary>
        void ClearSpecParameters()
        {
            dgSpecPara.Columns.Clear();
            // Unbinding the items source after removing the columns leaves the grid empty until
            // ShowDABSpecPara binds it again.
            dgSpecPara.ItemsSource = null;
            lbSpecPara.Items.Clear();
            // Fresh lists replace the old ones, so these fields no longer hold the shapes and text
            // blocks of the previous scheme. The canvas children are cleared separately to take
            // them off the display.
            paraArrowLineList = new List<Polygon>();
            paraPathList = new List<Path>();
            paraTextBlockList = new List<TextBlock>();
            Canvas_SpecPara.Children.Clear();
        }

        /// <summary>
        /// Defines the grid's four text columns and binds the rows. Star widths 2, 1, 1 and 1 sum
        /// to 5, so the read-only name column gets 2/5 = 40% of the width and each value column
        /// gets 20%. Min, Rate and Max bind by property name with the editable cell style, so cell
        /// edits are written to those SchemeParameter string properties.
        /// </summary>
        void ShowDABSpecPara()
        {
            DataGridTextColumn dc0 = new DataGridTextColumn();
            dc0.Header = "项目"; dc0.Binding = new Binding("Name");
            dc0.Width = new DataGridLength(2, DataGridLengthUnitType.Star);
            // A Resources lookup that finds no style yields null through the as cast, which leaves
            // the cells with default styling.
            dc0.CellStyle = Resources["DataGridCellStyle"] as Style;
            // Only the name column is read-only; the three value columns accept edits.
            dc0.IsReadOnly = true;
            DataGridTextColumn dc1 = new DataGridTextColumn();
            dc1.Header = "最小值(Min)"; dc1.Binding = new Binding("Min");
            dc1.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            dc1.CellStyle = Resources["EditDataGridCellStyle"] as Style;
            DataGridTextColumn dc2 = new DataGridTextColumn();
            dc2.Header = "额定(Rated)"; dc2.Binding = new Binding("Rate");
            dc2.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            dc2.CellStyle = Resources["EditDataGridCellStyle"] as Style;
            DataGridTextColumn dc3 = new DataGridTextColumn();
            dc3.Header = "最大值(Max)"; dc3.Binding = new Binding("Max");
            dc3.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
            dc3.CellStyle = Resources["EditDataGridCellStyle"] as Style;
            dgSpecPara.Columns.Add(dc0); dgSpecPara.Columns.Add(dc1);
            dgSpecPara.Columns.Add(dc2); dgSpecPara.Columns.Add(dc3);
            // Binding happens after the columns exist, and the grid shows the dabSpecParameters
            // collection itself, so the rows DABSpecParaInit added appear here.
            dgSpecPara.ItemsSource = dabSpecParameters;
            // Called last, once the grid holds the current rows.
            ShowDABParaRefResult();
        }
    }
}
