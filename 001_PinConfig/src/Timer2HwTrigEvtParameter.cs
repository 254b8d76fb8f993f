/*
 * Has the same members as Timer0HwTrigEvtParameter plus PwmEn, Cnt3En and Cnt4En, but is a
 * separate class with no inheritance. All flags start false and Evt starts null. The flags are
 * independent, so setting En to false leaves the others as they were.
 */
namespace PinConfig
{
    class Timer2HwTrigEvtParameter
    {
        private bool en;

        public bool En { get => en; set => en = value; }

        private string evt;

        public string Evt { get => evt; set => evt = value; }


        private bool pwmEn;

        public bool PwmEn { get => pwmEn; set => pwmEn = value; }


        private bool cnt1En;

        public bool Cnt1En { get => cnt1En; set => cnt1En = value; }

        private bool cnt2En;

        public bool Cnt2En { get => cnt2En; set => cnt2En = value; }

        private bool cnt3En;

        public bool Cnt3En { get => cnt3En; set => cnt3En = value; }

        private bool cnt4En;

        public bool Cnt4En { get => cnt4En; set => cnt4En = value; }
    }
}
