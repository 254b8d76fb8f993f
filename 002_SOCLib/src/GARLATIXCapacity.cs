/*
 * Builds the WPF shapes for one schematic capacitor symbol from a center point and a length, and
 * keeps connection points that a caller can wire to. The constructor works out five connection
 * points and eight black Path shapes, all in absolute coordinates scaled by length. It uses
 * DrawArc for the one arc and DrawPath for the straight segments. ModifyArc and ModifyPath rewrite
 * an existing Path's geometry in place. Nothing here adds the shapes or TBlock to a panel, and
 * TBlock is given no position.
 */
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Globalization;

namespace SOCLib
{
    /// <summary>
    /// HDSC原理图中电容的封装，包含有电容名称、中心点坐标及长度
    /// </summary>
    public class GARLATIXCapacity
    {
        /// <summary>
        /// 电容名称，如R1、C5
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 中心点坐标
        /// </summary>
        public Point Center { get; set; }
        /// <summary>
        /// 电阻、电容长度
        /// </summary>
        public double Length { get; set; }


        /// <summary>
        /// 顶端连接点坐标
        /// </summary>
        public Point UConnecter { get; set; }

        /// <summary>
        /// 底部连接点坐标
        /// </summary>
        public Point DConnecter { get; set; }

        /// <summary>
        /// 显示名称的TextBlock
        /// </summary>
        public TextBlock TBlock { get; set; }

        /// <summary>
        /// 圆弧Path1
        /// </summary>
        public System.Windows.Shapes.Path Path1 { get; set; }
        /// <summary>
        /// Path2
        /// </summary>
        public System.Windows.Shapes.Path Path2 { get; set; }
        /// <summary>
        /// Path3
        /// </summary>
        public System.Windows.Shapes.Path Path3 { get; set; }
        /// <summary>
        /// Path4
        /// </summary>
        public System.Windows.Shapes.Path Path4 { get; set; }

        /// <summary>
        /// 底部第二连接点坐标
        /// </summary>
        public Point DConnecter1 { get; set; }

        /// <summary>
        /// Path5
        /// </summary>
        public System.Windows.Shapes.Path Path5 { get; set; }
        /// <summary>
        /// Path6
        /// </summary>
        public System.Windows.Shapes.Path Path6 { get; set; }
        /// <summary>
        /// Path7
        /// </summary>
        public System.Windows.Shapes.Path Path7 { get; set; }
        /// <summary>
        /// Path8
        /// </summary>
        public System.Windows.Shapes.Path Path8 { get; set; }

        /// <summary>
        /// 左侧连接点坐标
        /// </summary>
        public Point LConnecter { get; set; }

        /// <summary>
        /// 右侧连接点坐标
        /// </summary>
        public Point RConnecter { get; set; }


        /// <summary>
        /// Leaves every Point at (0,0) and every shape and TBlock null; only the three-argument
        /// constructor builds the geometry.
        /// </summary>
        public GARLATIXCapacity()
        {
        }

        public GARLATIXCapacity(string name, Point center, double length)
        {
            Name = name;
            Center = center;
            Length = length;
            // Each connection point lies on a drawn line: UConnecter on Path2, DConnecter1 on the
            // Path5/Path6 line, LConnecter on Path7 and RConnecter on Path8; DConnecter sits
            // halfway between center and DConnecter1. Example: center (100,100) and length 48 give
            // U (100,94), D (100,103), D1 (100,106), L (94,100), R (106,100).
            UConnecter = new Point(center.X, center.Y - length * 1.0 / 8);
            DConnecter = new Point(center.X, center.Y + length * 1.0 / 16);
            DConnecter1 = new Point(center.X, center.Y + length * 1.0 / 8);
            LConnecter = new Point(center.X - length * 1.0 / 8, center.Y);
            RConnecter = new Point(center.X + length * 1.0 / 8, center.Y);


            //显示名称的TextBlock
            TBlock = new TextBlock();
            // length is a double, so length * 2 / 2 equals length and the block is a square with
            // side length.
            TBlock.Width = length * 2 / 2;
            TBlock.Height = length * 2 / 2;
            TBlock.Text = name;
            TBlock.FontSize = 12;

            // The chord is length wide, and both radii are 2*length with the small-arc flag set,
            // so the bow is shallow: for length 48 the radius is 96, the half-chord is 24, and the
            // rise is 96 - sqrt(96² - 24²), about 3.05.
            Path1 = DrawArc(new Point(center.X - length * 3 / 6, center.Y + length * 1 / 8),
                new Point(center.X + length * 3 / 6, center.Y + length * 1 / 8), new Size(length * 12 / 6, length * 12 / 6), 0, false, SweepDirection.Clockwise, true);
            Path2 = DrawPath(new Point(center.X - length * 3 / 6, center.Y - length * 1 / 8), new Point[] { new Point(center.X + length * 3 / 6, center.Y - length * 1 / 8) });
            // Path3 and Path4 are each length/6 long and cross at their midpoints, (cx + length/4,
            // cy - 3*length/8), forming a small plus sign above and to the right of the center.
            Path3 = DrawPath(new Point(center.X + length * 1 / 6, center.Y - length * 3 / 8), new Point[] { new Point(center.X + length * 2 / 6, center.Y - length * 3 / 8) });
            Path4 = DrawPath(new Point(center.X + length * 3 / 12, center.Y - length * 7 / 24), new Point[] { new Point(center.X + length * 3 / 12, center.Y - length * 11 / 24) });
            // Path5 repeats the straight chord between the arc's endpoints; Path6 lies on the same
            // line but spans only 2*length/3.
            Path5 = DrawPath(new Point(center.X - length * 3 / 6, center.Y + length * 1 / 8), new Point[] { new Point(center.X + length * 3 / 6, center.Y + length * 1 / 8) });
            Path6 = DrawPath(new Point(center.X - length * 2 / 6, center.Y + length * 1 / 8), new Point[] { new Point(center.X + length * 2 / 6, center.Y + length * 1 / 8) });
            // Path7 and Path8 are vertical lines of full height length, length/4 apart, passing
            // through LConnecter and RConnecter.
            Path7 = DrawPath(new Point(center.X - length * 1 / 8, center.Y - length * 1 / 2), new Point[] { new Point(center.X - length * 1 / 8, center.Y + length * 1 / 2) });
            Path8 = DrawPath(new Point(center.X + length * 1 / 8, center.Y - length * 1 / 2), new Point[] { new Point(center.X + length * 1 / 8, center.Y + length * 1 / 2) });

        }

