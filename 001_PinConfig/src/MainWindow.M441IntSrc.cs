using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Path = System.IO.Path;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Interrupt numbers for the M441 chip, kept as a private enum so that only MainWindow can
        /// map names to vector positions. The values are the positions in the vector table, and the
        /// names are written into generated firmware source.
        /// </summary>
        private enum M441INTCIRQn
        {
            /// <summary>
            /// Negative values are system exceptions, counted back from the first peripheral
            /// interrupt at 0. These are the CMSIS-style numbers for Cortex-M core exceptions. The
            /// values must stay exactly as shown, because the generated code uses them directly for
            /// priority and enable calls.
            /// </summary>
            NMI_IRQn = -14,
            HardFault_IRQn = -13,
            MemManageFault_IRQn = -12,
            BusFault_IRQn = -11,
            UsageFault_IRQn = -10,
            /// <summary>
            /// Values -9 to -6 and -3 are left out on purpose. Those core exception slots have no
            /// handler here, so a loop over -14..-1 must not assume every number has a name.
            /// </summary>
            SVC_IRQn = -5,
            DebugMonitor_IRQn = -4,
            PendSV_IRQn = -2,
            SysTick_IRQn = -1,

            /// <summary>
            /// INT000 to INT015 fill 0..15 as a continuous block. Code that builds a name from an
            /// index, such as INT + index padded to three digits, depends on the numbers having no
            /// gaps.
            /// </summary>
            INT000_IRQn = 0, /*!< INT0 interrupt int       */
            INT001_IRQn = 1, /*!< INT1 interrupt int       */
            INT002_IRQn = 2, /*!< INT2 interrupt int       */
            INT003_IRQn = 3, /*!< INT3 interrupt int       */
            INT004_IRQn = 4, /*!< INT4 interrupt int       */
            INT005_IRQn = 5, /*!< INT5 interrupt int       */
            INT006_IRQn = 6, /*!< INT6 interrupt int       */
            INT007_IRQn = 7, /*!< INT7 interrupt int       */
            INT008_IRQn = 8, /*!< INT8 interrupt int       */
            INT009_IRQn = 9, /*!< INT9 interrupt int       */
            INT010_IRQn = 10, /*!< INT10 interrupt int       */
            INT011_IRQn = 11, /*!< INT11 interrupt int       */
            INT012_IRQn = 12, /*!< INT12 interrupt int       */
            INT013_IRQn = 13, /*!< INT13 interrupt int       */
            INT014_IRQn = 14, /*!< INT14 interrupt int       */
            INT015_IRQn = 15, /*!< INT15 interrupt int       */
            /// <summary>
            /// The external port interrupts EIRQ0..EIRQ15 come right after the shared INT block, so
            /// EIRQn always equals 16 + n. For example, EIRQ7 is 23.
            /// </summary>
            EXTINT_PORT_EIRQ0_IRQn = 16, /*!< EXTINT_PORT_EIRQ0_IRQn interrupt int       */
            EXTINT_PORT_EIRQ1_IRQn = 17, /*!< EXTINT_PORT_EIRQ1_IRQn interrupt int       */
            EXTINT_PORT_EIRQ2_IRQn = 18, /*!< EXTINT_PORT_EIRQ2_IRQn interrupt int       */
            EXTINT_PORT_EIRQ3_IRQn = 19, /*!< EXTINT_PORT_EIRQ3_IRQn interrupt int       */
            EXTINT_PORT_EIRQ4_IRQn = 20, /*!< EXTINT_PORT_EIRQ4_IRQn interrupt int       */
            EXTINT_PORT_EIRQ5_IRQn = 21, /*!< EXTINT_PORT_EIRQ5_IRQn interrupt int       */
            EXTINT_PORT_EIRQ6_IRQn = 22, /*!< EXTINT_PORT_EIRQ6_IRQn interrupt int       */
            EXTINT_PORT_EIRQ7_IRQn = 23, /*!< EXTINT_PORT_EIRQ7_IRQn interrupt int       */
            EXTINT_PORT_EIRQ8_IRQn = 24, /*!< EXTINT_PORT_EIRQ8_IRQn interrupt int       */
            EXTINT_PORT_EIRQ9_IRQn = 25, /*!< EXTINT_PORT_EIRQ9_IRQn interrupt int       */
            EXTINT_PORT_EIRQ10_IRQn = 26, /*!< EXTINT_PORT_EIRQ10_IRQn interrupt int       */
            EXTINT_PORT_EIRQ11_IRQn = 27, /*!< EXTINT_PORT_EIRQ11_IRQn interrupt int       */
            EXTINT_PORT_EIRQ12_IRQn = 28, /*!< EXTINT_PORT_EIRQ12_IRQn interrupt int       */
            EXTINT_PORT_EIRQ13_IRQn = 29, /*!< EXTINT_PORT_EIRQ13_IRQn interrupt int       */
            EXTINT_PORT_EIRQ14_IRQn = 30, /*!< EXTINT_PORT_EIRQ14_IRQn interrupt int       */
            EXTINT_PORT_EIRQ15_IRQn = 31, /*!< EXTINT_PORT_EIRQ15_IRQn interrupt int       */

            /// <summary>
            /// DMA1 has one error interrupt followed by six transfer-complete channels, TC0..TC5,
            /// at 33..38. For these, channel k is 33 + k.
            /// </summary>
            DMA1_ERR_IRQn = 32, /*!< DMA1_ERR interrupt int       */
            DMA1_TC0_BTC0_IRQn = 33, /*!< DMA1_TC0_BTC0 interrupt int       */
            DMA1_TC1_BTC1_IRQn = 34, /*!< DMA1_TC1_BTC1 interrupt int       */
            DMA1_TC2_BTC2_IRQn = 35, /*!< DMA1_TC2_BTC2 interrupt int       */
            DMA1_TC3_BTC3_IRQn = 36, /*!< DMA1_TC3_BTC3 interrupt int       */
            DMA1_TC4_BTC4_IRQn = 37, /*!< DMA1_TC4_BTC4 interrupt int       */
            DMA1_TC5_BTC5_IRQn = 38, /*!< DMA1_TC5_BTC5 interrupt int       */

            /// <summary>
            /// The flash interrupts end at 40. Number 41 has no name in this enum, so casting 41 to
            /// this type gives an unnamed value, and Enum.GetName returns null for it.
            /// </summary>
            EFM_PEERR_RDCOL_IRQn = 39, /*!< EFM_PEERR_RDCOL interrupt int       */
            EFM_OPTEND_IRQn = 40, /*!< EFM_OPTEND interrupt int       */

            /// <summary>
            /// DCU1..DCU4 take 42..45. Here DCUn is 41 + n, so the gap at 41 keeps these numbers
            /// lined up.
            /// </summary>
            DCU1_IRQn = 42, /*!< DCU1 interrupt int       */
            DCU2_IRQn = 43, /*!< DCU2 interrupt int       */
            DCU3_IRQn = 44, /*!< DCU3 interrupt int       */
            DCU4_IRQn = 45, /*!< DCU4 interrupt int       */

            /// <summary>
            /// DMA2 uses the same layout as DMA1, shifted to start at 46. Channel k of DMA2 is 47 +
            /// k, which puts TC5 at 52.
            /// </summary>
            DMA2_ERR_IRQn = 46, /*!< DMA2_ERR interrupt int       */
            DMA2_TC0_BTC0_IRQn = 47, /*!< DMA2_TC0_BTC0 interrupt int       */
            DMA2_TC1_BTC1_IRQn = 48, /*!< DMA2_TC1_BTC1 interrupt int       */
            DMA2_TC2_BTC2_IRQn = 49, /*!< DMA2_TC2_BTC2 interrupt int       */
            DMA2_TC3_BTC3_IRQn = 50, /*!< DMA2_TC3_BTC3 interrupt int       */
            DMA2_TC4_BTC4_IRQn = 51, /*!< DMA2_TC4_BTC4 interrupt int       */
            DMA2_TC5_BTC5_IRQn = 52, /*!< DMA2_TC5_BTC5 interrupt int       */

            /// <summary>
            /// Only TMR0_1 and TMR0_2 appear. Each unit has its own single number here, unlike the
            /// later timers, which have several interrupt sources each.
            /// </summary>
            TMR0_1_IRQn = 53, /*!< TMR0_1 interrupt int       */
            TMR0_2_IRQn = 54, /*!< TMR0_2 interrupt int       */

            RTC_IRQn = 55, /*!< RTC interrupt int       */
            XTAL_IRQn = 56, /*!< XTAL32 interrupt int       */
            WKTM_IRQn = 57, /*!< WKTM_IRQn interrupt int       */
            SWDT_IRQn = 58, /*!< SWDT interrupt int       */

            /// <summary>
            /// Each TMR6 unit gets four numbers, GCMP, OVF_UDF, DTE and SCMP, and these are
            /// interleaved with a TMRA unit. So TMR6_1 and TMRA_1 together take 59..64, and TMR6_2
            /// and TMRA_2 take 65..70. Unit numbers cannot be worked out with a single stride
            /// across timer families.
            /// </summary>
            TMR6_1_GCMP_IRQn = 59, /*!< TMR6_1_GCMP interrupt int       */
            TMR6_1_OVF_UDF_IRQn = 60, /*!< TMR6_1_OVF_UDF interrupt int       */
            TMR6_1_DTE_IRQn = 61, /*!< TMR6_1_DTE interrupt int       */
            TMR6_1_SCMP_IRQn = 62, /*!< TMR6_1_SCMP interrupt int       */
            TMRA_1_OVF_UDF_IRQn = 63, /*!< TMRA_1_OVF_UDF interrupt int       */
            TMRA_1_CMP_IRQn = 64, /*!< TMRA_1_CMP interrupt int       */

            TMR6_2_GCMP_IRQn = 65, /*!< TMR6_2_GCMP interrupt int       */
            TMR6_2_OVF_UDF_IRQn = 66, /*!< TMR6_2_OVF_UDF interrupt int       */
            TMR6_2_DTE_IRQn = 67, /*!< TMR6_2_DTE interrupt int       */
            TMR6_2_SCMP_IRQn = 68, /*!< TMR6_2_SCMP interrupt int       */
            TMRA_2_OVF_UDF_IRQn = 69, /*!< TMRA_2_OVF_UDF interrupt int       */
            TMRA_2_CMP_IRQn = 70, /*!< TMRA_2_CMP interrupt int       */

            /// <summary>
            /// TMRA_3 and TMRA_4 follow one after the other with no TMR6 in between, two numbers
            /// each, at 71..74.
            /// </summary>
            TMRA_3_OVF_UDF_IRQn = 71, /*!< TMRA_3_OVF_UDF interrupt int       */
            TMRA_3_CMP_IRQn = 72, /*!< TMRA_3_CMP interrupt int       */
            TMRA_4_OVF_UDF_IRQn = 73, /*!< TMRA_4_OVF_UDF interrupt int       */
            TMRA_4_CMP_IRQn = 74, /*!< TMRA_4_CMP interrupt int       */

            /// <summary>
            /// Each TMR4 unit takes four numbers in the order GCMP, OVF_UDF, RELOAD, SCMP. For unit
            /// u from 1 to 3, GCMP is 75 + 4*(u-1). For example, TMR4_3_GCMP is 83.
            /// </summary>
            TMR4_1_GCMP_IRQn = 75, /*!< TMR4_1_GCMP interrupt int       */
            TMR4_1_OVF_UDF_IRQn = 76, /*!< TMR4_1_OVF_UDF interrupt int       */
            TMR4_1_RELOAD_IRQn = 77, /*!< TMR4_1_RELOAD interrupt int       */
            TMR4_1_SCMP_IRQn = 78, /*!< TMR4_1_SCMP interrupt int       */

            TMR4_2_GCMP_IRQn = 79, /*!< TMR4_2_GCMP interrupt int       */
            TMR4_2_OVF_UDF_IRQn = 80, /*!< TMR4_2_OVF_UDF interrupt int       */
            TMR4_2_RELOAD_IRQn = 81, /*!< TMR4_2_RELOAD interrupt int       */
            TMR4_2_SCMP_IRQn = 82, /*!< TMR4_2_SCMP interrupt int       */

            TMR4_3_GCMP_IRQn = 83, /*!< TMR4_3_GCMP interrupt int       */
            TMR4_3_OVF_UDF_IRQn = 84, /*!< TMR4_3_OVF_UDF interrupt int       */
            TMR4_3_RELOAD_IRQn = 85, /*!< TMR4_3_RELOAD interrupt int       */
            TMR4_3_SCMP_IRQn = 86, /*!< TMR4_3_SCMP interrupt int       */

            I2C1_IRQn = 87, /*!< I2C1 interrupt int       */
            I2C2_IRQn = 88, /*!< I2C2 interrupt int       */
            CMP1_IRQn = 89, /*!< CMP1 interrupt int       */
            CMP2_IRQn = 90, /*!< CMP2 interrupt int       */
            CMP3_IRQn = 91, /*!< CMP3 interrupt int       */
            CMP4_IRQn = 92, /*!< CMP4 interrupt int       */

            /// <summary>
            /// Each USART has a receive number followed by a send (TCI) number. USART1 and USART2
            /// take 93..96, but later USARTs are spread across separate blocks, so no single
            /// formula covers every USART.
            /// </summary>
            USART1_IRQn = 93, /*!< USART1 receive interru int       */
            USART1_TCI_IRQn = 94, /*!< USART1 send interrupt int       */
            USART2_IRQn = 95, /*!< USART2 receive interru int       */
            USART2_TCI_IRQn = 96, /*!< USART2 send interrupt int       */
            SPI1_IRQn = 97, /*!< SPI1 interrupt int       */

            /// <summary>
            /// TMRA_5 sits apart from the other TMRA units, at 98..99, between SPI1 and the event
            /// port interrupts.
            /// </summary>
            TMRA_5_OVF_UDF_IRQn = 98, /*!< TMRA_5_OVF_UDF interrupt int       */
            TMRA_5_CMP_IRQn = 99, /*!< TMRA_5_CMP interrupt int       */
            EVENT_PORT1_IRQn = 100, /*!< EVENT_PORT1 interrupt int       */
            EVENT_PORT2_IRQn = 101, /*!< EVENT_PORT2 interrupt int       */
            EVENT_PORT3_IRQn = 102, /*!< EVENT_PORT3 interrupt int       */
            EVENT_PORT4_IRQn = 103, /*!< EVENT_PORT4 interrupt int       */

            USART3_IRQn = 104, /*!< USART3 receive interru int       */
            USART3_TCI_IRQn = 105, /*!< USART3 send interrupt int       */
            USART4_IRQn = 106, /*!< USART4 receive interru int       */
            USART4_TCI_IRQn = 107, /*!< USART4 send interrupt int       */
            SPI2_IRQn = 108, /*!< SPI2 interrupt int       */
            SPI3_IRQn = 109, /*!< SPI3 interrupt int       */
            /// <summary>
            /// The EMB groups GR0..GR3 take 110..113, so group g is 110 + g.
            /// </summary>
            EMB_GR0_IRQn = 110, /*!< EMB_GR0 interrupt int       */
            EMB_GR1_IRQn = 111, /*!< EMB_GR1 interrupt int       */
            EMB_GR2_IRQn = 112, /*!< EMB_GR2 interrupt int       */
            EMB_GR3_IRQn = 113, /*!< EMB_GR3 interrupt int       */

            /// <summary>
            /// USART5 and USART6 end at 117. Numbers 118..121 have no name here, so a lookup by
            /// value in that range returns no name.
            /// </summary>
            USART5_IRQn = 114, /*!< USART5 receive interru int       */
            USART5_TCI_IRQn = 115, /*!< USART5 send interrupt int       */
            USART6_IRQn = 116, /*!< USART6 receive interru int       */
            USART6_TCI_IRQn = 117, /*!< USART6 send interrupt int       */

            /// <summary>
            /// The USART1 wakeup number is set apart from USART1's receive and send pair at 93..94.
            /// Numbers 123 and 124 that follow it have no name.
            /// </summary>
            USART1_WUPI_IRQn = 122, /*!< USART1 wakeup interrupt int       */

            FCM_IRQn = 125, /*!< FCM interrupt int       */
            WDT_IRQn = 126, /*!< WDT interrupt int       */
            CTC_IRQn = 127, /*!< CTC interrupt int       */
            /// <summary>
            /// ADC1..ADC3 at 128..130 are the highest values. Code that sizes a table from this
            /// enum needs 131 entries for peripherals, plus the 14 negative slots if it covers core
            /// exceptions.
            /// </summary>
            ADC1_IRQn = 128, /*!< ADC1 interrupt int       */
            ADC2_IRQn = 129, /*!< ADC2 interrupt int       */
            ADC3_IRQn = 130, /*!< ADC3 interrupt int       */
        }

    }
    /// <summary>
    /// Holds the settings for the AC/DC converter as flat string properties. Names and values are
    /// passed straight through to the generated firmware, so each value is kept as text and nothing
    /// here parses or checks it. A property that is never set stays null.
    /// </summary>
    internal class ACDC
    {
        /// <summary>
        /// ACRatedVol
        /// </summary>
        public string ACRatedVol { get; set; }
        /// <summary>
        /// ACMinVol
        /// </summary>
        public string ACMinVol { get; set; }
        /// <summary>
        /// Effect
        /// </summary>
        public string Effect { get; set; }
        /// <summary>
        /// PF
        /// </summary>
        public string PF { get; set; }
        /// <summary>
        /// IacMax
        /// </summary>
        public string IacMax { get; set; }
        /// <summary>
        /// VoutMax
        /// </summary>
        public string VoutMax { get; set; }
        /// <summary>
        /// DCRatedVol
        /// </summary>
        public string DCRatedVol { get; set; }
        /// <summary>
        /// SysRatedPow
        /// </summary>
        public string SysRatedPow { get; set; }
        /// <summary>
        /// SwitchFreq
        /// </summary>
        public string SwitchFreq { get; set; }
        /// <summary>
        /// SwitchPeriod
        /// </summary>
        public string SwitchPeriod { get; set; }
        /// <summary>
        /// Period
        /// </summary>
        public string Period { get; set; }
        /// <summary>
        /// PeriodDiv2
        /// </summary>
        public string PeriodDiv2 { get; set; }
        /// <summary>
        /// TonTable
        /// </summary>
        public string TonTable { get; set; }
        /// <summary>
        /// TonMax
        /// </summary>
        public string TonMax { get; set; }
        /// <summary>
        /// HalfSample
        /// </summary>
        public string HalfSample { get; set; }
        /// <summary>
        /// ACRatedFre
        /// </summary>
        public string ACRatedFre { get; set; }
        /// <summary>
        /// L
        /// </summary>
        public string L { get; set; }
        /// <summary>
        /// C1
        /// </summary>
        public string C1 { get; set; }
        /// <summary>
        /// C2
        /// </summary>
        public string C2 { get; set; }
        /// <summary>
        /// C
        /// </summary>
        public string C { get; set; }
        /// <summary>
        /// Captance
        /// </summary>
        public string Captance { get; set; }
        /// <summary>
        /// VACGain
        /// </summary>
        public string VACGain { get; set; }
        /// <summary>
        /// VACResGain
        /// </summary>
        public string VACResGain { get; set; }
        /// <summary>
        /// VACTimes10
        /// </summary>
        public string VACTimes10 { get; set; }
        /// <summary>
        /// VACTimes100
        /// </summary>
        public string VACTimes100 { get; set; }
        /// <summary>
        /// VIN5
        /// </summary>
        public string VIN5 { get; set; }
        /// <summary>
        /// VIN15
        /// </summary>
        public string VIN15 { get; set; }
        /// <summary>
        /// VIN20
        /// </summary>
        public string VIN20 { get; set; }
        /// <summary>
        /// VIN22
        /// </summary>
        public string VIN22 { get; set; }
        /// <summary>
        /// VIN25
        /// </summary>
        public string VIN25 { get; set; }
        /// <summary>
        /// VIN35
        /// </summary>
        public string VIN35 { get; set; }
        /// <summary>
        /// VIN40
        /// </summary>
        public string VIN40 { get; set; }
        /// <summary>
        /// VIN60
        /// </summary>
        public string VIN60 { get; set; }
        /// <summary>
        /// VIN90
        /// </summary>
        public string VIN90 { get; set; }
        /// <summary>
        /// VIN250
        /// </summary>
        public string VIN250 { get; set; }
        /// <summary>
        /// VIN311
        /// </summary>
        public string VIN311 { get; set; }
        /// <summary>
        /// VACOffset
        /// </summary>
        public string VACOffset { get; set; }
        /// <summary>
        /// VDCGain
        /// </summary>
        public string VDCGain { get; set; }
        /// <summary>
        /// VDCResGain
        /// </summary>
        public string VDCResGain { get; set; }
        /// <summary>
        /// VBUS420
        /// </summary>
        public string VBUS420 { get; set; }
        /// <summary>
        /// VBUS390
        /// </summary>
        public string VBUS390 { get; set; }
        /// <summary>
        /// VBUS380
        /// </summary>
        public string VBUS380 { get; set; }
        /// <summary>
        /// VBUS50
        /// </summary>
        public string VBUS50 { get; set; }
        /// <summary>
        /// VBUS40
        /// </summary>
        public string VBUS40 { get; set; }
        /// <summary>
        /// VBUS35
        /// </summary>
        public string VBUS35 { get; set; }
        /// <summary>
        /// VBUS20
        /// </summary>
        public string VBUS20 { get; set; }
        /// <summary>
        /// VBUS15
        /// </summary>
        public string VBUS15 { get; set; }
        /// <summary>
        /// VBUSTimes10
        /// </summary>
        public string VBUSTimes10 { get; set; }
        /// <summary>
        /// VBUSTimes100
        /// </summary>
        public string VBUSTimes100 { get; set; }
        /// <summary>
        /// VDCOffset
        /// </summary>
        public string VDCOffset { get; set; }
        /// <summary>
        /// IL1Gain
        /// </summary>
        public string IL1Gain { get; set; }
        /// <summary>
        /// IL1ResGain
        /// </summary>
        public string IL1ResGain { get; set; }
        /// <summary>
        /// IIN32
        /// </summary>
        public string IIN32 { get; set; }
        /// <summary>
        /// IIN25
        /// </summary>
        public string IIN25 { get; set; }
        /// <summary>
        /// IIN17
        /// </summary>
        public string IIN17 { get; set; }
        /// <summary>
        /// IIN16
        /// </summary>
        public string IIN16 { get; set; }
        /// <summary>
        /// IIN12P8
        /// </summary>
        public string IIN12P8 { get; set; }
        /// <summary>
        /// IIN10
        /// </summary>
        public string IIN10 { get; set; }
        /// <summary>
        /// IIN8
        /// </summary>
        public string IIN8 { get; set; }
        /// <summary>
        /// IIN12
        /// </summary>
        public string IIN12 { get; set; }
        /// <summary>
        /// IIN5
        /// </summary>
        public string IIN5 { get; set; }
        /// <summary>
        /// IIN3
        /// </summary>
        public string IIN3 { get; set; }
        /// <summary>
        /// IIN1P2
        /// </summary>
        public string IIN1P2 { get; set; }
        /// <summary>
        /// IIN1
        /// </summary>
        public string IIN1 { get; set; }
        /// <summary>
        /// IIN0P55
        /// </summary>
        public string IIN0P55 { get; set; }
        /// <summary>
        /// IIN0P25
        /// </summary>
        public string IIN0P25 { get; set; }
        /// <summary>
        /// IIN0P1
        /// </summary>
        public string IIN0P1 { get; set; }
        /// <summary>
        /// PDAC
        /// </summary>
        public string PDAC { get; set; }
        /// <summary>
        /// NDAC
        /// </summary>
        public string NDAC { get; set; }
        /// <summary>
        /// IL1Offset
        /// </summary>
        public string IL1Offset { get; set; }
        /// <summary>
        /// IL2Gain
        /// </summary>
        public string IL2Gain { get; set; }
        /// <summary>
        /// IL2ResGain
        /// </summary>
        public string IL2ResGain { get; set; }
        /// <summary>
        /// IL2Offset
        /// </summary>
        public string IL2Offset { get; set; }
        /// <summary>
        /// IACGain
        /// </summary>
        public string IACGain { get; set; }
        /// <summary>
        /// IACResGain
        /// </summary>
        public string IACResGain { get; set; }
        /// <summary>
        /// IACOffset
        /// </summary>
        public string IACOffset { get; set; }
        /// <summary>
        /// Bridge1L
        /// </summary>
        public string Bridge1L { get; set; }
        /// <summary>
        /// Bridge2L
        /// </summary>
        public string Bridge2L { get; set; }
        /// <summary>
        /// Bridge3AC
        /// </summary>
        public string Bridge3AC { get; set; }
        /// <summary>
        /// DCOVPP
        /// </summary>
        public string DCOVPP { get; set; }
        /// <summary>
        /// ACOCPP
        /// </summary>
        public string ACOCPP { get; set; }
        /// <summary>
        /// DeadTime
        /// </summary>
        public string DeadTime { get; set; }
        /// <summary>
        /// LEDRun
        /// </summary>
        public string LEDRun { get; set; }
        /// <summary>
        /// LEDFault
        /// </summary>
        public string LEDFault { get; set; }
        /// <summary>
        /// PFCDirCmdInput
        /// </summary>
        public string PFCDirCmdInput { get; set; }
        /// <summary>
        /// PFCDirCmdInputPin
        /// </summary>
        public string PFCDirCmdInputPin { get; set; }
        /// <summary>
        /// PFCDirCmdInputPort
        /// </summary>
        public string PFCDirCmdInputPort { get; set; }
        /// <summary>
        /// PFCDirCmdInputBCM
        /// </summary>
        public string PFCDirCmdInputBCM { get; set; }
        /// <summary>
        /// InvDirCmdInput
        /// </summary>
        public string InvDirCmdInput { get; set; }
        /// <summary>
        /// InvDirCmdInputPin
        /// </summary>
        public string InvDirCmdInputPin { get; set; }
        /// <summary>
        /// InvDirCmdInputPort
        /// </summary>
        public string InvDirCmdInputPort { get; set; }
        /// <summary>
        /// InvDirCmdInputBCM
        /// </summary>
        public string InvDirCmdInputBCM { get; set; }
        /// <summary>
        /// CtrlFreq
        /// </summary>
        public string CtrlFreq { get; set; }
        /// <summary>
        /// CtrlTs
        /// </summary>
        public string CtrlTs { get; set; }
        /// <summary>
        /// Timer02CmpVal
        /// </summary>
        public string Timer02CmpVal { get; set; }
        /// <summary>
        /// Frq50Xus
        /// </summary>
        public string Frq50Xus { get; set; }
        /// <summary>
        /// MaxFreCnt
        /// </summary>
        public string MaxFreCnt { get; set; }
        /// <summary>
        /// MinFreCnt
        /// </summary>
        public string MinFreCnt { get; set; }
        /// <summary>
        /// RefFreCnt
        /// </summary>
        public string RefFreCnt { get; set; }
        /// <summary>
        /// RlyCtlLow
        /// </summary>
        public string RlyCtlLow { get; set; }
        /// <summary>
        /// RlyCtlUp
        /// </summary>
        public string RlyCtlUp { get; set; }
        /// <summary>
        /// ACTsCnt1
        /// </summary>
        public string ACTsCnt1 { get; set; }
        /// <summary>
        /// ACTsCnt2
        /// </summary>
        public string ACTsCnt2 { get; set; }
        /// <summary>
        /// ACTsCnt3
        /// </summary>
        public string ACTsCnt3 { get; set; }
        /// <summary>
        /// ACTsCnt4
        /// </summary>
        public string ACTsCnt4 { get; set; }
        /// <summary>
        /// ACTsCnt5
        /// </summary>
        public string ACTsCnt5 { get; set; }
        /// <summary>
        /// ACTsCnt6
        /// </summary>
        public string ACTsCnt6 { get; set; }
        /// <summary>
        /// TimeTsBase
        /// </summary>
        public string TimeTsBase { get; set; }
        /// <summary>
        /// Time5ms
        /// </summary>
        public string Time5ms { get; set; }
        /// <summary>
        /// Time10ms
        /// </summary>
        public string Time10ms { get; set; }
        /// <summary>
        /// Time12ms
        /// </summary>
        public string Time12ms { get; set; }
        /// <summary>
        /// Time15ms
        /// </summary>
        public string Time15ms { get; set; }
        /// <summary>
        /// Time1s
        /// </summary>
        public string Time1s { get; set; }
        /// <summary>
        /// Timer1MsPRD
        /// </summary>
        public string Timer1MsPRD { get; set; }
        /// <summary>
        /// BandTrapCtrlA0
        /// </summary>
        public string BandTrapCtrlA0 { get; set; }
        /// <summary>
        /// BandTrapCtrlA1
        /// </summary>
        public string BandTrapCtrlA1 { get; set; }
        /// <summary>
        /// BandTrapCtrlA2
        /// </summary>
        public string BandTrapCtrlA2 { get; set; }
        /// <summary>
        /// BandTrapCtrlB1
        /// </summary>
        public string BandTrapCtrlB1 { get; set; }
        /// <summary>
        /// BandTrapCtrlB2
        /// </summary>
        public string BandTrapCtrlB2 { get; set; }
        /// <summary>
        /// QPRCtrlLWB0
        /// </summary>
        public string QPRCtrlLWB0 { get; set; }
        /// <summary>
        /// QPRCtrlLWB1
        /// </summary>
        public string QPRCtrlLWB1 { get; set; }
        /// <summary>
        /// QPRCtrlLWB2
        /// </summary>
        public string QPRCtrlLWB2 { get; set; }
        /// <summary>
        /// QPRCtrlLWA1
        /// </summary>
        public string QPRCtrlLWA1 { get; set; }
        /// <summary>
        /// QPRCtrlLWA2
        /// </summary>
        public string QPRCtrlLWA2 { get; set; }
        /// <summary>
        /// QPRCtrlBWB0
        /// </summary>
        public string QPRCtrlBWB0 { get; set; }
        /// <summary>
        /// QPRCtrlBWB1
        /// </summary>
        public string QPRCtrlBWB1 { get; set; }
        /// <summary>
        /// QPRCtrlBWB2
        /// </summary>
        public string QPRCtrlBWB2 { get; set; }
        /// <summary>
        /// QPRCtrlBWA1
        /// </summary>
        public string QPRCtrlBWA1 { get; set; }
        /// <summary>
        /// QPRCtrlBWA2
        /// </summary>
        public string QPRCtrlBWA2 { get; set; }
        /// <summary>
        /// QPRCtrlBWB03
        /// </summary>
        public string QPRCtrlBWB03 { get; set; }
        /// <summary>
        /// QPRCtrlBWB13
        /// </summary>
        public string QPRCtrlBWB13 { get; set; }
        /// <summary>
        /// QPRCtrlBWB23
        /// </summary>
        public string QPRCtrlBWB23 { get; set; }
        /// <summary>
        /// QPRCtrlBWA13
        /// </summary>
        public string QPRCtrlBWA13 { get; set; }
        /// <summary>
        /// QPRCtrlBWA23
        /// </summary>
        public string QPRCtrlBWA23 { get; set; }
        /// <summary>
        /// N
        /// </summary>
        public string N { get; set; }
        /// <summary>
        /// SinCtrlStep
        /// </summary>
        public string SinCtrlStep { get; set; }
        /// <summary>
        /// RadLNOnThreshold
        /// </summary>
        public string RadLNOnThreshold { get; set; }
        /// <summary>
        /// RadLNOffThreshold
        /// </summary>
        public string RadLNOffThreshold { get; set; }
        /// <summary>
        /// RadNLOnThreshold
        /// </summary>
        public string RadNLOnThreshold { get; set; }
        /// <summary>
        /// RadNLOffThreshold
        /// </summary>
        public string RadNLOffThreshold { get; set; }
        /// <summary>
        /// RadISampleCmpThreshold1
        /// </summary>
        public string RadISampleCmpThreshold1 { get; set; }
        /// <summary>
        /// RadISampleCmpThreshold2
        /// </summary>
        public string RadISampleCmpThreshold2 { get; set; }
        /// <summary>
        /// B0
        /// </summary>
        public string B0 { get; set; }
        /// <summary>
        /// B1
        /// </summary>
        public string B1 { get; set; }
        /// <summary>
        /// B2
        /// </summary>
        public string B2 { get; set; }
        /// <summary>
        /// A1
        /// </summary>
        public string A1 { get; set; }
        /// <summary>
        /// A2
        /// </summary>
        public string A2 { get; set; }
        /// <summary>
        /// K
        /// </summary>
        public string K { get; set; }
        /// <summary>
        /// InvKPL1
        /// </summary>
        public string InvKPL1 { get; set; }
        /// <summary>
        /// InvKPAbsL1
        /// </summary>
        public string InvKPAbsL1 { get; set; }
        /// <summary>
        /// InvKIL1
        /// </summary>
        public string InvKIL1 { get; set; }
        /// <summary>
        /// InvKIAbsL1
        /// </summary>
        public string InvKIAbsL1 { get; set; }
        /// <summary>
        /// InvKPL2
        /// </summary>
        public string InvKPL2 { get; set; }
        /// <summary>
        /// InvKPAbsL2
        /// </summary>
        public string InvKPAbsL2 { get; set; }
        /// <summary>
        /// InvKIL2
        /// </summary>
        public string InvKIL2 { get; set; }
        /// <summary>
        /// InvKIAbsL2
        /// </summary>
        public string InvKIAbsL2 { get; set; }
        /// <summary>
        /// PFCKPL1
        /// </summary>
        public string PFCKPL1 { get; set; }
        /// <summary>
        /// PFCKPAbsL1
        /// </summary>
        public string PFCKPAbsL1 { get; set; }
        /// <summary>
        /// PFCKIL1
        /// </summary>
        public string PFCKIL1 { get; set; }
        /// <summary>
        /// PFCKIAbsL1
        /// </summary>
        public string PFCKIAbsL1 { get; set; }
        /// <summary>
        /// PFCKPL2
        /// </summary>
        public string PFCKPL2 { get; set; }
        /// <summary>
        /// PFCKPAbsL2
        /// </summary>
        public string PFCKPAbsL2 { get; set; }
        /// <summary>
        /// PFCKIL2
        /// </summary>
        public string PFCKIL2 { get; set; }
        /// <summary>
        /// PFCKIAbsL2
        /// </summary>
        public string PFCKIAbsL2 { get; set; }
        /// <summary>
        /// ACVolMaxPro
        /// </summary>
        public string ACVolMaxPro { get; set; }
        /// <summary>
        /// ACVolMaxProThresh
        /// </summary>
        public string ACVolMaxProThresh { get; set; }
        /// <summary>
        /// ACVolMinPro
        /// </summary>
        public string ACVolMinPro { get; set; }
        /// <summary>
        /// ACVolMinProThresh
        /// </summary>
        public string ACVolMinProThresh { get; set; }
        /// <summary>
        /// ACVolMaxRec
        /// </summary>
        public string ACVolMaxRec { get; set; }
        /// <summary>
        /// ACVolMaxRecThresh
        /// </summary>
        public string ACVolMaxRecThresh { get; set; }
        /// <summary>
        /// ACVolMinRec
        /// </summary>
        public string ACVolMinRec { get; set; }
        /// <summary>
        /// ACVolMinRecThresh
        /// </summary>
        public string ACVolMinRecThresh { get; set; }
        /// <summary>
        /// ACFreMaxPro
        /// </summary>
        public string ACFreMaxPro { get; set; }
        /// <summary>
        /// ACFreMaxProThresh
        /// </summary>
        public string ACFreMaxProThresh { get; set; }
        /// <summary>
        /// ACFreMinPro
        /// </summary>
        public string ACFreMinPro { get; set; }
        /// <summary>
        /// ACFreMinProThresh
        /// </summary>
        public string ACFreMinProThresh { get; set; }
        /// <summary>
        /// ACFreMaxRec
        /// </summary>
        public string ACFreMaxRec { get; set; }
        /// <summary>
        /// ACFreMaxRecThresh
        /// </summary>
        public string ACFreMaxRecThresh { get; set; }
        /// <summary>
        /// ACFreMinRec
        /// </summary>
        public string ACFreMinRec { get; set; }
        /// <summary>
        /// ACFreMinRecThresh
        /// </summary>
        public string ACFreMinRecThresh { get; set; }
        /// <summary>
        /// DCVolMaxPro
        /// </summary>
        public string DCVolMaxPro { get; set; }
        /// <summary>
        /// DCVolMaxProThresh
        /// </summary>
        public string DCVolMaxProThresh { get; set; }
        /// <summary>
        /// DCVolMinPro
        /// </summary>
        public string DCVolMinPro { get; set; }
        /// <summary>
        /// DCVolMinProThresh
        /// </summary>
        public string DCVolMinProThresh { get; set; }
        /// <summary>
        /// DCVolMaxRec
        /// </summary>
        public string DCVolMaxRec { get; set; }
        /// <summary>
        /// DCVolMaxRecThresh
        /// </summary>
        public string DCVolMaxRecThresh { get; set; }
        /// <summary>
        /// DCVolMinRec
        /// </summary>
        public string DCVolMinRec { get; set; }
        /// <summary>
        /// DCVolMinRecThresh
        /// </summary>
        public string DCVolMinRecThresh { get; set; }
        /// <summary>
        /// DebugType
        /// </summary>
        public string DebugType { get; set; }
        /// <summary>
        /// PulseNumLimit
        /// </summary>
        public string PulseNumLimit { get; set; }
        /// <summary>
        /// TestTimeThreshHold
        /// </summary>
        public string TestTimeThreshHold { get; set; }
        /// <summary>
        /// IntSrc
        /// </summary>
        public string IntSrc { get; set; }

        /// <summary>
        /// SelectedID
        /// </summary>
        public string SelectedID { get; set; }
        /// <summary>
        /// SinglePFC
        /// </summary>
        public string SinglePFC { get; set; }
        /// <summary>
        /// SingleInvOff
        /// </summary>
        public string SingleInvOff { get; set; }
        /// <summary>
        /// SingleInv
        /// </summary>
        public string SingleInv { get; set; }
        /// <summary>
        /// DoublePFC
        /// </summary>
        public string DoublePFC { get; set; }
        /// <summary>
        /// DoubleInvOff
        /// </summary>
        public string DoubleInvOff { get; set; }
        /// <summary>
        /// DoubleInv
        /// </summary>
        public string DoubleInv { get; set; }
        /// <summary>
        /// SinglePFCInv
        /// </summary>
        public string SinglePFCInv { get; set; }
        /// <summary>
        /// DoublePFCInv
        /// </summary>
        public string DoublePFCInv { get; set; }
    }
    /// <summary>
    /// Holds the configuration for one high-resolution PWM block. En is the only bool flag at this
    /// level; every other field is text. The two lists hold the external-event setups and the
    /// compare-unit setups. Both lists start out null until something assigns them.
    /// </summary>
    internal class M039HRPWMConfigParameter
    {
        /// <summary>
        /// This is a real bool, while the other switches in this class are strings. Code that
        /// decides whether the block is emitted can test it directly without parsing text.
        /// </summary>
        public bool En { get; set; }
        public string GlobalBufEn { get; set; }
        public string SWSyncStart { get; set; }
        public string SWSyncStop { get; set; }
        public string SWSyncClear { get; set; }
        public string SWSyncUpdate { get; set; }
        /// <summary>
        /// Trigger dividers A..D are kept separately, one per trigger output, and are stored as
        /// text with no range check here.
        /// </summary>
        public string TrigADiv { get; set; }
        public string TrigBDiv { get; set; }
        public string TrigCDiv { get; set; }
        public string TrigDDiv { get; set; }
        public string U1SingleBuf { get; set; }
        /// <summary>
        /// One entry per external event. Nothing in this class limits how many entries there are or
        /// stops duplicate names.
        /// </summary>
        public List<M039HRPWMEEConfigParameter> EEConfigList { get; set; }
        public string SyncOutPulse { get; set; }
        public string SyncOutPulseWidth { get; set; }
        public string SyncOutSrc { get; set; }
        public string SyncOutMatchBDir { get; set; }
        /// <summary>
        /// The BM period and compare values each have a matching Buf value, and the BMPeriodBufEn
        /// and BMCompareBufEn switches sit further down in this class.
        /// </summary>
        public string BMPeriodValue { get; set; }
        public string BMCompareValue { get; set; }
        public string BMPeriodBufValue { get; set; }
        public string BMCompareBufValue { get; set; }
        public string BMMode { get; set; }
        public string BMCountSrc { get; set; }
        public string BMCountPclkDiv { get; set; }
        public string BMCountReload { get; set; }
        public string BMTriggerSrc { get; set; }
        public string BMSWTrigger { get; set; }
        public string BMPeriodBufEn { get; set; }
        public string BMCompareBufEn { get; set; }
        public string BMPeakIntEn { get; set; }
        /// <summary>
        /// Phase indexes 1..5, each with a matching Buf value further down. The pairs line up by
        /// number, so PHSIDX3 goes with PHSIDX3Buf.
        /// </summary>
        public string PHSIDX1 { get; set; }
        public string PHSIDX2 { get; set; }
        public string PHSIDX3 { get; set; }
        public string PHSIDX4 { get; set; }
        public string PHSIDX5 { get; set; }
        public string PHSIDX1Buf { get; set; }
        public string PHSIDX2Buf { get; set; }
        public string PHSIDX3Buf { get; set; }
        public string PHSIDX4Buf { get; set; }
        public string PHSIDX5Buf { get; set; }
        public string PHSBCond { get; set; }
        /// <summary>
        /// One entry per compare unit. Each entry carries its own channel list, so the
        /// configuration is a tree: block, then units, then channels.
        /// </summary>
        public List<M039HRPWMCMParameter> CMConfigList { get; set; }

    }
    /// <summary>
    /// Holds the settings for one external event of the PWM block. Every field is text, including
    /// En, which here is not a bool the way it is on the block and unit classes.
    /// </summary>
    internal class M039HRPWMEEConfigParameter
    {
        public string En { get; set; }
        public string Name { get; set; }
        public string Src { get; set; }
        public string Src2 { get; set; }
        public string ValidAction { get; set; }
        public string ValidLevel { get; set; }
        /// <summary>
        /// The property name is used exactly as spelled. Renaming it would break any template or
        /// binding that refers to it by name.
        /// </summary>
        public string FastAsyncModeOrFliletClock { get; set; }
        public string ExtEvtDetect { get; set; }
    }
    /// <summary>
    /// Holds the settings for one compare unit of the PWM block. En and SyncStart are bools;
    /// everything else is text that goes into generated code unchanged.
    /// </summary>
    internal class M039HRPWMCMParameter
    {
        public bool En { get; set; }
        public bool SyncStart { get; set; }
        public string Name { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// HRPERA and HRPERB are kept as text, and this class does not relate them to the unit's
        /// period.
        /// </summary>
        public string HRPERA { get; set; }
        public string HRPERB { get; set; }
        public string UPD { get; set; }
        public string CountReload { get; set; }
        /// <summary>
        /// Most fields come in pairs of a current value and a Buf value, such as ChSwap and
        /// ChSwapBuf. Any pair added later should follow the same pattern, so the settings stay
        /// matched one to one.
        /// </summary>
        public string ChSwap { get; set; }
        public string ChSwapMode { get; set; }
        public string ChAInvert { get; set; }
        public string ChBInvert { get; set; }
        public string ChSwapBuf { get; set; }
        public string ChSwapModeBuf { get; set; }
        public string ChAInvertBuf { get; set; }
        public string ChBInvertBuf { get; set; }
        /// <summary>
        /// Interrupt enables A..F, overflow, underflow, capture and the SA/SB up/down events each
        /// have a matching Buf setting in the next group, in the same order.
        /// </summary>
        public string IntEnA { get; set; }
        public string IntEnB { get; set; }
        public string IntEnC { get; set; }
        public string IntEnD { get; set; }
        public string IntEnE { get; set; }
        public string IntEnF { get; set; }
        public string IntEnOvf { get; set; }
        public string IntEnUdf { get; set; }
        public string IntEnCapA { get; set; }
        public string IntEnCapB { get; set; }
        public string IntEnSAU { get; set; }
        public string IntEnSAD { get; set; }
        public string IntEnSBU { get; set; }
        public string IntEnSBD { get; set; }
        public string IntEnABuf { get; set; }
        public string IntEnBBuf { get; set; }
        public string IntEnCBuf { get; set; }
        public string IntEnDBuf { get; set; }
        public string IntEnEBuf { get; set; }
        public string IntEnFBuf { get; set; }
        public string IntEnOvfBuf { get; set; }
        public string IntEnUdfBuf { get; set; }
        public string IntEnCapABuf { get; set; }
        public string IntEnCapBBuf { get; set; }
        public string IntEnSAUBuf { get; set; }
        public string IntEnSADBuf { get; set; }
        public string IntEnSBUBuf { get; set; }
        public string IntEnSBDBuf { get; set; }

        public string IntType { get; set; }
        public string IntTypeBuf { get; set; }
        public string EvtEnSAU { get; set; }
        public string EvtEnSAD { get; set; }
        public string EvtEnSBU { get; set; }
        public string EvtEnSBD { get; set; }
        public string EvtEnSAUBuf { get; set; }
        public string EvtEnSADBuf { get; set; }
        public string EvtEnSBUBuf { get; set; }
        public string EvtEnSBDBuf { get; set; }
        public string Evt { get; set; }
        public string EvtBuf { get; set; }
        public string SASrc { get; set; }
        public string DTCEn { get; set; }
        public string DTUA { get; set; }
        public string DTUB { get; set; }
        public string DTDA { get; set; }
        public string DTDB { get; set; }
        public string DTSepa { get; set; }
        /// <summary>
        /// Buffer control groups such as DTB, AEB, BFB, PERB, SPAB, SPBB, CTLB, and further down
        /// OffsetB and WinB, each have four settings in the same order: enable (BEN), transfer
        /// condition, U1 single, and after-U1 single.
        /// </summary>
        public string DTBENU { get; set; }
        public string DTBEND { get; set; }
        public string DTBTransCond { get; set; }
        public string DTBU1Single { get; set; }
        public string DTBAftU1Single { get; set; }
        public string AEBEN { get; set; }
        public string AEBTransCond { get; set; }
        public string AEBU1Single { get; set; }
        public string AEBAftU1Single { get; set; }
        public string BFBEN { get; set; }
        public string BFBTransCond { get; set; }
        public string BFBU1Single { get; set; }
        public string BFBAftU1Single { get; set; }
        public string PERBEN { get; set; }
        public string PERBTransCond { get; set; }
        public string PERBU1Single { get; set; }
        public string PERBAftU1Single { get; set; }
        public string SPABEN { get; set; }
        public string SPABTransCond { get; set; }
        public string SPABU1Single { get; set; }
        public string SPABAftU1Single { get; set; }
        public string SPBBEN { get; set; }
        public string SPBBTransCond { get; set; }
        public string SPBBU1Single { get; set; }
        public string SPBBAftU1Single { get; set; }
        public string CTLBEN { get; set; }
        public string CTLBTransCond { get; set; }
        public string CTLBU1Single { get; set; }
        public string CTLBAftU1Single { get; set; }
        public string SwBTri { get; set; }
        public string GlobalBFSel { get; set; }
        public string DlyEn { get; set; }
        public string IdleSA { get; set; }
        public string IdleSB { get; set; }
        public string DlyEvtSel { get; set; }
        public string DlyPrdSel { get; set; }
        public string DlyPrdSelBuf { get; set; }
        public string DlyChA { get; set; }
        public string DlyChB { get; set; }
        public string DlyIntEn { get; set; }
        public string BMA { get; set; }
        public string BMB { get; set; }
        public string DIDLA { get; set; }
        public string DIDLB { get; set; }
        public string Follow { get; set; }
        public string BMTMR { get; set; }
        public string VPerPCNTE { get; set; }
        public string VPerPCNTS { get; set; }
        public string VPerSAE { get; set; }
        public string VPerSBE { get; set; }
        public string HWStart { get; set; }
        public string HWClear { get; set; }
        /// <summary>
        /// The per-event fields run from EE1 to EE10, each with FM, LAT and TMO. The fixed count of
        /// ten does not depend on how many entries are in the block's EEConfigList.
        /// </summary>
        public string EE1FM { get; set; }
        public string EE1LAT { get; set; }
        public string EE1TMO { get; set; }
        public string EE2FM { get; set; }
        public string EE2LAT { get; set; }
        public string EE2TMO { get; set; }
        public string EE3FM { get; set; }
        public string EE3LAT { get; set; }
        public string EE3TMO { get; set; }
        public string EE4FM { get; set; }
        public string EE4LAT { get; set; }
        public string EE4TMO { get; set; }
        public string EE5FM { get; set; }
        public string EE5LAT { get; set; }
        public string EE5TMO { get; set; }
        public string EE6FM { get; set; }
        public string EE6LAT { get; set; }
        public string EE6TMO { get; set; }
        public string EE7FM { get; set; }
        public string EE7LAT { get; set; }
        public string EE7TMO { get; set; }
        public string EE8FM { get; set; }
        public string EE8LAT { get; set; }
        public string EE8TMO { get; set; }
        public string EE9FM { get; set; }
        public string EE9LAT { get; set; }
        public string EE9TMO { get; set; }
        public string EE10FM { get; set; }
        public string EE10LAT { get; set; }
        public string EE10TMO { get; set; }
        public string EEFM { get; set; }
        public string EEFMBuf { get; set; }
        public string EEINTPOL { get; set; }
        public string EEOffsetDir { get; set; }
        public string EEOffsetDirBuf { get; set; }
        public string EEWinDir { get; set; }
        public string EEWinDirBuf { get; set; }
        public string EEOffset { get; set; }
        public string EEOffsetBuf { get; set; }
        public string EEWin { get; set; }
        public string EEWinBuf { get; set; }
        public string EEBKDLY { get; set; }
        public string OffsetBEN { get; set; }
        public string OffsetBTransCond { get; set; }
        public string OffsetBU1Single { get; set; }
        public string OffsetBAftU1Single { get; set; }
        public string WinBEN { get; set; }
        public string WinBTransCond { get; set; }
        public string WinBU1Single { get; set; }
        public string WinBAftU1Single { get; set; }
        public string DACSRC { get; set; }
        public string DACSYNC1 { get; set; }
        public string DACSYNC2 { get; set; }
        public string PHCMPSEL { get; set; }
        public string PHSFORCA { get; set; }
        public string PHSFORCB { get; set; }
        public string PRDLK { get; set; }
        public string PRDLKBuf { get; set; }
        public string Half { get; set; }
        public string HalfBuf { get; set; }
        /// <summary>
        /// The general compare values run from GCMA to GCMH and the special compare values from
        /// SCMA to SCMD. Both are kept as text with no ordering enforced between them.
        /// </summary>
        public string GCMA { get; set; }
        public string GCMB { get; set; }
        public string GCMC { get; set; }
        public string GCMD { get; set; }
        public string GCME { get; set; }
        public string GCMF { get; set; }
        public string GCMG { get; set; }
        public string GCMH { get; set; }
        public string SCMA { get; set; }
        public string SCMB { get; set; }
        public string SCMC { get; set; }
        public string SCMD { get; set; }
        /// <summary>
        /// One entry per output channel of this unit. The list is null until something assigns it.
        /// </summary>
        public List<M039HRPWMCHParameter> ChConfigList { get; set; }
    }
}
