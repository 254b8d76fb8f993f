namespace PinConfig
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;

    /// <summary>
    /// Common part of the GARLATIX multiplexers drawn on the clock diagram (MuxList holds them).
    /// Each MuxN builds its own trapezoid, radio buttons and input points around CenterPoint.
    /// </summary>
    internal abstract class GARLATIXMuxN
    {
        private string name;
        private Point centerPoint;
        private double height;
        private Polygon trapzoid;
        private Point output;
        private TextBlock tb;

        /// <summary>Text above the cell, also the RadioButton group and the lookup key in MuxList.</summary>
        public string Name { get => name; set => name = value; }
        public Point CenterPoint { get => centerPoint; set => centerPoint = value; }
        public double Height { get => height; set => height = value; }
        public Polygon Trapzoid { get => trapzoid; set => trapzoid = value; }
        public Point Output { get => output; set => output = value; }
        public TextBlock TB { get => tb; set => tb = value; }
    }
}
