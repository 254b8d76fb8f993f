/*
 * Builds a schematic symbol as separate WPF shapes, with every coordinate taken from one centre
 * point and fractions of one height value. The full constructors set two connection points and two
 * labels. In the vertical layout, or when type is 1, they also build eight stroked polylines with
 * DrawPath and two filled arrows with DrawArrowLine. Nothing is added to a panel here, and the
 * labels get no position. ModifyPath and ModifyArrowLine rewrite the geometry of an existing shape
 * in place and keep its brushes.
 */
using System;   
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SOCLib
{
    public class GARLATIXMosfet
    {
        public string Name { get; set; } // 元件名称
        public Point Center { get; set; } // 元件中心点坐标
        public double Height { get; set; } // 元件高度
        /// <summary>
        /// Both connectors sit height/2 from the centre: above and below it in the vertical layout,
        /// left and right of it in the horizontal one.
        /// </summary>
        public Point UConnecter { get; set; } // 上连接点坐标
        public Point DConnecter { get; set; } // 下连接点坐标
        public TextBlock TBlock { get; set; }
        /// <summary>
        /// No constructor here assigns Name1; the name1 argument only reaches TBlock1.Text.
        /// </summary>
        public string Name1 { get; set; } // 元件名称
        public TextBlock TBlock1 { get; set; }
        /// <summary>
        /// In the vertical layout, Path1 is the L-shaped lead ending in the tall plate and
        /// Path2–Path4 are the three dashes. Path5 and Path7 are the upper and lower bracket lines,
        /// Path6 is the short bar and Path8 is the stub feeding the small arrow.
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
        /// Each arrow is built by DrawArrowLine. polygon1 has a head of length height/5 and
        /// polygon2 a head of height/16; both stay null when the horizontal constructor gets a type
        /// other than 1.
        /// </summary>
        public Polygon polygon1 { get; set; }
        public Polygon polygon2 { get; set; }
        public GARLATIXMosfet()
        {

        }
        /// <summary>
        /// Vertical layout. Example with center (100,100) and height 64: UConnecter is (100,68) and
        /// DConnecter is (100,132). Path1 runs (52,116) → (66,116) → (66,84).
        /// </summary>
        public GARLATIXMosfet(string name, string name1, Point center, double height)
        {
            Name = name;
            Center = center;
            Height = height;

            // Each connector lands on a drawn line. Path5's top run lies at y = cy - h/2 and
            // Path7's bottom run at y = cy + h/2, and both span x from cx - h/4 to cx + h/4.
            UConnecter = new Point(center.X, center.Y - (height * 1.0 / 2));
            DConnecter = new Point(center.X, center.Y + (height * 1.0 / 2));

            TBlock = new TextBlock();
            TBlock.Width = height * 1.0 / 2;
            TBlock.Height = height * 1.0 / 2;
            TBlock.Text = name;
            TBlock.FontSize = 12;
            TBlock1 = new TextBlock();
            TBlock1.Width = height ;
            TBlock1.Height = height * 1.0 / 2;
            TBlock1.Text = name1;
            TBlock1.FontSize = 12;
            Path1 = DrawPath(new Point(center.X - (height * 3.0 / 4), center.Y + (height * 1.0 / 4)), new Point[] { new Point(center.X - (height * (17.0 / 32)), center.Y + (height * 1.0 / 4)) ,
                                                                                                                     new Point(center.X - (height * (17.0 / 32)), center.Y - (height * 1.0 / 4))});
            // The three dashes sit at x = cx - 15h/32 with h/12 gaps between them. For h = 64 and
            // cy = 100 they span y 78.7–89.3, 94.7–105.3 and 110.7–121.3.
            Path2 = DrawPath(new Point(center.X - (height * (15.0 / 32)), center.Y - (height * 4.0 / 12)), new Point[] { new Point(center.X - (height * (15.0 / 32)), center.Y - (height * 2.0 / 12)) });
            Path3 = DrawPath(new Point(center.X - (height * (15.0 / 32)), center.Y - (height * 1.0 / 12)), new Point[] { new Point(center.X - (height * (15.0 / 32)), center.Y + (height * 1.0 / 12)) });
            Path4 = DrawPath(new Point(center.X - (height * (15.0 / 32)), center.Y + (height * 2.0 / 12)), new Point[] { new Point(center.X - (height * (15.0 / 32)), center.Y + (height * 4.0 / 12)) });
            Path5 = DrawPath(new Point(center.X - (height * (15.0 / 32)), center.Y - (height * 1.0 / 4)), new Point[] { new Point(center.X - (height * (1.0 / 4)), center.Y - (height * 1.0 / 4)) ,
                                                                                                                         new Point(center.X - (height * (1.0 / 4)), center.Y - (height * (1.0 / 2))),
                                                                                                                         new Point(center.X + height * 1.0 / 4, center.Y - (height * (1.0 / 2))),
                                                                                                                         new Point(center.X + height * (1.0 / 4), center.Y - (height * 1.0 / 12))});
            Path6 = DrawPath(new Point(center.X + height * (1.0 / 12), center.Y - (height * 1.0 / 12)), new Point[] { new Point(center.X + (height * 5.0 / 12), center.Y - (height * 1.0 / 12)) });
            Path7 = DrawPath(new Point(center.X - (height * (15.0 / 32)), center.Y + height * 1.0 / 4), new Point[] { new Point(center.X - (height * (1.0 / 4)), center.Y + (height * 1.0 / 4)),
                                                                                                                      new Point(center.X - (height * (1.0 / 4)), center.Y + (height * (1.0 / 2))),
                                                                                                                      new Point(center.X + height * 1.0 / 4, center.Y + (height * (1.0 / 2))) });
            Path8 = DrawPath(new Point(center.X - (height * (1.0 / 4)), center.Y + height * 1.0 / 4), new Point[] { new Point(center.X - (height * (1.0 / 4)), center.Y)});
            // x1 equals x2, so DrawArrowLine takes its vertical case. The head points up, and the
            // tip at cy - h/12 meets Path6 and the end of Path5.
            polygon1 = DrawArrowLine(center.X + height * 1.0 / 4, center.Y + (height * 1.0 / 2), center.X + height * 1.0 / 4, center.Y - (height * 1.0 / 12), height * (1.0 / 5), Brushes.Black, Brushes.Black);
            // Leftward arrow from the end of the Path8 stub to the dash column. For center
            // (100,100) and h = 64 it runs from x = 84 to x = 70, with a head 4 long.
            polygon2 = DrawArrowLine(center.X - (height * (1.0 / 4)), center.Y , center.X - height * (15.0 / 32), center.Y, height * (1.0 / 16), Brushes.Black, Brushes.Black);

        }
        /// <summary>
        /// The same symbol turned a quarter turn: every offset (dx, dy) of the vertical layout
        /// becomes (dy, -dx). The lead now comes from below, and the connectors move to the left
        /// and right.
        /// </summary>
        public GARLATIXMosfet(string name, string name1, Point center, double height,int type)
        {
            Name = name;
            Center = center;
            Height = height;
            //水平
            UConnecter = new Point(center.X - (height * 1.0 / 2), center.Y);
            DConnecter = new Point(center.X + (height * 1.0 / 2), center.Y);

            TBlock = new TextBlock();
            TBlock.Width = height * 1.0 / 2;
            TBlock.Height = height * 1.0 / 2;
            TBlock.Text = name;
            TBlock.FontSize = 12;
            TBlock1 = new TextBlock();
            TBlock1.Width = height;
            TBlock1.Height = height * 1.0 / 2;
            TBlock1.Text = name1;
            TBlock1.FontSize = 12;
            // Only type 1 builds shapes; any other value leaves all paths and polygons null while
            // the connectors and labels are still set.
            if (type==1)
            {
                Path1 = DrawPath(new Point(center.X + (height * 1.0 / 4), center.Y + (height * 3.0 / 4)), new Point[] { new Point(center.X + (height * (1.0 / 4)), center.Y + (height * (17.0 / 32))),
                                                                                                                                        new Point(center.X - (height * (1.0 / 4)), center.Y + (height * (17.0 / 32)))});
                Path2 = DrawPath(new Point(center.X - (height * (4.0 / 12)), center.Y + (height * (15.0 / 32))), new Point[] { new Point(center.X - (height * (2.0 / 12)), center.Y + (height * (15.0 / 32))) });
                Path3 = DrawPath(new Point(center.X - (height * (1.0 / 12)), center.Y + (height * (15.0 / 32))), new Point[] { new Point(center.X + (height * (1.0 / 12)), center.Y + (height * (15.0 / 32))) });
                Path4 = DrawPath(new Point(center.X + (height * (2.0 / 12)), center.Y + (height * (15.0 / 32))), new Point[] { new Point(center.X + (height * (4.0 / 12)), center.Y + (height * (15.0 / 32))) });
                Path5 = DrawPath(new Point(center.X - (height * (1.0 / 4)), center.Y + (height * (15.0 / 32))), new Point[] { new Point(center.X - (height * (1.0 / 4)), center.Y + (height * (1.0 / 4))) ,
                                                                                                                         new Point(center.X - (height * (1.0 / 2)), center.Y + (height * (1.0 / 4))),
                                                                                                                         new Point(center.X - (height * (1.0 / 2)), center.Y - (height * (1.0 / 4))) ,
                                                                                                                         new Point(center.X - (height * (1.0 / 12)), center.Y - (height * (1.0 / 4)))});
                Path6 = DrawPath(new Point(center.X - (height * (1.0 / 12)), center.Y - (height * (1.0 / 12))), new Point[] { new Point(center.X - (height * (1.0 / 12)), center.Y - (height * (5.0 / 12))) });
                Path7 = DrawPath(new Point(center.X + (height * 1.0 / 4), center.Y + (height * (15.0 / 32))), new Point[] { new Point(center.X + (height * (1.0 / 4)), center.Y + (height * 1.0 / 4)),
                                                                                                                             new Point(center.X + (height * (1.0 / 2)), center.Y + (height * 1.0 / 4)),
                                                                                                                             new Point(center.X + (height * (1.0 / 2)), center.Y - (height * 1.0 / 4))});
                Path8 = DrawPath(new Point(center.X + (height * 1.0 / 4), center.Y + height * 1.0 / 4), new Point[] { new Point(center.X, center.Y + (height * 1.0 / 4)) });
                // This arrow runs right to left along y = cy - h/4. Its tip at x = cx - h/12
                // touches Path6 and the end of Path5.
                polygon1 = DrawArrowLine(center.X + height * 1.0 / 2, center.Y - (height * 1.0 / 4), center.X - height * (1.0 / 12), center.Y - (height * 1.0 / 4), height * (1.0 / 5), Brushes.Black, Brushes.Black);

                polygon2 = DrawArrowLine(center.X, center.Y + (height * (1.0 / 4)), center.X , center.Y + height * (15.0 / 32), height * (1.0 / 16), Brushes.Black, Brushes.Black);
            }           
        }
        /// <summary>
        /// Writes an M move to startPoint and one L per point as WPF path markup, then parses it
        /// into a black, 2-thick open polyline with rounded joins. An empty array leaves only the
        /// move, so nothing is drawn.
        /// </summary>
        public Path DrawPath(Point startPoint, Point[] points)
        {
            Path path = new Path
            {
                Stroke = Brushes.Black,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round
            };
            // Invariant formatting keeps '.' as the decimal separator. A comma-decimal culture
            // would otherwise split each number and break Geometry.Parse.
            string pathData = FormattableString.Invariant($"M {startPoint.X} {startPoint.Y} ");
            foreach (Point point in points)
            {
                pathData += FormattableString.Invariant($"L {point.X} {point.Y} ");
            }

            path.Data = Geometry.Parse(pathData);

            return path;
        }
        /// <summary>
        /// Rebuilds the markup the same way but replaces only path.Data, so the Path's stroke,
        /// thickness and place on any panel stay as they were.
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
        /// <summary>
        /// The polygon's points run start, tip, barb 1, barb 2, tip. The closing edge back to start
        /// retraces the shaft, so the only enclosed area, and the only filled one, is the head
        /// triangle.
        /// </summary>
        public Polygon DrawArrowLine(double x1, double y1, double x2, double y2, double arrowLength, Brush Strokebrush, Brush Fillebrush)
        {
            Point arrowStart = new Point(x1, y1);
            Point arrowEnd = new Point(x2, y2);
            // Atan of the slope returns only (-90°, 90°), which loses the line's direction. When
            // x1 == x2 the division yields ±infinity and Atan gives ±90°. Coincident points give
            // 0/0, and the barbs then come out NaN.
            double angle = Math.Atan((y2 - y1) / (x2 - x1));
            double angleOffset = Math.PI / 6; // 30 degrees

            double arrowAngle1 = angle - angleOffset;
            double arrowAngle2 = angle + angleOffset;

            // sign turns both barbs back along the shaft. Example: from (116,132) to (116,94.7)
            // with arrowLength 12.8, angle is -90° and sign is -1. The barbs land at (122.4,105.8)
            // and (109.6,105.8), below the tip, so the head points up.
            int sign = x2 < x1 ? 1 : -1;

            double arrowEndX1 = x2 + sign * arrowLength * Math.Cos(arrowAngle1);
            double arrowEndY1 = y2 + sign * arrowLength * Math.Sin(arrowAngle1);
            double arrowEndX2 = x2 + sign * arrowLength * Math.Cos(arrowAngle2);
            double arrowEndY2 = y2 + sign * arrowLength * Math.Sin(arrowAngle2);

            Point arrowEndPoint1 = new Point(arrowEndX1, arrowEndY1);
            Point arrowEndPoint2 = new Point(arrowEndX2, arrowEndY2);

            Point[] points = { arrowStart, arrowEnd, arrowEndPoint1, arrowEndPoint2, arrowEnd };
            Polygon myPolygon = new Polygon
            {
                Stroke = Strokebrush,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round,
                Fill = Fillebrush
            };

            for (int i = 0; i < points.Length; i++)
            {
                myPolygon.Points.Add(points[i]);
            }

            return myPolygon;
        }
        public void ModifyArrowLine(Polygon myPolygon, Point startPoint, Point endPoint, double arrowLength)
        {
            Point arrowStart = startPoint;
            Point arrowEnd = endPoint;
            double x1 = startPoint.X;
            double y1 = startPoint.Y;
            double x2 = endPoint.X;
            double y2 = endPoint.Y;
            double angle = Math.Atan((y2 - y1) / (x2 - x1));
            double angleOffset = Math.PI / 6; // 30 degrees

            double arrowAngle1 = angle - angleOffset;
            double arrowAngle2 = angle + angleOffset;

            int sign = x2 < x1 ? 1 : -1;

            double arrowEndX1 = x2 + sign * arrowLength * Math.Cos(arrowAngle1);
            double arrowEndY1 = y2 + sign * arrowLength * Math.Sin(arrowAngle1);
            double arrowEndX2 = x2 + sign * arrowLength * Math.Cos(arrowAngle2);
            double arrowEndY2 = y2 + sign * arrowLength * Math.Sin(arrowAngle2);

            Point arrowEndPoint1 = new Point(arrowEndX1, arrowEndY1);
            Point arrowEndPoint2 = new Point(arrowEndX2, arrowEndY2);

            Point[] points = { arrowStart, arrowEnd, arrowEndPoint1, arrowEndPoint2, arrowEnd };
            // Clearing first matters: otherwise the five new points would be appended to the old
            // ones and one polygon would join two arrows.
            myPolygon.Points.Clear();
            for (int i = 0; i < points.Length; i++)
            {
                myPolygon.Points.Add(points[i]);
            }
        }
    }
}
