using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Threading;
using Window = System.Windows.Window;
using MessageBox = System.Windows.MessageBox;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using System.Diagnostics.Eventing.Reader;
using System.Xaml;

namespace PinConfig
{
    /// <summary>
    /// pinConfig.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds one FSBB converter setup; every field is kept as text, so numeric ranges and units
        /// are not enforced by this type and any parsing happens where these values are read.
        /// </summary>
        class FSBB
        {
            public string ID { get; set; }
            public string PriRatedVol { get; set; }
            public string PriMaxVol { get; set; }
            public string PriMinVol { get; set; }
            public string SecRatedVol { get; set; }
            public string SecMaxVol { get; set; }
            public string SecMinVol { get; set; }
            public string SysRatedPow { get; set; }
            public string PriRatedCur { get; set; }
            public string SecRatedCur { get; set; }
            public string SwitchRatedFreq { get; set; }
            public string SwitchMinFreq { get; set; }
            public string SwitchMaxFreq { get; set; }
            public string SwitchPeriod { get; set; }
            public string Period { get; set; }
            public string PeriodDiv2 { get; set; }
            public string Lr { get; set; }
            public string ZVS { get; set; }
            public string VPriGain { get; set; }
            public string VPriOffset { get; set; }
            public string VSecGain { get; set; }
            public string VSecOffset { get; set; }
            public string IPriGain { get; set; }
            public string IPriOffset { get; set; }
            public string ISecGain { get; set; }
            public string ISecOffset { get; set; }
            /// <summary>
            /// VPri through ISecResult pair a raw channel selection with a Result field; when
            /// adding a measured channel, both members of the pair are needed so they stay in step.
            /// </summary>
            public string VPri { get; set; }
            public string VSec { get; set; }
            public string IPri { get; set; }
            public string ISec { get; set; }
            public string ZCDBuck { get; set; }
            public string ZCDBoost { get; set; }
            public string VPriResult { get; set; }
            public string VSecResult { get; set; }
            public string IPriResult { get; set; }
            public string ISecResult { get; set; }
            public string ZCDBuckResult { get; set; }
            public string ZCDBoostResult { get; set; }
            /// <summary>
            /// Each bridge has a selection field and a matching Name field, which keep their own
            /// values independently of each other.
            /// </summary>
            public string BuckBridge { get; set; }
            public string BoostBridge { get; set; }
            public string PWM2DACBridge { get; set; }
            public string BuckBridgeName { get; set; }
            public string BoostBridgeName { get; set; }
            public string PWM2DACBridgeName { get; set; }
            public string BuckClrEEVT { get; set; }
            public string BuckAqEEVT { get; set; }
            public string BoostClrEEVT { get; set; }
            public string BoostAqEEVT { get; set; }
            public string BuckUpD { get; set; }
            public string BuckDownD { get; set; }
            public string BoostUpD { get; set; }
            public string BoostDownD { get; set; }
            public string BoostOCP { get; set; }
            public string BuckOCP { get; set; }
            public string InOutOCP { get; set; }
            public string VinVFilCutoffF { get; set; }
            public string VinCFilCutoffF { get; set; }
            public string VoutCFilCutoffF { get; set; }
            public string VoutVFilCutoffF { get; set; }
            public string VoutVRampStep { get; set; }
            public string VinVRampStep { get; set; }
            public string CtrlK1 { get; set; }
            public string CtrlK2 { get; set; }
            public string CtrlVLA1 { get; set; }
            public string CtrlVLA2 { get; set; }
            public string CtrlVLB0 { get; set; }
            public string CtrlVLB1 { get; set; }
            public string CtrlVLB2 { get; set; }
            public string CtrlCLA1 { get; set; }
            public string CtrlCLA2 { get; set; }
            public string CtrlCLB0 { get; set; }
            public string CtrlCLB1 { get; set; }
            public string CtrlCLB2 { get; set; }
            /// <summary>
            /// The MPPT fields are all strings, including the enable flag, so "MPPTEn" is tested as
            /// text wherever it is read.
            /// </summary>
            public string MPPTEn { get; set; }
            public string MPPTStepMax { get; set; }
            public string MPPTStepMin { get; set; }
            public string MPPTStepSteady { get; set; }
            public string MPPTStepInRatio { get; set; }
            public string MPPTStepDeRatio { get; set; }
            public string PVVolStep { get; set; }
            public string MPPTIni { get; set; }
            public string MPPTKP { get; set; }
            public string MPPTKI { get; set; }
            public string MPPTOutMAx { get; set; }
            public string MPPTOutMin { get; set; }
            public string CtrlF { get; set; }
            public string CCCtrlRatio { get; set; }
            /// <summary>
            /// Protection thresholds each have a matching Time field below; a new threshold should
            /// get its own Time entry so the two lists stay aligned.
            /// </summary>
            public string VoutOVP { get; set; }
            public string VoutOVPRec { get; set; }
            public string VoutUVP { get; set; }
            public string VinOVP { get; set; }
            public string VinUVP { get; set; }
            public string VinOVPRec { get; set; }
            public string VinUVPRec { get; set; }
            public string IoutOCP { get; set; }
            public string IoutOCPRec { get; set; }
            public string IinOCP { get; set; }
            public string IinOCPRec { get; set; }
            public string VoutOVPTime { get; set; }
            public string VoutOVPRecTime { get; set; }
            public string VoutUVPTime { get; set; }
            public string VinOVPTime { get; set; }
            public string VinUVPTime { get; set; }
            public string VinOVPRecTime { get; set; }
            public string VinUVPRecTime { get; set; }
            public string IoutOCPTime { get; set; }
            public string IoutOCPRecTime { get; set; }
            public string IinOCPTime { get; set; }
            public string IinOCPRecTime { get; set; }
            public string DebugType { get; set; }
            public string IntSrc { get; set; }
        }

