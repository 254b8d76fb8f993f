/*
 * Builds the drawing pieces for one coil symbol around a center point: four connection points, a
 * label, and two black zigzag polylines of the same span. Path1 runs horizontally and Path2
 * vertically. All of the geometry is fixed when the parameterized constructor runs, so changing
 * Center or Length afterwards moves nothing. DrawPath turns a start point and a list of corners
 * into a stroked Path. ModifyPath rewrites the geometry of a Path that already exists, so that
 * Path keeps its stroke settings.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SOCLib
{
    public class GARLATIXCoil
    {
        #region "property"

        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        public Point LConnecter { get; set; }
        public Point RConnecter { get; set; }
        public TextBlock TBlock { get; set; }

        public Path Path1 { get; set; }

        public Point UConnecter { get; set; }
        public Point DConnecter { get; set; }
        public Path Path2 { get; set; }
        #endregion

        #region "Construct"
        public GARLATIXCoil()
        {

        }

        public GARLATIXCoil(string name, Point center, double length)
        {
            Name = name;
            Center = center;
            Length = length;
            // The connection points sit length/2 from the center on each axis, which is exactly
            // where Path1 (left and right) and Path2 (top and bottom) start and end.
            LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
            RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
            UConnecter = new Point(center.X, center.Y - length * 1.0 / 2.0);
            DConnecter = new Point(center.X, center.Y + length * 1.0 / 2.0);
            TBlock = new TextBlock();
            TBlock.Width = length;
            // Only the label's size is set here, as wide as the symbol and half as tall, so where
            // it is placed is left to the caller.
            TBlock.Height = length * 1.0 / 2.0;
            TBlock.Text = name;
            TBlock.FontSize = 12;

            // The span is cut into 28ths: a straight lead over the outer quarter on each side,
            // then seven corners alternating length/12 below and above the axis. With length 56
            // and center (0,0) the points run (-28,0), (-14,0), (-12,4.67), (-8,-4.67) …
            // (12,4.67), (14,0), (28,0).
            Path1 = DrawPath(new Point(center.X - length * 14.0 / 28.0, center.Y),
                    new Point[] {new Point(center.X - length * 7.0 / 28.0, center.Y),
                                new Point(center.X - length * 6.0 / 28.0, center.Y+length * 1.0 / 12.0),
                                new Point(center.X - length * 4.0 / 28.0, center.Y-length * 1.0 / 12.0),
                                new Point(center.X - length * 2.0 / 28.0, center.Y+length * 1.0 / 12.0),
                                new Point(center.X + length * 0.0 / 28.0, center.Y-length * 1.0 / 12.0),
                                new Point(center.X + length * 2.0 / 28.0, center.Y+length * 1.0 / 12.0),
                                new Point(center.X + length * 4.0 / 28.0, center.Y-length * 1.0 / 12.0),
                                new Point(center.X + length * 6.0 / 28.0, center.Y+length * 1.0 / 12.0),
                                new Point(center.X + length * 7.0 / 28.0, center.Y),
                                new Point(center.X + length * 14.0 / 28.0, center.Y)
                    }
                );

            // This is the same zigzag turned onto the vertical axis, with the X and Y roles
            // swapped so the corners alternate length/12 right and left of the center line.
            Path2 = DrawPath(new Point(center.X, center.Y - length * 14.0 / 28.0),
                        new Point[] {new Point(center.X, center.Y - length * 7.0 / 28.0),
                                new Point(center.X + length * 1.0 / 12.0, center.Y - length * 6.0 / 28.0),
                                new Point(center.X - length * 1.0 / 12.0, center.Y - length * 4.0 / 28.0),
                                new Point(center.X + length * 1.0 / 12.0, center.Y - length * 2.0 / 28.0),
                                new Point(center.X - length * 1.0 / 12.0, center.Y + length * 0.0 / 28.0),
                                new Point(center.X + length * 1.0 / 12.0, center.Y + length * 2.0 / 28.0),
                                new Point(center.X - length * 1.0 / 12.0, center.Y + length * 4.0 / 28.0),
                                new Point(center.X + length * 1.0 / 12.0, center.Y + length * 6.0 / 28.0),
                                new Point(center.X, center.Y + length * 7.0 / 28.0),
                                new Point(center.X, center.Y + length * 14.0 / 28.0)
                    }
                );
        }

        #endregion
        /// <summary>
        /// Writes the points as path markup, with one M for the start and one L per corner, and
        /// then parses it. With an empty array the result is a lone start point and no visible
        /// line. InvariantCulture keeps '.' as the decimal mark, because a locale comma would be
        /// read by the parser as a separator.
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
        /// Builds the same markup as DrawPath but only replaces the Data of the given Path, so its
        /// brush, thickness and round joins are kept.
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
