/*
 * Draws a fixed circuit diagram onto a WPF canvas, with every position derived from one frame
 * rectangle. The diagram has eight switch symbols in four columns of two, a transformer between
 * the second and third columns, and capacitors, coils, label boxes, triangles and an ellipse, all
 * joined by orthogonal polyline paths and arrow lines. Every x is the frame's left plus a fraction
 * of its width, and every y is its top plus such a fraction further multiplied by 414/644. Each
 * component goes through a Set* helper that receives setFlag, the canvas and the list for its
 * kind, and is then fetched back from that list by name. Its connector points anchor the wires
 * drawn later, so a component must be placed before any path that reads its connectors.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using System.Windows.Documents;
using UserControl = System.Windows.Controls.UserControl;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Controls.Primitives;
using Orientation = System.Windows.Controls.Orientation;
using MessageBox = System.Windows.MessageBox;
namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {   private void SetDABDiagram(bool setFlag,Canvas canvas, Rectangle schFrameRec, List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList, List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList,List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList,List<Polygon> schArrowLineList, List<System.Windows.Shapes.Path> schPathList, List<Ellipse> schEllipseList)
        {
            // frameLength is the frame's Width and is the one scale for both axes. It is a double
            // and every expression multiplies before dividing, left to right, so fractions such as
            // 3/28 are not truncated. Rewriting one as frameLength*(3/28) would use integer
            // division and give zero.
            double frameLength = schFrameRec.Width;

            // For a 644-wide frame at (0,0), this point is (644/14, 644/4*414/644) = (46, 103.5).
            // The same arithmetic applies to every placement below.
            SetLabelBox("SL1","source/load",new Point(Canvas.GetLeft(schFrameRec)+frameLength*1/14,Canvas.GetTop(schFrameRec)+frameLength*1/4 * 414 / 644),frameLength*1/20, 3,90,12,setFlag, canvas, schLabelBoxList);
            // First() throws InvalidOperationException if the list holds no element with this
            // name, and on a repeated name it returns the earliest entry. Each lookup therefore
            // depends on the Set call just before it.
            var SL1 = schLabelBoxList.Where(l => l.Name == "SL1").First();
            // R1 sits at 3/28 across, midway between the label box column (1/14 = 2/28) and the
            // capacitor column (2/14 = 4/28), and halfway down the scaled height.
            SetCoil("R1",new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/28,Canvas.GetTop(schFrameRec)+frameLength*4/8 * 414 / 644), frameLength*1/20,setFlag,canvas,schCoilList);
            var R1 = schCoilList.Where(co => co.Name == "R1").First();
            // y is a scratch row that is reassigned several times, and each group of paths uses
            // whatever value was last set. Here it is 30/64 of the scaled height, the row for R1's
            // and R2's short stubs.
            double y = Canvas.GetTop(schFrameRec) + frameLength * 30 / 64 * 414 / 644;
            // The stub spans from 5/8 to 3/8 of R1.Length left of the coil's centre. With Length
            // 32 it runs from Center.X-20 to Center.X-12. Center and Length are read from the
            // object returned by the lookup.
            SetPath("R1L",new Point(R1.Center.X-R1.Length*5/8,y), new Point[]
            {new Point(R1.Center.X-R1.Length*3/8,y)},setFlag,canvas,schPathList);
            // Mirror stub on the right, from 3/8 to 5/8 of Length past the centre.
            SetPath("R1R1",new Point(R1.Center.X+R1.Length*3/8,y), new Point[]
            {new Point(R1.Center.X+R1.Length*5/8,y)},setFlag,canvas,schPathList);
            // A vertical tick at half the length right of centre, reaching 1/8 of Length above and
            // below row y. With Length 32 it is drawn at Center.X+16 and is 8 units tall.
            SetPath("R1R2",new Point(R1.Center.X+R1.Length*2/4,y-R1.Length*1/8), new Point[]
            {new Point(R1.Center.X+R1.Length*2/4,y+R1.Length*1/8)},setFlag,canvas,schPathList);
            
            // C1 uses size frameLength/23 and false as its fourth argument. C2 passes true there,
            // which is the only difference between the two capacitor calls besides name and
            // position.
            SetCapacity("C1",new Point(Canvas.GetLeft(schFrameRec)+frameLength*2/14,Canvas.GetTop(schFrameRec)+frameLength*1/4 * 414 / 644), frameLength*1/23, false,setFlag, canvas, schCapacityList);
            var C1 = schCapacityList.Where(c => c.Name == "C1").First();
            // The top switches S1, S3, S5 and S7 get a non-empty caption and a sixth argument that
            // is true only on the canvas named Canvas_MCU. The bottom switches always get an empty
            // caption and false. The fifth argument is true for S1–S4 and false for S5–S8.
            SetMosfet("S1", "桥臂1", new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/14, Canvas.GetTop(schFrameRec) + frameLength * 1 / 8 * 414 / 644), frameLength * 1 / 20, true, canvas.Name == "Canvas_MCU"?true:false, setFlag, canvas, schMosfetList);
            var S1 = schMosfetList.Where(m => m.Name == "S1").First();
            // S2 shares S1's column (3/14) at 3/8 of the scaled height instead of 1/8, so S1's
            // lower connector and S2's upper connector can later be joined by one segment.
            SetMosfet("S2", "", new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/14, Canvas.GetTop(schFrameRec) + frameLength * 3 / 8 * 414 / 644), frameLength * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S2 = schMosfetList.Where(m => m.Name == "S2").First();
            // The second column at 5/14 repeats the same pattern for S3 and S4.
            SetMosfet("S3", "桥臂2", new Point(Canvas.GetLeft(schFrameRec)+frameLength*5/14, Canvas.GetTop(schFrameRec) + frameLength * 1 / 8 * 414 / 644), frameLength * 1 / 20, true, canvas.Name == "Canvas_MCU" ? true : false, setFlag, canvas, schMosfetList) ;
            var S3 = schMosfetList.Where(m => m.Name == "S3").First();
            SetMosfet("S4", "", new Point(Canvas.GetLeft(schFrameRec)+frameLength*5/14, Canvas.GetTop(schFrameRec) + frameLength * 3 / 8 * 414 / 644), frameLength * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S4 = schMosfetList.Where(m => m.Name == "S4").First();
            // A1 is added to the inductance list, so its name shares a lookup space with L1 there.
            // It sits in the S3/S4 column at 3/16 of the scaled height.
            SetHalfArc("A1",new Point(Canvas.GetLeft(schFrameRec)+frameLength*5/14,Canvas.GetTop(schFrameRec) + frameLength * 3 / 16 * 414 / 644),frameLength*1/20,setFlag,canvas, schInductanceList);
            var A1 = schInductanceList.Where(l => l.Name == "A1").First();
            // L1 at 6/14 lies on the same 3/16 row as A1, which the A1ToL1 segment relies on.
            SetInductance("L1",new Point(Canvas.GetLeft(schFrameRec)+frameLength*6/14,Canvas.GetTop(schFrameRec) + frameLength * 3 / 16 * 414 / 644),frameLength*1/20,setFlag, canvas, schInductanceList);
            var L1 = schInductanceList.Where(l => l.Name == "L1").First();
           // The transformer's name depends on the canvas: "n : 1" on Canvas_Scheme and "N : M" on
           // any other canvas.
           string transformerName=canvas.Name == "Canvas_Scheme" ? "n : 1" : "N : M";
            SetTransformer(transformerName,new Point(Canvas.GetLeft(schFrameRec)+frameLength*15/28,Canvas.GetTop(schFrameRec) + frameLength * 2 / 8 * 414 / 644),frameLength*1/20,setFlag, canvas, schTransformerList);
            // The lookup reuses transformerName, so it finds the transformer whichever name was
            // chosen.
            var Trans = schTransformerList.Where(tr => tr.Name == transformerName).First();
            // S5/S6 form the third column at 9/14 and S7/S8 the fourth at 11/14. They mirror the
            // left columns about the frame's centre line (18/28 and 22/28 against 10/28 and 6/28),
            // while the transformer is at 15/28.
            SetMosfet("S5", "桥臂3", new Point(Canvas.GetLeft(schFrameRec)+frameLength*9/14, Canvas.GetTop(schFrameRec) + frameLength * 1 / 8 * 414 / 644), frameLength * 1 / 20, false, canvas.Name == "Canvas_MCU" ? true : false, setFlag,  canvas, schMosfetList);
            var S5 = schMosfetList.Where(m => m.Name == "S5").First();
            SetMosfet("S6", "",new Point(Canvas.GetLeft(schFrameRec)+frameLength*9/14, Canvas.GetTop(schFrameRec) + frameLength * 3 / 8 * 414 / 644), frameLength * 1 / 20,false,false, setFlag,  canvas, schMosfetList);
            var S6 = schMosfetList.Where(m => m.Name == "S6").First();
            // The fourth column mirrors the first, with the caption and Canvas_MCU flag again only
            // on the upper switch.
            SetMosfet("S7", "桥臂4", new Point(Canvas.GetLeft(schFrameRec)+frameLength*11/14, Canvas.GetTop(schFrameRec) + frameLength * 1 / 8 * 414 / 644), frameLength * 1 / 20,false, canvas.Name == "Canvas_MCU" ? true : false, setFlag, canvas, schMosfetList);
            var S7 = schMosfetList.Where(m => m.Name == "S7").First();
            SetMosfet("S8", "", new Point(Canvas.GetLeft(schFrameRec)+frameLength*11/14, Canvas.GetTop(schFrameRec) + frameLength * 3 / 8 * 414 / 644), frameLength * 1 / 20,false,false, setFlag,  canvas, schMosfetList);
            var S8 = schMosfetList.Where(m => m.Name == "S8").First();
            // A2 sits in the S5/S6 column at 5/16, below A1's 3/16 row. The lower transformer
            // wiring passes through it.
            SetHalfArc("A2", new Point(Canvas.GetLeft(schFrameRec) + frameLength * 9 / 14, Canvas.GetTop(schFrameRec) + frameLength * 5 / 16 * 414 / 644), frameLength * 1 / 20, setFlag, canvas, schInductanceList);
            var A2 = schInductanceList.Where(l => l.Name == "A2").First();
            // C2 at 12/14 mirrors C1 at 2/14.
            SetCapacity("C2",new Point(Canvas.GetLeft(schFrameRec)+frameLength*12/14,Canvas.GetTop(schFrameRec)+frameLength*1/4 * 414 / 644), frameLength*1/23, true,setFlag, canvas, schCapacityList);
            var C2 = schCapacityList.Where(c => c.Name == "C2").First();
            // R2 at 25/28 mirrors R1 at 3/28. Its stubs below reuse y, which is still 30/64 here.
            SetCoil("R2",new Point(Canvas.GetLeft(schFrameRec)+frameLength*25/28,Canvas.GetTop(schFrameRec)+frameLength*4/8 * 414 / 644), frameLength*1/20, setFlag, canvas, schCoilList);
            var R2 = schCoilList.Where(co => co.Name == "R2").First();
            SetPath("R2L", new Point(R2.Center.X - R2.Length * 5 / 8, y), new Point[]
            {new Point(R2.Center.X - R2.Length * 3 / 8, y)}, setFlag, canvas, schPathList);
            SetPath("R2R1", new Point(R2.Center.X + R2.Length * 3 / 8, y), new Point[]
            {new Point(R2.Center.X + R2.Length * 5 / 8, y)}, setFlag, canvas, schPathList);
            SetPath("R2R2", new Point(R2.Center.X + R2.Length * 2 / 4, y - R2.Length * 1 / 8), new Point[]
            {new Point(R2.Center.X + R2.Length * 2 / 4, y + R2.Length * 1 / 8)}, setFlag, canvas, schPathList);
            // SL2 at 13/14 mirrors SL1 at 1/14 with the same size and numeric arguments.
            SetLabelBox("SL2","source/load",new Point(Canvas.GetLeft(schFrameRec)+frameLength*13/14,Canvas.GetTop(schFrameRec)+frameLength*1/4 * 414 / 644),frameLength*1/20, 3,90,12,setFlag, canvas, schLabelBoxList);
            var SL2 = schLabelBoxList.Where(l => l.Name == "SL2").First();
            // y moves to 1/64 of the scaled height, the top rail to which the upper connectors are
            // routed.
            y = Canvas.GetTop(schFrameRec) + frameLength * 1 / 64*414/644;
            // A path takes a start point and an array of further vertices. This one climbs from
            // SL1 to the rail, runs along it to S3's x and drops into S3. C1U and S1U only rise to
            // the rail, under this horizontal run.
            SetPath("SL1ToS3",SL1.UConnecter,new Point[]{new Point(SL1.UConnecter.X,y),new Point(S3.UConnecter.X,y),S3.UConnecter},setFlag, canvas, schPathList);
            SetPath("C1U",C1.UConnecter,new Point[]{new Point(C1.UConnecter.X,y)}, setFlag, canvas, schPathList);
            SetPath("S1U",S1.UConnecter,new Point[]{new Point(S1.UConnecter.X,y)}, setFlag, canvas, schPathList);
            // Each bridge column is closed by a segment from the upper switch's lower connector to
            // the lower switch's upper connector.
            SetPath("S1ToS2",S1.DConnecter,new Point[]{S2.UConnecter},setFlag, canvas, schPathList);
            SetPath("S3ToS4",S3.DConnecter,new Point[]{S4.UConnecter},setFlag, canvas, schPathList);
            // The lead into A1 starts on S1's column at A1's connector height (3/16, between the
            // 1/8 and 3/8 switch rows). It therefore meets the S1ToS2 segment instead of ending on
            // a connector.
            SetPath("S1ToA1", new Point(S1.DConnecter.X,A1.LConnecter.Y),new Point[]{A1.LConnecter},setFlag,canvas,schPathList);
            SetPath("A1ToL1",A1.RConnecter,new Point[]{L1.LConnecter},setFlag, canvas, schPathList);
            // The lead runs horizontally at L1's connector height to the x of the transformer's
            // upper-left connector, then turns straight into it.
            SetPath("L1ToTrans",L1.RConnecter,new Point[]{new Point(Trans.LUConnecter.X,L1.RConnecter.Y),Trans.LUConnecter},setFlag, canvas, schPathList);
            // R1.LConnecter.Y serves as the left side's bottom row. C1 and S2 drop straight to it,
            // and SL1 and S4 reach it through R1's two connectors.
            SetPath("C1D",C1.DConnecter,new Point[]{new Point(C1.DConnecter.X, R1.LConnecter.Y)},setFlag,canvas,schPathList);
            SetPath("S2D",S2.DConnecter,new Point[]{new Point(S2.DConnecter.X,R1.LConnecter.Y)},setFlag,canvas,schPathList);
            SetPath("SL1ToCo1",SL1.DConnecter,new Point[]{new Point(SL1.DConnecter.X,R1.LConnecter.Y),R1.LConnecter},setFlag, canvas, schPathList);
            // The lead leaves R1's right connector but runs at R1's left connector's y. Its first
            // step is horizontal only if both connectors share a y.
            SetPath("Co1ToS4",R1.RConnecter,new Point[]{new Point(S4.DConnecter.X,R1.LConnecter.Y),S4.DConnecter},setFlag,canvas,schPathList);
            SetPath("SL2ToS5",SL2.UConnecter,new Point[]{new Point(SL2.UConnecter.X,y),new Point(S5.UConnecter.X,y),S5.UConnecter},setFlag, canvas, schPathList);
            SetPath("C2U",C2.UConnecter,new Point[]{new Point(C2.UConnecter.X,y)},setFlag, canvas, schPathList);
            SetPath("S7U",S7.UConnecter,new Point[]{new Point(S7.UConnecter.X,y)},setFlag, canvas, schPathList);
            SetPath("S7ToS8",S7.DConnecter,new Point[]{S8.UConnecter},setFlag, canvas, schPathList);
            SetPath("S5ToS6",S5.DConnecter,new Point[]{S6.UConnecter},setFlag, canvas, schPathList);
            // This path ends on S5's column at L1's connector height, on the S5ToS6 segment rather
            // than at a connector.
            SetPath("TransToS5",Trans.RUConnecter,new Point[]{new Point(Trans.RUConnecter.X,L1.RConnecter.Y),new Point(S5.DConnecter.X,L1.RConnecter.Y)},setFlag, canvas, schPathList);
            // On the right side, C2 and S8 drop to R2.LConnecter.Y, while SL2 joins R2's right
            // connector and S6 joins R2's left connector. This mirrors the left side.
            SetPath("C2D",C2.DConnecter,new Point[]{new Point(C2.DConnecter.X,R2.LConnecter.Y)},setFlag, canvas, schPathList);
            SetPath("S8D",S8.DConnecter,new Point[]{new Point(S8.DConnecter.X,R2.LConnecter.Y)},setFlag, canvas, schPathList);
            SetPath("SL2ToCo2",SL2.DConnecter,new Point[]{new Point(SL2.DConnecter.X,R2.RConnecter.Y),R2.RConnecter},setFlag, canvas, schPathList);
            SetPath("Co2ToS6",R2.LConnecter,new Point[]{new Point(S6.DConnecter.X,R2.RConnecter.Y),S6.DConnecter},setFlag, canvas, schPathList);
            // y becomes 5/16, A2's row, along which the transformer's two lower connectors are
            // routed.
            y = Canvas.GetTop(schFrameRec) + frameLength * 5 / 16 * 414 / 644;
            // The path starts on S4's column at 5/16, between the S3 and S4 rows, so it meets the
            // S3ToS4 segment. It then runs right to the lower-left transformer connector's x and
            // turns into it.
            SetPath("S4ToTrans",new Point(S4.UConnecter.X,y),new Point[]{new Point(Trans.LDConnecter.X,y),Trans.LDConnecter},setFlag, canvas, schPathList);
            SetPath("TransToA2",Trans.RDConnecter,new Point[]{new Point(Trans.RDConnecter.X,y),A2.LConnecter},setFlag, canvas, schPathList);
            // The path ends on S8's column at row y, meeting the S7ToS8 segment.
            SetPath("A2ToS8",A2.RConnecter,new Point[]{new Point(S8.UConnecter.X,y)},setFlag, canvas, schPathList);
           // The blocks below the power stage start here: isolators, triangles, drivers and a wide
           // box, each fetched back by name for its connectors.
           SetLabelBox("iso1","isolator",new Point(Canvas.GetLeft(schFrameRec)+frameLength*1/28,Canvas.GetTop(schFrameRec)+frameLength*3/4 * 414 / 644),frameLength*1/40, 4,90,12,setFlag, canvas, schLabelBoxList);
            var iso1 = schLabelBoxList.Where(l => l.Name == "iso1").First();
            // T1 is placed directly under R1 (both at 3/28) so R1's two connectors can be brought
            // to T1's two inputs. Its third argument is null, while TR1–TR3 receive "ref".
            SetTriangel("T1", "Down", null, new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/28,Canvas.GetTop(schFrameRec) +frameLength*18/32*414/644), frameLength * 1 / 60, setFlag, canvas, schTriangleList);
            var T1 = schTriangleList.Where(t => t.Name == "T1").First();
            SetLabelBox("iso2", "isolator", new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/28,Canvas.GetTop(schFrameRec) + frameLength * 3 / 4*414/644), frameLength * 1 / 40, 4, 90, 12, setFlag, canvas, schLabelBoxList);
            var iso2 = schLabelBoxList.Where(l => l.Name == "iso2").First();
            SetLabelBox("isod1", "isodriver", new Point(Canvas.GetLeft(schFrameRec)+frameLength*3/14,Canvas.GetTop(schFrameRec) + frameLength * 10 / 16*414/644), frameLength * 1 / 20, 2, 90, 12, setFlag, canvas, schLabelBoxList);
            var isod1 = schLabelBoxList.Where(l => l.Name == "isod1").First();
            SetLabelBox("isod2", "isodriver", new Point(Canvas.GetLeft(schFrameRec)+frameLength*9/28,Canvas.GetTop(schFrameRec) + frameLength * 10 / 16*414/644), frameLength * 1 / 20, 2, 90, 12, setFlag, canvas, schLabelBoxList);
            var isod2 = schLabelBoxList.Where(l => l.Name == "isod2").First();
            // TR1 is centred across (28/56) with size frameLength/30, twice the frameLength/60
            // used by T1 and T2.
            SetTriangel("TR1","Down","ref",new Point(Canvas.GetLeft(schFrameRec)+frameLength*28/56,Canvas.GetTop(schFrameRec)+frameLength*22/32*414/644), frameLength*1/30, setFlag, canvas, schTriangleList);
            var TR1 = schTriangleList.Where(t => t.Name == "TR1").First();
            SetLabelBox("d1","driver",new Point(Canvas.GetLeft(schFrameRec)+frameLength*19/28,Canvas.GetTop(schFrameRec) + frameLength * 10 / 16*414/644), frameLength*1/20, 2,90,12, setFlag, canvas, schLabelBoxList);
            var d1 = schLabelBoxList.Where(l => l.Name == "d1").First();
            SetLabelBox("d2", "driver", new Point(Canvas.GetLeft(schFrameRec)+frameLength*11/14,Canvas.GetTop(schFrameRec) + frameLength * 10 / 16*414/644), frameLength * 1 / 20, 2, 90, 12, setFlag, canvas, schLabelBoxList);
            var d2 = schLabelBoxList.Where(l => l.Name == "d2").First();
            SetTriangel("T2", "Down", null, new Point(Canvas.GetLeft(schFrameRec)+frameLength*25/28,Canvas.GetTop(schFrameRec) + frameLength * 18 / 32*414/644), frameLength * 1 / 60, setFlag, canvas, schTriangleList);
            var T2 = schTriangleList.Where(t => t.Name == "T2").First();
            // This box is centred across at 7/14, near the bottom at 56/64, with size 5/12 of the
            // width. Its numeric arguments are 0.25, 0 and 32, against 2–4, 90 and 12 for the
            // small boxes.
            SetLabelBox("mcu", "TELVITO MCU", new Point(Canvas.GetLeft(schFrameRec)+frameLength*7/14,Canvas.GetTop(schFrameRec) + frameLength * 56 / 64*414/644), frameLength * 5 / 12, 0.25, 0, 32, setFlag, canvas, schLabelBoxList);
            var mcu = schLabelBoxList.Where(l => l.Name == "mcu").First();
            // TR2 points right at 6/28 and TR3 points left at 22/28, mirrored about the centre on
            // row 53/64.
            SetTriangel("TR2", "Right", "ref", new Point(Canvas.GetLeft(schFrameRec)+frameLength*6/28,Canvas.GetTop(schFrameRec) + frameLength * 53 / 64*414/644), frameLength*1/30, setFlag, canvas, schTriangleList);
            var TR2 = schTriangleList.Where(t => t.Name == "TR2").First();
            SetTriangel("TR3", "Left", "ref", new Point(Canvas.GetLeft(schFrameRec)+frameLength*22/28,Canvas.GetTop(schFrameRec) + frameLength * 53 / 64*414/644), frameLength*1/30, setFlag, canvas, schTriangleList);
            var TR3 = schTriangleList.Where(t => t.Name == "TR3").First();

            // y returns to the 1/64 top rail so the isolator feed starts on it.
            y = Canvas.GetTop(schFrameRec) + frameLength * 1 / 64 * 414 / 644;
            // The feed leaves the rail at SL1's x and runs left to iso1's x (1/28 < 2/28). The
            // arrow then carries it down into iso1.
            SetPath("SL1ToIso1", new Point(SL1.UConnecter.X,y), new Point[] { new Point(iso1.UConnecter.X,y)},setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowSL1ToIso1",new Point(iso1.UConnecter.X,y),iso1.UConnecter,setFlag,canvas,scheFrameRec,schArrowLineList);
            // yy is a second scratch row for arrow ends at the wide box, set to 60/64 first.
            double yy= Canvas.GetTop(schFrameRec)+frameLength*60/64*414/644;
            SetPath("Iso1ToMCU",iso1.DConnecter,new Point[]{new Point(iso1.DConnecter.X,yy)},setFlag, canvas, schPathList);
            // Arrows entering from the left all end at x = left + frameLength*259/896, and those
            // from the right at 635/896. For an 896-wide frame these are 259 from the left edge
            // and 261 from the right, so moving the box means changing every such end.
            SetArrowLineBlack("ArrowIso1ToMCU",new Point(iso1.DConnecter.X,yy),new Point(Canvas.GetLeft(schFrameRec)+frameLength*259/896,yy),setFlag, canvas, scheFrameRec, schArrowLineList);
            // SL2's feed leaves the rail at SL2's x, runs right to 27/28 and drops to yy, with no
            // isolator on this side.
            SetPath("SL2ToMCU",new Point(SL2.UConnecter.X,y),new Point[]{new Point(Canvas.GetLeft(schFrameRec) +frameLength*27/28,y),new Point(Canvas.GetLeft(schFrameRec) +frameLength*27/28,yy)},setFlag,canvas,schPathList);
            SetArrowLineBlack("ArrowSL2ToMCU",new Point(Canvas.GetLeft(schFrameRec)+frameLength*27/28,yy),new Point(Canvas.GetLeft(schFrameRec)+frameLength*635/896,yy),setFlag,canvas,scheFrameRec,schArrowLineList);
            y = Canvas.GetTop(schFrameRec) +frameLength*34/64*414/644;
            // y = 34/64 lies below the coil row (32/64). R1's two connectors drop to it and run
            // across to T1's two inputs.
            SetPath("Co1ToT1L", R1.LConnecter, new Point[] { new Point(R1.LConnecter.X, y), new Point(T1.Connecter1.X, y), T1.Connecter1 }, setFlag, canvas, schPathList);
            SetPath("Co1ToT1R", R1.RConnecter, new Point[] { new Point(R1.RConnecter.X, y), new Point(T1.Connecter2.X, y), T1.Connecter2 }, setFlag, canvas, schPathList);
            // T1's output goes by a direct arrow to iso2, which shares its 3/28 column.
            SetArrowLineBlack("ArrowT1ToIso2", T1.Connecter3, iso2.UConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            // yy moves to 58/64 for the second pair of inputs.
            yy=Canvas.GetTop(schFrameRec)+frameLength*58/64*414/644;
            SetPath("Iso2ToMCU", iso2.DConnecter, new Point[] { new Point(iso2.DConnecter.X, yy) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowIso2ToMCU", new Point(iso2.DConnecter.X, yy), new Point(Canvas.GetLeft(schFrameRec)+frameLength*259/896,yy), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetPath("Co2ToT2L", R2.LConnecter, new Point[] { new Point(R2.LConnecter.X, y), new Point(T2.Connecter1.X, y), T2.Connecter1 }, setFlag, canvas, schPathList);
            SetPath("Co2ToT2R", R2.RConnecter, new Point[] { new Point(R2.RConnecter.X, y), new Point(T2.Connecter2.X, y), T2.Connecter2 }, setFlag, canvas, schPathList);
            // On the right, T2's output runs straight down to the 58/64 row with no isolator box.
            SetPath("T2ToMCU", T2.Connecter3, new Point[] { new Point(T2.Connecter3.X, yy) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowT2ToMCU", new Point(T2.Connecter3.X, yy), new Point(Canvas.GetLeft(schFrameRec)+frameLength*635/896,yy), setFlag,canvas,scheFrameRec,schArrowLineList);
            // At 56/64 two more arrows start on the same columns. The vertical leads that reach
            // 58/64 pass through this row, so these arrows branch off them.
            yy=Canvas.GetTop(schFrameRec)+frameLength*56/64*414/644;
            SetArrowLineBlack("ArrowIso2ToMCU2",new Point(iso2.DConnecter.X,yy),new Point(Canvas.GetLeft(schFrameRec)+frameLength*259/896,yy),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetArrowLineBlack("ArrowT2ToMCU2",new Point(T2.Connecter3.X,yy),new Point(Canvas.GetLeft(schFrameRec)+frameLength*635/896,yy),setFlag,canvas,scheFrameRec,schArrowLineList);
            // The iso2 column also feeds TR2's second connector at TR2's height, and a short lead
            // from 21/112 feeds its first connector.
            SetPath("Iso2ToTR2",new Point(iso2.DConnecter.X,TR2.Connecter2.Y),new Point[]{TR2.Connecter2},setFlag,canvas,schPathList);
            SetPath("ToTR2",new Point(Canvas.GetLeft(schFrameRec)+frameLength*21/112,TR2.Connecter1.Y),new Point[]{TR2.Connecter1},setFlag,canvas,schPathList);
            // TR2's output arrows right, at its own height, to the shared left end x.
            SetArrowLineBlack("ArrowTR2ToMCU",TR2.Connecter3,new Point(Canvas.GetLeft(schFrameRec)+frameLength*259/896,TR2.Connecter3.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            // Mirrors the TR2 wiring for T2, TR3 and the shared right end x.
            SetPath("T2ToTR3",new Point(T2.Connecter3.X,TR3.Connecter2.Y),new Point[]{TR3.Connecter2},setFlag,canvas,schPathList);
            SetPath("ToTR3",new Point(Canvas.GetLeft(schFrameRec)+frameLength*181/224,TR3.Connecter1.Y),new Point[]{TR3.Connecter1},setFlag,canvas,schPathList);
            SetArrowLineBlack("ArrowTR3ToMCU",TR3.Connecter3,new Point(Canvas.GetLeft(schFrameRec)+frameLength*635/896,TR3.Connecter3.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            // The point is moved left by half the first size (frameLength/200 of frameLength/100)
            // and up by half the second (frameLength/120 of frameLength/60) from
            // (TR1.Connecter1.X, A2.LConnecter.Y). The next path starts frameLength/120 below that
            // row, the same half-height.
            SetEllipse("TransToTR1Elli", new Point(TR1.Connecter1.X - frameLength / 200, A2.LConnecter.Y - frameLength / 120), frameLength / 100, frameLength / 60,setFlag, canvas, schEllipseList);
            SetPath("TransToTR1",new Point(TR1.Connecter1.X,A2.LConnecter.Y+frameLength/120),new Point[]{TR1.Connecter1},setFlag,canvas,schPathList);
            // TR1's second connector gets a short lead from the 41/64 row. Its output arrow ends
            // at 109/138 of the scaled height, the row from which all eight driver leads start.
            SetPath("ToTR1",new Point(TR1.Connecter2.X,Canvas.GetTop(schFrameRec)+frameLength*41/64*414/644),new Point[]{TR1.Connecter2},setFlag,canvas,schPathList);
            SetArrowLineBlack("ArrowTR1ToMCU",TR1.Connecter3,new Point(TR1.Connecter3.X,Canvas.GetTop(schFrameRec)+frameLength*109/138*414/644),setFlag,canvas,scheFrameRec,schArrowLineList);
            // y = 32/64 is where every arrow from a driver box toward the switches ends. y2 is the
            // turning row for each lead and steps from 50/64 up to 47/64.
            y = Canvas.GetTop(schFrameRec) +frameLength*32/64*414/644;
            double y2= Canvas.GetTop(schFrameRec) +frameLength*50/64*414/644;
            // Each driver box gets two leads, offset frameLength/60 either side of its lower
            // connector's x. A lead starts at its own x on the 109/138 row, rises to y2 and runs
            // to the offset x, and an arrow then climbs into the box.
            SetPath("MCUToISOD1L",new Point(Canvas.GetLeft(schFrameRec)+frameLength*35/112,Canvas.GetTop(schFrameRec)+frameLength*109/138*414/644),new Point[]{new Point(Canvas.GetLeft(schFrameRec)+frameLength*35/112,y2),new Point(isod1.DConnecter.X-frameLength/60,y2)},setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToISOD1L",new Point(isod1.DConnecter.X - frameLength / 60, y2),new Point(isod1.DConnecter.X -frameLength/60,isod1.DConnecter.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            // A matching arrow leaves the box's upper connector at the same offset and climbs to
            // row y.
            SetArrowLineBlack("ArrowISOD1ToS2L",new Point(isod1.UConnecter.X-frameLength/60,isod1.UConnecter.Y),new Point(isod1.UConnecter.X-frameLength/60,y),setFlag,canvas,scheFrameRec,schArrowLineList);
            // Leads are drawn in pairs, one per side, each pair starting nearer the centre and
            // turning 1/64 higher. For a 644-wide frame, the left starts 35, 37, 39 and 41/112
            // fall at 201.25, 212.75, 224.25 and 235.75.
            SetPath("MCUToD2R", new Point(Canvas.GetLeft(schFrameRec) + frameLength * 78 / 112, Canvas.GetTop(schFrameRec) + frameLength * 109 / 138 * 414 / 644), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + frameLength * 78 / 112, y2), new Point(d2.DConnecter.X + frameLength / 60, y2) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToD2R", new Point(d2.DConnecter.X + frameLength / 60, y2), new Point(d2.DConnecter.X + frameLength / 60, d2.DConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowD2ToS8R", new Point(d2.UConnecter.X + frameLength / 60, d2.UConnecter.Y), new Point(d2.UConnecter.X + frameLength / 60, y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // Second pair at 49/64: isod1's right lead and d2's left lead.
            y2= Canvas.GetTop(schFrameRec) +frameLength*49/64*414/644;
            SetPath("MCUToISOD1R",new Point(Canvas.GetLeft(schFrameRec)+frameLength*37/112,Canvas.GetTop(schFrameRec)+frameLength*109/138*414/644),new Point[]{new Point(Canvas.GetLeft(schFrameRec)+frameLength*37/112,y2),new Point(isod1.DConnecter.X+frameLength/60,y2)},setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToISOD1R",new Point(isod1.DConnecter.X + frameLength / 60, y2),new Point(isod1.DConnecter.X +frameLength/60,isod1.DConnecter.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetArrowLineBlack("ArrowISOD1ToS2R",new Point(isod1.UConnecter.X+frameLength/60,isod1.UConnecter.Y),new Point(isod1.UConnecter.X+frameLength/60,y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetPath("MCUToD2L", new Point(Canvas.GetLeft(schFrameRec) + frameLength * 76 / 112, Canvas.GetTop(schFrameRec) + frameLength * 109 / 138 * 414 / 644), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + frameLength * 76 / 112, y2), new Point(d2.DConnecter.X - frameLength / 60, y2) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToD2L", new Point(d2.DConnecter.X - frameLength / 60, y2), new Point(d2.DConnecter.X - frameLength / 60, d2.DConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowD2ToS8L", new Point(d2.UConnecter.X - frameLength / 60, d2.UConnecter.Y), new Point(d2.UConnecter.X - frameLength / 60, y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // Third pair at 48/64: isod2's left lead and d1's right lead.
            y2= Canvas.GetTop(schFrameRec) +frameLength*48/64*414/644;
            SetPath("MCUToISOD2L",new Point(Canvas.GetLeft(schFrameRec)+frameLength*39/112,Canvas.GetTop(schFrameRec)+frameLength*109/138*414/644),new Point[]{new Point(Canvas.GetLeft(schFrameRec)+frameLength*39/112,y2),new Point(isod2.DConnecter.X-frameLength/60,y2)},setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToISOD2L",new Point(isod2.DConnecter.X - frameLength / 60, y2),new Point(isod2.DConnecter.X -frameLength/60,isod2.DConnecter.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetArrowLineBlack("ArrowISOD2ToS4L",new Point(isod2.UConnecter.X-frameLength/60,isod2.UConnecter.Y),new Point(isod2.UConnecter.X-frameLength/60,y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetPath("MCUToD1R", new Point(Canvas.GetLeft(schFrameRec) + frameLength * 74 / 112, Canvas.GetTop(schFrameRec) + frameLength * 109 / 138 * 414 / 644), new Point[] { new Point(Canvas.GetLeft(schFrameRec)+frameLength*74/112,y2), new Point(d1.DConnecter.X + frameLength / 60, y2) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToD1R", new Point(d1.DConnecter.X + frameLength / 60, y2), new Point(d1.DConnecter.X + frameLength / 60, d1.DConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowD1ToS6R", new Point(d1.UConnecter.X + frameLength / 60, d1.UConnecter.Y), new Point(d1.UConnecter.X + frameLength / 60, y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // Innermost pair at 47/64, starting at 41/112 and 72/112: isod2's right lead and d1's
            // left lead.
            y2= Canvas.GetTop(schFrameRec)+frameLength*47/64*414/644;
            SetPath("MCUToISOD2R",new Point(Canvas.GetLeft(schFrameRec)+frameLength*41/112,Canvas.GetTop(schFrameRec)+frameLength*109/138*414/644),new Point[]{new Point(Canvas.GetLeft(schFrameRec)+frameLength*41/112,y2),new Point(isod2.DConnecter.X+frameLength/60,y2)},setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToISOD2R",new Point(isod2.DConnecter.X + frameLength / 60, y2),new Point(isod2.DConnecter.X +frameLength/60,isod2.DConnecter.Y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetArrowLineBlack("ArrowISOD2ToS4R",new Point(isod2.UConnecter.X+frameLength/60,isod2.UConnecter.Y),new Point(isod2.UConnecter.X+frameLength/60,y),setFlag,canvas,scheFrameRec,schArrowLineList);
            SetPath("MCUToD1L", new Point(Canvas.GetLeft(schFrameRec) + frameLength * 72 / 112, Canvas.GetTop(schFrameRec) + frameLength * 109 / 138 * 414 / 644), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + frameLength * 72 / 112, y2), new Point(d1.DConnecter.X - frameLength / 60, y2) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowMCUToD1L", new Point(d1.DConnecter.X - frameLength / 60, y2), new Point(d1.DConnecter.X - frameLength / 60, d1.DConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowD1ToS6L", new Point(d1.UConnecter.X - frameLength / 60, d1.UConnecter.Y), new Point(d1.UConnecter.X - frameLength / 60, y), setFlag, canvas, scheFrameRec, schArrowLineList);
        }
    }
}
