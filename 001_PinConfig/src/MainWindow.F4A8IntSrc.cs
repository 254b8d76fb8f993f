/*
 * Gives each interrupt source a symbolic name and a fixed integer index, from 0x000 up to
 * INT_SRC_MAX at 0x1FF (511). The enum has no methods. Code in MainWindow can name a source, cast
 * it to int to get its index, or cast an int back to the enum. Indices are grouped by peripheral
 * and mostly rise by one, but many numbers in the range have no name. Every index from 0x00 to
 * 0x1F is shared by two names, so a number alone does not pick out one name.
 */
using System.Windows;
using System.Windows.Controls;
namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Declared without an access modifier inside MainWindow, so only that class can use it,
        /// and its underlying type is the default int. Casting any int to it succeeds without
        /// error, including an unnamed gap such as 0x34 or a number above 0x1FF, and Enum.IsDefined
        /// returns false for those. Values are plain indices rather than bit flags: OR-ing
        /// INT_SRC_SWI_IRQ1 (0x1) with INT_SRC_SWI_IRQ2 (0x2) gives 0x3, which is just
        /// INT_SRC_SWI_IRQ3.
        /// </summary>
        enum F4A8IntSrc
        {
            /* Software interrupt index */
            INT_SRC_SWI_IRQ0 = 0x0,
            INT_SRC_SWI_IRQ1 = 0x1,
            INT_SRC_SWI_IRQ2 = 0x2,
            INT_SRC_SWI_IRQ3 = 0x3,
            INT_SRC_SWI_IRQ4 = 0x4,
            INT_SRC_SWI_IRQ5 = 0x5,
            INT_SRC_SWI_IRQ6 = 0x6,
            INT_SRC_SWI_IRQ7 = 0x7,

            INT_SRC_SWI_IRQ8 = 0x8,
            INT_SRC_SWI_IRQ9 = 0x9,
            INT_SRC_SWI_IRQ10 = 0xA,
            INT_SRC_SWI_IRQ11 = 0xB,
            INT_SRC_SWI_IRQ12 = 0xC,
            INT_SRC_SWI_IRQ13 = 0xD,
            INT_SRC_SWI_IRQ14 = 0xE,
            INT_SRC_SWI_IRQ15 = 0xF,

            /// <summary>
            /// The TMR0 compare and overflow names below reuse the values 0x10–0x1F, so 0x10 is
            /// both INT_SRC_SWI_IRQ16 and INT_SRC_TMR0_3_CMP_A, and 0x1F is both INT_SRC_SWI_IRQ31
            /// and INT_SRC_TMR0_5_OVF_B.
            /// </summary>
            INT_SRC_SWI_IRQ16 = 0x10,
            INT_SRC_SWI_IRQ17 = 0x11,
            INT_SRC_SWI_IRQ18 = 0x12,
            INT_SRC_SWI_IRQ19 = 0x13,
            INT_SRC_SWI_IRQ20 = 0x14,
            INT_SRC_SWI_IRQ21 = 0x15,
            INT_SRC_SWI_IRQ22 = 0x16,
            INT_SRC_SWI_IRQ23 = 0x17,

            INT_SRC_SWI_IRQ24 = 0x18,
            INT_SRC_SWI_IRQ25 = 0x19,
            INT_SRC_SWI_IRQ26 = 0x1A,
            INT_SRC_SWI_IRQ27 = 0x1B,
            INT_SRC_SWI_IRQ28 = 0x1C,
            INT_SRC_SWI_IRQ29 = 0x1D,
            INT_SRC_SWI_IRQ30 = 0x1E,
            INT_SRC_SWI_IRQ31 = 0x1F,


            /* GPIO Port interrupt index */
            INT_SRC_PORT_EIRQ0 = 0x0,
            /// <summary>
            /// The port group restarts at 0x0, so each port entry equals the software entry with
            /// the same number. The == operator treats INT_SRC_PORT_EIRQ3 and INT_SRC_SWI_IRQ3 as
            /// equal, and one switch cannot list both as case labels. ToString or Enum.GetName on
            /// such a value may return either name.
            /// </summary>
            INT_SRC_PORT_EIRQ1 = 0x1,
            INT_SRC_PORT_EIRQ2 = 0x2,
            INT_SRC_PORT_EIRQ3 = 0x3,
            INT_SRC_PORT_EIRQ4 = 0x4,
            INT_SRC_PORT_EIRQ5 = 0x5,
            INT_SRC_PORT_EIRQ6 = 0x6,
            INT_SRC_PORT_EIRQ7 = 0x7,
            INT_SRC_PORT_EIRQ8 = 0x8,
            INT_SRC_PORT_EIRQ9 = 0x9,
            INT_SRC_PORT_EIRQ10 = 0xA,
            INT_SRC_PORT_EIRQ11 = 0xB,
            INT_SRC_PORT_EIRQ12 = 0xC,
            INT_SRC_PORT_EIRQ13 = 0xD,
            INT_SRC_PORT_EIRQ14 = 0xE,
            INT_SRC_PORT_EIRQ15 = 0xF,



            /* TMR0 Channel x Compare interrupt index */
            INT_SRC_TMR0_3_CMP_A = 0x10,
            /// <summary>
            /// The TMR0 names are split: units 3 to 5 have their compare pairs here at 0x10–0x15,
            /// and the overflow pairs of units 1 to 5 follow at 0x16–0x1F. The compare pairs of
            /// units 1 and 2 sit apart at 0x60–0x63.
            /// </summary>
            INT_SRC_TMR0_3_CMP_B = 0x11,
            INT_SRC_TMR0_4_CMP_A = 0x12,
            INT_SRC_TMR0_4_CMP_B = 0x13,
            INT_SRC_TMR0_5_CMP_A = 0x14,
            INT_SRC_TMR0_5_CMP_B = 0x15,
            /// <summary>
            /// Unit n's OVF_A is 0x14 + 2n with OVF_B one higher, so unit 1 gives 0x16 and unit 4
            /// gives 0x1C.
            /// </summary>
            INT_SRC_TMR0_1_OVF_A = 0x16,
            INT_SRC_TMR0_1_OVF_B = 0x17,

            INT_SRC_TMR0_2_OVF_A = 0x18,
            INT_SRC_TMR0_2_OVF_B = 0x19,
            INT_SRC_TMR0_3_OVF_A = 0x1A,
            INT_SRC_TMR0_3_OVF_B = 0x1B,
            INT_SRC_TMR0_4_OVF_A = 0x1C,
            INT_SRC_TMR0_4_OVF_B = 0x1D,
            INT_SRC_TMR0_5_OVF_A = 0x1E,
            INT_SRC_TMR0_5_OVF_B = 0x1F,





            /* DMA1 interrupt index */
            INT_SRC_DMA1_TC0 = 0x20,
            /// <summary>
            /// DMA1 TC entries follow channel order from 0x20, so channel n is 0x20 + n and
            /// INT_SRC_DMA1_TC5 is 0x25.
            /// </summary>
            INT_SRC_DMA1_TC1 = 0x21,
            INT_SRC_DMA1_TC2 = 0x22,
            INT_SRC_DMA1_TC3 = 0x23,
            INT_SRC_DMA1_TC4 = 0x24,
            INT_SRC_DMA1_TC5 = 0x25,
            INT_SRC_DMA1_TC6 = 0x26,
            INT_SRC_DMA1_TC7 = 0x27,

            /// <summary>
            /// Each BTC entry is its TC entry plus 8, for example INT_SRC_DMA1_BTC3 = 0x23 + 8 =
            /// 0x2B.
            /// </summary>
            INT_SRC_DMA1_BTC0 = 0x28,
            INT_SRC_DMA1_BTC1 = 0x29,
            INT_SRC_DMA1_BTC2 = 0x2A,
            INT_SRC_DMA1_BTC3 = 0x2B,
            INT_SRC_DMA1_BTC4 = 0x2C,
            INT_SRC_DMA1_BTC5 = 0x2D,
            INT_SRC_DMA1_BTC6 = 0x2E,
            INT_SRC_DMA1_BTC7 = 0x2F,

            /// <summary>
            /// After the single DMA1 error entry at 0x30, the three EFM entries take 0x31–0x33.
            /// 0x34 and 0x35 have no name, so the next defined value is the QSPI entry at 0x36.
            /// </summary>
            INT_SRC_DMA1_ERR = 0x30,
            INT_SRC_EFM_PEERR = 0x31,
            INT_SRC_EFM_RDCOL = 0x32,
            INT_SRC_EFM_OPTEND = 0x33,



            /* QSPI interrupt index */
            INT_SRC_QSPI_INTR = 0x36,



            /* DCU interrupt index */
            INT_SRC_DCU1 = 0x37,
            /// <summary>
            /// DCU numbering starts at 1, so DCUn is 0x36 + n: DCU1 is 0x37 and DCU8 is 0x3E,
            /// leaving 0x3F for the FPU error entry.
            /// </summary>
            INT_SRC_DCU2 = 0x38,
            INT_SRC_DCU3 = 0x39,
            INT_SRC_DCU4 = 0x3A,
            INT_SRC_DCU5 = 0x3B,
            INT_SRC_DCU6 = 0x3C,
            INT_SRC_DCU7 = 0x3D,
            INT_SRC_DCU8 = 0x3E,
            INT_SRC_FPU_ERR = 0x3F,



            /* DMA2 interrupt index */
            INT_SRC_DMA2_TC0 = 0x40,
            /// <summary>
            /// DMA2 repeats the DMA1 layout shifted up by 0x20: channel n's TC is 0x40 + n and its
            /// BTC is 0x48 + n, so TC7 is 0x47 and BTC3 is 0x4B.
            /// </summary>
            INT_SRC_DMA2_TC1 = 0x41,
            INT_SRC_DMA2_TC2 = 0x42,
            INT_SRC_DMA2_TC3 = 0x43,
            INT_SRC_DMA2_TC4 = 0x44,
            INT_SRC_DMA2_TC5 = 0x45,
            INT_SRC_DMA2_TC6 = 0x46,
            INT_SRC_DMA2_TC7 = 0x47,

            INT_SRC_DMA2_BTC0 = 0x48,
            INT_SRC_DMA2_BTC1 = 0x49,
            INT_SRC_DMA2_BTC2 = 0x4A,
            INT_SRC_DMA2_BTC3 = 0x4B,
            INT_SRC_DMA2_BTC4 = 0x4C,
            INT_SRC_DMA2_BTC5 = 0x4D,
            INT_SRC_DMA2_BTC6 = 0x4E,
            INT_SRC_DMA2_BTC7 = 0x4F,

            /// <summary>
            /// 0x51 and 0x52 are unnamed between the DMA2 error entry and the MAU entry at 0x53.
            /// </summary>
            INT_SRC_DMA2_ERR = 0x50,



            /* MAU */
            INT_SRC_MAU_SQRT = 0x53,



            /* DVP interrupt index */
            INT_SRC_DVP_FRAMSTA = 0x54,
            /// <summary>
            /// The six DVP entries run 0x54–0x59 with no gap, and 0x5A is unnamed before FMAC.
            /// </summary>
            INT_SRC_DVP_LINESTA = 0x55,
            INT_SRC_DVP_LINEEND = 0x56,
            INT_SRC_DVP_FRAMEND = 0x57,
            INT_SRC_DVP_SQUERR = 0x58,
            INT_SRC_DVP_FIFOERR = 0x59,



            /* FMAC interrupt index */
            INT_SRC_FMAC_1 = 0x5B,
            /// <summary>
            /// FMAC numbering starts at 1 at 0x5B, so FMAC_n is 0x5A + n. 0x5F after FMAC_4 is
            /// unnamed.
            /// </summary>
            INT_SRC_FMAC_2 = 0x5C,
            INT_SRC_FMAC_3 = 0x5D,
            INT_SRC_FMAC_4 = 0x5E,



            INT_SRC_TMR0_1_CMP_A = 0x60,//TMR0_1 CMP_A
            INT_SRC_TMR0_1_CMP_B = 0x61,

            INT_SRC_TMR0_2_CMP_A = 0x62,
            INT_SRC_TMR0_2_CMP_B = 0x63,

            /// <summary>
            /// TMR2 units 1 to 4 take four slots each, in the order CMP_A, CMP_B, OVF_A, OVF_B,
            /// with unit n beginning at 0x60 + 4n. Unit 3 starts at 0x6C and unit 4 at 0x70. The
            /// numbers 0x74–0x77 after unit 4 are unnamed.
            /// </summary>
            INT_SRC_TMR2_1_CMP_A = 0x64,		//TMR2_1 CMP_A
            INT_SRC_TMR2_1_CMP_B = 0x65,
            INT_SRC_TMR2_1_OVF_A = 0x66,
            INT_SRC_TMR2_1_OVF_B = 0x67,

            INT_SRC_TMR2_2_CMP_A = 0x68,
            INT_SRC_TMR2_2_CMP_B = 0x69,
            INT_SRC_TMR2_2_OVF_A = 0x6A,
            INT_SRC_TMR2_2_OVF_B = 0x6B,

            INT_SRC_TMR2_3_CMP_A = 0x6C,
            INT_SRC_TMR2_3_CMP_B = 0x6D,
            INT_SRC_TMR2_3_OVF_A = 0x6E,
            INT_SRC_TMR2_3_OVF_B = 0x6F,

            INT_SRC_TMR2_4_CMP_A = 0x70,
            INT_SRC_TMR2_4_CMP_B = 0x71,
            INT_SRC_TMR2_4_OVF_A = 0x72,
            INT_SRC_TMR2_4_OVF_B = 0x73,



            /// <summary>
            /// 0x7B and 0x7C are unnamed between INT_SRC_RTC_PRD and INT_SRC_XTAL_STOP.
            /// </summary>
            INT_SRC_RTC_TP = 0x78,
            INT_SRC_RTC_ALM = 0x79,
            INT_SRC_RTC_PRD = 0x7A,
            INT_SRC_XTAL_STOP = 0x7D,
            INT_SRC_WKTM_PRD = 0x7E,
            INT_SRC_SWDT_REFUDF = 0x7F,

            /// <summary>
            /// From 0x80 to 0xAF, 16-slot blocks hold two units each. TMR6 units 1 to 3 fill the
            /// low eight slots of each block (GCMP_A–F, then OVF, then UDF), and TMR4 units 1 to 3
            /// fill the high eight. TMR6 unit n starts at 0x70 + 0x10n, so unit 2 starts at 0x90
            /// and its OVF is 0x96.
            /// </summary>
            INT_SRC_TMR6_1_GCMP_A = 0x80,//TMR6_1 GCMP_A
            INT_SRC_TMR6_1_GCMP_B = 0x81,
            INT_SRC_TMR6_1_GCMP_C = 0x82,
            INT_SRC_TMR6_1_GCMP_D = 0x83,
            INT_SRC_TMR6_1_GCMP_E = 0x84,
            INT_SRC_TMR6_1_GCMP_F = 0x85,
            INT_SRC_TMR6_1_OVF = 0x86,
            INT_SRC_TMR6_1_UDF = 0x87,

            /// <summary>
            /// TMR4 unit n starts at 0x78 + 0x10n, eight above its TMR6 partner. Its six GCMP
            /// entries run UH, UL, VH, VL, WH, WL before OVF and UDF.
            /// </summary>
            INT_SRC_TMR4_1_GCMP_UH = 0x88,//TMR4_1 GCMP_UH
            INT_SRC_TMR4_1_GCMP_UL = 0x89,
            INT_SRC_TMR4_1_GCMP_VH = 0x8A,
            INT_SRC_TMR4_1_GCMP_VL = 0x8B,
            INT_SRC_TMR4_1_GCMP_WH = 0x8C,
            INT_SRC_TMR4_1_GCMP_WL = 0x8D,
            INT_SRC_TMR4_1_OVF = 0x8E,
            INT_SRC_TMR4_1_UDF = 0x8F,

            INT_SRC_TMR6_2_GCMP_A = 0x90,//TMR6_2 GCMP_A
            INT_SRC_TMR6_2_GCMP_B = 0x91,
            INT_SRC_TMR6_2_GCMP_C = 0x92,
            INT_SRC_TMR6_2_GCMP_D = 0x93,
            INT_SRC_TMR6_2_GCMP_E = 0x94,
            INT_SRC_TMR6_2_GCMP_F = 0x95,
            INT_SRC_TMR6_2_OVF = 0x96,
            INT_SRC_TMR6_2_UDF = 0x97,

            INT_SRC_TMR4_2_GCMP_UH = 0x98,//TMR4_2 GCMP_UH
            INT_SRC_TMR4_2_GCMP_UL = 0x99,
            INT_SRC_TMR4_2_GCMP_VH = 0x9A,
            INT_SRC_TMR4_2_GCMP_VL = 0x9B,
            INT_SRC_TMR4_2_GCMP_WH = 0x9C,
            INT_SRC_TMR4_2_GCMP_WL = 0x9D,
            INT_SRC_TMR4_2_OVF = 0x9E,
            INT_SRC_TMR4_2_UDF = 0x9F,

            INT_SRC_TMR6_3_GCMP_A = 0xA0,//TMR6_3 GCMP_A
            INT_SRC_TMR6_3_GCMP_B = 0xA1,
            INT_SRC_TMR6_3_GCMP_C = 0xA2,
            INT_SRC_TMR6_3_GCMP_D = 0xA3,
            INT_SRC_TMR6_3_GCMP_E = 0xA4,
            INT_SRC_TMR6_3_GCMP_F = 0xA5,
            INT_SRC_TMR6_3_OVF = 0xA6,
            INT_SRC_TMR6_3_UDF = 0xA7,

            INT_SRC_TMR4_3_GCMP_UH = 0xA8,//TMR4_3 GCMP_UH
            INT_SRC_TMR4_3_GCMP_UL = 0xA9,
            INT_SRC_TMR4_3_GCMP_VH = 0xAA,
            INT_SRC_TMR4_3_GCMP_VL = 0xAB,
            INT_SRC_TMR4_3_GCMP_WH = 0xAC,
            INT_SRC_TMR4_3_GCMP_WL = 0xAD,
            INT_SRC_TMR4_3_OVF = 0xAE,
            INT_SRC_TMR4_3_UDF = 0xAF,

            /// <summary>
            /// Units 1 to 3 each get a further eight-slot block starting at 0xA8 + 8n. The block
            /// holds DTE at +0, two unnamed slots at +1 and +2, SCMP_A and SCMP_B at +3 and +4,
            /// then the TMR4 RELOAD_U, V and W entries at +5 to +7. Unit 2's block starts at 0xB8,
            /// so its SCMP_A is 0xBB.
            /// </summary>
            INT_SRC_TMR6_1_DTE = 0xB0,//TMR6_1 DTE
            INT_SRC_TMR6_1_SCMP_A = 0xB3,//TMR6_1 SCMP_A
            INT_SRC_TMR6_1_SCMP_B = 0xB4,
            INT_SRC_TMR4_1_RELOAD_U = 0xB5,//TMR4_1 RELOAD_U
            INT_SRC_TMR4_1_RELOAD_V = 0xB6,
            INT_SRC_TMR4_1_RELOAD_W = 0xB7,

            INT_SRC_TMR6_2_DTE = 0xB8,//TMR6_2 DTE
            INT_SRC_TMR6_2_SCMP_A = 0xBB,//TMR6_2 SCMP_A
            INT_SRC_TMR6_2_SCMP_B = 0xBC,
            INT_SRC_TMR4_2_RELOAD_U = 0xBD,//TMR4_2 RELOAD_U
            INT_SRC_TMR4_2_RELOAD_V = 0xBE,
            INT_SRC_TMR4_2_RELOAD_W = 0xBF,

            INT_SRC_TMR6_3_DTE = 0xC0,//TMR6_3 DTE
            INT_SRC_TMR6_3_SCMP_A = 0xC3,//TMR6_3 SCMP_A
            INT_SRC_TMR6_3_SCMP_B = 0xC4,
            INT_SRC_TMR4_3_RELOAD_U = 0xC5,//TMR4_3 RELOAD_U
            INT_SRC_TMR4_3_RELOAD_V = 0xC6,
            INT_SRC_TMR4_3_RELOAD_W = 0xC7,

            /// <summary>
            /// These six RTO entries sit apart from the other entries of their USARTs. The RTO
            /// entries for USART1, 2, 6 and 7 are inside those USARTs' own groups further down, at
            /// 0x130, 0x135, 0x175 and 0x18A.
            /// </summary>
            INT_SRC_USART3_RTO = 0xC8,
            INT_SRC_USART4_RTO = 0xC9,
            INT_SRC_USART5_RTO = 0xCA,
            INT_SRC_USART8_RTO = 0xCB,
            INT_SRC_USART9_RTO = 0xCC,
            INT_SRC_USART10_RTO = 0xCD,
            INT_SRC_PKE = 0xCE,
            INT_SRC_PKERAM_ECCER = 0xCF,

            /// <summary>
            /// TMR6 units 4 to 8 use one 16-slot block each, starting at 0x10 × (n + 9). The layout
            /// is GCMP_A–F at +0 to +5, OVF at +6, UDF at +7, DTE at +8, two unnamed slots, then
            /// SCMP_A and SCMP_B at +0xB and +0xC. Unit 4 gives 0xD0, and unit 7 gives 0x100, so
            /// unit 7's SCMP_B is 0x10C.
            /// </summary>
            INT_SRC_TMR6_4_GCMP_A = 0xD0,//TMR6_4 GCMP_A
            INT_SRC_TMR6_4_GCMP_B = 0xD1,
            INT_SRC_TMR6_4_GCMP_C = 0xD2,
            INT_SRC_TMR6_4_GCMP_D = 0xD3,
            INT_SRC_TMR6_4_GCMP_E = 0xD4,
            INT_SRC_TMR6_4_GCMP_F = 0xD5,
            INT_SRC_TMR6_4_OVF = 0xD6,
            INT_SRC_TMR6_4_UDF = 0xD7,
            INT_SRC_TMR6_4_DTE = 0xD8,
            INT_SRC_TMR6_4_SCMP_A = 0xDB,
            INT_SRC_TMR6_4_SCMP_B = 0xDC,

            INT_SRC_TMR6_5_GCMP_A = 0xE0,
            INT_SRC_TMR6_5_GCMP_B = 0xE1,
            INT_SRC_TMR6_5_GCMP_C = 0xE2,
            INT_SRC_TMR6_5_GCMP_D = 0xE3,
            INT_SRC_TMR6_5_GCMP_E = 0xE4,
            INT_SRC_TMR6_5_GCMP_F = 0xE5,
            INT_SRC_TMR6_5_OVF = 0xE6,
            INT_SRC_TMR6_5_UDF = 0xE7,
            INT_SRC_TMR6_5_DTE = 0xE8,
            INT_SRC_TMR6_5_SCMP_A = 0xEB,
            INT_SRC_TMR6_5_SCMP_B = 0xEC,
            /// <summary>
            /// From TMR6 unit 5 on, the last three slots of each block (+0xD to +0xF) hold OVF, UDF
            /// and CMP of TMRA unit n − 4. Unit 4's block has no TMRA entries, so 0xDD–0xDF are
            /// unnamed.
            /// </summary>
            INT_SRC_TMRA_1_OVF = 0xED,
            INT_SRC_TMRA_1_UDF = 0xEE,
            INT_SRC_TMRA_1_CMP = 0xEF,

            INT_SRC_TMR6_6_GCMP_A = 0xF0,
            INT_SRC_TMR6_6_GCMP_B = 0xF1,
            INT_SRC_TMR6_6_GCMP_C = 0xF2,
            INT_SRC_TMR6_6_GCMP_D = 0xF3,
            INT_SRC_TMR6_6_GCMP_E = 0xF4,
            INT_SRC_TMR6_6_GCMP_F = 0xF5,
            INT_SRC_TMR6_6_OVF = 0xF6,
            INT_SRC_TMR6_6_UDF = 0xF7,
            INT_SRC_TMR6_6_DTE = 0xF8,
            INT_SRC_TMR6_6_SCMP_A = 0xFB,
            INT_SRC_TMR6_6_SCMP_B = 0xFC,
            INT_SRC_TMRA_2_OVF = 0xFD,
            INT_SRC_TMRA_2_UDF = 0xFE,
            INT_SRC_TMRA_2_CMP = 0xFF,

            INT_SRC_TMR6_7_GCMP_A = 0x100,
            INT_SRC_TMR6_7_GCMP_B = 0x101,
            INT_SRC_TMR6_7_GCMP_C = 0x102,
            INT_SRC_TMR6_7_GCMP_D = 0x103,
            INT_SRC_TMR6_7_GCMP_E = 0x104,
            INT_SRC_TMR6_7_GCMP_F = 0x105,
            INT_SRC_TMR6_7_OVF = 0x106,
            INT_SRC_TMR6_7_UDF = 0x107,
            INT_SRC_TMR6_7_DTE = 0x108,
            INT_SRC_TMR6_7_SCMP_A = 0x10B,
            INT_SRC_TMR6_7_SCMP_B = 0x10C,
            INT_SRC_TMRA_3_OVF = 0x10D,
            INT_SRC_TMRA_3_UDF = 0x10E,
            INT_SRC_TMRA_3_CMP = 0x10F,

            INT_SRC_TMR6_8_GCMP_A = 0x110,
            INT_SRC_TMR6_8_GCMP_B = 0x111,
            INT_SRC_TMR6_8_GCMP_C = 0x112,
            INT_SRC_TMR6_8_GCMP_D = 0x113,
            INT_SRC_TMR6_8_GCMP_E = 0x114,
            INT_SRC_TMR6_8_GCMP_F = 0x115,
            INT_SRC_TMR6_8_OVF = 0x116,
            INT_SRC_TMR6_8_UDF = 0x117,
            INT_SRC_TMR6_8_DTE = 0x118,
            INT_SRC_TMR6_8_SCMP_A = 0x11B,
            INT_SRC_TMR6_8_SCMP_B = 0x11C,
            INT_SRC_TMRA_4_OVF = 0x11D,
            INT_SRC_TMRA_4_UDF = 0x11E,
            INT_SRC_TMRA_4_CMP = 0x11F,

            /// <summary>
            /// The seven EMB group entries GR0–GR6 run 0x120–0x126, and the USBHS entries continue
            /// directly at 0x127–0x12A. 0x12B is unnamed.
            /// </summary>
            INT_SRC_EMB_GR0 = 0x120,
            INT_SRC_EMB_GR1 = 0x121,
            INT_SRC_EMB_GR2 = 0x122,
            INT_SRC_EMB_GR3 = 0x123,
            INT_SRC_EMB_GR4 = 0x124,
            INT_SRC_EMB_GR5 = 0x125,
            INT_SRC_EMB_GR6 = 0x126,

            INT_SRC_USBHS_EP1_OUT = 0x127,
            INT_SRC_USBHS_EP1_IN = 0x128,
            INT_SRC_USBHS_GLB = 0x129,
            INT_SRC_USBHS_WKUP = 0x12A,

            /// <summary>
            /// USART1 and USART2 each take five consecutive slots in the order EI, RI, TI, TCI,
            /// RTO, so USART2 starts right after USART1 at 0x131.
            /// </summary>
            INT_SRC_USART1_EI = 0x12C,
            INT_SRC_USART1_RI = 0x12D,
            INT_SRC_USART1_TI = 0x12E,
            INT_SRC_USART1_TCI = 0x12F,
            INT_SRC_USART1_RTO = 0x130,

            INT_SRC_USART2_EI = 0x131,
            INT_SRC_USART2_RI = 0x132,
            INT_SRC_USART2_TI = 0x133,
            INT_SRC_USART2_TCI = 0x134,
            INT_SRC_USART2_RTO = 0x135,

            /// <summary>
            /// Each SPI unit takes four slots (SPRI, SPTI, SPII, SPEI) but units are spaced five
            /// apart, leaving one unnamed number after each. 0x13A follows SPI1, and 0x13F follows
            /// SPI2 before TMRA_5. SPI3/4 at 0x156/0x15B and SPI5/6 at 0x176/0x17B repeat this
            /// spacing.
            /// </summary>
            INT_SRC_SPI1_SPRI = 0x136,
            INT_SRC_SPI1_SPTI = 0x137,
            INT_SRC_SPI1_SPII = 0x138,
            INT_SRC_SPI1_SPEI = 0x139,

            INT_SRC_SPI2_SPRI = 0x13B,
            INT_SRC_SPI2_SPTI = 0x13C,
            INT_SRC_SPI2_SPII = 0x13D,
            INT_SRC_SPI2_SPEI = 0x13E,

            /// <summary>
            /// TMRA units 5 to 8 take three slots each (OVF, UDF, CMP) from 0x140, so unit n starts
            /// at 0x140 + 3(n − 5) and unit 7 starts at 0x146.
            /// </summary>
            INT_SRC_TMRA_5_OVF = 0x140,
            INT_SRC_TMRA_5_UDF = 0x141,
            INT_SRC_TMRA_5_CMP = 0x142,

            INT_SRC_TMRA_6_OVF = 0x143,
            INT_SRC_TMRA_6_UDF = 0x144,
            INT_SRC_TMRA_6_CMP = 0x145,

            INT_SRC_TMRA_7_OVF = 0x146,
            INT_SRC_TMRA_7_UDF = 0x147,
            INT_SRC_TMRA_7_CMP = 0x148,

            INT_SRC_TMRA_8_OVF = 0x149,
            INT_SRC_TMRA_8_UDF = 0x14A,
            INT_SRC_TMRA_8_CMP = 0x14B,

            /// <summary>
            /// USART3 and USART4 have only EI, RI, TI and TCI here, four slots each. Their RTO
            /// entries are the ones at 0xC8 and 0xC9.
            /// </summary>
            INT_SRC_USART3_EI = 0x14C,
            INT_SRC_USART3_RI = 0x14D,
            INT_SRC_USART3_TI = 0x14E,
            INT_SRC_USART3_TCI = 0x14F,

            INT_SRC_USART4_EI = 0x150,
            INT_SRC_USART4_RI = 0x151,
            INT_SRC_USART4_TI = 0x152,
            INT_SRC_USART4_TCI = 0x153,

            INT_SRC_CAN1_HOST = 0x154,
            INT_SRC_CAN2_HOST = 0x155,

            INT_SRC_SPI3_SPRI = 0x156,
            INT_SRC_SPI3_SPTI = 0x157,
            INT_SRC_SPI3_SPII = 0x158,
            INT_SRC_SPI3_SPEI = 0x159,

            INT_SRC_SPI4_SPRI = 0x15B,
            INT_SRC_SPI4_SPTI = 0x15C,
            INT_SRC_SPI4_SPII = 0x15D,
            INT_SRC_SPI4_SPEI = 0x15E,

            /// <summary>
            /// The second TMRA run repeats the three-slot pattern from 0x160 for units 9 to 12,
            /// with unit n starting at 0x160 + 3(n − 9). Unit 12 therefore starts at 0x169 and ends
            /// with CMP at 0x16B.
            /// </summary>
            INT_SRC_TMRA_9_OVF = 0x160,
            INT_SRC_TMRA_9_UDF = 0x161,
            INT_SRC_TMRA_9_CMP = 0x162,

            INT_SRC_TMRA_10_OVF = 0x163,
            INT_SRC_TMRA_10_UDF = 0x164,
            INT_SRC_TMRA_10_CMP = 0x165,

            INT_SRC_TMRA_11_OVF = 0x166,
            INT_SRC_TMRA_11_UDF = 0x167,
            INT_SRC_TMRA_11_CMP = 0x168,



            INT_SRC_TMRA_12_OVF = 0x169,
            INT_SRC_TMRA_12_UDF = 0x16A,
            INT_SRC_TMRA_12_CMP = 0x16B,


            /// <summary>
            /// USART5 and USART10 each begin with a BRKWKPI entry, making five slots (BRKWKPI, EI,
            /// RI, TI, TCI). USART6 and USART7 end with RTO instead, and USART8 and USART9 have
            /// just four slots.
            /// </summary>
            INT_SRC_USART5_BRKWKPI = 0x16C,
            INT_SRC_USART5_EI = 0x16D,
            INT_SRC_USART5_RI = 0x16E,
            INT_SRC_USART5_TI = 0x16F,
            INT_SRC_USART5_TCI = 0x170,

            INT_SRC_USART6_EI = 0x171,
            INT_SRC_USART6_RI = 0x172,
            INT_SRC_USART6_TI = 0x173,
            INT_SRC_USART6_TCI = 0x174,
            INT_SRC_USART6_RTO = 0x175,

            INT_SRC_SPI5_SPRI = 0x176,
            INT_SRC_SPI5_SPTI = 0x177,
            INT_SRC_SPI5_SPII = 0x178,
            INT_SRC_SPI5_SPEI = 0x179,

            INT_SRC_SPI6_SPRI = 0x17B,
            INT_SRC_SPI6_SPTI = 0x17C,
            INT_SRC_SPI6_SPII = 0x17D,
            INT_SRC_SPI6_SPEI = 0x17E,

            /// <summary>
            /// I2S1 and I2S2 take three slots each (TX, RX, ERR) at 0x180–0x185. I2S3 and I2S4
            /// repeat the layout at 0x1A0–0x1A5, and the END entries for all four units are at
            /// 0x1F5–0x1FC.
            /// </summary>
            INT_SRC_I2S1_TXIRQOUT = 0x180,
            INT_SRC_I2S1_RXIRQOUT = 0x181,
            INT_SRC_I2S1_ERRIRQOUT = 0x182,
            INT_SRC_I2S2_TXIRQOUT = 0x183,
            INT_SRC_I2S2_RXIRQOUT = 0x184,
            INT_SRC_I2S2_ERRIRQOUT = 0x185,

            INT_SRC_USART7_EI = 0x186,
            INT_SRC_USART7_RI = 0x187,
            INT_SRC_USART7_TI = 0x188,
            INT_SRC_USART7_TCI = 0x189,
            INT_SRC_USART7_RTO = 0x18A,

            INT_SRC_USART8_EI = 0x18B,
            INT_SRC_USART8_RI = 0x18C,
            INT_SRC_USART8_TI = 0x18D,
            INT_SRC_USART8_TCI = 0x18E,

            INT_SRC_USBFS_GLB = 0x18F,
            INT_SRC_USBFS_WKUP = 0x190,

            INT_SRC_HASH = 0x191,


            /// <summary>
            /// 0x192 and 0x193 are unnamed before INT_SRC_SDIOC1_SD, and 0x195 and 0x196 are
            /// unnamed before INT_SRC_SDIOC2_SD.
            /// </summary>
            INT_SRC_SDIOC1_SD = 0x194,

            INT_SRC_SDIOC2_SD = 0x197,

            /// <summary>
            /// The four EVENT_PORT entries are numbered from 1 at 0x198, so EVENT_PORTn is 0x197 +
            /// n. The ETH pair follows at 0x19C and 0x19D, leaving 0x19E and 0x19F unnamed.
            /// </summary>
            INT_SRC_EVENT_PORT1 = 0x198,
            INT_SRC_EVENT_PORT2 = 0x199,
            INT_SRC_EVENT_PORT3 = 0x19A,
            INT_SRC_EVENT_PORT4 = 0x19B,

            INT_SRC_ETH_GLB_INT = 0x19C,
            INT_SRC_ETH_WKP_INT = 0x19D,

            INT_SRC_I2S3_TXIRQOUT = 0x1A0,
            INT_SRC_I2S3_RXIRQOUT = 0x1A1,
            INT_SRC_I2S3_ERRIRQOUT = 0x1A2,
            INT_SRC_I2S4_TXIRQOUT = 0x1A3,
            INT_SRC_I2S4_RXIRQOUT = 0x1A4,
            INT_SRC_I2S4_ERRIRQOUT = 0x1A5,

            INT_SRC_USART9_EI = 0x1A6,
            INT_SRC_USART9_RI = 0x1A7,
            INT_SRC_USART9_TI = 0x1A8,
            INT_SRC_USART9_TCI = 0x1A9,


            INT_SRC_USART10_BRKWKPI = 0x1AA,
            INT_SRC_USART10_EI = 0x1AB,
            INT_SRC_USART10_RI = 0x1AC,
            INT_SRC_USART10_TI = 0x1AD,
            INT_SRC_USART10_TCI = 0x1AE,

            INT_SRC_SKE = 0x1AF,


            /// <summary>
            /// I2C units 1 to 3 take four slots each (RXI, TXI, TEI, EEI), with unit n at 0x1AC +
            /// 4n. CMP1–CMP4 then fill 0x1BC–0x1BF. I2C units 4 to 6 continue from 0x1C0 with unit
            /// n at 0x1B0 + 4n, so unit 6 starts at 0x1C8.
            /// </summary>
            INT_SRC_I2C1_RXI = 0x1B0,
            INT_SRC_I2C1_TXI = 0x1B1,
            INT_SRC_I2C1_TEI = 0x1B2,
            INT_SRC_I2C1_EEI = 0x1B3,

            INT_SRC_I2C2_RXI = 0x1B4,
            INT_SRC_I2C2_TXI = 0x1B5,
            INT_SRC_I2C2_TEI = 0x1B6,
            INT_SRC_I2C2_EEI = 0x1B7,

            INT_SRC_I2C3_RXI = 0x1B8,
            INT_SRC_I2C3_TXI = 0x1B9,
            INT_SRC_I2C3_TEI = 0x1BA,
            INT_SRC_I2C3_EEI = 0x1BB,

            INT_SRC_CMP1 = 0x1BC,
            INT_SRC_CMP2 = 0x1BD,
            INT_SRC_CMP3 = 0x1BE,
            INT_SRC_CMP4 = 0x1BF,

            INT_SRC_I2C4_RXI = 0x1C0,
            INT_SRC_I2C4_TXI = 0x1C1,
            INT_SRC_I2C4_TEI = 0x1C2,
            INT_SRC_I2C4_EEI = 0x1C3,

            INT_SRC_I2C5_RXI = 0x1C4,
            INT_SRC_I2C5_TXI = 0x1C5,
            INT_SRC_I2C5_TEI = 0x1C6,
            INT_SRC_I2C5_EEI = 0x1C7,

            INT_SRC_I2C6_RXI = 0x1C8,
            INT_SRC_I2C6_TXI = 0x1C9,
            INT_SRC_I2C6_TEI = 0x1CA,
            INT_SRC_I2C6_EEI = 0x1CB,

            /// <summary>
            /// USART1_WUPI sits apart from the other USART1 entries at 0x1CC, followed by the two
            /// LVD entries and OTS up to 0x1CF.
            /// </summary>
            INT_SRC_USART1_WUPI = 0x1CC,
            INT_SRC_LVD1 = 0x1CD,
            INT_SRC_LVD2 = 0x1CE,
            INT_SRC_OTS = 0x1CF,

            INT_SRC_FCMFERRI = 0x1D0,
            INT_SRC_FCMMENDI = 0x1D1,
            INT_SRC_FCMCOVFI = 0x1D2,

            INT_SRC_WDT_REFUDF = 0x1D3,
            INT_SRC_CTC_ERR = 0x1D4,
            INT_SRC_ERMU_LPI = 0x1D5,

            /// <summary>
            /// The TENDI entries for USART1–10 are contiguous, so USARTn_TENDI is 0x1D5 + n; USART7
            /// gives 0x1DC.
            /// </summary>
            INT_SRC_USART1_TENDI = 0x1D6,
            INT_SRC_USART2_TENDI = 0x1D7,
            INT_SRC_USART3_TENDI = 0x1D8,
            INT_SRC_USART4_TENDI = 0x1D9,
            INT_SRC_USART5_TENDI = 0x1DA,
            INT_SRC_USART6_TENDI = 0x1DB,
            INT_SRC_USART7_TENDI = 0x1DC,
            INT_SRC_USART8_TENDI = 0x1DD,
            INT_SRC_USART9_TENDI = 0x1DE,
            INT_SRC_USART10_TENDI = 0x1DF,

            /// <summary>
            /// Each ADC unit takes four slots (EOCA, EOCB, CMP0, CMP1), with unit n starting at
            /// 0x1DC + 4n. ADC1 starts at 0x1E0 and ADC3 at 0x1E8.
            /// </summary>
            INT_SRC_ADC1_EOCA = 0x1E0,
            INT_SRC_ADC1_EOCB = 0x1E1,
            INT_SRC_ADC1_CMP0 = 0x1E2,
            INT_SRC_ADC1_CMP1 = 0x1E3,

            INT_SRC_ADC2_EOCA = 0x1E4,
            INT_SRC_ADC2_EOCB = 0x1E5,
            INT_SRC_ADC2_CMP0 = 0x1E6,
            INT_SRC_ADC2_CMP1 = 0x1E7,

            INT_SRC_ADC3_EOCA = 0x1E8,
            INT_SRC_ADC3_EOCB = 0x1E9,
            INT_SRC_ADC3_CMP0 = 0x1EA,
            INT_SRC_ADC3_CMP1 = 0x1EB,

            INT_SRC_TRNG_END = 0x1EC,
            INT_SRC_CAN1RAM_ECCER = 0x1ED,
            INT_SRC_CAN2RAM_ECCER = 0x1EE,
            INT_SRC_MCANRAM_ECCER = 0x1EF,

            INT_SRC_NFC_INT = 0x1F0,
            INT_SRC_MCAN1_INT0 = 0x1F1,
            INT_SRC_MCAN1_INT1 = 0x1F2,
            INT_SRC_MCAN2_INT0 = 0x1F3,
            INT_SRC_MCAN2_INT1 = 0x1F4,

            /// <summary>
            /// The END entries pair TX then RX for each I2S unit, so unit n's TX END is 0x1F3 + 2n
            /// and its RX END is one higher. I2S3 gives 0x1F9 and 0x1FA.
            /// </summary>
            INT_SRC_I2S1_TXENDIRQOUT = 0x1F5,
            INT_SRC_I2S1_RXENDIRQOUT = 0x1F6,
            INT_SRC_I2S2_TXENDIRQOUT = 0x1F7,
            INT_SRC_I2S2_RXENDIRQOUT = 0x1F8,
            INT_SRC_I2S3_TXENDIRQOUT = 0x1F9,
            INT_SRC_I2S3_RXENDIRQOUT = 0x1FA,
            INT_SRC_I2S4_TXENDIRQOUT = 0x1FB,
            INT_SRC_I2S4_RXENDIRQOUT = 0x1FC,

            /// <summary>
            /// INT_SRC_MAX is the largest value in the enum, 0x1FF (511), three above the highest
            /// source name at 0x1FC, with 0x1FD and 0x1FE unnamed. Every named index therefore fits
            /// in nine bits. It is an ordinary member, so it casts, compares and passes
            /// Enum.IsDefined like any source name.
            /// </summary>
            INT_SRC_MAX = 0x1FF,
        }
    }
}
