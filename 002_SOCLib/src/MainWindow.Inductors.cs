/*
 * Draws inductor symbols on a WPF Canvas as a row of semicircular arcs, in three variants.
 * SetInductance draws three arcs with a scaled label, SetHalfArc draws a single middle arc, and
 * SetAcDcInductance draws three arcs with no label. Each method takes setFlag: when it is true,
 * the method creates a GARLATIXInductance, appends it to the given list and adds its paths to the
 * canvas. When it is false, the method finds the inductance by Name and recomputes its connectors
 * and arc geometry from the new center and length. Lookups use First, so updating a name that was
 * never created throws InvalidOperationException.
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
        public void SetInductance(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXInductance> inductanceList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXInductance inductance;

            if (setFlag)
            {
                // This branch calls no ModifyArc and sets no connectors; it only registers the
                // inductance and adds the label and all three arcs to the canvas.
                inductance = new GARLATIXInductance(name, center, length);
                inductanceList.Add(inductance);
                canvas.Children.Add(inductance.TBlock);
                canvas.Children.Add(inductance.Path1);
                canvas.Children.Add(inductance.Path2);
                canvas.Children.Add(inductance.Path3);
            }
            else
            {
                inductance = inductanceList.Where(l => l.Name == name).First();
                inductance.Center = center;
                inductance.Length = length;

                // The connectors sit at the outer ends of the two outer arcs.
                inductance.LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
                inductance.RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
                // Each arc spans a third of the length with radius L/6, so its chord equals its
                // diameter and it forms a half circle. For length 30 at x=0 the arcs run from -15
                // to -5, -5 to 5 and 5 to 15, each with radius 5.
                inductance.ModifyArc(inductance.Path1, new Point(center.X - length * 3.0 / 6.0, center.Y), new Point(center.X - length * 1.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
                inductance.ModifyArc(inductance.Path2, new Point(center.X - length * 1.0 / 6.0, center.Y), new Point(center.X + length * 1.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
                inductance.ModifyArc(inductance.Path3, new Point(center.X + length * 1.0 / 6.0, center.Y), new Point(center.X + length * 3.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
            }

            // Here the label scaling and placement run after the if, so a newly created inductor
            // gets the same transform as a moved one.
            scaleTransform = new ScaleTransform(length / 30.0, length / 30.0);
            TransformGroup transformGroup1 = new TransformGroup();
            transformGroup1.Children.Add(scaleTransform);
            inductance.TBlock.RenderTransform = transformGroup1;

            // The label is left-aligned at the centre x and raised 5L/6; for length 30 its top is
            // 25 above the centre.
            Canvas.SetLeft(inductance.TBlock, cX);
            Canvas.SetTop(inductance.TBlock, cY - length * 5.0 / 6.0);
        }

        /// <summary>
        /// Draws only the middle arc, with no label and no transform. Unlike the other variants, it
        /// sets its connectors in both modes, at ±L/6, the arc's own ends; for length 30 at x=0
        /// they are -5 and 5.
        /// </summary>
        public void SetHalfArc(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXInductance> inductanceList)
        {
            GARLATIXInductance inductance;

            if (setFlag)
            {
                inductance = new GARLATIXInductance(name, center, length);
                inductanceList.Add(inductance);
                canvas.Children.Add(inductance.Path2);

                // These values repeat the update branch so that a freshly created half arc already
                // has usable connectors.
                inductance.LConnecter = new Point(center.X - length * 1.0 / 6.0, center.Y);
                inductance.RConnecter = new Point(center.X + length * 1.0 / 6.0, center.Y);
            }
            else
            {
                inductance = inductanceList.Where(l => l.Name == name).First();
                inductance.Center = center;
                inductance.Length = length;

                inductance.LConnecter = new Point(center.X - length * 1.0 / 6.0, center.Y);
                inductance.RConnecter = new Point(center.X + length * 1.0 / 6.0, center.Y);
                inductance.ModifyArc(inductance.Path2, new Point(center.X - length * 1.0 / 6.0, center.Y), new Point(center.X + length * 1.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
            }
        }

        /// <summary>
        /// Same three-arc geometry and connectors as SetInductance, but the label is never added to
        /// the canvas and no scale transform is applied.
        /// </summary>
        public void SetAcDcInductance(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXInductance> inductanceList)
        {
            double cX = center.X;
            double cY = center.Y;
            GARLATIXInductance inductance;

            if (setFlag)
            {
                inductance = new GARLATIXInductance(name, center, length);
                inductanceList.Add(inductance);
                canvas.Children.Add(inductance.Path1);
                canvas.Children.Add(inductance.Path2);
                canvas.Children.Add(inductance.Path3);
            }
            else
            {
                inductance = inductanceList.Where(l => l.Name == name).First();
                inductance.Center = center;
                inductance.Length = length;

                // As in SetInductance, the connectors are at ±L/2 and the three arcs each span L/3
                // with radius L/6.
                inductance.LConnecter = new Point(center.X - length * 1.0 / 2.0, center.Y);
                inductance.RConnecter = new Point(center.X + length * 1.0 / 2.0, center.Y);
                inductance.ModifyArc(inductance.Path1, new Point(center.X - length * 3.0 / 6.0, center.Y), new Point(center.X - length * 1.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
                inductance.ModifyArc(inductance.Path2, new Point(center.X - length * 1.0 / 6.0, center.Y), new Point(center.X + length * 1.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
                inductance.ModifyArc(inductance.Path3, new Point(center.X + length * 1.0 / 6.0, center.Y), new Point(center.X + length * 3.0 / 6.0, center.Y),
                    new Size(length * 1.0 / 6.0, length * 1.0 / 6.0));
            }
        }
    }
}
