/*
 * Holds one set of clock settings as eleven string auto-properties with no defaults, checks or
 * change notification, so every value starts null.
 */
namespace PinConfig
{
    public class L015ClockConfigure
    {
        
        public string CLKSW { get; set; }
        public string REFSEL { get; set; }
        public string XTL { get; set; }
        public string XTH { get; set; }
        public string RCH { get; set; }
        public string RCL { get; set; }
        public string DIVN { get; set; }
        public string HCLKPrs { get; set; }
        public string PCLKPrs { get; set; }
        public string HCLK { get; set; }
        public string PCLK { get; set; }
    }
}
