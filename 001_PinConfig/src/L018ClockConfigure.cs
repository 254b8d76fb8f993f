/*
 * Holds one set of clock settings as fifteen string auto-properties with no checks or
 * notification. Every value, including the HCLK and PCLK entries, starts null and is stored as
 * text.
 */
namespace PinConfig
{
    public class L018ClockConfigure
    {

        public string CLKSRC { get; set; }
        public string XTH { get; set; }
        public string PLLSRC { get; set; }
        public string DIVN { get; set; }
        public string MULM { get; set; }
        public string OD { get; set; }
        public string RCH { get; set; }
        public string DIV { get; set; }
        public string RCL { get; set; }
        public string HCLKPrs { get; set; }
        public string PCLK0Prs { get; set; }
        public string PCLK1Prs { get; set; }
        public string HCLK { get; set; }
        public string PCLK0 { get; set; }
        public string PCLK1 { get; set; }
    }
}
