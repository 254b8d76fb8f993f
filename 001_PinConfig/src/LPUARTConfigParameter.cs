/*
 * Holds nine settings as plain string fields behind simple accessors, with no validation or
 * notification, so each value stays null until assigned and any text is accepted.
 */
namespace PinConfig
{
    public class LPUARTConfigParameter
    {
        string stopBits;

        public string StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        string parity;

        public string Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        string frameLength;

        public string FrameLength
        {
            get { return frameLength; }
            set { frameLength = value; }
        }

        string transMode;

        public string TransMode
        {
            get { return transMode; }
            set { transMode = value; }
        }

        string sclkSrc;

        public string SclkSrc
        {
            get { return sclkSrc; }
            set { sclkSrc = value; }
        }

        string sclk;

        public string Sclk
        {
            get { return sclk; }
            set { sclk = value; }
        }

        /// <summary>
        /// The property keeps the BautRate spelling, so code or bindings that refer to it by name
        /// must use this exact spelling.
        /// </summary>
        string bautRate;

        public string BautRate
        {
            get { return bautRate; }
            set { bautRate = value; }
        }

        string hwControl;

        public string HwControl
        {
            get { return hwControl; }
            set { hwControl = value; }
        }

        /// <summary>
        /// Irq is text like the others, so whatever is stored here is passed on unchanged rather
        /// than checked.
        /// </summary>
        string irq;

        public string Irq
        {
            get { return irq; }
            set { irq = value; }
        }
    }
}
