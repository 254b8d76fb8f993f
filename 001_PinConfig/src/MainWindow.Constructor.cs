/*
 * Holds the state of the main WPF window and runs its constructor. Most fields are parameter
 * collections for each peripheral, observable row collections for bound views, and string arrays
 * of option names that are either written out here or only sized. Instance field initializers run
 * before the constructor body, so every collection and array below already exists when
 * InitializeComponent runs. The constructor then builds the XAML tree and calls
 * GetModuleListFromIPXml and GetFootPrintFromFPXml. After that it hooks a window-level mouse-up
 * handler, calls MoveCanvasContent, binds the IDE combo box to ideOB, shows the window and finally
 * stores this instance in mainWindow.
 */
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Win32;
using MessageBox = System.Windows.MessageBox;
using Application = System.Windows.Application;
using Path = System.Windows.Shapes.Path;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;
using UserControl = System.Windows.Controls.UserControl;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Label = System.Windows.Controls.Label;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        #region 时钟关系图

        /// <summary>
        /// The clock-diagram frame is created once with WPF defaults, with no fill and no explicit
        /// size, so it is never null but has no visible extent until something sets its size.
        /// </summary>
        Rectangle clkFrameRec = new Rectangle();
        /// <summary>
        /// Mux, input, output and divider blocks of the clock diagram each have their own list; all
        /// start empty and are independent, so their counts need not match.
        /// </summary>
        List<GARLATIXMuxN> MuxList = new List<GARLATIXMuxN>();
        List<HDSCCLKInput> CLKInputList = new List<HDSCCLKInput>();
        List<HDSCCLKOutput> CLKOutputList = new List<HDSCCLKOutput>();
        List<HDSCCLKDiv> CLKDivList = new List<HDSCCLKDiv>();
        /// <summary>
        /// Arrow heads, connecting paths and ellipse points are kept apart from the block lists
        /// above; removing a block from its list does not remove these shapes.
        /// </summary>
        List<Polygon> ArrowLineList = new List<Polygon>();
        /// <summary>
        /// Path resolves to System.Windows.Shapes.Path through the alias at the top of the file,
        /// not System.IO.Path, which the System.IO import would otherwise make ambiguous.
        /// </summary>
        List<Path> PathList = new List<Path>();
        List<Ellipse> PointList = new List<Ellipse>();

        /// <summary>
        /// Created in code, so this ListView has no parent and is not displayed until it is added
        /// to a panel; a WPF element can have only one parent at a time.
        /// </summary>
        ListView gpioConfigListView = new ListView();
        #endregion

        #region 初始化  

        /// <summary>
        /// A new window starts with isScheme false and an empty selectedScheme string rather than
        /// null, so comparisons against it never throw.
        /// </summary>
        bool isScheme = false;
        string selectedScheme = string.Empty;
        /// <summary>
        /// The module, footprint and part-number lists start empty; because field initializers run
        /// first, GetModuleListFromIPXml and GetFootPrintFromFPXml in the constructor work on lists
        /// that already exist.
        /// </summary>
        List<ModuleList> MCUModuleList = new List<ModuleList>();
        List<FootPrint> MCUFootPrintList = new List<FootPrint>();
        List<string> MCUPartNoList = new List<string>();
        /// <summary>
        /// selectedFootPrint starts as a new FootPrint rather than null, so reads before any
        /// selection see that object's default member values instead of throwing.
        /// </summary>
        FootPrint selectedFootPrint = new FootPrint();
        #endregion

        /// <summary>
        /// Dragging starts false, and DragStart is a System.Windows.Point struct whose default is
        /// (0,0), so it always has a value even before any drag.
        /// </summary>
        bool Dragging = false;
        Point DragStart;
        /// <summary>
        /// Starting as "" instead of null keeps Equals, Contains and similar calls on this string
        /// from throwing.
        /// </summary>
        string ConfiguredMenuItem = "";

        /// <summary>
        /// totalScale is an int starting at 0, so it can only record whole steps, never fractional
        /// scale.
        /// </summary>
        int totalScale = 0;
        /// <summary>
        /// This rectangle is a separate instance from clkFrameRec; changing one leaves the other
        /// untouched.
        /// </summary>
        Rectangle rectangle = new Rectangle();

        /// <summary>
        /// WPF gives an element at most one visual parent, so each of these two Image objects can
        /// appear in only one place in the tree at a time.
        /// </summary>
        private System.Windows.Controls.Image logo = new System.Windows.Controls.Image();

        private System.Windows.Controls.Image logoVertical = new System.Windows.Controls.Image();

        /// <summary>
        /// partNo starts as an empty TextBlock, showing nothing until its Text is set.
        /// </summary>
        private System.Windows.Controls.TextBlock partNo = new TextBlock();

        /// <summary>
        /// pinList, labelList, pinIndexList and contextMenuList are separate lists whose lengths
        /// and order are not linked here; code that indexes them together must keep them aligned
        /// itself.
        /// </summary>
        List<Button> pinList = new List<Button>();

        List<System.Windows.Controls.TextBox> labelList = new List<System.Windows.Controls.TextBox>();

        List<TextBlock> pinIndexList = new List<TextBlock>();

        List<ContextMenu> contextMenuList = new List<ContextMenu>();

        /// <summary>
        /// ideOB is an ObservableCollection because the constructor sets it as
        /// CBox_ProjectIDE.ItemsSource; adding or removing strings raises CollectionChanged and the
        /// combo box updates, but assigning a new collection to this field would leave the combo
        /// box bound to the old one.
        /// </summary>
        ObservableCollection<string> ideOB = new ObservableCollection<string>();
        /// <summary>
        /// driverCList is a plain List, so changes to it raise no notifications and bound views
        /// will not refresh on their own.
        /// </summary>
        List<string> driverCList = new List<string>();

        /// <summary>
        /// selectedIPConfigOb starts as its own new empty collection, not as an element of
        /// ipConfigObList, so it refers to no list entry until reassigned.
        /// </summary>
        List<GARLATIXOb<IPParameter>> ipConfigObList = new List<GARLATIXOb<IPParameter>>();
        GARLATIXOb<IPParameter> selectedIPConfigOb = new GARLATIXOb<IPParameter>();


        /// <summary>
        /// GPIO, EIRQ and TCLK rows sit in ObservableCollections so bound lists refresh when rows
        /// are added or removed; edits inside an existing row notify only if that row type raises
        /// its own change events.
        /// </summary>
        ObservableCollection<GPIOConfig> gpioCongfigOb = new ObservableCollection<GPIOConfig>();
        ObservableCollection<EIRQConfig> eirqCongfigOb = new ObservableCollection<EIRQConfig>();
        ObservableCollection<TCLK> tclkConfigOb = new ObservableCollection<TCLK>();
        /// <summary>
        /// m4PC1415Selected starts false.
        /// </summary>
        bool m4PC1415Selected = false;
        #region CLOCK

        /// <summary>
        /// The clock parameters live in one collection of IPParameter items, created empty with the
        /// window.
        /// </summary>
        GARLATIXOb<IPParameter> clockConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region INTC

        /// <summary>
        /// INTC rows are observable so a bound list updates when rows are added or removed.
        /// </summary>
        ObservableCollection<INTCConfig> intcCongfigOb = new ObservableCollection<INTCConfig>();

        #endregion

        #region DMA

        /// <summary>
        /// DMA rows follow the same observable pattern as the INTC rows.
        /// </summary>
        ObservableCollection<DMAConfig> dmaCongfigOb = new ObservableCollection<DMAConfig>();

        #endregion

        #region ATIM3

        /// <summary>
        /// The six options read, in order: basic timer, PWC, sawtooth capture input, sawtooth
        /// compare output, triangle capture input and triangle compare output. The second argument
        /// repeats the first option, and the six collections below follow the same order, one per
        /// mode.
        /// </summary>
        IPParameter atim3WorkModeParameter = new IPParameter("ATIM3WorkMode", "基本定时器", new ObservableCollection<string>() { "基本定时器", "PWC", "锯齿波捕获输入", "锯齿波比较输出", "三角波捕获输入", "三角波比较输出" });
        GARLATIXOb<IPParameter> atim3TimerConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> atim3PwcConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> atim3SawCapConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> atim3SawCmpConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> atim3TriCapConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> atim3TriCmpConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region GTIM

        /// <summary>
        /// GTIM has a single parameter collection.
        /// </summary>
        GARLATIXOb<IPParameter> gtimConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region BTIM

        /// <summary>
        /// BTIM3, BTIM4 and BTIM5 each get their own collection, so settings for one unit never
        /// alter another.
        /// </summary>
        GARLATIXOb<IPParameter> btim3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> btim4ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> btim5ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region CTRIM

        /// <summary>
        /// CTRIM has a single parameter collection.
        /// </summary>
        GARLATIXOb<IPParameter> ctrimConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region ADC

        /// <summary>
        /// ADCSync and the twelve per-unit flags all start false. ADC1, ADC2 and ADC3 each have the
        /// same four flags, SeqB, Avg, Awd and Awd1, held as separate fields rather than an array.
        /// </summary>
        bool ADCSync = false;
        bool Adc1SeqBEn = false;
        bool Adc1AvgEn = false;
        bool Adc1AwdEn = false;
        bool Adc1Awd1En = false;
        bool Adc2SeqBEn = false;
        bool Adc2AvgEn = false;
        bool Adc2AwdEn = false;
        bool Adc2Awd1En = false;
        bool Adc3SeqBEn = false;
        bool Adc3AvgEn = false;
        bool Adc3AwdEn = false;
        bool Adc3Awd1En = false;
        #region ADC0

        /// <summary>
        /// ADC0 has only a general collection, with no sync collection or channel list, unlike ADC1
        /// to ADC3 below.
        /// </summary>
        GARLATIXOb<IPParameter> adcConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region ADC1

        /// <summary>
        /// Each of ADC1 to ADC3 has a general collection, a sync collection and an observable list
        /// of ADCCH channel rows.
        /// </summary>
        GARLATIXOb<IPParameter> adc1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> adc1SyncConfigOb = new GARLATIXOb<IPParameter>();
        ObservableCollection<ADCCH> adc1ChCongfigOb = new ObservableCollection<ADCCH>();
        #endregion
        #region ADC2

        GARLATIXOb<IPParameter> adc2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> adc2SyncConfigOb = new GARLATIXOb<IPParameter>();
        ObservableCollection<ADCCH> adc2ChCongfigOb = new ObservableCollection<ADCCH>();
        #endregion
        #region ADC3

        GARLATIXOb<IPParameter> adc3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> adc3SyncConfigOb = new GARLATIXOb<IPParameter>();
        ObservableCollection<ADCCH> adc3ChCongfigOb = new ObservableCollection<ADCCH>();
        #endregion
        /// <summary>
        /// One pin-name list per ADC unit, observable so a bound selector refreshes when names are
        /// added or removed.
        /// </summary>
        ObservableCollection<string> adc1PinNameItems = new ObservableCollection<string>();
        ObservableCollection<string> adc2PinNameItems = new ObservableCollection<string>();
        ObservableCollection<string> adc3PinNameItems = new ObservableCollection<string>();


        #endregion
        #region TIMER4

        /// <summary>
        /// TIMER4 pairs a list of M010TIMER4ConfigParameter objects with one IPParameter
        /// collection; the same list-plus-collection pattern repeats for most peripherals below.
        /// </summary>
        List<M010TIMER4ConfigParameter> m010TIMER4ConfigParametersList = new List<M010TIMER4ConfigParameter>();
        GARLATIXOb<IPParameter> timer4ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region TIMER6

        List<M010TIMER6ConfigParameter> m010TIMER6ConfigParametersList = new List<M010TIMER6ConfigParameter>();
        /// <summary>
        /// TIMER6 adds separate collections for the Cnt1 and CmpA1 settings alongside the general
        /// one.
        /// </summary>
        GARLATIXOb<IPParameter> timer6ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer6Cnt1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer6CmpA1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region TIMERA

        List<M010TIMERAConfigParameter> m010TIMERAConfigParametersList = new List<M010TIMERAConfigParameter>();
        GARLATIXOb<IPParameter> timerAConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timerACnt1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timerACmp11ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region TIMER2

        /// <summary>
        /// TIMER2 has eight compare collections: A and B for each of channels 1 to 4, each
        /// independent of the others.
        /// </summary>
        List<M020TIMER2ConfigParameter> m020TIMER2ConfigParametersList = new List<M020TIMER2ConfigParameter>();
        GARLATIXOb<IPParameter> timer2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpA1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpB1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpA2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpB2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpA3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpB3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpA4ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer2CmpB4ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region TIMER0

        /// <summary>
        /// TIMER0 pairs its parameter list with a general collection and a CmpA1 collection.
        /// </summary>
        List<M010TIMER0ConfigParameter> m010TIMER0ConfigParametersList = new List<M010TIMER0ConfigParameter>();
        GARLATIXOb<IPParameter> timer0ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> timer0CmpA1ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region USART

        /// <summary>
        /// USART has one usartx collection plus ten numbered ones, usart1 to usart10, eleven in
        /// total, each created empty and independent.
        /// </summary>
        List<M010USARTConfigParameter> m010USARTConfigParametersList = new List<M010USARTConfigParameter>();
        GARLATIXOb<IPParameter> usartxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart4ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart5ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart6ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart7ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart8ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart9ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> usart10ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region I2C

        /// <summary>
        /// I2C has one i2cx collection plus a numbered i2c1 collection.
        /// </summary>
        List<M010I2CConfigParameter> m010I2CConfigParametersList = new List<M010I2CConfigParameter>();
        GARLATIXOb<IPParameter> i2cxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> i2c1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region I2S

        /// <summary>
        /// I2S follows the same x-plus-one shape as I2C.
        /// </summary>
        List<M010I2SConfigParameter> m010I2SConfigParametersList = new List<M010I2SConfigParameter>();
        GARLATIXOb<IPParameter> i2sxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> i2s1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region SPI

        List<M010SPIConfigParameter> m010SPIConfigParametersList = new List<M010SPIConfigParameter>();
        GARLATIXOb<IPParameter> spixConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> spi1ConfigOb = new GARLATIXOb<IPParameter>();
        /// <summary>
        /// qspiConfigOb sits in the SPI region but is a separate collection from spixConfigOb and
        /// spi1ConfigOb.
        /// </summary>
        GARLATIXOb<IPParameter> qspiConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region PVD

        /// <summary>
        /// PVD has one pvdx collection plus pvd1.
        /// </summary>
        List<M010PVDConfigParameter> m010PVDConfigParametersList = new List<M010PVDConfigParameter>();
        GARLATIXOb<IPParameter> pvdxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> pvd1ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region RTC

        #region M010

        /// <summary>
        /// RTC has a main collection and two separate Intru collections, numbered 0 and 1.
        /// </summary>
        GARLATIXOb<IPParameter> rtcConfigOb = new GARLATIXOb<IPParameter>();

        GARLATIXOb<IPParameter> rtcIntru0ConfigOb = new GARLATIXOb<IPParameter>();

        GARLATIXOb<IPParameter> rtcIntru1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #endregion
        #region EMB

        /// <summary>
        /// EMB has one embx collection plus emb0.
        /// </summary>
        List<M010EMBConfigParameter> m010EMBConfigParametersList = new List<M010EMBConfigParameter>();
        GARLATIXOb<IPParameter> embxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> emb0ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion

        #region CMP

        /// <summary>
        /// CMP has one cmpx collection plus four numbered ones, cmp1 to cmp4.
        /// </summary>
        List<M010CMPConfigParameter> m010CMPConfigParametersList = new List<M010CMPConfigParameter>();

        GARLATIXOb<IPParameter> cmpxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> cmp1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> cmp2ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> cmp3ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> cmp4ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion

        #region DAC

        /// <summary>
        /// DAC has dacx, dac1 and a channel collection, dacCh11.
        /// </summary>
        List<M020DACConfigParameter> m020DACConfigParametersList = new List<M020DACConfigParameter>();
        GARLATIXOb<IPParameter> dacxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> dac1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> dacCh11ConfigOb = new GARLATIXOb<IPParameter>();
        #endregion
        #region CAN

        /// <summary>
        /// CAN has one canx collection plus can1 and can2.
        /// </summary>
        List<M010CANConfigParameter> m010CANConfigParametersList = new List<M010CANConfigParameter>();
        GARLATIXOb<IPParameter> canxConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> can1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> can2ConfigOb = new GARLATIXOb<IPParameter>();


        /// <summary>
        /// Each CAN unit keeps its own observable list of CANACF rows.
        /// </summary>
        ObservableCollection<CANACF> can1ACFCongfigOb = new ObservableCollection<CANACF>();
        ObservableCollection<CANACF> can2ACFCongfigOb = new ObservableCollection<CANACF>();
        #endregion
        #region MCAN

        /// <summary>
        /// MCAN keeps standard and extended filter lists separately for each of its two units, four
        /// lists in total.
        /// </summary>
        List<M032MCANConfigParameter> m032MCANConfigParametersList = new List<M032MCANConfigParameter>();
        ObservableCollection<MCANFilter> mcan1StdFCongfigOb = new ObservableCollection<MCANFilter>();
        ObservableCollection<MCANFilter> mcan1ExtFCongfigOb = new ObservableCollection<MCANFilter>();
        ObservableCollection<MCANFilter> mcan2StdFCongfigOb = new ObservableCollection<MCANFilter>();
        ObservableCollection<MCANFilter> mcan2ExtFCongfigOb = new ObservableCollection<MCANFilter>();
        #endregion
        #region DVP

        /// <summary>
        /// DVP pairs a parameter collection with an observable list of DVPCrop rows.
        /// </summary>
        GARLATIXOb<IPParameter> dvpConfigOb = new GARLATIXOb<IPParameter>();
        ObservableCollection<DVPCrop> dvpCropCongfigOb = new ObservableCollection<DVPCrop>();
        #endregion

        #region WDT

        /// <summary>
        /// WDT and SWDT have separate collections.
        /// </summary>
        GARLATIXOb<IPParameter> wdtConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> swdtConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region HRPWM


        /// <summary>
        /// HRPWM holds its parameter list plus four collections: general, unit 1, channel 1A and
        /// EE1.
        /// </summary>
        List<M039HRPWMCMParameter> m039HRPWMConfigParameterList = new List<M039HRPWMCMParameter>();
        GARLATIXOb<IPParameter> hrpwmConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> hrpwm1ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> hrpwm1AConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> hrpwmEE1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region LVD

        /// <summary>
        /// LVD has a single parameter collection.
        /// </summary>
        GARLATIXOb<IPParameter> lvdConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region LPUART

        /// <summary>
        /// LPUART0 and LPUART1 have separate collections.
        /// </summary>
        GARLATIXOb<IPParameter> lpuart0ConfigOb = new GARLATIXOb<IPParameter>();
        GARLATIXOb<IPParameter> lpuart1ConfigOb = new GARLATIXOb<IPParameter>();

        #endregion
        #region SPI

        /// <summary>
        /// spiConfigOb is a different field from spixConfigOb and spi1ConfigOb, even though the
        /// region name is repeated; the regions do not merge anything.
        /// </summary>
        GARLATIXOb<IPParameter> spiConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region I2C

        /// <summary>
        /// i2cConfigOb is likewise distinct from i2cxConfigOb and i2c1ConfigOb above.
        /// </summary>
        GARLATIXOb<IPParameter> i2cConfigOb = new GARLATIXOb<IPParameter>();

        #endregion

        #region F448INTC

        /// <summary>
        /// Both lists use F448INTC as their element type, including the F334 list, and both start
        /// empty.
        /// </summary>
        List<F448INTC> F448INTCs = new List<F448INTC>();
        List<F448INTC> F334INTCs = new List<F448INTC>();

        #endregion

        #region FF0ENUM

        /// <summary>
        /// Holds fifteen row letters from A to R, skipping I, O and Q, so index i gives the letter
        /// for row i+1; for example, index 8 is "J", not "I".
        /// </summary>
        string[] F4A0_BGARowIndex = { "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M", "N", "P", "R" };

        /// <summary>
        /// The position in this array is the only key. EIRQ0 to EIRQ15 occupy indices 0 to 15 and
        /// DMA1_TC0 is at 16, so inserting or reordering entries shifts every later index. The
        /// trailing comma is legal in a C# array initializer.
        /// </summary>
        string[] F460EventSrc = { "EVT_SRC_PORT_EIRQ0", "EVT_SRC_PORT_EIRQ1", "EVT_SRC_PORT_EIRQ2", "EVT_SRC_PORT_EIRQ3", "EVT_SRC_PORT_EIRQ4", "EVT_SRC_PORT_EIRQ5", "EVT_SRC_PORT_EIRQ6", "EVT_SRC_PORT_EIRQ7", "EVT_SRC_PORT_EIRQ8", "EVT_SRC_PORT_EIRQ9", "EVT_SRC_PORT_EIRQ10", "EVT_SRC_PORT_EIRQ11", "EVT_SRC_PORT_EIRQ12", "EVT_SRC_PORT_EIRQ13", "EVT_SRC_PORT_EIRQ14", "EVT_SRC_PORT_EIRQ15", "EVT_SRC_DMA1_TC0", "EVT_SRC_DMA1_TC1", "EVT_SRC_DMA1_TC2", "EVT_SRC_DMA1_TC3", "EVT_SRC_DMA2_TC0", "EVT_SRC_DMA2_TC1", "EVT_SRC_DMA2_TC2", "EVT_SRC_DMA2_TC3", "EVT_SRC_DMA1_BTC0", "EVT_SRC_DMA1_BTC1", "EVT_SRC_DMA1_BTC2", "EVT_SRC_DMA1_BTC3", "EVT_SRC_DMA2_BTC0", "EVT_SRC_DMA2_BTC1", "EVT_SRC_DMA2_BTC2", "EVT_SRC_DMA2_BTC3", "EVT_SRC_EFM_OPTEND", "EVT_SRC_USBFS_SOF", "EVT_SRC_DCU1", "EVT_SRC_DCU2", "EVT_SRC_DCU3", "EVT_SRC_DCU4", "EVT_SRC_TMR0_1_CMP_A", "EVT_SRC_TMR0_1_CMP_B", "EVT_SRC_TMR0_2_CMP_A", "EVT_SRC_TMR0_2_CMP_B", "EVT_SRC_RTC_ALM", "EVT_SRC_RTC_PRD", "EVT_SRC_TMR6_1_GCMP_A", "EVT_SRC_TMR6_1_GCMP_B", "EVT_SRC_TMR6_1_GCMP_C", "EVT_SRC_TMR6_1_GCMP_D", "EVT_SRC_TMR6_1_GCMP_E", "EVT_SRC_TMR6_1_GCMP_F", "EVT_SRC_TMR6_1_OVF", "EVT_SRC_TMR6_1_UDF", "EVT_SRC_TMR6_1_SCMP_A", "EVT_SRC_TMR6_1_SCMP_B", "EVT_SRC_TMR6_2_GCMP_A", "EVT_SRC_TMR6_2_GCMP_B", "EVT_SRC_TMR6_2_GCMP_C", "EVT_SRC_TMR6_2_GCMP_D", "EVT_SRC_TMR6_2_GCMP_E", "EVT_SRC_TMR6_2_GCMP_F", "EVT_SRC_TMR6_2_OVF", "EVT_SRC_TMR6_2_UDF", "EVT_SRC_TMR6_2_SCMP_A", "EVT_SRC_TMR6_2_SCMP_B", "EVT_SRC_TMR6_3_GCMP_A", "EVT_SRC_TMR6_3_GCMP_B", "EVT_SRC_TMR6_3_GCMP_C", "EVT_SRC_TMR6_3_GCMP_D", "EVT_SRC_TMR6_3_GCMP_E", "EVT_SRC_TMR6_3_GCMP_F", "EVT_SRC_TMR6_3_OVF", "EVT_SRC_TMR6_3_UDF", "EVT_SRC_TMR6_3_SCMP_A", "EVT_SRC_TMR6_3_SCMP_B", "EVT_SRC_TMRA_1_OVF", "EVT_SRC_TMRA_1_UDF", "EVT_SRC_TMRA_1_CMP", "EVT_SRC_TMRA_2_OVF", "EVT_SRC_TMRA_2_UDF", "EVT_SRC_TMRA_2_CMP", "EVT_SRC_TMRA_3_OVF", "EVT_SRC_TMRA_3_UDF", "EVT_SRC_TMRA_3_CMP", "EVT_SRC_TMRA_4_OVF", "EVT_SRC_TMRA_4_UDF", "EVT_SRC_TMRA_4_CMP", "EVT_SRC_TMRA_5_OVF", "EVT_SRC_TMRA_5_UDF", "EVT_SRC_TMRA_5_CMP", "EVT_SRC_TMRA_6_OVF", "EVT_SRC_TMRA_6_UDF", "EVT_SRC_TMRA_6_CMP", "EVT_SRC_USART1_EI", "EVT_SRC_USART1_RI", "EVT_SRC_USART1_TI", "EVT_SRC_USART1_TCI", "EVT_SRC_USART1_RTO", "EVT_SRC_USART2_EI", "EVT_SRC_USART2_RI", "EVT_SRC_USART2_TI", "EVT_SRC_USART2_TCI", "EVT_SRC_USART2_RTO", "EVT_SRC_USART3_EI", "EVT_SRC_USART3_RI", "EVT_SRC_USART3_TI", "EVT_SRC_USART3_TCI", "EVT_SRC_USART3_RTO", "EVT_SRC_USART4_EI", "EVT_SRC_USART4_RI", "EVT_SRC_USART4_TI", "EVT_SRC_USART4_TCI", "EVT_SRC_USART4_RTO", "EVT_SRC_SPI1_SPRI", "EVT_SRC_SPI1_SPTI", "EVT_SRC_SPI1_SPII", "EVT_SRC_SPI1_SPEI", "EVT_SRC_SPI1_SPTEND", "EVT_SRC_SPI2_SPRI", "EVT_SRC_SPI2_SPTI", "EVT_SRC_SPI2_SPII", "EVT_SRC_SPI2_SPEI", "EVT_SRC_SPI2_SPTEND", "EVT_SRC_SPI3_SPRI", "EVT_SRC_SPI3_SPTI", "EVT_SRC_SPI3_SPII", "EVT_SRC_SPI3_SPEI", "EVT_SRC_SPI3_SPTEND", "EVT_SRC_SPI4_SPRI", "EVT_SRC_SPI4_SPTI", "EVT_SRC_SPI4_SPII", "EVT_SRC_SPI4_SPEI", "EVT_SRC_SPI4_SPTEND", "EVT_SRC_AOS_STRG", "EVT_SRC_TMR4_1_SCMP0", "EVT_SRC_TMR4_1_SCMP1", "EVT_SRC_TMR4_1_SCMP2", "EVT_SRC_TMR4_1_SCMP3", "EVT_SRC_TMR4_1_SCMP4", "EVT_SRC_TMR4_1_SCMP5", "EVT_SRC_TMR4_2_SCMP0", "EVT_SRC_TMR4_2_SCMP1", "EVT_SRC_TMR4_2_SCMP2", "EVT_SRC_TMR4_2_SCMP3", "EVT_SRC_TMR4_2_SCMP4", "EVT_SRC_TMR4_2_SCMP5", "EVT_SRC_TMR4_3_SCMP0", "EVT_SRC_TMR4_3_SCMP1", "EVT_SRC_TMR4_3_SCMP2", "EVT_SRC_TMR4_3_SCMP3", "EVT_SRC_TMR4_3_SCMP4", "EVT_SRC_TMR4_3_SCMP5", "EVT_SRC_EVENT_PORT1", "EVT_SRC_EVENT_PORT2", "EVT_SRC_EVENT_PORT3", "EVT_SRC_EVENT_PORT4", "EVT_SRC_I2S1_TXIRQOUT", "EVT_SRC_I2S1_RXIRQOUT", "EVT_SRC_I2S2_TXIRQOUT", "EVT_SRC_I2S2_RXIRQOUT", "EVT_SRC_I2S3_TXIRQOUT", "EVT_SRC_I2S3_RXIRQOUT", "EVT_SRC_I2S4_TXIRQOUT", "EVT_SRC_I2S4_RXIRQOUT", "EVT_SRC_CMP1", "EVT_SRC_CMP2", "EVT_SRC_CMP3", "EVT_SRC_I2C1_RXI", "EVT_SRC_I2C1_TXI", "EVT_SRC_I2C1_TEI", "EVT_SRC_I2C1_EEI", "EVT_SRC_I2C2_RXI", "EVT_SRC_I2C2_TXI", "EVT_SRC_I2C2_TEI", "EVT_SRC_I2C2_EEI", "EVT_SRC_I2C3_RXI", "EVT_SRC_I2C3_TXI", "EVT_SRC_I2C3_TEI", "EVT_SRC_I2C3_EEI", "EVT_SRC_LVD1", "EVT_SRC_LVD2", "EVT_SRC_OTS", "EVT_SRC_WDT_REFUDF", "EVT_SRC_ADC1_EOCA", "EVT_SRC_ADC1_EOCB", "EVT_SRC_ADC1_CHCMP", "EVT_SRC_ADC1_SEQCMP", "EVT_SRC_ADC2_EOCA", "EVT_SRC_ADC2_EOCB", "EVT_SRC_ADC2_CHCMP", "EVT_SRC_ADC2_SEQCMP", "EVT_SRC_TRNG_END", "EVT_SRC_SDIOC1_DMAR", "EVT_SRC_SDIOC1_DMAW", "EVT_SRC_SDIOC2_DMAR", "EVT_SRC_SDIOC2_DMAW", };
        /// <summary>
        /// These two arrays have length 0, so loops over them run zero times and any index throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[] F4A0EventSrc = { };
        string[] F448EventSrc = { };

        #endregion

        #region ADC
        /// <summary>
        /// Creates 252 null elements with valid indices 0 to 251; the length is fixed, so writing
        /// past index 251 throws.
        /// </summary>
        string[] F4A0ADCSHSST = new string[252];
        #endregion

        #region TIMER6

        /// <summary>
        /// This F460 list has 14 entries, with TRIGA and TRIGB before EVT0 and EVT1, while the F4A0
        /// list below puts EVT0 to EVT3 first. The same index can therefore name different events:
        /// index 8 is "TRIGA_RISING" here but "EVT0" for F4A0.
        /// </summary>
        string[] F460Timer6HWUpDownEvent = new string[] { "PWMA_LOW_PWMB_RISING", "PWMA_LOW_PWMB_FALLING", "PWMA_HIGH_PWMB_RISING", "PWMA_HIGH_PWMB_FALLING", "PWMB_LOW_PWMA_RISING", "PWMB_LOW_PWMA_FALLING", "PWMB_HIGH_PWMA_RISING", "PWMB_HIGH_PWMA_FALLING", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "EVT0", "EVT1" };
        /// <summary>
        /// The F460 start/stop list begins with EVT0 and EVT1, while the F448 list below begins
        /// with PWMA_RISING, so index 0 differs between chips.
        /// </summary>
        string[] F460Timer6HWStartStopZeroCapEvent = new string[] { "EVT0", "EVT1", "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING" };
        string[] F4A0Timer6HWUpDownEvent = new string[] { "PWMA_LOW_PWMB_RISING", "PWMA_LOW_PWMB_FALLING", "PWMA_HIGH_PWMB_RISING", "PWMA_HIGH_PWMB_FALLING", "PWMB_LOW_PWMA_RISING", "PWMB_LOW_PWMA_FALLING", "PWMB_HIGH_PWMA_RISING", "PWMB_HIGH_PWMA_FALLING", "EVT0", "EVT1", "EVT2", "EVT3", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "TRIGC_RISING", "TRIGC_FALLING", "TRIGD_RISING", "TRIGD_FALLING" };
        /// <summary>
        /// Holds 16 entries: four PWM edges, EVT0 to EVT3, then rising and falling edges for TRIGA
        /// to TRIGD.
        /// </summary>
        string[] F4A0Timer6HWStartStopZeroUpdCapEvent = new string[] { "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "EVT0", "EVT1", "EVT2", "EVT3", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "TRIGC_RISING", "TRIGC_FALLING", "TRIGD_RISING", "TRIGD_FALLING" };
        string[] F448Timer6HWUpDownEvent = new string[] { "PWMA_LOW_PWMB_RISING", "PWMA_LOW_PWMB_FALLING", "PWMA_HIGH_PWMB_RISING", "PWMA_HIGH_PWMB_FALLING", "PWMB_LOW_PWMA_RISING", "PWMB_LOW_PWMA_FALLING", "PWMB_HIGH_PWMA_RISING", "PWMB_HIGH_PWMA_FALLING", "EVT0", "EVT1", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING" };
        string[] F448Timer6HWStartStopZeroUpdEvent = new string[] { "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "EVT0", "EVT1", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING" };
        /// <summary>
        /// Matches F448Timer6HWStartStopZeroUpdEvent and adds XOR_RISING and XOR_FALLING at indices
        /// 10 and 11, for 12 entries.
        /// </summary>
        string[] F448Timer6HWCapEvent = new string[] { "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "EVT0", "EVT1", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "XOR_RISING", "XOR_FALLING" };
        /// <summary>
        /// The three F334 lists match the F4A0 up/down and start/stop lists in content and order,
        /// 20 and 16 entries; the capture list adds the two XOR edges at indices 16 and 17.
        /// </summary>
        string[] F334Timer6HWUpDownEvent = new string[] { "PWMA_LOW_PWMB_RISING", "PWMA_LOW_PWMB_FALLING", "PWMA_HIGH_PWMB_RISING", "PWMA_HIGH_PWMB_FALLING", "PWMB_LOW_PWMA_RISING", "PWMB_LOW_PWMA_FALLING", "PWMB_HIGH_PWMA_RISING", "PWMB_HIGH_PWMA_FALLING", "EVT0", "EVT1", "EVT2", "EVT3", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "TRIGC_RISING", "TRIGC_FALLING", "TRIGD_RISING", "TRIGD_FALLING" };
        string[] F334Timer6HWStartStopZeroUpdEvent = new string[] { "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "EVT0", "EVT1", "EVT2", "EVT3", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "TRIGC_RISING", "TRIGC_FALLING", "TRIGD_RISING", "TRIGD_FALLING" };
        string[] F334Timer6HWCapEvent = new string[] { "PWMA_RISING", "PWMA_FALLING", "PWMB_RISING", "PWMB_FALLING", "EVT0", "EVT1", "EVT2", "EVT3", "TRIGA_RISING", "TRIGA_FALLING", "TRIGB_RISING", "TRIGB_FALLING", "TRIGC_RISING", "TRIGC_FALLING", "TRIGD_RISING", "TRIGD_FALLING", "XOR_RISING", "XOR_FALLING" };


        #endregion

        #region TIMERA

        /// <summary>
        /// Holds 13 entries with EVT last, at index 12.
        /// </summary>
        string[] F460TimerAHWUpDownEvent = new string[] { "CLKA_LOW_CLKB_RISING", "CLKA_LOW_CLKB_FALLING", "CLKA_HIGH_CLKB_RISING", "CLKA_HIGH_CLKB_FALLING", "CLKB_LOW_CLKA_RISING", "CLKB_LOW_CLKA_FALLING", "CLKB_HIGH_CLKA_RISING", "CLKB_HIGH_CLKA_FALLING", "TRIG_RISING", "TRIG_FALLING", "SYM_OVF", "SYM_UDF", "EVT" };
        string[] F460TimerAHWStartStopEvent = new string[] { "TRIG_RISING", "TRIG_FALLING", "EVT" };
        /// <summary>
        /// The zero-event list has seven entries, with the two PWM3 edges at indices 5 and 6.
        /// </summary>
        string[] F460TimerAHWZeroEvent = new string[] { "TRIG_RISING", "TRIG_FALLING", "EVT", "SYM_TRIG_RISING", "SYM_TRIG_FALLING", "PWM3_RISING", "PWM3_FALLING ", };
        /// <summary>
        /// The plain capture list of three entries is the first three entries of the Cap3 list; the
        /// F448 Cap3 list matches F460's, and F448 Cap4 swaps the two TRIG edges for XOR edges at
        /// indices 3 and 4.
        /// </summary>
        string[] F460TimerAHWCap3Event = new string[] { "PWM_RISING", "PWM_FALLING", "EVT", "TRIG_RISING", "TRIG_FALLING" };
        string[] F460TimerAHWCapEvent = new string[] { "PWM_RISING", "PWM_FALLING", "EVT" };
        string[] F448TimerAHWCap3Event = new string[] { "PWM_RISING", "PWM_FALLING", "EVT", "TRIG_RISING", "TRIG_FALLING" };
        string[] F448TimerAHWCap4Event = new string[] { "PWM_RISING", "PWM_FALLING", "EVT", "XOR_RISING", "XOR_FALLING" };
        string[] F448TimerAHWCapEvent = new string[] { "PWM_RISING", "PWM_FALLING", "EVT" };
        #endregion

        #region SPI

        /// <summary>
        /// Creates 40 null slots, indices 0 to 39.
        /// </summary>
        string[] F448SPIMBR = new string[40];
        #endregion

        #region QSPI
        /// <summary>
        /// The QSPI arrays are sized 63, 16, 16 and 64, so CLKDIV runs 0 to 62 while EXADR runs 0
        /// to 63; all start null.
        /// </summary>
        string[] F460QSPICLKDIV = new string[63];
        string[] F460QSPIDUMMYCYCLE = new string[16];
        string[] F460QSPIINTERVALTIME = new string[16];
        string[] F460QSPIEXADR = new string[64];
        #endregion

        #region RTC
        /// <summary>
        /// Creates 100 null slots, indices 0 to 99.
        /// </summary>
        string[] F460RTCYear = new string[100];

        /// <summary>
        /// Month n is at index n-1; for example, MARCH is at index 2.
        /// </summary>
        string[] F460RTCMonth = new string[] { "JANUARY", "FEBRUARY", "MARCH", "APRIL", "MAY", "JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER" };
        /// <summary>
        /// The week starts with SUNDAY at index 0 and ends with SATURDAY at index 6.
        /// </summary>
        string[] F460RTCWeek = new string[] { "SUNDAY", "MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY" };
        /// <summary>
        /// Day, 12-hour and 24-hour arrays have 31, 12 and 24 null slots; one 60-slot array below
        /// serves both names in its title, covering 0 to 59.
        /// </summary>
        string[] F460RTCDay = new string[31];
        string[] F460RTC12Hour = new string[12];
        string[] F460RTC24Hour = new string[24];
        string[] F460RTCMinSec = new string[60];

        #endregion

        #region CMP
        /// <summary>
        /// Scan period arrays have 241 slots for F460, indices 0 to 240, and 248 slots for F448;
        /// none are powers of two, so index bounds must come from Length.
        /// </summary>
        string[] F460CMPScanStable = new string[16];
        string[] F460CMPScanPeriod = new string[241];
        string[] F4A0CMPBlankWinSrc = new string[16];
        string[] F448CMPBlankWinEdgeWidth = new string[256];
        string[] F448CMPScanSrc = new string[4];
        string[] F448CMPScanStable = new string[64];
        string[] F448CMPScanPeriod = new string[248];
        string[] F334CMPScanSrc = new string[5];
        #endregion
        
        /// <summary>
        /// Three null slots, indices 0 to 2.
        /// </summary>
        string[] F4A0DACAdPrioSel = new string[3];
        #region PVD
        /// <summary>
        /// PVD1 lists eight ascending voltages, but PVD2's last entry at index 7 is "EXTVCC", not a
        /// voltage, so code that parses these labels as numbers must handle that entry separately.
        /// </summary>
        string[] F460PVD1Threshold = new string[] { "2.0V", "2.1V", "2.3V", "2.5V", "2.6V", "2.7V", "2.8V", "2.9V" };
        string[] F460PVD2Threshold = new string[] { "2.1V", "2.3V", "2.5V", "2.6V", "2.7V", "2.8V", "2.9V", "EXTVCC" };
        #endregion

        #region CAN
        /// <summary>
        /// Prescale and TimeSeg1 have 256 slots each, while the 128-slot array is shared by
        /// TimeSeg2 and SJW by name; the receive and error warning limit arrays have 10 and 16
        /// slots.
        /// </summary>
        string[] F460CanPrescale = new string[256];
        string[] F460CanTimeSeg1 = new string[256];
        string[] F460CanTimeSeg2AndSJW = new string[128];
        string[] F460CanRxWarnLim = new string[10];
        string[] F460CanErrorWarnLim = new string[16];
        string[] F460TTCanTxEnableWindow = new string[16];
        #endregion

        #region MCAN
        /// <summary>
        /// Several F448 bit-timing arrays have lengths one short of a power of two, such as NTSEG1
        /// with 255, NTSEG2 with 127 and DTSEG2 with 15, so their last valid index is one lower
        /// than the matching power-of-two arrays.
        /// </summary>
        string[] F460CanFDTimeSeg1 = new string[32];
        string[] F460CanFDTimeSeg2AndSJW = new string[16];
        string[] F460CanFDTDCSSPOFF = new string[128];
        string[] F448NBRP = new string[512];
        string[] F448NTSEG1 = new string[255];
        string[] F448NTSEG2 = new string[127];
        string[] F448NSJW = new string[128];
        string[] F448DTSEG1 = new string[32];
        string[] F448DTSEG2 = new string[15];
        string[] F448DSJW = new string[16];
        string[] F448TDC = new string[128];
        /// <summary>
        /// STDFN, EXTFN and TXN have 129, 65 and 33 slots, so each index range includes both 0 and
        /// 128, 64 or 32 respectively.
        /// </summary>
        string[] F448MSGRAMSA = new string[2048];
        string[] F448MSGRAMSTDFN = new string[129];
        string[] F448MSGRAMEXTFN = new string[65];
        string[] F448MSGRAMTXN = new string[33];
        #endregion

        /// <summary>
        /// Runs after every field initializer above, so all collections and arrays are non-null
        /// before any statement here executes.
        /// </summary>
        public MainWindow()
        {
            // Must come first because it creates the XAML-named elements, such as Wnd and
            // CBox_ProjectIDE, that the following lines reference; before this call those
            // references are null.
            InitializeComponent();
            // Both loader calls run before the mouse handler is attached and before the window is
            // shown, so the user cannot interact with the window while they run.
            GetModuleListFromIPXml();
            GetFootPrintFromFPXml();
            // The handledEventsToo argument is true, so Wnd_MouseLeftButtonUp still runs when a
            // child control, such as a Button, has already marked the mouse-up event handled.
            Wnd.AddHandler(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventHandler(Wnd_MouseLeftButtonUp), true);
            // Runs after InitializeComponent, so the canvas it works on already exists.
            MoveCanvasContent();
            // Binds the combo box to the same ideOB instance held in the field; later changes must
            // modify that collection in place for the combo box to see them.
            CBox_ProjectIDE.ItemsSource = ideOB;
            // Show is non-modal and returns at once, unlike ShowDialog, so the constructor
            // finishes while the window stays open.
            Show();
            // mainWindow is set only after Show returns, so any code that runs inside Show and
            // reads it sees its earlier value.
            mainWindow = this;
        }
    }
}
