/*
 * Builds a boxed symbol: a black rectangle twice as wide as it is tall (Path1), a stroked mark
 * inside it chosen by a one-letter type code (Path2), a label, and connection points on the top
 * and bottom edges. The constructor fixes every position once from the center and length. DrawPath
 * creates a new stroked Path from markup. ModifyPath swaps the geometry of an existing Path and
 * leaves its stroke as it is.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SOCLib
{
    public class GARLATIXFilter
    {
        #region "property"

        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        public Point UConnecter { get; set; }
        public Point DConnecter { get; set; }
        public Point LConnecter { get; set; }
        public Point RConnecter { get; set; }
        public TextBlock TBlock { get; set; }
        public Path Path1 { get; set; }
        public Path Path2 { get; set; }

        #endregion
        #region "Construct"
        public GARLATIXFilter()
        {

        }

        public GARLATIXFilter(string name,string type, Point center, double length, int textBlockFontSize)
        {
            Name = name;
            Center = center;
            Length = length;
            // The connecters sit on the middle of the top and bottom edges, length/4 from the
            // center, because the box is only length/2 tall. With length 80 and center (100,100),
            // the box spans x 60–140 and y 80–120, and the connecters are (100,80) and (100,120).
            UConnecter = new Point(center.X, center.Y - length * 1.0 / 4.0);
            DConnecter = new Point(center.X, center.Y + length * 1.0 / 4.0);
            TBlock = new TextBlock();
            TBlock.Text = name;
            // Only the text and font size are set; the label gets no fixed width or height, so it
            // sizes itself to its text.
            TBlock.FontSize = textBlockFontSize;
            // The rectangle is traced corner by corner from the bottom-left and is closed by
            // returning to that first corner rather than by a close command.
            Path1 = DrawPath(new Point(center.X - length * 1.0 / 2.0, center.Y + length * 1.0 / 4.0),
                       new Point[] {
                                new Point(center.X + length * 1.0 / 2.0, center.Y + length * 1.0 / 4.0),
                                new Point(center.X + length * 1.0 / 2.0, center.Y - length * 1.0 / 4.0),
                                new Point(center.X- length *1.0 / 2.0,center.Y - length * 1.0 / 4.0),
                                new Point(center.X- length * 1.0 / 2.0,center.Y + length * 1.0 / 4.0)
                       }
           );
            // The type test is an exact, case-sensitive string match. Any value other than "L",
            // "R" or "C" leaves Path2 null.
            if (type == "L")
            {
                // Every mark fits inside an inner area ±3/8 length wide and ±1/8 length tall. Y
                // grows downward on screen, so "L" runs flat along the upper line and then drops
                // to the lower right.
                Path2 = DrawPath(new Point(center.X - length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0),
                           new Point[] {
                                new Point(center.X + length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                                new Point(center.X + length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0)
                           }
               );
            }
            else if (type == "R")
            {
                // "R" mirrors "L": it rises from the lower left to the upper line at -1/8 length
                // and then runs flat to the right.
                Path2 = DrawPath(new Point(center.X - length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0),
                            new Point[] {
                                new Point(center.X - length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                                new Point(center.X + length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0)
                            }
                );
            }
            else if (type == "C")
            {
                // "C" is a step shape: flat on the lower line, a diagonal across the middle
                // quarter, then flat on the upper line.
                Path2 = DrawPath(new Point(center.X - length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0),
                            new Point[] {
                                new Point(center.X - length * 1.0 / 8.0, center.Y + length * 1.0 / 8.0),
                                new Point(center.X + length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                                new Point(center.X + length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0)
                            }
                 );

            }


        }

        #endregion
        /// <summary>
        /// The numbers are written with InvariantCulture so that the parser sees '.' decimals under
        /// any locale; an empty points array yields only a start point.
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
        /// Only Data is replaced, so the Path keeps the black stroke, thickness and round joins it
        /// was given when it was created.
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
