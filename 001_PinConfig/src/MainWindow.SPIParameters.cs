/*
 * Copies SPI settings from the IP configuration objects shown in the UI into parameter objects.
 * The first method fills each entry of m010SPIConfigParametersList in place from the matching
 * "SPIx_" IP object. The second method builds a new SPIConfigParameter from a single parameter
 * collection. Both methods find every setting by its exact display name with First(), so any
 * renamed or absent parameter stops the lookup.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace PinConfig
{
    public partial class MainWindow
    {
        /// <summary>
        /// 获得M010配置链表
        /// </summary>
        private void GetM010SPIConfigParametersList()
        {
            // Each entry is matched to the IP object named "SPIx_" plus its own Name. First()
            // throws InvalidOperationException when nothing matches, and nothing here catches it,
            // so the loop stops and earlier entries stay updated.
            foreach (var m010SPIConfigParameter in m010SPIConfigParametersList)
            {
                var garlatixOb = ipConfigObList.Where(ip => ip.Name == "SPIx_" + m010SPIConfigParameter.Name).First();
                m010SPIConfigParameter.En = garlatixOb.En;
                // Each setting is looked up by its exact Chinese display name, and the string
                // Value is copied unchanged.
                m010SPIConfigParameter.WireMode = garlatixOb.Where(para => para.Name == "线模式选择").First().Value;
                m010SPIConfigParameter.TransMode = garlatixOb.Where(para => para.Name == "通信模式选择").First().Value;
                m010SPIConfigParameter.MasterSlave = garlatixOb.Where(para => para.Name == "主从模式选择").First().Value;
                m010SPIConfigParameter.ModeFaultDetect = garlatixOb.Where(para => para.Name == "模式故障错误检测允许").First().Value;
                m010SPIConfigParameter.Parity = garlatixOb.Where(para => para.Name == "奇偶校验模式选择").First().Value;
                m010SPIConfigParameter.SpiMode = garlatixOb.Where(para => para.Name == "SPI模式选择").First().Value;
                m010SPIConfigParameter.BaudRatePrescale = garlatixOb.Where(para => para.Name == "波特率预分频").First().Value;
                m010SPIConfigParameter.DataBits = garlatixOb.Where(para => para.Name == "数据长度").First().Value;
                m010SPIConfigParameter.FirstBit = garlatixOb.Where(para => para.Name == "First位").First().Value;
                m010SPIConfigParameter.SuspendMode = garlatixOb.Where(para => para.Name == "通讯自动挂起功能允许").First().Value;
                m010SPIConfigParameter.FrameLevel = garlatixOb.Where(para => para.Name == "帧数设定").First().Value;
                // CTMDS is read only when the selected footprint's name contains one of these four
                // strings. For other footprints it keeps its earlier value. This line needs
                // selectedFootPrint to be set.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") )
                {
                    m010SPIConfigParameter.CTMDS = garlatixOb.Where(para => para.Name == "连续通信模式选择").First().Value;
                }
                m010SPIConfigParameter.IntervalDelay = garlatixOb.Where(para => para.Name == "主机下次存取延迟时间设定").First().Value;
                m010SPIConfigParameter.ReleaseDelay = garlatixOb.Where(para => para.Name == "主机SS无效延迟时间设定").First().Value;
                m010SPIConfigParameter.SetUpDelay = garlatixOb.Where(para => para.Name == "主机SS闲置时间设定").First().Value;
                m010SPIConfigParameter.LoopBackMode = garlatixOb.Where(para => para.Name == "回环设定").First().Value;
                m010SPIConfigParameter.ParityCheck = garlatixOb.Where(para => para.Name == "奇偶校验自诊断").First().Value;
                m010SPIConfigParameter.SSPin = garlatixOb.Where(para => para.Name == "SS信号有效设定").First().Value;
                m010SPIConfigParameter.SSPinHighValid = garlatixOb.Where(para => para.Name == "SS高电平有效设定").First().Value;

                // IntType is reset on every pass so that repeated calls rebuild it and don't
                // append to an old value.
                m010SPIConfigParameter.IntType = string.Empty;
                if (garlatixOb.Where(para => para.Name == "空闲中断允许").First().Value == "ENABLE")
                    m010SPIConfigParameter.IntType += " | SPI_INT_IDLE";
                // The receive-buffer-full interrupt is added only when the communication mode is
                // also "FULL_DUPLEX". If receive is enabled in any other mode, it is dropped.
                if (garlatixOb.Where(para => para.Name == "接受中断允许").First().Value == "ENABLE" &&
                    garlatixOb.Where(para => para.Name == "通信模式选择").First().Value == "FULL_DUPLEX")
                    m010SPIConfigParameter.IntType += " | SPI_INT_RX_BUF_FULL";
                if (garlatixOb.Where(para => para.Name == "发送中断允许").First().Value == "ENABLE")
                    m010SPIConfigParameter.IntType += " | SPI_INT_TX_BUF_EMPTY";
                if (garlatixOb.Where(para => para.Name == "错误中断允许").First().Value == "ENABLE")
                    m010SPIConfigParameter.IntType += " | SPI_INT_ERR";
                // Each flag is appended with a leading " | ", so the first three characters are
                // cut off. For example, " | SPI_INT_IDLE | SPI_INT_ERR" becomes "SPI_INT_IDLE |
                // SPI_INT_ERR". If no flag is set, IntType stays empty.
                if (m010SPIConfigParameter.IntType != string.Empty)
                    m010SPIConfigParameter.IntType = m010SPIConfigParameter.IntType.Substring(3);

            }
        }

        /// <summary>
        /// 获取SPI配置参数对象
        /// </summary>
        /// <param name="spiOb"></param>
        /// <returns></returns>
        private SPIConfigParameter GetSPIConfigParameter(ObservableCollection<IPParameter> spiOb)
        {
            SPIConfigParameter spiConfigParameter = new SPIConfigParameter();

            // Any missing parameter name makes the whole result null and logs a red message,
            // instead of returning a partly filled object.
            try
            {
                spiConfigParameter.MSTR = spiOb.Where(spi => spi.Name == "主从模式").First().Value;
                spiConfigParameter.CM = spiOb.Where(spi => spi.Name == "通信方式").First().Value;
                spiConfigParameter.Width = spiOb.Where(spi => spi.Name == "帧数据宽度").First().Value;
                spiConfigParameter.CPOL = spiOb.Where(spi => spi.Name == "时钟极性").First().Value;
                spiConfigParameter.CPHA = spiOb.Where(spi => spi.Name == "时钟相位").First().Value;
                spiConfigParameter.SSM = spiOb.Where(spi => spi.Name == "从机选择").First().Value;
                spiConfigParameter.BRR = spiOb.Where(spi => spi.Name == "波特率").First().Value;
                spiConfigParameter.LSBF = spiOb.Where(spi => spi.Name == "帧高低位顺序").First().Value;
                spiConfigParameter.Irq = spiOb.Where(spi => spi.Name == "中断使能").First().Value;
            }
            catch
            {
                spiConfigParameter = null;
                LogInfo("SPI配置发生错误！", Brushes.Red);
            }

            // Callers get either an object with all nine fields set or null, so they must check
            // for null.
            return spiConfigParameter;
        }

    }
}
