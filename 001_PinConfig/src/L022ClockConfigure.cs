/*
 * Holds the L022 clock settings as ten independent string properties, each a plain get/set wrapper
 * over its own private field, with no parsing, checking or values derived from one another.
 */
namespace PinConfig
{


    /// <summary>
    /// Class contains required parameters to initialize L022 clock 
    /// </summary>
    public class L022ClockConfigure
    {
        public string Source { get => source; set => source = value; }
        public string EXCLK { get => exclk; set => exclk = value; }
        public string RCH { get => rch; set => rch = value; }
        public string RCL { get => rcl; set => rcl = value; }
        public string DIV { get => div; set => div = value; }
        public string HClkPrs { get => hclkPrs; set => hclkPrs = value; }
        public string PClkPrs { get => pclkPrs; set => pclkPrs = value; }
        public string HCLK { get => hclk; set => hclk = value; }
        public string PCLK { get => pclk; set => pclk = value; }
        public string FlashWait { get => flashWait; set => flashWait = value; }

        /// <summary>
        /// Every backing field stays null until a caller assigns it, since the class declares no
        /// constructor or initializer, so readers must handle unset settings.
        /// </summary>
        private string source;
        private string exclk;
        private string rch;
        private string rcl;
        private string div;
        private string hclkPrs;
        private string pclkPrs;
        private string hclk;
        private string pclk;
        private string flashWait;
    }
}
