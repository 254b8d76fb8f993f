/*
 * Draws a block diagram of a power stage onto a WPF Canvas, with every size and position given as
 * a fraction of one frame rectangle's width. SetLLCDiagram first places the components through
 * helper methods. After each one it reads the element back from its list by name, so later steps
 * can use its connector points and center. It then routes wires, dashed lines, arrows and text
 * labels between those stored points, so each placement call must run before any route that reads
 * its coordinates. A check on scheme.ID picks between a layout with two framed phases, eight
 * isolated gate columns and four driver columns, and a smaller layout with four and two columns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Win32;
using System.Xml.Linq;
using System.IO.Ports;
using System.Windows.Threading;

namespace SOCLib
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds the whole diagram in one pass and returns nothing; its only effects are the
        /// helper calls, which receive the canvas and one list per element kind. The setFlag
        /// argument goes unchanged to every helper. Each lookup that follows a placement call needs
        /// an element with that name in the list afterwards. Enumerable.First throws
        /// InvalidOperationException when none matches, and with duplicate names it returns the
        /// earliest one in the list.
        /// </summary>
        private void SetLLCDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec, List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList, List<GARLATIXCapacity> schCapacityList,
            List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList, List<GARLATIXSigama> sigamaList, List<Polygon> schArrowLineList, List<System.Windows.Shapes.Path> schPathList, List<Ellipse> schEllipseList, List<TextBlock> schTextBlockList, Scheme scheme) 
        {
            // Every horizontal offset below is Diameter times a fraction, and every vertical
            // offset is Diameter times a fraction times 414/644, so the layout scales with the
            // frame width alone. For example, with a width of 1120 the Vin element lands at left +
            // 1120*19/224 = left + 95 and top + 1120*5/16*414/644 = top + 350*414/644 = top + 225.
            double Diameter = schFrameRec.Width;
            SetLLCAddSigama("Vin",
                 "     Vin:" + "\n"
                 + "370~420V",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 19.0 / 224.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 5.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 30, 10, Brushes.Black, setFlag, canvas, sigamaList);
            // Vin's UConnecter, DConnecter and Center are read later to anchor both supply rails
            // and the measurement line that runs down to the controller box.
            GARLATIXSigama Vin = (from s in sigamaList where s.Name == "Vin" select s).First();


            // C1 sits at the same height as Vin (5/16) but further right (7/56 against 19/224).
            // Its top and bottom connectors are later dropped onto the two rails.
            SetAcDcCapacity("C1",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 7.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 5.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 50, setFlag, canvas, schCapacityList);
            GARLATIXCapacity C1 = (from c in schCapacityList where c.Name == "C1" select c).First();

            // S1 to S4 form a two-by-two grid: columns at 4/14 and 6/14 of the width, rows at 3/16
            // and 7/16, which are 12/64 and 28/64. Vertical wires later join each column's upper
            // switch to its lower one, and the rails run above and below the grid.
            SetAcDcMosfet("S1", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 4.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 3.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S1 = (from m in schMosfetList where m.Name == "S1" select m).First();


            SetAcDcMosfet("S2", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 4.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 7.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S2 = (from m in schMosfetList where m.Name == "S2" select m).First();


            SetAcDcMosfet("S3", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 6.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 3.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S3 = (from m in schMosfetList where m.Name == "S3" select m).First();


            SetAcDcMosfet("S4", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 6.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 7.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S4 = (from m in schMosfetList where m.Name == "S4" select m).First();


            // A1 and L1 share the height 17/64, which lies between the switch rows at 12/64 and
            // 28/64. The horizontal wire to A1 can therefore tap the vertical link between S1 and
            // S2 partway down.
            SetHalfArc("A1",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 6.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 17.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, setFlag, canvas, schInductanceList);
            GARLATIXInductance A1 = (from l in schInductanceList where l.Name == "A1" select l).First();


            SetLLCInductance("L1",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 7.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 17.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, setFlag, canvas, schInductanceList);
            GARLATIXInductance L1 = (from l in schInductanceList where l.Name == "L1" select l).First();

            // C2 sits at 23/64, also between the switch rows. The route PWM2BToC2 starts on S4's
            // column at C2's height, so it joins the link between S3 and S4.
            SetLLCCapacity("C2",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 7.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 23.0 / 64.0 * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 40, setFlag, canvas, schCapacityList);
            GARLATIXCapacity C2 = (from c in schCapacityList where c.Name == "C2" select c).First();

            // The transformer is placed midway down at 17/28 of the width. Its name is also its
            // lookup key, and its left connectors (LU, LD) and right connectors (RU, RM, RD)
            // anchor every route that crosses it.
            SetLLCTransformer("N:M:M",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 17.0 / 28.0, Canvas.GetTop(schFrameRec) + Diameter * 5.0 / 16.0 * 414.0 / 644.0),
                 schFrameRec.Width * 1.0 / 20, setFlag, canvas, schTransformerList);
            GARLATIXTransformer trans = (from tr in schTransformerList where tr.Name == "N:M:M" select tr).First();


            // S5 and S6 use the same two rows as the left-hand switches, at column 10/14, so their
            // connectors line up with the transformer's upper and lower right connectors.
            SetLLCMosfet("S5", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 10.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 3.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S5 = (from m in schMosfetList where m.Name == "S5" select m).First();


            SetLLCMosfet("S6", "",
                  new Point(Canvas.GetLeft(schFrameRec) + Diameter * 10.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 7.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet S6 = (from m in schMosfetList where m.Name == "S6" select m).First();


            // A2 sits at 20/64. C3, Rl and Rs are placed lower, at 6/16 and 7/16 (24/64 and
            // 28/64). The routes to C3 and Rl then run horizontally from A2's height and from S6's
            // bottom connector.
            SetHalfArc("A2",
                new Point(Canvas.GetLeft(schFrameRec) + Diameter * 44.0 / 56.0, Canvas.GetTop(schFrameRec) + Diameter * 20.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 20, setFlag, canvas, schInductanceList);
            GARLATIXInductance A2 = (from l in schInductanceList where l.Name == "A2" select l).First();


            SetAcDcCapacity("C3",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 47.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 6.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 50, setFlag, canvas, schCapacityList);
            GARLATIXCapacity C3 = (from c in schCapacityList where c.Name == "C3" select c).First();

            SetLLCCoil("Rl",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 51.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 6.0 / 16.0 * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20, setFlag, canvas, schCoilList);
            GARLATIXCoil Rl = (from co in schCoilList where co.Name == "Rl" select co).First();

            SetCoil("Rs",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 49.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 7.0 / 16.0 * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20, setFlag, canvas, schCoilList);
            GARLATIXCoil Rs = (from co in schCoilList where co.Name == "Rs" select co).First();


            // TR1 is placed directly below Rs (same 49/56 column, at 8/16). The two green traces
            // from Rs's ends converge on its first and second connectors.
            SetTriangelWithStroke("TR1", "Down", "",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 49.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 8.0 / 16.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 60, Brushes.MediumSeaGreen, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR1 = (from t in schTriangleList where t.Name == "TR1" select t).First();


            // The label box widths scale with the frame: Dr is 3/24 of it, isoDr 3/12 (twice as
            // wide) and the controller box 5/12. The three trailing numbers are passed through
            // unchanged. isoDr shares column 4/14 with S1 and S2.
            SetLabelBox("Dr", "Driver",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 37.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 42.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox Dr = (from l in schLabelBoxList where l.Name == "Dr" select l).First();


            SetLabelBox("isoDr", "Isolated Driver",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 4.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 42.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 3.0 / 12.0, 0.125, 0, 20, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox isoDr = (from l in schLabelBoxList where l.Name == "isoDr" select l).First();


            // TR3 to TR5 use orange strokes. TR3 points down below the Driver box, while TR4 and
            // TR5 point left and sit one above the other at 55/64 and 58/64. Each one's third
            // connector later feeds an arrow into the controller box.
            SetTriangelWithStroke("TR3", "Down", "",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 32.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 47.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 60, Brushes.Orange, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR3 = (from t in schTriangleList where t.Name == "TR3" select t).First();


            SetTriangelWithStroke("TR4", "Left", "",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 44.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 55.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 60, Brushes.Orange, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR4 = (from t in schTriangleList where t.Name == "TR4" select t).First();



            SetTriangelWithStroke("TR5", "Left", "",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 44.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 58.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 60, Brushes.Orange, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR5 = (from t in schTriangleList where t.Name == "TR5" select t).First();


            SetLabelBox("mcu", "TELVITO MCU",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 7.0 / 14.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 56.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 5.0 / 12.0, 0.25, 0, 32, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox mcu = (from l in schLabelBoxList where l.Name == "mcu" select l).First();

            // This dashed vertical passes through the transformer's center and spans 6/64 to
            // 39/64. It starts at the upper rail's height and ends below the lower rail at 34/64.
            SetDashPathWithStroke("MiddleDashLine", new Point(trans.Center.X, Canvas.GetTop(schFrameRec) + Diameter * 6.0 / 64.0 * 414.0 / 644.0), new Point[] {
                    new Point(trans.Center.X, Canvas.GetTop(schFrameRec) + Diameter * 39.0 / 64.0 * 414.0/644.0)
                    },
              Brushes.Orange, setFlag, canvas, schPathList);

            // top holds the height of the upper rail. It is reassigned further down, so the routes
            // that use it must run while it still holds this value.
            double top = Canvas.GetTop(schFrameRec) + Diameter * 6.0 / 64.0 * 414.0/644.0;
            // The upper rail runs from Vin up to top, across to S3's column and down to S3's upper
            // connector. C1 and S1 then only need vertical stubs up to this line.
            SetPath("VinToPWM2A", Vin.UConnecter, new Point[] {
                    new Point(Vin.UConnecter.X, top),
                    new Point(S3.UConnecter.X, top),
                    S3.UConnecter }, setFlag, canvas, schPathList);
            // These stubs end at the rail's height without a shared node point. They join visually
            // because the rail passes through their x positions.
            SetPath("C1ToPWM2A", C1.UConnecter, new Point[] {
                    new Point(C1.UConnecter.X, top)
                    }, setFlag, canvas, schPathList);
            SetPath("PWM1AToPWM2A", S1.UConnecter, new Point[] {
                    new Point(S1.UConnecter.X, top)
                    }, setFlag, canvas, schPathList);
            // Each column's upper switch is joined to the lower one. This link is what A1's and
            // C2's horizontal taps meet.
            SetPath("PWM1AToPWM1B", S1.DConnecter, new Point[]
                {
                    S2.UConnecter
                }, setFlag, canvas, schPathList);
            SetPath("PWM2AToPWM2B", S3.DConnecter, new Point[]
                {
                    S4.UConnecter
                }, setFlag, canvas, schPathList);
            // The wire starts on S1's column at A1's height, a point on the link between S1 and
            // S2, rather than at a switch connector.
            SetPath("PWM1AToA1", new Point(S1.DConnecter.X, A1.LConnecter.Y), new Point[]
                {
                    A1.LConnecter
                }, setFlag, canvas, schPathList);
            SetPath("A1ToL1", A1.RConnecter, new Point[]
                {
                    L1.LConnecter
                }, setFlag, canvas, schPathList);
            // The route is L-shaped: horizontal from L1 to the x of the transformer's upper-left
            // connector, then vertical to it. The transformer connector may sit at a different
            // height from L1.
            SetPath("L1Totrans", L1.RConnecter, new Point[]
                {
                    new Point(trans.LUConnecter.X, L1.RConnecter.Y),
                    trans.LUConnecter
                }, setFlag, canvas, schPathList);
            // The route starts on S4's column at C2's height, so it taps the link between S3 and
            // S4. The following route bends the same way as L1Totrans to reach the lower-left
            // connector.
            SetPath("PWM2BToC2", new Point(S4.UConnecter.X, C2.LConnecter.Y),
                new Point[] { C2.LConnecter }, setFlag, canvas, schPathList);
            SetPath("C2Totrans", C2.RConnecter, new Point[] {
                    new Point(trans.LDConnecter.X, C2.RConnecter.Y),
                    trans.LDConnecter
                    }, setFlag, canvas, schPathList);
            // top now holds the lower rail's height, 34/64. The later route VinToMCU needs the
            // upper rail again, which is why top is reset before it.
            top = Canvas.GetTop(schFrameRec) + Diameter * 34.0 / 64.0 * 414.0/644.0;
            // The lower rail mirrors the upper one: from Vin down, across to S4's column and up to
            // S4's lower connector. C1 and S2 drop vertical stubs onto it.
            SetPath("VinToPWM2B", Vin.DConnecter, new Point[] {
                        new Point(Vin.DConnecter.X, top),
                        new Point(S4.DConnecter.X, top),
                        S4.DConnecter }, setFlag, canvas, schPathList);
            SetPath("C1ToPWM2B", C1.DConnecter1, new Point[] {
                    new Point(C1.DConnecter1.X, top)
                    }, setFlag, canvas, schPathList);
            SetPath("PWM1BToPWM2B", S2.DConnecter, new Point[] {
                    new Point(S2.DConnecter.X, top)
                    }, setFlag, canvas, schPathList);
            // The transformer's upper and lower right connectors reach S5 and S6 through L-shaped
            // routes: vertical to the switch's height, then horizontal.
            SetPath("transToPWM3A", trans.RUConnecter, new Point[] {
                     new Point(trans.RUConnecter.X, S5.UConnecter.Y),
                     S5.UConnecter }, setFlag, canvas, schPathList);
            // The middle right connector goes straight to A2, and from there an L-shaped route
            // reaches the top of Rl.
            SetPath("transToA2", trans.RMConnecter, new Point[]
                {
                    A2.LConnecter
                }, setFlag, canvas, schPathList);
            SetPath("A2ToR3", A2.RConnecter, new Point[] {
                    new Point(Rl.UConnecter.X, A2.RConnecter.Y),
                    Rl.UConnecter }, setFlag, canvas, schPathList);
            SetPath("transToPWM3B", trans.RDConnecter, new Point[] {
                   new Point(trans.RDConnecter.X, S6.UConnecter.Y),
                   S6.UConnecter }, setFlag, canvas, schPathList);
            // S6's lower connector feeds Rs. Rs's right end then turns up to Rl's bottom
            // connector, closing the loop through the load.
            SetPath("PWM3BToR2", S6.DConnecter, new Point[]
                {
                    Rs.LConnecter
                }, setFlag, canvas, schPathList);
            SetPath("R2ToR3", Rs.RConnecter, new Point[] {
                    new Point(Rl.DConnecter.X, Rs.RConnecter.Y),
                    Rl.DConnecter }, setFlag, canvas, schPathList);
            // S5's and S6's lower connectors are joined by a line on A2's center x: across from
            // S5, then straight down to S6's height.
            SetPath("PWM3AToPWM3B", S5.DConnecter, new Point[] {
                    new Point(A2.Center.X, S5.DConnecter.Y),
                    new Point(A2.Center.X, S6.DConnecter.Y) }, setFlag, canvas, schPathList);
            // C3 is tied into the circuit by starting the route on C3's own column, at the height
            // of the transformer's middle connector for the top and at S6's bottom connector for
            // the bottom.
            SetPath("transToC3", new Point(C3.UConnecter.X, trans.RMConnecter.Y), new Point[]
                {
                    C3.UConnecter
                }, setFlag, canvas, schPathList);
            SetPath("PWM3BToC3", new Point(C3.DConnecter1.X, S6.DConnecter.Y), new Point[]
                {
                    C3.DConnecter1
                }, setFlag, canvas, schPathList);
            // ADD1 and ADD2 draw a plus sign next to Rl's top connector. The horizontal bar spans
            // Rl.Center.X + 10 to + 30 thousandths of Diameter, and the vertical bar stands at +
            // 20 and spans ±10 thousandths around the connector's y. MUS1 draws only the
            // horizontal bar, at the bottom connector.
            SetPath("ADD1", 
                new Point(Rl.Center.X + Diameter * 10.0 / 1000.0, Rl.UConnecter.Y), 
                new Point[] { new Point(Rl.Center.X + Diameter * 30.0 / 1000.0, Rl.UConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("ADD2", 
                new Point(Rl.Center.X + Diameter * 20.0 / 1000.0, Rl.UConnecter.Y - Diameter * 10.0 / 1000.0), 
                new Point[] { new Point(Rl.Center.X + Diameter * 20.0 / 1000.0, Rl.UConnecter.Y + Diameter * 10.0 / 1000.0) }, setFlag, canvas, schPathList);
            SetPath("MUS1", 
                new Point(Rl.Center.X + Diameter * 10.0 / 1000.0, Rl.DConnecter.Y), 
                new Point[] { new Point(Rl.Center.X + Diameter * 30.0 / 1000.0, Rl.DConnecter.Y) } , setFlag, canvas, schPathList);
            // The green trace starts Diameter/4000 outside Rs's left end so it sits just beside
            // the wire. It drops 20/1000 of Diameter, runs across to TR1's first connector's x and
            // ends on it. The right-hand trace mirrors it to the second connector.
            SetPathWithStroke("R2ToTR1L", new Point(Rs.LConnecter.X - Diameter * 1.0 / 4000.0, Rs.LConnecter.Y),
                new Point[3] { new Point(Rs.LConnecter.X - Diameter * 1.0 / 4000.0, Rs.LConnecter.Y + Diameter * 20.0 / 1000.0),
                    new Point(TR1.Connecter1.X, Rs.LConnecter.Y + Diameter * 20.0 / 1000.0), TR1.Connecter1 },
                Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("R2ToTR1R", new Point(Rs.RConnecter.X + Diameter * 1.0 / 4000.0, Rs.RConnecter.Y),
                new Point[3] { new Point(Rs.RConnecter.X + Diameter * 1.0 / 4000.0, Rs.RConnecter.Y + Diameter * 20.0 / 1000.0),
                    new Point(TR1.Connecter2.X, Rs.RConnecter.Y + Diameter * 20.0 / 1000.0), TR1.Connecter2 },
                Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            // The ellipse sits just right of and above L1's center, Diameter/100 by Diameter/60.
            // The arrow below it starts 80/2000 of Diameter right of L1, a little further out than
            // the ellipse at 70/2000.
            SetEllipse("TransToMCUElli",
                    new Point(L1.Center.X + Diameter * 70.0 / 2000.0, L1.Center.Y - Diameter / 120.0),
                    Diameter / 100.0, Diameter / 60.0, setFlag, canvas, schEllipseList);
            // Arrows into the controller box from above all end at mcu.Center.Y - 9/160 of
            // Diameter. Using the same expression keeps their heads level.
            SetArrowLineWithStroke("ArrowTransToMCU",
                    new Point(L1.Center.X + Diameter * 80.0 / 2000.0, L1.Center.Y + Diameter / 120.0),
                    new Point(L1.Center.X + Diameter * 80.0 / 2000.0, mcu.Center.Y - Diameter * 9.0 / 160.0),
                      Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The point (L1 + 100/2000, Dr.Center.Y) is shared by this short stub, the second
            // arrow and the orange route to TR3. Changing one offset without the others
            // disconnects them.
            SetPathWithStroke("TransToMCU1",
                    new Point(L1.Center.X + Diameter * 80.0 / 2000.0, Dr.Center.Y),
                    new Point[] { new Point(L1.Center.X + Diameter * 100.0 / 2000.0, Dr.Center.Y) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowTransToMCU1",
                    new Point(L1.Center.X + Diameter * 100.0 / 2000.0, Dr.Center.Y),
                    new Point(L1.Center.X + Diameter * 100.0 / 2000.0, mcu.Center.Y - Diameter * 9.0 / 160.0),
                      Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The label is placed from L1's and C2's centers, so it moves with the primary
            // components rather than with the sensing lines it names.
            SetTextBlockWithStroke("Ipri_Curr1", "Ipri_Curr1",
                new Point(L1.Center.X - Diameter * 8.0/1000.0, C2.Center.Y + Diameter * 68.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            SetPathWithStroke("TransToTR3",
                    new Point(L1.Center.X + Diameter * 100.0 / 2000.0, Dr.Center.Y),
                      new Point[2] { new Point(TR3.Connecter1.X, Dr.Center.Y),
                    TR3.Connecter1 }, Brushes.Orange, setFlag, canvas, schPathList);

            // The reference input for each triangle is a stub 10/2000 of Diameter long leading
            // into a connector, plus a "ref" label placed near it. The same pattern repeats for
            // TR4, TR5 and, in the two-phase branch, TR2.
            SetPathWithStroke("RefToTR3", new Point(TR3.Connecter2.X, TR3.Connecter2.Y - Diameter * 10.0 / 2000.0),
                new Point[] { TR3.Connecter2 },
                Brushes.Orange, setFlag, canvas, schPathList);
            SetTextBlockWithStroke("TR3Ref", "ref", new Point(TR3.Connecter2.X + Diameter * 28.0 / 1000.0, TR3.Connecter2.Y - Diameter * 18.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
            // TR3's output arrow drops straight from its third connector to the shared stop height
            // above the controller box.
            SetArrowLineWithStroke("ArrowTR3ToMCU1", TR3.Connecter3, new Point(TR3.Connecter3.X, mcu.Center.Y - Diameter * 9.0 / 160.0), Brushes.Orange, setFlag,
                canvas, scheFrameRec, schArrowLineList);


            // These two heights, 52/64 and 53/64, are one sixty-fourth apart. The two green arrows
            // from TR1's column to the controller box's right side run along them without
            // overlapping.
            double pathForTR1TR4;
            double pathForTR1MCU;
            pathForTR1TR4 =
            Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0;
            pathForTR1MCU =
            Canvas.GetTop(schFrameRec) + Diameter * 53.0 / 64.0 * 414.0 / 644.0;
            // The green segment runs down from TR1 to 53/64, and the orange route continues from
            // that same point down to TR4's height and left into its first connector. The arrow at
            // 52/64 starts on the green segment, since 52/64 lies above 53/64.
            SetPathWithStroke("TR1ToMCU", TR1.Connecter3, new Point[1] { new Point(TR1.Connecter3.X, pathForTR1MCU) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("TR1ToTR4",
                    new Point(TR1.Connecter3.X, pathForTR1MCU),
                      new Point[] { new Point(TR1.Connecter3.X, TR4.Connecter1.Y),
                    TR4.Connecter1 }, Brushes.Orange, setFlag, canvas, schPathList);
            SetPathWithStroke("RefToTR4", new Point(TR4.Connecter2.X + Diameter * 10.0 / 2000.0, TR4.Connecter2.Y),
                new Point[] { TR4.Connecter2 },
                Brushes.Orange, setFlag, canvas, schPathList);
            SetTextBlockWithStroke("TR4Ref", "ref",
                new Point(TR4.Connecter2.X + Diameter * 44.0 / 1000.0, TR4.Connecter2.Y - Diameter * 6.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
            // Arrows entering the controller box from the right all end at mcu.Center.X + 210/1000
            // of Diameter. The arrows from the left end at - 210/1000.
            SetArrowLineWithStroke("ArrowTR4ToMCU", TR4.Connecter3, 
                new Point(mcu.Center.X + Diameter * 210.0 / 1000.0, TR4.Connecter3.Y), Brushes.Orange, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowTR1ToMCU", new Point(TR1.Connecter3.X, pathForTR1TR4),
                new Point(mcu.Center.X + Diameter * 210.0 / 1000.0, pathForTR1TR4), Brushes.MediumSeaGreen, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowTR1ToMCU1", new Point(TR1.Connecter3.X, pathForTR1MCU),
                new Point(mcu.Center.X + Diameter * 210.0 / 1000.0, pathForTR1MCU), Brushes.MediumSeaGreen, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            // The Iout label sits 23/1000 of Diameter above the 52/64 arrow, and 370/1000 right of
            // the controller box's center.
            SetTextBlockWithStroke("Iout", "Iout", new Point(mcu.Center.X + Diameter * 370.0 / 1000.0, pathForTR1TR4 - Diameter * 23.0 / 1000.0), 
                schFrameRec.Width * 1.0 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            TextBlock iout = (from t in schTextBlockList where t.Name == "Iout" select t).First();

            // top is reset to the upper rail's height because it was moved to the lower rail
            // earlier. The Vin measurement line must start on the upper rail.
            top = Canvas.GetTop(schFrameRec) + Diameter * 6.0 / 64.0 * 414.0/644.0;
            double pathForVin = 
            Canvas.GetTop(schFrameRec) + Diameter * 60.0 / 64.0 * 414.0 / 644.0;
            // The green line runs from the upper rail, 20/1000 right of Vin's center, down to
            // pathForVin (60/64). The arrow then turns right into the controller box's left side,
            // and the Vin label sits above it.
            SetPathWithStroke("VinToMCU",
                    new Point(Vin.Center.X + Diameter * 20.0 / 1000.0, top),
                      new Point[] { new Point(Vin.Center.X + Diameter * 20.0 / 1000.0, pathForVin) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowVinToMCU", new Point(Vin.Center.X + Diameter * 20.0 / 1000.0, pathForVin), 
                new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForVin), Brushes.MediumSeaGreen, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            SetTextBlockWithStroke("Vin", "Vin", new Point(mcu.Center.X - Diameter * 350.0 / 1000.0, pathForVin - Diameter * 23.0 / 1000.0), 
                schFrameRec.Width * 1.0 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


            // The output voltage line leaves Rl's center at A2's height, steps right 44/1000 of
            // Diameter and drops to pathForVin. The arrow along that height enters the controller
            // box from the right, so this height serves both sides.
            SetPathWithStroke("VoutToMCU",
                    new Point(Rl.Center.X, A2.Center.Y),
                      new Point[2] { new Point(Rl.Center.X + Diameter * 44.0 / 1000.0, A2.Center.Y),
                    new Point(Rl.Center.X + Diameter * 44.0 / 1000.0, pathForVin) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            // The orange route starts on TR1's column at pathForVin, drops to TR5's second
            // connector height and ends on it. TR5's reference stub therefore goes to the first
            // connector here, the reverse of TR3 and TR4.
            SetPathWithStroke("VoutToTR5",
                    new Point(TR1.Connecter3.X, pathForVin),
                      new Point[2] { new Point(TR1.Connecter3.X, TR5.Connecter2.Y),
                    TR5.Connecter2 }, Brushes.Orange, setFlag, canvas, schPathList);
            SetPathWithStroke("RefToTR5", new Point(TR5.Connecter1.X + Diameter * 10.0 / 2000.0, TR5.Connecter1.Y),
                new Point[] { TR5.Connecter1 },
                Brushes.Orange, setFlag, canvas, schPathList);
            SetTextBlockWithStroke("TR5Ref", "ref",
                new Point(TR5.Connecter1.X + Diameter * 44.0 / 1000.0, TR5.Connecter1.Y - Diameter * 6.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
            SetArrowLineWithStroke("ArrowTR5ToMCU", TR5.Connecter3,
                new Point(mcu.Center.X + Diameter * 210.0 / 1000.0, TR5.Connecter3.Y), Brushes.Orange, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowVoutToMCU", new Point(Rl.Center.X + Diameter * 44.0 / 1000.0, pathForVin),
                new Point(mcu.Center.X + Diameter * 210.0 / 1000.0, pathForVin), Brushes.MediumSeaGreen, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            SetTextBlockWithStroke("Vout", "Vout",
                  new Point(mcu.Center.X + Diameter * 440.0 / 1000.0, pathForVin - Diameter * 23.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


            // temp1 and temp2 are the left and right x bounds of the first frame. They are taken
            // from C1's and C3's centers, so the frame spans the whole power path.
            double temp1 = C1.Center.X + Diameter * 30.0 / 1000.0;
            double temp2 = C3.Center.X - Diameter * 40.0 / 1000.0;
            // The branch depends only on whether scheme.ID contains this marker text. The two arms
            // draw different gate signal sets, but they reuse the same element names (ArrowPWM1AU
            // and others), so a lookup by those names matches whichever arm ran.
            if(scheme.ID.Contains("两相交错")){
                // The dashed Phase2 frame is drawn as a closed outline: the start point plus four
                // corners, the last repeating the start. Its top is 116/1000 of Diameter above
                // S1's center and its bottom 70/1000 below S2's.
                SetDashPathWithStroke("Phase2Path", new Point(temp1, S1.Center.Y - Diameter * 116.0 / 1000.0), new Point[]
                {
                    new Point(temp1,S2.Center.Y + Diameter * 70.0 / 1000.0),
                    new Point(temp2, S2.Center.Y + Diameter * 70.0 / 1000.0),
                    new Point(temp2, S1.Center.Y - Diameter * 116.0 / 1000.0),
                    new Point(temp1,S1.Center.Y - Diameter * 116.0 / 1000.0)
                }, Brushes.Black, setFlag, canvas, schPathList);

                // Each phase label sits 40/1000 of Diameter right of its frame's left edge and
                // 3/1000 below its top edge, so it moves with the frame.
                SetTextBlockWithStroke("Phase2", "Phase2", new Point(temp1 + Diameter * 40.0 / 1000.0, S1.Center.Y - Diameter * 116.0 / 1000.0 + Diameter * 3.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);


                // The solid Phase1 frame is shifted down and right of the dashed one. Its left
                // edge is 24/1000 further right (54 against 30), its right edge 25/1000 further
                // right (-15 against -40), and its top and bottom are each 20/1000 lower.
                temp1 = C1.Center.X + Diameter * 54.0 / 1000.0;
                temp2 = C3.Center.X - Diameter * 15.0 / 1000.0;
                SetPathWithStroke("Phase1Path", new Point(temp1, S1.Center.Y - Diameter * 96.0 / 1000.0), new Point[]
                {
                    new Point(temp1,S2.Center.Y + Diameter * 90.0 / 1000.0),
                    new Point(temp2, S2.Center.Y + Diameter * 90.0 / 1000.0),
                    new Point(temp2, S1.Center.Y - Diameter * 96.0 / 1000.0),
                    new Point(temp1,S1.Center.Y - Diameter * 96.0 / 1000.0)
                }, Brushes.Black, setFlag, canvas, schPathList);

                SetTextBlockWithStroke("Phase1", "Phase1", new Point(temp1 + Diameter * 40.0 / 1000.0, S1.Center.Y - Diameter * 96.0 / 1000.0 + Diameter * 3.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);

                // TR2 exists only in this branch, at 25/56, left of TR3 (32/56) and at the same
                // height.
                SetTriangelWithStroke("TR2", "Down", "",
                    new Point(Canvas.GetLeft(schFrameRec) + Diameter * 25.0 / 56.0,
                    Canvas.GetTop(schFrameRec) + Diameter * 47.0 / 64.0 * 414.0 / 644.0),
                  schFrameRec.Width * 1.0 / 60, Brushes.Orange, setFlag, canvas, schTriangleList);
                GARLATIXTriangel TR2 = (from t in schTriangleList where t.Name == "TR2" select t).First();



                // pathForTR1MCU is overwritten here with the dashed frame's bottom height. Every
                // earlier route that read it has already been drawn, so only the Phase2 lines
                // below use the new value.
                double pathForPhase2ToMCU = mcu.Center.Y - Diameter * 9.0 / 160.0;
                temp1 = TR2.Center.X + Diameter * 32.0 / 1000.0;
                pathForTR1MCU = S2.Center.Y + Diameter * 70.0 / 1000.0;

                // The dashed line cannot carry an arrowhead. The arrow after it is only
                // Diameter/1000 long and ends on the same point, so effectively only its head
                // shows at the foot of the dashed run.
                SetDashPathWithStroke("DashPhase2ToMCU", new Point(temp1, pathForTR1MCU),
                        new Point[] { new Point(temp1, pathForPhase2ToMCU) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPhase2ToMCU", 
                        new Point(temp1, pathForPhase2ToMCU - Diameter * 1.0 / 1000.0),
                        new Point(temp1, pathForPhase2ToMCU), Brushes.MediumSeaGreen, setFlag,
                    canvas, scheFrameRec, schArrowLineList);


                // The second Phase2 line starts at Driver height on temp1 and jogs 10/1000 of
                // Diameter left before descending. The corner it makes is where the orange route
                // to TR2 begins.
                SetDashPathWithStroke("DashPhase2ToMCU1", new Point(temp1, Dr.Center.Y),
                        new Point[] { new Point(temp1 - Diameter * 10.0 / 1000.0, Dr.Center.Y),
                new Point(temp1 - Diameter * 10.0 / 1000.0, pathForPhase2ToMCU) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPhase2ToMCU1", new Point(temp1 - Diameter * 10.0 / 1000.0, pathForPhase2ToMCU - Diameter * 1.0 / 1000.0),
                        new Point(temp1 - Diameter * 10.0 / 1000.0, pathForPhase2ToMCU), Brushes.MediumSeaGreen, setFlag,
                    canvas, scheFrameRec, schArrowLineList);
            
                
            
                SetPathWithStroke("Phase2ToTR2", new Point(temp1 - Diameter * 10.0 / 1000.0, Dr.Center.Y),
                      new Point[2] { new Point(TR2.Connecter2.X, Dr.Center.Y),
                    TR2.Connecter2 }, Brushes.Orange, setFlag, canvas, schPathList);
                SetPathWithStroke("RefToTR2", new Point(TR2.Connecter1.X, TR2.Connecter1.Y - Diameter * 10.0 / 2000.0),
                      new Point[] { TR2.Connecter1 },
                      Brushes.Orange, setFlag, canvas, schPathList);
                SetTextBlockWithStroke("TR2Ref", "ref", new Point(TR2.Connecter1.X + Diameter * 28.0 / 1000.0, TR2.Connecter1.Y - Diameter * 18.0 / 1000.0),
                schFrameRec.Width * 1.0 / 30, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowTR2ToMCU1", TR2.Connecter3, new Point(TR2.Connecter3.X, mcu.Center.Y - Diameter * 9.0 / 160.0), Brushes.Orange, setFlag,
                     canvas, scheFrameRec, schArrowLineList);
                // The label is placed from TR2's center, 90/1000 of Diameter above it, so it
                // tracks the triangle rather than the lines.
                SetTextBlockWithStroke("Ipri_Curr2", "Ipri_Curr2",
                  new Point(TR2.Center.X - Diameter * 13.0 / 1000.0, TR2.Center.Y - Diameter * 90.0 / 1000.0),
                    schFrameRec.Width * 1.0 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


                // Upward gate arrows start at temp2, 18/1000 of Diameter above the Driver's
                // center. The solid ones stop at the Phase1 frame's bottom (S2 + 90/1000). The
                // isolated driver columns are isoDr.Center.X ± 15, 45, 75 and 105 thousandths, 30
                // apart.
                temp1 = S2.Center.Y + Diameter * 90.0 / 1000.0;
                temp2 = Dr.Center.Y - Diameter * 18 / 1000.0;
                double temp3 = isoDr.Center.X - Diameter * 105.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM1AU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = isoDr.Center.X - Diameter * 75.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM1BU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                temp3 = isoDr.Center.X - Diameter * 45.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM2AU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = isoDr.Center.X - Diameter * 15.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM2BU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                // The dashed upward signals stop at the Phase2 frame's bottom (S2 + 70/1000)
                // instead. Each pairs a dashed run with a Diameter/1000 arrow pointing up to that
                // same end point.
                temp1 = S2.Center.Y + Diameter * 70.0 / 1000.0;

                temp3 = isoDr.Center.X + Diameter * 15.0 / 1000.0;
                SetDashPathWithStroke("DashPWM4AU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4AU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 45.0 / 1000.0;
                SetDashPathWithStroke("DashPWM4BU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4BU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 75.0 / 1000.0;
                SetDashPathWithStroke("DashPWM5AU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM5AU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                temp3 = isoDr.Center.X + Diameter * 105.0 / 1000.0;
                SetDashPathWithStroke("DashPWM5BU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM5BU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                // The Driver box has four columns at ±10 and ±30 thousandths of its center. The
                // outer-left two are solid to Phase1, and the right two are dashed to Phase2.
                temp1 = S2.Center.Y + Diameter * 90.0 / 1000.0;
                temp3 = Dr.Center.X - Diameter * 30.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3AU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = Dr.Center.X - Diameter * 10 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3BU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                temp1 = S2.Center.Y + Diameter * 70.0 / 1000.0;
                temp3 = Dr.Center.X + Diameter * 10.0 / 1000.0;
                SetDashPathWithStroke("DashPWM6AU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM6AU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                temp3 = Dr.Center.X + Diameter * 30.0 / 1000.0;
                SetDashPathWithStroke("DashPWM6BU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM6BU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);


                // For the downward signals, temp1 is just below the Driver (center + 18/1000) and
                // temp2 is just above the controller box (center - 53/1000). Arrows from below
                // stop at temp1 and dashed runs span temp2 to temp1.
                temp1 = Dr.Center.Y + Diameter * 18.0 / 1000.0;
                temp2 = mcu.Center.Y - Diameter * 53.0 / 1000.0;

                // The four solid isolated signals leave the controller box's left side on
                // staggered heights: base + 45, + 30, + 15 and + 0 thousandths, with base 52/64.
                // The leftmost column (-105) uses the lowest run and the rightmost (-15) the
                // highest, so the L-shaped routes nest without crossing.
                double pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0 + Diameter * 45.0 / 1000.0;
                temp3 = isoDr.Center.X - Diameter * 105.0 / 1000.0;

                // Each route is a horizontal run from the controller box's left edge (center -
                // 210/1000) to the column's x, then an arrow up to just below the isolated driver.
                SetPathWithStroke("PWM1AD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM1AD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);



                pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0 + Diameter * 30.0 / 1000.0;
                temp3 = isoDr.Center.X - Diameter * 75.0 / 1000.0;

                SetPathWithStroke("PWM1BD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM1BD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);



                pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0 + Diameter * 15.0 / 1000.0;
                temp3 = isoDr.Center.X - Diameter * 45.0 / 1000.0;

                SetPathWithStroke("PWM2AD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2AD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);


                pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0;
                temp3 = isoDr.Center.X - Diameter * 15.0 / 1000.0;

                SetPathWithStroke("PWM2BD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2BD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                // The right-hand isolated columns carry dashed runs from above the controller box
                // straight up to just below the isolated driver. A Diameter/1000 arrow on each run
                // draws the arrowhead.
                temp3 = isoDr.Center.X + Diameter * 15.0 / 1000.0;
                SetDashPathWithStroke("DashPWM4AD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4AD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                    canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 45.0 / 1000.0;
                SetDashPathWithStroke("DashPWM4BD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4BD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 75.0 / 1000.0;
                SetDashPathWithStroke("DashPWM5AD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM5AD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                temp3 = isoDr.Center.X + Diameter * 105.0 / 1000.0;
                SetDashPathWithStroke("DashPWM5BD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM5BD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                // The Driver box's downward columns follow the same split as above: the two left
                // columns are solid arrows running the full gap, and the two right ones are dashed
                // runs with a short arrowhead.
                temp3 = Dr.Center.X - Diameter * 30.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3AD", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = Dr.Center.X - Diameter * 10 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3BD", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                temp3 = Dr.Center.X + Diameter * 10.0 / 1000.0;
                SetDashPathWithStroke("DashPWM6AD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM6AD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                temp3 = Dr.Center.X + Diameter * 30.0 / 1000.0;
                SetDashPathWithStroke("DashPWM6BD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM6BD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            }
            else{
                // Without the phase frames, upward arrows have no frame edge to reach. They run a
                // fixed 42/1000 of Diameter, from 18/1000 to 60/1000 above the Driver's center;
                // with a width of 1120 that is about 47 units.
                temp1 = Dr.Center.Y - Diameter * 60.0 / 1000.0;
                temp2 = Dr.Center.Y - Diameter * 18.0 / 1000.0;
                // Only the inner isolated columns (±15 and ±45 thousandths) are used here. The
                // left two are solid and the right two are dashed with a short arrowhead.
                double temp3 = isoDr.Center.X - Diameter * 45.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM1AU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = isoDr.Center.X - Diameter * 15.0 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM1BU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                temp3 = isoDr.Center.X + Diameter * 15.0 / 1000.0;
                SetDashPathWithStroke("DashPWM2AU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2AU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 45.0 / 1000.0;
                SetDashPathWithStroke("DashPWM2BU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2BU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);





                // The Driver box uses only its inner pair of columns (±10 thousandths): one solid
                // arrow and one dashed run with an arrowhead.
                temp3 = Dr.Center.X - Diameter * 10 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3AU", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = Dr.Center.X + Diameter * 10.0 / 1000.0;
                SetDashPathWithStroke("DashPWM3BU", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM3BU", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);




                // The downward bounds are the same as in the other branch: just below the Driver
                // and just above the controller box.
                temp1 = Dr.Center.Y + Diameter * 18.0 / 1000.0;
                temp2 = mcu.Center.Y - Diameter * 53.0 / 1000.0;

                // Only two staggered runs are needed here, at base + 15 and base + 0. The further
                // column (-45) again takes the lower run so the two routes nest.
                double pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0 + Diameter * 15.0 / 1000.0;
                temp3 = isoDr.Center.X - Diameter * 45.0 / 1000.0;

                SetPathWithStroke("PWM1AD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM1AD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);



                pathForPWMU = Canvas.GetTop(schFrameRec) + Diameter * 52.0 / 64.0 * 414.0 / 644.0;
                temp3 = isoDr.Center.X - Diameter * 15.0 / 1000.0;

                SetPathWithStroke("PWM1BD", new Point(mcu.Center.X - Diameter * 210.0 / 1000.0, pathForPWMU),
                        new Point[] { new Point(temp3, pathForPWMU) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM1BD", new Point(temp3, pathForPWMU), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);

                // The dashed right-hand isolated columns repeat the short-arrowhead pattern
                // between the controller box and the isolated driver.
                temp3 = isoDr.Center.X + Diameter * 15.0 / 1000.0;
                SetDashPathWithStroke("DashPWM2AD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2AD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                    canvas, scheFrameRec, schArrowLineList);


                temp3 = isoDr.Center.X + Diameter * 45.0 / 1000.0;
                SetDashPathWithStroke("DashPWM2BD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM2BD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);




                // The Driver box's downward pair mirrors its upward pair: solid on the left at -10
                // and dashed on the right at +10.
                temp3 = Dr.Center.X - Diameter * 10 / 1000.0;
                SetArrowLineWithStroke("ArrowPWM3AD", new Point(temp3, temp2), new Point(temp3, temp1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                temp3 = Dr.Center.X + Diameter * 10.0 / 1000.0;
                SetDashPathWithStroke("DashPWM3BD", new Point(temp3, temp2), new Point[] { new Point(temp3, temp1) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM3BD", new Point(temp3, temp1 + Diameter * 1.0 / 1000.0), new Point(temp3, temp1), Brushes.Black, setFlag,
                canvas, scheFrameRec, schArrowLineList);
            }
        }

    }
}
