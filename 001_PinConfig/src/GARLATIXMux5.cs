namespace PinConfig
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Custom Control class pour GARLATIX 5-input multiplexeur.
    /// </summary>
    internal class GARLATIXMux5 : GARLATIXMuxN
    {
        private Point input1; 
        private RadioButton radioButton1;
        private Point input2;
        private RadioButton radioButton2;
        private Point input3;
        private RadioButton radioButton3;
        private Point input4;
        private RadioButton radioButton4;
        private Point input5;
        private RadioButton radioButton5;
      

        public Point Input1 { get => input1; set => input1 = value; }
        public RadioButton RadioButton1 { get => radioButton1; set => radioButton1 = value; }
        public Point Input2 { get => input2; set => input2 = value; }
        public RadioButton RadioButton2 { get => radioButton2; set => radioButton2 = value; }
        public Point Input3 { get => input3; set => input3 = value; }
        public RadioButton RadioButton3 { get => radioButton3; set => radioButton3 = value; }
        public Point Input4 { get => input4; set => input4 = value; }
        public RadioButton RadioButton4 { get => radioButton4; set => radioButton4 = value; }
        public Point Input5 { get => input5; set => input5 = value; }
        public RadioButton RadioButton5 { get => radioButton5; set => radioButton5 = value; }
     
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Text above the multiplexer cell</param>
        /// <param name="centerPoint">Coordinates for the center of the cell</param>
        /// <param name="height">Height of the trapezed</param>
        public GARLATIXMux5(string name, Point centerPoint, double height)
        {
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.Height = height;
            // The bevel angle of PI / 3 gives tan = 1.732, so with kTopLine 6.0 and height 10 the
            // narrow right edge is 60 long and the wide left edge is about 71.5.
            this.Trapzoid = DrawTrapzoid(centerPoint.X, centerPoint.Y, height, 6.0, (Math.PI / 3.0), Brushes.Black, Brushes.LightBlue);
            // The five inputs sit on the left edge, x = center - height / 2, spaced one height
            // apart from -2h to +2h around the centre. With the trapezoid's 6.0 ratio they stay
            // inside the left edge.
            this.input1 = new Point(centerPoint.X - height / 2.0, centerPoint.Y - height * 2.0);
            // All five buttons share GroupName = name, so WPF lets only one be checked at a time
            // and that one is the selected input. Two multiplexers with the same name would share
            // one group.
            this.radioButton1 = new RadioButton
            {
                GroupName = name,               
            };
            this.input2 = new Point(centerPoint.X - height / 2.0, centerPoint.Y - height);
            this.radioButton2 = new RadioButton
            {
                GroupName = name,
            };
            this.input3 = new Point(centerPoint.X - height / 2.0, centerPoint.Y);
            this.radioButton3 = new RadioButton
            {
                GroupName = name,               
            };
            this.input4 = new Point(centerPoint.X - height / 2.0, centerPoint.Y + height);
            this.radioButton4 = new RadioButton
            {
                GroupName = name,
            };
            this.input5 = new Point(centerPoint.X - height / 2.0, centerPoint.Y + height * 2.0);
            this.radioButton5 = new RadioButton
            {
                GroupName = name,               
            };
            // The single output is on the right edge at the vertical centre, mirroring the inputs'
            // x offset.
            this.Output = new Point(centerPoint.X + height / 2.0, centerPoint.Y);
            this.TB = new TextBlock
            {
                Text = name,
                FontSize = 12.0,
            };
        }


        /// <summary>
        /// These getters recompute from CenterPoint and Height, not from the stored input fields,
        /// so they follow later changes to either. The Input properties keep the positions set at
        /// construction unless reassigned.
        /// </summary>
        public Point GetInput1()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y - (this.Height * 2));
        }       
        public Point GetInput2()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y - (this.Height));
        }
        public Point GetInput3()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y);
        }
        public Point GetInput4()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y + (this.Height));
        }
        public Point GetInput5()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y + (this.Height *2));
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
        /// <param name="kTopLine">the ratio of the width of the top relative to height (Top / Height) (in this case its 6.0)</param>
        /// <param name="angle">angle of beveled edge in radians (in this case 60 degrees)</param>
        /// <param name="Strokebrush">the color of the border brush</param>
        /// <param name="Fillebrush">the color of the Trapezoid Brush</param>
        /// <returns>returns a polygon in the shape of trapezoid</returns>
        public Polygon DrawTrapzoid(double centerX, double centerY, double height, double kTopLine,
            double angle, Brush Strokebrush, Brush Fillebrush)
        {
            // top of Trapezoid length
            double top = kTopLine * height;
            // bottom length
            double bottom = top + (2 * height) / Math.Tan(angle);
            // short side of the trapezium
            double shortSide = centerX - (height / 2);
            //the long side of the trapezium
            double longSide = centerX + (height) / 2;


            // The left edge runs from point1 to point2 and spans bottom. The right edge runs from
            // point3 to point4 and spans top. Each edge is centred on centerY, so the shape is
            // symmetric about the horizontal axis.
            Point point1 = new Point(shortSide, centerY - bottom / 2);
            Point point2 = new Point(shortSide, centerY + bottom / 2);
            Point point3 = new Point(longSide, centerY + top / 2);
            Point point4 = new Point(longSide, centerY - top / 2);
            // Repeating the first point closes the outline explicitly. A Polygon already closes
            // itself, so this adds a zero-length segment.
            Point point5 = point1;

            Point[] point = { point1, point2, point3, point4, point5 };
            Polygon myPolygon = new Polygon
            {
                Stroke = Strokebrush,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round,
                Fill = Fillebrush,
            };

            for (int i = 0; i < point.Length; i++)
            {
                myPolygon.Points.Add(point[i]);
            }

            return myPolygon;
        }


        /// <summary>
        /// Same geometry as DrawTrapzoid, but the existing polygon is reused so its brushes and its
        /// place in the visual tree stay. Keep the two point calculations in step.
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
