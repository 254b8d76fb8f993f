/*
 * Defines plain data holders for timer, compare-channel, trigger event, USART and watchdog
 * settings, plus a Node item that reports its changes to data binding. The settings classes only
 * store values: each property reads and writes one backing field with no parsing, checks or side
 * effects, and nearly all values are strings, with a few bool enable flags. The only link between
 * them is that an M010TIMERAConfigParameter carries a list of M010TIMERACmpConfigParameter
 * entries, which a caller must create and assign. Node alone raises PropertyChanged, from its
 * Title and IsSelected setters, so a bound view can refresh.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.ComponentModel;
using System.Windows.Threading;

namespace PinConfig
{
    /// <summary>
    /// Four bool flags En0 to En3 sit beside four string fields Evt0 to Evt3, matched only by the
    /// digit; clearing En2, for example, leaves Evt2 holding its text, so code that emits events
    /// must test the flag itself. Flags start false and event strings start null.
    /// </summary>
    internal class Timer6HwTrigEvtParameter
    {
        private bool en0;
        public bool En0
        {
            get { return this.en0; }
            set { this.en0 = value; }
        }

        private bool en1;
        public bool En1
        {
            get { return this.en1; }
            set { this.en1 = value; }
        }

        private bool en2;
        public bool En2
        {
            get { return this.en2; }
            set { this.en2 = value; }
        }

        private bool en3;
        public bool En3
        {
            get { return this.en3; }
            set { this.en3 = value; }
        }

        private string evt0;
        public string Evt0
        {
            get { return this.evt0; }
            set { this.evt0 = value; }
        }

        private string evt1;
        public string Evt1
        {
            get { return this.evt1; }
            set { this.evt1 = value; }
        }

        private string evt2;
        public string Evt2
        {
            get { return this.evt2; }
            set { this.evt2 = value; }
        }

        private string evt3;
        public string Evt3
        {
            get { return this.evt3; }
            set { this.evt3 = value; }
        }

        /// <summary>
        /// The four SWSyn strings are separate from the En/Evt slots and carry no enable flag of
        /// their own.
        /// </summary>
        private string swSynStart;
        public string SWSynStart
        {
            get { return this.swSynStart; }
            set { this.swSynStart = value; }
        }

        private string swsynStop;
        public string SWSynStop
        {
            get { return this.swsynStop; }
            set { this.swsynStop = value; }
        }

        private string swsynZero;
        public string SWSynZero
        {
            get { return this.swsynZero; }
            set { this.swsynZero = value; }
        }

        private string swsynUpd;
        public string SWSynUpd
        {
            get { return this.swsynUpd; }
            set { this.swsynUpd = value; }
        }
    }
    /// <summary>
    /// CntEn is the only bool here; every other setting, from PERAR through HWZero, is held as text
    /// and none is checked against another.
    /// </summary>
    internal class M010TIMERAConfigParameter
    {
        private string cntName;
        public string CntName
        {
            get { return this.cntName; }
            set { this.cntName = value; }
        }

        private bool cntEn;
        public bool CntEn
        {
            get { return this.cntEn; }
            set { this.cntEn = value; }
        }

        /// <summary>
        /// PERAR keeps the text it is given; turning it into a number, and handling text that does
        /// not parse, is left to the reader of the property.
        /// </summary>
        private string perar;
        public string PERAR
        {
            get { return this.perar; }
            set { this.perar = value; }
        }

        private string clkSrc;
        public string ClkSrc
        {
            get { return this.clkSrc; }
            set { this.clkSrc = value; }
        }

        private string clkDiv;
        public string ClkDiv
        {
            get { return this.clkDiv; }
            set { this.clkDiv = value; }
        }

        private string cntMode;
        public string CntMode
        {
            get { return this.cntMode; }
            set { this.cntMode = value; }
        }

        private string cntDir;
        public string CntDir
        {
            get { return this.cntDir; }
            set { this.cntDir = value; }
        }

        private string cntOVSTP;
        public string CntOVSTP
        {
            get { return this.cntOVSTP; }
            set { this.cntOVSTP = value; }
        }

        private string hwCntUp;
        public string HWCntUp
        {
            get { return this.hwCntUp; }
            set { this.hwCntUp = value; }
        }

        private string hwCntDown;
        public string HWCntDown
        {
            get { return this.hwCntDown; }
            set { this.hwCntDown = value; }
        }

        private string udInt;
        public string UDInt
        {
            get { return this.udInt; }
            set { this.udInt = value; }
        }

        private string ovInt;
        public string OVInt
        {
            get { return this.ovInt; }
            set { this.ovInt = value; }
        }

        private string swSynStart;
        public string SWSynStart
        {
            get { return this.swSynStart; }
            set { this.swSynStart = value; }
        }

        private string clkAFlt;
        public string CLKAFlt
        {
            get { return this.clkAFlt; }
            set { this.clkAFlt = value; }
        }

        private string clkBFlt;
        public string CLKBFlt
        {
            get { return this.clkBFlt; }
            set { this.clkBFlt = value; }
        }

        private string trigFlt;
        public string TRIGFlt
        {
            get { return this.trigFlt; }
            set { this.trigFlt = value; }
        }

        private string hwStart;
        public string HWStart
        {
            get { return this.hwStart; }
            set { this.hwStart = value; }
        }

        private string hwStop;
        public string HWStop
        {
            get { return this.hwStop; }
            set { this.hwStop = value; }
        }

        private string hwZero;
        public string HWZero
        {
            get { return this.hwZero; }
            set { this.hwZero = value; }
        }
        /// <summary>
        /// The field starts null, so reading M010TIMERACmpConfigParameters before a list is
        /// assigned yields null, and a caller that adds entries without first assigning a list gets
        /// a NullReferenceException.
        /// </summary>
        private List<M010TIMERACmpConfigParameter> m010TIMERACmpConfigParameters;

        /// <summary>
        /// Both accessors pass the list reference through, so the getter returns the stored
        /// instance itself; adding or removing compare entries through it changes this timer's
        /// state, and assigning the same list to two timers makes them share entries.
        /// </summary>
        public List<M010TIMERACmpConfigParameter> M010TIMERACmpConfigParameters
        {
            get { return m010TIMERACmpConfigParameters; }
            set { m010TIMERACmpConfigParameters = value; }
        }
    }
    /// <summary>
    /// One compare entry per list item, told apart by Name; no rule keeps Names unique within a
    /// timer's list, so two entries with the same Name can coexist. CMPEn is its only bool, and the
    /// remaining settings, including the Buf values, are independent strings.
    /// </summary>
    internal class M010TIMERACmpConfigParameter
    {
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private bool cmpEn;
        public bool CMPEn
        {
            get { return this.cmpEn; }
            set { this.cmpEn = value; }
        }

        private string cmpAR;
        public string CMPAR
        {
            get { return this.cmpAR; }
            set { this.cmpAR = value; }
        }

        private string funMode;
        public string FunMode
        {
            get { return this.funMode; }
            set { this.funMode = value; }
        }

        private string outEn;
        public string OutEn
        {
            get { return this.outEn; }
            set { this.outEn = value; }
        }

        private string hwCap;
        public string HWCap
        {
            get { return this.hwCap; }
            set { this.hwCap = value; }
        }

        private string hwCapFlt;
        public string HWCapFlt
        {
            get { return this.hwCapFlt; }
            set { this.hwCapFlt = value; }
        }

        private string startP;
        public string StartP
        {
            get { return this.startP; }
            set { this.startP = value; }
        }

        private string stopP;
        public string StopP
        {
            get { return this.stopP; }
            set { this.stopP = value; }
        }

        private string cmpP;
        public string CmpP
        {
            get { return this.cmpP; }
            set { this.cmpP = value; }
        }

        private string perP;
        public string PerP
        {
            get { return this.perP; }
            set { this.perP = value; }
        }

        private string forceP;
        public string ForceP
        {
            get { return this.forceP; }
            set { this.forceP = value; }
        }

        /// <summary>
        /// NameBuf, ValueBuf, CmpBuf and CmpSpecialBuf are stored separately; setting one never
        /// fills another.
        /// </summary>
        private string nameBuf;
        public string NameBuf
        {
            get { return this.nameBuf; }
            set { this.nameBuf = value; }
        }

        private string valueBuf;
        public string ValueBuf
        {
            get { return this.valueBuf; }
            set { this.valueBuf = value; }
        }

        private string cmpBuf;
        public string CmpBuf
        {
            get { return this.cmpBuf; }
            set { this.cmpBuf = value; }
        }

        private string cmpSpecialBuf;
        public string CmpSpecialBuf
        {
            get { return this.cmpSpecialBuf; }
            set { this.cmpSpecialBuf = value; }
        }

        private string cmpInt;
        public string CmpInt
        {
            get { return this.cmpInt; }
            set { this.cmpInt = value; }
        }

        private string cmpEvent;
        public string CmpEvent
        {
            get { return this.cmpEvent; }
            set { this.cmpEvent = value; }
        }
    }

    /// <summary>
    /// Has the same En0 to En3 and Evt0 to Evt3 shape as Timer6HwTrigEvtParameter but without the
    /// SWSyn strings; the two are unrelated types, so one cannot be passed where the other is
    /// expected even though the four pairs of members match.
    /// </summary>
    internal class TimerAHwTrigEvtParameter
    {
        private bool en0;
        public bool En0
        {
            get { return this.en0; }
            set { this.en0 = value; }
        }

        private bool en1;
        public bool En1
        {
            get { return this.en1; }
            set { this.en1 = value; }
        }

        private bool en2;
        public bool En2
        {
            get { return this.en2; }
            set { this.en2 = value; }
        }

        private bool en3;
        public bool En3
        {
            get { return this.en3; }
            set { this.en3 = value; }
        }

        private string evt0;
        public string Evt0
        {
            get { return this.evt0; }
            set { this.evt0 = value; }
        }

        private string evt1;
        public string Evt1
        {
            get { return this.evt1; }
            set { this.evt1 = value; }
        }

        private string evt2;
        public string Evt2
        {
            get { return this.evt2; }
            set { this.evt2 = value; }
        }

        private string evt3;
        public string Evt3
        {
            get { return this.evt3; }
            set { this.evt3 = value; }
        }
    }
    /// <summary>
    /// En is the only bool flag; every other setting, down to the Uart and Lin values, is text that
    /// passes through unchanged, so an empty string and null are both stored as given.
    /// </summary>
    internal class M010USARTConfigParameter
    {
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private bool en;
        public bool En
        {
            get { return this.en; }
            set { this.en = value; }
        }

        private string rtb;
        public string RTB
        {
            get { return this.rtb; }
            set { this.rtb = value; }
        }

        private string brr;
        public string BRR
        {
            get { return this.brr; }
            set { this.brr = value; }
        }

        private string funMode;
        public string FunMode
        {
            get { return this.funMode; }
            set { this.funMode = value; }
        }

        private string clkSrc;
        public string ClkSrc
        {
            get { return this.clkSrc; }
            set { this.clkSrc = value; }
        }

        private string clkDiv;
        public string ClkDiv
        {
            get { return this.clkDiv; }
            set { this.clkDiv = value; }
        }

        private string clkOutput;
        public string ClkOutput
        {
            get { return this.clkOutput; }
            set { this.clkOutput = value; }
        }

        private string dataWidth;
        public string DataWidth
        {
            get { return this.dataWidth; }
            set { this.dataWidth = value; }
        }

        private string stopBit;
        public string StopBit
        {
            get { return this.stopBit; }
            set { this.stopBit = value; }
        }

        private string parity;
        public string Parity
        {
            get { return this.parity; }
            set { this.parity = value; }
        }

        private string overSampleBit;
        public string OverSampleBit
        {
            get { return this.overSampleBit; }
            set { this.overSampleBit = value; }
        }

        private string firstBit;
        public string FirstBit
        {
            get { return this.firstBit; }
            set { this.firstBit = value; }
        }

        private string startBitPolarity;
        public string StartBitPolarity
        {
            get { return this.startBitPolarity; }
            set { this.startBitPolarity = value; }
        }

        private string hwFlowControl;
        public string HWFlowControl
        {
            get { return this.hwFlowControl; }
            set { this.hwFlowControl = value; }
        }

        private string flt;
        public string Flt
        {
            get { return this.flt; }
            set { this.flt = value; }
        }

        private string silence;
        public string Silence
        {
            get { return this.silence; }
            set { this.silence = value; }
        }

        private string bcn;
        public string BCN
        {
            get { return this.bcn; }
            set { this.bcn = value; }
        }

        private string tx;
        public string TX
        {
            get { return this.tx; }
            set { this.tx = value; }
        }

        private string rx;
        public string RX
        {
            get { return this.rx; }
            set { this.rx = value; }
        }

        /// <summary>
        /// The backing field is timeOut while the property is named TimerOut; bindings, reflection
        /// or any lookup by name must use TimerOut.
        /// </summary>
        private string timeOut;
        public string TimerOut
        {
            get { return this.timeOut; }
            set { this.timeOut = value; }
        }

        /// <summary>
        /// TI, TCI, TENDI, RI, RTO, EI and WUPI are kept as separate strings; no combined value is
        /// built from them here.
        /// </summary>
        private string ti;
        public string TI
        {
            get { return this.ti; }
            set { this.ti = value; }
        }

        private string tci;
        public string TCI
        {
            get { return this.tci; }
            set { this.tci = value; }
        }

        private string tendi;
        public string TENDI
        {
            get { return this.tendi; }
            set { this.tendi = value; }
        }

        private string ri;
        public string RI
        {
            get { return this.ri; }
            set { this.ri = value; }
        }

        private string rto;
        public string RTO
        {
            get { return this.rto; }
            set { this.rto = value; }
        }

        private string ei;
        public string EI
        {
            get { return this.ei; }
            set { this.ei = value; }
        }

        private string funcCmd;
        public string FuncCmd
        {
            get { return this.funcCmd; }
            set { this.funcCmd = value; }
        }

        private string wupi;
        public string WUPI
        {
            get { return this.wupi; }
            set { this.wupi = value; }
        }
        private string bmcClockDiv;

        public string BmcClockDiv
        {
            get { return bmcClockDiv; }
            set { bmcClockDiv = value; }
        }

        private string detectBreakLen;

        public string DetectBreakLen
        {
            get { return detectBreakLen; }
            set { detectBreakLen = value; }
        }

        private string sendBreakLen;

        public string SendBreakLen
        {
            get { return sendBreakLen; }
            set { sendBreakLen = value; }
        }

        private string sendBreakMode;

        public string SendBreakMode
        {
            get { return sendBreakMode; }
            set { sendBreakMode = value; }
        }

        /// <summary>
        /// The Lin settings below are independent strings like the rest; none is cleared or checked
        /// when FunMode changes, so they keep whatever was last assigned.
        /// </summary>
        private string linLoop;

        public string LinLoop
        {
            get { return linLoop; }
            set { linLoop = value; }
        }

        private string linErr;

        public string LinErr
        {
            get { return linErr; }
            set { linErr = value; }
        }

        private string linIntErr;

        public string LinIntErr
        {
            get { return linIntErr; }
            set { linIntErr = value; }
        }

        private string linIntBreak;

        public string LinIntBreak
        {
            get { return linIntBreak; }
            set { linIntBreak = value; }
        }

        private string linWKUP;

        public string LinWKUP
        {
            get { return linWKUP; }
            set { linWKUP = value; }
        }

        private string linIntWKUP;

        public string LinIntWKUP
        {
            get { return linIntWKUP; }
            set { linIntWKUP = value; }
        }
        private string stopModeNoiseFilter;

        public string StopModeNoiseFilter
        {
            get { return stopModeNoiseFilter; }
            set { stopModeNoiseFilter = value; }
        }
        private string uartHalfDuplex;

        public string UartHalfDuplex
        {
            get { return uartHalfDuplex; }
            set { uartHalfDuplex = value; }
        }

        private string uartDEM;

        public string UartDEM
        {
            get { return uartDEM; }
            set { uartDEM = value; }
        }

        private string uartDEP;

        public string UartDEP
        {
            get { return uartDEP; }
            set { uartDEP = value; }
        }

        private string uartDEA;

        public string UartDEA
        {
            get { return uartDEA; }
            set { uartDEA = value; }
        }

        private string uartDED;

        public string UartDED
        {
            get { return uartDED; }
            set { uartDED = value; }
        }
    }

    /// <summary>
    /// Unlike the classes above, uses auto-implemented properties with compiler-made backing
    /// fields; all five values are strings that start null, and none is range-checked, so judging
    /// whether a RefreshRange or CountPeriod fits is left to the code that reads it.
    /// </summary>
    internal class M010WDTConfigParameter
    {
        public string CountPeriod { get; set; }
        public string ClockDiv { get; set; }
        public string RefreshRange { get; set; }
        public string LPMCount { get; set; }
        public string ExceptionType { get; set; }
    }

    /// <summary>
    /// A bindable item with a title and a selection flag; each setter raises PropertyChanged with
    /// the property's name, which is how a WPF binding to Title or IsSelected learns to refresh.
    /// </summary>
    public class Node : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the two notifying properties; write them only through the properties,
        /// since assigning a field directly skips the PropertyChanged event.
        /// </summary>
        private string _title;
        private bool _isSelected;

        /// <summary>
        /// The title is set through the Title property rather than the field, so the setter runs
        /// and calls NotifyPropertyChanged; since no handler can have subscribed yet during
        /// construction, PropertyChanged is null and the call does nothing.
        /// </summary>
        public Node(string title)
        {
            Title = title;
        }

        public string Title
        {
            get { return _title; }
            // The event fires on every assignment, with no comparison to the old value: setting
            // Title to "A" twice raises two PropertyChanged events, and assigning null is stored
            // and reported like any other value.
            set
            {
                _title = value;
                // The name passed must match the property name exactly; renaming Title without
                // changing this string would leave bindings to Title without updates.
                NotifyPropertyChanged("Title");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            // IsSelected follows the same rule: setting it to true when already true still raises
            // an event, so handlers must tolerate repeats.
            set
            {
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Until a handler is attached the delegate is null, which NotifyPropertyChanged allows
        /// for.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can raise notifications for properties of its own; it
        /// passes this Node as sender and a new PropertyChangedEventArgs on each call.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // The null-conditional operator reads the delegate once, so with no subscribers
            // nothing runs and no exception is thrown, and a handler removed on another thread
            // between the check and the call does not cause a null reference.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
