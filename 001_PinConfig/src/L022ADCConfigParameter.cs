/*
 * Holds seven ADC settings as strings that callers set and read back unchanged. Each starts as
 * null, and no setter parses or checks its value, so even a numeric setting is stored as its text.
 */
namespace PinConfig
{
    /// <summary>
    /// ADC settings handed to the code templates, kept as text exactly as set.
    /// </summary>
    class L022ADCConfigParameter
    {
        private string mode;
        private string ckDiv;
        private string sam;
        private string refVol;
        private string chSel;
        private string extTrigger;
        private string irq;
        /// <summary>
        /// Mode and the other properties are independent, so setting ChSel does not change
        /// ExtTrigger or Irq.
        /// </summary>
        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public string CkDiv
        {
            get { return ckDiv; }
            set { ckDiv = value; }
        }

        public string Sam
        {
            get { return sam; }
            set { sam = value; }
        }

        public string RefVol
        {
            get { return refVol; }
            set { refVol = value; }
        }

        public string ChSel
        {
            get { return chSel; }
            set { chSel = value; }
        }

        public string ExtTrigger
        {
            get { return extTrigger; }
            set { extTrigger = value; }
        }

        public string Irq
        {
            get { return irq; }
            set { irq = value; }
        }

    }
}
