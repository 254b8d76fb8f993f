/*
 * Stores one channel's settings as field-backed properties: a counter name, a channel name, the En
 * flag and text settings such as ClkSrc, FunMode, the three polarity strings, FiltDiv, HWCapt, the
 * HW start, stop and zero strings, and the interrupt strings. Nothing is validated and no events
 * are raised.
 */
namespace PinConfig
{
    /// <summary>
    /// Has many members in common with M010TIMER0ConfigParameter but no common base class, so code
    /// that handles both must treat them separately.
    /// </summary>
    class M020TIMER2ConfigParameter
    {
        private string cntName;


        public string CntName { get => cntName; set => cntName = value; }

        private string chName;

        public string CHName
        {
            get { return chName; }
            set { chName = value; }
        }

        /// <summary>
        /// En starts as false, and every string setting starts as null.
        /// </summary>
        private bool en;

        public bool En { get => en; set => en = value; }

        private string perabr;

        public string PERABR { get => perabr; set => perabr = value; }

        private string clkSrc;

        public string ClkSrc { get => clkSrc; set => clkSrc = value; }

        private string clkDiv;

        public string ClkDiv { get => clkDiv; set => clkDiv = value; }

        private string funMode;

        public string FunMode { get => funMode; set => funMode = value; }

        private string startPolarity;

        public string StartPolarity { get => startPolarity; set => startPolarity = value; }

        private string stopPolarity;

        public string StopPolarity { get => stopPolarity; set => stopPolarity = value; }

        private string compareMatchPolarity;

        public string CompareMatchPolarity { get => compareMatchPolarity; set => compareMatchPolarity = value; }

        private string filtDiv;

        public string FiltDiv { get => filtDiv; set => filtDiv = value; }

        private string hwCapt;

        public string HWCapt { get => hwCapt; set => hwCapt = value; }

        private string hwStart;

        public string HWStart { get => hwStart; set => hwStart = value; }

        private string hwStop;

        public string HWStop { get => hwStop; set => hwStop = value; }

        private string hwZero;

        public string HWZero { get => hwZero; set => hwZero = value; }

        private string cmpInt;

        public string CmpInt { get => cmpInt; set => cmpInt = value; }

        private string ovfInt;
        public string OvfInt { get => ovfInt; set => ovfInt = value; }

        /// <summary>
        /// IntType is a separate string from CmpInt and OvfInt; setting it changes neither.
        /// </summary>
        private string intType;

        public string IntType { get => intType; set => intType = value; }
    }
}
