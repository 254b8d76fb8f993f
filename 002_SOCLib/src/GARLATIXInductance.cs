/*
 * Builds a symbol made of three equal half-circle arcs laid end to end along a horizontal line
 * through the center, with connection points at both ends and a label. One constructor adds a
 * small filled dot at the center. The other constructor skips the dot and, for type 1, adds a
 * straight bar above the arcs. DrawArc creates the arcs and ModifyArc reshapes them; DrawEllipse
 * creates the dot and ModifyEllipse moves it; DrawPath and ModifyPath handle straight lines. The
 * dot is positioned with Canvas attached properties, so its position takes effect only inside a
 * Canvas.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SOCLib
{
    public class GARLATIXInductance
    {
        #region "property"

        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        public Point LConnecter { get; set; }
        public Point RConnecter { get; set; }
        public TextBlock TBlock { get; set; }

        public Path Path1 { get; set; }
        public Path Path2 { get; set; }
        public Path Path3 { get; set; }

        /// <summary>
        /// This is the straight bar above the arcs; it is set only when the typed constructor gets
        /// type 1 and stays null otherwise.
        /// </summary>
        public Path Path4 { get; set; }
        /// <summary>
        /// This is the center dot; the constructor that takes a type leaves it null.
        /// </summary>
        public Ellipse CenterE { get; set; }

        #endregion

        #region "Construct"
        public GARLATIXInductance()
        {

        }

        public GARLATIXInductance(string name, Point center, double length)
        {
            Name = name;
            Center = center;
            Length = length;
            LConnecter = new Point(center.X-length*1.0/2.0,center.Y);
            RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
            TBlock = new TextBlock();
            // The label is a square whose side is half the symbol's length.
            TBlock.Width = length * 1.0 / 2.0;
            TBlock.Height = length * 1.0 / 2.0;
            TBlock.Text = name;
            TBlock.FontSize = 12;

            // Each arc has a chord of length/3 and a radius of length/6, so the chord is a full
            // diameter and each arc is a half circle. A clockwise sweep from left to right bows it
            // above the line on screen, where Y grows downward. With length 60 at (0,0), the arcs
            // are (-30,0)→(-10,0), (-10,0)→(10,0) and (10,0)→(30,0), each with radius 10 and
            // topping out at y -10.
            Path1 = DrawArc(new Point(center.X - length * 3.0 / 6.0, center.Y),
                            new Point(center.X - length * 1.0 / 6.0, center.Y),
                            new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                            0,false,SweepDirection.Clockwise,true);
            Path2 = DrawArc(new Point(center.X - length * 1.0 / 6.0, center.Y),
                           new Point(center.X + length * 1.0 / 6.0, center.Y),
                           new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                           0, false, SweepDirection.Clockwise, true);
            Path3 = DrawArc(new Point(center.X + length * 1.0 / 6.0, center.Y),
                          new Point(center.X + length * 3.0 / 6.0, center.Y),
                          new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                          0, false, SweepDirection.Clockwise, true);
            // The dot's radius is length/20, for example 3 when length is 60.
            CenterE = DrawEllipse(center, length*1.0/20.0);
        }

        /// <summary>
        /// This constructor draws the same connecters, label and arcs as the other one but no
        /// center dot; type decides whether the bar is drawn.
        /// </summary>
        public GARLATIXInductance(string name, Point center, double length, int type)
        {
            Name = name;
            Center = center;
            Length = length;
            LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
            RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
            TBlock = new TextBlock();
            TBlock.Width = length * 1.0 / 2.0;
            TBlock.Height = length * 1.0 / 2.0;
            TBlock.Text = name;
            TBlock.FontSize = 12;

            Path1 = DrawArc(new Point(center.X - length * 3.0 / 6.0, center.Y),
                            new Point(center.X - length * 1.0 / 6.0, center.Y),
                            new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                            0, false, SweepDirection.Clockwise, true);
            Path2 = DrawArc(new Point(center.X - length * 1.0 / 6.0, center.Y),
                           new Point(center.X + length * 1.0 / 6.0, center.Y),
                           new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                           0, false, SweepDirection.Clockwise, true);
            Path3 = DrawArc(new Point(center.X + length * 1.0 / 6.0, center.Y),
                          new Point(center.X + length * 3.0 / 6.0, center.Y),
                          new Size(length * 1.0 / 6.0, length * 1.0 / 6.0),
                          0, false, SweepDirection.Clockwise, true);
            // The bar spans the full length at length/4 above the line, which clears the arc tops
            // at length/6. For length 60 it sits at y -15, which is 5 above the arcs.
            if (type == 1)
                Path4 = DrawPath(new Point(center.X - length * 3.0 / 6.0, center.Y - length * 1.0 / 4.0),
                            new Point[] { new Point(center.X + length * 3.0 / 6.0, center.Y - length * 1.0 / 4.0) });
        }
        #endregion
        /// <summary>
        /// Wraps a single ArcSegment from startPoint to endPoint in one figure and passes the
        /// caller's flags through unchanged. Unlike DrawPath, no line join is set.
        /// </summary>
        public Path DrawArc(Point startPoint, Point endPoint, Size size, double rotationAngle,
            bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            Path resultPath = new Path();
            //创建图形对象
            PathGeometry geo = new PathGeometry();

            //创建路径图形
            PathFigure figure = new PathFigure();
            figure.StartPoint = startPoint;
            geo.Figures.Add(figure);
            ArcSegment arc = new ArcSegment(endPoint, size, rotationAngle,
                isLargeArc, sweepDirection, isStroked);
            figure.Segments.Add(arc);

            resultPath.Data = geo;
            resultPath.Stroke = Brushes.Black;
            resultPath.StrokeThickness = 2;
            return resultPath;
        }
        /// <summary>
        /// Gives the existing Path a new arc geometry and returns that same instance. The rotation,
        /// large-arc flag and sweep are fixed to 0, small and clockwise, so an arc first drawn with
        /// other flags takes these values after the call.
        /// </summary>
        public Path ModifyArc(Path arc, Point startPoint, Point endPoint, Size size)
        {
            //创建图形对象
            PathGeometry geo = new PathGeometry();

            //创建路径图形
            PathFigure figure = new PathFigure();
            figure.StartPoint = startPoint;
            geo.Figures.Add(figure);
            ArcSegment arcsegment = new ArcSegment(endPoint, size, 0,
                false, SweepDirection.Clockwise, true);
            figure.Segments.Add(arcsegment);

            arc.Data = geo;
            arc.Stroke = Brushes.Black;
            arc.StrokeThickness = 2;
            return arc;
        }
        /// <summary>
        /// The width and height are twice the radius, and the top-left corner is set one radius up
        /// and left of the center, so the dot is centered there inside a Canvas.
        /// </summary>
        public Ellipse DrawEllipse(Point center,double radius)
        {
            Ellipse ellipse = new Ellipse()
            {
                Fill = Brushes.Black,
                Width = radius * 2,
                Height = radius * 2,
            };
            Canvas.SetTop(ellipse, center.Y - radius);
            Canvas.SetLeft(ellipse, center.X - radius);
            return ellipse;
        }

        /// <summary>
        /// This only moves the ellipse; its size is unchanged, so radius must equal half its
        /// current width or the ellipse ends up off center.
        /// </summary>
        public void ModifyEllipse(Ellipse ellipse, Point center, double radius)
        {
            Canvas.SetTop(ellipse, center.Y - radius);
            Canvas.SetLeft(ellipse, center.X - radius);
        }

        /// <summary>
        /// Used here for the bar. The numbers are written with InvariantCulture so the parser sees
        /// '.' decimals under any locale.
        /// </summary>
        public Path DrawPath(Point startPoint, Point[] points)
        {
            Path path = new Path()
            {
                Stroke = Brushes.Black, //1.创建笔刷对象
                StrokeThickness = 2,     //2.宽度
                StrokeLineJoin = PenLineJoin.Round //3.连接点设置为圆角
            };
            string pointstr = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point point in points)
                pointstr += "L " + point.X.ToString(CultureInfo.InvariantCulture) + " " + point.Y.ToString(CultureInfo.InvariantCulture) + " ";

            //4.解析路径字符串（M：MoveTo 绝对位置移动到点(x,y) L：LineTo 绝对位置用线段连接到点(x,y)）
            path.Data = Geometry.Parse(pointstr);
            return path;
        }

        /// <summary>
        /// Swaps in new polyline data while keeping the Path's stroke settings, for example to move
        /// the bar along with the arcs.
        /// </summary>
        public void ModifyPath(Path path, Point startPoint, params Point[] points)
        {
            string pointstr = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point point in points)
                pointstr += "L " + point.X.ToString(CultureInfo.InvariantCulture) + " " + point.Y.ToString(CultureInfo.InvariantCulture) + " ";

            //4.解析路径字符串（M：MoveTo 绝对位置移动到点(x,y) L：LineTo 绝对位置用线段连接到点(x,y)）
            path.Data = Geometry.Parse(pointstr);
        }
    }
}
