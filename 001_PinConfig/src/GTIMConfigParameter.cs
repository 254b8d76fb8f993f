/*
 * Holds ten string settings, from OST through IRQ, as plain properties that store and return the
 * value with no validation, parsing or change notification. A new instance has every property
 * null, and any meaning, default or range for these values is applied by the code that reads them.
 */
using System.Windows;

using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PinConfig
{
    /// <summary>
    /// Setters only store the value, so a control bound to these properties does not refresh when
    /// code changes them.
    /// </summary>
    class GTIMConfigParameter
    {
        private string ost;
        private string md;
        private string prs;
        private string togen;
        private string trs;
        private string etp;
        private string etrflt;
        private string ccxm;
        private string ch;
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

        public string ETRFLT
        {
            get { return etrflt; }
            set { etrflt = value; }
        }

        public string CCXM
        {
            get { return ccxm; }
            set { ccxm = value; }
        }

        public string CH
        {
            get { return ch; }
            set { ch = value; }
        }

        public string IRQ
        {
            get { return irq; }
            set { irq = value; }
        }

    }
}
