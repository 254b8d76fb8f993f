namespace PinConfig
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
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

        /// <summary>
        /// This function create a polygon in the shape of a trapezoid
        /// </summary>
        /// <param name="centerX">Main horizontale center point</param>
        /// <param name="centerY">Main vertical center point</param>
        /// <param name="height">the height of the trapezoid</param>
        /// <param name="kTopLine">the ratio of the width of the top relative to height (Top / Height)</param>
        /// <param name="angle">angle of beveled edge in radians</param>
        /// <param name="Strokebrush">the color of the border brush</param>
        /// <param name="Fillebrush">the color of the Trapezoid Brush</param>
        /// <returns>returns a polygon in the shape of trapezoid</returns>
        public Polygon DrawTrapzoid(double centerX, double centerY, double height, double kTopLine,
            double angle, Brush Strokebrush, Brush Fillebrush)
        {
            Polygon myPolygon = new Polygon
            {
                Stroke = Strokebrush,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round,
                Fill = Fillebrush,
            };
            ModifyTrapzoid(myPolygon, centerX, centerY, height, kTopLine, angle);
            return myPolygon;
        }

        /// <summary>
        /// Sets the trapezoid outline: the long left edge (the inputs) and the short right edge
        /// (the output) are both centred on centerY.
        /// </summary>
        public void ModifyTrapzoid(Polygon myPolygon, double centerX, double centerY, double height, double kTopLine,
            double angle)
        {
            // top of Trapezoid length
            double top = kTopLine * height;
            // bottom length
            double bottom = top + (2 * height) / Math.Tan(angle);
            // short side of the trapezium
            double shortSide = centerX - (height / 2);
            //the long side of the trapezium
            double longSide = centerX + (height) / 2;

            Point point1 = new Point(shortSide, centerY - bottom / 2);
            Point point2 = new Point(shortSide, centerY + bottom / 2);
            Point point3 = new Point(longSide, centerY + top / 2);
            Point point4 = new Point(longSide, centerY - top / 2);
            Point point5 = point1;

            Point[] point = { point1, point2, point3, point4, point5 };
            // Clear before refilling, or the new vertices would be appended to the old ones.
            myPolygon.Points.Clear();

            for (int i = 0; i < point.Length; i++)
            {
                myPolygon.Points.Add(point[i]);
            }
        }
    }
}
