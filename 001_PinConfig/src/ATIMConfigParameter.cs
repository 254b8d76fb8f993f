/*
 * Four plain holders for advanced timer settings: timer, pulse-width capture, capture and compare.
 * Each property is a bare get/set over a private string. There is no change event, trimming,
 * conversion or check of allowed values, so each getter returns exactly the last text assigned, or
 * null before any assignment. Unlike ADCCH, nothing is announced when a value changes, so a reader
 * must read again to see new text. The classes share no base type and no state; MODE, CT, PRS and
 * IRQ appear in all four, but each instance keeps its own copy.
 */
namespace PinConfig
{
    /// <summary>
    /// Advanced timer settings for timer mode, kept as text exactly as set.
    /// </summary>
    class ATIMTimerConfigParameter
    {
        /// <summary>
        /// The seven fields start as null, and a getter returns null until its setter has run.
        /// </summary>
        private string mode;
        private string ct;
        private string prs;
        private string md;
        private string togen;
        private string moe;
        private string irq;
        /// <summary>
        /// A pass-through with no check: an empty or null string is stored as given, and so is text
        /// that suits no timer mode.
        /// </summary>
        public string MODE
        {
            get { return mode; }
            set { mode = value; }
        }

        public string CT
        {
            get { return ct; }
            set { ct = value; }
        }

        /// <summary>
        /// CT and PRS recur in every holder below; setting them on one instance leaves every other
        /// instance unchanged.
        /// </summary>
        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        public string MD
        {
            get { return md; }
            set { md = value; }
        }

        public string TOGEN
        {
            get { return togen; }
            set { togen = value; }
        }

