/*
 * Draws a fixed schematic and its control diagram onto a WPF Canvas. The upper half holds
 * switches, an inductor, capacitors, coils and labelled boxes; below them sit triangles, driver,
 * min and PI boxes, summing junctions and filters. Every position comes from the frame rectangle's
 * left, top and width, or from connector points of parts already placed. Each part is first
 * created through a helper that fills the list passed in, then fetched back by name. Its connector
 * points then anchor the plain, coloured and arrowed wires drawn afterwards, so parts must be
 * placed before any wire that reads them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Net.NetworkInformation;
using System.Windows.Media.Media3D;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Lays out the diagram inside schFrameRec and forwards setFlag, canvas and the matching
        /// list unchanged to every helper. Canvas.GetLeft and GetTop return NaN when the frame has
        /// no Canvas.Left or Canvas.Top set, and Width is NaN when it was never given. Either way
        /// every derived coordinate becomes NaN, so the frame must be positioned and sized first.
        /// The lists act as shared state: each helper's result is read back from them by name
        /// further down.
        /// </summary>
        private void SetBBCtrlDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec, List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList, List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList, List<GARLATIXSigama> sigamaList, List<GARLATIXFilter> filterList, List<TextBlock> textBlockList, List<Polygon> schArrowLineList, List<System.Windows.Shapes.Path> schPathList, List<Ellipse> schEllipseList)
        {
            //设置label
            double width = schFrameRec.Width;
            
            // Horizontal offsets are fractions of width, here 1/14. Vertical offsets are width
            // times a fraction times 414/644, so Height is never read. With width 644 the ratio
            // cancels: SL1 sits 46 right of the frame's left and 644*1/4*414/644 = 103.5 below its
            // top. Because width is a double and comes first in each product, 1/4 is never
            // integer-divided to 0; moving the fraction in front of width would break this.
            SetLabelBox("SL1", "source/load", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 1 / 14, Canvas.GetTop(schFrameRec) + width * 1 / 4 * 414 / 644), schFrameRec.Width * 1 / 20, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            // The lookup depends on SetLabelBox having put an element named "SL1" into
            // schLabelBoxList. First() throws InvalidOperationException if no such name is there,
            // and returns the earliest match if the name occurs twice. Every later
            // Where(...).First() follows the same rule.
            var SL1 = schLabelBoxList.Where(l => l.Name == "SL1").First();

            // Left and right halves mirror each other about the 7/14 column: R1 at 3/14 pairs with
            // R2 at 11/14, C1 at 2/14 with C2 at 12/14, and SL1 at 1/14 with SL2 at 13/14.
            SetCoil("R1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 3 / 14, Canvas.GetTop(schFrameRec) + width * 9 / 16 * 414 / 644), schFrameRec.Width * 1 / 20, setFlag, canvas, schCoilList); 
            var R1 = schCoilList.Where(co => co.Name == "R1").First();
            SetFSBBCapacity("C1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 2 / 14, Canvas.GetTop(schFrameRec) + width * 2 / 8 * 414 / 644), schFrameRec.Width * 2 / 50, false, setFlag, canvas, schCapacityList);
            var C1 = schCapacityList.Where(c => c.Name == "C1").First();


            // S1 and S2 share the 5/14 column and stack at 1/8 and 3/8 of the scaled height. With
            // width 644, S1 is at x 230 and y 51.75 from the frame corner. The mirrored S3 and S4
            // at 9/14 pass false where these pass true.
            SetMosfet("S1", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 5 / 14, Canvas.GetTop(schFrameRec) + width * 1 / 8 * 414 / 644), schFrameRec.Width * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S1 = schMosfetList.Where(m => m.Name == "S1").First();
            SetMosfet("S2", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 5 / 14, Canvas.GetTop(schFrameRec) + width * 3 / 8 * 414 / 644), schFrameRec.Width * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S2 = schMosfetList.Where(m => m.Name == "S2").First();
            // SetAcDcR is read back from schLabelBoxList, so its element lands in the same list as
            // the label boxes. Its size is width/80, much smaller than the width/20 used by the
            // switches.
            SetAcDcR("Rzcd1", "Rzcd1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 5 / 14, Canvas.GetTop(schFrameRec) + width * 4 / 8 * 414 / 644), schFrameRec.Width * 1 / 80, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            var Rzcd1 = schLabelBoxList.Where(l => l.Name == "Rzcd1").First();
            // The ZCD1 caption is anchored to Rzcd1's upper connector, so it has to follow the
            // Rzcd1 lookup. The offsets are per-mille of width: with width 1000 it sits 108 right
            // of and 48 above that connector.
            SetTextBlockWithStroke("ZCD1", "ZCD1", new System.Windows.Point(Rzcd1.UConnecter.X + width * 108 / 1000, Rzcd1.UConnecter.Y - width * 48 / 1000), schFrameRec.Width * 1 / 30, 0, 10, System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);


            SetInductance("L", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 7 / 14, Canvas.GetTop(schFrameRec) + width * 4 / 16 * 414 / 644), schFrameRec.Width * 1 / 20, setFlag, canvas, schInductanceList);
            var L = schInductanceList.Where(l => l.Name == "L").First();
            SetMosfet("S3", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 9 / 14, Canvas.GetTop(schFrameRec) + width * 1 / 8 * 414 / 644), schFrameRec.Width * 1 / 20, false, false, setFlag, canvas, schMosfetList);
            var S3 = schMosfetList.Where(m => m.Name == "S3").First();
            SetMosfet("S4", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 9 / 14, Canvas.GetTop(schFrameRec) + width * 3 / 8 * 414 / 644), schFrameRec.Width * 1 / 20, false, false, setFlag, canvas, schMosfetList);
            var S4 = schMosfetList.Where(m => m.Name == "S4").First();
            SetAcDcR("Rzcd2", "Rzcd2", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 9 / 14, Canvas.GetTop(schFrameRec) + width * 4 / 8 * 414 / 644), schFrameRec.Width * 1 / 80, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            var Rzcd2 = schLabelBoxList.Where(l => l.Name == "Rzcd2").First();
            // The right-side caption uses -68 per-mille horizontally where ZCD1 uses +108, so the
            // two captions are not exact mirror images of each other.
            SetTextBlockWithStroke("ZCD2", "ZCD2", new System.Windows.Point(Rzcd2.UConnecter.X - width * 68 / 1000, Rzcd2.UConnecter.Y - width * 48 / 1000), schFrameRec.Width * 1 / 30, 0, 10, System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);

            SetFSBBCapacity("C2", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 12 / 14, Canvas.GetTop(schFrameRec) + width * 2 / 8 * 414 / 644), schFrameRec.Width * 2 / 50, true, setFlag, canvas, schCapacityList);
            var C2 = schCapacityList.Where(c => c.Name == "C2").First();
            SetCoil("R2", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 11 / 14, Canvas.GetTop(schFrameRec) + width * 9 / 16 * 414 / 644), schFrameRec.Width * 1 / 20, setFlag, canvas, schCoilList);
            var R2 = schCoilList.Where(co => co.Name == "R2").First();
            SetLabelBox("SL2", "source/load", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + width * 13 / 14, Canvas.GetTop(schFrameRec) + width * 1 / 4 * 414 / 644), schFrameRec.Width * 1 / 20, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            var SL2 = schLabelBoxList.Where(l => l.Name == "SL2").First();

            double top = Canvas.GetTop(schFrameRec) + width * 2 / 64 * 414 / 644;

            // Each path starts at the first point and runs through the array in order. Here it
            // goes up from SL1 to the rail, across to S1's column, then down into S1's upper
            // connector, giving a right-angled route.
            SetPath("SL1ToS1", SL1.UConnecter, new Point[3] { new Point(SL1.UConnecter.X, top), new Point(S1.UConnecter.X, top), S1.UConnecter }, setFlag, canvas, schPathList);
            SetPath("SL2ToS3", SL2.UConnecter, new Point[3] { new Point(SL2.UConnecter.X, top), new Point(S3.UConnecter.X, top), S3.UConnecter }, setFlag, canvas, schPathList);
            // The capacitor wire starts on the rail at C1's own x, so it looks like a branch
            // dropping from the SL1-to-S1 wire rather than a separate route.
            SetPath("SL1ToC1U", new Point(C1.UConnecter.X, top), new Point[1] { C1.UConnecter }, setFlag, canvas, schPathList);
            SetPath("SL2ToC2U", new Point(C2.UConnecter.X, top), new Point[1] { C2.UConnecter }, setFlag, canvas, schPathList);
            // The switch pair is joined by a single straight segment. This only stays vertical
            // because S1 and S2 were placed in the same column.
            SetPath("S1ToS2", S1.DConnecter, new Point[1] { S2.UConnecter }, setFlag, canvas, schPathList);
            SetPath("S3ToS4", S3.DConnecter, new Point[1] { S4.UConnecter }, setFlag, canvas, schPathList);
            // The start point lies on the S1-to-S2 wire at the inductor's left-connector height,
            // so the inductor branch appears to tap that vertical wire.
            SetPath("S1ToL", new Point(S1.DConnecter.X, L.LConnecter.Y), new Point[1] { L.LConnecter }, setFlag, canvas, schPathList);
            SetPath("S3ToL", new Point(S3.DConnecter.X, L.RConnecter.Y), new Point[1] { L.RConnecter }, setFlag, canvas, schPathList);
            SetPath("SL1ToR1", SL1.DConnecter, new Point[2] { new Point(SL1.DConnecter.X, R1.LConnecter.Y), R1.LConnecter }, setFlag, canvas, schPathList);
            SetPath("SL2ToR2", SL2.DConnecter, new Point[2] { new Point(SL2.DConnecter.X, R2.RConnecter.Y), R2.RConnecter }, setFlag, canvas, schPathList);
            SetPath("SL1ToC1D", new Point(C1.DConnecter1.X, R1.LConnecter.Y), new Point[1] { C1.DConnecter1 }, setFlag, canvas, schPathList);
            SetPath("SL2ToC2D", new Point(C2.DConnecter1.X, R2.RConnecter.Y), new Point[1] { C2.DConnecter1 }, setFlag, canvas, schPathList);

            // The bottom of each switch stack feeds its Rzcd element. Rzcd1ToR1 and Rzcd2ToR2 then
            // drop straight down to the R1-R2 line's height, ending on that line instead of at a
            // connector.
            SetPath("S2ToRzcd1", S2.DConnecter, new Point[1] { Rzcd1.UConnecter }, setFlag, canvas, schPathList);
            SetPath("S4ToRzcd2", S4.DConnecter, new Point[1] { Rzcd2.UConnecter }, setFlag, canvas, schPathList);
            SetPath("R1ToR2", R1.RConnecter, new Point[1] { R2.LConnecter }, setFlag, canvas, schPathList);
            SetPath("Rzcd1ToR1", Rzcd1.DConnecter, new Point[1] { new Point(Rzcd1.DConnecter.X, R1.RConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("Rzcd2ToR2", Rzcd2.DConnecter, new Point[1] { new Point(Rzcd2.DConnecter.X, R2.LConnecter.Y) }, setFlag, canvas, schPathList);

            // The two captions and the two arrows above the inductor come as pairs. ArrowPos runs
            // left to right about 24 per-mille below the upper caption, and ArrowNeg runs right to
            // left about 23 per-mille below the lower one. All four are placed relative to
            // L.Center, so they move with the inductor.
            SetTextBlockWithStroke("正向", "正向", new Point(L.Center.X + width * 28 / 1000, L.Center.Y - width * 152 / 1000), schFrameRec.Width * 1 / 20, 0, 10, System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);
            SetTextBlockWithStroke("反向", "反向", new Point(L.Center.X + width * 28 / 1000, L.Center.Y - width * 126 / 1000), schFrameRec.Width * 1 / 20, 0, 10, System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);
            SetArrowLineWithStroke("ArrowPos", new Point(L.Center.X - width * 83 / 1000, L.Center.Y - width * 128 / 1000), new Point(L.Center.X + width * 83 / 1000, L.Center.Y - width * 128 / 1000), System.Windows.Media.Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowNeg", new Point(L.Center.X + width * 83 / 1000, L.Center.Y - width * 103 / 1000), new Point(L.Center.X - width * 83 / 1000, L.Center.Y - width * 103 / 1000), System.Windows.Media.Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            
            // TL at 13/28 and TR at 15/28 sit half a column either side of the 7/14 centre. DrL at
            // 19/56 and DrR at 37/56 are mirrored the same way, since 19 + 37 = 56.
            SetTriangelWithStroke("TL", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + width * 13 / 28, Canvas.GetTop(schFrameRec) + width * 41 / 64 * 414 / 644), schFrameRec.Width * 1 / 40, System.Windows.Media.Brushes.Orange, setFlag, canvas, schTriangleList);
            var TL = schTriangleList.Where(t => t.Name == "TL").First();
            // The "Ref" captions are tied to different corners, TL.Connecter2 and TR.Connecter1,
            // with different x offsets, so that each caption follows its own triangle.
            SetTextBlockWithStroke("TLRef", "Ref", new Point(TL.Connecter2.X + width * 38/1000, TL.Connecter2.Y - width * 18 / 1000), schFrameRec.Width * 1 / 30, 0, 10,  System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);
            SetLabelBox("DrL", "Driver", new Point(Canvas.GetLeft(schFrameRec) + width * 19 / 56, Canvas.GetTop(schFrameRec) + width * 41 / 64 * 414 / 644), schFrameRec.Width * 3 / 24, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            var DrL = schLabelBoxList.Where(l => l.Name == "DrL").First();
            SetTriangelWithStroke("TR", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + width * 15 / 28, Canvas.GetTop(schFrameRec) + width * 41 / 64 * 414 / 644), schFrameRec.Width * 1 / 40, System.Windows.Media.Brushes.Orange, setFlag, canvas, schTriangleList);
            var TR = schTriangleList.Where(t => t.Name == "TR").First();
            SetTextBlockWithStroke("TRRef", "Ref", new Point(TR.Connecter1.X + width * 11 / 1000, TR.Connecter1.Y - width * 18 / 1000), schFrameRec.Width * 1 / 30, 0, 10, System.Windows.Media.Brushes.Black, setFlag, canvas, textBlockList);
            SetLabelBox("DrR", "Driver", new Point(Canvas.GetLeft(schFrameRec) + width * 37 / 56, Canvas.GetTop(schFrameRec) + width * 41 / 64 * 414 / 644), schFrameRec.Width * 3 / 24, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            var DrR = schLabelBoxList.Where(l => l.Name == "DrR").First();
            // The wide tps box is centred on the 7/14 column below the triangles. Its upper
            // connector, side connectors and lower connector later set the ends of the triangle
            // arrows, the driver feeds and the PIneg wire.
            SetLabelBox("tps", "  变频/变占空比", new Point(Canvas.GetLeft(schFrameRec) + width * 7 / 14, Canvas.GetTop(schFrameRec) + width * 47 / 64 * 414 / 644), schFrameRec.Width * 3 / 12, 0.125, 0, 20, setFlag, canvas, schLabelBoxList);
            var tb = schLabelBoxList.Where(l => l.Name == "tps").First();
            // The variables tr and add hold the PIpos and PIneg boxes, and tb holds the tps box;
            // the wiring below uses these names.
            SetLabelBox("PIpos", "   PI", new Point(Canvas.GetLeft(schFrameRec) + width * 5 / 14, Canvas.GetTop(schFrameRec) + width * 26 / 32 * 414 / 644), schFrameRec.Width * 3 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var tr = schLabelBoxList.Where(l => l.Name == "PIpos").First();
            SetLabelBox("PIneg", "   PI", new Point(Canvas.GetLeft(schFrameRec) + width * 9 / 14, Canvas.GetTop(schFrameRec) + width * 26 / 32 * 414 / 644), schFrameRec.Width * 3 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var add = schLabelBoxList.Where(l => l.Name == "PIneg").First();
            // MinL at 15/56 and MinR at 41/56 mirror each other. Their Center and Length later
            // give the left and right edges that the summing-junction and PI arrows stop at.
            SetLabelBox("MinL", "min", new Point(Canvas.GetLeft(schFrameRec) + width * 15 / 56, Canvas.GetTop(schFrameRec) + width * 26 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            var MinL = schLabelBoxList.Where(l => l.Name == "MinL").First();
            SetLabelBox("MinR", "min", new Point(Canvas.GetLeft(schFrameRec) + width * 41 / 56, Canvas.GetTop(schFrameRec) + width * 26 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            var MinR = schLabelBoxList.Where(l => l.Name == "MinR").First();
            SetSigama("SigamaLU", "∑", new Point(Canvas.GetLeft(schFrameRec) + width * 9 / 56, Canvas.GetTop(schFrameRec) + width * 25 / 32 * 414 / 644), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaLU = sigamaList.Where(s => s.Name == "SigamaLU").First();
            SetSigama("SigamaLD", "∑", new Point(Canvas.GetLeft(schFrameRec) + width * 9 / 56, Canvas.GetTop(schFrameRec) + width * 27 / 32 * 414 / 644), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaLD = sigamaList.Where(s => s.Name == "SigamaLD").First();
            SetSigama("SigamaRU", "∑", new Point(Canvas.GetLeft(schFrameRec) + width * 47 / 56, Canvas.GetTop(schFrameRec) + width * 25 / 32 * 414 / 644), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaRU = sigamaList.Where(s => s.Name == "SigamaRU").First();
            SetSigama("SigamaRD", "∑", new Point(Canvas.GetLeft(schFrameRec) + width * 47 / 56, Canvas.GetTop(schFrameRec) + width * 27 / 32 * 414 / 644), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaRD = sigamaList.Where(s => s.Name == "SigamaRD").First();
            // The filters' second argument is "L" on the left side, "R" on the right side and "C"
            // for the two reference filters. The wiring below enters the left filters from the
            // left and the right filters from the right.
            SetFilter("Ig", "L", new Point(Canvas.GetLeft(schFrameRec) + width * 3 / 28, Canvas.GetTop(schFrameRec) + width * 23 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Ig = filterList.Where(f => f.Name == "Ig").First();
            SetFilter("Io", "R", new Point(Canvas.GetLeft(schFrameRec) + width * 25 / 28, Canvas.GetTop(schFrameRec) + width * 23 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Io = filterList.Where(f => f.Name == "Io").First();
            SetFilter("Vg", "L", new Point(Canvas.GetLeft(schFrameRec) + width * 3 / 56, Canvas.GetTop(schFrameRec) + width * 27 / 32 * 414 /644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vg = filterList.Where(f => f.Name == "Vg").First();
            SetFilter("Vo", "R", new Point(Canvas.GetLeft(schFrameRec) + width * 53 / 56, Canvas.GetTop(schFrameRec) + width * 27 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vo = filterList.Where(f => f.Name == "Vo").First();
            SetFilter("Vg_ref", "C", new Point(Canvas.GetLeft(schFrameRec) + width * 9 / 56, Canvas.GetTop(schFrameRec) + width * 29 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vg_ref = filterList.Where(f => f.Name == "Vg_ref").First();
            SetFilter("Vo_ref", "C", new Point(Canvas.GetLeft(schFrameRec) + width * 47 / 56, Canvas.GetTop(schFrameRec) + width * 29 / 32 * 414 / 644), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vo_ref = filterList.Where(f => f.Name == "Vo_ref").First();
            // Both captions are raised by Vg_ref.Length * 7/4 above their summing junction, so the
            // same filter length sets their height on both sides.
            SetTextBlock("Ig_ref", "Ig_ref", new Point(SigamaLU.Center.X + schFrameRec.Width * 1 / 60, SigamaLU.Center.Y - Vg_ref.Length * 7 / 4), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var Ig_ref = textBlockList.Where(t => t.Name == "Ig_ref").First();
            SetTextBlock("Io_ref", "Io_ref", new Point(SigamaRU.Center.X + schFrameRec.Width * 1 / 60, SigamaRU.Center.Y - Vg_ref.Length * 7 / 4), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var Io_ref = textBlockList.Where(t => t.Name == "Io_ref").First();


            // The orange Ref arrows start at a level 20 per-mille below R1's centre and end at the
            // triangles' reference connectors, so the triangles must already be fetched.
            top = R1.Center.Y + width * 20 / 1000;
            SetArrowLineWithStroke("ArrowRefToTL", new Point(TL.Connecter2.X, top),  TL.Connecter2, System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowRefToTR", new Point(TR.Connecter1.X, top), TR.Connecter1, System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            top = S2.DConnecter.Y + width * 13 / 1000;
            SetPathWithStroke("S2ToTL", new Point(S2.DConnecter.X, top), new Point[1] { new Point(TL.Connecter1.X, top) }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("S4ToTR", new Point(S4.DConnecter.X, top), new Point[1] { new Point(TR.Connecter2.X,top) }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowS2ToTL", new Point(TL.Connecter1.X, top), TL.Connecter1, System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowS4ToTR", new Point(TR.Connecter2.X, top), TR.Connecter2, System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The triangle outputs run down to just above the tps box, 2 per-mille short of its
            // upper connector.
            top = tb.UConnecter.Y - width * 2 / 1000;
            SetArrowLineWithStroke("ArrowTLToTPS", TL.Connecter3, new Point(TL.Connecter3.X, top), System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowTRToTPS", TR.Connecter3, new Point(TR.Connecter3.X, top), System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);
            // TR has a second output. A short jog 10 per-mille down and 20 per-mille right of
            // Connecter3 leads to a parallel arrow, so two arrowheads reach the tps box from the
            // right triangle.
            SetPathWithStroke("TRToTPS1", new Point(TR.Connecter3.X, TR.Connecter3.Y + width * 10 / 1000), new Point[1] { new Point(TR.Connecter3.X + width * 20 / 1000, TR.Connecter3.Y + width * 10 / 1000) }, System.Windows.Media.Brushes.Orange, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowTRToTPS1", new Point(TR.Connecter3.X + width * 20 / 1000, TR.Connecter3.Y + width * 10 / 1000), new Point(TR.Connecter3.X + width * 20 / 1000, top), System.Windows.Media.Brushes.Orange, setFlag, canvas, scheFrameRec, schArrowLineList);

            SetPathWithStroke("R1ToIg", new Point(Ig.UConnecter.X, R1.LConnecter.Y), new Point[1] { Ig.UConnecter }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("IgToSigamaLU", Ig.DConnecter, new Point[1] { new Point(Ig.DConnecter.X, SigamaLU.LConnecter.Y) }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowIgToSigamaLU", new Point(Ig.DConnecter.X, SigamaLU.LConnecter.Y), SigamaLU.LConnecter, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);

            SetPathWithStroke("R2ToIo", new Point(Io.UConnecter.X, R2.RConnecter.Y), new Point[1] { Io.UConnecter }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("IoToSigamaRU", Io.DConnecter, new Point[1] { new Point(Io.DConnecter.X, SigamaRU.RConnecter.Y) }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowIoToSigamaRU", new Point(Io.DConnecter.X, SigamaRU.RConnecter.Y), SigamaRU.RConnecter, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);

            // This level is reused for all four blue driver arrows, which run from 18 per-mille
            // above the driver centres up to 13 per-mille below R1's centre. midTop is taken from
            // DrL only; this holds for DrR because both boxes were placed at the same 41/64
            // height. Each driver gets two arrows, 23 per-mille either side of its centre.
            top = R1.Center.Y + width * 13 / 1000;
            double midTop = DrL.Center.Y - width * 18 / 1000;
            double leftLeft = DrL.Center.X - width * 23 / 1000;
            SetArrowLineWithStroke("ArrowDrLU1", new Point(leftLeft, midTop), new Point(leftLeft, top), System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
            leftLeft = DrL.Center.X + width * 23 / 1000;
            SetArrowLineWithStroke("ArrowDrLU2", new Point(leftLeft, midTop), new Point(leftLeft, top), System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
            leftLeft = DrR.Center.X - width * 23 / 1000;
            SetArrowLineWithStroke("ArrowDrRU1", new Point(leftLeft, midTop), new Point(leftLeft, top), System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
            leftLeft = DrR.Center.X + width * 23 / 1000;
            SetArrowLineWithStroke("ArrowDrRU2", new Point(leftLeft, midTop), new Point(leftLeft, top), System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);


            // The tps side connectors feed the drivers: a horizontal wire to the driver's column,
            // then an arrow up into its lower connector.
            SetPathWithStroke("TPSToDrL", tb.LConnecter, new Point[1] { new Point(DrL.DConnecter.X, tb.LConnecter.Y) }, System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowTPSToDrL", new Point(DrL.DConnecter.X, tb.LConnecter.Y), DrL.DConnecter, System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetPathWithStroke("TPSToDrR", tb.RConnecter, new Point[1] { new Point(DrR.DConnecter.X, tb.RConnecter.Y) }, System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowTPSToDrR", new Point(DrR.DConnecter.X, tb.RConnecter.Y), DrR.DConnecter, System.Windows.Media.Brushes.SteelBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The arrows stop at MinL's left edge, Center.X - Length/2, rather than at a
            // connector. From MinL's right edge the next arrow runs at the PIpos centre height to
            // PIpos's left edge.
            SetArrowLineBlack("ArrowSigamaLUToMinL", SigamaLU.RConnecter, new Point(MinL.Center.X - MinL.Length / 2, SigamaLU.RConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowMinLToPIpos", new Point(MinL.Center.X + MinL.Length / 2, tr.Center.Y), new Point(tr.Center.X - tr.Length / 2, tr.Center.Y), setFlag, canvas, scheFrameRec, schArrowLineList);

            // The rail value is restored after the earlier reassignments. This lets the
            // voltage-sense wires start on the same top rail as the SL1-to-S1 wire.
            top = Canvas.GetTop(schFrameRec) + width * 2 / 64 * 414 / 644;
            double leftWidth = width * 50 / 1000;
            SetPathWithStroke("SL1ToVg", new Point(SL1.UConnecter.X, top), new Point[3] { new Point(SL1.UConnecter.X - leftWidth, top), new Point(SL1.UConnecter.X - leftWidth, Vg.LConnecter.Y) , Vg.LConnecter }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowV1ToSigamaLD", Vg.RConnecter, SigamaLD.LConnecter, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaLDToMinL", SigamaLD.RConnecter, new Point(MinL.Center.X - MinL.Length / 2, SigamaLD.RConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToV1_ref", new Point(Vg_ref.Center.X, Vg_ref.Center.Y + Vg_ref.Length), Vg_ref.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowV1_refToSigamaLD", Vg_ref.UConnecter, SigamaLD.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToSigamaLU", new Point(SigamaLU.UConnecter.X, SigamaLU.Center.Y - Vg_ref.Length), SigamaLU.UConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);

            // On the right the signal flows leftward: from each right junction's left connector to
            // MinR's right edge, then from MinR's left edge to PIneg's right edge.
            SetArrowLineBlack("ArrowSigamaRUToMinR", SigamaRU.LConnecter, new Point(MinR.Center.X + MinR.Length / 2, SigamaRU.LConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowMinRToPIneg", new Point(MinR.Center.X - MinR.Length / 2,  add.Center.Y), new Point(add.Center.X + add.Length / 2,  add.Center.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetPathWithStroke("SL2ToVo", new Point(SL2.UConnecter.X, top), new Point[3] { new Point(SL2.UConnecter.X + leftWidth, top), new Point(SL2.UConnecter.X + leftWidth, Vo.RConnecter.Y), Vo.RConnecter }, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowV2ToSigamaRD", Vo.LConnecter, SigamaRD.RConnecter, System.Windows.Media.Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaRDToMinR", SigamaRD.LConnecter, new Point(MinR.Center.X + MinR.Length / 2, SigamaRD.LConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToV2_ref", new Point(Vo_ref.Center.X, Vo_ref.Center.Y + Vo_ref.Length), Vo_ref.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowV2_refToSigamaRD", Vo_ref.UConnecter, SigamaRD.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToSigamaRU", new Point(SigamaRU.UConnecter.X, SigamaRU.Center.Y - Vo_ref.Length), SigamaRU.UConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);


            // Each junction gets a short horizontal dash 18 to 28 per-mille left of centre, and a
            // cross right of centre. The cross is a horizontal dash plus a vertical dash at +23
            // spanning ±5 per-mille. Both use the junction's upper-connector y, shared by the left
            // and right junctions of a row.
            top = SigamaLU.UConnecter.Y;
            SetPath("SigamaLUM", new Point(SigamaLU.Center.X - width * 28 / 1000, top), new Point[1] { new Point(SigamaLU.Center.X - width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaLUA1", new Point(SigamaLU.Center.X + width * 28 / 1000, top), new Point[1] { new Point(SigamaLU.Center.X + width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaLUA2", new Point(SigamaLU.Center.X + width * 23 / 1000, top - width *  5 / 1000), new Point[1] { new Point(SigamaLU.Center.X + width * 23 / 1000, top + width * 5 / 1000) }, setFlag, canvas, schPathList);
            SetPath("SigamaRUM", new Point(SigamaRU.Center.X - width * 28 / 1000, top), new Point[1] { new Point(SigamaRU.Center.X - width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaRUA1", new Point(SigamaRU.Center.X + width * 28 / 1000, top), new Point[1] { new Point(SigamaRU.Center.X + width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaRUA2", new Point(SigamaRU.Center.X + width * 23 / 1000, top - width * 5 / 1000), new Point[1] { new Point(SigamaRU.Center.X + width * 23 / 1000, top + width * 5 / 1000) }, setFlag, canvas, schPathList);
            // The lower row's marks use SigamaLD's upper-connector y for both lower junctions,
            // which works because SigamaLD and SigamaRD were placed at the same height.
            top = SigamaLD.UConnecter.Y;
            SetPath("SigamaLDM", new Point(SigamaLD.Center.X - width * 28 / 1000, top), new Point[1] { new Point(SigamaLD.Center.X - width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaLDA1", new Point(SigamaLD.Center.X + width * 28 / 1000, top), new Point[1] { new Point(SigamaLD.Center.X + width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaLDA2", new Point(SigamaLD.Center.X + width * 23 / 1000, top - width * 5 / 1000), new Point[1] { new Point(SigamaLD.Center.X + width * 23 / 1000, top + width * 5 / 1000) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDM", new Point(SigamaRD.Center.X - width * 28 / 1000, top), new Point[1] { new Point(SigamaRD.Center.X - width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDA1", new Point(SigamaRD.Center.X + width * 28 / 1000, top), new Point[1] { new Point(SigamaRD.Center.X + width * 18 / 1000, top) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDA2", new Point(SigamaRD.Center.X + width * 23 / 1000, top - width * 5 / 1000), new Point[1] { new Point(SigamaRD.Center.X + width * 23 / 1000, top + width * 5 / 1000) }, setFlag, canvas, schPathList);

            // The PI outputs run horizontally to the x of TL's and TR's third connectors. Their
            // arrowheads therefore meet the vertical triangle-to-tps arrows rather than a
            // connector.
            SetArrowLineBlack("ArrowPIpos", tr.RConnecter, new Point(TL.Connecter3.X, tr.RConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowPIneg", add.LConnecter, new Point(TR.Connecter3.X, add.LConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // The wire drops from the bottom of tps by two thirds of Vo_ref's length. It then runs
            // straight to a point 5 per-mille right of TR's third connector and 10 per-mille below
            // the PIneg output line.
            SetPath("TPSToPIneg", tb.DConnecter, new Point[2] { new Point(tb.DConnecter.X, tb.DConnecter.Y + Vo_ref.Length *2/3), new Point(TR.Connecter3.X + width * 5 / 1000, add.LConnecter.Y + width * 10 / 1000)}, setFlag, canvas, schPathList);
        }
    }
}
