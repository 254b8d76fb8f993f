/*
 * Builds a rectangular label box: an outline that is length wide and length times heightk tall, a
 * connection point in the middle of each edge, and a text block that can be rotated. The
 * constructor computes everything once from the center. DrawPath makes the outline, and ModifyPath
 * can later replace its geometry while the stroke stays as set.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace SOCLib
{
    public class GARLATIXLabelBox
    {
        #region "property"

        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        /// <summary>
        /// This is the box's height-to-width ratio: 1 gives a square and values above 1 give a tall
        /// box.
        /// </summary>
        public double HeightK { get; set; }
        public Point UConnecter { get; set; }
        public Point DConnecter { get; set; }
        public Point LConnecter { get; set; }
        public Point RConnecter { get; set; }
        
        public TextBlock TBlock { get; set; }
        public Path Path1 { get; set; }

        #endregion

        #region "Construct"
        public GARLATIXLabelBox()
        {

        }

        /// <summary>
        /// name is stored as Name, but the text shown comes from textBlock, so the two can differ.
        /// </summary>
        public GARLATIXLabelBox(string name,string textBlock, Point center, double length,double heightk,int rotate, int textBlockFontSize)
        {
            Name = name;
            Center = center;
            Length = length;
            HeightK = heightk;
            UConnecter = new Point(center.X , center.Y - length * heightk*1.0 / 2.0);
            DConnecter = new Point(center.X,  center.Y + length * heightk*1.0 / 2.0);
            LConnecter = new Point(center.X - length/2.0, center.Y );
            RConnecter = new Point(center.X + length/ 2.0, center.Y);
            
            TBlock = new TextBlock();
            // The text block is sized as if it were already turned: its width is 5/6 of the box
            // height and its height equals length. With length 40 and heightk 3, the box is 40 ×
            // 120 and the text block is 100 × 40.
            TBlock.Width = length*heightk*5.0/6.0;
            TBlock.Height = length * 2.0 / 2.0;
            TBlock.Text = textBlock;
            TBlock.FontSize = textBlockFontSize;
            // rotate is in degrees, clockwise on screen, about the text block's top-left corner.
            // At 90, the 100-wide block from the example runs 100 downward, which fits within the
            // 120-tall box.
            TBlock.RenderTransform = new RotateTransform(rotate);
            TBlock.RenderTransformOrigin = new Point(0, 0);

            // The outline is traced corner by corner from the bottom-left and closed by returning
            // to that corner.
            Path1 = DrawPath(new Point(center.X - length * 1.0 / 2.0, center.Y + length * heightk*1.0 / 2.0),
                       new Point[] {
                                new Point(center.X + length * 1.0 / 2.0, center.Y + length * heightk*1.0 / 2.0),
                                new Point(center.X + length * 1.0 / 2.0, center.Y - length * heightk*1.0 / 2.0),
                                new Point(center.X- length *1.0 / 2.0,center.Y - length *heightk* 1.0 / 2.0),
                                new Point(center.X- length * 1.0 / 2.0,center.Y + length *heightk* 1.0 / 2.0)
                       }
           );
        }
        #endregion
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