        public string MOE
        {
            get { return moe; }
            set { moe = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }

    /// <summary>
    /// Advanced timer settings for pulse-width capture mode, kept as text exactly as set.
    /// </summary>
    class ATIMPWCConfigParameter
    {
        /// <summary>
        /// Thirteen fields, none shared with ATIMTimerConfigParameter; each starts as null.
        /// </summary>
        private string mode;
        private string ct;
        private string prs;
        private string oneshot;
        private string ts;
        private string iA0S;
        private string iB0S;
        private string etp;
        private string fltet;
        private string fltA0;
        private string fltB0;
        private string edge;
        private string irq;
        /// <summary>
        /// MODE is not checked against the mode this class is named for; any text is kept.
        /// </summary>
        public string MODE
        {
            get { return mode; }
            set { mode = value; }
        }

        public string CT
        {
            get { return ct; }
            set { ct = value; }
        }

        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        /// <summary>
        /// This ONESHOT and the one in ATIMCmpConfigParameter are separate values; nothing copies
        /// one to the other.
        /// </summary>
        public string ONESHOT
        {
            get { return oneshot; }
            set { oneshot = value; }
        }

        public string TS
        {
            get { return ts; }
            set { ts = value; }
        }

        /// <summary>
        /// IA0S and IB0S, like FLTA0 and FLTB0, come in pairs stored separately, so the two halves
        /// can hold different text.
        /// </summary>
        public string IA0S
        {
            get { return iA0S; }
            set { iA0S = value; }
        }

        public string IB0S
        {
            get { return iB0S; }
            set { iB0S = value; }
        }

        public string ETP
        {
            get { return etp; }
            set { etp = value; }
        }

        /// <summary>
        /// FLTET is independent of FLTA0 and FLTB0; setting one leaves the others as they were.
        /// </summary>
        public string FLTET
        {
            get { return fltet; }
            set { fltet = value; }
        }

        public string FLTA0
        {
            get { return fltA0; }
            set { fltA0 = value; }
        }

        public string FLTB0
        {
            get { return fltB0; }
            set { fltB0 = value; }
        }

        public string EDGE
        {
            get { return edge; }
            set { edge = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }

    /// <summary>
    /// Advanced timer settings for capture mode, kept as text exactly as set.
    /// </summary>
    class ATIMCapConfigParameter
    {
        /// <summary>
        /// Nine fields. DIR and CSACSB also appear in the compare holder, but each class keeps its
        /// own.
        /// </summary>
        private string mode;
        private string ct;
        private string prs;
        private string dir;
        private string csacsb;
        private string crcf;
        private string fltxx;
        private string ccpxx;
        private string irq;
        public string MODE
        {
            get { return mode; }
            set { mode = value; }
        }

        public string CT
        {
            get { return ct; }
            set { ct = value; }
        }

        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        public string DIR
        {
            get { return dir; }
            set { dir = value; }
        }

        public string CSACSB
        {
            get { return csacsb; }
            set { csacsb = value; }
        }

        public string CRCF
        {
            get { return crcf; }
            set { crcf = value; }
        }

        /// <summary>
        /// FLTXX and CCPXX are each a single string, stored as given.
        /// </summary>
        public string FLTXX
        {
            get { return fltxx; }
            set { fltxx = value; }
        }

        public string CCPXX
        {
            get { return ccpxx; }
            set { ccpxx = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }

    /// <summary>
    /// Advanced timer settings for compare mode, kept as text exactly as set.
    /// </summary>
    class ATIMCmpConfigParameter
    {
        /// <summary>
        /// Twenty-eight fields, the most of the four holders; each starts as null and none depends
        /// on another.
        /// </summary>
        private string mode;
        private string ct;
        private string prs;
        private string dir;
        private string comp;
        private string pwM2S;
        private string oneshot;
        private string urs;
        private string buffpen;
        private string csacsb;
        private string ocmax;
        private string ccpax;
        private string buffea;
        private string cisa;
        private string ocmbx;
        private string ccpbx;
        private string buffeb;
        private string cisb;
        private string ud;
        private string ov;
        private string bke;
        private string safeen;
        private string bksa;
        private string bksb;
        private string bkp;
        private string fltbk;
        private string dten;
        private string irq;
        public string MODE
        {
            get { return mode; }
            set { mode = value; }
        }

        public string CT
        {
            get { return ct; }
            set { ct = value; }
        }

        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        public string DIR
        {
            get { return dir; }
            set { dir = value; }
        }

        public string COMP
        {
            get { return comp; }
            set { comp = value; }
        }

        /// <summary>
        /// The property is spelled PWM2S while its field is pwM2S; the property spelling is the
        /// public name.
        /// </summary>
        public string PWM2S
        {
            get { return pwM2S; }
            set { pwM2S = value; }
        }

        public string ONESHOT
        {
            get { return oneshot; }
            set { oneshot = value; }
        }

        public string URS
        {
            get { return urs; }
            set { urs = value; }
        }

        public string BUFFPEN
        {
            get { return buffpen; }
            set { buffpen = value; }
        }

        public string CSACSB
        {
            get { return csacsb; }
            set { csacsb = value; }
        }

        /// <summary>
        /// OCMAX, CCPAX, BUFFEA and CISA have B counterparts below. All eight are separate strings,
        /// so setting the A side leaves the B side as it was.
        /// </summary>
        public string OCMAX
        {
            get { return ocmax; }
            set { ocmax = value; }
        }

        public string CCPAX
        {
            get { return ccpax; }
            set { ccpax = value; }
        }

        public string BUFFEA
        {
            get { return buffea; }
            set { buffea = value; }
        }

        public string CISA
        {
            get { return cisa; }
            set { cisa = value; }
        }

        public string OCMBX
        {
            get { return ocmbx; }
            set { ocmbx = value; }
        }

        public string CCPBX
        {
            get { return ccpbx; }
            set { ccpbx = value; }
        }

        public string BUFFEB
        {
            get { return buffeb; }
            set { buffeb = value; }
        }

        public string CISB
        {
            get { return cisb; }
            set { cisb = value; }
        }

        public string UD
        {
            get { return ud; }
            set { ud = value; }
        }

        public string OV
        {
            get { return ov; }
            set { ov = value; }
        }

        /// <summary>
        /// BKE, SAFEEN, BKSA, BKSB, BKP and FLTBK are independent strings; setting BKE neither
        /// clears nor fills the others.
        /// </summary>
        public string BKE
        {
            get { return bke; }
            set { bke = value; }
        }

        public string SAFEEN
        {
            get { return safeen; }
            set { safeen = value; }
        }

        public string BKSA
        {
            get { return bksa; }
            set { bksa = value; }
        }

        public string BKSB
        {
            get { return bksb; }
            set { bksb = value; }
        }

        public string BKP
        {
            get { return bkp; }
            set { bkp = value; }
        }

        public string FLTBK
        {
            get { return fltbk; }
            set { fltbk = value; }
        }

        /// <summary>
        /// DTEN is stored like the rest, with no link to any other field.
        /// </summary>
        public string DTEN
        {
            get { return dten; }
            set { dten = value; }
        }

        /// <summary>
        /// As in every holder here, IRQ ends the list and is read back exactly as written.
        /// </summary>
        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }
}
