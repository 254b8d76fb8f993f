/*
 * Holds seven clock trim settings as strings behind plain get/set pairs. Nothing raises a change
 * event, validates or converts, so each getter returns exactly the last text assigned, or null
 * before any assignment.
 */
namespace PinConfig
{
    /// <summary>
    /// Clock trim settings, kept as text exactly as set.
    /// </summary>
    class CTRIMConfigParameter
    {
        /// <summary>
        /// The fields are independent; setting SRC, for example, leaves PRS and STEP untouched.
        /// </summary>
        private string mdauto;
        private string src;
        private string prs;
        private string ost;
        private string step;
        private string etrflt;
        private string irq;
        public string MDAUTO
        {
            get { return mdauto; }
            set { mdauto = value; }
        }

        public string SRC
        {
            get { return src; }
            set { src = value; }
        }

        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        public string OST
        {
            get { return ost; }
            set { ost = value; }
        }

        public string STEP
        {
            get { return step; }
            set { step = value; }
        }

        public string ETRFLT
        {
            get { return etrflt; }
            set { etrflt = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }
}
