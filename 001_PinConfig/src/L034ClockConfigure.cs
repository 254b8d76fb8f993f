/*
 * Holds twelve string clock settings, with the same names as L015ClockConfigure plus RC48M, and no
 * checks, defaults or change notification.
 */
namespace PinConfig
{
    public class L034ClockConfigure
    {
        
        public string CLKSW { get; set; }
        public string REFSEL { get; set; }
        public string XTL { get; set; }
        public string XTH { get; set; }
        public string RCH { get; set; }
        public string RC48M { get; set; }
        public string RCL { get; set; }
        public string DIVN { get; set; }
        public string HCLKPrs { get; set; }
        public string PCLKPrs { get; set; }
        public string HCLK { get; set; }
        public string PCLK { get; set; }
    }
}
