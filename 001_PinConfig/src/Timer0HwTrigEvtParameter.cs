/*
 * Holds an En flag, an Evt string and the Cnt1En and Cnt2En flags as plain fields. The bools start
 * false and Evt starts null, and nothing links one field to another.
 */
namespace PinConfig
{
    class Timer0HwTrigEvtParameter
    {
        private bool en;

        public bool En { get => en; set => en = value; }

        private string evt;

        public string Evt { get => evt; set => evt = value; }

        private bool cnt1En;

        public bool Cnt1En { get => cnt1En; set => cnt1En = value; }

        private bool cnt2En;

        public bool Cnt2En { get => cnt2En; set => cnt2En = value; }
    }
}
