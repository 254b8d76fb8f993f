namespace PinConfig
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Custom Control class pour GARLATIX 3-input multiplexeur, drawn like GARLATIXMux5.
    /// </summary>
    internal class GARLATIXMux3 : GARLATIXMuxN
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;

        public RadioButton RadioButton1 { get => radioButton1; set => radioButton1 = value; }
        public RadioButton RadioButton2 { get => radioButton2; set => radioButton2 = value; }
        public RadioButton RadioButton3 { get => radioButton3; set => radioButton3 = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Text above the multiplexer cell</param>
        /// <param name="centerPoint">Coordinates for the center of the cell</param>
        /// <param name="height">Height of the trapezed</param>
        public GARLATIXMux3(string name, Point centerPoint, double height)
        {
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.Height = height;
            // The Set helper redraws with the same kTopLine and angle.
            this.Trapzoid = DrawTrapzoid(centerPoint.X, centerPoint.Y, height, 3.0, (Math.PI / 3.0), Brushes.Black, Brushes.LightBlue);
            // The buttons share GroupName = name, so only one input can be selected. The inputs
            // sit on the left edge, one height apart and centred on the centre (see GetInputN).
            this.radioButton1 = new RadioButton
            {
                GroupName = name,
            };
            this.radioButton2 = new RadioButton
            {
                GroupName = name,
            };
            this.radioButton3 = new RadioButton
            {
                GroupName = name,
            };
            this.Output = new Point(centerPoint.X + height / 2.0, centerPoint.Y);
            this.TB = new TextBlock
            {
                Text = name,
                FontSize = 12.0,
            };
        }

        /// <summary>
        /// These getters recompute from CenterPoint and Height, so they follow a redraw.
        /// </summary>
        public Point GetInput1()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y - this.Height);
        }
        public Point GetInput2()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y);
        }
        public Point GetInput3()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y + this.Height);
        }
        public Point GetOutput()
        {
            return new Point(
                this.CenterPoint.X + (this.Height) / 2,
                this.CenterPoint.Y);
        }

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
