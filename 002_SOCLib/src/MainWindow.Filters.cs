/*
 * Draws and updates a filter block symbol on a WPF Canvas. The symbol is a rectangle (Path1), a
 * small inner stroke (Path2) whose shape depends on a type letter, and a text label. With setFlag
 * true, SetFilter creates a GARLATIXFilter and adds all three shapes to the canvas. Otherwise it
 * finds the existing filter by Name, recomputes its four edge connectors and both paths from
 * center and length, and rescales the label. In both modes the label position comes from a fixed
 * table of names, so the name decides where the text appears and whether it is shown at all.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Xaml;
using System.Xml.Linq;

namespace SOCLib
{
    public partial class MainWindow : Window
    {
        public void SetFilter(string name, string type, Point center, double length, int fontSize, bool setFlag, Canvas canvas, List<GARLATIXFilter> filterList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXFilter filter;

            if (setFlag)
            {
                // fontSize reaches only the constructor; later updates change the label's size
                // solely through the scale transform.
                filter = new GARLATIXFilter(name, type, center, length, fontSize);
                filterList.Add(filter);
                canvas.Children.Add(filter.TBlock);
                canvas.Children.Add(filter.Path1);
                canvas.Children.Add(filter.Path2);

                // Sample offsets for length 40 at (0,0): I1/Ig go to (-20,20), I2/Io to (13.3,20),
                // V1/Vg to (40,-20), V2/Vo to (-60,-20), and any unlisted name to (-20,40).
                if (name == "I1" || name == "Ig")
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 1.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 2.0);
                }
                else if (name == "I2" || name == "Io")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 3.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 2.0);
                }
                else if (name == "V1" || name == "Vg")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 2.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 1.0 / 2.0);
                }
                else if (name == "V2" || name == "Vo")
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 3.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 1.0 / 2.0);
                }
                else if (name == "I" || name == "V" || name == "Ip1" || name == "Ip2")
                {
                    // For these names the TextBlock is created and then taken back off the canvas,
                    // while the filter itself stays in filterList.
                    canvas.Children.Remove(filter.TBlock);
                }
                else if (name == "Iout_ref")
                {
                    // Iout_ref puts its label above and right of the centre, Vout_ref below and
                    // right; for length 40 at (0,0) the tops are -33.3 and 13.3, both at left 10.
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 4.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 5.0 / 6.0);
                }
                else if (name == "Vout_ref")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 4.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 3.0);
                }
                else
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 1.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 2.0 / 2.0);
                }
            }
            else
            {
                // First throws InvalidOperationException if no filter has this name. The type is
                // not read back from the stored filter, so callers must pass it again for Path2 to
                // be redrawn.
                filter = filterList.Where(f => f.Name == name).First();

                filter.Center = center;
                filter.Length = length;

                // The box is a full length wide and half a length tall, and each connector is the
                // midpoint of one edge. For length 40 at (0,0): U (0,-10), D (0,10), L (-20,0), R
                // (20,0).
                filter.UConnecter = new Point(center.X, center.Y - length * 1.0 / 4.0);
                filter.DConnecter = new Point(center.X, center.Y + length * 1.0 / 4.0);
                filter.LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
                filter.RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
                // The fifth point repeats the first, which closes the rectangle outline.
                filter.ModifyPath(filter.Path1, new Point(center.X - length * 1.0 / 2.0, center.Y + length * 1.0 / 4.0),
                    new Point(center.X + length * 1.0 / 2.0, center.Y + length * 1.0 / 4.0),
                    new Point(center.X + length * 1.0 / 2.0, center.Y - length * 1.0 / 4.0),
                    new Point(center.X - length * 1.0 / 2.0, center.Y - length * 1.0 / 4.0),
                    new Point(center.X - length * 1.0 / 2.0, center.Y + length * 1.0 / 4.0));

                // The inner stroke stays within ±3L/8 horizontally and ±L/8 vertically. For length
                // 40, type L gives (-15,-5), (5,-5), (15,5). A type other than L, R or C leaves
                // Path2 as it was.
                if (type == "L")
                {
                    filter.ModifyPath(filter.Path2, new Point(center.X - length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0),
                        new Point(center.X + length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                        new Point(center.X + length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0));
                }
                else if (type == "R")
                {
                    // R mirrors L: for length 40 it rises from (-15,5) to (-5,-5), then runs flat
                    // to (15,-5).
                    filter.ModifyPath(filter.Path2, new Point(center.X - length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0),
                        new Point(center.X - length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                        new Point(center.X + length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0));
                }
                else if (type == "C")
                {
                    // C is a four-point step: flat along the low side, a diagonal up through the
                    // centre, then flat along the high side.
                    filter.ModifyPath(filter.Path2, new Point(center.X - length * 3.0 / 8.0, center.Y + length * 1.0 / 8.0),
                        new Point(center.X - length * 1.0 / 8.0, center.Y + length * 1.0 / 8.0),
                        new Point(center.X + length * 1.0 / 8.0, center.Y - length * 1.0 / 8.0),
                        new Point(center.X + length * 3.0 / 8.0, center.Y - length * 1.0 / 8.0));
                }

                // The label is scaled by length/30, so length 60 draws it at twice its base size;
                // a new TransformGroup replaces the previous one.
                scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
                TransformGroup transformGroup1 = new TransformGroup();
                transformGroup1.Children.Add(scaleTransform);
                filter.TBlock.RenderTransform = transformGroup1;

                // The same name table as on creation is recomputed here, so the label follows the
                // box when it moves or resizes.
                if (name == "I1" || name == "Ig")
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 1.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 2.0);
                }
                else if (name == "I2" || name == "Io")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 3.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 2.0);
                }
                else if (name == "V1" || name == "Vg")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 2.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 1.0 / 2.0);
                }
                else if (name == "V2" || name == "Vo")
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 3.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 1.0 / 2.0);
                }
                else if (name == "I" || name == "V")
                {
                    canvas.Children.Remove(filter.TBlock);
                }
                else if (name == "Iout_ref")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 4.0);
                    Canvas.SetTop(filter.TBlock, cY - length * 5.0 / 6.0);
                }
                else if (name == "Vout_ref")
                {
                    Canvas.SetLeft(filter.TBlock, cX + length * 1.0 / 4.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 1.0 / 3.0);
                }
                else
                {
                    Canvas.SetLeft(filter.TBlock, cX - length * 1.0 / 2.0);
                    Canvas.SetTop(filter.TBlock, cY + length * 2.0 / 2.0);
                }
            }
        }
    }
}
