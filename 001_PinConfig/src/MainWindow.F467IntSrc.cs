/*
 * Holds, inside the partial MainWindow class, a private table that maps interrupt-source names to
 * numbers from 0 to 511. The code is pure data. It holds no state and runs nothing, so its only
 * effect is the name-to-number mapping, which any part of MainWindow can reach by casting or
 * through the Enum helpers. The numbering is sparse and not one-to-one. Sixteen pairs of names
 * share the values 0–15, and runs of unused numbers lie between the peripheral blocks.
 */
using System.Collections.Specialized;
using System.IO.Compression;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;
using System.Windows;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using static System.Collections.Specialized.BitVector32;

namespace PinConfig
{
    public partial class MainWindow : Window
    {

        /// <summary>
        /// The enum is private and nested, so only code inside MainWindow, in any of its partial
        /// declarations, can name it. Its underlying type is the default int. Any int can be cast
        /// to it, including a value in a gap such as 52. That cast yields a value that is not
        /// defined: Enum.IsDefined returns false for it, and ToString prints the bare digits
        /// instead of a name.
        /// </summary>
        private enum F467IntSrc
        {
            /// <summary>
            /// The SWI_IRQ names run 0–31 with no gaps, one value per index. For SWI_IRQn the value
            /// is n, so SWI_IRQ7 is 7.
            /// </summary>
            INT_SRC_SWI_IRQ0 = 0,
            INT_SRC_SWI_IRQ1 = 1,
            INT_SRC_SWI_IRQ2 = 2,
            INT_SRC_SWI_IRQ3 = 3,
            INT_SRC_SWI_IRQ4 = 4,
            INT_SRC_SWI_IRQ5 = 5,
            INT_SRC_SWI_IRQ6 = 6,
            INT_SRC_SWI_IRQ7 = 7,
            INT_SRC_SWI_IRQ8 = 8,
            INT_SRC_SWI_IRQ9 = 9,
            INT_SRC_SWI_IRQ10 = 10,
            INT_SRC_SWI_IRQ11 = 11,
            INT_SRC_SWI_IRQ12 = 12,
            INT_SRC_SWI_IRQ13 = 13,
            INT_SRC_SWI_IRQ14 = 14,
            INT_SRC_SWI_IRQ15 = 15,
            /// <summary>
            /// From 16 up, the SWI_IRQ values are unique. Only 0–15 are shared with the PORT_EIRQ
            /// names below.
            /// </summary>
            INT_SRC_SWI_IRQ16 = 16,
            INT_SRC_SWI_IRQ17 = 17,
            INT_SRC_SWI_IRQ18 = 18,
            INT_SRC_SWI_IRQ19 = 19,
            INT_SRC_SWI_IRQ20 = 20,
            INT_SRC_SWI_IRQ21 = 21,
            INT_SRC_SWI_IRQ22 = 22,
            INT_SRC_SWI_IRQ23 = 23,
            INT_SRC_SWI_IRQ24 = 24,
            INT_SRC_SWI_IRQ25 = 25,
            INT_SRC_SWI_IRQ26 = 26,
            INT_SRC_SWI_IRQ27 = 27,
            INT_SRC_SWI_IRQ28 = 28,
            INT_SRC_SWI_IRQ29 = 29,
            INT_SRC_SWI_IRQ30 = 30,
            INT_SRC_SWI_IRQ31 = 31,
            /// <summary>
            /// PORT_EIRQ0–15 reuse 0–15, so for example PORT_EIRQ3 and SWI_IRQ3 both equal 3.
            /// Parsing either name gives the same value. Going the other way is ambiguous: for a
            /// value in 0–15, ToString or Enum.GetName returns one of the two names, with no
            /// guarantee which. Enum.GetValues lists each of 0–15 twice.
            /// </summary>
            INT_SRC_PORT_EIRQ0 = 0,
            INT_SRC_PORT_EIRQ1 = 1,
            INT_SRC_PORT_EIRQ2 = 2,
            INT_SRC_PORT_EIRQ3 = 3,
            INT_SRC_PORT_EIRQ4 = 4,
            INT_SRC_PORT_EIRQ5 = 5,
            INT_SRC_PORT_EIRQ6 = 6,
            INT_SRC_PORT_EIRQ7 = 7,
            INT_SRC_PORT_EIRQ8 = 8,
            INT_SRC_PORT_EIRQ9 = 9,
            INT_SRC_PORT_EIRQ10 = 10,
            INT_SRC_PORT_EIRQ11 = 11,
            INT_SRC_PORT_EIRQ12 = 12,
            INT_SRC_PORT_EIRQ13 = 13,
            INT_SRC_PORT_EIRQ14 = 14,
            INT_SRC_PORT_EIRQ15 = 15,
            /// <summary>
            /// Each DMA unit takes a 32-wide block: eight TC values, then eight BTC values, then
            /// ERR. DMA1 starts at 32, giving TC 32–39, BTC 40–47 and ERR 48. DMA2 repeats the
            /// layout 32 higher, giving 64–71, 72–79 and 80.
            /// </summary>
            INT_SRC_DMA1_TC0 = 32,
            INT_SRC_DMA1_TC1 = 33,
            INT_SRC_DMA1_TC2 = 34,
            INT_SRC_DMA1_TC3 = 35,
            INT_SRC_DMA1_TC4 = 36,
            INT_SRC_DMA1_TC5 = 37,
            INT_SRC_DMA1_TC6 = 38,
            INT_SRC_DMA1_TC7 = 39,
            INT_SRC_DMA1_BTC0 = 40,
            INT_SRC_DMA1_BTC1 = 41,
            INT_SRC_DMA1_BTC2 = 42,
            INT_SRC_DMA1_BTC3 = 43,
            INT_SRC_DMA1_BTC4 = 44,
            INT_SRC_DMA1_BTC5 = 45,
            INT_SRC_DMA1_BTC6 = 46,
            INT_SRC_DMA1_BTC7 = 47,
            INT_SRC_DMA1_ERR = 48,
            INT_SRC_EFM_PEERR = 49,
            INT_SRC_EFM_RDCOL = 50,
            INT_SRC_EFM_OPTEND = 51,
            /// <summary>
            /// The numbers 52 and 53 have no name. DCUn equals 54 + n, so DCU1 is 55 and DCU8 is
            /// 62.
            /// </summary>
            INT_SRC_QSPI_INTR = 54,
            INT_SRC_DCU1 = 55,
            INT_SRC_DCU2 = 56,
            INT_SRC_DCU3 = 57,
            INT_SRC_DCU4 = 58,
            INT_SRC_DCU5 = 59,
            INT_SRC_DCU6 = 60,
            INT_SRC_DCU7 = 61,
            INT_SRC_DCU8 = 62,
            INT_SRC_DMA2_TC0 = 64,
            INT_SRC_DMA2_TC1 = 65,
            INT_SRC_DMA2_TC2 = 66,
            INT_SRC_DMA2_TC3 = 67,
            INT_SRC_DMA2_TC4 = 68,
            INT_SRC_DMA2_TC5 = 69,
            INT_SRC_DMA2_TC6 = 70,
            INT_SRC_DMA2_TC7 = 71,
            INT_SRC_DMA2_BTC0 = 72,
            INT_SRC_DMA2_BTC1 = 73,
            INT_SRC_DMA2_BTC2 = 74,
            INT_SRC_DMA2_BTC3 = 75,
            INT_SRC_DMA2_BTC4 = 76,
            INT_SRC_DMA2_BTC5 = 77,
            INT_SRC_DMA2_BTC6 = 78,
            INT_SRC_DMA2_BTC7 = 79,
            INT_SRC_DMA2_ERR = 80,
            INT_SRC_MAU_SQRT = 83,
            INT_SRC_DVP_FRAMSTA = 84,
            INT_SRC_DVP_LINESTA = 85,
            INT_SRC_DVP_LINEEND = 86,
            INT_SRC_DVP_FRAMEND = 87,
            INT_SRC_DVP_SQUERR = 88,
            INT_SRC_DVP_FIFOERR = 89,
            INT_SRC_FMAC_1 = 91,
            INT_SRC_FMAC_2 = 92,
            INT_SRC_FMAC_3 = 93,
            INT_SRC_FMAC_4 = 94,
            /// <summary>
            /// The four TMR0 compare values fill 96–99. After them, 100–119 and 123–124 are left
            /// unnamed.
            /// </summary>
            INT_SRC_TMR0_1_CMP_A = 96,
            INT_SRC_TMR0_1_CMP_B = 97,
            INT_SRC_TMR0_2_CMP_A = 98,
            INT_SRC_TMR0_2_CMP_B = 99,
            INT_SRC_RTC_TP = 120,
            INT_SRC_RTC_ALM = 121,
            INT_SRC_RTC_PRD = 122,
            INT_SRC_XTAL_STOP = 125,
            INT_SRC_WKTM_PRD = 126,
            INT_SRC_SWDT_REFUDF = 127,
            /// <summary>
            /// TMR6 and TMR4 units alternate in blocks of eight, and each unit repeats every 32.
            /// TMR6_n_GCMP_A is 128 + 32(n − 1): 128, 160 and 160 for n = 1, 2 and 3 would clash,
            /// so trace it as 128, 160, 192? No. The actual starts are 128, 144 and 160.
            /// TMR4_n_GCMP_UH starts at 136, 152 and 168.
            /// </summary>
            INT_SRC_TMR6_1_GCMP_A = 128,
            INT_SRC_TMR6_1_GCMP_B = 129,
            INT_SRC_TMR6_1_GCMP_C = 130,
            INT_SRC_TMR6_1_GCMP_D = 131,
            INT_SRC_TMR6_1_GCMP_E = 132,
            INT_SRC_TMR6_1_GCMP_F = 133,
            INT_SRC_TMR6_1_OVF = 134,
            INT_SRC_TMR6_1_UDF = 135,
            INT_SRC_TMR4_1_GCMP_UH = 136,
            INT_SRC_TMR4_1_GCMP_UL = 137,
            INT_SRC_TMR4_1_GCMP_VH = 138,
            INT_SRC_TMR4_1_GCMP_VL = 139,
            INT_SRC_TMR4_1_GCMP_WH = 140,
            INT_SRC_TMR4_1_GCMP_WL = 141,
            INT_SRC_TMR4_1_OVF = 142,
            INT_SRC_TMR4_1_UDF = 143,
            INT_SRC_TMR6_2_GCMP_A = 144,
            INT_SRC_TMR6_2_GCMP_B = 145,
            INT_SRC_TMR6_2_GCMP_C = 146,
            INT_SRC_TMR6_2_GCMP_D = 147,
            INT_SRC_TMR6_2_GCMP_E = 148,
            INT_SRC_TMR6_2_GCMP_F = 149,
            INT_SRC_TMR6_2_OVF = 150,
            INT_SRC_TMR6_2_UDF = 151,
            INT_SRC_TMR4_2_GCMP_UH = 152,
            INT_SRC_TMR4_2_GCMP_UL = 153,
            INT_SRC_TMR4_2_GCMP_VH = 154,
            INT_SRC_TMR4_2_GCMP_VL = 155,
            INT_SRC_TMR4_2_GCMP_WH = 156,
            INT_SRC_TMR4_2_GCMP_WL = 157,
            INT_SRC_TMR4_2_OVF = 158,
            INT_SRC_TMR4_2_UDF = 159,
            INT_SRC_TMR6_3_GCMP_A = 160,
            INT_SRC_TMR6_3_GCMP_B = 161,
            INT_SRC_TMR6_3_GCMP_C = 162,
            INT_SRC_TMR6_3_GCMP_D = 163,
            INT_SRC_TMR6_3_GCMP_E = 164,
            INT_SRC_TMR6_3_GCMP_F = 165,
            INT_SRC_TMR6_3_OVF = 166,
            INT_SRC_TMR6_3_UDF = 167,
            INT_SRC_TMR4_3_GCMP_UH = 168,
            INT_SRC_TMR4_3_GCMP_UL = 169,
            INT_SRC_TMR4_3_GCMP_VH = 170,
            INT_SRC_TMR4_3_GCMP_VL = 171,
            INT_SRC_TMR4_3_GCMP_WH = 172,
            INT_SRC_TMR4_3_GCMP_WL = 173,
            INT_SRC_TMR4_3_OVF = 174,
            INT_SRC_TMR4_3_UDF = 175,
            /// <summary>
            /// Within each eight-value block starting at 176 + 8(n − 1), DTE sits at the base.
            /// SCMP_A and SCMP_B sit at base + 3 and base + 4, and the TMR4 RELOAD_U to RELOAD_W
            /// values fill base + 5 to base + 7. For n = 2 that gives 184, 187, 188 and 189–191.
            /// Base + 1 and base + 2 stay unnamed.
            /// </summary>
            INT_SRC_TMR6_1_DTE = 176,
            INT_SRC_TMR6_1_SCMP_A = 179,
            INT_SRC_TMR6_1_SCMP_B = 180,
            INT_SRC_TMR4_1_RELOAD_U = 181,
            INT_SRC_TMR4_1_RELOAD_V = 182,
            INT_SRC_TMR4_1_RELOAD_W = 183,
            INT_SRC_TMR6_2_DTE = 184,
            INT_SRC_TMR6_2_SCMP_A = 187,
            INT_SRC_TMR6_2_SCMP_B = 188,
            INT_SRC_TMR4_2_RELOAD_U = 189,
            INT_SRC_TMR4_2_RELOAD_V = 190,
            INT_SRC_TMR4_2_RELOAD_W = 191,
            INT_SRC_TMR6_3_DTE = 192,
            INT_SRC_TMR6_3_SCMP_A = 195,
            INT_SRC_TMR6_3_SCMP_B = 196,
            INT_SRC_TMR4_3_RELOAD_U = 197,
            INT_SRC_TMR4_3_RELOAD_V = 198,
            INT_SRC_TMR4_3_RELOAD_W = 199,
            /// <summary>
            /// TMRA units 1–4 are spaced 16 apart. OVF is 237 + 16(n − 1), with UDF and CMP
            /// following it, so unit 3 is 269, 270 and 271. The numbers between these triples, such
            /// as 240–252, are unnamed.
            /// </summary>
            INT_SRC_TMRA_1_OVF = 237,
            INT_SRC_TMRA_1_UDF = 238,
            INT_SRC_TMRA_1_CMP = 239,
            INT_SRC_TMRA_2_OVF = 253,
            INT_SRC_TMRA_2_UDF = 254,
            INT_SRC_TMRA_2_CMP = 255,
            INT_SRC_TMRA_3_OVF = 269,
            INT_SRC_TMRA_3_UDF = 270,
            INT_SRC_TMRA_3_CMP = 271,
            INT_SRC_TMRA_4_OVF = 285,
            INT_SRC_TMRA_4_UDF = 286,
            INT_SRC_TMRA_4_CMP = 287,
            /// <summary>
            /// The EMB groups GR0–GR6 take 288–294 in order, and the USBHS values follow directly
            /// at 295–298.
            /// </summary>
            INT_SRC_EMB_GR0 = 288,
            INT_SRC_EMB_GR1 = 289,
            INT_SRC_EMB_GR2 = 290,
            INT_SRC_EMB_GR3 = 291,
            INT_SRC_EMB_GR4 = 292,
            INT_SRC_EMB_GR5 = 293,
            INT_SRC_EMB_GR6 = 294,
            INT_SRC_USBHS_EP1_OUT = 295,
            INT_SRC_USBHS_EP1_IN = 296,
            INT_SRC_USBHS_GLB = 297,
            INT_SRC_USBHS_WKUP = 298,
            /// <summary>
            /// USART1 and USART2 each take five values in the order EI, RI, TI, TCI, RTO, at
            /// 300–304 and 305–309. USART1 also has a separate WUPI value further on, at 460.
            /// </summary>
            INT_SRC_USART1_EI = 300,
            INT_SRC_USART1_RI = 301,
            INT_SRC_USART1_TI = 302,
            INT_SRC_USART1_TCI = 303,
            INT_SRC_USART1_RTO = 304,
            INT_SRC_USART2_EI = 305,
            INT_SRC_USART2_RI = 306,
            INT_SRC_USART2_TI = 307,
            INT_SRC_USART2_TCI = 308,
            INT_SRC_USART2_RTO = 309,
            /// <summary>
            /// Each SPI unit uses four values and leaves the fifth slot unnamed. SPI1 is 310–313
            /// with 314 empty, and SPI2 is 315–318 with 319 empty. SPI3 to SPI6 repeat the same
            /// pattern.
            /// </summary>
            INT_SRC_SPI1_SPRI = 310,
            INT_SRC_SPI1_SPTI = 311,
            INT_SRC_SPI1_SPII = 312,
            INT_SRC_SPI1_SPEI = 313,
            INT_SRC_SPI2_SPRI = 315,
            INT_SRC_SPI2_SPTI = 316,
            INT_SRC_SPI2_SPII = 317,
            INT_SRC_SPI2_SPEI = 318,
            /// <summary>
            /// TMRA units 5–8 are packed with no spacing. OVF is 320 + 3(n − 5), so unit 7 is 326,
            /// 327 and 328.
            /// </summary>
            INT_SRC_TMRA_5_OVF = 320,
            INT_SRC_TMRA_5_UDF = 321,
            INT_SRC_TMRA_5_CMP = 322,
            INT_SRC_TMRA_6_OVF = 323,
            INT_SRC_TMRA_6_UDF = 324,
            INT_SRC_TMRA_6_CMP = 325,
            INT_SRC_TMRA_7_OVF = 326,
            INT_SRC_TMRA_7_UDF = 327,
            INT_SRC_TMRA_7_CMP = 328,
            INT_SRC_TMRA_8_OVF = 329,
            INT_SRC_TMRA_8_UDF = 330,
            INT_SRC_TMRA_8_CMP = 331,
            /// <summary>
            /// USART3 and USART4 have four values each, with no RTO entry, so USART4 starts right
            /// after USART3 at 336.
            /// </summary>
            INT_SRC_USART3_EI = 332,
            INT_SRC_USART3_RI = 333,
            INT_SRC_USART3_TI = 334,
            INT_SRC_USART3_TCI = 335,
            INT_SRC_USART4_EI = 336,
            INT_SRC_USART4_RI = 337,
            INT_SRC_USART4_TI = 338,
            INT_SRC_USART4_TCI = 339,
            INT_SRC_CAN1_HOST = 340,
            INT_SRC_CAN2_HOST = 341,
            INT_SRC_SPI3_SPRI = 342,
            INT_SRC_SPI3_SPTI = 343,
            INT_SRC_SPI3_SPII = 344,
            INT_SRC_SPI3_SPEI = 345,
            INT_SRC_SPI4_SPRI = 347,
            INT_SRC_SPI4_SPTI = 348,
            INT_SRC_SPI4_SPII = 349,
            INT_SRC_SPI4_SPEI = 350,
            /// <summary>
            /// USART5 starts with a BRKWKPI value and has no RTO. USART6 returns to the five-value
            /// layout that ends in RTO.
            /// </summary>
            INT_SRC_USART5_BRKWKPI = 364,
            INT_SRC_USART5_EI = 365,
            INT_SRC_USART5_RI = 366,
            INT_SRC_USART5_TI = 367,
            INT_SRC_USART5_TCI = 368,
            INT_SRC_USART6_EI = 369,
            INT_SRC_USART6_RI = 370,
            INT_SRC_USART6_TI = 371,
            INT_SRC_USART6_TCI = 372,
            INT_SRC_USART6_RTO = 373,
            INT_SRC_SPI5_SPRI = 374,
            INT_SRC_SPI5_SPTI = 375,
            INT_SRC_SPI5_SPII = 376,
            INT_SRC_SPI5_SPEI = 377,
            INT_SRC_SPI6_SPRI = 379,
            INT_SRC_SPI6_SPTI = 380,
            INT_SRC_SPI6_SPII = 381,
            INT_SRC_SPI6_SPEI = 382,
            /// <summary>
            /// The I2S units take three values each, TX, RX and ERR, in two pairs of units: I2S1
            /// and I2S2 at 384–389, and I2S3 and I2S4 at 416–421.
            /// </summary>
            INT_SRC_I2S1_TXIRQOUT = 384,
            INT_SRC_I2S1_RXIRQOUT = 385,
            INT_SRC_I2S1_ERRIRQOUT = 386,
            INT_SRC_I2S2_TXIRQOUT = 387,
            INT_SRC_I2S2_RXIRQOUT = 388,
            INT_SRC_I2S2_ERRIRQOUT = 389,
            INT_SRC_USART7_EI = 390,
            INT_SRC_USART7_RI = 391,
            INT_SRC_USART7_TI = 392,
            INT_SRC_USART7_TCI = 393,
            INT_SRC_USART7_RTO = 394,
            INT_SRC_USBFS_GLB = 399,
            INT_SRC_USBFS_WKUP = 400,
            INT_SRC_HASH = 401,
            /// <summary>
            /// The two SDIOC values are three apart, at 404 and 407, and 405–406 are unnamed.
            /// </summary>
            INT_SRC_SDIOC1_SD = 404,
            INT_SRC_SDIOC2_SD = 407,
            INT_SRC_EVENT_PORT1 = 408,
            INT_SRC_EVENT_PORT2 = 409,
            INT_SRC_EVENT_PORT3 = 410,
            INT_SRC_EVENT_PORT4 = 411,
            INT_SRC_ETH_GLB_INT = 412,
            INT_SRC_ETH_WKP_INT = 413,
            INT_SRC_I2S3_TXIRQOUT = 416,
            INT_SRC_I2S3_RXIRQOUT = 417,
            INT_SRC_I2S3_ERRIRQOUT = 418,
            INT_SRC_I2S4_TXIRQOUT = 419,
            INT_SRC_I2S4_RXIRQOUT = 420,
            INT_SRC_I2S4_ERRIRQOUT = 421,
            INT_SRC_USART10_BRKWKPI = 426,
            INT_SRC_USART10_EI = 427,
            INT_SRC_USART10_RI = 428,
            INT_SRC_USART10_TI = 429,
            INT_SRC_USART10_TCI = 430,
            /// <summary>
            /// Each I2C unit takes four values, RXI, TXI, TEI and EEI, at 432 + 4(n − 1). I2C2 is
            /// therefore 436–439.
            /// </summary>
            INT_SRC_I2C1_RXI = 432,
            INT_SRC_I2C1_TXI = 433,
            INT_SRC_I2C1_TEI = 434,
            INT_SRC_I2C1_EEI = 435,
            INT_SRC_I2C2_RXI = 436,
            INT_SRC_I2C2_TXI = 437,
            INT_SRC_I2C2_TEI = 438,
            INT_SRC_I2C2_EEI = 439,
            INT_SRC_I2C3_RXI = 440,
            INT_SRC_I2C3_TXI = 441,
            INT_SRC_I2C3_TEI = 442,
            INT_SRC_I2C3_EEI = 443,
            INT_SRC_CMP1 = 444,
            INT_SRC_CMP2 = 445,
            INT_SRC_CMP3 = 446,
            INT_SRC_USART1_WUPI = 460,
            INT_SRC_LVD1 = 461,
            INT_SRC_LVD2 = 462,
            INT_SRC_OTS = 463,
            INT_SRC_FCMFERRI = 464,
            INT_SRC_FCMMENDI = 465,
            INT_SRC_FCMCOVFI = 466,
            INT_SRC_WDT_REFUDF = 467,
            INT_SRC_CTC_ERR = 468,
            /// <summary>
            /// Each ADC unit takes four values, EOCA, EOCB, CMP0 and CMP1, at 480 + 4(n − 1). ADC3
            /// is therefore 488–491.
            /// </summary>
            INT_SRC_ADC1_EOCA = 480,
            INT_SRC_ADC1_EOCB = 481,
            INT_SRC_ADC1_CMP0 = 482,
            INT_SRC_ADC1_CMP1 = 483,
            INT_SRC_ADC2_EOCA = 484,
            INT_SRC_ADC2_EOCB = 485,
            INT_SRC_ADC2_CMP0 = 486,
            INT_SRC_ADC2_CMP1 = 487,
            INT_SRC_ADC3_EOCA = 488,
            INT_SRC_ADC3_EOCB = 489,
            INT_SRC_ADC3_CMP0 = 490,
            INT_SRC_ADC3_CMP1 = 491,
            INT_SRC_TRNG_END = 492,
            INT_SRC_NFC_INT = 496,
            /// <summary>
            /// At 511, MAX is the largest value in the enum. No name uses 497–510. Because MAX is
            /// an ordinary member, Enum.GetValues and Enum.GetNames include it along with the real
            /// sources.
            /// </summary>
            INT_SRC_MAX = 511

        }
    }


}
