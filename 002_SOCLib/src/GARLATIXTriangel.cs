/*
 * Builds an equilateral triangle outline as a WPF Path pointing up, down, left or right, with its
 * centroid at the given center and side length, plus three connection points and an optional
 * caption text block. Both constructors use the same geometry and differ only in the stroke brush:
 * one draws black through DrawPath, the other uses a caller-supplied brush through
 * DrawPathWithStroke. Vertex positions use length·√3/3, the distance from centroid to a vertex,
 * and length·√3/6, the distance from centroid to a side. ModifyPath rewrites the geometry of an
 * existing Path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Globalization;

namespace SOCLib
{
    public class GARLATIXTriangel
    {
        public string Name { get; set; }
        public Point Center { get; set; }
        public double Length { get; set; }
        /// <summary>
        /// Connecter1 and Connecter2 lie on the base, a third of length either side of its middle,
        /// and Connecter3 is the apex.
        /// </summary>
        public Point Connecter1 { get; set; }
        public Point Connecter2 { get; set; }
        public Point Connecter3 { get; set; }
        public TextBlock TBlock { get; set; }
        public Path Path1 { get; set; }

        public GARLATIXTriangel()
        {

        }
        /// <summary>
        /// Name, Center and Length are stored, but the shapes are computed once here, so later
        /// changes to these properties do not move Path1 or the connection points.
        /// </summary>
        public GARLATIXTriangel(string name, string direction, string tbContent, Point center, double length)
        {
            this.Name = name;
            this.Center = center;
            this.Length = length;
            // A null tbContent leaves TBlock null; an empty string still creates it.
            if (tbContent != null)
            {
                this.TBlock = new TextBlock();
                this.TBlock.Width = length * 2;
                this.TBlock.Height = length * 1;
                this.TBlock.Text = tbContent;
                this.TBlock.FontSize = 12;
            }
            // The direction checks are exact, case-sensitive string comparisons; any other value
            // leaves Path1 null and all three connection points at (0,0).
            if (direction == "Up")
            {
                // Up example with center (100,100) and length 60: the base runs from (70,117.32)
                // to (130,117.32) and the apex is (100,65.36), giving connection points
                // (80,117.32), (120,117.32) and (100,65.36). The last point repeats the start, so
                // the outline is closed with a line segment rather than a close command.
                this.Path1 = DrawPath(new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                    new[] { new Point(center.X + length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                    new Point(center.X, center.Y - length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6)});
                this.Connecter1 = new Point(center.X - length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                this.Connecter2 = new Point(center.X + length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                this.Connecter3 = new Point(center.X, center.Y - length * Math.Sqrt(3) / 3);
            }
            // Down mirrors Up about the horizontal line through the center: the base is above and
            // the apex below.
            if (direction == "Down")
            {
                this.Path1 = DrawPath(new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                    new[] { new Point(center.X + length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                    new Point(center.X, center.Y + length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6)});
                this.Connecter1 = new Point(center.X - length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                this.Connecter2 = new Point(center.X + length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                this.Connecter3 = new Point(center.X, center.Y + length * Math.Sqrt(3) / 3);
            }
            // Left puts the apex on the left, length·√3/3 from the center, and a vertical base on
            // the right; Connecter1 is the upper base point and Connecter2 the lower.
            if (direction == "Left")
            {
                this.Path1 = DrawPath(new Point(center.X - length * Math.Sqrt(3) / 3, center.Y),
                    new[] { new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2),
                    new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2), new Point(center.X - length * Math.Sqrt(3) / 3, center.Y) });
                this.Connecter1 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                this.Connecter2 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                this.Connecter3 = new Point(center.X - length * Math.Sqrt(3) / 3, center.Y);
            }
            // Right mirrors Left, with the apex on the right and the base on the left.
            if (direction == "Right")
            {
                this.Path1 = DrawPath(new Point(center.X + length * Math.Sqrt(3) / 3, center.Y),
                    new[] { new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2),
                    new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2), new Point(center.X + length * Math.Sqrt(3) / 3, center.Y) });
                this.Connecter1 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                this.Connecter2 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                this.Connecter3 = new Point(center.X + length * Math.Sqrt(3) / 3, center.Y);
            }
        }
        /// <summary>
        /// The geometry matches the other constructor and only the stroke brush differs; with a
        /// null brush and no fill, the outline has nothing to draw.
        /// </summary>
        public GARLATIXTriangel(string name, string direction, string tbContent, Point center, double length, Brush brush)
        {
            this.Name = name;
            this.Center = center;
            this.Length = length;
            if (tbContent != null)
            {
                this.TBlock = new TextBlock();
                this.TBlock.Width = length * 2;
                this.TBlock.Height = length * 1;
                this.TBlock.Text = tbContent;
                this.TBlock.FontSize = 12;
            }
            if (direction == "Up")
            {
                this.Path1 = DrawPathWithStroke(new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                    new[] { new Point(center.X + length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                    new Point(center.X, center.Y - length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6)}, brush);
                this.Connecter1 = new Point(center.X - length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                this.Connecter2 = new Point(center.X + length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                this.Connecter3 = new Point(center.X, center.Y - length * Math.Sqrt(3) / 3);
            }
            if (direction == "Down")
            {
                this.Path1 = DrawPathWithStroke(new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                    new[] { new Point(center.X + length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                    new Point(center.X, center.Y + length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6)}, brush);
                this.Connecter1 = new Point(center.X - length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                this.Connecter2 = new Point(center.X + length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                this.Connecter3 = new Point(center.X, center.Y + length * Math.Sqrt(3) / 3);
            }
            if (direction == "Left")
            {
                this.Path1 = DrawPathWithStroke(new Point(center.X - length * Math.Sqrt(3) / 3, center.Y),
                    new[] { new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2),
                    new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2), new Point(center.X - length * Math.Sqrt(3) / 3, center.Y) }, brush);
                this.Connecter1 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                this.Connecter2 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                this.Connecter3 = new Point(center.X - length * Math.Sqrt(3) / 3, center.Y);
            }
            if (direction == "Right")
            {
                this.Path1 = DrawPathWithStroke(new Point(center.X + length * Math.Sqrt(3) / 3, center.Y),
                    new[] { new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2),
                    new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2), new Point(center.X + length * Math.Sqrt(3) / 3, center.Y) }, brush);
                this.Connecter1 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                this.Connecter2 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                this.Connecter3 = new Point(center.X + length * Math.Sqrt(3) / 3, center.Y);
            }
        }

        /// <summary>
        /// Creates a new black Path 2 units wide with round joins from path markup; invariant
        /// culture keeps a period as the decimal mark, since a comma would be read as a separator
        /// between numbers.
        /// </summary>
        public Path DrawPath(Point startPoint, Point[] points)
        {
            Path p = new Path
            {
                Stroke = Brushes.Black,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round
            };
            // The start becomes an M command and each point an L command, so the figure is a chain
            // of straight segments in array order.
            string abs = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
            foreach (Point item in points)
            {
                abs += "L " + item.X.ToString(CultureInfo.InvariantCulture) + " " + item.Y.ToString(CultureInfo.InvariantCulture) + " ";
            }
            p.Data = System.Windows.Media.Geometry.Parse(abs);
            return p;
        }
        /// <summary>
        /// Identical to DrawPath except that the stroke is the given brush.
        /// </summary>
        public Path DrawPathWithStroke(Point startPoint, Point[] points, Brush brush)
        {
            Path p = new Path
            {
                Stroke = brush,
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
        /// Parses fresh markup into an existing Path's Data and keeps its stroke and join settings;
        /// with no points after the start, the markup holds only a move command.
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
    }
}
