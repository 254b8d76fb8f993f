/*
 * Rebuilds the F448INTCs list from scratch as a fixed, ordered catalogue of interrupt sources,
 * where each entry pairs a source name with an IRQ name and a handler name, all built as strings.
 * Most groups come from loops that splice a unit or channel number into all three names. Many
 * sources within a group share one IRQ and handler pair. A few entries are added only when
 * selectedFootPrint.Name contains "HC32F448" or "HC32A448", so the list's length and order depend
 * on the footprint selected when this runs.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills F448INTCs in a set order, so an entry's position depends on every group added
        /// before it and on the footprint checks along the way. Footprints whose name matches
        /// either prefix get eight more entries than others: QSPI, the BRKWKPI sources of USART3
        /// and USART6, four MCAN sources and TRNG.
        /// </summary>
        private void F448IntcsInit()
        {
            // Clearing first lets the method run again, for example after the footprint changes,
            // without piling a second copy of the catalogue onto the first.
            F448INTCs.Clear();
            // Sixteen external pin sources, 0 to 15. For i = 3 the names are "INT_SRC_PORT_EIRQ3",
            // "EXTINT_PORT_EIRQ3_IRQn" and "EXTINT03_SWINT19_Handler". PadLeft makes the handler
            // number two digits, and i + 16 gives the SWINT number.
            for (int i = 0; i < 16; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_PORT_EIRQ" + i, "EXTINT_PORT_EIRQ" + i + "_IRQn", "EXTINT" + i.ToString().PadLeft(2, '0') + "_SWINT" + (i + 16) + "_Handler"));
            }
            F448INTCs.Add(new F448INTC("INT_SRC_DMA1_ERR", "DMA1_ERR_IRQn", "DMA1_Error_Handler"));
            // Each of the six DMA1 channels adds two sources, TC and BTC, that map to the same
            // combined IRQ and handler. For channel 2 both use "DMA1_TC2_BTC2_IRQn".
            for (int i = 0; i < 6; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_DMA1_TC" + i, "DMA1_TC" + i + "_BTC" + i + "_IRQn", "DMA1_TC" + i + "_BTC" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_DMA1_BTC" + i, "DMA1_TC" + i + "_BTC" + i + "_IRQn", "DMA1_TC" + i + "_BTC" + i + "_Handler"));
            }
            // PEERR and RDCOL share one IRQ and one handler. OPTEND has its own pair.
            F448INTCs.Add(new F448INTC("INT_SRC_EFM_PEERR", "EFM_PEERR_RDCOL_IRQn", "EFM_PEError_ReadCol_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_EFM_RDCOL", "EFM_PEERR_RDCOL_IRQn", "EFM_PEError_ReadCol_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_EFM_OPTEND", "EFM_OPTEND_IRQn", "EFM_OpEnd_Handler"));

            // QSPI is listed only for footprints whose name contains either prefix. Other
            // footprints skip it, and every later entry moves up one place.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                F448INTCs.Add(new F448INTC("INT_SRC_QSPI_INTR", "QSPI_IRQn", "QSPI_Handler"));

            // Units are numbered from 1, so this adds DCU1 to DCU4.
            for (int i = 1; i < 5; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_DCU" + i, "DCU" + i + "_IRQn", "DCU" + i + "_Handler"));
            }
            F448INTCs.Add(new F448INTC("INT_SRC_DMA2_ERR", "DMA2_ERR_IRQn", "DMA2_Error_Handler"));
            // Uses the same TC/BTC pairing as DMA1, with a shared IRQ for each channel of DMA2.
            for (int i = 0; i < 6; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_DMA2_TC" + i, "DMA2_TC" + i + "_BTC" + i + "_IRQn", "DMA2_TC" + i + "_BTC" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_DMA2_BTC" + i, "DMA2_TC" + i + "_BTC" + i + "_IRQn", "DMA2_TC" + i + "_BTC" + i + "_Handler"));
            }
            // Units 1 and 2. Each adds four sources (compare A/B and overflow A/B) that all go to
            // one TMR0_i IRQ and handler.
            for (int i = 1; i < 3; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_TMR0_" + (i) + "_CMP_A", "TMR0_" + i + "_IRQn", "TMR0_" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR0_" + (i) + "_CMP_B", "TMR0_" + i + "_IRQn", "TMR0_" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR0_" + (i) + "_OVF_A", "TMR0_" + i + "_IRQn", "TMR0_" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR0_" + (i) + "_OVF_B", "TMR0_" + i + "_IRQn", "TMR0_" + i + "_Handler"));
            }
            // Alarm and period sources share the single RTC IRQ and handler.
            F448INTCs.Add(new F448INTC("INT_SRC_RTC_ALM", "RTC_IRQn", "RTC_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_RTC_PRD", "RTC_IRQn", "RTC_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_XTAL_STOP", "XTAL_IRQn", "CLK_XtalStop_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_WKTM_PRD", "WKTM_IRQn", "PWC_WKTM_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_SWDT_REFUDF", "SWDT_IRQn", "SWDT_Handler"));

            // For TMR6 units 1 and 2, each unit adds eleven sources spread over four IRQs: six
            // general compares (A to F), overflow and underflow, dead-time, and two special
            // compares.
            for (int i = 1; i < 3; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_A", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_B", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_C", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_D", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_E", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_GCMP_F", "TMR6_" + i + "_GCMP_IRQn", "TMR6_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_OVF", "TMR6_" + i + "_OVF_UDF_IRQn", "TMR6_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_UDF", "TMR6_" + i + "_OVF_UDF_IRQn", "TMR6_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_DTE", "TMR6_" + i + "_DTE_IRQn", "TMR6_" + i + "_Dte_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_SCMP_A", "TMR6_" + i + "_SCMP_IRQn", "TMR6_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i + "_SCMP_B", "TMR6_" + i + "_SCMP_IRQn", "TMR6_" + i + "_SCmp_Handler"));
            }

            // TMRA units 1 to 5 each add three sources. Overflow and underflow share one IRQ, and
            // compare has its own.
            for (int i = 1; i < 6; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i + "_OVF", "TMRA_" + i + "_OVF_UDF_IRQn", "TMRA_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i + "_UDF", "TMRA_" + i + "_OVF_UDF_IRQn", "TMRA_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i + "_CMP", "TMRA_" + i + "_CMP_IRQn", "TMRA_" + i + "_Cmp_Handler"));
            }

            // TMR4 units 1 to 3 each add twenty-two sources over four IRQs: eight general
            // compares, overflow and underflow, four reloads (U to X) and eight special compares
            // (0 to 7).
            for (int i = 1; i < 4; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_UH", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_UL", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_VH", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_VL", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_WH", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_WL", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_XH", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_GCMP_XL", "TMR4_" + i + "_GCMP_IRQn", "TMR4_" + i + "_GCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_OVF", "TMR4_" + i + "_OVF_UDF_IRQn", "TMR4_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_UDF", "TMR4_" + i + "_OVF_UDF_IRQn", "TMR4_" + i + "_Ovf_Udf_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_RELOAD_U", "TMR4_" + i + "_RELOAD_IRQn", "TMR4_" + i + "_Reload_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_RELOAD_V", "TMR4_" + i + "_RELOAD_IRQn", "TMR4_" + i + "_Reload_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_RELOAD_W", "TMR4_" + i + "_RELOAD_IRQn", "TMR4_" + i + "_Reload_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_RELOAD_X", "TMR4_" + i + "_RELOAD_IRQn", "TMR4_" + i + "_Reload_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP0", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP1", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP2", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP3", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP4", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP5", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP6", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_TMR4_" + i + "_SCMP7", "TMR4_" + i + "_SCMP_IRQn", "TMR4_" + i + "_SCmp_Handler"));
            }

            // I2C1 and I2C2 each add four sources that all use that unit's single IRQ and handler.
            for (int i = 1; i < 3; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_I2C" + i + "_RXI", "I2C" + i + "_IRQn", "I2C" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_I2C" + i + "_TXI", "I2C" + i + "_IRQn", "I2C" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_I2C" + i + "_TEI", "I2C" + i + "_IRQn", "I2C" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_I2C" + i + "_EEI", "I2C" + i + "_IRQn", "I2C" + i + "_Handler"));
            }
            // Appending the empty string changes nothing, so the source name ends right after the
            // unit number, as in "INT_SRC_CMP1".
            for (int i = 1; i < 5; i++)
                F448INTCs.Add(new F448INTC("INT_SRC_CMP" + i + "", "CMP" + i + "_IRQn", "CMP" + i + "_Handler"));

            // The source set varies by channel across USART1 to USART6. For example, USART1 gets
            // seven entries (WUPI, EI, RI, TI, TENDI, RTO, TCI), while USART3 on a non-matching
            // footprint gets only five.
            for (int i = 1; i < 7; i++)
            {
                // Only channel 1 gets the wake-up source, which has its own IRQ and handler.
                if (i == 1) F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_WUPI", "USART" + i + "_WUPI_IRQn", "USART" + i + "_WKUP_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_EI", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_RI", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_TI", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_TENDI", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                // Channels 3 and 6 never get an RTO entry. They get BRKWKPI instead, but only on a
                // matching footprint; on other footprints they get neither.
                if (i == 3 || i == 6)
                {
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                        F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_BRKWKPI", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                }
                else F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_RTO", "USART" + i + "_IRQn", "USART" + i + "_Handler"));
                // Transmit-complete has its own IRQ and handler on every channel, separate from
                // the channel's shared IRQ.
                F448INTCs.Add(new F448INTC("INT_SRC_USART" + i + "_TCI", "USART" + i + "_TCI_IRQn", "USART" + i + "_TxComplete_Handler"));
            }

            // SPI1 to SPI3 each add four sources on one shared IRQ and handler.
            for (int i = 1; i < 4; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_SPI" + i + "_SPRI", "SPI" + i + "_IRQn", "SPI" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_SPI" + i + "_SPTI", "SPI" + i + "_IRQn", "SPI" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_SPI" + i + "_SPII", "SPI" + i + "_IRQn", "SPI" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_SPI" + i + "_SPEI", "SPI" + i + "_IRQn", "SPI" + i + "_Handler"));
            }

            // Event ports 1 to 4, each with its own IRQ and handler.
            for (int i = 1; i < 5; i++)
                F448INTCs.Add(new F448INTC("INT_SRC_EVENT_PORT" + i + "", "EVENT_PORT" + i + "_IRQn", "EVENT_PORT" + i + "_Handler"));

            // This loop starts at 0, unlike most groups here, so it adds EMB_GR0 to EMB_GR3.
            for (int i = 0; i < 4; i++)
                F448INTCs.Add(new F448INTC("INT_SRC_EMB_GR" + i + "", "EMB_GR" + i + "_IRQn", "EMB_GR" + i + "_Handler"));

            // Both CAN units, each with two separate IRQ lines, are added only on matching
            // footprints.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                for (int i = 1; i < 3; i++)
                {
                    F448INTCs.Add(new F448INTC("INT_SRC_MCAN" + i + "_INT0", "MCAN" + i + "_INT0_IRQn", "MCAN" + i + "_INT0_Handler"));
                    F448INTCs.Add(new F448INTC("INT_SRC_MCAN" + i + "_INT1", "MCAN" + i + "_INT1_IRQn", "MCAN" + i + "_INT1_Handler"));
                }
            }


            // LVD1 and LVD2 are added with empty IRQ and handler strings, unlike every other
            // entry.
            for (int i = 1; i < 3; i++)
                F448INTCs.Add(new F448INTC("INT_SRC_LVD" + i + "", "", ""));

            // The three FCM sources share one IRQ and handler. WDT and CTC each have their own
            // pair.
            F448INTCs.Add(new F448INTC("INT_SRC_FCMFERRI", "FCM_IRQn", "FCM_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_FCMMENDI", "FCM_IRQn", "FCM_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_FCMCOVFI", "FCM_IRQn", "FCM_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_WDT_REFUDF", "WDT_IRQn", "WDT_Handler"));
            F448INTCs.Add(new F448INTC("INT_SRC_CTC_ERR", "CTC_IRQn", "CTC_Handler"));
            // ADC1 to ADC3 each add four sources (end of conversion A/B and compare 0/1) that all
            // use that unit's single IRQ and handler.
            for (int i = 1; i < 4; i++)
            {
                F448INTCs.Add(new F448INTC("INT_SRC_ADC" + i + "_EOCA", "ADC" + i + "_IRQn", "ADC" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_ADC" + i + "_EOCB", "ADC" + i + "_IRQn", "ADC" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_ADC" + i + "_CMP0", "ADC" + i + "_IRQn", "ADC" + i + "_Handler"));
                F448INTCs.Add(new F448INTC("INT_SRC_ADC" + i + "_CMP1", "ADC" + i + "_IRQn", "ADC" + i + "_Handler"));
            }
            // TRNG is the last entry and is added only on matching footprints, so it appears at
            // the end of the list when present.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                F448INTCs.Add(new F448INTC("INT_SRC_TRNG_END", "TRNG_IRQn", "TRNG_Handler"));
        }
    }
}
