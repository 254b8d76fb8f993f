/*
 * Places and repositions drawing elements on a WPF Canvas: arc-based symbols, rectangular label
 * boxes, free text blocks and a symbol built from eight paths and two arrow polygons. Every method
 * takes setFlag. When it is true, the method builds the element, appends it to the caller's list
 * and adds its visuals to the canvas. When it is false, the method finds the element in that list
 * by Name and recomputes its position and geometry, so a create call for a name must come before
 * any update call. All coordinates come from the center plus fractions of one size value, and
 * several methods overwrite the window's shared scaleTransform field.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Xml.Linq;

namespace SOCLib
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Draws or moves a single arc with a dot at its center. The connectors sit length/6 either
        /// side of center, and the arc between them has radius length/6, so its chord is twice the
        /// radius. Example: center (100,50) with length 60 gives connectors (90,50) and (110,50),
        /// an arc radius of 10, and a dot of radius 3 drawn 6 wide and 6 high.
        /// </summary>
        public void SetAcDci(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXInductance> inductanceList)
        {
            GARLATIXInductance l;
            if (setFlag)
            {
                l = new GARLATIXInductance(name, center, length);
                inductanceList.Add(l);
                canvas.Children.Add(l.Path2);
                canvas.Children.Add(l.CenterE);
                l.LConnecter = new Point(center.X - length * 1 / 6, center.Y);
                l.RConnecter = new Point(center.X + length * 1 / 6, center.Y);
            }
            else
            {
                // On update, First throws InvalidOperationException when no list entry has this
                // name. When several entries share the name, it takes the earliest. Every lookup
                // in the methods below follows the same rule.
                l = inductanceList.Where(ind => ind.Name == name).First();
                l.Center = center;
                l.Length = length;
                l.LConnecter = new Point(center.X - length * 1 / 6, center.Y);
                l.RConnecter = new Point(center.X + length * 1 / 6, center.Y);
                // The arc endpoints repeat the connector points, so wires ending at the connectors
                // meet the arc exactly.
                l.ModifyArc(l.Path2, new Point(center.X - length * 1 / 6, center.Y), new Point(center.X + length * 1 / 6, center.Y), new Size(length * 1 / 6, length * 1 / 6));
                l.ModifyEllipse(l.CenterE, center, length * 1 / 20);
                // Width and height are set to the diameter, which is twice the radius passed to
                // ModifyEllipse.
                l.CenterE.Width = l.CenterE.Height = length * 1 / 10;
            }
            // The dot, like the arc, is drawn from absolute coordinates with radius length/20, so
            // it takes no scale transform on top.
        }

        /// <summary>
        /// Draws or moves three arcs in a row, a straight line above them and a text label. On
        /// update, each arc spans length/3 with radius length/6, covering -length/2 to +length/2,
        /// and Path4 runs the full width at length/4 above center. Example: center (0,0) with
        /// length 60 gives arcs over -30..-10, -10..10 and 10..30, the line at y = -15, and
        /// connectors at ±30.
        /// </summary>
        public void SetLLCInductance(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXInductance> inductanceList)
        {
            var x = center.X;
            var y = center.Y;
            GARLATIXInductance l;
            if (setFlag)
            {
                // Unlike SetAcDci, this branch adds the label and all four paths to the canvas,
                // and it sets no connector points itself.
                l = new GARLATIXInductance(name, center, length, 1);
                inductanceList.Add(l);
                canvas.Children.Add(l.TBlock);
                canvas.Children.Add(l.Path1);
                canvas.Children.Add(l.Path2);
                canvas.Children.Add(l.Path3);
                canvas.Children.Add(l.Path4);
            }
            else
            {
                l = inductanceList.Where(ind => ind.Name == name).First();
                l.Center = center;
                l.Length = length;
                l.LConnecter = new Point(center.X - length * 1 / 2, center.Y);
                l.RConnecter = new Point(center.X + length * 1 / 2, center.Y);
                l.ModifyArc(l.Path1, new Point(center.X - length * 3 / 6, center.Y), new Point(center.X - length * 1 / 6, center.Y), new Size(length * 1 / 6, length * 1 / 6));
                l.ModifyArc(l.Path2, new Point(center.X - length * 1 / 6, center.Y), new Point(center.X + length * 1 / 6, center.Y), new Size(length * 1 / 6, length * 1 / 6));
                l.ModifyArc(l.Path3, new Point(center.X + length * 1 / 6, center.Y), new Point(center.X + length * 3 / 6, center.Y), new Size(length * 1 / 6, length * 1 / 6));
                l.ModifyPath(l.Path4, new Point(center.X - length * 3 / 6, center.Y - length * 1 / 4), new Point(center.X + length * 3 / 6, center.Y - length * 1 / 4));
            }

            // This runs on both branches, so the label's transform is replaced on every call and
            // the shared scaleTransform field is overwritten. The scale is length/30, so a length
            // of 30 leaves the text unscaled. Example: length 60 gives scale 2, with the label's
            // top-left at x-10, y-50.
            scaleTransform = new ScaleTransform(length / 30, length / 30);
            var st = new TransformGroup();
            st.Children.Add(scaleTransform);
            l.TBlock.RenderTransform = st;
            Canvas.SetLeft(l.TBlock, x - length * 1 / 6);
            Canvas.SetTop(l.TBlock, y - length * 5 / 6);
        }

        /// <summary>
        /// Draws or moves a rectangle of width length and height length*heightk, with a text block
        /// positioned for it. heightk is both the aspect ratio and a preset key. The branches
        /// compare it with exact double equality, so callers must pass one of the literals below
        /// exactly; 0.25 and 0.251 give nearly the same box but different text layouts. Any other
        /// value falls to the final else.
        /// </summary>
        public void SetLabelBox(string name, string textBlock, Point center, double length, double heightk, int rotate, int fontSize, bool setFlag, Canvas canvas, List<GARLATIXLabelBox> labelBoxList)
        {
            var x = center.X;
            var y = center.Y;
            GARLATIXLabelBox l;
            if (setFlag)
            {
                l = new GARLATIXLabelBox(name, textBlock, center, length, heightk, rotate, fontSize);
                labelBoxList.Add(l);
                canvas.Children.Add(l.TBlock);
                canvas.Children.Add(l.Path1);
                // Creation sets no RenderTransform, so the text keeps its default scale until an
                // update call. The presets 0.25, 0.125, 0.251, 0.5 and 5 place text differently
                // here than in the update branch, so the two chains must be edited together.
                if (heightk == 0.25) //AMC1100
                {
                    l.TBlock.Width = length * 5 / 6;
                    // Because length is a double, expressions such as length * 5 / 6 are evaluated
                    // in floating point from left to right, with no integer truncation. Example:
                    // length 120 gives a width of 100 and a height of 120*0.25*5/6 = 25.
                    l.TBlock.Height = length * heightk * 5 / 6;
                    Canvas.SetLeft(l.TBlock, x - length * 10 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 9 / 32);
                }
                else if (heightk == 0.125 || heightk == 0.251) //低压侧差分电压
                {
                    l.TBlock.Width = length * 26 / 12;
                    l.TBlock.Height = length * heightk * 20 / 12 ;
                    Canvas.SetLeft(l.TBlock, x - length * 6 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 9 / 32);
                }
                else if (heightk == 0.27) //ODC
                {
                    Canvas.SetLeft(l.TBlock, x - length * 9 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 7 / 16);
                }
                else if(heightk == 0.28) //DSP
                {
                    l.TBlock.Width = length * 5/ 6;
                    Canvas.SetLeft(l.TBlock, x - length * 11 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 6 / 16);
                }
                else if (heightk == 0.4) //PWM
                {
                    Canvas.SetLeft(l.TBlock, x - length * 8 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 3 / 8);
                }
                else if(heightk == 0.45) // 8bit
                {
                    Canvas.SetLeft(l.TBlock, x - length * 12 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 2 / 8);
                }
                else if (heightk == 0.5) // TXB0101
                {
                    l.TBlock.Width = length * 5 / 6;
                    Canvas.SetLeft(l.TBlock, x - length * 8/ 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 5 / 16);
                }
                else if (heightk == 0.7) // TLP350
                {
                    l.TBlock.Width = length * 5/ 6;
                    Canvas.SetLeft(l.TBlock, x - length * 15 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 10 / 64);
                }
                else if (heightk == 4 || heightk == 2.5) // SRC DRC 
                {
                    // Text starts at the box's right edge, x + length/2. Example: length 40 with
                    // heightk 4 gives a top of y - 160*4/6*4/9 ≈ y - 47.4.
                    Canvas.SetLeft(l.TBlock, x + length * 2 / 4);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 4 / 6 * 4 / 9);
                }
                else if(heightk == 5) // DAB
                {
                    Canvas.SetLeft(l.TBlock, x - length * 15 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 10 / 64);
                }
                else if (heightk == 1) // Mutual
                {
                    Canvas.SetLeft(l.TBlock, x - length * 1 / 3);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 2 / 6 * 4 / 9);
                }
                else
                {
                    // Default placement starts the text a quarter length right of center. Example:
                    // length 90 with heightk 0.3 gives left x+22.5 and top y - 27*5/6*4/9 = y-10.
                    Canvas.SetLeft(l.TBlock, x + length * 1 / 4);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 5 / 6 * 4 / 9);
                }
            }
            else
            {
                // The new heightk is stored, so a later update with a different value selects a
                // different preset and reshapes the box.
                l = labelBoxList.Where(box => box.Name == name).First();
                l.Center = center;
                l.Length = length;
                l.HeightK = heightk;
                // The connectors are the midpoints of the four edges. Example: length 100 with
                // heightk 0.5 gives U at y-25, D at y+25, L at x-50 and R at x+50.
                l.UConnecter = new Point(center.X, center.Y - length * heightk * 1 / 2);
                l.DConnecter = new Point(center.X, center.Y + length * heightk * 1 / 2);
                l.LConnecter = new Point(center.X - length / 2, center.Y);
                l.RConnecter = new Point(center.X + length / 2, center.Y);
                // Five points close the rectangle: bottom-left, bottom-right, top-right, top-left,
                // and back to bottom-left.
                l.ModifyPath(l.Path1, new Point(center.X - length * 1 / 2, center.Y + length * heightk * 1 / 2), new Point(center.X + length * 1 / 2, center.Y + length * heightk * 1 / 2), new Point(center.X + length * 1 / 2, center.Y - length * heightk * 1 / 2), new Point(center.X - length * 1 / 2, center.Y - length * heightk * 1 / 2), new Point(center.X - length * 1 / 2, center.Y + length * heightk * 1 / 2));
                scaleTransform = new ScaleTransform(length / 30, length / 30);

                // 对于特定的heightk值，调整缩放因子
                if (heightk == 0.25 || heightk == 0.125 || heightk == 0.251)
                {
                    // These three presets scale text by length/300, one tenth of the default. For
                    // length 300, that gives a scale of 1 instead of 10.
                    scaleTransform = new ScaleTransform(length / 300, length / 300);
                }
                // 对于特别薄的heightk值，调整缩放因子
                else if (heightk == 4 || heightk == 2.5)
                {
                    // The tall presets use length/16, almost twice the default. Length 40 gives a
                    // scale of 2.5 instead of about 1.33.
                    scaleTransform = new ScaleTransform(length / 16, length / 16);
                }
                else
                {
                    scaleTransform = new ScaleTransform(length / 30, length / 30);
                }
                // Scale is applied before rotation, and the origin is the top-left corner. The
                // block therefore turns about that corner by rotate degrees, clockwise for
                // positive values on screen, and SetLeft/SetTop below place that same corner.
                var rotateTransform1 = new RotateTransform(rotate);
                var st = new TransformGroup();
                st.Children.Add(scaleTransform);
                st.Children.Add(rotateTransform1);
                l.TBlock.RenderTransform = st;
                l.TBlock.RenderTransformOrigin = new Point(0, 0);


                if (heightk == 0.25)  //AMC1100
                {
                    Canvas.SetLeft(l.TBlock, x - length * 8 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 1 / 4);
                }
                else if (heightk == 0.251) //低压侧差分电压
                {
                    Canvas.SetLeft(l.TBlock, x - length * 6 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 1 / 5);
                }
                else if (heightk == 0.125) // 高压侧差分电压
                {
                    Canvas.SetLeft(l.TBlock, x - length * 8 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 1 / 3);
                }
                else if (heightk == 0.27) // ODC
                {
                    Canvas.SetLeft(l.TBlock, x - length * 9 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 7 / 16);
                }
                else if (heightk == 0.28) //DSP
                {
                    Canvas.SetLeft(l.TBlock, x - length * 11 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 6 / 16);
                }
                else if (heightk == 0.4) // PWM
                {
                    // Example: length 100 at center (200,100) gives left 175 and top 100 -
                    // 100*0.4*3/8 = 85.
                    Canvas.SetLeft(l.TBlock, x - length * 8 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 3 / 8);
                }
                else if (heightk == 0.45) // 8bit
                {
                    Canvas.SetLeft(l.TBlock, x - length * 12 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 2 / 8);  
                }
                else if (heightk == 0.5) // TXB0101
                {
                    Canvas.SetLeft(l.TBlock, x - length * 9 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 5 / 16);
                }
                else if (heightk == 0.7) // TLP350
                {
                    // Only this preset resets Width on update. The other presets keep whatever
                    // Width they were given at creation.
                    l.TBlock.Width = length * 5 / 6;
                    Canvas.SetLeft(l.TBlock, x - length * 15 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 10 / 64);
                }
                else if (heightk == 4 || heightk == 2.5) // SRC DRC
                {
                    Canvas.SetLeft(l.TBlock, x + length * 2 / 4);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 4 / 6 * 4 / 9);
                }
                else if (heightk == 5) // DAB
                {
                    Canvas.SetLeft(l.TBlock, x + length * 10 / 32);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 9 / 64);
                }
                else if (heightk == 1) // Mutual
                {
                    Canvas.SetLeft(l.TBlock, x - length * 1 / 3);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 2 / 6 * 4 / 9);
                }
                else
                {
                    Canvas.SetLeft(l.TBlock, x + length * 1 / 4);
                    Canvas.SetTop(l.TBlock, y - length * heightk * 5 / 6 * 4 / 9);
                }
            }
        }

        /// <summary>
        /// Builds the same rectangle and connectors as SetLabelBox, but only Path1 is added to the
        /// canvas. The label box's text block is never placed on the canvas here. The update branch
        /// reshapes the rectangle but never positions or transforms any text.
        /// </summary>
        public void SetAcDcR(string name, string textBlock, Point center, double length, double heightk, int rotate, int fontSize, bool setFlag, Canvas canvas, List<GARLATIXLabelBox> labelBoxList)
        {
            var x = center.X;
            var y = center.Y;
            GARLATIXLabelBox l;
            if (setFlag)
            {
                l = new GARLATIXLabelBox(name, textBlock, center, length, heightk, rotate, fontSize);
                labelBoxList.Add(l);
                canvas.Children.Add(l.Path1);
            }
            else
            {
                l = labelBoxList.Where(box => box.Name == name).First();
                l.Center = center;
                l.Length = length;
                l.HeightK = heightk;
                l.UConnecter = new Point(center.X, center.Y - length * heightk * 1 / 2);
                l.DConnecter = new Point(center.X, center.Y + length * heightk * 1 / 2);
                l.LConnecter = new Point(center.X - length / 2, center.Y);
                l.RConnecter = new Point(center.X + length / 2, center.Y);
                l.ModifyPath(l.Path1, new Point(center.X - length * 1 / 2, center.Y + length * heightk * 1 / 2), new Point(center.X + length * 1 / 2, center.Y + length * heightk * 1 / 2), new Point(center.X + length * 1 / 2, center.Y - length * heightk * 1 / 2), new Point(center.X - length * 1 / 2, center.Y - length * heightk * 1 / 2), new Point(center.X - length * 1 / 2, center.Y + length * heightk * 1 / 2));
            }
        }
        /// <summary>
        /// Creates or moves a plain TextBlock. Its top-left corner is placed length to the left of
        /// center, level with it. Creation sets the text and font size with no transform. Update
        /// leaves the text and font alone and applies a length/30 scale, then a rotation about the
        /// top-left. Example: center (100,40) with length 15 gives left 85, top 40 and scale 0.5.
        /// </summary>
        public void SetTextBlock(string name, string text, Point center, double length, int rotate, int fontSize, bool setFlag, Canvas canvas, List<TextBlock> textBlockList)
        {
            var x = center.X;
            var y = center.Y;
            TextBlock t;
            if (setFlag)
            {
                t = new TextBlock();
                // WPF requires Name to be a valid identifier and throws ArgumentException
                // otherwise. The update branch finds this block again by this Name.
                t.Name = name;
                t.Text = text;
                t.FontSize = fontSize;
                textBlockList.Add(t);
                canvas.Children.Add(t);
                Canvas.SetLeft(t, x - length);
                Canvas.SetTop(t, y);
            }
            else
            {
                t = textBlockList.Where(tb => tb.Name == name).First();
                scaleTransform = new ScaleTransform(length / 30, length / 30);
                var rotateTransform1 = new RotateTransform(rotate);
                var st = new TransformGroup();
                st.Children.Add(scaleTransform);
                st.Children.Add(rotateTransform1);
                t.RenderTransform = st;
                t.RenderTransformOrigin = new Point(0, 0);

                Canvas.SetLeft(t, x - length);
                Canvas.SetTop(t, y);
            }
        }

        /// <summary>
        /// Placement and update work as in SetTextBlock. The Foreground brush is applied only at
        /// creation, so passing a different brush on update changes nothing.
        /// </summary>
        public void SetTextBlockWithStroke(string name, string text, Point center, double length, int rotate, int fontSize, Brush brush, bool setFlag, Canvas canvas, List<TextBlock> textBlockList)
        {
            var x = center.X;
            var y = center.Y;
            TextBlock t;
            if (setFlag)
            {
                t = new TextBlock();
                t.Name = name;
                t.Text = text;
                t.FontSize = fontSize;
                t.Foreground = brush;
                textBlockList.Add(t);
                canvas.Children.Add(t);
                Canvas.SetLeft(t, x - length);
                Canvas.SetTop(t, y);
            }
            else
            {
                t = textBlockList.Where(tb => tb.Name == name).First();
                scaleTransform = new ScaleTransform(length / 30, length / 30);
                var rotateTransform1 = new RotateTransform(rotate);
                var st = new TransformGroup();
                st.Children.Add(scaleTransform);
                st.Children.Add(rotateTransform1);
                t.RenderTransform = st;
                t.RenderTransformOrigin = new Point(0, 0);

                Canvas.SetLeft(t, x - length);
                Canvas.SetTop(t, y);
            }
        }
        /// <summary>
        /// Draws or moves a symbol scaled by height, with a name label and an optional second
        /// label. UConnecter and DConnecter sit height/2 above and below center. Example: height 60
        /// at center (0,0) gives connectors at y -30 and +30.
        /// </summary>
        public void SetMosfet(string name, string name1, Point center, double height, bool tbLeft, bool addName1, bool setFlag, Canvas canvas, List<GARLATIXMosfet> mosfetList)
        {
            var x = center.X;
            var y = center.Y;
            GARLATIXMosfet mosfet;
            if (setFlag)
            {
                mosfet = new GARLATIXMosfet(name, name1, center, height);
                mosfetList.Add(mosfet);
                canvas.Children.Add(mosfet.TBlock);
                // TBlock1 reaches the canvas only when addName1 is true at creation. Passing true
                // only on a later update positions a block that is not on the canvas.
                if (addName1) canvas.Children.Add(mosfet.TBlock1);
                canvas.Children.Add(mosfet.Path1);
                canvas.Children.Add(mosfet.Path2);
                canvas.Children.Add(mosfet.Path3);
                canvas.Children.Add(mosfet.Path4);
                canvas.Children.Add(mosfet.Path5);
                canvas.Children.Add(mosfet.Path6);
                canvas.Children.Add(mosfet.Path7);
                canvas.Children.Add(mosfet.Path8);
                canvas.Children.Add(mosfet.polygon1);
                canvas.Children.Add(mosfet.polygon2);
            }
            else
            {
                mosfet = mosfetList.Where(mos => mos.Name == name).First();
                mosfet.Center = center;
                mosfet.Height = height;
                mosfet.UConnecter = new Point(center.X, center.Y - height * 1 / 2);
                mosfet.DConnecter = new Point(center.X, center.Y + height * 1 / 2);
                // Path1 runs right from x - 3h/4 to x - 17h/32 at y + h/4, then up to y - h/4.
                // Example: h = 64 runs from x-48 to x-34, then from y+16 up to y-16.
                mosfet.ModifyPath(mosfet.Path1, new Point(center.X - height * 3 / 4, center.Y + height * 1 / 4), new Point(center.X - height * 17 / 32, center.Y + height * 1 / 4), new Point(center.X - height * 17 / 32, center.Y - height * 1 / 4));
                // Path2 to Path4 are three vertical segments at x - 15h/32, each h/6 long.
                // Together they cover y - h/3 to y + h/3, with gaps of h/12 between them. With h =
                // 64, the column sits at x-30.
                mosfet.ModifyPath(mosfet.Path2, new Point(center.X - height * 15 / 32, center.Y - height * 4 / 12), new Point(center.X - height * 15 / 32, center.Y - height * 2 / 12));
                mosfet.ModifyPath(mosfet.Path3, new Point(center.X - height * 15 / 32, center.Y - height * 1 / 12), new Point(center.X - height * 15 / 32, center.Y + height * 1 / 12));
                mosfet.ModifyPath(mosfet.Path4, new Point(center.X - height * 15 / 32, center.Y + height * 2 / 12), new Point(center.X - height * 15 / 32, center.Y + height * 4 / 12));
                // Path5 and Path7 are mirrored legs. Each leaves the segment column at y ∓ h/4,
                // turns at x - h/4, runs out to y ∓ h/2, then goes right to x + h/4. Path5
                // continues down to y - h/12, where Path6 crosses it from x + h/12 to x + 5h/12.
                mosfet.ModifyPath(mosfet.Path5, new Point(center.X - height * 15 / 32, center.Y - height * 1 / 4), new Point(center.X - height * 1 / 4, center.Y - height * 1 / 4), new Point(center.X - height * 1 / 4, center.Y - height * 1 / 2), new Point(center.X + height * 1 / 4, center.Y - height * 1 / 2), new Point(center.X + height * 1 / 4, center.Y - height * 1 / 12));
                mosfet.ModifyPath(mosfet.Path6, new Point(center.X + height * 1 / 12, center.Y - height * 1 / 12), new Point(center.X + height * 5 / 12, center.Y - height * 1 / 12));
                mosfet.ModifyPath(mosfet.Path7, new Point(center.X - height * 15 / 32, center.Y + height * 1 / 4), new Point(center.X - height * 1 / 4, center.Y + height * 1 / 4), new Point(center.X - height * 1 / 4, center.Y + height * 1 / 2), new Point(center.X + height * 1 / 4, center.Y + height * 1 / 2));
                // Path8 links the lower leg's corner at x - h/4 up to the center line, where
                // polygon2 begins.
                mosfet.ModifyPath(mosfet.Path8, new Point(center.X - height * 1 / 4, center.Y + height * 1 / 4), new Point(center.X - height * 1 / 4, center.Y));
                // polygon1 runs up the right side from y + h/2 to Path6's level, y - h/12.
                // polygon2 runs left along the center line to the segment column. Their third
                // arguments, h/5 and h/16, grow with height.
                mosfet.ModifyArrowLine(mosfet.polygon1, new Point(center.X + height * 1 / 4, center.Y + height * 1 / 2), new Point(center.X + height * 1 / 4, center.Y - height * 1 / 12), height * 1 / 5);
                mosfet.ModifyArrowLine(mosfet.polygon2, new Point(center.X - height * 1 / 4, center.Y), new Point(center.X - height * 15 / 32, center.Y), height * 1 / 16);
            }

            // This runs on both branches. Both labels share one TransformGroup with scale
            // height/30, so they always scale together and are retransformed on every call.
            // Example: h = 60 gives scale 2, and the name label's top-left goes to x-50 (tbLeft)
            // or x+30, at y+20.
            scaleTransform = new ScaleTransform(height / 30, height / 30);
            var st = new TransformGroup();
            st.Children.Add(scaleTransform);
            mosfet.TBlock.RenderTransform = st;
            if (tbLeft)
            {
                Canvas.SetLeft(mosfet.TBlock, x - height * 5 / 6);
                Canvas.SetTop(mosfet.TBlock, y + height * 1 / 3);
            }
            else
            {
                Canvas.SetLeft(mosfet.TBlock, x + height * 3 / 6);
                Canvas.SetTop(mosfet.TBlock, y + height * 1 / 3);
            }
            if (addName1)
            {
                mosfet.TBlock1.RenderTransform = st;
                // The second label sits high above the symbol, at y - 2.3*height, far beyond the
                // top connector at y - height/2. With h = 60, that is y-138 and left x-30.
                Canvas.SetLeft(mosfet.TBlock1, x - height * 3 / 6);
                Canvas.SetTop(mosfet.TBlock1, y - height * 2.3);
            }
        }
    }
}
