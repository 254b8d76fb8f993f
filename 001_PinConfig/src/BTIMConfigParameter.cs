namespace PinConfig
{
    /// <summary>
    /// Basic timer settings, kept as text exactly as set.
    /// </summary>
    class BTIMConfigParameter
    {
        private string ost;
        private string md;
        private string prs;
        private string togen;
        private string trs;
        private string etp;
        private string irq;
        public string OST
        {
            get { return ost; }
            set { ost = value; }
        }

        public string MD
        {
            get { return md; }
            set { md = value; }
        }

        public string PRS
        {
            get { return prs; }
            set { prs = value; }
        }

        public string TOGEN
        {
            get { return togen; }
            set { togen = value; }
        }

        public string TRS
        {
            get { return trs; }
            set { trs = value; }
        }

        public string ETP
        {
            get { return etp; }
            set { etp = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }
}
