/*
 * Holds eight settings as plain string fields with simple accessors; nothing validates, converts
 * or reports changes.
 */
namespace PinConfig
{
    public class LVDConfigParameter
    {
        string act;

        public string Act
        {
            get { return act; }
            set { act = value; }
        }

        /// <summary>
        /// HTEN, RTEN and FTEN are three independent strings; the class does not keep them
        /// consistent with each other or with TriggerMode.
        /// </summary>
        string hten;

        public string HTEN
        {
            get { return hten; }
            set { hten = value; }
        }

        string rten;

        public string RTEN
        {
            get { return rten; }
            set { rten = value; }
        }

        string ften;

        public string FTEN
        {
            get { return ften; }
            set { ften = value; }
        }

        string triggerMode;

        public string TriggerMode
        {
            get { return triggerMode; }
            set { triggerMode = value; }
        }

        string source;

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        string vtds;

        public string VTDS
        {
            get { return vtds; }
            set { vtds = value; }
        }

        /// <summary>
        /// FltTime is stored as text, so any unit handling or numeric parsing is left to the code
        /// that reads it.
        /// </summary>
        string fltTime;

        public string FltTime
        {
            get { return fltTime; }
            set { fltTime = value; }
        }
    }
}
