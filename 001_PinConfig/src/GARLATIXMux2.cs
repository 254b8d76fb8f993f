namespace PinConfig
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Custom Control class pour GARLATIX 2-input multiplexeur, drawn like GARLATIXMux5.
    /// </summary>
    internal class GARLATIXMux2 : GARLATIXMuxN
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;

        public RadioButton RadioButton1 { get => radioButton1; set => radioButton1 = value; }
        public RadioButton RadioButton2 { get => radioButton2; set => radioButton2 = value; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Text above the multiplexer cell</param>
        /// <param name="centerPoint">Coordinates for the center of the cell</param>
        /// <param name="height">Height of the trapezed</param>
        public GARLATIXMux2(string name, Point centerPoint, double height)
        {
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.Height = height;
            // The Set helper redraws with the same kTopLine and angle.
            this.Trapzoid = DrawTrapzoid(centerPoint.X, centerPoint.Y, height, 2.0, (Math.PI / 3.0), Brushes.Black, Brushes.LightBlue);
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
                this.CenterPoint.Y - this.Height / 2);
        }
        public Point GetInput2()
        {
            return new Point(
                this.CenterPoint.X - (this.Height) / 2,
                this.CenterPoint.Y + this.Height / 2);
        }
        public Point GetOutput()
        {
            return new Point(
                this.CenterPoint.X + (this.Height) / 2,
                this.CenterPoint.Y);
        }
    }
}
