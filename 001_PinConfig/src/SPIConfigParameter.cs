/*
 * Holds nine settings as plain string fields with simple accessors and no validation, defaults or
 * change notification, so each starts null.
 */
namespace PinConfig
{
    public class SPIConfigParameter
    {
        string mstr;

        public string MSTR
        {
            get { return mstr; }
            set { mstr = value; }
        }

        string cm;

        public string CM
        {
            get { return cm; }
            set { cm = value; }
        }

        string width;

        public string Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// CPOL and CPHA are kept as two separate strings; the class does not combine them or check
        /// how they pair.
        /// </summary>
        string cpol;

        public string CPOL
        {
            get { return cpol; }
            set { cpol = value; }
        }

        string cpha;

        public string CPHA
        {
            get { return cpha; }
            set { cpha = value; }
        }

        string ssm;

        public string SSM
        {
            get { return ssm; }
            set { ssm = value; }
        }

        /// <summary>
        /// BRR is text like the rest, so any numeric use of it needs parsing by the reader.
        /// </summary>
        string brr;

        public string BRR
        {
            get { return brr; }
            set { brr = value; }
        }

        string lsbf;

        public string LSBF
        {
            get { return lsbf; }
            set { lsbf = value; }
        }

        string irq;

        public string Irq
        {
            get { return irq; }
            set { irq = value; }
        }
    }
}