        /// <summary>
        /// Wraps one ArcSegment in a single-figure PathGeometry starting at startPoint; size gives
        /// the ellipse radii, and the result is stroked black at thickness 2 with no fill.
        /// </summary>
        public System.Windows.Shapes.Path DrawArc(Point startPoint, Point endPoint, Size size,
            double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            System.Windows.Shapes.Path arc = new System.Windows.Shapes.Path();
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathGeometry.Figures.Add(pathFigure);

            ArcSegment arcSegment = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pathFigure.Segments.Add(arcSegment);
            arc.Data = pathGeometry;
            arc.Stroke = Brushes.Black;
            arc.StrokeThickness = 2;

            return arc;
        }

        /// <summary>
        /// Replaces arc.Data with a new one-arc geometry instead of editing the old segments, and
        /// returns the same Path instance. Rotation, large-arc and sweep are fixed at 0, false and
        /// Clockwise, whatever the arc was first drawn with, and the stroke is reset to black at 2.
        /// </summary>
        public System.Windows.Shapes.Path ModifyArc(System.Windows.Shapes.Path arc, Point startPoint, Point endPoint, Size size)
        {
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = startPoint;
            pathGeometry.Figures.Add(pathFigure);

            ArcSegment arcSegment = new ArcSegment(endPoint, size, 0, false, SweepDirection.Clockwise, true);
            pathFigure.Segments.Add(arcSegment);
            arc.Data = pathGeometry;
            arc.Stroke = Brushes.Black;
            arc.StrokeThickness = 2;
            return arc;
        }
        /// <summary>
        /// 画Path
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="points"></param>
        /// <returns></returns>
        public System.Windows.Shapes.Path DrawPath(Point startPoint, Point[] points)
        {
            // Round joins only matter when points has more than one entry, where consecutive line
            // segments meet.
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path()
            {
                Stroke = Brushes.Black,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round
            };
            // Invariant digits, because Geometry.Parse reads '.' as the decimal separator.
            string ss = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            // Each point adds an absolute LineTo, so start (10,20) with points {(30,20)} yields "M
            // 10 20 L 30 20 ". An empty array leaves only a move and draws nothing.
            foreach (var point in points)
                ss = ss + "L " + point.X.ToString(CultureInfo.InvariantCulture) + " " + point.Y.ToString(CultureInfo.InvariantCulture) + " ";
            path.Data = Geometry.Parse(ss);
            return path;
        }
        /// <summary>
        /// 修改Path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="startPoint"></param>
        /// <param name="points"></param>
        public void ModifyPath(System.Windows.Shapes.Path path, Point startPoint, params Point[] points)
        {
            // Builds the same path text as DrawPath but replaces only Data; the stroke, thickness
            // and line join already on path are kept.
            string ss = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (var point in points)
                ss = ss + "L " + point.X.ToString(CultureInfo.InvariantCulture) + " " + point.Y.ToString(CultureInfo.InvariantCulture) + " ";
            path.Data = Geometry.Parse(ss);
        }

    }
}
