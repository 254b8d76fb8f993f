/*
 * Event handlers of the main window that keep the DMA channel records in `dmaCongfigOb` in step
 * with checkboxes and combo boxes, and also the reading and editing of GTIM parameters in
 * `gtimConfigOb`. Each handler finds its channel record by matching the control's `Tag` against
 * the record's `Ch` string. Interrupt choices are mirrored into the interrupt-controller
 * configuration through `UpdateINTCConfigOB`, using source names built from that tag. `GetDmaEn`
 * folds every channel into one summary of the DMA units and features in use. The GTIM methods look
 * up parameters by their display name, log in red when one is missing, and then return early or
 * return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using PinConfig;

namespace PinConfig
{
    //*************************************IP Function Module*************************************
    //************************************************************************************************
    public partial class MainWindow : Window
    {

        /// <summary>
        /// RCHCR寄存器TCHEN位update
        /// </summary>
        private void EnCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            // Tags with no matching channel record are ignored, so the `First()` call below always
            // has a match.
            if (dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).Count() == 0) return;
            DMAConfig dmaConfig = dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).First();
            // Enabling or disabling a channel switches on or off each interrupt source it has
            // already selected. For a tag such as `DMA1_CH0` this builds `INT_SRC_DMA1_BTC0` here
            // and `INT_SRC_DMA1_TC0` below.
            if (dmaConfig.BcInt)
                UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Replace("CH", "BTC"), cb.IsChecked.Value);
            if (dmaConfig.TcInt)
                UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Replace("CH", "TC"), cb.IsChecked.Value);
            // The error source belongs to the whole unit. The text before `CH` gives `DMA1_`, so
            // the source is `INT_SRC_DMA1_ERR`.
            if (dmaConfig.ErrInt)
            {
                if (cb.IsChecked.Value)
                    UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("CH")) + "ERR", cb.IsChecked.Value);
                else
                {
                    // When turning off, the shared error source is cleared only if no channel of
                    // the same unit still has both error interrupt and enable set. The unit is the
                    // text before the first `_`. The loop reads each record as the collection
                    // holds it, this channel included.
                    var err = false;
                    foreach (var dma in dmaCongfigOb)
                    {
                        if (dma.Ch.Substring(0, dma.Ch.IndexOf("_")) == cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("_")))
                            err |= dma.ErrInt && dma.En;
                    }
                    if (!err)
                        UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("CH")) + "ERR", cb.IsChecked.Value);
                }
            }
        }
        /// <summary>
        /// RCHCR寄存器BTCIE位update
        /// </summary>
        private void BtcIntCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            // A disabled checkbox leaves the interrupt configuration untouched, so the interrupt
            // controller follows the flag only while the control is active.
            if (cb.IsEnabled)
                UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Replace("CH", "BTC"), cb.IsChecked.Value);
        }
        /// <summary>
        /// RCHCR寄存器ETCIE位update
        /// </summary>
        private void TcIntCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb.IsEnabled)
                UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Replace("CH", "TC"), cb.IsChecked.Value);
        }
        /// <summary>
        /// RCHCR寄存器TERIE位update
        /// </summary>
        private void ErrIntCheckChanged(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb.IsEnabled)
            {
                // Same shared-source rule as in `EnCheckChanged`. Checking always sets the unit's
                // `ERR` source; unchecking clears it only when no enabled channel of that unit
                // still wants error interrupts.
                if (cb.IsChecked.Value)
                    UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("CH")) + "ERR", cb.IsChecked.Value);
                else
                {
                    var err = false;
                    foreach (var dma in dmaCongfigOb)
                    {
                        if (dma.Ch.Substring(0, dma.Ch.IndexOf("_")) == cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("_")))
                            err |= dma.ErrInt && dma.En;
                    }
                    if (!err)
                        UpdateINTCConfigOB("INT_SRC_" + cb.Tag.ToString().Substring(0, cb.Tag.ToString().IndexOf("CH")) + "ERR", cb.IsChecked.Value);
                }
            }
        }
        /// <summary>
        /// RCHCR寄存器RPTSL位update
        /// </summary>
        private void RptModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            // The repeat mode is stored as two independent flags, one for source and one for
            // destination.
            if (dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).Count() == 0) return;
            DMAConfig dmaConfig = dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).First();
            // `SRC` sets only the source flag, `DEST` only the destination flag, and `BOTH` sets
            // both. Any other item clears both.
            if (cb.SelectedItem.ToString() == "SRC")
            {
                dmaConfig.SrptEn = true;
                dmaConfig.DrptEn = false;
            }
            else if (cb.SelectedItem.ToString() == "DEST")
            {
                dmaConfig.SrptEn = false;
                dmaConfig.DrptEn = true;
            }
            else if (cb.SelectedItem.ToString() == "BOTH")
            {
                dmaConfig.SrptEn = true;
                dmaConfig.DrptEn = true;
            }
            else
            {
                dmaConfig.SrptEn = false;
                dmaConfig.DrptEn = false;
            }
        }
        /// <summary>
        /// RCHCR寄存器NSSL位update
        /// </summary>
        private void NsModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            if (dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).Count() == 0) return;
            DMAConfig dmaConfig = dmaCongfigOb.Where(dma => dma.Ch == cb.Tag.ToString()).First();
            // Same four-way mapping as the repeat mode, applied to the source and destination
            // flags of the other mode.
            if (cb.SelectedItem.ToString() == "SRC")
            {
                dmaConfig.SnsEn = true;
                dmaConfig.DnsEn = false;
            }
            else if (cb.SelectedItem.ToString() == "DEST")
            {
                dmaConfig.SnsEn = false;
                dmaConfig.DnsEn = true;
            }
            else if (cb.SelectedItem.ToString() == "BOTH")
            {
                dmaConfig.SnsEn = true;
                dmaConfig.DnsEn = true;
            }
            else
            {
                dmaConfig.SnsEn = false;
                dmaConfig.DnsEn = false;
            }
        }
        /// <summary>
        /// RCHCR寄存器RCTS位update
        /// </summary>
        private void RcTriSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            // The selected trigger is copied to every channel record, so all channels share one
            // value.
            if (cb.SelectedItem != null)
            {
                foreach (DMAConfig dmaConfig in dmaCongfigOb)
                    dmaConfig.RcTri = cb.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// 从soc配置中获取DMA配置信息
        /// </summary>
        private DMAEn GetDmaEn()
        {
            // Every flag starts false and `RcTri` starts empty. Channels then only OR flags in, so
            // the summary stays false or empty when no channel is enabled.
            DMAEn result = new DMAEn();
            result.Dma1En = false;
            result.Dma2En = false;
            result.RptEn = false;
            result.NsEn = false;
            result.LlpEn = false;
            result.Dma1RcEn = false;
            result.Dma2RcEn = false;
            result.RcTri = "";
            var dmaname = "DMA1";
            // For footprints whose name matches this part, the first unit's channels are matched
            // by the plain prefix `DMA` instead of `DMA1`.
            if (selectedFootPrint.Name.Contains("HC32F334"))
            {
                dmaname = "DMA";
            }
            foreach (DMAConfig dmaConfig in dmaCongfigOb)
            {
                if (dmaConfig.Ch.Contains(dmaname))
                {
                    // A unit counts as used if any of its channels is enabled. Its `RcEn` flag
                    // needs a single channel that has both `En` and `RcEn` set.
                    result.Dma1En |= dmaConfig.En;
                    result.Dma1RcEn |= dmaConfig.En & dmaConfig.RcEn;
                }
                if (dmaConfig.Ch.Contains("DMA2"))
                {
                    result.Dma2En |= dmaConfig.En;
                    result.Dma2RcEn |= dmaConfig.En & dmaConfig.RcEn;
                }
                // Feature flags are gathered only from enabled channels, so a disabled channel's
                // mode settings have no effect on the summary.
                if (dmaConfig.En)
                {
                    result.RptEn |= dmaConfig.SrptEn | dmaConfig.DrptEn;
                    result.NsEn |= dmaConfig.SnsEn | dmaConfig.DnsEn;
                    result.LlpEn |= dmaConfig.LlpEn;
                    // Later enabled channels overwrite this value, so the last enabled channel in
                    // collection order decides it. `RcTriSelectionChanged` normally gives all
                    // channels the same value.
                    result.RcTri = dmaConfig.RcTri;
                }
            }
            return result;
        }

        /// <summary>
        /// 更新GTIM的CHCFG配置项
        /// </summary>
        /// <param name="ch">通道</param>
        /// <param name="resetFlag">是否重置CHCFG配置</param>
        private void UpdateGTIMConfig(string ch, bool resetFlag)
        {
            IPParameter result;
            // Looks for the capture/compare channel selection parameter by its display name.
            // Without it, nothing can be changed, so the method logs and returns.
            bool TestFlag = gtimConfigOb.Where(gtim => gtim.Name == "捕获比较通道选择").Count() > 0;
            if (TestFlag)
            {
                result = gtimConfigOb.Where(gtim => gtim.Name == "捕获比较通道选择").First();
            }
            else
            {
                result = null;
                LogInfo("未能找到GTIM模块捕获比较通道选择的配置", Brushes.Red);
                return;
            }
            // `resetFlag` true removes the channel from the parameter's value list; false adds it.
            if(resetFlag)
            result.ValueItems.Remove(ch);
            else result.ValueItems.Add(ch);
        }

        /// <summary>
        /// 获取GTIM配置的信息
        /// </summary>
        private GTIMConfigParameter GetGTIMConfigParameter()
        {
            GTIMConfigParameter result = new GTIMConfigParameter();
            // Each entry is read with `First()`, which throws when no parameter has that name. One
            // missing entry makes the whole result null, so callers must check for null.
            try
            {
            result.OST = gtimConfigOb.Where(adc => adc.Name == "计数模式选择").First().Value;
            result.MD = gtimConfigOb.Where(adc => adc.Name == "工作模式选择").First().Value;
            result.PRS = gtimConfigOb.Where(adc => adc.Name == "预分频选择").First().Value;
            result.TOGEN = gtimConfigOb.Where(adc => adc.Name == "TOG输出使能").First().Value;
            result.TRS = gtimConfigOb.Where(adc => adc.Name == "触发源选择").First().Value;
            result.ETP = gtimConfigOb.Where(adc => adc.Name == "ETR极性选择").First().Value;
            result.ETRFLT = gtimConfigOb.Where(adc => adc.Name == "ETR滤波选择").First().Value;
            result.CCXM = gtimConfigOb.Where(adc => adc.Name == "捕获比较配置选择").First().Value;
            result.CH = gtimConfigOb.Where(adc => adc.Name == "捕获比较通道选择").First().Value;
            result.IRQ = gtimConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                // A partly filled object is thrown away rather than returned.
                result = null;
                LogInfo("GTIM配置发生错误！", Brushes.Red);
            }
            return result;
        }
    }
}