        /// <summary>
        /// Holds one LLC converter setup with two phases of three bridges each; like FSBB, every
        /// value is stored as a string.
        /// </summary>
        class LLC
        {
            public string ID { get; set; }
            public string PriRatedVol { get; set; }
            public string SecRatedVol { get; set; }
            public string SecMaxVol { get; set; }
            public string SysRatedPow { get; set; }
            public string PriRatedCur { get; set; }
            public string SecRatedCur { get; set; }
            public string SwitchRatedFreq { get; set; }
            public string SwitchMinFreq { get; set; }
            public string SwitchMaxFreq { get; set; }
            public string SwitchPeriod { get; set; }
            public string Period { get; set; }
            public string PeriodDiv2 { get; set; }
            public string VPriGain { get; set; }
            public string VPriOffset { get; set; }
            public string VSecGain { get; set; }
            public string VSecOffset { get; set; }
            public string IPriGain { get; set; }
            public string IPriOffset { get; set; }
            public string ISecGain { get; set; }
            public string ISecOffset { get; set; }
            public string Vin { get; set; }
            public string Vout { get; set; }
            public string Iout { get; set; }
            public string IpriCurr1 { get; set; }
            public string IpriCurr2 { get; set; }
            public string TempPhase1 { get; set; }
            public string TempPhase2 { get; set; }
            public string VinResult { get; set; }
            public string VoutResult { get; set; }
            public string IoutResult { get; set; }
            public string IpriCurr1Result { get; set; }
            public string IpriCurr2Result { get; set; }
            public string TempPhase1Result { get; set; }
            public string TempPhase2Result { get; set; }
            /// <summary>
            /// Phase1 and Phase2 bridges are numbered 1 to 3, and each has a Name field below at
            /// the same index.
            /// </summary>
            public string Phase1Bridge1 { get; set; }
            public string Phase1Bridge2 { get; set; }
            public string Phase1Bridge3 { get; set; }
            public string Phase2Bridge1 { get; set; }
            public string Phase2Bridge2 { get; set; }
            public string Phase2Bridge3 { get; set; }
            public string Phase1Bridge1Name { get; set; }
            public string Phase1Bridge2Name { get; set; }
            public string Phase1Bridge3Name { get; set; }
            public string Phase2Bridge1Name { get; set; }
            public string Phase2Bridge2Name { get; set; }
            public string Phase2Bridge3Name { get; set; }
            public string VinVFilCutoffF { get; set; }
            public string VoutCFilCutoffF { get; set; }
            public string VoutVFilCutoffF { get; set; }
            public string IpriC1FilCutoffF { get; set; }
            public string IpriC2FilCutoffF { get; set; }
            public string VoutCRampStep { get; set; }
            public string VoutVRampStep { get; set; }
            public string CtrlVLA1 { get; set; }
            public string CtrlVLA2 { get; set; }
            public string CtrlVLB0 { get; set; }
            public string CtrlVLB1 { get; set; }
            public string CtrlVLB2 { get; set; }
            public string CtrlCLA1 { get; set; }
            public string CtrlCLA2 { get; set; }
            public string CtrlCLB0 { get; set; }
            public string CtrlCLB1 { get; set; }
            public string CtrlCLB2 { get; set; }
            /// <summary>
            /// The ACL coefficient set comes in addition to the VL and CL sets that FSBB also has;
            /// FSBB has no equivalent set.
            /// </summary>
            public string CtrlACLA1 { get; set; }
            public string CtrlACLA2 { get; set; }
            public string CtrlACLB0 { get; set; }
            public string CtrlACLB1 { get; set; }
            public string CtrlACLB2 { get; set; }
            public string SRCEn { get; set; }
            public string SRCDis { get; set; }
            public string SRCDel { get; set; }
            public string CtrlF { get; set; }
            public string BurstF { get; set; }
            public string BurstErr { get; set; }
            public string CCCtrlRatio { get; set; }
            public string VoutOVP { get; set; }
            public string VoutOVPRec { get; set; }
            public string VoutUVP { get; set; }
            public string VinOVP { get; set; }
            public string VinUVP { get; set; }
            public string VinOVPRec { get; set; }
            public string VinUVPRec { get; set; }
            public string IoutOCP { get; set; }
            public string IoutOCPRec { get; set; }
            /// <summary>
            /// Two temperature protections, one per phase, each with a recovery level and matching
            /// Time fields further down.
            /// </summary>
            public string Temp1OTP { get; set; }
            public string Temp1OTPRec { get; set; }
            public string Temp2OTP { get; set; }
            public string Temp2OTPRec { get; set; }
            public string VoutOVPTime { get; set; }
            public string VoutOVPRecTime { get; set; }
            public string VoutUVPTime { get; set; }
            public string VinOVPTime { get; set; }
            public string VinUVPTime { get; set; }
            public string VinOVPRecTime { get; set; }
            public string VinUVPRecTime { get; set; }
            public string IoutOCPTime { get; set; }
            public string IoutOCPRecTime { get; set; }
            public string Temp1OTPTime { get; set; }
            public string Temp1OTPRecTime { get; set; }
            public string Temp2OTPTime { get; set; }
            public string Temp2OTPRecTime { get; set; }
            public string DebugType { get; set; }
            public string IntSrc { get; set; }
        }

