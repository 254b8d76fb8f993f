/*
 * Builds the WPF shapes of a transformer symbol from a center point and a size. A constructor
 * computes the connection points and creates arcs for the winding turns, straight paths, filled
 * dots and a caption text block, all scaled from Length, and exposes them as properties; nothing
 * here adds them to a canvas. The Draw helpers create new shapes, while the Modify helpers rewrite
 * the geometry or canvas position of shapes already built and keep the same instances. Every
 * coordinate is a fraction of length, such as 1/3 or 7/6, computed in double arithmetic, so no
 * integer truncation occurs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Globalization;

namespace SOCLib
{
    public class GARLATIXTransformer
    {
        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        /// <summary>
        /// Connection points at the upper and lower ends of the left and right sides; the
        /// four-argument constructor moves the right ones further out and adds RMConnecter.
        /// </summary>
        public Point LUConnecter { get; set; }
        public Point LDConnecter { get; set; }
        public Point RUConnecter { get; set; }
        public Point RDConnecter { get; set; }
        public TextBlock TBlock { get; set; }
        /// <summary>
        /// In the three-argument constructor Path1 to Path6 are winding arcs and Path7 and Path8
        /// are the two straight core lines; in the type 1 constructor Path1 to Path9 are all arcs
        /// and Path10 is a straight line, so the same property can hold a different part.
        /// </summary>
        public Path Path1 { get; set; }
        public Path Path2 { get; set; }
        public Path Path3 { get; set; }
        public Path Path4 { get; set; }
        public Path Path5 { get; set; }
        public Path Path6 { get; set; }
        public Path Path7 { get; set; }
        public Path Path8 { get; set; }
        /// <summary>
        /// Filled dots beside the windings; RightE1 is set only by the type 1 constructor.
        /// </summary>
        public Ellipse LeftE { get; set; }
        public Ellipse RightE { get; set; }
        public Path Path9 { get; set; }
        public Path Path10 { get; set; }
        public Ellipse RightE1 { get; set; }
        /// <summary>
        /// Midpoint of the right side, set only by the four-argument constructor.
        /// </summary>
        public Point RMConnecter { get; set; }

        public GARLATIXTransformer()
        {

        }
        /// <summary>
        /// For center (100,100) and length 60, LUConnecter is (80,70), LDConnecter (80,130),
        /// RUConnecter (120,70) and RDConnecter (120,130); each winding is three arcs of radius 10
        /// spanning 20 units each, the core lines run at x 96.25 and 103.75 from y 60 to 140, and
        /// dots of radius 3.75 sit at (70,80) and (130,80).
        /// </summary>
        public GARLATIXTransformer(string name, Point center, double length)
        {
            this.Name = name;
            this.Center = center;
            this.Length = length;
            this.LUConnecter = new Point(center.X - length * 1 / 3, center.Y - length * 1 / 2);
            this.LDConnecter = new Point(center.X - length * 1 / 3, center.Y + length * 1 / 2);
            this.RUConnecter = new Point(center.X + length * 1 / 3, center.Y - length * 1 / 2);
            this.RDConnecter = new Point(center.X + length * 1 / 3, center.Y + length * 1 / 2);
            // The text block gets its size, text and font but no canvas position here.
            this.TBlock = new TextBlock();
            this.TBlock.Width = length;
            this.TBlock.Height = length * 1 / 2;
            this.TBlock.Text = name;
            this.TBlock.FontSize = 12;
            // Each arc's chord is length/3 and its radius length/6, so each turn is an exact half
            // circle; the left winding sweeps clockwise and the right one counterclockwise, so the
            // two bulge in opposite directions.
            this.Path1 = DrawArc(new Point(center.X - length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
            this.Path2 = DrawArc(new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
            this.Path3 = DrawArc(new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
            this.Path4 = DrawArc(new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
            this.Path5 = DrawArc(new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
            this.Path6 = DrawArc(new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
            // The core lines extend 2/3 of length above and below the center, past the windings,
            // which span only half of length each way.
            this.Path7 = DrawPath(new Point(center.X - length * 1 / 16, center.Y - length * 4 / 6), new[] { new Point(center.X - length * 1 / 16, center.Y + length * 4 / 6) });
            this.Path8 = DrawPath(new Point(center.X + length * 1 / 16, center.Y - length * 4 / 6), new[] { new Point(center.X + length * 1 / 16, center.Y + length * 4 / 6) });
            this.LeftE = DrawEllipse(new Point(center.X - length * 1 / 2, center.Y - length * 1 / 3), length * 1 / 16);
            this.RightE = DrawEllipse(new Point(center.X + length * 1 / 2, center.Y - length * 1 / 3), length * 1 / 16);
        }
        /// <summary>
        /// Only type 1 creates shapes; any other type still sets the connection points and the text
        /// block but leaves every Path and Ellipse null.
        /// </summary>
        public GARLATIXTransformer(string name, Point center, double length, int type)
        {
            this.Name = name;
            this.Center = center;
            this.Length = length;
            this.LUConnecter = new Point(center.X - length * 1 / 3, center.Y - length * 1 / 2);
            this.LDConnecter = new Point(center.X - length * 1 / 3, center.Y + length * 1 / 2);
            // The right side spans 7/6 of length above and below the center, and RMConnecter marks
            // its middle; with center (100,100) and length 60 the right points are (120,30),
            // (120,100) and (120,170).
            this.RUConnecter = new Point(center.X + length * 1 / 3, center.Y - length * 7 / 6);
            this.RDConnecter = new Point(center.X + length * 1 / 3, center.Y + length * 7 / 6);
            this.RMConnecter = new Point(center.X + length * 1 / 3, center.Y);
            this.TBlock = new TextBlock();
            this.TBlock.Width = length;
            this.TBlock.Height = length * 1 / 2;
            this.TBlock.Text = name;
            this.TBlock.FontSize = 8;
            if (type == 1)
            {
                this.Path1 = DrawArc(new Point(center.X - length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
                this.Path2 = DrawArc(new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
                this.Path3 = DrawArc(new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
                // Six arcs of length/3 each cover the right side from -7/6 to -1/6 and from +1/6
                // to +7/6 of length; the gap around the center is bridged by the straight Path10,
                // where RMConnecter lies.
                this.Path4 = DrawArc(new Point(center.X + length * 1 / 3, center.Y - length * 7 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 5 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path5 = DrawArc(new Point(center.X + length * 1 / 3, center.Y - length * 5 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path6 = DrawArc(new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path7 = DrawArc(new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path8 = DrawArc(new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 5 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path9 = DrawArc(new Point(center.X + length * 1 / 3, center.Y + length * 5 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 7 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
                this.Path10 = DrawPath(new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new[] { new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6) });
                // The dots sit beside the upper left winding, near the top of the right side and
                // beside the lower right winding.
                this.LeftE = DrawEllipse(new Point(center.X - length * 1 / 2, center.Y - length * 1 / 3), length * 1 / 16);
                this.RightE = DrawEllipse(new Point(center.X + length * 1 / 2, center.Y - length * 1 / 1), length * 1 / 16);
                this.RightE1 = DrawEllipse(new Point(center.X + length * 1 / 2, center.Y + length * 1 / 3), length * 1 / 16);
            }
        }
        /// <summary>
        /// Creates a new unfilled Path holding one figure with a single arc segment from startPoint
        /// to endPoint and a black stroke 2 units wide; the arguments pass straight into the
        /// ArcSegment constructor.
        /// </summary>
        public Path DrawArc(Point startPoint, Point endPoint, Size size, double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            Path p = new Path();
            PathGeometry pg = new PathGeometry();
            PathFigure pf = new PathFigure();
            pf.StartPoint = startPoint;
            pg.Figures.Add(pf);
            ArcSegment arc = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pf.Segments.Add(arc);
            p.Data = pg;
            p.Stroke = Brushes.Black;
            p.StrokeThickness = 2;
            return p;
        }
        /// <summary>
        /// Replaces the geometry of the given Path with a new one-arc figure, resets its stroke and
        /// returns the same instance, so a shape that is already referenced keeps its identity
        /// while its outline changes.
        /// </summary>
        public Path ModifyArc(Path arc, Point startPoint, Point endPoint, Size size, double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            PathGeometry pg = new PathGeometry();
            PathFigure pf = new PathFigure();
            pf.StartPoint = startPoint;
            pg.Figures.Add(pf);
            ArcSegment arcs = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pf.Segments.Add(arcs);
            arc.Data = pg;
            arc.Stroke = Brushes.Black;
            arc.StrokeThickness = 2;
            return arc;
        }

        /// <summary>
        /// Builds path markup such as "M 80 70 L 80 130 " and parses it; invariant culture keeps
        /// the decimal mark a period, because a comma would be read as a separator and split 96,25
        /// into two numbers.
        /// </summary>
        public Path DrawPath(Point startPoint, Point[] points)
        {
            Path p = new Path
            {
                Stroke = Brushes.Black,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round
            };
            string abs = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point item in points)
            {
                abs += "L " + item.X.ToString(CultureInfo.InvariantCulture) + " " + item.Y.ToString(CultureInfo.InvariantCulture) + " ";
            }
            p.Data = System.Windows.Media.Geometry.Parse(abs);
            return p;
        }

        /// <summary>
        /// Rebuilds the markup the same way and swaps it into an existing Path, leaving its stroke
        /// settings untouched; params lets callers list the points directly.
        /// </summary>
        public void ModifyPath(Path path, Point startPoint, params Point[] points)
        {
            string abs = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point item in points)
            {
                abs += "L " + item.X.ToString(CultureInfo.InvariantCulture) + " " + item.Y.ToString(CultureInfo.InvariantCulture) + " ";
            }
            path.Data = System.Windows.Media.Geometry.Parse(abs);
        }

        /// <summary>
        /// Width and height are twice the radius and the top-left corner is offset by the radius,
        /// so the circle centers on the given point; the Canvas attached properties take effect
        /// only when the ellipse is a child of a Canvas.
        /// </summary>
        public Ellipse DrawEllipse(Point center, double radius)
        {
            Ellipse e = new Ellipse
            {
                Fill = Brushes.Black,
                Width = radius * 2,
                Height = radius * 2,
            };
            Canvas.SetTop(e, center.Y - radius);
            Canvas.SetLeft(e, center.X - radius);
            return e;
        }

        /// <summary>
        /// Only moves the ellipse: radius sets the offset, but Width and Height keep their old
        /// values, so the circle stays centered only when the radius used at creation is passed
        /// again.
        /// </summary>
        public void ModifyEllipse(Ellipse ellipse, Point center, double radius)
        {
            Canvas.SetTop(ellipse, center.Y - radius);
            Canvas.SetLeft(ellipse, center.X - radius);
        }
    }


}
