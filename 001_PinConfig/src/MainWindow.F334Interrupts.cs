/*
 * Rebuilds the shared F334INTCs list from scratch, filling it with one F448INTC entry per
 * interrupt source, each made from three strings: a source name, an IRQn name and a handler
 * function name. Most groups are built in loops that splice an index into fixed text, so each
 * peripheral instance gets its own names. Many sources repeat the same IRQn and handler strings,
 * so several sources end up pointing at one vector and one handler. Entries go in strictly in the
 * order the Add calls run.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Serialization;
using System.Windows.Threading;
using System.Diagnostics.PerformanceData;
using System.Security.Policy;
using System.Windows.Markup;
using System.Windows.Interop;
using PinConfig;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is to replace the contents of
        /// F334INTCs, so it can be called again to rebuild the list.
        /// </summary>
        private void F334IntcsInit()
        {
            // Emptying the list first keeps a repeated call from appending a second copy of every
            // entry after the first.
            F334INTCs.Clear();

            // Indices 0 through 15 give 16 external-pin sources, each with its own IRQn and
            // handler.
            for (int i = 0; i < 16; i++)
            {
                // The handler name zero-pads the index to two digits and adds 16 for the second
                // number, so i = 3 gives "EXTINT03_SWINT19_Handler" and i = 12 gives
                // "EXTINT12_SWINT28_Handler", while the source and IRQn names use the index
                // unpadded.
                F334INTCs.Add(new F448INTC("INT_SRC_PORT_EIRQ" + i.ToString(), "EXTINT_PORT_EIRQ" + i.ToString() + "_IRQn", "EXTINT" + i.ToString().PadLeft(2,'0') + "_SWINT" + (i + 16).ToString() + "_Handler"));
            }

            // A single DMA error source with its own IRQn, added before the per-channel DMA
            // entries.
            F334INTCs.Add(new F448INTC("INT_SRC_DMA_ERR", "DMA_ERR_IRQn", "DMA_Error_Handler"));


            // Each of the 8 channels adds two sources, TC first and then BTC, for 16 entries in
            // total.
            for (int i = 0; i < 8; i++)
            {
                // Both sources of a channel get the identical combined IRQn and handler strings,
                // for example "DMA_TC2_BTC2_IRQn" and "DMA_TC2_BTC2_Handler" for i = 2, so they
                // share one vector.
                F334INTCs.Add(new F448INTC("INT_SRC_DMA_TC" + i.ToString(), "DMA_TC" + i.ToString() + "_BTC" + i.ToString() + "_IRQn", "DMA_TC" + i.ToString() + "_BTC" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_DMA_BTC" + i.ToString(), "DMA_TC" + i.ToString() + "_BTC" + i.ToString() + "_IRQn", "DMA_TC" + i.ToString() + "_BTC" + i.ToString() + "_Handler"));
            }

            
            // PEERR and RDCOL map to the same combined IRQn and handler, while OPTEND below has
            // its own.
            F334INTCs.Add(new F448INTC("INT_SRC_EFM_PEERR", "EFM_PEERR_RDCOL_IRQn", "EFM_PEError_ReadCol_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_EFM_RDCOL", "EFM_PEERR_RDCOL_IRQn", "EFM_PEError_ReadCol_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_EFM_OPTEND", "EFM_OPTEND_IRQn", "EFM_OpEnd_Handler"));

            // FPU error is a one-to-one entry: one source, one IRQn, one handler.
            F334INTCs.Add(new F448INTC("INT_SRC_FPU_ERR", "FPU_ERR_IRQn", "FPU_Error_Handler"));


            // The loop starts at 1, so only units 1 and 2 are produced; each adds four sources
            // (compare A/B, overflow A/B) that all share that unit's single IRQn and handler.
            for (int i = 1; i < 3; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_TMR0_" + i.ToString() + "_CMP_A", "TMR0_" + i.ToString() + "_IRQn", "TMR0_" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR0_" + i.ToString() + "_CMP_B", "TMR0_" + i.ToString() + "_IRQn", "TMR0_" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR0_" + i.ToString() + "_OVF_A", "TMR0_" + i.ToString() + "_IRQn", "TMR0_" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR0_" + i.ToString() + "_OVF_B", "TMR0_" + i.ToString() + "_IRQn", "TMR0_" + i.ToString() + "_Handler"));
            }

            // The three RTC sources all share RTC_IRQn and RTC_Handler.
            F334INTCs.Add(new F448INTC("INT_SRC_RTC_TP", "RTC_IRQn", "RTC_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_RTC_ALM", "RTC_IRQn", "RTC_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_RTC_PRD", "RTC_IRQn", "RTC_Handler"));

            // XTAL stop, WKTM and SWDT each add one source mapped to its own IRQn and a handler
            // whose name differs from the source prefix, for example PWC_WKTM_Handler.
            F334INTCs.Add(new F448INTC("INT_SRC_XTAL_STOP", "XTAL_IRQn", "CLK_XtalStop_Handler"));

            F334INTCs.Add(new F448INTC("INT_SRC_WKTM_PRD", "WKTM_IRQn", "PWC_WKTM_Handler"));

            F334INTCs.Add(new F448INTC("INT_SRC_SWDT_REFUDF", "SWDT_IRQn", "SWDT_Handler"));


            // Units 1 to 4, 11 sources each, 44 in total, split into four IRQn groups per unit:
            // general compare, overflow/underflow, DTE and special compare.
            for (int i = 1; i < 5; i++)
            {
                // The six general compare sources A to F of a unit share one "_GCMP_IRQn" vector
                // and one handler.
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_A", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_B", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_C", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_D", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_E", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_GCMP_F", "TMR6_" + i.ToString() + "_GCMP_IRQn", "TMR6_" + i.ToString() + "_GCmp_Handler"));

                // Overflow and underflow share the "_OVF_UDF_IRQn" vector, as they do for the
                // other timer and PWM groups below.
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_OVF", "TMR6_" + i.ToString() + "_OVF_UDF_IRQn", "TMR6_" + i.ToString() + "_Ovf_Udf_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_UDF", "TMR6_" + i.ToString() + "_OVF_UDF_IRQn", "TMR6_" + i.ToString() + "_Ovf_Udf_Handler"));

                // DTE is the only source of a TMR6 unit that has its own IRQn.
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_DTE", "TMR6_" + i.ToString() + "_DTE_IRQn", "TMR6_" + i.ToString() + "_Dte_Handler"));

                // Special compare A and B share a fourth IRQn per unit.
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_SCMP_A", "TMR6_" + i.ToString() + "_SCMP_IRQn", "TMR6_" + i.ToString() + "_SCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMR6_" + i.ToString() + "_SCMP_B", "TMR6_" + i.ToString() + "_SCMP_IRQn", "TMR6_" + i.ToString() + "_SCmp_Handler"));
            }

            // Units 1 to 5 of TMRA, three sources each: overflow and underflow share one IRQn,
            // while compare has its own.
            for (int i = 1; i < 6; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i.ToString() + "_OVF", "TMRA_" + i.ToString() + "_OVF_UDF_IRQn", "TMRA_" + i.ToString() + "_Ovf_Udf_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i.ToString() + "_UDF", "TMRA_" + i.ToString() + "_OVF_UDF_IRQn", "TMRA_" + i.ToString() + "_Ovf_Udf_Handler"));

                F334INTCs.Add(new F448INTC("INT_SRC_TMRA_" + i.ToString() + "_CMP", "TMRA_" + i.ToString() + "_CMP_IRQn", "TMRA_" + i.ToString() + "_Cmp_Handler"));
            }

            // Units 1 to 6, 12 sources each, 72 in total; the layout matches TMR6 except that DTE
            // is absent and two capture sources are added.
            for (int i = 1; i < 7; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_A", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_B", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_C", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_D", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_E", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCMP_F", "HRPWM_" + i.ToString() + "_GCMP_IRQn", "HRPWM_" + i.ToString() + "_GCmp_Handler"));

                // Overflow and underflow of the same unit share one vector and handler.
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_OVF", "HRPWM_" + i.ToString() + "_OVF_UDF_IRQn", "HRPWM_" + i.ToString() + "_Ovf_Udf_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_UDF", "HRPWM_" + i.ToString() + "_OVF_UDF_IRQn", "HRPWM_" + i.ToString() + "_Ovf_Udf_Handler"));

                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_SCMP_A", "HRPWM_" + i.ToString() + "_SCMP_IRQn", "HRPWM_" + i.ToString() + "_SCmp_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_SCMP_B", "HRPWM_" + i.ToString() + "_SCMP_IRQn", "HRPWM_" + i.ToString() + "_SCmp_Handler"));

                // Capture A and B use a separate "_GCAP_IRQn" vector and "_GCap_Handler" name.
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCAP_A", "HRPWM_" + i.ToString() + "_GCAP_IRQn", "HRPWM_" + i.ToString() + "_GCap_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_" + i.ToString() + "_GCAP_B", "HRPWM_" + i.ToString() + "_GCAP_IRQn", "HRPWM_" + i.ToString() + "_GCap_Handler"));
            }

            // These three sources have no unit index and share one common HRPWM_IRQn and
            // HRPWM_Handler.
            F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_BMOVF", "HRPWM_IRQn", "HRPWM_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_CALENF", "HRPWM_IRQn", "HRPWM_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_HRPWM_DLYPRT", "HRPWM_IRQn", "HRPWM_Handler"));


            // Indices 0 through 8 give nine groups, each one-to-one with its own IRQn and handler.
            for (int i = 0; i < 9; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_EMB_GR" + i.ToString(), "EMB_GR" + i.ToString() + "_IRQn", "EMB_GR" + i.ToString() + "_Handler"));
            }


            // A single source for the MCAN RAM ECC error, added before the per-instance MCAN
            // entries.
            F334INTCs.Add(new F448INTC("INT_SRC_MCANRAM_ECCER", "MCANRAM_ECCER_IRQn", "MCANRAM_ECCError_Handler"));

            
            // Instances 1 and 2 each add INT0 and INT1 sources, and each of those has its own IRQn
            // rather than a shared one.
            for (int i = 1; i < 3; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_MCAN" + i.ToString() + "_INT0", "MCAN" + i.ToString() + "_INT0_IRQn", "MCAN" + i.ToString() + "_INT0_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_MCAN" + i.ToString() + "_INT1", "MCAN" + i.ToString() + "_INT1_IRQn", "MCAN" + i.ToString() + "_INT1_Handler"));
            }

            // TMR4 has no unit index; its eight general compare sources (U, V, W, X each high and
            // low) all share TMR4_GCMP_IRQn.
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_UH", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_UL", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_VH", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_VL", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_WH", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_WL", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_XH", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_GCMP_XL", "TMR4_GCMP_IRQn", "TMR4_GCmp_Handler"));

            // Overflow and underflow share one IRQn, following the same pattern as the other
            // timers.
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_OVF", "TMR4_OVF_UDF_IRQn", "TMR4_Ovf_Udf_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_UDF", "TMR4_OVF_UDF_IRQn", "TMR4_Ovf_Udf_Handler"));

            // The four reload sources U to X share TMR4_RELOAD_IRQn.
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_RELOAD_U", "TMR4_RELOAD_IRQn", "TMR4_Reload_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_RELOAD_V", "TMR4_RELOAD_IRQn", "TMR4_Reload_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_RELOAD_W", "TMR4_RELOAD_IRQn", "TMR4_Reload_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_RELOAD_X", "TMR4_RELOAD_IRQn", "TMR4_Reload_Handler"));

            // Special compare sources 0 to 7 all share TMR4_SCMP_IRQn, giving 22 TMR4 entries in
            // all.
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP0", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP1", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP2", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP3", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP4", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP5", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP6", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_TMR4_SCMP7", "TMR4_SCMP_IRQn", "TMR4_SCmp_Handler"));


            // Comparators 1 to 3, each one-to-one; the loop has no braces, so only this single Add
            // belongs to it.
            for (int i = 1; i < 4; i++)
                F334INTCs.Add(new F448INTC("INT_SRC_CMP" + i.ToString(), "CMP" + i.ToString() + "_IRQn", "CMP" + i.ToString() + "_Handler"));


            // The four I2C sources share one vector and handler.
            F334INTCs.Add(new F448INTC("INT_SRC_I2C_RXI", "I2C_IRQn", "I2C_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_I2C_TXI", "I2C_IRQn", "I2C_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_I2C_TEI", "I2C_IRQn", "I2C_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_I2C_EEI", "I2C_IRQn", "I2C_Handler"));


            // Four USART instances, seven sources each, 28 in total.
            for (int i = 1; i < 5; i++)
            {
                // Only instance 1 adds a wakeup source with its own "_WUPI_IRQn" and
                // "_WKUP_Handler"; instances 2 to 4 instead add a BRKWKPI source that shares the
                // instance's main "_IRQn" vector.
                if (i == 1)
                    F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_WUPI", "USART" + i.ToString() + "_WUPI_IRQn", "USART" + i.ToString() + "_WKUP_Handler"));
                else
                    F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_BRKWKPI", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));

                // Error, receive, transmit, receive timeout and transmit-end sources all share the
                // instance's main IRQn and handler.
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_EI", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_RI", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_TI", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_RTO", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_TENDI", "USART" + i.ToString() + "_IRQn", "USART" + i.ToString() + "_Handler"));
                // Transmit complete always gets a separate "_TCI_IRQn" vector and
                // "_TxComplete_Handler", so every instance has at least two vectors.
                F334INTCs.Add(new F448INTC("INT_SRC_USART" + i.ToString() + "_TCI", "USART" + i.ToString() + "_TCI_IRQn", "USART" + i.ToString() + "_TxComplete_Handler"));
            }


            // The four SPI sources share SPI_IRQn and SPI_Handler.
            F334INTCs.Add(new F448INTC("INT_SRC_SPI_SPRI", "SPI_IRQn", "SPI_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_SPI_SPTI", "SPI_IRQn", "SPI_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_SPI_SPII", "SPI_IRQn", "SPI_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_SPI_SPEI", "SPI_IRQn", "SPI_Handler"));


            // Event ports 1 to 4, each one-to-one; as with the comparator loop, only this single
            // Add is in the loop body.
            for (int i = 1; i < 5; i++)
                F334INTCs.Add(new F448INTC("INT_SRC_EVENT_PORT" + i.ToString(), "EVENT_PORT" + i.ToString() + "_IRQn", "EVENT_PORT" + i.ToString() + "_Handler"));


            // A single PLA source with its own IRQn and handler.
            F334INTCs.Add(new F448INTC("INT_SRC_PLA_INT", "PLA_IRQn", "PLA_Handler"));


            // LVD 1 and 2 each get their own IRQn, but the handler name carries a "PWC_" prefix
            // that the source and IRQn names lack.
            for (int i = 1; i < 3; i++)
                F334INTCs.Add(new F448INTC("INT_SRC_LVD" + i.ToString(), "LVD" + i.ToString() + "_IRQn", "PWC_LVD" + i.ToString() + "_Handler"));


            // The three FCM sources share FCM_IRQn and FCM_Handler.
            F334INTCs.Add(new F448INTC("INT_SRC_FCMFERRI", "FCM_IRQn", "FCM_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_FCMMENDI", "FCM_IRQn", "FCM_Handler"));
            F334INTCs.Add(new F448INTC("INT_SRC_FCMCOVFI", "FCM_IRQn", "FCM_Handler"));

            // WDT and CTC each add one source mapped one-to-one to an IRQn and handler.
            F334INTCs.Add(new F448INTC("INT_SRC_WDT_REFUDF", "WDT_IRQn", "WDT_Handler"));

            F334INTCs.Add(new F448INTC("INT_SRC_CTC_ERR", "CTC_IRQn", "CTC_Handler"));


            // ADC units 1 to 3 each add end-of-conversion A/B and compare 0/1, all four sharing
            // that unit's single IRQn and handler; this group is the last thing added to the list.
            for (int i = 1; i < 4; i++)
            {
                F334INTCs.Add(new F448INTC("INT_SRC_ADC" + i.ToString() + "_EOCA", "ADC" + i.ToString() + "_IRQn", "ADC" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_ADC" + i.ToString() + "_EOCB", "ADC" + i.ToString() + "_IRQn", "ADC" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_ADC" + i.ToString() + "_CMP0", "ADC" + i.ToString() + "_IRQn", "ADC" + i.ToString() + "_Handler"));
                F334INTCs.Add(new F448INTC("INT_SRC_ADC" + i.ToString() + "_CMP1", "ADC" + i.ToString() + "_IRQn", "ADC" + i.ToString() + "_Handler"));
            }
        }

    }
}
