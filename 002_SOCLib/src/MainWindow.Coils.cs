/*
 * Draws and repositions coil symbols on a WPF Canvas. Each coil is a zigzag path with a text
 * label, laid out either horizontally (SetCoil) or vertically (SetLLCCoil). The setFlag argument
 * picks the mode. When it is true, the method builds a new GARLATIXCoil, appends it to the
 * caller's list and adds its shapes to the canvas. When it is false, the method finds an existing
 * coil in that list by Name and recomputes its connectors, path points and label position from the
 * new center and length. A coil must therefore be created with setFlag true before any update call
 * uses the same name.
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
        // 设置线圈
        public void SetCoil(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXCoil> coilList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCoil coil;

            if (setFlag)
            {
                // This branch calls no ModifyPath and sets no connectors; it only registers the
                // coil, adds Path1 and the label to the canvas, and positions the label.
                coil = new GARLATIXCoil(name, center, length);
                coilList.Add(coil);
                canvas.Children.Add(coil.Path1);
                canvas.Children.Add(coil.TBlock);

                // The label sits up and to the left of the centre. For length 30 at (100,100) it
                // lands at left 90, top 80.
                Canvas.SetLeft(coil.TBlock, cX - length * 1.0 / 3.0);
                Canvas.SetTop(coil.TBlock, cY - length * 4.0 / 6.0);
            }
            else
            {
                // First throws InvalidOperationException when no coil has this name; if several
                // coils share a name, only the earliest added one is updated.
                coil = coilList.Where(c => c.Name == name).First();
                coil.Center = center;
                coil.Length = length;

                // The connectors are the two outer ends of the symbol, half a length either side
                // of the centre, and match the first and last path points.
                coil.LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
                coil.RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
                // The eleven points run left to right: a lead to x-L/4, then seven zigzag vertices
                // a step of L/14 apart that alternate ±L/12 about the axis, then a lead out to
                // x+L/2. For L=28 at x=0 the x values are -14, -7, -6…6 in steps of 2, 7 and 14,
                // with peaks at ±2.33.
                coil.ModifyPath(coil.Path1, new Point(center.X - length * 14.0 / 28.0, center.Y),
                    new Point(center.X - length * 7.0 / 28.0, center.Y),
                    new Point(center.X - length * 6.0 / 28.0, center.Y + length * 1.0 / 12.0),
                    new Point(center.X - length * 4.0 / 28.0, center.Y - length * 1.0 / 12.0),
                    new Point(center.X - length * 2.0 / 28.0, center.Y + length * 1.0 / 12.0),
                    new Point(center.X + length * 0.0 / 28.0, center.Y - length * 1.0 / 12.0),
                    new Point(center.X + length * 2.0 / 28.0, center.Y + length * 1.0 / 12.0),
                    new Point(center.X + length * 4.0 / 28.0, center.Y - length * 1.0 / 12.0),
                    new Point(center.X + length * 6.0 / 28.0, center.Y + length * 1.0 / 12.0),
                    new Point(center.X + length * 7.0 / 28.0, center.Y),
                    new Point(center.X + length * 14.0 / 28.0, center.Y));

                // scaleTransform is a member shared by every Set method and is replaced on each
                // call. The label scales with length against a base of 30, so length 45 gives a
                // scale of 1.5.
                scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
                TransformGroup transformGroup2 = new TransformGroup();
                transformGroup2.Children.Add(scaleTransform);
                // A fresh TransformGroup replaces any earlier transform on the label, so scales
                // never accumulate across updates.
                coil.TBlock.RenderTransform = transformGroup2;

                Canvas.SetLeft(coil.TBlock, cX - length * 1.0 / 3.0);
                Canvas.SetTop(coil.TBlock, cY - length * 4.0 / 6.0);
            }
        }

        /// <summary>
        /// Vertical counterpart of SetCoil: the same zigzag with its axes swapped,
        /// UConnecter/DConnecter instead of left/right connectors, and the label to the right of
        /// the symbol.
        /// </summary>
        public void SetLLCCoil(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXCoil> coilList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCoil coil;

            if (setFlag)
            {
                coil = new GARLATIXCoil(name, center, length);
                coilList.Add(coil);
                // Only Path2 goes on the canvas here, so the vertical coil draws with a different
                // Path object from the horizontal one.
                canvas.Children.Add(coil.Path2);
                canvas.Children.Add(coil.TBlock);

                // For length 30 at (100,100) the label lands at left 110, top 92.5.
                Canvas.SetLeft(coil.TBlock, cX + length * 1.0 / 3.0);
                Canvas.SetTop(coil.TBlock, cY - length * 1.0 / 4.0);
            }
            else
            {
                coil = coilList.Where(c => c.Name == name).First();
                coil.Center = center;
                coil.Length = length;

                // The connectors are the top and bottom ends, matching the first and last points
                // passed to ModifyPath.
                coil.UConnecter = new Point(center.X, center.Y - length * 1.0 / 2.0);
                coil.DConnecter = new Point(center.X, center.Y + length * 1.0 / 2.0);
                // Here y steps from -L/2 to +L/2 while x alternates ±L/12, so the zigzag
                // oscillates sideways as it runs down the page.
                coil.ModifyPath(coil.Path2, new Point(center.X, center.Y - length * 14.0 / 28.0),
                    new Point(center.X, center.Y - length * 7.0 / 28.0),
                    new Point(center.X + length * 1.0 / 12.0, center.Y - length * 6.0 / 28.0),
                    new Point(center.X - length * 1.0 / 12.0, center.Y - length * 4.0 / 28.0),
                    new Point(center.X + length * 1.0 / 12.0, center.Y - length * 2.0 / 28.0),
                    new Point(center.X - length * 1.0 / 12.0, center.Y + length * 0.0 / 28.0),
                    new Point(center.X + length * 1.0 / 12.0, center.Y + length * 2.0 / 28.0),
                    new Point(center.X - length * 1.0 / 12.0, center.Y + length * 4.0 / 28.0),
                    new Point(center.X + length * 1.0 / 12.0, center.Y + length * 6.0 / 28.0),
                    new Point(center.X, center.Y + length * 7.0 / 28.0),
                    new Point(center.X, center.Y + length * 14.0 / 28.0));

                scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
                TransformGroup transformGroup2 = new TransformGroup();
                transformGroup2.Children.Add(scaleTransform);
                coil.TBlock.RenderTransform = transformGroup2;

                Canvas.SetLeft(coil.TBlock, cX + length * 1.0 / 3.0);
                Canvas.SetTop(coil.TBlock, cY - length * 1.0 / 4.0);
            }
        }
    }
}
