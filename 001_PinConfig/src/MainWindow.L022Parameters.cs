/*
 * Builds typed configuration objects for the ADC, for the ATIM timer in its timer, pulse-width,
 * capture and compare forms, for the three BTIM instances and for CTRIM. For each setting it finds
 * the IPParameter row whose Name equals a fixed label and copies that row's Value into the
 * matching property. The ADC, BTIM and CTRIM builders read collections held as fields of the
 * window, while the ATIM builders are handed the collection to read. Every builder keeps one
 * contract: if any lookup throws, the half-filled object is dropped, a red message is logged
 * through LogInfo and null is returned, so callers must check for null before using the result.
 */
using NPOI.HSSF.UserModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Reads seven labelled rows from adcConfigOb. Labels are matched with ordinal,
        /// case-sensitive string equality, so a row whose Name differs by one character counts as
        /// missing.
        /// </summary>
        private L022ADCConfigParameter GetL022ADCConfigParameter()
        {
            L022ADCConfigParameter adcConfigPar = new L022ADCConfigParameter();
            try
            {
                // First() throws InvalidOperationException when no row carries the label, which
                // jumps straight to the catch and skips the remaining lookups. If several rows
                // share a label, the earliest in collection order wins. A row that exists but
                // holds a null Value raises nothing and copies null.
                adcConfigPar.Mode = adcConfigOb.Where(adc => adc.Name == "转换模式").First().Value;
                adcConfigPar.CkDiv = adcConfigOb.Where(adc => adc.Name == "时钟分频").First().Value;
                adcConfigPar.Sam = adcConfigOb.Where(adc => adc.Name == "采样周期").First().Value;
                adcConfigPar.RefVol = adcConfigOb.Where(adc => adc.Name == "参考电压选择").First().Value;
                adcConfigPar.ChSel = adcConfigOb.Where(adc => adc.Name == "输入信号选择").First().Value;
                adcConfigPar.ExtTrigger = adcConfigOb.Where(adc => adc.Name == "外部触发源选择").First().Value;
                adcConfigPar.Irq = adcConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                // Discards the properties already copied, so a caller never receives a partly
                // filled ADC configuration. A null adcConfigOb also lands here, because the bare
                // catch takes every exception type.
                adcConfigPar = null;
                LogInfo("ADC配置发生错误！", Brushes.Red);
            }
            // Null means at least one lookup failed. Any other result has every property taken
            // from a matching row.
            return adcConfigPar;
        }

        /// <summary>
        /// Timer-form ATIM builder that reads from the collection passed in. MODE is fixed to TIMER
        /// rather than read from a row, so the collection needs only the six labelled settings.
        /// </summary>
        private ATIMTimerConfigParameter GetATIMTimerConfigParameter(ObservableCollection<IPParameter> atimOb)
        {
            ATIMTimerConfigParameter atimConfigPar = new ATIMTimerConfigParameter();
            try
            {
                // Set before the lookups, but it is thrown away with the rest of the object if a
                // later lookup fails.
                atimConfigPar.MODE = "TIMER";
                atimConfigPar.CT = atimOb.Where(atim => atim.Name == "计数时钟选择").First().Value;
                atimConfigPar.PRS = atimOb.Where(atim => atim.Name == "预分频选择").First().Value;
                atimConfigPar.MD = atimOb.Where(atim => atim.Name == "计数模式选择").First().Value;
                atimConfigPar.TOGEN = atimOb.Where(atim => atim.Name == "翻转输出使能").First().Value;
                atimConfigPar.MOE = atimOb.Where(atim => atim.Name == "端口输出使能").First().Value;
                atimConfigPar.IRQ = atimOb.Where(atim => atim.Name == "中断使能").First().Value;
            }
            catch
            {
                atimConfigPar = null;
                LogInfo("ATIM TIMER配置发生错误！", Brushes.Red);
            }
            return atimConfigPar;
        }

        /// <summary>
        /// Pulse-width form, with MODE fixed to PWC and twelve rows read. One missing row among the
        /// twelve makes the whole result null. The log line names PWC, which tells this failure
        /// apart from the other ATIM builders.
        /// </summary>
        private ATIMPWCConfigParameter GetATIMPWCConfigParameter(ObservableCollection<IPParameter> atimOb)
        {
            ATIMPWCConfigParameter atimConfigPar = new ATIMPWCConfigParameter();
            try
            {
                atimConfigPar.MODE = "PWC";
                atimConfigPar.CT = atimOb.Where(atim => atim.Name == "计数时钟选择").First().Value;
                atimConfigPar.PRS = atimOb.Where(atim => atim.Name == "预分频选择").First().Value;
                atimConfigPar.ONESHOT = atimOb.Where(atim => atim.Name == "测量模式选择").First().Value;
                atimConfigPar.TS = atimOb.Where(atim => atim.Name == "触发输入源选择").First().Value;
                atimConfigPar.IA0S = atimOb.Where(atim => atim.Name == "CH0A输入选择").First().Value;
                atimConfigPar.IB0S = atimOb.Where(atim => atim.Name == "CH0B输入选择").First().Value;
                atimConfigPar.ETP = atimOb.Where(atim => atim.Name == "ETR相位选择").First().Value;
                atimConfigPar.FLTET = atimOb.Where(atim => atim.Name == "ETR滤波选择").First().Value;
                atimConfigPar.FLTA0 = atimOb.Where(atim => atim.Name == "CH0A滤波选择").First().Value;
                atimConfigPar.FLTB0 = atimOb.Where(atim => atim.Name == "CH0B滤波选择").First().Value;
                atimConfigPar.EDGE = atimOb.Where(atim => atim.Name == "边沿选择").First().Value;
                atimConfigPar.IRQ = atimOb.Where(atim => atim.Name == "中断使能").First().Value;
            }
            catch
            {
                atimConfigPar = null;
                LogInfo("ATIM PWC配置发生错误！", Brushes.Red);
            }
            return atimConfigPar;
        }

        /// <summary>
        /// Takes GARLATIXOb rather than ObservableCollection because it reads the collection's Name
        /// to choose the counting shape.
        /// </summary>
        private ATIMCapConfigParameter GetATIMCapConfigParameter(GARLATIXOb<IPParameter> atimOb)
        {
            // The capture and compare builders share the all-or-nothing contract. They differ from
            // the timer and PWC builders only in choosing MODE from the collection's Name.
            ATIMCapConfigParameter atimConfigPar = new ATIMCapConfigParameter();
            try
            {
                // Only the two exact collection names assign MODE. ATIM3SAWCAP gives SAWTOOTH and
                // ATIM3TRICAP gives TRIANGULAR. Any other name leaves MODE at whatever
                // ATIMCapConfigParameter starts with, and no error is raised.
                if (atimOb.Name == "ATIM3SAWCAP")
                    atimConfigPar.MODE = "SAWTOOTH";
                else if (atimOb.Name == "ATIM3TRICAP")
                    atimConfigPar.MODE = "TRIANGULAR";

                atimConfigPar.CT = atimOb.Where(atim => atim.Name == "计数时钟选择").First().Value;
                atimConfigPar.PRS = atimOb.Where(atim => atim.Name == "预分频选择").First().Value;
                atimConfigPar.DIR = atimOb.Where(atim => atim.Name == "计数方向选择").First().Value;
                // CSACSB is a constant rather than a row lookup. The compare builder writes
                // COMPARE into the same property, so this value alone marks the object as a
                // capture setup.
                atimConfigPar.CSACSB = "CAPTURE";
                atimConfigPar.CRCF = atimOb.Where(atim => atim.Name == "捕获边沿选择").First().Value;
                atimConfigPar.FLTXX = atimOb.Where(atim => atim.Name == "捕获滤波选择").First().Value;
                atimConfigPar.CCPXX = atimOb.Where(atim => atim.Name == "输入相位选择").First().Value;
                atimConfigPar.IRQ = atimOb.Where(atim => atim.Name == "中断使能").First().Value;
            }
            catch
            {
                atimConfigPar = null;
                LogInfo("ATIM CAPTURE配置发生错误！", Brushes.Red);
            }
            return atimConfigPar;
        }

        /// <summary>
        /// Compare-form builder. Like the capture builder, it takes GARLATIXOb so that it can read
        /// the collection's Name. It reads twenty-six labelled rows, more than any other builder
        /// here, and the absence of any one of them makes the result null.
        /// </summary>
        private ATIMCmpConfigParameter GetATIMCmpConfigParameter(GARLATIXOb<IPParameter> atimOb)
        {
            ATIMCmpConfigParameter atimConfigPar = new ATIMCmpConfigParameter();
            try
            {
                // ATIM3SAWCMP selects SAWTOOTH and ATIM3TRICMP selects TRIANGULAR. Any other name
                // leaves MODE unassigned here without an error.
                if (atimOb.Name == "ATIM3SAWCMP")
                    atimConfigPar.MODE = "SAWTOOTH";
                else if (atimOb.Name == "ATIM3TRICMP")
                    atimConfigPar.MODE = "TRIANGULAR";

                atimConfigPar.CT = atimOb.Where(atim => atim.Name == "计数时钟选择").First().Value;
                atimConfigPar.PRS = atimOb.Where(atim => atim.Name == "预分频选择").First().Value;
                atimConfigPar.DIR = atimOb.Where(atim => atim.Name == "计数方向选择").First().Value;
                atimConfigPar.COMP = atimOb.Where(atim => atim.Name == "PWM模式选择").First().Value;
                atimConfigPar.PWM2S = atimOb.Where(atim => atim.Name == "双点比较选择").First().Value;
                atimConfigPar.ONESHOT = atimOb.Where(atim => atim.Name == "单次触发选择").First().Value;
                atimConfigPar.URS = atimOb.Where(atim => atim.Name == "更新源选择").First().Value;
                atimConfigPar.BUFFPEN = atimOb.Where(atim => atim.Name == "周期缓存使能").First().Value;
                // Fixed to COMPARE, mirroring the CAPTURE constant in the capture builder.
                atimConfigPar.CSACSB = "COMPARE";
                // Channel A and channel B each take four rows in the same order: compare control,
                // output polarity, compare buffer and compare interrupt. A missing row for either
                // channel nulls the whole result.
                atimConfigPar.OCMAX = atimOb.Where(atim => atim.Name == "通道A比较控制").First().Value;
                atimConfigPar.CCPAX = atimOb.Where(atim => atim.Name == "通道A输出极性").First().Value;
                atimConfigPar.BUFFEA = atimOb.Where(atim => atim.Name == "通道A比较缓存").First().Value;
                atimConfigPar.CISA = atimOb.Where(atim => atim.Name == "通道A比较中断").First().Value;
                atimConfigPar.OCMBX = atimOb.Where(atim => atim.Name == "通道B比较控制").First().Value;
                atimConfigPar.CCPBX = atimOb.Where(atim => atim.Name == "通道B输出极性").First().Value;
                atimConfigPar.BUFFEB = atimOb.Where(atim => atim.Name == "通道B比较缓存").First().Value;
                atimConfigPar.CISB = atimOb.Where(atim => atim.Name == "通道B比较中断").First().Value;
                atimConfigPar.UD = atimOb.Where(atim => atim.Name == "重复计数下溢出使能").First().Value;
                atimConfigPar.OV = atimOb.Where(atim => atim.Name == "重复计数上溢出使能").First().Value;
                // The brake and dead-zone rows are read whatever their values are, so the
                // collection must contain them even when brake is switched off.
                atimConfigPar.BKE = atimOb.Where(atim => atim.Name == "刹车使能").First().Value;
                atimConfigPar.SAFEEN = atimOb.Where(atim => atim.Name == "safety刹车使能").First().Value;
                atimConfigPar.BKSA = atimOb.Where(atim => atim.Name == "通道A输出刹车电平").First().Value;
                atimConfigPar.BKSB = atimOb.Where(atim => atim.Name == "通道B输出刹车电平").First().Value;
                atimConfigPar.BKP = atimOb.Where(atim => atim.Name == "刹车输入极性选择").First().Value;
                atimConfigPar.FLTBK = atimOb.Where(atim => atim.Name == "刹车滤波选择").First().Value;
                atimConfigPar.DTEN = atimOb.Where(atim => atim.Name == "死区使能").First().Value;
                atimConfigPar.IRQ = atimOb.Where(atim => atim.Name == "中断使能").First().Value;
            }
            catch
            {
                atimConfigPar = null;
                LogInfo("ATIM COMPARE配置发生错误！", Brushes.Red);
            }
            return atimConfigPar;
        }

        /// <summary>
        /// The BTIM3, BTIM4 and BTIM5 builders are identical apart from the field they read and the
        /// name in the log message, and all three return BTIMConfigParameter. A changed label has
        /// to be changed in all three to keep them matching the parameter lists.
        /// </summary>
        private BTIMConfigParameter GetBTIM3ConfigParameter()
        {
            BTIMConfigParameter btimConfigPar = new BTIMConfigParameter();
            try
            {
                // The label for counting mode fills OST and the label for working mode fills MD.
                // Property names do not mirror the labels one for one, so this mapping is the
                // place to check when a value lands in the wrong field.
                btimConfigPar.OST = btim3ConfigOb.Where(adc => adc.Name == "计数模式选择").First().Value;
                btimConfigPar.MD = btim3ConfigOb.Where(adc => adc.Name == "工作模式选择").First().Value;
                btimConfigPar.PRS = btim3ConfigOb.Where(adc => adc.Name == "预分频选择").First().Value;
                btimConfigPar.TOGEN = btim3ConfigOb.Where(adc => adc.Name == "TOG输出使能").First().Value;
                btimConfigPar.TRS = btim3ConfigOb.Where(adc => adc.Name == "触发源选择").First().Value;
                btimConfigPar.ETP = btim3ConfigOb.Where(adc => adc.Name == "ETR极性选择").First().Value;
                btimConfigPar.IRQ = btim3ConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                btimConfigPar = null;
                LogInfo("BTIM3配置发生错误！", Brushes.Red);
            }
            return btimConfigPar;
        }
        /// <summary>
        /// Reads btim4ConfigOb with the same seven labels, in the same order, as the BTIM3 builder.
        /// </summary>
        private BTIMConfigParameter GetBTIM4ConfigParameter()
        {
            BTIMConfigParameter btimConfigPar = new BTIMConfigParameter();
            try
            {
                btimConfigPar.OST = btim4ConfigOb.Where(adc => adc.Name == "计数模式选择").First().Value;
                btimConfigPar.MD = btim4ConfigOb.Where(adc => adc.Name == "工作模式选择").First().Value;
                btimConfigPar.PRS = btim4ConfigOb.Where(adc => adc.Name == "预分频选择").First().Value;
                btimConfigPar.TOGEN = btim4ConfigOb.Where(adc => adc.Name == "TOG输出使能").First().Value;
                btimConfigPar.TRS = btim4ConfigOb.Where(adc => adc.Name == "触发源选择").First().Value;
                btimConfigPar.ETP = btim4ConfigOb.Where(adc => adc.Name == "ETR极性选择").First().Value;
                btimConfigPar.IRQ = btim4ConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                btimConfigPar = null;
                // Each BTIM builder returns null in the same way, so this message is what shows
                // which instance failed.
                LogInfo("BTIM4配置发生错误！", Brushes.Red);
            }
            return btimConfigPar;
        }
        /// <summary>
        /// Reads btim5ConfigOb with the same seven labels. Its failure message names BTIM5.
        /// </summary>
        private BTIMConfigParameter GetBTIM5ConfigParameter()
        {
            BTIMConfigParameter btimConfigPar = new BTIMConfigParameter();
            try
            {
                btimConfigPar.OST = btim5ConfigOb.Where(adc => adc.Name == "计数模式选择").First().Value;
                btimConfigPar.MD = btim5ConfigOb.Where(adc => adc.Name == "工作模式选择").First().Value;
                btimConfigPar.PRS = btim5ConfigOb.Where(adc => adc.Name == "预分频选择").First().Value;
                btimConfigPar.TOGEN = btim5ConfigOb.Where(adc => adc.Name == "TOG输出使能").First().Value;
                btimConfigPar.TRS = btim5ConfigOb.Where(adc => adc.Name == "触发源选择").First().Value;
                btimConfigPar.ETP = btim5ConfigOb.Where(adc => adc.Name == "ETR极性选择").First().Value;
                btimConfigPar.IRQ = btim5ConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                btimConfigPar = null;
                LogInfo("BTIM5配置发生错误！", Brushes.Red);
            }
            return btimConfigPar;
        }

        /// <summary>
        /// Reads seven labelled rows from ctrimConfigOb into CTRIMConfigParameter under the same
        /// all-or-nothing contract. The working-mode label fills MDAUTO and the calibration-mode
        /// label fills OST, so here too the property names are not derived from the labels.
        /// </summary>
        private CTRIMConfigParameter GetCTRIMConfigParameter()
        {
            CTRIMConfigParameter ctrimConfigPar = new CTRIMConfigParameter();
            try
            {
                ctrimConfigPar.MDAUTO = ctrimConfigOb.Where(adc => adc.Name == "工作模式选择").First().Value;
                ctrimConfigPar.SRC = ctrimConfigOb.Where(adc => adc.Name == "时钟来源选择").First().Value;
                ctrimConfigPar.PRS = ctrimConfigOb.Where(adc => adc.Name == "预分频选择").First().Value;
                ctrimConfigPar.OST = ctrimConfigOb.Where(adc => adc.Name == "校准模式选择").First().Value;
                // The initial-step row is copied as its raw Value, like every other setting, with
                // no range check at this point.
                ctrimConfigPar.STEP = ctrimConfigOb.Where(adc => adc.Name == "TRIM初始步进选择").First().Value;
                ctrimConfigPar.ETRFLT = ctrimConfigOb.Where(adc => adc.Name == "ETR滤波选择").First().Value;
                ctrimConfigPar.IRQ = ctrimConfigOb.Where(adc => adc.Name == "中断使能").First().Value;
            }
            catch
            {
                ctrimConfigPar = null;
                // The exception is swallowed. Only this log line and the null return report the
                // failure to the caller.
                LogInfo("CTRIM配置发生错误！", Brushes.Red);
            }
            return ctrimConfigPar;
        }
    }
}
