using System.Collections.Generic;

namespace PinConfig
{
    /// <summary>
    /// One package of one part, read from an FP\*.xml file by XmlSerializer (root element FootPrint).
    /// </summary>
    public class FootPrint
    {
        /// <summary>Part number and package, e.g. HC32F460KETA-LQFP64; empty before a part is chosen,
        /// so the family tests (Name.Contains) find no family.</summary>
        public string Name { get; set; } = "";

        /// <summary>Layout: 0 = BGA grid, 2 = two sides, 4 = four sides, 14 = fixed 14 pins, -1 = WLCSP grid.</summary>
        public int Side { get; set; }

        /// <summary>Rows (and columns) of a BGA/WLCSP grid.</summary>
        public int SideNum { get; set; }

        /// <summary>Columns of a WLCSP grid.</summary>
        public int SideNumx { get; set; }

        public List<Pin> PinList { get; set; } = new List<Pin>();
    }

    public class Pin
    {
        /// <summary>Pin position; becomes the pin button's Name.</summary>
        public string Index { get; set; }

        /// <summary>Pin text, e.g. PA01.</summary>
        public string Content { get; set; }

        public List<Signal> SignalList { get; set; } = new List<Signal>();
    }

    public class Signal
    {
        public string Name { get; set; }

        /// <summary>"Anal" = analog, anything else digital.</summary>
        public string Style { get; set; }

        /// <summary>Alternate-function number.</summary>
        public string Func { get; set; }
    }

    /// <summary>
    /// Package faces; back (0) is the Side value of a grid package, which has no per-pin label boxes.
    /// </summary>
    public static class valueFace
    {
        public const int back = 0;
    }
}
