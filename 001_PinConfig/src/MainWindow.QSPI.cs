/*
 * Handles the QSPI controller settings of the main window. A selection handler reacts to the
 * read-mode combo box by setting flags on qspiConfigOb and enabling or disabling its entries 4 and
 * 6. A getter then copies the named parameter values, two command strings and the flags from
 * qspiConfigOb into a new QSPIConfig. The flags the handler sets (En1, En2, PERCREn) become
 * CustomEn, FastEn and WpEn in that result, so the chosen read mode shapes the returned structure.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Security.Cryptography;
namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        #region QSPI控制器相关

        /// <summary>
        /// QSPI IP控件选择处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QSPIConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox tmp = sender as ComboBox;
            // Returns early when no item is selected, so ToString below never runs on a null item.
            if (tmp.SelectedItem == null) return;
            // Only the read-mode combo box changes state here; any other QSPI combo box routed to
            // this handler falls through with no effect.
            if (tmp.Name == "读取模式选择")
            {
                string txt = tmp.SelectedItem.ToString();
                // The three substring tests are independent, so one mode text can trigger several:
                // a text containing both FAST and QUAD sets En2, enables entry 4, and disables
                // entry 6 and PERCREn.
                if (txt.Contains("CUSTOM"))
                {
                    qspiConfigOb.En1 = true;
                }
                else
                {
                    qspiConfigOb.En1 = false;
                }
                if (txt.Contains("FAST"))
                {
                    qspiConfigOb.En2 = true;
                    qspiConfigOb[4].ValueEn = true;
                    
                }
                else
                {
                    qspiConfigOb.En2 = false;
                    qspiConfigOb[4].ValueEn = false;
                }
                if (txt.Contains("QUAD"))
                {
                    // PERCREn is copied into WpEn by the getter, so any mode text containing QUAD
                    // yields WpEn false.
                    qspiConfigOb[6].ValueEn = false;
                    qspiConfigOb.PERCREn = false;
                }
                else
                {
                    qspiConfigOb[6].ValueEn = true;
                    qspiConfigOb.PERCREn = true;
                }
            }
            
        }

        /// <summary>
        /// QSPI配置存储至内部对象
        /// </summary>
        /// <returns>M010芯片QSPI结构体</returns>
        private QSPIConfig GetM010QSPIConfigParameters()
        {
            QSPIConfig config = new QSPIConfig();
            // Each value is looked up by the entry's Name; First throws InvalidOperationException
            // when no entry carries that name, so these strings must match the entries exactly.
            config.ClockDiv = qspiConfigOb.Where(para => para.Name == "基准时钟选择").First().Value;
            config.SpiMod = qspiConfigOb.Where(para => para.Name == "SPI模式选择").First().Value;
            config.PrefetchMode = qspiConfigOb.Where(para => para.Name == "预读取模式设置").First().Value;
            config.ReadMode = qspiConfigOb.Where(para => para.Name == "读取模式选择").First().Value;
            config.DummyCycle = qspiConfigOb.Where(para => para.Name == "虚拟周期设置").First().Value;
            config.AddrWidth = qspiConfigOb.Where(para => para.Name == "地址宽度选择").First().Value;
            config.SetupTime = qspiConfigOb.Where(para => para.Name == "QSSN输出延时设置").First().Value;
            config.ReleaseTime = qspiConfigOb.Where(para => para.Name == "QSSN释放延时设置").First().Value;
            config.IntervalTime = qspiConfigOb.Where(para => para.Name == "QSSN最小无效时间设置").First().Value;
            config.InstrProtocol = qspiConfigOb.Where(para => para.Name == "指令SPI协议选择").First().Value;
            config.AddrProtocol = qspiConfigOb.Where(para => para.Name == "地址SPI协议选择").First().Value;
            config.DataProtocol = qspiConfigOb.Where(para => para.Name == "数据SPI协议选择").First().Value;
            config.WpLevel = qspiConfigOb.Where(para => para.Name == "WP管脚输出电平设置").First().Value;
            config.ExBlock = qspiConfigOb.Where(para => para.Name == "外部扩展块设置").First().Value;
            // StrList is read by position: index 0 is taken as the custom command and index 1 as
            // the XIP command.
            config.CustomCmd = qspiConfigOb.StrList[0];
            config.XipCmd = qspiConfigOb.StrList[1];
            config.En = qspiConfigOb.En;
            config.CustomEn = qspiConfigOb.En1;
            config.FastEn = qspiConfigOb.En2;
            // XipEn comes from PERBREn, which the handler above never sets.
            config.XipEn = qspiConfigOb.PERBREn;
            config.WpEn = qspiConfigOb.PERCREn;
            return config;
        }
        #endregion
    }

}