        /// <summary>
        /// Converts a container height into the space left after subtracting a fixed margin; Offset
        /// can be changed after construction and takes effect on the next conversion.
        /// </summary>
        public class ModuleConfigHeightConverter : System.Windows.Data.IValueConverter
        {
            private int offset;
            /// <summary>
            /// Without an argument the converter subtracts 20.
            /// </summary>
            public ModuleConfigHeightConverter() { Offset = 20; }
            public ModuleConfigHeightConverter(int offset) { this.Offset = offset; }
            public int Offset
            {
                get { return offset; }
                set { offset = value; }
            }
            /// <summary>
            /// Returns the bound height minus Offset, clamped at zero, so a child area never gets a
            /// negative size; with the default Offset of 20, 150 gives 130 and 15 gives 0.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Any value that Convert.ToInt32 rejects, such as null-free but non-numeric input
                // or a double outside int range, falls into the catch and yields 0 rather than
                // throwing during layout.
                try
                {
                    int h = System.Convert.ToInt32(value);
                    return (double)(h - Offset > 0 ? h - Offset : 0);
                }
                catch
                {
                    return 0;
                }
            }
            /// <summary>
            /// Adds Offset back onto the edited value, so 130 becomes 150 with the default Offset;
            /// this is not an exact inverse for inputs that Convert clamped to 0.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // ToUInt32 throws on a negative or non-numeric value and nothing here catches it,
                // unlike in Convert.
                UInt32 h = System.Convert.ToUInt32(value);
                return h + Offset;
            }
        }  //ModuleConfigHeightConverter FUNC end

        public class ListViewGroupConverter : System.Windows.Data.IValueConverter
        {
            /// <summary>
            /// Groups items by the text before the first dash: "ADC1-IN3" gives "ADC1", and text
            /// with no dash is returned whole.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // ToString is called on the value before any check, so a null value raises an
                // exception here.
                if (value.ToString().Contains("-"))
                    return value.ToString().Substring(0, value.ToString().IndexOf("-"));
                else
                    return value.ToString();
            }
            /// <summary>
            /// Grouping is one-way; any edit pushed back through this converter yields null.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { return null; }
        }  //ListViewGroupConverter FUNC end

        /// <summary>
        /// Negative members are processor exceptions and zero upward are device vectors; adding a
        /// member means checking its value against every other member, since duplicates compile
        /// without any warning.
        /// </summary>
        private enum F334INTCIRQn
        {
            /* Processor exceptions */
            NMI_IRQn = -14,               /*!< 2 Non Maskable Interrupt                          */
            /// <summary>
            /// The exception numbers skip -9 to -6 and -3; only the values listed here are valid
            /// members below zero.
            /// </summary>
            HardFault_IRQn = -13,         /*!< 3 HardFault Interrupt                             */
            MemManageFault_IRQn = -12,    /*!< 4 Memory Management Interrupt                     */
            BusFault_IRQn = -11,          /*!< 5 Bus Fault Interrupt                             */
            UsageFault_IRQn = -10,        /*!< 6 Usage Fault Interrupt                           */
            SVC_IRQn = -5,                /*!< 11 SV Call Interrupt                              */
            DebugMonitor_IRQn = -4,       /*!< 12 Debug Monitor Interrupt                        */
            PendSV_IRQn = -2,             /*!< 14 Pend SV Interrupt                              */
            SysTick_IRQn = -1,            /*!< 15 System Tick Interrupt                          */
            /******  F334 Specific Interrupt Numbers *******************************************************/
            /* Interrupt Number */
            INT000_IRQn = 0,            /*!< External Interrupt INT000 Interrupt                 */
            INT001_IRQn = 1,            /*!< External Interrupt INT001 Interrupt                 */
            INT002_IRQn = 2,            /*!< External Interrupt INT002 Interrupt                 */
            INT003_IRQn = 3,            /*!< External Interrupt INT003 Interrupt                 */
            INT004_IRQn = 4,            /*!< External Interrupt INT004 Interrupt                 */
            INT005_IRQn = 5,            /*!< External Interrupt INT005 Interrupt                 */
            INT006_IRQn = 6,            /*!< External Interrupt INT006 Interrupt                 */
            INT007_IRQn = 7,            /*!< External Interrupt INT007 Interrupt                 */
            INT008_IRQn = 8,            /*!< External Interrupt INT008 Interrupt                 */
            INT009_IRQn = 9,            /*!< External Interrupt INT009 Interrupt                 */
            INT010_IRQn = 10,           /*!< External Interrupt INT010 Interrupt                 */
            INT011_IRQn = 11,           /*!< External Interrupt INT011 Interrupt                 */
            INT012_IRQn = 12,           /*!< External Interrupt INT012 Interrupt                 */
            INT013_IRQn = 13,           /*!< External Interrupt INT013 Interrupt                 */
            INT014_IRQn = 14,           /*!< External Interrupt INT014 Interrupt                 */
            INT015_IRQn = 15,           /*!< External Interrupt INT015 Interrupt                 */
            /// <summary>
            /// EIRQ0..EIRQ15 continue at 16..31 right after INT000..INT015; together they fill the
            /// same 0..31 range that the SWINT members alias below.
            /// </summary>
            EXTINT_PORT_EIRQ0_IRQn = 16,         /*!< EIRQ0 Interrupt                                     */
            EXTINT_PORT_EIRQ1_IRQn = 17,         /*!< EIRQ1 Interrupt                                     */
            EXTINT_PORT_EIRQ2_IRQn = 18,         /*!< EIRQ2 Interrupt                                     */
            EXTINT_PORT_EIRQ3_IRQn = 19,         /*!< EIRQ3 Interrupt                                     */
            EXTINT_PORT_EIRQ4_IRQn = 20,         /*!< EIRQ4 Interrupt                                     */
            EXTINT_PORT_EIRQ5_IRQn = 21,         /*!< EIRQ5 Interrupt                                     */
            EXTINT_PORT_EIRQ6_IRQn = 22,         /*!< EIRQ6 Interrupt                                     */
            EXTINT_PORT_EIRQ7_IRQn = 23,         /*!< EIRQ7 Interrupt                                     */
            EXTINT_PORT_EIRQ8_IRQn = 24,         /*!< EIRQ8 Interrupt                                     */
            EXTINT_PORT_EIRQ9_IRQn = 25,         /*!< EIRQ9 Interrupt                                     */
            EXTINT_PORT_EIRQ10_IRQn = 26,        /*!< EIRQ10 Interrupt                                    */
            EXTINT_PORT_EIRQ11_IRQn = 27,        /*!< EIRQ11 Interrupt                                    */
            EXTINT_PORT_EIRQ12_IRQn = 28,        /*!< EIRQ12 Interrupt                                    */
            EXTINT_PORT_EIRQ13_IRQn = 29,        /*!< EIRQ13 Interrupt                                    */
            EXTINT_PORT_EIRQ14_IRQn = 30,        /*!< EIRQ14 Interrupt                                    */
            EXTINT_PORT_EIRQ15_IRQn = 31,        /*!< EIRQ15 Interrupt                                    */
            /// <summary>
            /// SWINT0..SWINT31 reuse the values 0..31 already held by INT000..INT015 and
            /// EIRQ0..EIRQ15, so casting one of these numbers back to this enum names only one of
            /// the aliased members, and Enum.GetName or ToString cannot be used to tell software
            /// interrupts apart from the external ones.
            /// </summary>
            SWINT0_IRQn = 0,            /*!< SYS_CFG.SWINT0[8:0] Interrupt                       */
            SWINT1_IRQn = 1,            /*!< SYS_CFG.SWINT1[8:0] Interrupt                       */
            SWINT2_IRQn = 2,            /*!< SYS_CFG.SWINT2[8:0] Interrupt                       */
            SWINT3_IRQn = 3,            /*!< SYS_CFG.SWINT3[8:0] Interrupt                       */
            SWINT4_IRQn = 4,            /*!< SYS_CFG.SWINT4[8:0] Interrupt                       */
            SWINT5_IRQn = 5,            /*!< SYS_CFG.SWINT5[8:0] Interrupt                       */
            SWINT6_IRQn = 6,            /*!< SYS_CFG.SWINT6[8:0] Interrupt                       */
            SWINT7_IRQn = 7,            /*!< SYS_CFG.SWINT7[8:0] Interrupt                       */
            SWINT8_IRQn = 8,            /*!< SYS_CFG.SWINT8[8:0] Interrupt                       */
            SWINT9_IRQn = 9,            /*!< SYS_CFG.SWINT9[8:0] Interrupt                       */
            SWINT10_IRQn = 10,           /*!< SYS_CFG.SWINT10[8:0] Interrupt                      */
            SWINT11_IRQn = 11,           /*!< SYS_CFG.SWINT11[8:0] Interrupt                      */
            SWINT12_IRQn = 12,           /*!< SYS_CFG.SWINT12[8:0] Interrupt                      */
            SWINT13_IRQn = 13,           /*!< SYS_CFG.SWINT13[8:0] Interrupt                      */
            SWINT14_IRQn = 14,           /*!< SYS_CFG.SWINT14[8:0] Interrupt                      */
            SWINT15_IRQn = 15,           /*!< SYS_CFG.SWINT15[8:0] Interrupt                      */
            SWINT16_IRQn = 16,           /*!< SYS_CFG.SWINT16[8:0] Interrupt                      */
            SWINT17_IRQn = 17,           /*!< SYS_CFG.SWINT17[8:0] Interrupt                      */
            SWINT18_IRQn = 18,           /*!< SYS_CFG.SWINT18[8:0] Interrupt                      */
            SWINT19_IRQn = 19,           /*!< SYS_CFG.SWINT19[8:0] Interrupt                      */
            SWINT20_IRQn = 20,           /*!< SYS_CFG.SWINT20[8:0] Interrupt                      */
            SWINT21_IRQn = 21,           /*!< SYS_CFG.SWINT21[8:0] Interrupt                      */
            SWINT22_IRQn = 22,           /*!< SYS_CFG.SWINT22[8:0] Interrupt                      */
            SWINT23_IRQn = 23,           /*!< SYS_CFG.SWINT23[8:0] Interrupt                      */
            SWINT24_IRQn = 24,           /*!< SYS_CFG.SWINT24[8:0] Interrupt                      */
            SWINT25_IRQn = 25,           /*!< SYS_CFG.SWINT25[8:0] Interrupt                      */
            SWINT26_IRQn = 26,           /*!< SYS_CFG.SWINT26[8:0] Interrupt                      */
            SWINT27_IRQn = 27,           /*!< SYS_CFG.SWINT27[8:0] Interrupt                      */
            SWINT28_IRQn = 28,           /*!< SYS_CFG.SWINT28[8:0] Interrupt                      */
            SWINT29_IRQn = 29,           /*!< SYS_CFG.SWINT29[8:0] Interrupt                      */
            SWINT30_IRQn = 30,           /*!< SYS_CFG.SWINT30[8:0] Interrupt                      */
            SWINT31_IRQn = 31,           /*!< SYS_CFG.SWINT31[8:0] Interrupt                      */
            /// <summary>
            /// From 32 upward each value is unique, so lookups by number in this range resolve to
            /// exactly one member.
            /// </summary>
            DMA_ERR_IRQn = 32,                     /*!< DMA error interrupt                                 */
            DMA_TC0_BTC0_IRQn = 33,                /*!< DMA0 transfer complete/block transfer complete interrupt */
            DMA_TC1_BTC1_IRQn = 34,                /*!< DMA1 transfer complete/block transfer complete interrupt */
            DMA_TC2_BTC2_IRQn = 35,                /*!< DMA2 transfer complete/block transfer complete interrupt */
            DMA_TC3_BTC3_IRQn = 36,                /*!< DMA3 transfer complete/block transfer complete interrupt */
            DMA_TC4_BTC4_IRQn = 37,                /*!< DMA4 transfer complete/block transfer complete interrupt */
            DMA_TC5_BTC5_IRQn = 38,                /*!< DMA5 transfer complete/block transfer complete interrupt */
            DMA_TC6_BTC6_IRQn = 39,                /*!< DMA6 transfer complete/block transfer complete interrupt */
            DMA_TC7_BTC7_IRQn = 40,                /*!< DMA7 transfer complete/block transfer complete interrupt */
            EFM_PEERR_RDCOL_IRQn = 41,             /*!< EFM error interrupt                                 */
            EFM_OPTEND_IRQn = 42,                  /*!< EFM operation end interrupt                         */
            FPU_ERR_IRQn = 43,                     /*!< FPU accrued exception interrupt                     */
            TMR0_1_IRQn = 44,                      /*!< TMR0_1 compare A, B interrupt                       */
            TMR0_2_IRQn = 45,                      /*!< TMR0_2 compare A, B interrupt                       */
            RTC_IRQn = 46,                         /*!< RTC period, alarm event interrupt                   */
            XTAL_IRQn = 47,                        /*!< XTAL stop interrupt                                 */
            WKTM_IRQn = 48,                        /*!< WKTM count event interrupt                          */
            SWDT_IRQn = 49,                        /*!< SWDT refresh end interrupt                          */
            TMR6_1_GCMP_IRQn = 50,                 /*!< TMR6_1 GCMP inetrrup                                */
            TMR6_1_OVF_UDF_IRQn = 51,              /*!< TMR6_1 overflow/underflow interrupt                 */
            TMR6_1_DTE_IRQn = 52,                  /*!< TMR6_1 valley compare/dead timer error interrupt    */
            TMR6_1_SCMP_IRQn = 53,                 /*!< TMR6_1 interrupt SCMP inetrrup                      */
            TMRA_1_OVF_UDF_IRQn = 54,              /*!< TMRA_1 overflow/underflow interrupt                 */
            TMRA_1_CMP_IRQn = 55,                  /*!< TMRA_1 compare match interrupt                      */
            TMR6_2_GCMP_IRQn = 56,                 /*!< TMR6_2 GCMP inetrrup                                */
            TMR6_2_OVF_UDF_IRQn = 57,              /*!< TMR6_2 overflow/underflow interrupt                 */
            TMR6_2_DTE_IRQn = 58,                  /*!< TMR6_2 valley compare/dead timer error interrupt    */
            TMR6_2_SCMP_IRQn = 59,                 /*!< TMR6_2 interrupt SCMP inetrrup                      */
            TMRA_2_OVF_UDF_IRQn = 60,              /*!< TMRA_2 overflow/underflow interrupt                 */
            TMRA_2_CMP_IRQn = 61,                  /*!< TMRA_2 compare match interrupt                      */
            TMR6_3_GCMP_IRQn = 62,                 /*!< TMR6_3 GCMP inetrrup                                */
            TMR6_3_OVF_UDF_IRQn = 63,              /*!< TMR6_3 overflow/underflow interrupt                 */
            TMR6_3_DTE_IRQn = 64,                  /*!< TMR6_3 valley compare/dead timer error interrupt    */
            TMR6_3_SCMP_IRQn = 65,                 /*!< TMR6_3 interrupt SCMP inetrrup                      */
            TMRA_3_OVF_UDF_IRQn = 66,              /*!< TMRA_3 overflow/underflow interrupt                 */
            TMRA_3_CMP_IRQn = 67,                  /*!< TMRA_3 compare match interrupt                      */
            TMR6_4_GCMP_IRQn = 68,                 /*!< TMR6_4 GCMP inetrrup                                */
            TMR6_4_OVF_UDF_IRQn = 69,              /*!< TMR6_4 overflow/underflow interrupt                 */
            TMR6_4_DTE_IRQn = 70,                  /*!< TMR6_4 valley compare/dead timer error interrupt    */
            TMR6_4_SCMP_IRQn = 71,                 /*!< TMR6_4 interrupt SCMP inetrrup                      */
            TMRA_4_OVF_UDF_IRQn = 72,              /*!< TMRA_4 overflow/underflow interrupt                 */
            TMRA_4_CMP_IRQn = 73,                  /*!< TMRA_4 compare match interrupt                      */
            HRPWM_1_GCMP_IRQn = 74,                /*!< HRPWM_1 peak interrupt                              */
            HRPWM_1_OVF_UDF_IRQn = 75,             /*!< HRPWM_1 overflow/underflow interrupt               */
            HRPWM_1_SCMP_IRQn = 76,                /*!< HRPWM_1 valley interrupt                            */
            HRPWM_1_GCAP_IRQn = 77,                /*!< HRPWM_1 capture complate interrupt                  */
            HRPWM_2_GCMP_IRQn = 78,                /*!< HRPWM_2 peak interrupt                              */
            HRPWM_2_OVF_UDF_IRQn = 79,             /*!< HRPWM_2 overflow/underflow interrupt               */
            HRPWM_2_SCMP_IRQn = 80,                /*!< HRPWM_2 valley interrupt                            */
            HRPWM_2_GCAP_IRQn = 81,                /*!< HRPWM_2 capture complate interrupt                  */
            HRPWM_IRQn = 82,                       /*!< HRPWM HICP0-3 interrupt                             */
            EMB_GR0_IRQn = 83,                     /*!< EMB group0 interrupt                                */
            EMB_GR1_IRQn = 84,                     /*!< EMB group1 interrupt                                */
            EMB_GR2_IRQn = 85,                     /*!< EMB group2 interrupt                                */
            EMB_GR3_IRQn = 86,                     /*!< EMB group3 interrupt                                */
            HRPWM_3_GCMP_IRQn = 87,                /*!< HRPWM_3 peak interrupt                              */
            HRPWM_3_OVF_UDF_IRQn = 88,             /*!< HRPWM_3 overflow/underflow interrupt               */
            HRPWM_3_SCMP_IRQn = 89,                /*!< HRPWM_3 valley interrupt                            */
            HRPWM_3_GCAP_IRQn = 90,                /*!< HRPWM_3 capture complate interrupt                  */
            HRPWM_4_GCMP_IRQn = 91,                /*!< HRPWM_4 peak interrupt                              */
            HRPWM_4_OVF_UDF_IRQn = 92,             /*!< HRPWM_4 overflow/underflow interrupt               */
            HRPWM_4_SCMP_IRQn = 93,                /*!< HRPWM_4 valley interrupt                            */
            HRPWM_4_GCAP_IRQn = 94,                /*!< HRPWM_4 capture complate interrupt                  */
            EMB_GR4_IRQn = 95,                     /*!< EMB group4 interrupt                                */
            EMB_GR5_IRQn = 96,                     /*!< EMB group5 interrupt                                */
            EMB_GR6_IRQn = 97,                     /*!< EMB group6 interrupt                                */
            EMB_GR7_IRQn = 98,                     /*!< EMB group7 interrupt                                */
            EMB_GR8_IRQn = 99,                     /*!< EMB group8 interrupt                                */
            HRPWM_5_GCMP_IRQn = 100,               /*!< HRPWM_5 peak interrupt                              */
            HRPWM_5_OVF_UDF_IRQn = 101,            /*!< HRPWM_5 overflow/underflow interrupt               */
            HRPWM_5_SCMP_IRQn = 102,               /*!< HRPWM_5 valley interrupt                            */
            HRPWM_5_GCAP_IRQn = 103,               /*!< HRPWM_5 capture complate interrupt                  */
            HRPWM_6_GCMP_IRQn = 104,               /*!< HRPWM_6 peak interrupt                              */
            HRPWM_6_OVF_UDF_IRQn = 105,            /*!< HRPWM_6 overflow/underflow interrupt               */
            HRPWM_6_SCMP_IRQn = 106,               /*!< HRPWM_6 valley interrupt                            */
            HRPWM_6_GCAP_IRQn = 107,               /*!< HRPWM_6 capture complate interrupt                  */
            MCANRAM_ECCER_IRQn = 108,              /*!< MCANRAM ECC error interrupt                        */
            MCAN1_INT0_IRQn = 109,                 /*!< MCAN1 INT0 interrupt                                */
            MCAN1_INT1_IRQn = 110,                 /*!< MCAN1 INT1 interrupt                                */
            MCAN2_INT0_IRQn = 111,                 /*!< MCAN2 INT0 interrupt                                */
            MCAN2_INT1_IRQn = 112,                 /*!< MCAN2 INT1 interrupt                                */
            TMR4_GCMP_IRQn = 113,                  /*!< TMR4 GCMP interrupt                                 */
            TMR4_OVF_UDF_IRQn = 114,               /*!< TMR4 CNT count complete interrupt                   */
            TMR4_RELOAD_IRQn = 115,                /*!< TMR4 RELOAD interrupt                               */
            TMR4_SCMP_IRQn = 116,                  /*!< TMR4 SCMP interrupt                                 */
            CMP1_IRQn = 117,                       /*!< CMP1 interrupt                                      */
            CMP2_IRQn = 118,                       /*!< CMP2 interrupt                                      */
            CMP3_IRQn = 119,                       /*!< CMP3 interrupt                                      */
            I2C_IRQn = 120,                        /*!< I2C interrupt                                       */
            USART1_IRQn = 121,                     /*!< USART1 SPI receive end Interrupt                    */
            USART1_TCI_IRQn = 122,                 /*!< USART1 SPI send end Interrupt                       */
            SPI_IRQn = 123,                        /*!< SPI interrupt                                       */
            TMRA_5_OVF_UDF_IRQn = 124,             /*!< TMRA_5 overflow/underflow interrupt                 */
            TMRA_5_CMP_IRQn = 125,                 /*!< TMRA_5 compare match interrupt                      */
            EVENT_PORT1_IRQn = 126,                /*!< Event port1 interrupt                               */
            EVENT_PORT2_IRQn = 127,                /*!< Event port2 interrupt                               */
            EVENT_PORT3_IRQn = 128,                /*!< Event port3 interrupt                               */
            EVENT_PORT4_IRQn = 129,                /*!< Event port4 interrupt                               */
            USART2_IRQn = 130,                     /*!< USART2 SPI receive end Interrupt                    */
            USART2_TCI_IRQn = 131,                 /*!< USART2 SPI send end Interrupt                       */
            USART3_IRQn = 132,                     /*!< USART3 SPI receive end Interrupt                    */
            USART3_TCI_IRQn = 133,                 /*!< USART3 SPI send end Interrupt                       */
            USART4_IRQn = 134,                     /*!< USART4 SPI receive end Interrupt                    */
            USART4_TCI_IRQn = 135,                 /*!< USART4 SPI send end Interrupt                       */
            /// <summary>
            /// The values jump from 135 to 137 here, so code that walks the vector numbers by
            /// counting must not assume every integer in range has a member.
            /// </summary>
            USART1_WUPI_IRQn = 137,                /*!< USART1 wake-up interrupt                            */
            LVD1_IRQn = 138,                       /*!< LVD LVD1 interrupt                                  */
            LVD2_IRQn = 139,                       /*!< LVD LVD2 interrupt                                  */
            FCM_IRQn = 140,                        /*!< FCM interrupt                                       */
            WDT_IRQn = 141,                        /*!< WDT refresh end interrupt                           */
            CTC_IRQn = 142,                        /*!< CTC interrupt                                       */
            ADC1_IRQn = 143,                       /*!< ADC1 convert end or compare interrupt               */
            ADC2_IRQn = 144,                       /*!< ADC2 convert end or compare interrupt               */
            ADC3_IRQn = 145,                       /*!< ADC3 convert end or compare interrupt               */
        }  //enum F334INTCIRQn end
    }  //partial class MainWindow : Window evnd
}
