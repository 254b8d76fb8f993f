/*
 * Stores one set of clock settings as plain fields behind accessors, with no validation,
 * conversion or change notification. Almost every value is text, which leaves parsing to whoever
 * reads it; En is the only bool and HCLK the only integer. Because nothing raises events, a view
 * bound to these properties is not told about changes made after it reads them.
 */
namespace PinConfig
{
    public class L010ClockConfigure
    {
        #region UI
        private bool en;
        private string xtal;
        private string hrc;
        private string pllsrc;

        /// <summary>
        /// The UPLL and MPLL groups use the same five suffixes, M, N, RS, QS and PS. Each field is
        /// stored separately, with no link between the two groups.
        /// </summary>
        private string upllm;
        private string uplln;
        private string upllrs;
        private string upllqs;
        private string upllps;

        private string mpllm;
        private string mplln;
        private string mpllrs;
        private string mpllqs;
        private string mpllps;

        /// <summary>
        /// These fourteen string fields are independent selections; the class does not relate one
        /// to another or to HCLK.
        /// </summary>
        private string cksw;
        private string hclks;
        private string excks;
        private string pclk0s;
        private string pclk1s;
        private string pclk3s;
        private string tpiucks;
        private string pclk2s;
        private string pclk4s;
        private string pericks;
        private string usbcks;
        private string i2sncks;
        private string canncks;
        private string mcanncks;

        /// <summary>
        /// As the only integer setting, HCLK starts at 0 rather than null when never assigned.
        /// </summary>
        private int hclk;

        /// <summary>
        /// The Xtal fields below hold their options as text and, like the rest, start null.
        /// </summary>
        private string xtalDrv;

        private string xtalMode;

        private string xtalSuperDrv;

        private string xtalStableTime;

        private string xtal32Drv;

        private string xtal32Filter;

        /// <summary>
        /// The MCO1 and MCO2 groups each pair an enable value, a source and a divider, all as
        /// strings, so the enable is text here rather than a bool like En.
        /// </summary>
        private string mco1e;
        private string mco1Src;
        private string mco1Div;

        private string mco2e;
        private string mco2Src;
        private string mco2Div;
        /// <summary>
        /// Expression-bodied accessors just read and write the matching field, so null or any text
        /// is accepted unchanged.
        /// </summary>
        public bool En { get => en; set => en = value; }
        public string XTAL { get => xtal; set => xtal = value; }
        public string HRC { get => hrc; set => hrc = value; }
        public string PLLSRC { get => pllsrc; set => pllsrc = value; }
        public string UPLLM { get => upllm; set => upllm = value; }
        public string UPLLN { get => uplln; set => uplln = value; }
        public string UPLLRS { get => upllrs; set => upllrs = value; }
        public string UPLLQS { get => upllqs; set => upllqs = value; }
        public string UPLLPS { get => upllps; set => upllps = value; }
        public string MPLLM { get => mpllm; set => mpllm = value; }
        public string MPLLN { get => mplln; set => mplln = value; }
        public string MPLLRS { get => mpllrs; set => mpllrs = value; }
        public string MPLLQS { get => mpllqs; set => mpllqs = value; }
        public string MPLLPS { get => mpllps; set => mpllps = value; }
        public string CKSW { get => cksw; set => cksw = value; }
        public string HCLKS { get => hclks; set => hclks = value; }
        public string EXCKS { get => excks; set => excks = value; }
        public string PCLK0S { get => pclk0s; set => pclk0s = value; }
        public string PCLK1S { get => pclk1s; set => pclk1s = value; }
        public string PCLK3S { get => pclk3s; set => pclk3s = value; }
        public string TPIUCKS { get => tpiucks; set => tpiucks = value; }
        public string PCLK2S { get => pclk2s; set => pclk2s = value; }
        public string PCLK4S { get => pclk4s; set => pclk4s = value; }
        public string PERICKS { get => pericks; set => pericks = value; }
        public string USBCKS { get => usbcks; set => usbcks = value; }
        public string I2SnCKS { get => i2sncks; set => i2sncks = value; }
        public string CANnCKS { get => canncks; set => canncks = value; }
        public string MCANnCKS { get => mcanncks; set => mcanncks = value; }
        public int HCLK { get => hclk; set => hclk = value; }
        public string XtalDrv { get => xtalDrv; set => xtalDrv = value; }
        public string XtalMode { get => xtalMode; set => xtalMode = value; }
        public string XtalSuperDrv { get => xtalSuperDrv; set => xtalSuperDrv = value; }
        public string XtalStableTime { get => xtalStableTime; set => xtalStableTime = value; }
        public string Xtal32Drv { get => xtal32Drv; set => xtal32Drv = value; }
        public string Xtal32Filter { get => xtal32Filter; set => xtal32Filter = value; }
        public string MCO1E { get => mco1e; set => mco1e = value; }
        public string MCO1Src { get => mco1Src; set => mco1Src = value; }
        public string MCO1Div { get => mco1Div; set => mco1Div = value; }
        public string MCO2E { get => mco2e; set => mco2e = value; }
        public string MCO2Src { get => mco2Src; set => mco2Src = value; }
        public string MCO2Div { get => mco2Div; set => mco2Div = value; }
        #endregion
    }
}
