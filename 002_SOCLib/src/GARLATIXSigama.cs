/*
 * Builds a circular schematic symbol as separate WPF shapes: an ellipse, a text block and four
 * connection points on the outline. Depending on the constructor, it adds a two-arc wave, a
 * diagonal cross with a small × and +, or a + above a −. Arcs come from DrawArc or
 * DrawArcWithStroke and straight strokes from DrawPathWithStrike, all in absolute coordinates. The
 * ellipse and text only get size or content, not a position. ModifyArc and ModifyPath replace an
 * existing shape's geometry in place.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;

namespace SOCLib
{
    public class GARLATIXSigama
    {
        public string Name { get; set; } // 元件名称
        public Point Center { get; set; } // 元件中心点坐标
        /// <summary>
        /// Radius is used as the ellipse's width and height, so the drawn circle's true radius is
        /// Radius/2. The connectors, set Radius/2 from the centre, therefore lie on the outline.
        /// </summary>
        public double Radius { get; set; } // 元件半径
        public Point UConnecter { get; set; } // 上连接点坐标
        public Point DConnecter { get; set; } // 下连接点坐标
        public Point LConnecter { get; set; } // 左连接点坐标
        public Point RConnecter { get; set; } // 右连接点坐标
        public TextBlock TBlock { get; set; }  
        public Ellipse Ellipse { get; set; }
        /// <summary>
        /// The first two constructors store the wave arcs here. The type constructor reuses Path1
        /// for its minus bar and leaves Path2 null.
        /// </summary>
        public Path Path1 { get; set; }
        public Path Path2 { get; set; }
        /// <summary>
        /// X1 and X2 form the large cross and X3 and X4 the small ×; only the brush constructor
        /// sets them.
        /// </summary>
        public Path X1 { get; set;}
        public Path X2 { get; set;}
        public Path X3 { get; set;}
        public Path X4 { get; set;}
        public Path Add1 { get; set;}
        public Path Add2 { get; set;}

        public GARLATIXSigama()
        {
        }
        /// <summary>
        /// Example with center (100,100) and radius 40: the ellipse is 40×40, UConnecter is
        /// (100,80) and LConnecter is (80,100). The arcs join (86.7,100), (100,100) and
        /// (113.3,100).
        /// </summary>
        public GARLATIXSigama(string name,string textBlock,Point center,double radius, int textBlockFontSize)
        {
            Name = name;
            Center = center;
            Radius = radius;
            UConnecter = new Point(center.X, center.Y - (radius*1.0/2));
            DConnecter = new Point(center.X, center.Y + (radius * 1.0 / 2));
            LConnecter = new Point(center.X - (radius * 1.0 / 2), center.Y);
            RConnecter = new Point(center.X + (radius * 1.0 / 2), center.Y);
            TBlock = new TextBlock();
            TBlock.Text = textBlock;
            TBlock.FontSize = textBlockFontSize;
            // 创建椭圆对象
            Ellipse = new Ellipse
            {
                Width = radius,
                Height = radius,
                Stroke = Brushes.Black,
                StrokeThickness = 2
            };
            //绘制两段圆弧
            Path1 = DrawArc(new Point(center.X - (radius * 1.0 / 3), center.Y), center, new Size(radius * 1.0/6, radius * 1.0 / 6), 0, false, SweepDirection.Clockwise, true);
            // Each chord is radius/3 long and each arc radius is radius/6, so each arc is exactly
            // a half circle. Opposite sweep directions put the halves on opposite sides of the
            // centre line, which forms one wave.
            Path2 = DrawArc(center, new Point(center.X + (radius * 1.0 / 3), center.Y), new Size(radius * 1.0 / 6, radius * 1.0 / 6), 0, false, SweepDirection.Counterclockwise, true);
        }
        /// <summary>
        /// Same circle and wave, but brush also colours the text and ellipse. Adds the cross, the
        /// small × and the +.
        /// </summary>
        public GARLATIXSigama(string name, string textBlock, Point center, double radius, int textBlockFontSize,Brush brush)
        {
            Name = name;
            Center = center;
            Radius = radius;
            UConnecter = new Point(center.X, center.Y - (radius * 1.0 / 2));
            DConnecter = new Point(center.X, center.Y + (radius * 1.0 / 2));
            LConnecter = new Point(center.X - (radius * 1.0 / 2), center.Y);
            RConnecter = new Point(center.X + (radius * 1.0 / 2), center.Y);
            TBlock = new TextBlock();
            TBlock.Text = textBlock;
            TBlock.FontSize = textBlockFontSize;
            TBlock.Foreground = brush;
            // 创建椭圆对象
            Ellipse = new Ellipse
            {
                Width = radius,
                Height = radius,
                Stroke = brush,
                StrokeThickness = 2
            };
            //绘制两段圆弧
            Path1 = DrawArcWithStroke(new Point(center.X - (radius * 1.0 / 3), center.Y), center, new Size(radius * 1.0 / 6, radius * 1.0 / 6), 0, brush,false, SweepDirection.Clockwise, true);
            Path2 = DrawArcWithStroke(center, new Point(center.X + (radius * 1.0 / 3), center.Y), new Size(radius * 1.0 / 6, radius * 1.0 / 6), 0, brush,false, SweepDirection.Counterclockwise, true);
            //绘制十字
            X1 = DrawPathWithStrike(new Point(center.X - radius * Math.Sqrt(2.0) / 4, center.Y- radius * Math.Sqrt(2.0) / 4), new Point[] { new Point(center.X + radius * Math.Sqrt(2.0) / 4, center.Y + radius * Math.Sqrt(2.0) / 4) }, brush);
            X2 = DrawPathWithStrike(new Point(center.X - radius * Math.Sqrt(2.0) / 4, center.Y + radius * Math.Sqrt(2.0) / 4), new Point[] { new Point(center.X + radius * Math.Sqrt(2.0) / 4, center.Y - radius * Math.Sqrt(2.0) / 4) }, brush);
            // The small × is centred at (cx - radius/4, cy); offsets of radius·√2/16 give arms
            // radius/8 long, 5 for radius 40.
            X3 = DrawPathWithStrike(new Point(center.X - radius/4 - (radius * Math.Sqrt(2.0) / 16), center.Y - radius * Math.Sqrt(2.0) / 16), new Point[] { new Point(center.X - radius / 4 + (radius * Math.Sqrt(2.0) / 16), center.Y + radius * Math.Sqrt(2.0) / 16) }, brush);
            X4 = DrawPathWithStrike(new Point(center.X - radius / 4 - (radius * Math.Sqrt(2.0) / 16), center.Y+ radius * Math.Sqrt(2.0) / 16), new Point[] { new Point(center.X - radius / 4 + (radius * Math.Sqrt(2.0) / 16), center.Y  - radius * Math.Sqrt(2.0) / 16) }, brush);
            //绘制加号
            Add1 = DrawPathWithStrike(new Point(center.X + radius / 4 - radius / 8, center.Y), new Point[] { new Point(center.X + radius / 4 + radius / 8, center.Y) }, brush);
            // Together with Add1 this forms a + centred at (cx + radius/4, cy) with arms radius/8,
            // mirroring the × on the left.
            Add2 = DrawPathWithStrike(new Point(center.X + radius / 4, center.Y+radius/8), new Point[] { new Point(center.X + radius / 4, center.Y - radius / 8) }, brush);
        }
        /// <summary>
        /// Here the text keeps its default colour and the ellipse stays black; brush colours only
        /// the signs.
        /// </summary>
        public GARLATIXSigama(string name, string textBlock, Point center, double radius, int textBlockFontSize, Brush brush,int type)
        {
            Name = name;
            Center = center;
            Radius = radius;
            UConnecter = new Point(center.X, center.Y - (radius * 1.0 / 2));
            DConnecter = new Point(center.X, center.Y + (radius * 1.0 / 2));
            LConnecter = new Point(center.X - (radius * 1.0 / 2), center.Y);
            RConnecter = new Point(center.X + (radius * 1.0 / 2), center.Y);
            TBlock = new TextBlock();
            TBlock.Text = textBlock;
            TBlock.FontSize = textBlockFontSize;
            // 创建椭圆对象
            Ellipse = new Ellipse
            {
                Width = radius,
                Height = radius,
                Stroke = Brushes.Black,
                StrokeThickness = 2
            };
            // Only type 1 draws inside the circle: a + at cy - radius/4 and a − at cy + radius/4,
            // each radius/4 wide. Any other value leaves every path null.
            if (type==1)
            {
                //绘制加号
                Add1 = DrawPathWithStrike(new Point(center.X - radius / 8, center.Y - radius / 4), new Point[] { new Point(center.X + radius / 8, center.Y - radius / 4) }, brush);
                Add2 = DrawPathWithStrike(new Point(center.X , center.Y - radius / 4 - radius / 8), new Point[] { new Point(center.X, center.Y - radius / 4 + radius / 8) }, brush);
                Path1 = DrawPathWithStrike(new Point(center.X - radius / 8, center.Y + radius / 4), new Point[] { new Point(center.X + radius / 8, center.Y + radius / 4) }, brush);
            }      
        }
        /// <summary>
        /// Wraps one ArcSegment in a single-figure PathGeometry starting at startPoint. The stroke
        /// is 3 thick, one more than the straight strokes.
        /// </summary>
        public Path DrawArc(Point startPoint, Point endPoint, Size size, double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            Path path = new Path();
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathGeometry.Figures.Add(pathFigure);

            ArcSegment arcSegment = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pathFigure.Segments.Add(arcSegment);

            path.Data = pathGeometry;
            path.Stroke = Brushes.Black;
            path.StrokeThickness = 3;

            return path;
        }
        public Path DrawArcWithStroke(Point startPoint, Point endPoint, Size size, double rotationAngle,Brush brush, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            Path path = new Path();
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathGeometry.Figures.Add(pathFigure);

            ArcSegment arcSegment = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pathFigure.Segments.Add(arcSegment);

            path.Data = pathGeometry;
            path.Stroke = brush;
            path.StrokeThickness = 3;

            return path;
        }
        /// <summary>
        /// Replaces the arc geometry of an existing Path with rotation 0, small arc and stroked. It
        /// keeps the Stroke brush and returns the same Path.
        /// </summary>
        public Path ModifyArc(Path arc, Point startPoint, Point endPoint, Size size, SweepDirection sweepDirection)
        {
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathGeometry.Figures.Add(pathFigure);

            ArcSegment arcSegment = new ArcSegment(endPoint, size, 0, false, sweepDirection, true);
            pathFigure.Segments.Add(arcSegment);

            arc.Data = pathGeometry;
            arc.StrokeThickness = 3;

            return arc;
        }
        /// <summary>
        /// Same markup approach as ModifyPath, using invariant formatting so '.' stays the decimal
        /// separator; the polyline gets the given brush, thickness 2 and rounded joins.
        /// </summary>
        public Path DrawPathWithStrike(Point startPoint, Point[] points, Brush brush)
        {
            Path path = new Path
            {
                Stroke = brush,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round
            };
            string pathData = FormattableString.Invariant($"M {startPoint.X} {startPoint.Y} ");
            foreach (Point point in points)
            {
                pathData += FormattableString.Invariant($"L {point.X} {point.Y} ");
            }

            path.Data = Geometry.Parse(pathData);

            return path;
        }
        /// <summary>
        /// Replaces only path.Data, so the Path's brush and thickness are kept.
        /// </summary>
        public void ModifyPath(Path path, Point startPoint, params Point[] points)
        {
            string pathData = FormattableString.Invariant($"M {startPoint.X} {startPoint.Y} ");
            foreach (Point point in points)
            {
                pathData += FormattableString.Invariant($"L {point.X} {point.Y} ");
            }

            path.Data = Geometry.Parse(pathData);
        }

    }
}
