/*
 * Holds one named set of settings: a Name, an En flag and twenty string options, each a private
 * field behind a plain get and set. There is no validation, default or change notification, so
 * strings start null and En starts false. A bound view sees later changes only when it reads the
 * values again.
 */
namespace PinConfig
{
    public class M010SPIConfigParameter
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// En is the only bool here; every other setting is stored as text, so comparisons against
        /// them are string comparisons.
        /// </summary>
        private bool en;

        public bool En
        {
            get { return en; }
            set { en = value; }
        }

        private string wireMode;
        public string WireMode
        {
            get { return wireMode; }
            set { wireMode = value; }
        }

        private string transMode;
        public string TransMode
        {
            get { return transMode; }
            set { transMode = value; }
        }

        private string masterSlave;
        public string MasterSlave
        {
            get { return masterSlave; }
            set { masterSlave = value; }
        }

        private string modeFaultDetect;
        public string ModeFaultDetect
        {
            get { return modeFaultDetect; }
            set { modeFaultDetect = value; }
        }

        private string parity;
        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        private string spiMode;
        public string SpiMode
        {
            get { return spiMode; }
            set { spiMode = value; }
        }

        /// <summary>
        /// BaudRatePrescale and DataBits are text, so any arithmetic on them needs parsing first,
        /// and they may be null if never assigned.
        /// </summary>
        private string baudRatePrescale;
        public string BaudRatePrescale
        {
            get { return baudRatePrescale; }
            set { baudRatePrescale = value; }
        }

        private string dataBits;
        public string DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        private string firstBit;
        public string FirstBit
        {
            get { return firstBit; }
            set { firstBit = value; }
        }

        private string suspendMode;
        public string SuspendMode
        {
            get { return suspendMode; }
            set { suspendMode = value; }
        }

        private string frameLevel;
        public string FrameLevel
        {
            get { return frameLevel; }
            set { frameLevel = value; }
        }

        private string ctmds;
        public string CTMDS
        {
            get { return ctmds; }
            set { ctmds = value; }
        }

        /// <summary>
        /// The three delay settings are independent strings; nothing orders or limits them relative
        /// to one another.
        /// </summary>
        private string intervalDelay;
        public string IntervalDelay
        {
            get { return intervalDelay; }
            set { intervalDelay = value; }
        }

        private string releaseDelay;
        public string ReleaseDelay
        {
            get { return releaseDelay; }
            set { releaseDelay = value; }
        }

        /// <summary>
        /// The field is setupDelay but the property is SetUpDelay with a capital U, so bindings and
        /// callers must use the property's spelling.
        /// </summary>
        private string setupDelay;
        public string SetUpDelay
        {
            get { return setupDelay; }
            set { setupDelay = value; }
        }

        private string loopBackMode;
        public string LoopBackMode
        {
            get { return loopBackMode; }
            set { loopBackMode = value; }
        }

        private string parityCheck;
        public string ParityCheck
        {
            get { return parityCheck; }
            set { parityCheck = value; }
        }

        /// <summary>
        /// SSPin and SSPinHighValid are stored separately, and nothing requires one to be set when
        /// the other is.
        /// </summary>
        private string ssPin;
        public string SSPin
        {
            get { return ssPin; }
            set { ssPin = value; }
        }

        private string ssPinHighValid;
        public string SSPinHighValid
        {
            get { return ssPinHighValid; }
            set { ssPinHighValid = value; }
        }

        /// <summary>
        /// IntType, like the other fields, accepts any text, including null.
        /// </summary>
        private string intType;
        public string IntType
        {
            get { return intType; }
            set { intType = value; }
        }
    }
}
