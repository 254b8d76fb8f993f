namespace PinConfig
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A divider or selector of the clock diagram (CLKDivList): a ComboBox (CBox) of texts such
    /// as "/4" or "*8", centred on CenterPoint and WidthK heights wide. A divider made with the
    /// parameterless constructor and never placed stays off the canvas, but its CBox is usable.
    /// </summary>
    internal class HDSCCLKDiv
    {
        private string name;
        private Point centerPoint;
        private double height;
        private double widthK;
        private ComboBox cBox;

        public string Name { get => name; set => name = value; }
        public Point CenterPoint { get => centerPoint; set => centerPoint = value; }
        public double Height { get => height; set => height = value; }
        public double WidthK { get => widthK; set => widthK = value; }
        public ComboBox CBox { get => cBox; set => cBox = value; }

        public HDSCCLKDiv()
        {
            this.CBox = new ComboBox
            {
                FontSize = 12.0,
            };
        }

        /// <summary>
        /// Middle of the left edge of the box; follows CenterPoint after a redraw.
        /// </summary>
        public Point GetInput()
        {
            return new Point(this.CenterPoint.X - this.WidthK * this.Height / 2, this.CenterPoint.Y);
        }

        /// <summary>
        /// Middle of the right edge of the box.
        /// </summary>
        public Point GetOutput()
        {
            return new Point(this.CenterPoint.X + this.WidthK * this.Height / 2, this.CenterPoint.Y);
        }
    }
}
