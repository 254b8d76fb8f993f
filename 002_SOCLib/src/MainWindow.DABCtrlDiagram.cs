/*
 * Draws a switching circuit and its control block diagram on a WPF Canvas. Every element's
 * position is a fraction of one frame rectangle, so the drawing scales with that rectangle's
 * width. Each part is made by a SetX helper that takes a name and a list, then read back from that
 * list by name so that its connector points can anchor the wires and arrows drawn after it. That
 * create-then-find order holds throughout: a wire can only be placed once the parts whose
 * connectors it joins exist. The upper half holds eight MOSFETs, two coils, two capacitors, a
 * transformer and two source/load boxes. The lower half holds triangles, filters, summing nodes
 * and label boxes, linked by paths and arrows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Shapes;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Every helper gets the same setFlag and canvas, plus the list that matches its element
        /// kind. The lists also serve as registries: each element is found again with
        /// Where(name).First(). First() throws InvalidOperationException if the helper left nothing
        /// with that name in the list, and returns the earliest match if several share it.
        /// Positions are frame-relative: X = frame left + frameWidth·a/b and Y = frame top +
        /// frameWidth·c/d·414/644, so every vertical fraction is measured against a height of
        /// 414/644 of the width.
        /// </summary>
        private void SetDABCtrlDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec, List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList, List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList, List<GARLATIXSigama> sigamaList, List<GARLATIXFilter> filterList, List<TextBlock> textBlockList, List<Polygon> schArrowLineList, List<Path> schPathList, List<Ellipse> schEllipseList)
        {
            // top
            double frameWidth = schFrameRec.Width;
            // Worked example for this point: with frameWidth 644 and frame top 0, Y =
            // 644/4·414/644 = 161·414/644 = 103.5 and X = 644/14 = 46. Mirrored X fractions recur
            // for SL1/SL2 (1/14, 13/14), R1/R2 (3/28, 25/28), C1/C2 (2/14, 12/14), S1–S2 and S7–S8
            // (3/14, 11/14), and S3–S4 and S5–S6 (5/14, 9/14), so these parts sit symmetrically
            // about the frame's centre line.
            SetLabelBox("SL1", "source/load", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 1 / 14, (Canvas.GetTop(schFrameRec) + frameWidth / 4 * 414 / 644)), schFrameRec.Width * 1 / 20, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            // SL1 is fetched early because its UConnecter and DConnecter start the top-rail wire,
            // the bottom-rail wire and the SL1ToV1 path in the lower half.
            var SL1 = schLabelBoxList.Where(l => l.Name == "SL1").First();
            // R1 sits below SL1 at a height fraction of 4/8. Its connector Y later sets the bottom
            // rail that C1D, S2D, SL1ToCo1 and Co1ToS4 use.
            SetCoil("R1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 4 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schCoilList);
            var R1 = schCoilList.Where(co => co.Name == "R1").First();
            // R1LineY is at 30/64, slightly above R1's own 32/64. R2's marks reuse this same
            // value, so the two sides stay level only while R1 and R2 share a Y fraction.
            var R1LineY = Canvas.GetTop(schFrameRec) + frameWidth * 30 / 64 * 414 / 644;
            // R1L is a lone horizontal dash left of R1, from 5/8 to 3/8 of R1.Length left of its
            // centre. R1R1 and R1R2 together make a cross to the right: the vertical bar spans
            // ±Length/8 at +Length/2, which is the midpoint of the +3/8…+5/8 dash.
            SetPath("R1L", new Point(R1.Center.X - R1.Length * 5 / 8, R1LineY), new Point[] { new Point(R1.Center.X - R1.Length * 3 / 8, R1LineY) }, setFlag, canvas, schPathList);
            SetPath("R1R1", new Point(R1.Center.X + R1.Length * 3 / 8, R1LineY), new Point[] { new Point(R1.Center.X + R1.Length * 5 / 8, R1LineY) }, setFlag, canvas, schPathList);
            SetPath("R1R2", new Point(R1.Center.X + R1.Length * 2 / 4, R1LineY - R1.Length * 1 / 8), new Point[] { new Point(R1.Center.X + R1.Length * 2 / 4, R1LineY + R1.Length * 1 / 8) }, setFlag, canvas, schPathList);
            // C1 uses size Width/23 instead of /20, and its bool argument is false where C2's is
            // true. It sits between SL1 and the S1/S2 leg, so its vertical stubs C1U and C1D land
            // on the top and bottom rails.
            SetCapacity("C1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 2 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 4 * 414 / 644)), schFrameRec.Width * 1 / 23, false, setFlag, canvas, schCapacityList);
            var C1 = schCapacityList.Where(c => c.Name == "C1").First();
            // isSTM32 is 1 only on a canvas named exactly "Canvas_MCU". It feeds SetMosfet's
            // second bool only for the upper switches S1, S3, S5 and S7, which are also the only
            // switches given non-empty text. The lower switches always get false there.
            var isSTM32 = canvas.Name == "Canvas_MCU" ? 1 : 0;
            // S1–S4 pass true as the first bool and S5–S8 pass false, splitting the switches into
            // a left group and a right group. Upper switches sit at 1/8 of the scaled height and
            // lower ones at 3/8, so each pair forms a vertical leg that the S1ToS2, S3ToS4, S5ToS6
            // and S7ToS8 paths join later.
            SetMosfet("S1", "桥臂1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, true, isSTM32 == 1 ? true : false, setFlag, canvas, schMosfetList);
            var S1 = schMosfetList.Where(m => m.Name == "S1").First();
            SetMosfet("S2", "", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S2 = schMosfetList.Where(m => m.Name == "S2").First();
            SetMosfet("S3", "桥臂2", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 5 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, true, isSTM32 == 1 ? true : false, setFlag, canvas, schMosfetList);
            var S3 = schMosfetList.Where(m => m.Name == "S3").First();
            SetMosfet("S4", "", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 5 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, true, false, setFlag, canvas, schMosfetList);
            var S4 = schMosfetList.Where(m => m.Name == "S4").First();
            // A1 is registered in schInductanceList together with L1 and A2, so all three are
            // looked up there. It sits at the S3/S4 X, at 3/16, between the upper (2/16) and lower
            // (6/16) switch rows.
            SetHalfArc("A1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 5 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 16 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schInductanceList);
            var A1 = schInductanceList.Where(l => l.Name == "A1").First();
            SetInductance("L1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 6 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 16 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schInductanceList);
            var L1 = schInductanceList.Where(l => l.Name == "L1").First();
            // The transformer's name is "n : 1" only on a canvas named "Canvas_Scheme" and "N : M"
            // on any other. The lookup that follows uses the same variable, so it finds whichever
            // name was passed. At X = 15/28 the transformer sits right of centre, between L1
            // (12/28) and the S5/S6 leg (18/28).
            var transformerName = canvas.Name == "Canvas_Scheme" ? "n : 1" : "N : M";
            SetTransformer(transformerName, new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 15 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 2 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schTransformerList);
            var transformer = schTransformerList.Where(tr => tr.Name == transformerName).First();
            SetMosfet("S5", "桥臂3", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, false, isSTM32 == 1 ? true : false, setFlag, canvas, schMosfetList);
            var S5 = schMosfetList.Where(m => m.Name == "S5").First();
            SetMosfet("S6", "", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, false, false, setFlag, canvas, schMosfetList);
            var S6 = schMosfetList.Where(m => m.Name == "S6").First();
            SetMosfet("S7", "桥臂4", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 11 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, false, isSTM32 == 1 ? true : false, setFlag, canvas, schMosfetList);
            var S7 = schMosfetList.Where(m => m.Name == "S7").First();
            SetMosfet("S8", "", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 11 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 3 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, false, false, setFlag, canvas, schMosfetList);
            var S8 = schMosfetList.Where(m => m.Name == "S8").First();
            // A2 is the right-hand counterpart of A1 at the S5/S6 X. It sits at 5/16, the same
            // fraction that bigHeightLineY uses below, which is why TransToA2 and A2ToS8 meet it
            // on that level.
            SetHalfArc("A2", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 5 / 16 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schInductanceList);
            var A2 = schInductanceList.Where(l => l.Name == "A2").First();
            // C2 mirrors C1 at 12/14 with the same size, Width/23, but passes true for its bool
            // argument.
            SetCapacity("C2", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 12 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 1 / 4 * 414 / 644)), schFrameRec.Width * 1 / 23, true, setFlag, canvas, schCapacityList);
            var C2 = schCapacityList.Where(c => c.Name == "C2").First();
            // R2 mirrors R1 at 25/28 and the same 4/8 height. Its connector Y sets the right-hand
            // bottom rail.
            SetCoil("R2", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 25 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 4 / 8 * 414 / 644)), schFrameRec.Width * 1 / 20, setFlag, canvas, schCoilList);
            var R2 = schCoilList.Where(co => co.Name == "R2").First();
            // R2's marks repeat R1's shape, a dash on the left and a cross on the right, at R2's X
            // but on R1LineY.
            SetPath("R2L", new Point(R2.Center.X - R2.Length * 5 / 8, R1LineY), new Point[] { new Point(R2.Center.X - R2.Length * 3 / 8, R1LineY) }, setFlag, canvas, schPathList);
            SetPath("R2R1", new Point(R2.Center.X + R2.Length * 3 / 8, R1LineY), new Point[] { new Point(R2.Center.X + R2.Length * 5 / 8, R1LineY) }, setFlag, canvas, schPathList);
            SetPath("R2R2", new Point(R2.Center.X + R2.Length * 2 / 4, R1LineY - R2.Length * 1 / 8), new Point[] { new Point(R2.Center.X + R2.Length * 2 / 4, R1LineY + R2.Length * 1 / 8) }, setFlag, canvas, schPathList);
            // SL2 takes the same size and extra arguments (3, 90, 12) as SL1, so the two boxes are
            // mirror copies.
            SetLabelBox("SL2", "source/load", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 13 / 14, (Canvas.GetTop(schFrameRec) + frameWidth / 4 * 414 / 644)), schFrameRec.Width * 1 / 20, 3, 90, 12, setFlag, canvas, schLabelBoxList);
            var SL2 = schLabelBoxList.Where(l => l.Name == "SL2").First();


            // smallHeightLineY at 1/64 is the top rail. With frameWidth 644 and top 0 it is
            // 644/64·414/644 ≈ 6.47. SL1ToS3 and SL2ToS5 run along it, and C1U, S1U, C2U and S7U
            // end on it.
            var smallHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 1 / 64 * 414 / 644;
            // The points array lists the corners after the start: up from SL1's top connector to
            // the rail, across to S3's X, then down onto S3.UConnecter.
            SetPath("SL1ToS3", SL1.UConnecter, new Point[] { new Point(SL1.UConnecter.X, smallHeightLineY), new Point(S3.UConnecter.X, smallHeightLineY), S3.UConnecter }, setFlag, canvas, schPathList);
            // C1 (2/14) and S1 (3/14) lie between SL1 (1/14) and S3 (5/14). Their single vertical
            // stubs therefore end on the stretch of rail that SL1ToS3 crosses, and they join it
            // only by overlap.
            SetPath("C1U", C1.UConnecter, new Point[] { new Point(C1.UConnecter.X, smallHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("S1U", S1.UConnecter, new Point[] { new Point(S1.UConnecter.X, smallHeightLineY) }, setFlag, canvas, schPathList);
            // These links run straight from one switch's D connector to the next one's U
            // connector. They are vertical only while both switches of a leg share an X, as all
            // pairs here do by their X fractions.
            SetPath("S1ToS2", S1.DConnecter, new Point[] { S2.UConnecter }, setFlag, canvas, schPathList);
            SetPath("S3ToS4", S3.DConnecter, new Point[] { S4.UConnecter }, setFlag, canvas, schPathList);
            // S1ToA1 starts at a point on the S1–S2 leg (S1's D-connector X, A1's left-connector
            // Y) rather than at a connector. The junction comes only from this overlap with
            // S1ToS2.
            SetPath("S1ToA1", new Point(S1.DConnecter.X, A1.LConnecter.Y), new Point[] { A1.LConnecter }, setFlag, canvas, schPathList);
            SetPath("A1ToL1", A1.RConnecter, new Point[] { L1.LConnecter }, setFlag, canvas, schPathList);
            // The wire runs level at L1's right-connector height to the transformer's LU X, then
            // turns onto LUConnecter.
            SetPath("L1ToTrans", L1.RConnecter, new Point[] { new Point(transformer.LUConnecter.X, L1.RConnecter.Y), transformer.LUConnecter }, setFlag, canvas, schPathList);


            // The left bottom rail is at R1.LConnecter.Y. C1D and S2D drop to it, SL1ToCo1 runs
            // from SL1's bottom along it into R1's left side, and Co1ToS4 continues from R1's
            // right side across to S4's X and up to S4.DConnecter, placing R1 in series on that
            // rail.
            SetPath("C1D", C1.DConnecter, new Point[] { new Point(C1.DConnecter.X, R1.LConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("S2D", S2.DConnecter, new Point[] { new Point(S2.DConnecter.X, R1.LConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("SL1ToCo1", SL1.DConnecter, new Point[] { new Point(SL1.DConnecter.X, R1.LConnecter.Y), R1.LConnecter }, setFlag, canvas, schPathList);
            SetPath("Co1ToS4", R1.RConnecter, new Point[] { new Point(S4.DConnecter.X, R1.LConnecter.Y), S4.DConnecter }, setFlag, canvas, schPathList);

            // The right side mirrors the left: SL2ToS5 runs along the top rail, C2 (12/14) and S7
            // (11/14) stubs end on the stretch it crosses, and the two legs are linked D to U.
            SetPath("SL2ToS5", SL2.UConnecter, new Point[] { new Point(SL2.UConnecter.X, smallHeightLineY), new Point(S5.UConnecter.X, smallHeightLineY), S5.UConnecter }, setFlag, canvas, schPathList);
            SetPath("C2U", C2.UConnecter, new Point[] { new Point(C2.UConnecter.X, smallHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("S7U", S7.UConnecter, new Point[] { new Point(S7.UConnecter.X, smallHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("S7ToS8", S7.DConnecter, new Point[] { S8.UConnecter }, setFlag, canvas, schPathList);
            SetPath("S5ToS6", S5.DConnecter, new Point[] { S6.UConnecter }, setFlag, canvas, schPathList);
            // TransToS5 goes from the transformer's RU connector to L1's right-connector Y, the
            // same level as L1ToTrans, then across to a point on the S5–S6 leg. The wires into
            // both upper transformer connectors therefore share one Y.
            SetPath("TransToS5", transformer.RUConnecter, new Point[] { new Point(transformer.RUConnecter.X, L1.RConnecter.Y), new Point(S5.DConnecter.X, L1.RConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("C2D", C2.DConnecter, new Point[] { new Point(C2.DConnecter.X, R2.LConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("S8D", S8.DConnecter, new Point[] { new Point(S8.DConnecter.X, R2.LConnecter.Y) }, setFlag, canvas, schPathList);
            // SL2ToCo2 and Co2ToS6 take their horizontal runs at R2.RConnecter.Y, while C2D and
            // S8D drop to R2.LConnecter.Y. These meet as one rail only where R2's two connectors
            // are level.
            SetPath("SL2ToCo2", SL2.DConnecter, new Point[] { new Point(SL2.DConnecter.X, R2.RConnecter.Y), R2.RConnecter }, setFlag, canvas, schPathList);
            SetPath("Co2ToS6", R2.LConnecter, new Point[] { new Point(S6.DConnecter.X, R2.RConnecter.Y), S6.DConnecter }, setFlag, canvas, schPathList);

            // bigHeightLineY at 5/16 carries the lower transformer wires. S4ToTrans starts on the
            // S3–S4 leg and ends at LD, and TransToA2 runs from RD to this level and into A2. The
            // variable is reassigned later to 88/128 and 103/128 for the sign marks, so these
            // paths must stay before those reassignments.
            var bigHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 5 / 16 * 414 / 644;
            SetPath("S4ToTrans", new Point(S4.UConnecter.X, bigHeightLineY), new Point[] { new Point(transformer.LDConnecter.X, bigHeightLineY), transformer.LDConnecter }, setFlag, canvas, schPathList);
            SetPath("TransToA2", transformer.RDConnecter, new Point[] { new Point(transformer.RDConnecter.X, bigHeightLineY), A2.LConnecter }, setFlag, canvas, schPathList);
            // A2ToS8 ends at S8's upper-connector X on bigHeightLineY, a point on the S7–S8 leg
            // rather than a connector, mirroring how S4ToTrans starts on the left.
            SetPath("A2ToS8", A2.RConnecter, new Point[] { new Point(S8.UConnecter.X, bigHeightLineY) }, setFlag, canvas, schPathList);


            // bottom
            SetTriangel("T1", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 18 / 32 * 414 / 644)), schFrameRec.Width * 1 / 60, setFlag, canvas, schTriangleList);
            // T1 and T2 are downward triangles of size Width/60. They sit directly under R1 and R2
            // at the same X fractions (3/28, 25/28) and at 18/32, and Co1ToT1L/R and Co2ToT2L/R
            // later wire both coil connectors into them.
            var T1 = schTriangleList.Where(t => t.Name == "T1").First();
            SetTriangel("T2", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 25 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 18 / 32 * 414 / 644)), schFrameRec.Width * 1 / 60, setFlag, canvas, schTriangleList);
            var T2 = schTriangleList.Where(t => t.Name == "T2").First();
            // The driver row at 19/32 puts tps at the centre (7/14), with driL and driR symmetric
            // at 4/14 and 10/14. Their size arguments (2/20 and 3/20 of the width) come back below
            // as half-widths, frameWidth·2/20/2 and frameWidth·3/20/2, which set where the
            // TPS-to-driver arrows start and end. Changing a size here without changing those
            // expressions detaches the arrows.
            SetLabelBox("tps", "TPS", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 7 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 19 / 32 * 414 / 644)), schFrameRec.Width * 2 / 20, 0.4, 0, 8, setFlag, canvas, schLabelBoxList);
            var tpsControl = schLabelBoxList.Where(l => l.Name == "tps").First();
            SetLabelBox("driL", "driver", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 4 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 19 / 32 * 414 / 644)), schFrameRec.Width * 3 / 20, 0.27, 0, 6, setFlag, canvas, schLabelBoxList);
            var driLControl = schLabelBoxList.Where(l => l.Name == "driL").First();
            SetLabelBox("driR", "driver", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 10 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 19 / 32 * 414 / 644)), schFrameRec.Width * 3 / 20, 0.27, 0, 6, setFlag, canvas, schLabelBoxList);
            var driRControl = schLabelBoxList.Where(l => l.Name == "driR").First();
            // PIpos/PIneg (5/14, 9/14) and MinL/MinR (15/56, 41/56) all sit at 24/32, the row of
            // SigamaL and SigamaR, so arrows between them can reuse one block's centre Y. Kpos and
            // Kneg share their X with SigamaL and SigamaR (25/56, 31/56) and sit below at 53/64,
            // so their arrows run straight up.
            SetLabelBox("PIpos", "PIpos", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 5 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 3 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var PIposControl = schLabelBoxList.Where(l => l.Name == "PIpos").First();
            SetLabelBox("PIneg", "PIneg", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 14, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 3 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var PInegControl = schLabelBoxList.Where(l => l.Name == "PIneg").First();
            SetLabelBox("Kpos", "Kpos", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 25 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 53 / 64 * 414 / 644)), schFrameRec.Width * 2 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var KposControl = schLabelBoxList.Where(l => l.Name == "Kpos").First();
            SetLabelBox("Kneg", "Kneg", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 31 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 53 / 64 * 414 / 644)), schFrameRec.Width * 2 / 40, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
            var KnegControl = schLabelBoxList.Where(l => l.Name == "Kneg").First();
            SetLabelBox("MinL", "min", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 15 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            var minLControl = schLabelBoxList.Where(l => l.Name == "MinL").First();
            SetLabelBox("MinR", "min", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 41 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            var minRControl = schLabelBoxList.Where(l => l.Name == "MinR").First();
            // SigamaLU and SigamaLD at 9/56 bracket the 24/32 row at 23/32 and 25/32, and SigamaRU
            // and SigamaRD mirror them at 47/56. V1_ref and V2_ref sit at the same X at 27/32,
            // directly under the lower nodes.
            SetSigama("SigamaLU", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 23 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaLUControl = sigamaList.Where(s => s.Name == "SigamaLU").First();
            SetSigama("SigamaLD", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 25 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaLDControl = sigamaList.Where(s => s.Name == "SigamaLD").First();
            SetSigama("SigamaL", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 25 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaLControl = sigamaList.Where(s => s.Name == "SigamaL").First();
            SetSigama("SigamaRU", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 47 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 23 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaRUControl = sigamaList.Where(s => s.Name == "SigamaRU").First();
            SetSigama("SigamaRD", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 47 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 25 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaRDControl = sigamaList.Where(s => s.Name == "SigamaRD").First();
            SetSigama("SigamaR", "∑", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 31 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 24 / 32 * 414 / 644)), schFrameRec.Width * 1 / 40, 12, setFlag, canvas, sigamaList);
            var SigamaRControl = sigamaList.Where(s => s.Name == "SigamaR").First();
            // K1 at 23/112 lies between SigamaLU (18/112) and MinL (30/112) on SigamaLU's row and
            // points right. K2 at 89/112 mirrors it and points left, so both halves flow toward
            // the centre.
            SetTriangel("K1", "Right", "K1", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 23 / 112, (Canvas.GetTop(schFrameRec) + frameWidth * 23 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, setFlag, canvas, schTriangleList);
            var K1Control = schTriangleList.Where(t => t.Name == "K1").First();
            SetTriangel("K2", "Left", "K2", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 89 / 112, (Canvas.GetTop(schFrameRec) + frameWidth * 23 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, setFlag, canvas, schTriangleList);
            var K2Control = schTriangleList.Where(t => t.Name == "K2").First();
            // I1 and I2 share X with R1/T1 and R2/T2 (3/28, 25/28) at 21/32, so T1ToI1 and T2ToI2
            // drop straight down. V1 and V2 sit near the frame edges (3/56, 53/56) on the 25/32
            // row of SigamaLD and SigamaRD, so their arrows into those nodes are horizontal.
            SetFilter("I1", "L", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 21 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var I1Control = filterList.Where(f => f.Name == "I1").First();
            SetFilter("I2", "R", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 25 / 28, (Canvas.GetTop(schFrameRec) + frameWidth * 21 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var I2Control = filterList.Where(f => f.Name == "I2").First();
            SetFilter("V1", "L", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 3 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 25 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var V1Control = filterList.Where(f => f.Name == "V1").First();
            SetFilter("V2", "R", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 53 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 25 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var V2Control = filterList.Where(f => f.Name == "V2").First();
            // The reference filters pass "C", while I1/V1 pass "L" and I2/V2 pass "R", matching
            // the side each sits on.
            SetFilter("V1_ref", "C", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 9 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 27 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vref1Control = filterList.Where(f => f.Name == "V1_ref").First();
            SetFilter("V2_ref", "C", new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 47 / 56, (Canvas.GetTop(schFrameRec) + frameWidth * 27 / 32 * 414 / 644)), schFrameRec.Width * 1 / 30, 12, setFlag, canvas, filterList);
            var Vref2Control = filterList.Where(f => f.Name == "V2_ref").First();

            // Text positions come from blocks already placed. Each FeedForward label sits one
            // Length below the centre of Kpos or Kneg, the same point where ArrowToKpos or
            // ArrowToKneg starts. I1_ref sits frameWidth/60 right of SigamaLU's centre and 7/4 of
            // Vref1Control.Length above it, further up than the tail of ArrowToSigamaLU at one
            // Length.
            SetTextBlock("FeedForwardL", "FeedForward", new Point(KposControl.Center.X, KposControl.Center.Y + KposControl.Length), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var FeedForwardLControl = textBlockList.Where(t => t.Name == "FeedForwardL").First();
            SetTextBlock("FeedForwardR", "FeedForward", new Point(KnegControl.Center.X, KnegControl.Center.Y + KnegControl.Length), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var FeedForwardRControl = textBlockList.Where(t => t.Name == "FeedForwardR").First();
            SetTextBlock("I1_ref", "I1_ref", new Point(SigamaLUControl.Center.X + frameWidth * 1 / 60, SigamaLUControl.Center.Y - Vref1Control.Length * 7 / 4), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var I1refControl = textBlockList.Where(t => t.Name == "I1_ref").First();
            SetTextBlock("I2_ref", "I2_ref", new Point(SigamaRUControl.Center.X + frameWidth * 1 / 60, SigamaRUControl.Center.Y - Vref1Control.Length * 7 / 4), schFrameRec.Width * 1 / 30, 0, 12, setFlag, canvas, textBlockList);
            var I2refControl = textBlockList.Where(t => t.Name == "I2_ref").First();

            // mediumHeightLineY is reassigned several times, and each group uses the value set
            // just before it. At 34/64 it lies below R1LineY (30/64) and the coils (32/64).
            // Co1ToT1L/R drop from R1's two connectors to this level, then run across and onto
            // T1's Connecter1 and Connecter2.
            var mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 34 / 64 * 414 / 644;
            SetPath("Co1ToT1L", R1.LConnecter, new Point[] { new Point(R1.LConnecter.X, mediumHeightLineY), new Point(T1.Connecter1.X, mediumHeightLineY), T1.Connecter1 }, setFlag, canvas, schPathList);
            SetPath("Co1ToT1R", R1.RConnecter, new Point[] { new Point(R1.RConnecter.X, mediumHeightLineY), new Point(T1.Connecter2.X, mediumHeightLineY), T1.Connecter2 }, setFlag, canvas, schPathList);
            // Co2ToT2L/R wire R2 into T2 the same way, on the same 34/64 level.
            SetPath("Co2ToT2L", R2.LConnecter, new Point[] { new Point(R2.LConnecter.X, mediumHeightLineY), new Point(T2.Connecter1.X, mediumHeightLineY), T2.Connecter1 }, setFlag, canvas, schPathList);
            SetPath("Co2ToT2R", R2.RConnecter, new Point[] { new Point(R2.RConnecter.X, mediumHeightLineY), new Point(T2.Connecter2.X, mediumHeightLineY), T2.Connecter2 }, setFlag, canvas, schPathList);

            // At 33/64 the value is the top end of the eight driver arrows. Each driver gets four
            // arrows at ±frameWidth·3/200 and ±frameWidth·9/200 from its centre, which is ±9.66
            // and ±28.98 for frameWidth 644. The start Y, centre minus frameWidth·3/40·0.27, is
            // half the driver's size argument times the 0.27 passed to SetLabelBox.
            mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 33 / 64 * 414 / 644;
            SetArrowLineBlack("ArrowDriverLToUp1", new Point(driLControl.Center.X - frameWidth * 3 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driLControl.Center.X - frameWidth * 3 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverLToUp2", new Point(driLControl.Center.X - frameWidth * 9 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driLControl.Center.X - frameWidth * 9 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverLToUp3", new Point(driLControl.Center.X + frameWidth * 3 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driLControl.Center.X + frameWidth * 3 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverLToUp4", new Point(driLControl.Center.X + frameWidth * 9 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driLControl.Center.X + frameWidth * 9 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            // The right driver's arrows take their X from driRControl and their start Y from
            // driLControl. Both drivers were given the same Y fraction and size arguments.
            SetArrowLineBlack("ArrowDriverRToUp1", new Point(driRControl.Center.X - frameWidth * 3 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driRControl.Center.X - frameWidth * 3 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverRToUp2", new Point(driRControl.Center.X - frameWidth * 9 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driRControl.Center.X - frameWidth * 9 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverRToUp3", new Point(driRControl.Center.X + frameWidth * 3 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driRControl.Center.X + frameWidth * 3 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowDriverRToUp4", new Point(driRControl.Center.X + frameWidth * 9 / 20 / 10, driLControl.Center.Y - frameWidth * 3 / 40 * 0.27), new Point(driRControl.Center.X + frameWidth * 9 / 20 / 10, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);

            // Four horizontal arrow pairs at 73, 75, 77 and 79 /128 link tps to each driver, one
            // step of 2/128 of the scaled height apart (about 6.47 for frameWidth 644). Left
            // arrows run from tps centre − frameWidth/20 to driL centre + frameWidth·3/40, and
            // right arrows mirror that.
            mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 73 / 128 * 414 / 644;
            SetArrowLineBlack("ArrowTPSToDriverL1", new Point(tpsControl.Center.X - frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driLControl.Center.X + frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowTPSToDriverR1", new Point(tpsControl.Center.X + frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driRControl.Center.X - frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 75 / 128 * 414 / 644;
            SetArrowLineBlack("ArrowTPSToDriverL2", new Point(tpsControl.Center.X - frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driLControl.Center.X + frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowTPSToDriverR2", new Point(tpsControl.Center.X + frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driRControl.Center.X - frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 77 / 128 * 414 / 644;
            SetArrowLineBlack("ArrowTPSToDriverL3", new Point(tpsControl.Center.X - frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driLControl.Center.X + frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowTPSToDriverR3", new Point(tpsControl.Center.X + frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driRControl.Center.X - frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            mediumHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 79 / 128 * 414 / 644;
            SetArrowLineBlack("ArrowTPSToDriverL4", new Point(tpsControl.Center.X - frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driLControl.Center.X + frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowTPSToDriverR4", new Point(tpsControl.Center.X + frameWidth * 2 / 20 / 2, mediumHeightLineY), new Point(driRControl.Center.X - frameWidth * 3 / 20 / 2, mediumHeightLineY), setFlag, canvas, scheFrameRec, schArrowLineList);

            // Left chain traced: T1 → I1 by path; I1 down to SigamaLU's left-connector Y; an arrow
            // into SigamaLU; a path to K1's Connecter1; an arrow from K1's Connecter3 to MinL's
            // left edge (centre − Length/2); then MinL to PIpos, PIpos to SigamaL, and SigamaL to
            // a point Length/4 left of tps centre.
            SetPath("T1ToI1", T1.Connecter3, new Point[] { I1Control.UConnecter }, setFlag, canvas, schPathList);
            SetPath("I1ToSigamaLU", I1Control.DConnecter, new Point[] { new Point(I1Control.DConnecter.X, SigamaLUControl.LConnecter.Y) }, setFlag, canvas, schPathList);
            // The arrow starts exactly where the I1ToSigamaLU path ends, so the corner at (I1's
            // D-connector X, SigamaLU's left-connector Y) joins a plain path to an arrowed
            // segment. The right side uses the same split with I2 and SigamaRU.
            SetArrowLineBlack("ArrowI1ToSigamaLU", new Point(I1Control.DConnecter.X, SigamaLUControl.LConnecter.Y), SigamaLUControl.LConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetPath("SigamaLUToK1", SigamaLUControl.RConnecter, new Point[] { new Point(K1Control.Connecter1.X, SigamaLUControl.RConnecter.Y) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowK1ToMinL", K1Control.Connecter3, new Point(minLControl.Center.X - minLControl.Length / 2, K1Control.Connecter3.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // Both ends use PIpos.Center.Y. The arrow is level with MinL's edge because MinL and
            // PIpos were both placed at 24/32.
            SetArrowLineBlack("ArrowMinLToPIpos", new Point(minLControl.Center.X + minLControl.Length / 2, PIposControl.Center.Y), new Point(PIposControl.Center.X - PIposControl.Length / 2, PIposControl.Center.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowPIposToSigamaL", new Point(PIposControl.Center.X + PIposControl.Length / 2, PIposControl.Center.Y), SigamaLControl.LConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaLToTPS", SigamaLControl.RConnecter, new Point(tpsControl.Center.X - tpsControl.Length / 4, SigamaLControl.RConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            // smallHeightLineY is recomputed to the same 1/64 value as before, so SL1ToV1 starts
            // on the top rail above SL1. It runs left to x = 1/56, outside SL1 at 1/14, down to
            // V1's left-connector level, and into V1.
            smallHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 1 / 64 * 414 / 644;
            SetPath("SL1ToV1", new Point(SL1.UConnecter.X, smallHeightLineY), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 1 / 56, smallHeightLineY), new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 1 / 56, V1Control.LConnecter.Y), V1Control.LConnecter }, setFlag, canvas, schPathList);
            // V1 feeds SigamaLD, and SigamaLD feeds MinL's left edge at SigamaLD's own Y. V1_ref
            // enters SigamaLD from below: one arrow rises into V1_ref's D connector from one
            // Length below its centre, and another runs from its U connector to SigamaLD's D
            // connector.
            SetArrowLineBlack("ArrowV1ToSigamaLD", V1Control.RConnecter, SigamaLDControl.LConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaLDToMinL", SigamaLDControl.RConnecter, new Point(minLControl.Center.X - minLControl.Length / 2, SigamaLDControl.RConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToV1_ref", new Point(Vref1Control.Center.X, Vref1Control.Center.Y + Vref1Control.Length), Vref1Control.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowV1_refToSigamaLD", Vref1Control.UConnecter, SigamaLDControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            // ArrowToKpos starts one Kpos Length below its centre, where the FeedForwardL text was
            // placed. ArrowKposToSigamaL then rises from Kpos's U connector into SigamaL's D
            // connector, and the two share X fraction 25/56.
            SetArrowLineBlack("ArrowToKpos", new Point(KposControl.Center.X, KposControl.Center.Y + KposControl.Length), KposControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowKposToSigamaL", KposControl.UConnecter, SigamaLControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToSigamaLU", new Point(SigamaLUControl.UConnecter.X, SigamaLUControl.Center.Y - Vref1Control.Length), SigamaLUControl.UConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);

            // The right chain mirrors the left with connector sides swapped. Signals enter
            // SigamaRU and SigamaRD at RConnecter and leave at LConnecter, MinR and PIneg are
            // entered at centre + Length/2 and left at centre − Length/2, and SigamaR reaches a
            // point Length/4 right of tps centre.
            SetPath("T2ToI2", T2.Connecter3, new Point[] { I2Control.UConnecter }, setFlag, canvas, schPathList);
            SetPath("I2ToSigamaRU", I2Control.DConnecter, new Point[] { new Point(I2Control.DConnecter.X, SigamaRUControl.RConnecter.Y) }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowI2ToSigamaRU", new Point(I2Control.DConnecter.X, SigamaRUControl.RConnecter.Y), SigamaRUControl.RConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetPath("SigamaRUToK2", SigamaRUControl.LConnecter, new Point[] { new Point(K2Control.Connecter1.X, SigamaRUControl.LConnecter.Y) }, setFlag, canvas, schPathList);
            // Right-side arrows point left: ArrowK2ToMinR and ArrowSigamaRDToMinR both end at
            // MinR's right edge, centre + Length/2.
            SetArrowLineBlack("ArrowK2ToMinR", K2Control.Connecter3, new Point(minRControl.Center.X + minRControl.Length / 2, K2Control.Connecter3.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowMinRToPIneg", new Point(minRControl.Center.X - minRControl.Length / 2, PInegControl.Center.Y), new Point(PInegControl.Center.X + PInegControl.Length / 2, PInegControl.Center.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowPInegToSigamaR", new Point(PInegControl.Center.X - PInegControl.Length / 2, PInegControl.Center.Y), SigamaRControl.RConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaRToTPS", SigamaRControl.LConnecter, new Point(tpsControl.Center.X + tpsControl.Length / 4, SigamaRControl.LConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            smallHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 1 / 64 * 414 / 644;
            // SL2ToV2 goes out to x = 55/56, right of SL2 at 13/14, mirroring SL1ToV1, and enters
            // V2 from its right connector.
            SetPath("SL2ToV2", new Point(SL2.UConnecter.X, smallHeightLineY), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 55 / 56, smallHeightLineY), new Point(Canvas.GetLeft(schFrameRec) + frameWidth * 55 / 56, V2Control.RConnecter.Y), V2Control.RConnecter }, setFlag, canvas, schPathList);
            SetArrowLineBlack("ArrowV2ToSigamaRD", V2Control.LConnecter, SigamaRDControl.RConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowSigamaRDToMinR", SigamaRDControl.LConnecter, new Point(minRControl.Center.X + minRControl.Length / 2, SigamaRDControl.LConnecter.Y), setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToV2_ref", new Point(Vref2Control.Center.X, Vref2Control.Center.Y + Vref2Control.Length), Vref2Control.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowV2_refToSigamaRD", Vref2Control.UConnecter, SigamaRDControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToKneg", new Point(KnegControl.Center.X, KnegControl.Center.Y + KnegControl.Length), KnegControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowKnegToSigamaR", KnegControl.UConnecter, SigamaRControl.DConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineBlack("ArrowToSigamaRU", new Point(SigamaRUControl.UConnecter.X, SigamaRUControl.Center.Y - Vref1Control.Length), SigamaRUControl.UConnecter, setFlag, canvas, scheFrameRec, schArrowLineList);

            // bigHeightLineY moves to 88/128, just above SigamaLU and SigamaRU (92/128), to draw
            // small marks scaled by K1Control.Length on both sides. SigamaLUM is a lone dash from
            // −3/4 to −1/4 Length of the node's centre. SigamaLUA1 (+1/4 to +3/4) and SigamaLUA2
            // (vertical ±1/4 at +1/2) form a cross to its right.
            bigHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 88 / 128 * 414 / 644;
            SetPath("SigamaLUM", new Point(SigamaLUControl.Center.X - K1Control.Length * 3 / 4, bigHeightLineY), new Point[] { new Point(SigamaLUControl.Center.X - K1Control.Length / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaLUA1", new Point(SigamaLUControl.Center.X + K1Control.Length / 4, bigHeightLineY), new Point[] { new Point(SigamaLUControl.Center.X + K1Control.Length * 3 / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaLUA2", new Point(SigamaLUControl.Center.X + K1Control.Length * 2 / 4, bigHeightLineY - K1Control.Length * 1 / 4), new Point[] { new Point(SigamaLUControl.Center.X + K1Control.Length * 2 / 4, bigHeightLineY + K1Control.Length * 1 / 4) }, setFlag, canvas, schPathList);
            // The right node mirrors this: a dash on its right side and a cross on its left, with
            // SigamaRUA1 drawn from −1/4 toward −3/4 and the vertical bar at −1/2.
            SetPath("SigamaRUM", new Point(SigamaRUControl.Center.X + K1Control.Length * 3 / 4, bigHeightLineY), new Point[] { new Point(SigamaRUControl.Center.X + K1Control.Length / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaRUA1", new Point(SigamaRUControl.Center.X - K1Control.Length / 4, bigHeightLineY), new Point[] { new Point(SigamaRUControl.Center.X - K1Control.Length * 3 / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaRUA2", new Point(SigamaRUControl.Center.X - K1Control.Length * 2 / 4, bigHeightLineY - K1Control.Length * 1 / 4), new Point[] { new Point(SigamaRUControl.Center.X - K1Control.Length * 2 / 4, bigHeightLineY + K1Control.Length * 1 / 4) }, setFlag, canvas, schPathList);

            // At 103/128, just below SigamaLD and SigamaRD (100/128), the same dash-and-cross pair
            // repeats for the lower nodes, again sized from K1Control.Length on both sides.
            bigHeightLineY = Canvas.GetTop(schFrameRec) + frameWidth * 103 / 128 * 414 / 644;
            SetPath("SigamaLDM", new Point(SigamaLDControl.Center.X - K1Control.Length * 3 / 4, bigHeightLineY), new Point[] { new Point(SigamaLDControl.Center.X - K1Control.Length / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaLDA1", new Point(SigamaLDControl.Center.X + K1Control.Length / 4, bigHeightLineY), new Point[] { new Point(SigamaLDControl.Center.X + K1Control.Length * 3 / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaLDA2", new Point(SigamaLDControl.Center.X + K1Control.Length * 2 / 4, bigHeightLineY - K1Control.Length * 1 / 4), new Point[] { new Point(SigamaLDControl.Center.X + K1Control.Length * 2 / 4, bigHeightLineY + K1Control.Length * 1 / 4) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDM", new Point(SigamaRDControl.Center.X + K1Control.Length * 3 / 4, bigHeightLineY), new Point[] { new Point(SigamaRDControl.Center.X + K1Control.Length / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDA1", new Point(SigamaRDControl.Center.X - K1Control.Length / 4, bigHeightLineY), new Point[] { new Point(SigamaRDControl.Center.X - K1Control.Length * 3 / 4, bigHeightLineY) }, setFlag, canvas, schPathList);
            SetPath("SigamaRDA2", new Point(SigamaRDControl.Center.X - K1Control.Length * 2 / 4, bigHeightLineY - K1Control.Length * 1 / 4), new Point[] { new Point(SigamaRDControl.Center.X - K1Control.Length * 2 / 4, bigHeightLineY + K1Control.Length * 1 / 4) }, setFlag, canvas, schPathList);
            // TPSToSigama drops from the D connector of tps to the Connecter3 level of K1. It then
            // runs straight to a point Length/4 + Length/10 right of tps centre and Length/10
            // below SigamaR's left-connector Y. With no corner between them, that last segment is
            // diagonal unless the two Y values coincide.
            SetPath("TPSToSigama", tpsControl.DConnecter, new Point[] { new Point(tpsControl.DConnecter.X, K1Control.Connecter3.Y), new Point(tpsControl.Center.X + tpsControl.Length / 4 + tpsControl.Length / 10, SigamaRControl.LConnecter.Y + tpsControl.Length / 10) }, setFlag, canvas, schPathList);
        }
    }
}
