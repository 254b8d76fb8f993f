/*
 * Creates and updates the schematic symbols a circuit diagram is drawn with: summing junctions
 * (two variants), transformers (two variants) and triangles. Each method runs in one of two modes.
 * With setFlag true it builds a new symbol object, appends it to the caller's list and adds its
 * shapes to the canvas. With setFlag false it finds the existing symbol by name in that list and
 * recomputes its shape geometry, connector points and canvas position for the given center and
 * size. An update call therefore needs an earlier creating call with the same name and list. The
 * text-scaling steps all overwrite the same scaleTransform field, so it holds only the most recent
 * transform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;


namespace SOCLib
{
	///<summary>
	/// Interaction logic for MainWindow.xaml
	///</summary>

	public partial class MainWindow:Window
	{
		/// <summary>
		/// Draws or repositions a summing junction: a circle with a large diagonal cross through
		/// it, a small cross on its left half and a plus sign on its right half.
		/// </summary>
		public void SetAcDcXAdd(string name, string textBlock, Point center, double radius, int fontSize, Brush brush, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
		{
			var canvasLeft = center.X;
			var canvasTop = center.Y;
			GARLATIXSigama asigama;
			// Creation mode adds the shapes in this order, and later canvas children render above
			// earlier ones, so the strokes draw over the ellipse.
			if(setFlag)
			{
				asigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize, brush);
				sigamaList.Add(asigama);
				canvas.Children.Add(asigama.Ellipse);
				canvas.Children.Add(asigama.X1);
				canvas.Children.Add(asigama.X2);
				canvas.Children.Add(asigama.X3);
				canvas.Children.Add(asigama.X4);
				canvas.Children.Add(asigama.Add1);
				canvas.Children.Add(asigama.Add2);
			}
			else
			{
				// First throws InvalidOperationException when no symbol has this name; with
				// duplicate names only the first match is updated. Update mode adds nothing to the
				// canvas and relies on the shapes added at creation.
				asigama = sigamaList.Where(s=>s.Name == name).First();
				asigama.Center = center;
				// Width and height are both set to radius, so the parameter acts as the circle's
				// diameter; with radius 40 the circle is 40 across.
				asigama.Ellipse.Width = radius;
				asigama.Ellipse.Height = radius;
				// Each connector lies on the rim, radius/2 from the center, at the top, bottom,
				// left and right.
				asigama.UConnecter = new Point(center.X, center.Y-radius*1/2);
				asigama.DConnecter = new Point(center.X, center.Y+radius*1/2);
				asigama.LConnecter = new Point(center.X - radius*1/2,center.Y);
				asigama.RConnecter = new Point(center.X + radius*1/2,center.Y);
				// Half-extent radius*sqrt(2)/4 makes each diagonal end exactly on the rim: with
				// radius 40 the offset is about 14.14 on each axis, and 14.14*sqrt(2) = 20, which
				// is half the width.
				asigama.ModifyPath(asigama.X1,new Point(center.X-radius*Math.Sqrt(2)/4, center.Y-radius*Math.Sqrt(2)/4), new Point(center.X+radius*Math.Sqrt(2)/4,center.Y+radius*Math.Sqrt(2)/4));
				asigama.ModifyPath(asigama.X2, new Point(center.X- radius * Math.Sqrt(2) / 4, center.Y+ radius * Math.Sqrt(2) / 4), new Point(center.X+ radius * Math.Sqrt(2) / 4, center.Y- radius * Math.Sqrt(2) / 4));
				// Small cross centred at (center.X - radius/4, center.Y) with half-extent
				// radius*sqrt(2)/16; with radius 40 that is 10 left of center with arms of about
				// 3.54 on each axis.
				asigama.ModifyPath(asigama.X3, new Point(center.X-radius /4-radius* Math.Sqrt(2) / 16, center.Y-radius* Math.Sqrt(2) / 16), new Point(center.X-radius / 4+ radius* Math.Sqrt(2) / 16, center.Y + radius* Math.Sqrt(2) / 16));
				asigama.ModifyPath(asigama.X4, new Point(center.X - radius / 4 - radius * Math.Sqrt(2) / 16, center.Y + radius * Math.Sqrt(2) / 16), new Point(center.X - radius / 4 + radius* Math.Sqrt(2) / 16, center.Y - radius *Math.Sqrt(2) / 16));
				// Plus sign centred at (center.X + radius/4, center.Y) with arms radius/8 long on
				// each side; with radius 40 it sits 10 right of center with arms of 5.
				asigama.ModifyPath(asigama.Add1, new Point(center.X+radius/4 - radius / 8, center.Y), new Point(center.X + radius / 4+radius/8, center.Y));
				asigama.ModifyPath(asigama.Add2, new Point(center.X + radius / 4, center.Y+ radius / 8), new Point(center.X + radius / 4, center.Y - radius / 8));
				// An ellipse is positioned by its top-left corner, so subtracting half the width
				// on each axis centers it on the given point.
				Canvas.SetLeft(asigama.Ellipse, canvasLeft - radius * 1 / 2);
				Canvas.SetTop(asigama.Ellipse, canvasTop - radius * 1 / 2);
			}
		}

		/// <summary>
		/// Draws or repositions the other junction variant: a circle with a plus sign in the upper
		/// half, a horizontal bar in the lower half, and a text block. It is built with the
		/// constructor overload that takes an extra 1.
		/// </summary>
		public void SetLLCAddSigama(string name, string textBlock, Point center, double radius, int fontSize, Brush brush, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
		{
			var canvasLeft = center.X;
			var canvasTop = center.Y;
			GARLATIXSigama asigama;
			if(setFlag)
			{
				asigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize, brush, 1);
				sigamaList.Add(asigama);
				// The text block is added first, so the ellipse and strokes render above it.
				canvas.Children.Add(asigama.TBlock);
				canvas.Children.Add(asigama.Ellipse);
				canvas.Children.Add(asigama.Add1);
				canvas.Children.Add(asigama.Add2);
				canvas.Children.Add(asigama.Path1);
			}
			else
			{
				asigama = sigamaList.Where(s => s.Name == name).First();
				asigama.Center = center;
				asigama.Ellipse.Width = radius;
				asigama.Ellipse.Height = radius;
				asigama.UConnecter = new Point(center.X, center.Y - radius * 1 / 2);
				asigama.DConnecter = new Point(center.X, center.Y + radius * 1 / 2);
				asigama.LConnecter = new Point(center.X - radius * 1 / 2, center.Y);
				asigama.RConnecter = new Point(center.X + radius * 1 / 2, center.Y);
				// The plus is centred radius/4 above the center and the bar in Path1 radius/4
				// below it, both radius/4 wide; with radius 40 they sit 10 above and 10 below,
				// each 10 wide.
				asigama.ModifyPath(asigama.Add1, new Point(center.X - radius / 8, center.Y - radius / 4), new Point(center.X + radius / 8, center.Y - radius / 4));
				asigama.ModifyPath(asigama.Add2, new Point(center.X, center.Y - radius / 4 - radius / 8), new Point(center.X, center.Y - radius / 4 + radius / 8));
				asigama.ModifyPath(asigama.Path1, new Point(center.X - radius/ 8, center.Y + radius / 4), new Point(center.X + radius / 8, center.Y + radius / 4));
				// The text scales with the symbol, at 1:1 when radius is 26. The scale is applied
				// only in update mode, and it replaces the shared scaleTransform field.
				scaleTransform = new ScaleTransform(radius / 26, radius / 26);
				TransformGroup myTransformGroup = new TransformGroup();
				myTransformGroup.Children.Add(scaleTransform);
				asigama.TBlock.RenderTransform = myTransformGroup;
				// Places the text block's left edge 2.5 radii left of the center, so it sits left
				// of the circle, with its top level with the circle's top.
				Canvas.SetLeft(asigama.TBlock, canvasLeft - radius * 5/2);
				Canvas.SetTop(asigama.TBlock, canvasTop - radius * 1 / 2);
				Canvas.SetLeft(asigama.Ellipse, canvasLeft - radius * 1 / 2);
				Canvas.SetTop(asigama.Ellipse, canvasTop - radius * 1 / 2);
			}
		}

		/// <summary>
		/// Draws or repositions a transformer: two three-arc windings facing each other, two
		/// vertical core lines between them, two small ellipses, and a text block.
		/// </summary>
		public void SetTransformer(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXTransformer> transformerList)
		{
			var canvasLeft = center.X;
			var canvasTop = center.Y;
			GARLATIXTransformer transformer;
			if(setFlag)
			{
				transformer = new GARLATIXTransformer(name, center,length);
				transformerList.Add(transformer);
				canvas.Children.Add(transformer.TBlock);
				canvas.Children.Add(transformer.Path1);
				canvas.Children.Add(transformer.Path2);
				canvas.Children.Add(transformer.Path3);
				canvas.Children.Add(transformer.Path4);
				canvas.Children.Add(transformer.Path5);
				canvas.Children.Add(transformer.Path6);
				canvas.Children.Add(transformer.Path7);
				canvas.Children.Add(transformer.Path8);
				canvas.Children.Add(transformer.LeftE);
				canvas.Children.Add(transformer.RightE);
			}
			else
			{
				transformer = transformerList.Where(l => l.Name == name).First();
				transformer.Center = center;
				transformer.Length = length;
				// Connectors mark the winding ends, one third of length left or right of center
				// and half of length above or below it; with length 60 they sit at (±20, ±30) from
				// the center.
				transformer.LUConnecter = new Point(center.X - length * 1 / 3, center.Y - length * 1 / 2);
				transformer.LDConnecter = new Point(center.X - length * 1 / 3, center.Y + length * 1 / 2);
				transformer.RUConnecter = new Point(center.X + length * 1 / 3, center.Y - length * 1 / 2);
				transformer.RDConnecter = new Point(center.X + length * 1 / 3, center.Y + length * 1 / 2);
				// Each winding is three arcs stacked vertically with chord length/3 and radius
				// length/6. The chord equals the diameter, so each arc is a half circle; with
				// length 60 the left winding runs from -30 to -10, -10 to 10 and 10 to 30 relative
				// to center.Y.
				transformer.ModifyArc(transformer.Path1, new Point(center.X - length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				transformer.ModifyArc(transformer.Path2, new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y +length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				transformer.ModifyArc(transformer.Path3, new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				// The right winding uses the same stacked arcs with counterclockwise sweep,
				// mirroring the left winding.
				transformer.ModifyArc(transformer.Path4, new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path5, new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path6, new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				// Two vertical lines at center.X ± length/16 span ±4/6 of length, so they extend
				// beyond both windings, which span only ±3/6.
				transformer.ModifyPath(transformer.Path7, new Point(center.X - length * 1 / 16, center.Y - length * 4 / 6), new Point(center.X - length * 1 / 16, center.Y + length * 4 / 6));
				transformer.ModifyPath(transformer.Path8, new Point(center.X + length * 1 / 16, center.Y - length * 4 / 6), new Point(center.X + length * 1 / 16, center.Y + length * 4 / 6));
				// Small ellipses of size length/16 sit half a length to either side of center and
				// one third of length above it, outside the windings.
				transformer.ModifyEllipse(transformer.LeftE, new Point(center.X-length*1/2, center.Y - length * 1 / 3), length*1/16);
				transformer.ModifyEllipse(transformer.RightE, new Point(center.X+length * 1 / 2, center.Y - length * 1 / 3), length*1/16);
			}
			// Runs in both modes, so a newly created transformer also gets its text and ellipses
			// scaled; one TransformGroup instance is shared by all three elements, and length 30
			// gives a 1:1 scale.
			scaleTransform = new ScaleTransform(length/30, length/30);
			TransformGroup myTransformGroup = new TransformGroup();
			myTransformGroup.Children.Add(scaleTransform);
			transformer.TBlock.RenderTransform = myTransformGroup;
			transformer.LeftE.RenderTransform = myTransformGroup;
			transformer.RightE.RenderTransform = myTransformGroup;
			// Text goes above the symbol: its top is 8/6 of length above center, higher than the
			// core lines' top at 4/6.
			Canvas.SetLeft(transformer.TBlock, canvasLeft - length * 5 / 12);
			Canvas.SetTop(transformer.TBlock, canvasTop - length * 8 / 6);
		}

		/// <summary>
		/// Draws or repositions a transformer whose right winding is longer and split in the
		/// middle. It has a third connector at that midpoint and a third small ellipse.
		/// </summary>
		public void SetLLCTransformer(string name, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXTransformer> transformerList)
		{
			var canvasLeft = center.X;
			var canvasTop = center.Y;
			GARLATIXTransformer transformer;
			if(setFlag)
			{
				transformer = new GARLATIXTransformer(name, center, length, 1);
				transformerList.Add(transformer);
				canvas.Children.Add(transformer.TBlock);
				canvas.Children.Add(transformer.Path1);
				canvas.Children.Add(transformer.Path2);
				canvas.Children.Add(transformer.Path3);
				canvas.Children.Add(transformer.Path4);
				canvas.Children.Add(transformer.Path5);
				canvas.Children.Add(transformer.Path6);
				canvas.Children.Add(transformer.Path7);
				canvas.Children.Add(transformer.Path8);
				canvas.Children.Add(transformer.LeftE);
				canvas.Children.Add(transformer.RightE);
				canvas.Children.Add(transformer.Path9);
				canvas.Children.Add(transformer.Path10);
				canvas.Children.Add(transformer.RightE1);
			}
			else
			{
				transformer = transformerList.Where(l => l.Name == name).First();
				transformer.Center = center;
				transformer.Length = length;
				transformer.LUConnecter = new Point(center.X - length * 1 / 3, center.Y - length * 1 / 2);
				transformer.LDConnecter = new Point(center.X - length * 1 / 3, center.Y + length * 1 / 2);
				// The right winding spans ±7/6 of length against ±1/2 for the left one; with
				// length 60 its ends sit 70 above and below the center.
				transformer.RUConnecter = new Point(center.X + length * 1 / 3, center.Y - length * 7 / 6);
				transformer.RDConnecter = new Point(center.X + length * 1 / 3, center.Y + length * 7 / 6);
				transformer.RMConnecter = new Point(center.X + length * 1 / 3, center.Y);
				transformer.ModifyArc(transformer.Path1, new Point(center.X - length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				transformer.ModifyArc(transformer.Path2, new Point(center.X - length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				transformer.ModifyArc(transformer.Path3, new Point(center.X - length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X - length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Clockwise, true);
				// Path4-Path6 stack three half-circle arcs from -7/6 to -1/6 of length, and
				// Path7-Path9 stack three more from +1/6 to +7/6.
				transformer.ModifyArc(transformer.Path4, new Point(center.X + length * 1 / 3, center.Y - length * 7 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 5 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path5, new Point(center.X + length * 1 / 3, center.Y - length * 5 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path6, new Point(center.X + length * 1 / 3, center.Y - length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path7, new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path8, new Point(center.X + length * 1 / 3, center.Y + length * 3 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 5 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				transformer.ModifyArc(transformer.Path9, new Point(center.X + length * 1 / 3, center.Y + length * 5 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 7 / 6), new Size(length * 1 / 6, length * 1 / 6), 0, false, SweepDirection.Counterclockwise, true);
				// The gap between the two arc groups, from -1/6 to +1/6, is closed by a straight
				// segment whose midpoint is the RMConnecter set above.
				transformer.ModifyPath(transformer.Path10, new Point(center.X + length * 1 / 3, center.Y - length * 1 / 6), new Point(center.X + length * 1 / 3, center.Y + length * 1 / 6));
				transformer.ModifyEllipse(transformer.LeftE, new Point(center.X - length * 1 / 2, center.Y - length * 1 / 3), length * 1 / 16);
				// The upper right ellipse sits a full length above center, level with the top arc
				// group; the second right ellipse sits one third of length below center.
				transformer.ModifyEllipse(transformer.RightE, new Point(center.X + length * 1 / 2, center.Y - length * 1 /1), length * 1 / 16);
				transformer.ModifyEllipse(transformer.RightE1, new Point(center.X + length * 1 / 2, center.Y + length * 1 / 3), length * 1 / 16);
			}
			scaleTransform = new ScaleTransform(length / 30, length / 30);
			TransformGroup myTransformGroup = new TransformGroup();
			myTransformGroup.Children.Add(scaleTransform);
			transformer.TBlock.RenderTransform = myTransformGroup;
			transformer.LeftE.RenderTransform = myTransformGroup;
			transformer.RightE.RenderTransform = myTransformGroup;
			transformer.RightE1.RenderTransform = myTransformGroup;
			// The text is placed higher and further left than on the plain transformer, two
			// lengths above the center, to clear the taller right winding.
			Canvas.SetLeft(transformer.TBlock, canvasLeft - length * 6 / 12);
			Canvas.SetTop(transformer.TBlock, canvasTop - length * 12 / 6);
		}

		/// <summary>
		/// Draws or repositions an equilateral triangle of side length, centred on its centroid,
		/// pointing in the given direction ("Up", "Down", "Left" or "Right", matched
		/// case-sensitively), with an optional text block.
		/// </summary>
		public void SetTriangel(string name, string direction, string tbContent, Point center, double length, bool setFlag, Canvas canvas, List<GARLATIXTriangel> triangleList)
		{
			var canvasLeft = center.X;
			var canvasTop = center.Y;
			GARLATIXTriangel tri;
			if(setFlag)
			{
				tri = new GARLATIXTriangel(name, direction, tbContent, center, length);
				triangleList.Add(tri);
				// The text block is added to the canvas only when tbContent is non-null. Its
				// position comes from the connectors already set on the new triangle: for Left and
				// Right it is offset from Connecter1, for Down from Connecter2. "Up" gets no
				// position.
				if(tbContent != null)
				{
					canvas.Children.Add(tri.TBlock);
					if(direction == "Left")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter1.X + length/3);
						Canvas.SetTop(tri.TBlock, tri.Connecter1.Y - length/3 );
					}
					if(direction == "Right")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter1.X - length);
						Canvas.SetTop(tri.TBlock, tri.Connecter1.Y - length / 3);
					}
					if(direction == "Down")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter2.X);
						Canvas.SetTop(tri.TBlock, tri.Connecter2.Y - length);
					}
				}
				canvas.Children.Add(tri.Path1);
			}
			else
			{
				// As with the other symbols, First throws when the name is missing. A direction
				// string other than the four handled leaves the path and connectors as they were.
				tri = triangleList.Where(t => t.Name == name).First();
				tri.Center = center;
				tri.Length = length;
				if(direction == "Up")
				{
					// The vertices sit length*sqrt(3)/3 from the centroid at the apex and
					// length*sqrt(3)/6 at the base. With length 30, the apex is about 17.32 above
					// center and the base about 8.66 below. The fourth point repeats the first to
					// close the outline.
					tri.ModifyPath(tri.Path1, new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6), new Point(center.X + length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6), new Point(center.X, center.Y - length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6));
					// Connecter1 and Connecter2 lie on the base at ±length/3 from its midpoint,
					// inside the base corners at ±length/2. Connecter3 is the apex.
					tri.Connecter1 = new Point(center.X - length / 3, center.Y + length * Math.Sqrt(3) / 6);
					tri.Connecter2 = new Point(center.X + length / 3, center.Y + length * Math.Sqrt(3) / 6);
					tri.Connecter3 = new Point(center.X, center.Y - length * Math.Sqrt(3) / 3);
				}
				if(direction == "Down")
				{
					tri.ModifyPath(tri.Path1, new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6), new Point(center.X + length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6), new Point(center.X, center.Y + length * Math.Sqrt(3) / 3), new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6));
					tri.Connecter1 = new Point(center.X - length / 3, center.Y - length * Math.Sqrt(3) / 6);
					tri.Connecter2 = new Point(center.X + length / 3, center.Y - length * Math.Sqrt(3) / 6);
					tri.Connecter3 = new Point(center.X, center.Y + length * Math.Sqrt(3) / 3);
				}
				if(direction == "Left")
				{
					// For Left and Right the same geometry is rotated: the apex lies on the
					// horizontal axis and the base is vertical, length*sqrt(3)/6 behind the
					// center.
					tri.ModifyPath(tri.Path1, new Point(center.X - length * Math.Sqrt(3) / 3, center.Y), new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2), new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2), new Point(center.X - length * Math.Sqrt(3) / 3, center.Y));
					tri.Connecter1 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length / 3);
					tri.Connecter2 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length / 3);
					tri.Connecter3 = new Point(center.X - length * Math.Sqrt(3) / 3, center.Y);
				}
				if(direction == "Right")
				{
					tri.ModifyPath(tri.Path1, new Point(center.X + length * Math.Sqrt(3) / 3, center.Y), new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2), new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2), new Point(center.X + length * Math.Sqrt(3) / 3, center.Y));
					tri.Connecter1 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length / 3);
					tri.Connecter2 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length / 3);
					tri.Connecter3 = new Point(center.X + length * Math.Sqrt(3) / 3, center.Y);
				}
				// Text "ref" is placed next to the connectors exactly as at creation and scaled
				// with length (1:1 at 30).
				if(tbContent == "ref")
				{
					if(direction == "Left")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter1.X + length / 3);
						Canvas.SetTop(tri.TBlock, tri.Connecter1.Y - length / 3);
					}
					if(direction == "Right")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter1.X - length);
						Canvas.SetTop(tri.TBlock, tri.Connecter1.Y - length / 3);
					}
					if(direction == "Down")
					{
						Canvas.SetLeft(tri.TBlock, tri.Connecter2.X);
						Canvas.SetTop(tri.TBlock, tri.Connecter2.Y - length);
					}
					scaleTransform = new ScaleTransform(length / 30, length / 30);
					TransformGroup myTransformGroup = new TransformGroup();
					myTransformGroup.Children.Add(scaleTransform);
					tri.TBlock.RenderTransform = myTransformGroup;
				}
				else if(tbContent != null)
				{
					// Any other non-null text is placed near the center, offset left by length/5
					// and up by length/4, rather than beside a connector as at creation.
					Canvas.SetLeft(tri.TBlock, canvasLeft - length / 5);
					Canvas.SetTop(tri.TBlock, canvasTop - length / 4);
					scaleTransform = new ScaleTransform(length / 30, length / 30);
					TransformGroup myTransformGroup = new TransformGroup();
					myTransformGroup.Children.Add(scaleTransform);
					tri.TBlock.RenderTransform = myTransformGroup;
				}
			}
		}
	}
}
