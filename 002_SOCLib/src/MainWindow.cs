/*
 * Draws and updates capacitor-style symbols on a WPF Canvas, each built from a GARLATIXCapacity
 * and a chosen subset of its paths. Every method follows the same two-mode pattern. With setFlag
 * true it creates the object, appends it to the caller's list and adds the selected paths, plus
 * the label where one is shown, to the canvas. With setFlag false it finds the object by Name,
 * stores the new center and length, recomputes connectors and path geometry, and, for labelled
 * variants, rescales and repositions the label. The variants differ in their plates: a curved
 * plate with a plus mark, two equal plates, a long and a short plate, or two vertical plates. All
 * sizes are fractions of length, so that one number sizes the whole symbol.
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
        /// <summary>
        /// Polarized variant: a flat upper plate, a shallow curved lower plate and a plus mark.
        /// tbleft picks which side of the symbol the label goes on.
        /// </summary>
        public void SetCapacity(string name, Point center, double length, bool tbleft, bool setFlag, Canvas canvas, List<GARLATIXCapacity> capacityList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCapacity capacity;

            if (setFlag)
            {
                // This branch sets no geometry or connectors; it only registers the object and
                // adds the label and Path1–Path4 to the canvas.
                capacity = new GARLATIXCapacity(name, center, length);
                capacityList.Add(capacity);
                canvas.Children.Add(capacity.TBlock);
                canvas.Children.Add(capacity.Path1);
                canvas.Children.Add(capacity.Path2);
                canvas.Children.Add(capacity.Path3);
                canvas.Children.Add(capacity.Path4);
            }
            else
            {
                // First throws InvalidOperationException when no capacitor has this name; with
                // duplicate names only the earliest added one is updated.
                capacity = capacityList.Where(c => c.Name == name).First();
                capacity.Center = center;
                capacity.Length = length;

                // The upper connector lies on the flat plate at -L/8. The lower one sits at +L/16,
                // nearer the centre than the curved plate's ends at +L/8.
                capacity.UConnecter = new Point(center.X, center.Y - length * 1.0 / 8.0);
                capacity.DConnecter = new Point(center.X, center.Y + length * 1.0 / 16.0);
                // The arc's chord is the full length at +L/8, and its radius is 2L. That makes a
                // shallow curve whose sagitta is about 0.064L, roughly 1.9 for length 30.
                capacity.ModifyArc(capacity.Path1, new Point(center.X - length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0), new Point(center.X + length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0), new Size(length * 12.0 / 6.0, length * 12.0 / 6.0));
                // The flat plate lies at -L/8. For length 24 at (0,0) it runs from (-12,-3) to
                // (12,-3), leaving a gap of 6 to the arc's ends.
                capacity.ModifyPath(capacity.Path2, new Point(center.X - length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0));
                // Path3 and Path4 are each L/6 long and cross at their midpoints (L/4, -3L/8),
                // forming a plus mark above and right of the flat plate. For length 24 the mark is
                // centred at (6,-9) with arms of 2.
                capacity.ModifyPath(capacity.Path3, new Point(center.X + length * 1.0 / 6.0, center.Y - length * 3.0 / 8.0),
                    new Point(center.X + length * 2.0 / 6.0, center.Y - length * 3.0 / 8.0));
                capacity.ModifyPath(capacity.Path4, new Point(center.X + length * 3.0 / 12.0, center.Y - length * 7.0 / 24.0),
                    new Point(center.X + length * 3.0 / 12.0, center.Y - length * 11.0 / 24.0));
            }

            // Label scaling sits outside the if and so runs on creation too. The scale is
            // length/30, giving 1:1 at length 30.
            scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
            TransformGroup transformGroup1 = new TransformGroup();
            transformGroup1.Children.Add(scaleTransform);
            capacity.TBlock.RenderTransform = transformGroup1;

            // For length 30 at (100,100), tbleft puts the label's left edge at 65, otherwise at
            // 120; its top is 92.5 either way.
            if (tbleft)
            {
                Canvas.SetLeft(capacity.TBlock, cX - length * 7.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
            else
            {
                Canvas.SetLeft(capacity.TBlock, cX + length * 4.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
        }

        /// <summary>
        /// Two equal full-width plates at ±L/8 with no label and no transform. The lower connector
        /// is stored in DConnecter1 rather than DConnecter.
        /// </summary>
        public void SetAcDcCapacity(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXCapacity> capacityList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCapacity capacity;

            if (setFlag)
            {
                capacity = new GARLATIXCapacity(name, center, length);
                capacityList.Add(capacity);
                canvas.Children.Add(capacity.Path2);
                canvas.Children.Add(capacity.Path5);
            }
            else
            {
                capacity = capacityList.Where(c => c.Name == name).First();

                capacity.Center = center;
                capacity.Length = length;

                capacity.UConnecter = new Point(center.X, center.Y - length * 1.0 / 8.0);
                // Each connector is the centre of its plate; the plates are L/4 apart, 7.5 for
                // length 30.
                capacity.DConnecter1 = new Point(center.X, center.Y + length * 1.0 / 8.0);
                capacity.ModifyPath(capacity.Path2, new Point(center.X - length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0));
                capacity.ModifyPath(capacity.Path5, new Point(center.X - length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0));
            }
        }

        /// <summary>
        /// Uses the plate geometry and DConnecter1 of SetAcDcCapacity, adds a label, and places it
        /// with the same tbleft rule as SetCapacity.
        /// </summary>
        public void SetFSBBCapacity(string name, Point center, double length, bool tbleft, bool setFlag, Canvas canvas, List<GARLATIXCapacity> capacityList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCapacity capacity;

            if (setFlag)
            {
                capacity = new GARLATIXCapacity(name, center, length);
                capacityList.Add(capacity);
                canvas.Children.Add(capacity.TBlock);
                canvas.Children.Add(capacity.Path2);
                canvas.Children.Add(capacity.Path5);
            }
            else
            {
                capacity = capacityList.Where(c => c.Name == name).First();

                capacity.Center = center;
                capacity.Length = length;

                capacity.UConnecter = new Point(center.X, center.Y - length * 1.0 / 8.0);
                capacity.DConnecter1 = new Point(center.X, center.Y + length * 1.0 / 8.0);
                capacity.ModifyPath(capacity.Path2, new Point(center.X - length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0));
                capacity.ModifyPath(capacity.Path5, new Point(center.X - length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y + length * 1.0 / 8.0));
            }

            scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
            TransformGroup transformGroup1 = new TransformGroup();
            transformGroup1.Children.Add(scaleTransform);
            capacity.TBlock.RenderTransform = transformGroup1;

            if (tbleft)
            {
                Canvas.SetLeft(capacity.TBlock, cX - length * 7.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
            else
            {
                Canvas.SetLeft(capacity.TBlock, cX + length * 4.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
        }

        /// <summary>
        /// Like SetFSBBCapacity, but the lower plate is Path6 and two-thirds as wide: for length 30
        /// the top plate spans -15 to 15 and the bottom -10 to 10.
        /// </summary>
        public void SetAcDcVdc(string name, Point center, double length, bool tbleft, bool setFlag, Canvas canvas, List<GARLATIXCapacity> capacityList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCapacity capacity;

            if (setFlag)
            {
                capacity = new GARLATIXCapacity(name, center, length);
                capacityList.Add(capacity);
                canvas.Children.Add(capacity.TBlock);
                canvas.Children.Add(capacity.Path2);
                canvas.Children.Add(capacity.Path6);
            }
            else
            {
                capacity = capacityList.Where(c => c.Name == name).First();

                capacity.Center = center;
                capacity.Length = length;

                capacity.UConnecter = new Point(center.X, center.Y - length * 1.0 / 8.0);
                capacity.DConnecter1 = new Point(center.X, center.Y + length * 1.0 / 8.0);
                capacity.ModifyPath(capacity.Path2, new Point(center.X - length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0),
                    new Point(center.X + length * 3.0 / 6.0, center.Y - length * 1.0 / 8.0));
                // Path6 spans only ±L/3, which makes it shorter than the upper plate's ±L/2.
                capacity.ModifyPath(capacity.Path6, new Point(center.X - length * 2.0 / 6.0, center.Y + length * 1.0 / 8.0),
                    new Point(center.X + length * 2.0 / 6.0, center.Y + length * 1.0 / 8.0));
            }

            scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
            TransformGroup transformGroup1 = new TransformGroup();
            transformGroup1.Children.Add(scaleTransform);
            capacity.TBlock.RenderTransform = transformGroup1;

            if (tbleft)
            {
                Canvas.SetLeft(capacity.TBlock, cX - length * 7.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
            else
            {
                Canvas.SetLeft(capacity.TBlock, cX + length * 4.0 / 6.0);
                Canvas.SetTop(capacity.TBlock, cY - length * 1.0 / 4.0);
            }
        }

        /// <summary>
        /// Plates turned vertical: Path7 and Path8 stand at x ±L/8, each a full length tall, and
        /// the connectors are the plate centres on the left and right.
        /// </summary>
        public void SetLLCCapacity(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXCapacity> capacityList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXCapacity capacity;

            if (setFlag)
            {
                capacity = new GARLATIXCapacity(name, center, length);
                capacityList.Add(capacity);
                canvas.Children.Add(capacity.TBlock);
                canvas.Children.Add(capacity.Path7);
                canvas.Children.Add(capacity.Path8);
            }
            else
            {
                capacity = capacityList.Where(c => c.Name == name).First();

                capacity.Center = center;
                capacity.Length = length;

                // For length 30 at (100,100) the connectors are (96.25,100) and (103.75,100).
                capacity.LConnecter = new Point(center.X - length * 1.0 / 8.0, center.Y);
                capacity.RConnecter = new Point(center.X + length * 1.0 / 8.0, center.Y);
                capacity.ModifyPath(capacity.Path7, new Point(center.X - length * 1.0 / 8.0, center.Y - length * 1.0 / 2.0),
                    new Point(center.X - length * 1.0 / 8.0, center.Y + length * 1.0 / 2.0));
                capacity.ModifyPath(capacity.Path8, new Point(center.X + length * 1.0 / 8.0, center.Y - length * 1.0 / 2.0),
                    new Point(center.X + length * 1.0 / 8.0, center.Y + length * 1.0 / 2.0));
            }

            scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
            TransformGroup transformGroup1 = new TransformGroup();
            transformGroup1.Children.Add(scaleTransform);
            capacity.TBlock.RenderTransform = transformGroup1;

            // The label sits below the symbol: for length 30 at (100,100) it goes to left 92.5,
            // top 122.5, just under the plates' lower ends at 115.
            Canvas.SetLeft(capacity.TBlock, cX - length * 3.0 / 12.0);
            Canvas.SetTop(capacity.TBlock, cY + length * 3.0 / 4.0);
        }
    }
}
