/*
 * Holds one counter's settings as field-backed properties, mostly strings plus the bool flags
 * CntEn and DEn, and owns a list of M010TIMER6CmpConfigParameter entries for its nested settings.
 * The object only stores values: it checks nothing, raises no change events and creates nothing
 * itself, so the list property stays null until a caller assigns a List. Readers get back exactly
 * the text written, including null for anything never set.
 */
using System.Collections.Generic;

namespace PinConfig
{
    /// <summary>
    /// Internal to the assembly, with no constructor, so every field starts at its default.
    /// </summary>
    class M010TIMER6ConfigParameter
    {
        /// <summary>
        /// HWTriEvt0 through HWTriEvt3 are four separate strings rather than an array, so code that
        /// loops over them has to name each property in turn.
        /// </summary>
        private string hwTriEvt0;

        public string HWTriEvt0 { get => hwTriEvt0; set => hwTriEvt0 = value; }

        private string hwTriEvt1;

        public string HWTriEvt1 { get => hwTriEvt1; set => hwTriEvt1 = value; }

        private string hwTriEvt2;

        public string HWTriEvt2 { get => hwTriEvt2; set => hwTriEvt2 = value; }

        private string hwTriEvt3;

        public string HWTriEvt3 { get => hwTriEvt3; set => hwTriEvt3 = value; }

        private string cntName;

        public string CntName { get => cntName; set => cntName = value; }

        /// <summary>
        /// CntEn and DEn are the only bool members and start as false; every other member defaults
        /// to null.
        /// </summary>
        private bool cntEn;

        public bool CntEn { get => cntEn; set => cntEn = value; }


        private bool dEn;

        public bool DEn { get => dEn; set => dEn = value; }


        /// <summary>
        /// PERAR, PERBR and PERCR are kept as text, so a value like "1000" is neither range-checked
        /// nor converted here.
        /// </summary>
        private string perar;


        public string PERAR { get => perar; set => perar = value; }

        private string perbr;
        public string PERBR { get => perbr; set => perbr = value; }

        private string percr;

        public string PERCR { get => percr; set => percr = value; }

        private string updar;

        public string UPDAR { get => updar; set => updar = value; }

        /// <summary>
        /// DTUAR, DTUBR, DTDAR and DTDBR are independent fields; writing one never copies its value
        /// into another.
        /// </summary>
        private string dtuar;
        public string DTUAR { get => dtuar; set => dtuar = value; }


        private string dtubr;

        public string DTUBR { get => dtubr; set => dtubr = value; }


        private string dtdar;

        public string DTDAR { get => dtdar; set => dtdar = value; }

        private string dtdbr;

        public string DTDBR { get => dtdbr; set => dtdbr = value; }


        private string clkSrc;

        public string ClkSrc { get => clkSrc; set => clkSrc = value; }

        private string clkDiv;

        public string ClkDiv { get => clkDiv; set => clkDiv = value; }

        private string cntMode;

        public string CntMode { get => cntMode; set => cntMode = value; }

        private string cntDir;

        public string CntDir { get => cntDir; set => cntDir = value; }

        private string ovstp;

        public string OVSTP { get => ovstp; set => ovstp = value; }

        private string hwCntUp;


        public string HWCntUp { get => hwCntUp; set => hwCntUp = value; }

        private string hwCntDown;


        public string HWCntDown { get => hwCntDown; set => hwCntDown = value; }

        /// <summary>
        /// ZMaskCycle, ZPosMask and ZRevMask are stored separately, with no rule linking them.
        /// </summary>
        private string zMaskCycle;

        public string ZMaskCycle { get => zMaskCycle; set => zMaskCycle = value; }

        private string zPosMask;

        public string ZPosMask { get => zPosMask; set => zPosMask = value; }

        private string zRevMask;

        public string ZRevMask { get => zRevMask; set => zRevMask = value; }

        private string perBuf;

        public string PerBuf { get => perBuf; set => perBuf = value; }

        private string perBufCon;

        public string PerBufCon { get => perBufCon; set => perBufCon = value; }


        private string udInt;

        public string UDInt { get => udInt; set => udInt = value; }

        private string ovInt;

        public string OVInt { get => ovInt; set => ovInt = value; }

        private string hwStart;

        public string HWStart { get => hwStart; set => hwStart = value; }

        private string hwStop;

        public string HWStop { get => hwStop; set => hwStop = value; }

        private string hwZero;

        public string HWZero { get => hwZero; set => hwZero = value; }

        private string hwUpd;

        public string HWUpd { get => hwUpd; set => hwUpd = value; }

        /// <summary>
        /// The SWSyn-prefixed strings sit beside the HW-prefixed ones above but share no state with
        /// them, so writing one group leaves the other unchanged.
        /// </summary>
        private string swSynStart;

        public string SWSynStart { get => swSynStart; set => swSynStart = value; }

        private string swSynStop;

        public string SWSynStop { get => swSynStop; set => swSynStop = value; }

        private string swSynZero;

        public string SWSynZero { get => swSynZero; set => swSynZero = value; }

        private string swSynUpd;

        public string SWSynUpd { get => swSynUpd; set => swSynUpd = value; }

        /// <summary>
        /// The six settings ending in Flt are separate strings, each reading as null until it is
        /// set.
        /// </summary>
        private string tbFlt;

        public string TBFlt { get => tbFlt; set => tbFlt = value; }

        private string taFlt;

        public string TAFlt { get => taFlt; set => taFlt = value; }

        private string tcFlt;

        public string TCFlt { get => tcFlt; set => tcFlt = value; }

        private string tdFlt;

        public string TDFlt { get => tdFlt; set => tdFlt = value; }

        private string gbFlt;

        public string GBFlt { get => gbFlt; set => gbFlt = value; }

        private string gaFlt;

        public string GAFlt { get => gaFlt; set => gaFlt = value; }

        private string dEqu;

        public string DEqu { get => dEqu; set => dEqu = value; }

        /// <summary>
        /// DBufU, DBufD and DBufTransCond are stored as given, with no check between them.
        /// </summary>
        private string dBufU;

        public string DBufU { get => dBufU; set => dBufU = value; }

        private string dBufD;

        public string DBufD { get => dBufD; set => dBufD = value; }

        private string dBufTransCond;

        public string DBufTransCond { get => dBufTransCond; set => dBufTransCond = value; }

        private string dteInt;

        public string DTEInt { get => dteInt; set => dteInt = value; }

        private string vPerCon;

        public string VPerCon { get => vPerCon; set => vPerCon = value; }

        private string vPerCnt;

        public string VPerCnt { get => vPerCnt; set => vPerCnt = value; }

        /// <summary>
        /// Holds the nested entries by reference. The getter returns the same List instance, so
        /// adding to it changes this object's state, while assigning a new list replaces it. No
        /// constructor creates the list, so it is null on a fresh instance, and calling Add through
        /// the property throws until a list has been assigned.
        /// </summary>
        private List<M010TIMER6CmpConfigParameter> m010TIMER6CmpConfigParameters;

        public List<M010TIMER6CmpConfigParameter> M010TIMER6CmpConfigParameters { get => m010TIMER6CmpConfigParameters; set => m010TIMER6CmpConfigParameters = value; }
    }
}
