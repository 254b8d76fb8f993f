/*
 * Holds one channel's settings as a plain mutable record: a counter name, a channel name, an
 * enable flag and a run of text settings. It checks nothing, sets no defaults and raises no
 * events, so a reader gets back exactly what was written.
 */
namespace PinConfig
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly; each property
    /// reads and writes its backing field directly.
    /// </summary>
    class M010TIMER0ConfigParameter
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
        /// En is a value type, so it can never be null and starts as false.
        /// </summary>
        private bool en;

        public bool En { get => en; set => en = value; }

        /// <summary>
        /// PERABR and the settings after it are kept as strings and never parsed here, so any text,
        /// empty or null, is stored as given.
        /// </summary>
        private string perabr;

        public string PERABR { get => perabr; set => perabr = value; }

        private string usartTO;

        public string USARTTO { get => usartTO; set => usartTO = value; }

        private string rtb;

        public string RTB { get => rtb; set => rtb = value; }

        private string clkSrc;

        public string ClkSrc { get => clkSrc; set => clkSrc = value; }

        private string clkDiv;

        public string ClkDiv { get => clkDiv; set => clkDiv = value; }

        private string funMode;

        public string FunMode { get => funMode; set => funMode = value; }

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
    }
}
