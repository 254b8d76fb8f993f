/*
 * Lays out one schematic on a WPF Canvas: a power stage built from stacked MOSFET symbols, a
 * source, filter parts and a load, followed by control block diagrams that are chosen by substring
 * tests on scheme.ID. Every coordinate comes from the left, top and width of schFrameRec, so the
 * drawing scales with that rectangle's width. Each part is placed through a Set helper that takes
 * a Name and a target list. The code then reads the part back from that list by Name so that later
 * wires can be routed between its connector points. Wires must therefore be drawn after the parts
 * they join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Shapes;
namespace SOCLib
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Takes the frame rectangle that gives origin and scale, the target Canvas, one list per
        /// kind of drawn element, and the Scheme whose ID selects the optional sections. setFlag,
        /// canvas and the matching list are passed unchanged to every helper call. The method
        /// returns nothing. Its effect is whatever the helpers do with the canvas and lists, and
        /// the method itself only reads those lists back by Name to find connector coordinates.
        /// </summary>
        private void SetACDCCtrlDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec, List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList, List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList, List<GARLATIXSigama> sigamaList
            , List<GARLATIXFilter> filterList, List<TextBlock> schTextBlockList, List<Polygon> schArrowLineList, List<Path> schPathList, List<Ellipse> schEllipseList, Scheme scheme)
        {
            // Every X offset is schWidth times a fraction. Every Y offset is schWidth times a
            // fraction times (644 - 230) / 644, which equals 9/14, so vertical spacing also
            // follows the width and the frame height is never read here. With schWidth = 1120 a
            // fraction f lands 720·f pixels below the top: 2/8 gives 180, 3/8 gives 270 and 4/8
            // gives 360.
            double schWidth = schFrameRec.Width;
            // The upper switch row sits at 2/8 of the scaled height and the lower row at 4/8. The
            // outer columns are at (10 - 3 - 2)/14 and (10 - 3 + 2)/14 of the width. For schWidth
            // = 1120, PWM1A lands at left + 400, top + 180, and PWM3A at left + 720. The size
            // argument is width/20, here 56, and both boolean arguments are the same for every
            // MOSFET in this method.
            SetAcDcMosfet("PWM1A", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 - 2) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (2d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
            // Where(...).First() returns the first entry with that Name and throws
            // InvalidOperationException if there is none, so each lookup depends on the Set call
            // just before it leaving an element of that Name in the list. If the list already held
            // an entry with the same Name, the earliest one is returned, not necessarily the one
            // just placed.
            GARLATIXMosfet PWM1A = schMosfetList.Where(m => m.Name == "PWM1A").First();
            SetAcDcMosfet("PWM3A", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 + 2) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (2d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet PWM3A = schMosfetList.Where(m => m.Name == "PWM3A").First();
            // PWM1B repeats PWM1A's column one row lower, so the pair is stacked vertically. The
            // PWM1AToPWM1B wire later joins PWM1A.DConnecter to PWM1B.UConnecter.
            SetAcDcMosfet("PWM1B", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 - 2) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (4d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet PWM1B = schMosfetList.Where(m => m.Name == "PWM1B").First();
            SetAcDcMosfet("PWM3B", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 + 2) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (4d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet PWM3B = schMosfetList.Where(m => m.Name == "PWM3B").First();
            // Vac's X fraction is 9/16/14 = 9/224 of the width (45 px at schWidth 1120), left of
            // TR1 at 5/56 (100 px) and C1 at 9/56 (180 px). It sits on the 3/8 midline between the
            // switch rows. It goes into sigamaList, the same list that later holds the control
            // junctions, so its Name must not be reused by any of them.
            SetAcDcVac("Vac", "Vac", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (1d * 9) / 16 / 14, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 30d, 12, setFlag, canvas, sigamaList);
            GARLATIXSigama Vac = sigamaList.Where(s => s.Name == "Vac").First();
            // TR1 shares iac's X (5/56) but sits on the midline, drawn at width/30 in
            // MediumSeaGreen. Its Connecter1, Connecter2 and Connecter3 points anchor the green
            // vac measurement wires drawn further down.
            SetTriangelWithStroke("TR1", "Right", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 5d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 30d, Brushes.MediumSeaGreen, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR1 = schTriangleList.Where(t => t.Name == "TR1").First();
            // iac is placed at 7/16 of the scaled height, below the 3/8 midline (315 px versus 270
            // px at schWidth 1120), on the lower input wire. It shares schInductanceList with L1,
            // iL1, L2 and iL2, so all of their Names must differ.
            SetAcDci("iac", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 5d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (7d / 16d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, setFlag, canvas, schInductanceList);
            GARLATIXInductance iac = schInductanceList.Where(l => l.Name == "iac").First();
            // C1 sits at 9/56 of the width with size width/28 (40 px at 1120). Its UConnecter is
            // later wired up to the L1 line and its DConnecter1 down to the iac line, so it
            // bridges the two input wires.
            SetAcDcCapacity("C1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 9d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 28d, setFlag, canvas, schCapacityList);
            GARLATIXCapacity C1 = schCapacityList.Where(c => c.Name == "C1").First();
            // The label is placed relative to C1.Center rather than to the frame, so moving C1
            // moves its label too. Offsets are in thousandths of the width: at schWidth 1120, X
            // shifts left 8/1000·1120 = 8.96 px and Y shifts up (9 + 9 + 5)/1000·1120 = 25.76 px.
            SetTextBlockWithStroke("C1", "C1", new Point(C1.Center.X - schWidth * 8d / 1000, C1.Center.Y - schWidth * (9f + (9f + (5f))) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
            TextBlock C1t = schTextBlockList.Where(t => t.Name == "C1").First();
            // L1 sits at 13/56 of the width on the 5/16 height (225 px at schWidth 1120), above
            // the midline. The Vac and C1 wires reach it by reading L1.LConnecter.Y and
            // L1.RConnecter.Y, so the upper input wire follows wherever L1's connectors end up.
            SetAcDcInductance("L1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 13d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (5d / 16d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, setFlag, canvas, schInductanceList);
            GARLATIXInductance L1 = schInductanceList.Where(l => l.Name == "L1").First();
            // This label goes straight above L1, with no X shift and a rise of 30/1000 of the
            // width (33.6 px at 1120).
            SetTextBlockWithStroke("L1", "L1", new Point(L1.Center.X - schWidth * 0d / 1000, L1.Center.Y - schWidth * (15f + (15f))  /1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
            TextBlock L1t = schTextBlockList.Where(t => t.Name == "L1").First();
            // iL1 shares L1's height and sits 3/56 of the width further right (320 px versus 260
            // px at 1120), so the L1ToiL1 wire between them keeps one Y. Its Center is also the
            // start of the green iL1 current arrow.
            SetAcDci("iL1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 16d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (5d / 16d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, setFlag, canvas, schInductanceList);
            GARLATIXInductance iL1 = schInductanceList.Where(l => l.Name == "iL1").First();
            // C2 and R sit at 40/56 and 43/56 of the width (800 and 860 px at 1120), right of the
            // outer switch column at 9/14 (720 px). They stand between the two rails at 10/64 and
            // 37/64.
            SetAcDcCapacity("C2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 40d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 28d, setFlag, canvas, schCapacityList);
            GARLATIXCapacity C2 = schCapacityList.Where(c => c.Name == "C2").First();
            SetTextBlockWithStroke("C2", "C2", new Point(C2.Center.X - schWidth * 0d / 1000, C2.Center.Y - schWidth * (15f + (15f))/1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
            TextBlock C2t = schTextBlockList.Where(t => t.Name == "C2").First();
            // R is a label box in schLabelBoxList with size argument width/80. Its UConnecter and
            // DConnecter are used both for the rail wiring and for the green taps that run to TR2.
            SetAcDcR("R", "R", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 43d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * (1d / 80) , 3, 90, 12, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox R = schLabelBoxList.Where(l => l.Name == "R").First();
            // TR2 sits at 47/56 of the width, right of R, and is drawn at width/20, larger than
            // TR1's width/30.
            SetTriangelWithStroke(
                "TR2", "Right", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 47d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, Brushes.MediumSeaGreen, setFlag, canvas, schTriangleList);
            GARLATIXTriangel TR2 = schTriangleList.Where(t => t.Name == "TR2").First();
            // YPos is a scratch Y coordinate reused through the whole method. Each section assigns
            // it again before use, so a value only matters to the calls between one assignment and
            // the next.
            double YPos = Canvas.GetTop(schFrameRec) + (schWidth * (10d / 64)) * (644 - 230) / 644d;

            // string.Contains is an ordinal, case-sensitive substring test, so the colons and
            // spaces inside this pattern must appear exactly in scheme.ID. The same literal
            // two-channel test is repeated for the driver arrows, the PFC loop, the iacR label and
            // the grid loop, so a change to the ID format must be applied to all of them.
            if(scheme.ID.Contains("AC<->DC: CCM: 两路: "))
            {
                // PWM2A and PWM2B form a third stacked pair in the middle column, (10 - 3 - 0)/14
                // = 1/2 of the width. That is halfway between the outer columns at 5/14 and 9/14:
                // 560 px between 400 and 720 at schWidth 1120.
                SetAcDcMosfet("PWM2A", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 - 0) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (2d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
                GARLATIXMosfet PWM2A = schMosfetList.Where(m => m.Name == "PWM2A").First();
                SetAcDcMosfet("PWM2B", "", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (10d - 3 - 0) / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (4d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, true, false, setFlag, canvas, schMosfetList);
                GARLATIXMosfet PWM2B = schMosfetList.Where(m => m.Name == "PWM2B").First();
                // L2 keeps L1's X (13/56) but sits at 23/64 of the scaled height, just below L1's
                // 20/64 (258.75 px versus 225 px at 1120). The second input branch is therefore
                // drawn as a parallel line under the first.
                SetAcDcInductance("L2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 13d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (23d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, setFlag, canvas, schInductanceList);
                GARLATIXInductance L2 = schInductanceList.Where(l => l.Name == "L2").First();
                // Unlike L1's label, this one is offset downward from L2.Center by 3/1000 of the
                // width, placing it under the lower branch.
                SetTextBlockWithStroke("L2", "L2", new Point(L2.Center.X - schWidth * (0f + (0f)) / 1000, L2.Center.Y + schWidth * 3f / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock L2t = schTextBlockList.Where(t => t.Name == "L2").First();
                // iL2 sits at 18/56 of the width, further right than iL1 at 16/56 (360 px versus
                // 320 px at 1120), on L2's height.
                SetAcDci("iL2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 18d / 56d, Canvas.GetTop(schFrameRec) + (schWidth * (23d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, setFlag, canvas, schInductanceList);
                GARLATIXInductance iL2 = schInductanceList.Where(l => l.Name == "iL2").First();

                // 10/64 of the scaled height is the top rail (112.5 px at schWidth 1120), used by
                // every switch and capacitor wire that goes up. It is computed afresh here so this
                // block does not depend on YPos's earlier value.
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (10d / 64)) * (644 - 230) / 644d;
                // The wire needs only one extra point: straight up from PWM2A.UConnecter to the
                // rail height at the same X.
                SetPath("PWM2AToVdc", PWM2A.UConnecter, new Point[] { new Point(PWM2A.UConnecter.X, YPos) }, setFlag, canvas, schPathList);
                // The branch leaves the L1 line at X = 21/112 of the width (210 px at 1120), drops
                // to L2's connector height, then runs to L2.LConnecter. It takes Y values from
                // both L1 and L2, so both must be looked up before this call.
                SetPath("L1ToL2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 21d / 112d, L1.RConnecter.Y), new Point[] { new Point(Canvas.GetLeft(schFrameRec) + schWidth * 21d / 112d, L2.RConnecter.Y), L2.LConnecter }, setFlag, canvas, schPathList);
                SetPath("L2ToiL2", L2.RConnecter, new Point[] { iL2.LConnecter }, setFlag, canvas, schPathList);
                // The wire ends at PWM2A.DConnecter.X but keeps iL2's Y, so it meets the middle
                // column at the inductor line's height rather than at a switch connector.
                SetPath("iL2ToPWM2A", iL2.RConnecter, new Point[] { new Point(PWM2A.DConnecter.X, iL2.RConnecter.Y) }, setFlag, canvas, schPathList);
                // Joins the lower connector of the upper middle switch to the upper connector of
                // the lower one, the same link drawn for the outer pairs by PWM1AToPWM1B and
                // PWM3AToPWM3B.
                SetPath("PWM2AToPWM2B", PWM2A.DConnecter, new Point[] { PWM2B.UConnecter }, setFlag, canvas, schPathList);

                // 37/64 of the scaled height is the bottom rail (416.25 px at schWidth 1120),
                // shared by every downward switch and capacitor wire.
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (37d / 64)) * (644 - 230) / 644d;
                SetPath("PWM2BToVdc", PWM2B.DConnecter, new Point[] { new Point(PWM2B.DConnecter.X, YPos) }, setFlag, canvas, schPathList);
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (51d / 128)) * (644 - 230) / 644d;
                // The current arrow starts at iL2.Center and runs vertically to 51/128 of the
                // scaled height (286.875 px at 1120), the same end height as the iL1 arrow, so the
                // two arrows end level. Every arrow call passes scheFrameRec, a class member,
                // rather than the schFrameRec parameter that positions the parts.
                SetArrowLineWithStroke("ArrowiL2", iL2.Center, new Point(iL2.Center.X, YPos), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                // The displayed text is iL_2 while the element Name is iL2. Lookups use the Name,
                // not the text.
                SetTextBlockWithStroke("iL2", "iL_2", new Point(iL2.Center.X + schWidth * 20d / 1000, YPos), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                TextBlock iL2t = schTextBlockList.Where(t => t.Name == "iL2").First();
            }

            // Any ID containing CCM_Inverter_grid, CCM_Inverter_off_grid or CCM_PFC+CCM_Inverter
            // also contains CCM_Inverter, so all of them take this branch. It adds a DC source Vdc
            // on the far right and routes both rails through it.
            if (scheme.ID.Contains("CCM_Inverter"))
            {
                // Vdc sits at 103/112 of the width (1030 px at schWidth 1120), right of TR2. It is
                // stored in schCapacityList, so its Name must differ from C1 and C2.
                SetAcDcVdc("Vdc", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 103d / 112d, Canvas.GetTop(schFrameRec) + (schWidth * (3d / 8d)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 20d, false, setFlag, canvas, schCapacityList);
                GARLATIXCapacity Vdc = schCapacityList.Where(c => c.Name == "Vdc").First();
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (10d / 64)) * (644 - 230) / 644d;
                // The top rail runs from PWM1A up to the rail height, across to Vdc's X and down
                // to Vdc.UConnecter, so the PWM1A and Vdc columns bound the rail. PWM3A and C2
                // only drop short stubs onto it, and R gets its own stub here because in this
                // branch the rail does not end at R.
                SetPath("PWM1AToVdc", PWM1A.UConnecter, new Point[] { new Point(PWM1A.UConnecter.X, YPos), new Point(Vdc.UConnecter.X, YPos), Vdc.UConnecter }, setFlag, canvas, schPathList);
                SetPath("RToVdcU", R.UConnecter, new Point[] { new Point(R.UConnecter.X, YPos) }, setFlag, canvas, schPathList);
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (37d / 64)) * (644 - 230) / 644d;
                // The bottom rail has the same shape and ends at Vdc.DConnecter1, the lower
                // connector name also used for C1 and C2.
                SetPath("PWM1BToVdc", PWM1B.DConnecter, new Point[] { new Point(PWM1B.DConnecter.X, YPos), new Point(Vdc.DConnecter1.X, YPos), Vdc.DConnecter1 }, setFlag, canvas, schPathList);
                SetPath("RToVdcD", R.DConnecter, new Point[] { new Point(R.DConnecter.X, YPos) }, setFlag, canvas, schPathList);
            }
            else
            {
                // Without the inverter source the rails end at R itself. The top wire runs to
                // R.UConnecter and the bottom wire to R.DConnecter, so R needs no separate stubs.
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (10d / 64)) * (644 - 230) / 644d;
                SetPath("PWM1AToVdc", PWM1A.UConnecter, new Point[] { new Point(PWM1A.UConnecter.X, YPos), new Point(R.UConnecter.X, YPos), R.UConnecter }, setFlag, canvas, schPathList);
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (37d / 64)) * (644 - 230) / 644d;
                SetPath("PWM1BToVdc", PWM1B.DConnecter, new Point[] { new Point(PWM1B.DConnecter.X, YPos), new Point(R.DConnecter.X, YPos), R.DConnecter }, setFlag, canvas, schPathList);
            }
            
            // These wiring calls run for every scheme. They use only parts placed before the first
            // branch, so they do not depend on which branches ran.
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (10d / 64)) * (644 - 230) / 644d;
            SetPath("PWM3AToVdc", PWM3A.UConnecter, new Point[] { new Point(PWM3A.UConnecter.X, YPos) }, setFlag, canvas, schPathList);
            SetPath("C2ToVdcU", C2.UConnecter, new Point[] { new Point(C2.UConnecter.X, YPos) }, setFlag, canvas, schPathList);
            // The upper input wire goes vertically from Vac.UConnecter to L1's connector height
            // and then across to L1.LConnecter, forming an L-shaped route of two segments.
            SetPath("VacToL1", Vac.UConnecter, new Point[] { new Point(Vac.UConnecter.X, L1.LConnecter.Y), L1.LConnecter }, setFlag, canvas, schPathList);
            SetPath("L1ToiL1", L1.RConnecter, new Point[] { iL1.LConnecter }, setFlag, canvas, schPathList);
            // The wire ends at the outer column's X at the inductor line's height, not at a switch
            // connector, so it meets the PWM1A–PWM1B link between the pair.
            SetPath("iL1ToPWM1A", iL1.RConnecter, new Point[] { new Point(PWM1A.DConnecter.X, iL1.RConnecter.Y) }, setFlag, canvas, schPathList);
            // C1's upper connector is wired vertically up to the height of L1.RConnecter.
            SetPath("C1ToL1", C1.UConnecter, new Point[] { new Point(C1.UConnecter.X, L1.RConnecter.Y) }, setFlag, canvas, schPathList);
            // The lower input wire mirrors the upper one: down from Vac.DConnecter to iac's
            // connector height, then across to iac.LConnecter.
            SetPath("VacToiac", Vac.DConnecter, new Point[] { new Point(Vac.DConnecter.X, iac.LConnecter.Y), iac.LConnecter }, setFlag, canvas, schPathList);
            // iac's right side runs horizontally to PWM3B.UConnecter's X, reaching the right-hand
            // column between PWM3A and PWM3B.
            SetPath("iacToPWM3B", iac.RConnecter, new Point[] { new Point(PWM3B.UConnecter.X, iac.RConnecter.Y) }, setFlag, canvas, schPathList);
            // C1's lower connector drops to the iac line, so C1 spans the upper and lower input
            // wires.
            SetPath("C1ToPWM3B", C1.DConnecter1, new Point[] { new Point(C1.DConnecter1.X, iac.RConnecter.Y) }, setFlag, canvas, schPathList);
            // Each outer pair is closed by joining the upper switch's DConnecter to the lower
            // switch's UConnecter. The middle pair gets this link only in the two-channel block.
            SetPath("PWM1AToPWM1B", PWM1A.DConnecter, new Point[] { PWM1B.UConnecter }, setFlag, canvas, schPathList);
            SetPath("PWM3AToPWM3B", PWM3A.DConnecter, new Point[] { PWM3B.UConnecter }, setFlag, canvas, schPathList);

            // The PWM3B and C2 stubs end on the bottom rail without a horizontal run of their own.
            // The rail's horizontal span comes from the PWM1BToVdc wire.
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (37d / 64)) * (644 - 230) / 644d;
            SetPath("PWM3BToVdc", PWM3B.DConnecter, new Point[] { new Point(PWM3B.DConnecter.X, YPos) }, setFlag, canvas, schPathList);
            SetPath("C2ToVdcD", C2.DConnecter1, new Point[] { new Point(C2.DConnecter1.X, YPos) }, setFlag, canvas, schPathList);

            // The green taps start at X = 7/112 of the width (70 px at schWidth 1120), between Vac
            // at 45 px and TR1 at 100 px. They drop from the L1 and iac wire heights to TR1's
            // Connecter1 and Connecter2.
            double XPos = Canvas.GetLeft(schFrameRec) + schWidth * (7d / 112);
            SetPathWithStroke("VacToTR1U", new Point(XPos, L1.LConnecter.Y), new Point[] { new Point(XPos, TR1.Connecter1.Y), TR1.Connecter1 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("VacToTR1D", new Point(XPos, iac.LConnecter.Y), new Point[] { new Point(XPos, TR1.Connecter2.Y), TR1.Connecter2 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);

            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (14d / 112);
            // XPos is now 14/112 of the width (140 px at 1120), right of TR1. The stub from
            // TR1.Connecter3 ends there, and the vac arrow below starts at that point. This path
            // is Named Vac like the source part, but it sits in schPathList, and the source lookup
            // searches only sigamaList.
            SetPathWithStroke("Vac", TR1.Connecter3, new Point[] { new Point(XPos, TR1.Connecter3.Y) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            // 63/128 of the scaled height (354.375 px at schWidth 1120) is the common end height
            // of the iac and vac arrows, so their labels line up.
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (63d / 128)) * (644 - 230) / 644d;
            SetArrowLineWithStroke("Arrowiac", iac.Center, new Point(iac.Center.X, YPos), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            // Measurement labels sit 20/1000 of the width (22.4 px at 1120) right of the arrow's
            // X, at the arrow's end height. The same offset is used for the vac, vbus and current
            // labels of the power stage.
            SetTextBlockWithStroke("iac",  "iac", new Point(iac.Center.X + schWidth * 20d / 1000, YPos), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            TextBlock iact = schTextBlockList.Where(t => t.Name == "iac").First();
            // The vac arrow reuses the XPos set for the TR1.Connecter3 stub, so it hangs from the
            // end of that stub.
            SetArrowLineWithStroke("ArrowVac", new Point(XPos, TR1.Connecter3.Y), new Point(XPos, YPos), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetTextBlockWithStroke("vac", "vac", new Point(XPos + schWidth * 20d / 1000, YPos), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            TextBlock vact = schTextBlockList.Where(t => t.Name == "vac").First();

            // R is tapped at 40/128 and 56/128 of the scaled height (225 and 315 px at schWidth
            // 1120), the same heights as L1 (5/16) and iac (7/16). Both taps bend at X = 45/56
            // (900 px) and run to TR2's two input connectors.
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (45d / 56);
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (40d / 128)) * (644 - 230) / 644d;
            SetPathWithStroke("RToTR2U", new Point(R.UConnecter.X, YPos), new Point[] { new Point(XPos, YPos), new Point(XPos, TR2.Connecter1.Y), TR2.Connecter1 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (56d / 128)) * (644 - 230) / 644d;
            SetPathWithStroke("RToTR2D", new Point(R.DConnecter.X, YPos), new Point[] { new Point(XPos, YPos), new Point(XPos, TR2.Connecter2.Y), TR2.Connecter2 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);

            // The vbus stub leaves TR2.Connecter3 and runs to X = 49/56 (980 px at 1120). The
            // arrow then runs down to 54/128 of the scaled height (303.75 px), where the vbus
            // label is placed.
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (49d / 56);
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (54d / 128)) * (644 - 230) / 644d;
            SetPathWithStroke("TR2ToVbus", TR2.Connecter3, new Point[] { new Point(XPos, TR2.Connecter3.Y) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowVbus", new Point(XPos, TR2.Connecter3.Y), new Point(XPos, YPos), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetTextBlockWithStroke("vbus", "vbus", new Point(XPos + schWidth * 20d / 1000, YPos), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            TextBlock vbust = schTextBlockList.Where(t => t.Name == "vbus").First();

            // This uses the same end height (51/128) as the iL2 arrow.
            YPos = Canvas.GetTop(schFrameRec) + schWidth * (51d / 128) * (644 - 230) / 644d;
            SetArrowLineWithStroke("ArrowiL1", iL1.Center, new Point(iL1.Center.X, YPos), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetTextBlockWithStroke("iL1",  "iL_1", new Point(iL1.Center.X + schWidth * 20d / 1000, YPos), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            TextBlock iL1t = schTextBlockList.Where(t => t.Name == "iL1").First();

            // Only the first matching condition in this chain runs. The first two branches look
            // for whole combined-scheme strings and draw two titles with two opposing arrows. The
            // third branch matches any ID containing CCM_Inverter_, and every other ID falls to
            // the last branch.
            if (scheme.ID.Contains("两路交错CCM_PFC+CCM_Inverter"))
            {
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (8d / 64)) * (644 - 230) / 644d;
                // Both title arrows sit at 8/64 of the scaled height, just above the top rail at
                // 10/64. Each X is schWidth·n/896 plus schWidth/70. At schWidth 1120 the PFC arrow
                // runs from 428.5 to 591 px and the inverter arrow from 1028.5 back to 753.5 px,
                // so the two arrows point toward each other.
                SetArrowLineBlack("ArrowPFC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 460d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineBlack("ArrowInv", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 810d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 590d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);

                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (2d / 64)) * (644 - 230) / 644d;
                // Titles sit at 2/64 of the scaled height, above the arrows, with trailing
                // argument 32 instead of the 15 used for component labels. Each text is also its
                // element's Name, which the lookup below relies on.
                SetTextBlockWithStroke("交错CCM_PFC", "交错CCM_PFC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock tbt1 = schTextBlockList.Where(t => t.Name == "交错CCM_PFC").First();
                SetTextBlockWithStroke("交错CCM_Inverter", "交错CCM_Inverter", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 600d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock tbt2 = schTextBlockList.Where(t => t.Name == "交错CCM_Inverter").First();
            }
            else if (scheme.ID.Contains("单路CCM_PFC+CCM_Inverter"))
            {
                // Same layout as the two-channel titles, with different text and Names.
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (8d / 64)) * (644 - 230) / 644d;
                SetArrowLineBlack("ArrowPFC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 460d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineBlack("ArrowInv", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 810d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 590d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);

                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (2d / 64)) * (644 - 230) / 644d;
                SetTextBlockWithStroke("单路CCM_PFC", "单路CCM_PFC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock tbt1 = schTextBlockList.Where(t => t.Name == "单路CCM_PFC").First();
                SetTextBlockWithStroke("单路CCM_Inverter", "单路CCM_Inverter", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 600d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock tbt2 = schTextBlockList.Where(t => t.Name == "单路CCM_Inverter").First();
            }
            else if (scheme.ID.Contains("CCM_Inverter_"))
            {
                // Inverter-only IDs get a single arrow pointing right to left, from 810/896 to
                // 330/896 of the width plus width/70 (1028.5 px to 428.5 px at schWidth 1120).
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (8d / 64)) * (644 - 230) / 644d;
                SetArrowLineBlack("ArrowInv", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 810d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);

                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (2d / 64)) * (644 - 230) / 644d;
                // The title comes from the ID itself. Split(':') cuts the ID at every colon, index
                // 3 takes the fourth piece, and Replace removes every space. For an ID such as "A:
                // B: C: D E" the pieces are "A", " B", " C", " D E", which gives "DE". An ID with
                // fewer than three colons throws IndexOutOfRangeException here.
                string schName = scheme.ID.Split(':')[3].Replace(" ","");
                SetTextBlockWithStroke(schName, schName, new Point(Canvas.GetLeft(schFrameRec) + schWidth * 360d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                // The lookup uses schName, so it returns the first text block of that Name already
                // in the list.
                TextBlock tbt = schTextBlockList.Where(t => t.Name == schName).First();
            }
            else
            {
                // The remaining IDs get one left-to-right arrow from 330/896 to 630/896 of the
                // width plus width/70 (428.5 px to 803.5 px at schWidth 1120).
                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (8d / 64)) * (644 - 230) / 644d;
                SetArrowLineBlack("ArrowPFC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 330d / 896d + schWidth / 70d, YPos), new Point(Canvas.GetLeft(schFrameRec) + schWidth * 630d / 896d + schWidth / 70d, YPos), setFlag, canvas, scheFrameRec, schArrowLineList);

                YPos = Canvas.GetTop(schFrameRec) + (schWidth * (2d / 64)) * (644 - 230) / 644d;
                // Same title extraction as in the inverter-only branch, with the same need for at
                // least four colon-separated pieces.
                string schName = scheme.ID.Split(':')[3].Replace(" ", "");
                SetTextBlockWithStroke(schName, schName, new Point(Canvas.GetLeft(schFrameRec) + schWidth * 360d / 896d + schWidth / 70d, YPos), schFrameRec.Width * 1d / 30d, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
                TextBlock tbt = schTextBlockList.Where(t => t.Name == schName).First();
            }
            

            // The driver box sits at the centre column (7/14 of the width) at 22/32 of the scaled
            // height, below the bottom rail at 37/64. Its DConnecter is the target of every
            // control route that ends at the driver.
            SetLabelBox("driver", "driver", new Point(Canvas.GetLeft(schFrameRec) + schWidth * 7d / 14d, Canvas.GetTop(schFrameRec) + (schWidth * (22d / 32)) * (644 - 230) / 644d), schFrameRec.Width * 2d / 30d, 1, 0, 8, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox driver = schLabelBoxList.Where(l => l.Name == "driver").First();

            // Gate arrows run from 81/128 up to 76/128 of the scaled height (455.625 px to 427.5
            // px at schWidth 1120). Four arrows sit 2/224 of the width apart at 109, 111, 113 and
            // 115 over 224 (545, 555, 565 and 575 px), centred on the driver's 560 px.
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (109d / 224);
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (81d / 128)) * (644 - 230) / 644d;
            double YPos1 = Canvas.GetTop(schFrameRec) + (schWidth * (76d / 128)) * (644 - 230) / 644d;
            SetArrowLineWithStroke("dirver1", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (111d / 224);
            SetArrowLineWithStroke("dirver2", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (113d / 224);
            SetArrowLineWithStroke("dirver3", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            XPos = Canvas.GetLeft(schFrameRec) + schWidth * (115d / 224);
            SetArrowLineWithStroke("dirver4", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            // Two-channel IDs add one arrow on each side, at 107/224 and 117/224 (535 and 585 px).
            // That gives six arrows, one per MOSFET placed in that case, against four otherwise.
            if (scheme.ID.Contains("AC<->DC: CCM: 两路: "))
            {
                XPos = Canvas.GetLeft(schFrameRec) + schWidth * (107d / 224);
                SetArrowLineWithStroke("dirver5", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                XPos = Canvas.GetLeft(schFrameRec) + schWidth * (117d / 224);
                SetArrowLineWithStroke("dirver6", new Point(XPos, YPos), new Point(XPos, YPos1), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            }

            // After the arrows, XPos still holds the last arrow's column: 117/224 for two-channel
            // IDs and 115/224 otherwise. The driverToSwitch path ends at that X, so reordering or
            // removing the arrow calls above moves the end of that path.
            YPos = Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d;
            YPos1 = Canvas.GetTop(schFrameRec) + (schWidth * (103d / 128)) * (644 - 230) / 644d;
            // driverToSwitch is drawn only for IDs containing CCM_PFC+CCM_Inverter. It runs from
            // driver.DConnecter down to 49/64 of the scaled height and then to (XPos, 103/128):
            // 551.25 px and 579.375 px at schWidth 1120.
            if (scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
                SetPath("driverToSwitch", driver.DConnecter, new Point[] { new Point(driver.DConnecter.X, YPos), new Point(XPos, YPos1) }, setFlag, canvas, schPathList);

            // The PFC control diagram on the left is drawn for any ID containing CCM_PFC, which
            // includes both combined scheme strings. Its parts are created and looked up first and
            // wired afterwards, because every wire reads connector coordinates from parts that are
            // already looked up.
            if (scheme.ID.Contains("CCM_PFC"))
            {

                // LUTL sits at 49/112 of the width, left of the driver column, at 50/64 of the
                // scaled height. Its trailing arguments 5, 90 and 16 differ from the PI boxes'
                // 0.5, 0 and 8.
                SetLabelBox("LUTL", "L U T", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (49d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (50d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 5, 90, 16, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox LUTL = schLabelBoxList.Where(l => l.Name == "LUTL").First();
                // PIL1 shares the 45/64 row with SigamaL3. PIL2 shares the 55/64 row with
                // SigamaL5, ABSL1 and SigamaXL3, which lets the error paths between them stay
                // horizontal.
                SetLabelBox("PIL1", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (16d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (45d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIL1 = schLabelBoxList.Where(l => l.Name == "PIL1").First();
                // ABSL1 sits at 30/112 of the width on the 55/64 row, between SigamaL5 (25/112)
                // and SigamaXL3 (35/112).
                SetLabelBox("ABSL1", "ABS", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (30d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox ABSL1 = schLabelBoxList.Where(l => l.Name == "ABSL1").First();
                SetLabelBox("PIL2", "PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (40d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIL2 = schLabelBoxList.Where(l => l.Name == "PIL2").First();

                // PLLL at 4/56 of the width and PIL3 at 6/56 are the leftmost control blocks. PLLL
                // feeds both multipliers SigamaXL1 and SigamaXL2, and PIL3 takes SigamaL7's
                // output.
                SetLabelBox("PLLL", "SOGI_PLL", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (4d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (25d / 32)) * (644 - 230) / 644d), schFrameRec.Width * 2d / 30d, 0.7, 0, 6, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PLLL = schLabelBoxList.Where(l => l.Name == "PLLL").First();
                SetLabelBox("PIL3", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (6d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (20d / 32)) * (644 - 230) / 644d), schFrameRec.Width * 3d / 80d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIL3 = schLabelBoxList.Where(l => l.Name == "PIL3").First();


                // Junctions and multipliers go into sigamaList with size width/40 and a
                // LightSkyBlue stroke. SigamaL1 sits at 154/192 of the scaled height, slightly
                // below LUTL's 50/64 row, and its arrow into LUTL runs at SigamaL1's own height.
                SetSigamaWithStroke("SigamaL1", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (44d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (154d / 192)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaL1 = sigamaList.Where(s => s.Name == "SigamaL1").First();
                // SetAcDcXAdd is a separate helper from SetAcDcX but stores into the same list.
                // SigamaXAddL1's LConnecter and RConnecter receive the vac and vbus arrows, and
                // its DConnecter feeds SigamaL1.
                SetAcDcXAdd("SigamaXAddL1", "XAL1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (42d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (40d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXAddL1 = sigamaList.Where(s => s.Name == "SigamaXAddL1").First();
                SetSigamaWithStroke("SigamaL3", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (25d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (45d/ 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaL3 = sigamaList.Where(s => s.Name == "SigamaL3").First();
                SetSigamaWithStroke("SigamaL5", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (25d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaL5 = sigamaList.Where(s => s.Name == "SigamaL5").First();
                SetSigamaWithStroke("SigamaL6", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (20d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (50d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaL6 = sigamaList.Where(s => s.Name == "SigamaL6").First();
                SetSigamaWithStroke("SigamaL7", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (6d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (40d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaL7 = sigamaList.Where(s => s.Name == "SigamaL7").First();
                // SigamaXL1 and SigamaXL2 share X = 17/112 of the width and sit at 48/64 and
                // 52/64, either side of SigamaL6 at 50/64. Their RConnecter outputs can therefore
                // bend into SigamaL6's UConnecter and DConnecter.
                SetAcDcX("SigamaXL1", "XL1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (17d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (48d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXL1 = sigamaList.Where(s => s.Name == "SigamaXL1").First();
                SetAcDcX("SigamaXL2", "XL2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (17d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (52d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXL2 = sigamaList.Where(s => s.Name == "SigamaXL2").First();
                SetAcDcX("SigamaXL3", "XL3", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (35d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXL3 = sigamaList.Where(s => s.Name == "SigamaXL3").First();

                // XPos = 2/224 of the width (10 px at schWidth 1120) is the left edge where both
                // green inputs enter the PFC diagram: vbus into SigamaL7 and vac into PLLL.
                XPos = Canvas.GetLeft(schFrameRec) + schWidth * (2d / 224);
                SetArrowLineWithStroke("ArrowVbusDL1", new Point(XPos, SigamaL7.LConnecter.Y), SigamaL7.LConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);

                // The vbus label is positioned from PIL3.UConnecter.Y rather than from SigamaL7,
                // 2/100 of the width (22.4 px at 1120) above it.
                SetTextBlockWithStroke("VbusDL1", "vbus", new Point(XPos + schWidth * (3d + (0d)) / 100, PIL3.UConnecter.Y - schWidth * (2f + (0f)) / 100), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


                // The vac arrow stops 3/1000 of the width (3.36 px at 1120) before
                // PLLL.LConnecter. The same 3/1000 gap is left wherever a control arrow points at
                // or leaves a label box.
                SetArrowLineWithStroke("ArrowvacDL1", new Point(XPos, PLLL.LConnecter.Y), new Point(PLLL.LConnecter.X - schWidth * (3d + (0d)) / 1000, PLLL.LConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDL1", "vac", new Point(XPos + schWidth * (3d + (0d)) / 100, PLLL.LConnecter.Y - schWidth * (2f + (0f)) / 100), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


                // The reference input enters SigamaL7 from above, starting 20/1000 of the width
                // over UConnecter, and its label sits a further 44/1000 up.
                SetArrowLineWithStroke("ArrowVfbDL", new Point(SigamaL7.UConnecter.X, SigamaL7.UConnecter.Y - schWidth * (20d + (0d)) / 1000), SigamaL7.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("VfbDL", "Vfb_ref", new Point(SigamaL7.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaL7.UConnecter.Y - schWidth * (44d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                // Sign marks are short black strokes 10/1000 of the width long (11.2 px at
                // schWidth 1120). A lone horizontal stroke is a minus, and a horizontal and a
                // vertical stroke crossing at their midpoints form a plus. Here the minus runs
                // from X - 28 to X - 18 at Y + 5 from UConnecter. The plus pairs the horizontal
                // from X - 15 to X - 5 at Y - 15 with the vertical at X - 10 from Y - 10 to Y -
                // 20.
                SetPathWithStroke("SigamaL7Minus1", new Point(SigamaL7.UConnecter.X - schWidth * (28d + (0d)) / 1000, SigamaL7.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL7.UConnecter.X - schWidth * (18d + (0d)) / 1000, SigamaL7.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL7Add1", new Point(SigamaL7.UConnecter.X - schWidth * (10d + (5d + (0d))) / 1000, SigamaL7.UConnecter.Y - schWidth * (15d + (0d)) / 1000), new Point[] { new Point(SigamaL7.UConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL7.UConnecter.Y - schWidth * (15d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL7Add2", new Point(SigamaL7.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL7.UConnecter.Y - schWidth * (10d + (0d)) / 1000), new Point[] { new Point(SigamaL7.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL7.UConnecter.Y - schWidth * (20d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);


                // Signal flows from SigamaL7 through PIL3 to SigamaXL1. An arrow call takes only a
                // start and an end point, so each corner is drawn as a path followed by a short
                // arrow: a horizontal path out of PIL3 to SigamaXL1's X, then a vertical arrow
                // into its UConnecter.
                SetArrowLineWithStroke("ArrowSigamaL7ToPIL3", SigamaL7.RConnecter, new Point(PIL3.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIL3.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetPathWithStroke("PIL3ToSigamaXL1", new Point(PIL3.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIL3.RConnecter.Y), new Point[] { new Point(SigamaXL1.UConnecter.X, PIL3.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPIL3ToSigamaXL1", new Point(SigamaXL1.UConnecter.X, PIL3.RConnecter.Y), SigamaXL1.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Both PLLL outputs start 3/1000 of the width right of PLLL.RConnecter but at each
                // multiplier's own LConnecter.Y, so they stay horizontal whatever the height of
                // PLLL's connector.
                SetArrowLineWithStroke("ArrowPLLLToSigamaXL1", new Point(PLLL.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaXL1.LConnecter.Y), SigamaXL1.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // sinθ and cosθ are positioned from the multiplier connectors. I_ref and Ic take
                // their X from SigamaXL1 but their Y from SigamaL3 and SigamaL5, which puts them
                // on those junctions' rows.
                SetTextBlockWithStroke("sinθL", "sinθ", new Point(SigamaXL1.UConnecter.X - schWidth * (8d + (8d)) / 1000, SigamaXL1.Center.Y - schWidth * (10f + (10f)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                SetTextBlockWithStroke("IrefL", "I_ref", new Point(SigamaXL1.UConnecter.X + schWidth * (20d + (20d)) / 1000, SigamaL3.Center.Y - schWidth * (13d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);

                SetArrowLineWithStroke("ArrowPLLLToSigamaXL2", new Point(PLLL.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaXL2.LConnecter.Y), SigamaXL2.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaXL2 also gets an input from below, starting 30/1000 of the width under its
                // DConnecter.
                SetArrowLineWithStroke("ArrowIcToSigamaXL2", new Point(SigamaXL2.DConnecter.X, SigamaXL2.DConnecter.Y + schWidth * (30d + (0d)) / 1000), SigamaXL2.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("cosθL", "cosθ", new Point(SigamaXL2.DConnecter.X - schWidth * (8d + (8d)) / 1000, SigamaXL2.Center.Y + schWidth * 0 / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                SetTextBlockWithStroke("IcL", "Ic", new Point(SigamaXL1.UConnecter.X + schWidth * (20d + (20d)) / 1000, SigamaL5.Center.Y - schWidth * (13d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);


                // Each multiplier output turns a corner: across to SigamaL6's X, then vertically
                // into SigamaL6's UConnecter or DConnecter.
                SetPathWithStroke("SigamaXL1ToSigamaL6", SigamaXL1.RConnecter, new Point[] { new Point(SigamaL6.UConnecter.X, SigamaXL1.RConnecter.Y), SigamaL6.UConnecter }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaXL2ToSigamaL6", SigamaXL2.RConnecter, new Point[] { new Point(SigamaL6.DConnecter.X, SigamaXL2.RConnecter.Y), SigamaL6.DConnecter }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                // SigamaL6's sign marks are positioned from the multiplier connectors, not from
                // SigamaL6. A plus beside SigamaXL1 crosses at X + 17, Y + 5 in thousandths of the
                // width, and a minus beside SigamaXL2 runs from X + 12 to X + 22 at Y + 5.
                SetPathWithStroke("SigamaL6Add1", new Point(SigamaXL1.UConnecter.X + schWidth * (12d + (0d)) / 1000, SigamaXL1.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaXL1.UConnecter.X + schWidth * (22d + (0d)) / 1000, SigamaXL1.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL6Add2", new Point(SigamaXL1.UConnecter.X + schWidth * (17d + (0d)) / 1000, SigamaXL1.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaXL1.UConnecter.X + schWidth * (17d + (0f)) / 1000, SigamaXL1.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL6Minus", new Point(SigamaXL2.UConnecter.X + schWidth * (12d + (0d)) / 1000, SigamaXL2.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaXL2.UConnecter.X + schWidth * (22d + (0d)) / 1000, SigamaXL2.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // SigamaL6's output fans out through a vertical bus 3/1000 of the width right of
                // its RConnecter, from SigamaL3's row to SigamaL5's row. The stub and two arrows
                // that follow join SigamaL6 to the bus and branch from it into each junction.
                SetPathWithStroke("SigamaL6ToSigamaL345", new Point(SigamaL6.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaL3.LConnecter.Y), new Point[] { new Point(SigamaL6.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaL5.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL6ToSigamaL35", SigamaL6.RConnecter, new Point[] { new Point(SigamaL6.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaL6.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaL6ToSigamaL3", new Point(SigamaL6.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaL3.LConnecter.Y), SigamaL3.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaL6ToSigamaL5", new Point(SigamaL6.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaL5.LConnecter.Y), SigamaL5.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);

                // SigamaL3 gets one plus, crossing at X - 23, Y + 5 from UConnecter, and one minus
                // from X - 15 to X - 5 at Y - 5, in thousandths of the width.
                SetPathWithStroke("SigamaL3Add1", new Point(SigamaL3.UConnecter.X - schWidth * (28d + (0d)) / 1000, SigamaL3.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL3.UConnecter.X - schWidth * (18d + (0d)) / 1000, SigamaL3.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL3Add2", new Point(SigamaL3.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL3.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL3.UConnecter.X - schWidth * (23d + (0f)) / 1000, SigamaL3.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL3Minus", new Point(SigamaL3.UConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL3.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL3.UConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL3.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);


                // SigamaL5's marks are measured from its DConnecter.Y, mirroring SigamaL3
                // vertically. The plus crosses at X - 23, Y - 5 and the minus lies below the
                // junction at Y + 5.
                SetPathWithStroke("SigamaL5Add1", new Point(SigamaL5.UConnecter.X - schWidth * (28d + (0d)) / 1000, SigamaL5.DConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL5.UConnecter.X - schWidth * (18d + (0d)) / 1000, SigamaL5.DConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL5Add2", new Point(SigamaL5.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL5.DConnecter.Y - schWidth * (10d + (0d)) / 1000), new Point[] { new Point(SigamaL5.UConnecter.X - schWidth * (23d + (0f)) / 1000, SigamaL5.DConnecter.Y + schWidth * (0d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL5Minus", new Point(SigamaL5.DConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL5.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL5.DConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL5.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);

                // Green arrows bring the current signals into the junctions, into SigamaL3 from
                // 25/1000 of the width above and into SigamaL5 from 20/1000 below.
                SetArrowLineWithStroke("ArrowiL1ToSigamaL3", new Point(SigamaL3.UConnecter.X, SigamaL3.UConnecter.Y - schWidth * (25d + (0d)) / 1000), SigamaL3.UConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("iL1L", "iL_1", new Point(SigamaL3.UConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaL3.UConnecter.Y - schWidth * (30d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowiacToSigamaL5", new Point(SigamaL5.DConnecter.X, SigamaL5.DConnecter.Y + schWidth * (20d + (0d)) / 1000), SigamaL5.DConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);

                // The chain runs left to right from the two junctions. SigamaL3 feeds PIL1.
                // SigamaL5 feeds ABSL1, then SigamaXL3, then PIL2, and PIL2 rises into SigamaL1's
                // DConnecter through a horizontal path and a short vertical arrow.
                SetArrowLineWithStroke("ArrowSigamaL3ToPIL1", SigamaL3.RConnecter, new Point(PIL1.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIL1.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaL5ToABSL1", SigamaL5.RConnecter, new Point(ABSL1.LConnecter.X - schWidth * (3d + (0d)) / 1000, ABSL1.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowABSL1ToSigamaXL3", new Point(ABSL1.RConnecter.X + schWidth * (3d + (0d)) / 1000, ABSL1.RConnecter.Y), SigamaXL3.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaXL3ToPIL2", SigamaXL3.RConnecter, new Point(PIL2.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIL2.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetPathWithStroke("PIL2ToSigamaL1", new Point(PIL2.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIL2.RConnecter.Y), new Point[] { new Point(SigamaL1.DConnecter.X, PIL2.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPIL2ToSigamaL1", new Point(SigamaL1.DConnecter.X, PIL2.RConnecter.Y), SigamaL1.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // A second route leaves SigamaL5's UConnecter, rises 14/1000 of the width, crosses
                // to SigamaXL3's X and drops into its UConnecter. The two-channel PIL5 tap reuses
                // this 14/1000 height.
                SetPathWithStroke("SigamaL5ToSigamaXL3", SigamaL5.UConnecter, new Point[] { new Point(SigamaL5.UConnecter.X, SigamaL5.UConnecter.Y - schWidth * (14d + (0d)) / 1000), new Point(SigamaXL3.UConnecter.X, SigamaL5.UConnecter.Y - schWidth * (14d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaL5ToSigamaXL3", new Point(SigamaXL3.UConnecter.X, SigamaL5.UConnecter.Y - schWidth * (14d + (0d)) / 1000), SigamaXL3.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaL1's output goes straight across at its own height and stops 3/1000 of the
                // width short of LUTL.LConnecter.
                SetArrowLineWithStroke("ArrowSigamaL1ToLUTL", SigamaL1.RConnecter, new Point(LUTL.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaL1.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaXAddL1 takes vbus from the right and vac from the left. Each is a green
                // arrow from 23/1000 to 3/1000 of the width off the connector, with its label
                // 23/1000 above.
                SetArrowLineWithStroke("ArrowVbusDL2", new Point(SigamaXAddL1.RConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaXAddL1.RConnecter.Y), new Point(SigamaXAddL1.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaXAddL1.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("VbusDL2", "vbus", new Point(SigamaXAddL1.RConnecter.X + schWidth * (33d + (0d)) / 1000, SigamaXAddL1.RConnecter.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowvacDL2", new Point(SigamaXAddL1.LConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaXAddL1.LConnecter.Y), new Point(SigamaXAddL1.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddL1.LConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDL2", "vac", new Point(SigamaXAddL1.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddL1.LConnecter.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                // The PFC label sits 35/1000 of the width right of LUTL and 23/1000 above its
                // centre.
                SetTextBlockWithStroke("PFC", "PFC", new Point(LUTL.RConnecter.X + schWidth * (35d + (0d)) / 1000, LUTL.Center.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);


                // Add3 to Add6 for SigamaL1 are drawn for every PFC scheme: one plus above
                // UConnecter and one below DConnecter, each crossing at X - 10 and 5/1000 off the
                // connector. Add1 and Add2 form a third plus at X - 23 and are drawn only in the
                // two-channel block.
                SetPathWithStroke("SigamaL1Add3", new Point(SigamaL1.UConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL1.UConnecter.Y - schWidth * (5d + (0f)) / 1000), new Point[] { new Point(SigamaL1.UConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL1.UConnecter.Y - schWidth * (5d + (0f)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL1Add4", new Point(SigamaL1.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL1.UConnecter.Y - schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL1.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL1.UConnecter.Y - schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL1Add5", new Point(SigamaL1.DConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL1.DConnecter.Y + schWidth * (5d + (0f)) / 1000), new Point[] { new Point(SigamaL1.DConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL1.DConnecter.Y + schWidth * (5d + (0f)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaL1Add6", new Point(SigamaL1.DConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL1.DConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL1.DConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL1.DConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);

                // For two-channel PFC, a second current loop (SigamaL2, ABSL2, PIL4, SigamaXL4) is
                // placed between PIL1 and LUTL, and PIL5 links SigamaL5 to SigamaL1's LConnecter.
                // The single-channel branch instead wires PIL1 and SigamaXAddL1 straight into
                // SigamaL1's UConnecter.
                if (scheme.ID.Contains("AC<->DC: CCM: 两路: "))
                {
                    // SigamaL2 sits at 40/112 of the width on PIL1's 45/64 row. ABSL2, PIL4 and
                    // SigamaXL4 sit on the 146/192 row, between the 45/64 and 55/64 rows.
                    SetSigamaWithStroke("SigamaL2", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (40d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (45d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                    GARLATIXSigama SigamaL2 = sigamaList.Where(s => s.Name == "SigamaL2").First();
                    SetLabelBox("ABSL2", "ABS", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (30d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (146d / 192)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox ABSL2 = schLabelBoxList.Where(l => l.Name == "ABSL2").First();
                    SetLabelBox("PIL4", "PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (40d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (146d / 192)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox PIL4 = schLabelBoxList.Where(l => l.Name == "PIL4").First();
                    SetLabelBox("PIL5", "PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (16d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (154d / 192)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox PIL5 = schLabelBoxList.Where(l => l.Name == "PIL5").First();
                    SetAcDcX("SigamaXL4", "XL4", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (35d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (146d / 192)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                    GARLATIXSigama SigamaXL4 = sigamaList.Where(s => s.Name == "SigamaXL4").First();

                    // PIL1's output now ends at SigamaL2.LConnecter instead of reaching SigamaL1.
                    SetArrowLineWithStroke("ArrowPIL1ToSigamaL2", new Point(PIL1.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIL1.RConnecter.Y), SigamaL2.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // SigamaXAddL1's output drops 12/1000 of the width. A horizontal path spans
                    // from SigamaL2's X to SigamaL1's X at that height, and two short arrows drop
                    // into both junctions, so one output feeds both.
                    SetPathWithStroke("SigamaXAddL1ToSigamaL1", SigamaXAddL1.DConnecter, new Point[] { new Point(SigamaXAddL1.DConnecter.X, SigamaXAddL1.DConnecter.Y + schWidth * (12d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaXAddL1ToSigamaL2", new Point(SigamaL2.UConnecter.X, SigamaXAddL1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), new Point[] { new Point(SigamaL1.UConnecter.X, SigamaXAddL1.DConnecter.Y + schWidth * (12d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaXAddL1ToSigamaL1", new Point(SigamaL1.UConnecter.X, SigamaXAddL1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), SigamaL1.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaXAddL1ToSigamaL2", new Point(SigamaL2.UConnecter.X, SigamaXAddL1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), SigamaL2.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // SigamaL3's DConnecter feeds ABSL2 by a vertical path to ABSL2's row and then
                    // a horizontal arrow.
                    SetPathWithStroke("SigamaL3ToABSL2", SigamaL3.DConnecter, new Point[] { new Point(SigamaL3.DConnecter.X, ABSL2.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaL3ToABSL2", new Point(SigamaL3.DConnecter.X, ABSL2.LConnecter.Y), new Point(ABSL2.LConnecter.X - schWidth * (3d + (0d)) / 1000, ABSL2.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowABSL2ToSigamaXL4", new Point(ABSL2.RConnecter.X + schWidth * (3d + (0d)) / 1000, ABSL2.RConnecter.Y), SigamaXL4.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaXL4ToPIL4", SigamaXL4.RConnecter, new Point(PIL4.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIL4.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowPIL4ToSigamaL2", new Point(PIL4.UConnecter.X, PIL4.UConnecter.Y - schWidth * (3d + (0d)) / 1000), SigamaL2.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // A second horizontal run 1/2000 of the width lower (0.56 px at schWidth 1120)
                    // carries SigamaL3's output across to SigamaXL4, and an arrow drops into its
                    // UConnecter.
                    SetPathWithStroke("SigamaL3ToSigamaXL4", new Point(SigamaL3.DConnecter.X, SigamaL3.DConnecter.Y + schWidth * 1d / 2000), new Point[] { new Point(SigamaXL4.UConnecter.X, SigamaL3.DConnecter.Y + schWidth * 1d / 2000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaL3ToSigamaXL4", new Point(SigamaXL4.UConnecter.X, SigamaL3.DConnecter.Y + schWidth * 1d / 2000), SigamaXL4.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaL2ToLUTL", SigamaL2.RConnecter, new Point(LUTL.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaL2.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);

                    // SigamaL2 gets three pluses: crossing at X - 23, Y + 5 and at X - 10, Y - 5
                    // from UConnecter, and at X - 10, Y + 5 from DConnecter. The SigamaL1 Add1 and
                    // Add2 calls that follow complete SigamaL1's third plus.
                    SetPathWithStroke("SigamaL2Add1", new Point(SigamaL2.UConnecter.X - schWidth * (28d + (0d)) / 1000, SigamaL2.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL2.UConnecter.X - schWidth * (18d + (0d)) / 1000, SigamaL2.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL2Add2", new Point(SigamaL2.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL2.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL2.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL2.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL2Add3", new Point(SigamaL2.UConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL2.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL2.UConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL2.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL2Add4", new Point(SigamaL2.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL2.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL2.UConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL2.UConnecter.Y - schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL2Add5", new Point(SigamaL2.DConnecter.X - schWidth * (15d + (0d)) / 1000, SigamaL2.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL2.DConnecter.X - schWidth * (5d + (0d)) / 1000, SigamaL2.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL2Add6", new Point(SigamaL2.DConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL2.DConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL2.DConnecter.X - schWidth * (10d + (0d)) / 1000, SigamaL2.DConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL1Add1", new Point(SigamaL1.UConnecter.X - schWidth * (28d + (0d)) / 1000, SigamaL1.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaL1.UConnecter.X - schWidth * (18d + (0d)) / 1000, SigamaL1.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaL1Add2", new Point(SigamaL1.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL1.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaL1.UConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaL1.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);

                    // PIL5's input taps SigamaL5's rising route at the same 14/1000 height, runs
                    // vertically to PIL5's row and then horizontally into PIL5. PIL5's output ends
                    // at SigamaL1.LConnecter.
                    SetPathWithStroke("SigamaL5ToPIL5", new Point(SigamaL5.UConnecter.X, SigamaL5.UConnecter.Y - schWidth * (14d + (0d)) / 1000), new Point[] { new Point(SigamaL5.UConnecter.X, PIL5.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaL5ToPIL5", new Point(SigamaL5.UConnecter.X, PIL5.LConnecter.Y), new Point(PIL5.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIL5.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowPIL5ToSigamaL1", new Point(PIL5.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIL5.RConnecter.Y), SigamaL1.LConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // Element iL2L shows iL_2 here, and the single-channel branch gives the same
                    // Name the text iL_1.
                    SetTextBlockWithStroke("iL2L", "iL_2", new Point(SigamaL5.DConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaL5.DConnecter.Y + schWidth * (3d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                }
                else
                {
                    // Single-channel: PIL1's output runs horizontally to SigamaL1's X, and
                    // SigamaXAddL1's output drops to that same height. Both then merge into one
                    // arrow down into SigamaL1.UConnecter.
                    SetPathWithStroke("PIL1ToSigamaL1", new Point(PIL1.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIL1.RConnecter.Y), new Point[] { new Point(SigamaL1.UConnecter.X, PIL1.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaXAddL1ToSigamaL1", SigamaXAddL1.DConnecter, new Point[] { new Point(SigamaXAddL1.DConnecter.X, PIL1.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaXAddL1ToSigamaL1", new Point(SigamaL1.UConnecter.X, PIL1.RConnecter.Y), SigamaL1.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // The Name stays iL2L although the text reads iL_1, so a search of
                    // schTextBlockList by Name finds it as iL2L in both cases.
                    SetTextBlockWithStroke("iL2L", "iL_1", new Point(SigamaL5.DConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaL5.DConnecter.Y + schWidth * (3d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                }
                // Combined IDs give LUTL only a stub arrow 20/1000 of the width long. Other PFC
                // IDs route LUTL's output across to the driver's X and then up with an arrow that
                // stops 3/1000 below driver.DConnecter.
                if (scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
                    SetArrowLineWithStroke("ArrowLUTLTodriver", new Point(LUTL.RConnecter.X + schWidth * (3d + (0d)) / 1000, LUTL.RConnecter.Y), new Point(LUTL.RConnecter.X + schWidth * (23d + (0d)) / 1000, LUTL.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                else
                {
                    SetPathWithStroke("LUTLTodriver", new Point(LUTL.RConnecter.X + schWidth * (3d + (0d)) / 1000, LUTL.RConnecter.Y), new Point[] { new Point(driver.DConnecter.X, LUTL.RConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowLUTLTodriver", new Point(driver.DConnecter.X, LUTL.RConnecter.Y), new Point(driver.DConnecter.X, driver.DConnecter.Y + schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                }
            }

            // The grid inverter control diagram is drawn for IDs containing CCM_Inverter_grid or
            // CCM_PFC+CCM_Inverter. It mirrors the PFC diagram: signals flow right to left, arrows
            // leave from LConnecter sides and end at RConnecter sides, and sign marks are offset
            // to the right (positive X) of each junction.
            if (scheme.ID.Contains("CCM_Inverter_grid") || scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
            {
                // PIQPRR sits at 61/112 of the width, just right of the driver column at 56/112,
                // on LUTL's 50/64 row. Its LConnecter side faces the driver.
                SetLabelBox("PIQPRR", "PI/QPR", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (61d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (50d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 6d / 160d, 0.5, 0, 6, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIQPRR = schLabelBoxList.Where(l => l.Name == "PIQPRR").First();

                // LUTR sits at 145/224 of the width at 95/128 of the scaled height. The arrows
                // from SigamaR9, and in two-channel IDs from SigamaR10, end just right of its
                // RConnecter at their own heights.
                SetLabelBox("LUTR", "L U T", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (145d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (95d / 128)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 5, 90, 16, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox LUTR = schLabelBoxList.Where(l => l.Name == "LUTR").First();
                // PIR1, SigamaR3 and SigamaR9 share the 43/64 row, and QPRR and SigamaR5 share the
                // 55/64 row. PIR3, ABSR1 and SigamaXR3 sit between them at 186/256.
                SetLabelBox("PIR1", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (41d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (43d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIR1 = schLabelBoxList.Where(l => l.Name == "PIR1").First();
                SetLabelBox("PIR3", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (153d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (186d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PIR3 = schLabelBoxList.Where(l => l.Name == "PIR3").First();
                SetLabelBox("ABSR1", " ABS", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (171d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (186d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox ABSR1 = schLabelBoxList.Where(l => l.Name == "ABSR1").First();
                SetLabelBox("QPRR", "QPR", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (41d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox QPRR = schLabelBoxList.Where(l => l.Name == "QPRR").First();
                // PLLR at 52/56 of the width is the rightmost block. vac enters it from the right
                // edge at 222/224 of the width.
                SetLabelBox("PLLR", "SOGI_PLL", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (52d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 2d / 30d, 0.7, 0, 6, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox PLLR = schLabelBoxList.Where(l => l.Name == "PLLR").First();

                // SigamaR1 and SigamaR2 sit on the 50/64 and 55/64 rows beside PIQPRR. SigamaR1
                // feeds PIQPRR's RConnecter, and SigamaR2 feeds its DConnecter from below.
                SetSigamaWithStroke("SigamaR1", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (66d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (50d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR1 = sigamaList.Where(s => s.Name == "SigamaR1").First();
                SetSigamaWithStroke("SigamaR2", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (69d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR2 = sigamaList.Where(s => s.Name == "SigamaR2").First();
                SetSigamaWithStroke("SigamaR9", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (153d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (43d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR9 = sigamaList.Where(s => s.Name == "SigamaR9").First();
                SetAcDcXAdd("SigamaXAddR1", "XAR1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (135d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (40d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXAddR1 = sigamaList.Where(s => s.Name == "SigamaXAddR1").First();
                SetSigamaWithStroke("SigamaR3", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (175d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (43d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR3 = sigamaList.Where(s => s.Name == "SigamaR3").First();
                SetSigamaWithStroke("SigamaR5", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (175d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (55d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR5 = sigamaList.Where(s => s.Name == "SigamaR5").First();
                SetSigamaWithStroke("SigamaR6", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (92d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR6 = sigamaList.Where(s => s.Name == "SigamaR6").First();
                // SigamaXR1 and SigamaXR2 share X = 95/112 of the width at 47/64 and 51/64, either
                // side of SigamaR6 at 49/64, mirroring SigamaXL1 and SigamaXL2.
                SetAcDcX("SigamaXR1", "XR1", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (95d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (47d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXR1 = sigamaList.Where(s => s.Name == "SigamaXR1").First();
                SetAcDcX("SigamaXR2", "XR2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (95d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (51d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXR2 = sigamaList.Where(s => s.Name == "SigamaXR2").First();
                SetAcDcX("SigamaXR3", "XR3", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (325d / 448), Canvas.GetTop(schFrameRec) + (schWidth * (186d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXR3 = sigamaList.Where(s => s.Name == "SigamaXR3").First();

                // XPos = 222/224 of the width (1110 px at schWidth 1120) is the right entry edge
                // for vac, the mirror of the 2/224 edge on the PFC side.
                XPos = Canvas.GetLeft(schFrameRec) + schWidth * (222d / 224);
                SetArrowLineWithStroke("ArrowvacDR1", new Point(XPos, PLLR.RConnecter.Y), new Point(PLLR.RConnecter.X + schWidth * (3d + (0d)) / 1000, PLLR.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDR1", "vac", new Point(XPos + schWidth * (10d + (0d)) / 1000, PLLR.RConnecter.Y - schWidth * (2f + (0f)) / 100), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                // PLLR's outputs leave 3/1000 of the width left of PLLR.LConnecter, at each
                // multiplier's RConnecter height, so they stay horizontal.
                SetArrowLineWithStroke("ArrowPLLRToSigamaXR1", new Point(PLLR.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXR1.RConnecter.Y), SigamaXR1.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("sinθR", "sinθ", new Point(SigamaXR1.UConnecter.X + schWidth * (44d + (0d)) / 1000, SigamaXR1.Center.Y - schWidth * (10f + (10f)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);

                SetArrowLineWithStroke("ArrowPLLRToSigamaXR2", new Point(PLLR.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXR2.RConnecter.Y), SigamaXR2.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowIcToSigamaXR2", new Point(SigamaXR2.DConnecter.X, SigamaXR2.DConnecter.Y + schWidth * (30d + (0d)) / 1000), SigamaXR2.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("cosθR", "cosθ", new Point(SigamaXR2.DConnecter.X + schWidth * (44d + (0d)) / 1000, SigamaXR2.Center.Y + schWidth * (0f + (0f)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                SetTextBlockWithStroke("IcR", "Ic", new Point(SigamaXR2.UConnecter.X + schWidth * (40d + (0d)) / 1000, SigamaR5.Center.Y - schWidth * (13d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);

                // Multiplier outputs leave from LConnecter and bend into SigamaR6 from above and
                // below, the mirror of the SigamaXL1 and SigamaXL2 routes.
                SetPathWithStroke("SigamaXR1ToSigamaR6", SigamaXR1.LConnecter, new Point[] { new Point(SigamaR6.UConnecter.X, SigamaXR1.LConnecter.Y), SigamaR6.UConnecter }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaXR2ToSigamaR6", SigamaXR2.LConnecter, new Point[] { new Point(SigamaR6.DConnecter.X, SigamaXR2.LConnecter.Y), SigamaR6.DConnecter }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                // In these mirrored sign marks the X offsets are subtracted instead of added. That
                // puts a plus crossing at X - 17, Y + 5 beside SigamaXR1 and a minus from X - 12
                // to X - 22 beside SigamaXR2.
                SetPathWithStroke("SigamaR6Add1", new Point(SigamaXR1.UConnecter.X - schWidth * (12d + (0d)) / 1000, SigamaXR1.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaXR1.UConnecter.X - schWidth * (22d + (0d)) / 1000, SigamaXR1.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR6Add2", new Point(SigamaXR1.UConnecter.X - schWidth * (17d + (0d)) / 1000, SigamaXR1.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaXR1.UConnecter.X - schWidth * (17d + (0f)) / 1000, SigamaXR1.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR6Minus", new Point(SigamaXR2.UConnecter.X - schWidth * (12d + (0d)) / 1000, SigamaXR2.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaXR2.UConnecter.X - schWidth * (22d + (0d)) / 1000, SigamaXR2.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // SigamaR6's output bus runs vertically 3/1000 of the width left of its
                // LConnecter, from SigamaR3's row to SigamaR5's row. Single-channel IDs join
                // SigamaR6 to it with a short stub, and two-channel IDs draw a direct arrow to
                // SigamaR4 instead.
                SetPathWithStroke("SigamaR6ToSigamaR345", new Point(SigamaR6.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR3.LConnecter.Y), new Point[] { new Point(SigamaR6.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR5.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaR6ToSigamaR3", new Point(SigamaR6.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR3.RConnecter.Y), SigamaR3.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaR6ToSigamaR5", new Point(SigamaR6.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR5.RConnecter.Y), SigamaR5.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR3's plus crosses at X + 23, Y + 5 and its minus runs from X + 15 to X + 5
                // at Y - 5, the mirror of SigamaL3.
                SetPathWithStroke("SigamaR3Add1", new Point(SigamaR3.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR3.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR3.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR3.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR3Add2", new Point(SigamaR3.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR3.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR3.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR3.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR3Minus", new Point(SigamaR3.UConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR3.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR3.UConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR3.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // As with SigamaL5, SigamaR5's marks are measured from DConnecter.Y, but with the
                // X offsets moved to the right.
                SetPathWithStroke("SigamaR5Add1", new Point(SigamaR5.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR5.DConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR5.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR5.DConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR5Add2", new Point(SigamaR5.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR5.DConnecter.Y - schWidth * (10d + (0d)) / 1000), new Point[] { new Point(SigamaR5.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR5.DConnecter.Y + schWidth * (0d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR5Minus", new Point(SigamaR5.DConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR5.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR5.DConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR5.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowiL1ToSigamaR3", new Point(SigamaR3.UConnecter.X, SigamaR3.UConnecter.Y - schWidth * (25d + (0d)) / 1000), SigamaR3.UConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("iL1R", "iL_1", new Point(SigamaR3.UConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaR3.UConnecter.Y - schWidth * (30d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowiacToSigamaR5", new Point(SigamaR5.DConnecter.X, SigamaR5.DConnecter.Y + schWidth * (20d + (0d)) / 1000), SigamaR5.DConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                // The text depends on the two-channel test: iL_1+iL_2 when it matches and iL_1
                // otherwise. The Name iacR is the same either way.
                SetTextBlockWithStroke("iacR", (scheme.ID.Contains("AC<->DC: CCM: 两路: "))? "iL_1+iL_2" : "iL_1", new Point(SigamaR5.DConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaR5.DConnecter.Y + schWidth * (3d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);


                // The error paths on the right run from SigamaR3 to PIR1 and from SigamaR5 to
                // QPRR, each ending 3/1000 of the width right of the box's RConnecter.
                SetArrowLineWithStroke("ArrowSigamaR3ToPIR1", SigamaR3.LConnecter, new Point(PIR1.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIR1.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaR5ToQPRR", SigamaR5.LConnecter, new Point(QPRR.RConnecter.X + schWidth * (3d + (0d)) / 1000, QPRR.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR2's output turns down to PIQPRR's X, and an arrow rises to 3/1000 of the
                // width below PIQPRR.DConnecter.
                SetPathWithStroke("SigamaR2ToPIQPRR", SigamaR2.LConnecter, new Point[] { new Point(PIQPRR.DConnecter.X, SigamaR2.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaR2ToPIQPRR", new Point(PIQPRR.DConnecter.X, SigamaR2.LConnecter.Y), new Point(PIQPRR.DConnecter.X, PIQPRR.DConnecter.Y + schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaR1ToPIQPRR", SigamaR1.LConnecter, new Point(PIQPRR.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIQPRR.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);

                // Combined IDs get only a short stub out of PIQPRR, running from 3/1000 to 12/1000
                // of the width left of its LConnecter. IDs containing CCM_Inverter_grid get the
                // full route to the driver further down.
                if (scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
                    SetArrowLineWithStroke("ArrowPIQPRRTodriver", new Point(PIQPRR.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIQPRR.LConnecter.Y), new Point(PIQPRR.LConnecter.X - schWidth * (12d + (0d)) / 1000, PIQPRR.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);

                // vbus and vac enter SigamaXAddR1 with the same 23/1000 and 3/1000 offsets used
                // for SigamaXAddL1.
                SetArrowLineWithStroke("ArrowVbusDR1", new Point(SigamaXAddR1.RConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaXAddR1.RConnecter.Y), new Point(SigamaXAddR1.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaXAddR1.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("VbusDR1", "vbus", new Point(SigamaXAddR1.RConnecter.X + schWidth * (33d + (0d)) / 1000, SigamaXAddR1.RConnecter.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowvacDR2", new Point(SigamaXAddR1.LConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaXAddR1.LConnecter.Y), new Point(SigamaXAddR1.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddR1.LConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDR2", "vac", new Point(SigamaXAddR1.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddR1.LConnecter.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                // The inverter title sits 44/1000 of the width left of SigamaR1's RConnecter and
                // 26/1000 above its centre, with trailing argument 12 instead of 15.
                SetTextBlockWithStroke("INV", "并网逆变", new Point(SigamaR1.RConnecter.X - schWidth * (44d + (0d)) / 1000, SigamaR1.Center.Y - schWidth * (26d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);

                // SigamaR1 gets two pluses right of UConnecter, crossing at X + 23, Y + 5 and at X
                // + 10, Y - 5 in thousandths of the width.
                SetPathWithStroke("SigamaR1Add1", new Point(SigamaR1.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR1.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR1.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR1.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR1Add2", new Point(SigamaR1.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR1.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR1.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR1.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR1Add3", new Point(SigamaR1.UConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR1.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR1.UConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR1.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR1Add4", new Point(SigamaR1.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR1.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR1.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR1.UConnecter.Y - schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);

                // The first loop runs right to left: PIR1 to SigamaR9, SigamaR9 to LUTR, and LUTR
                // on to SigamaR1. PIR3 rises into SigamaR9.DConnecter.
                SetArrowLineWithStroke("ArrowPIR1ToSigamaR9", new Point(PIR1.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIR1.LConnecter.Y), SigamaR9.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaR9ToLUTR", SigamaR9.LConnecter, new Point(LUTR.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaR9.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowLUTRToSigamaR1", new Point(LUTR.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR1.RConnecter.Y), SigamaR1.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // ABSR1 is fed from above. The arrow starts at ABSR1's X at SigamaR3's output
                // height and stops 3/1000 of the width above ABSR1.UConnecter.
                SetArrowLineWithStroke("ArrowSigamaR3ToABSR1", new Point(ABSR1.UConnecter.X, SigamaR3.LConnecter.Y), new Point(ABSR1.UConnecter.X, ABSR1.UConnecter.Y - schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowABSR1ToSigamaXR3", new Point(ABSR1.LConnecter.X - schWidth * (3d + (0d)) / 1000, ABSR1.LConnecter.Y), SigamaXR3.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaXR3ToPIR3", SigamaXR3.LConnecter, new Point(PIR3.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIR3.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPIR3ToSigamaR9", new Point(PIR3.UConnecter.X, PIR3.UConnecter.Y - schWidth * (3d + (0d)) / 1000), SigamaR9.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR3's output also branches 11/1000 of the width lower (12.32 px at schWidth
                // 1120), running from ABSR1's X across to SigamaXR3. An arrow then descends into
                // SigamaXR3.UConnecter.
                SetPathWithStroke("SigamaR3ToSigamaXR3", new Point(ABSR1.UConnecter.X, SigamaR3.LConnecter.Y + schWidth * (11d + (0d)) / 1000), new Point[] { new Point(SigamaXR3.DConnecter.X, SigamaR3.LConnecter.Y + schWidth * (11d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaR3ToSigamaXR3", new Point(SigamaXR3.UConnecter.X, SigamaR3.LConnecter.Y + schWidth * (11d + (0d)) / 1000), SigamaXR3.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR9 gets a plus right of UConnecter, crossing at X + 23, Y + 5, and a plus
                // right of DConnecter, crossing at X + 10, Y + 5.
                SetPathWithStroke("SigamaR9Add1", new Point(SigamaR9.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR9.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR9.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR9.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR9Add2", new Point(SigamaR9.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR9.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR9.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR9.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR9Add5", new Point(SigamaR9.DConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR9.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR9.DConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR9.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR9Add6", new Point(SigamaR9.DConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR9.DConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR9.DConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR9.DConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // QPRR's output ends at SigamaR2.RConnecter, and the LUTR arrow drawn below ends
                // at the same connector.
                SetArrowLineWithStroke("ArrowQPRRToSigamaR2", new Point(QPRR.LConnecter.X - schWidth * (3d + (0d)) / 1000, QPRR.LConnecter.Y), SigamaR2.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaXAddR1's output feeds both SigamaR1 and SigamaR2 by the same drop-and-span
                // route used for SigamaXAddL1: a drop of 12/1000 of the width, a horizontal span,
                // and two arrows.
                SetPathWithStroke("SigamaXAddR1ToSigamaR1", SigamaXAddR1.DConnecter, new Point[] { new Point(SigamaXAddR1.DConnecter.X, SigamaXAddR1.DConnecter.Y + schWidth * (12d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaXAddR1ToSigamaR2", new Point(SigamaR2.UConnecter.X, SigamaXAddR1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), new Point[] { new Point(SigamaR1.UConnecter.X, SigamaXAddR1.DConnecter.Y + schWidth * (12d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowSigamaXAddR1ToSigamaR1", new Point(SigamaR1.UConnecter.X, SigamaXAddR1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), SigamaR1.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaXAddR1ToSigamaR2", new Point(SigamaR2.UConnecter.X, SigamaXAddR1.DConnecter.Y + schWidth * (12d + (0d)) / 1000), SigamaR2.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR2's marks match SigamaR1's: pluses crossing at X + 23, Y + 5 and at X +
                // 10, Y - 5.
                SetPathWithStroke("SigamaR2Add1", new Point(SigamaR2.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR2.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR2.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR2.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR2Add2", new Point(SigamaR2.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR2.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR2.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR2.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR2Add3", new Point(SigamaR2.UConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR2.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR2.UConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR2.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR2Add4", new Point(SigamaR2.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR2.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR2.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR2.UConnecter.Y - schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowLUTRToSigamaR2", new Point(LUTR.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR2.RConnecter.Y), SigamaR2.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);

                // Two-channel grid control adds a second loop (PIR2, SigamaR10, SigamaR4, ABSR2,
                // PIR4, SigamaXR4) one row lower, at 49/64 and 210/256, repeating the first loop's
                // wiring.
                if (scheme.ID.Contains("AC<->DC: CCM: 两路: "))
                {
                    SetLabelBox("PIR2", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (41d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox PIR2 = schLabelBoxList.Where(l => l.Name == "PIR2").First();

                    SetLabelBox("PIR4", " PI", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (153d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (210d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox PIR4 = schLabelBoxList.Where(l => l.Name == "PIR4").First();
                    SetLabelBox("ABSR2", " ABS", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (171d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (210d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 5d / 160d, 0.5, 0, 8, setFlag, canvas, schLabelBoxList);
                    GARLATIXLabelBox ABSR2 = schLabelBoxList.Where(l => l.Name == "ABSR2").First();

                    SetSigamaWithStroke("SigamaR4", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (175d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                    GARLATIXSigama SigamaR4 = sigamaList.Where(s => s.Name == "SigamaR4").First();
                    SetSigamaWithStroke("SigamaR10", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (153d / 224), Canvas.GetTop(schFrameRec) + (schWidth * (49d / 64)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                    GARLATIXSigama SigamaR10 = sigamaList.Where(s => s.Name == "SigamaR10").First();
                    SetAcDcX("SigamaXR4", "XR4", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (81d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (210d / 256)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                    GARLATIXSigama SigamaXR4 = sigamaList.Where(s => s.Name == "SigamaXR4").First();

                    // SigamaR6 feeds SigamaR4 with one arrow straight from its LConnecter to
                    // SigamaR4.RConnecter.
                    SetArrowLineWithStroke("ArrowSigamaR6ToSigamaR4", SigamaR6.LConnecter, SigamaR4.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetPathWithStroke("SigamaR4Add1", new Point(SigamaR4.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR4.DConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR4.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR4.DConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaR4Add2", new Point(SigamaR4.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR4.DConnecter.Y - schWidth * (10d + (0d)) / 1000), new Point[] { new Point(SigamaR4.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR4.DConnecter.Y + schWidth * (0d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaR4Minus", new Point(SigamaR4.DConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR4.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR4.DConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR4.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    // The iL_2 current enters SigamaR4 from 20/1000 of the width below DConnecter.
                    // Its label uses size width/40 rather than the width/30 of the other current
                    // labels.
                    SetArrowLineWithStroke("ArrowiL2ToSigamaR4", new Point(SigamaR4.DConnecter.X, SigamaR4.DConnecter.Y + schWidth * (20d + (0d)) / 1000), SigamaR4.DConnecter, Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetTextBlockWithStroke("iL2R", "iL_2", new Point(SigamaR4.DConnecter.X + schWidth * (26d + (0d)) / 1000, SigamaR4.DConnecter.Y + schWidth * (13d + (0d)) / 1000), schFrameRec.Width * 1d / 40d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);

                    // The second loop repeats the first with PIR2, SigamaR10, ABSR2, SigamaXR4 and
                    // PIR4 in place of PIR1, SigamaR9, ABSR1, SigamaXR3 and PIR3, using the same
                    // offsets.
                    SetArrowLineWithStroke("ArrowSigamaR4ToPIR2", SigamaR4.LConnecter, new Point(PIR2.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIR2.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowPIR2ToSigamaR10", new Point(PIR2.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIR2.LConnecter.Y), SigamaR10.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaR10ToLUTR", SigamaR10.LConnecter, new Point(LUTR.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaR10.LConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaR4ToABSR2", new Point(ABSR2.UConnecter.X, SigamaR4.LConnecter.Y), new Point(ABSR2.UConnecter.X, ABSR2.UConnecter.Y - schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowABSR2ToSigamaXR4", new Point(ABSR2.LConnecter.X - schWidth * (3d + (0d)) / 1000, ABSR2.LConnecter.Y), SigamaXR4.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowSigamaXR4ToPIR4", SigamaXR4.LConnecter, new Point(PIR4.RConnecter.X + schWidth * (3d + (0d)) / 1000, PIR4.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetArrowLineWithStroke("ArrowPIR4ToSigamaR10", new Point(PIR4.UConnecter.X, PIR4.UConnecter.Y - schWidth * (3d + (0d)) / 1000), SigamaR10.DConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    SetPathWithStroke("SigamaR4ToSigamaXR4", new Point(ABSR2.UConnecter.X, SigamaR4.LConnecter.Y + schWidth * (11d + (0d)) / 1000), new Point[] { new Point(SigamaXR4.DConnecter.X, SigamaR4.LConnecter.Y + schWidth * (11d + (0d)) / 1000) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowSigamaR4ToSigamaXR4", new Point(SigamaXR4.UConnecter.X, SigamaR4.LConnecter.Y + schWidth * (11d + (0d)) / 1000), SigamaXR4.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                    // SigamaR10's marks copy SigamaR9's offsets.
                    SetPathWithStroke("SigamaR10Add1", new Point(SigamaR10.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR10.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR10.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR10.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaR10Add2", new Point(SigamaR10.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR10.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR10.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR10.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaR10Add5", new Point(SigamaR10.DConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR10.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR10.DConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR10.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                    SetPathWithStroke("SigamaR10Add6", new Point(SigamaR10.DConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR10.DConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR10.DConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR10.DConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                }
                else
                {
                    // Single-channel: a short stub from SigamaR6.LConnecter reaches the vertical
                    // bus 3/1000 of the width to its left.
                    SetPathWithStroke("SigamaR6ToSigamaR35", SigamaR6.LConnecter, new Point[] { new Point(SigamaR6.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaR6.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                }
                // IDs containing CCM_Inverter_grid route PIQPRR's output across to the driver's X
                // and then up to 3/1000 of the width below driver.DConnecter, the same shape as
                // the LUTL route.
                if (scheme.ID.Contains("CCM_Inverter_grid"))
                {
                    SetPathWithStroke("PIQPRRTodriver", new Point(PIQPRR.LConnecter.X - schWidth * (3d + (0d)) / 1000, PIQPRR.LConnecter.Y), new Point[] { new Point(driver.DConnecter.X, PIQPRR.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                    SetArrowLineWithStroke("ArrowPIQPRRTodriver", new Point(driver.DConnecter.X, PIQPRR.LConnecter.Y), new Point(driver.DConnecter.X, driver.DConnecter.Y + schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                }
            }


            // The off-grid voltage loop is drawn for IDs containing CCM_Inverter_off_grid or
            // CCM_PFC+CCM_Inverter. It runs along the bottom at 121/128 of the scaled height
            // (680.625 px at schWidth 1120).
            if (scheme.ID.Contains("CCM_Inverter_off_grid") || scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
            {
                // RC is sized width/40 times 3 with trailing arguments 0.28, 0 and 5. It sits at
                // 36/56 of the width, between SigamaR7 at 64/112 and SigamaR8 at 80/112.
                SetLabelBox("RC", "QPR+RC", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (36d / 56), Canvas.GetTop(schFrameRec) + (schWidth * (121d / 128)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d * 3, 0.28, 0, 5, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox RC = schLabelBoxList.Where(l => l.Name == "RC").First();

                SetSigamaWithStroke("SigamaR7", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (64d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (121d / 128)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR7 = sigamaList.Where(s => s.Name == "SigamaR7").First();
                SetSigamaWithStroke("SigamaR8", "∑", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (80d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (121d / 128)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaR8 = sigamaList.Where(s => s.Name == "SigamaR8").First();
                // SigamaXAddR2 sits above SigamaR7 at 113/128 and feeds it with one arrow from its
                // DConnecter to SigamaR7.UConnecter.
                SetAcDcXAdd("SigamaXAddR2", "XAR2", new Point(Canvas.GetLeft(schFrameRec) + schWidth * (64d / 112), Canvas.GetTop(schFrameRec) + (schWidth * (113d / 128)) * (644 - 230) / 644d), schFrameRec.Width * 1d / 40d, 12, Brushes.LightSkyBlue, setFlag, canvas, sigamaList);
                GARLATIXSigama SigamaXAddR2 = sigamaList.Where(s => s.Name == "SigamaXAddR2").First();

                // Vfb_ref enters SigamaR8 from the right, starting 20/1000 of the width out, and
                // vac enters from below.
                SetArrowLineWithStroke("ArrowVfbDR", new Point(SigamaR8.RConnecter.X + schWidth * (20d + (0d)) / 1000, SigamaR8.RConnecter.Y), SigamaR8.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("VfbDR", "Vfb_ref", new Point(SigamaR8.UConnecter.X + schWidth * (66d + (0d)) / 1000, SigamaR8.RConnecter.Y - schWidth * (12d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowvacDR3", new Point(SigamaR8.DConnecter.X, SigamaR8.DConnecter.Y + schWidth * (20d + (0d)) / 1000), new Point(SigamaR8.DConnecter.X, SigamaR8.DConnecter.Y + schWidth * (3d + (0d)) / 1000), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDR3", "vac", new Point(SigamaR8.DConnecter.X + schWidth * (36d + (0d)) / 1000, SigamaR8.DConnecter.Y + schWidth * (3d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                // SigamaR8's plus crosses at X + 23, Y - 5 from DConnecter, and its minus lies
                // below the junction at Y + 5.
                SetPathWithStroke("SigamaR8Add1", new Point(SigamaR8.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR8.DConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR8.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR8.DConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR8Add2", new Point(SigamaR8.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR8.DConnecter.Y - schWidth * (10d + (0d)) / 1000), new Point[] { new Point(SigamaR8.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR8.DConnecter.Y + schWidth * (0d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR8Minus", new Point(SigamaR8.DConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR8.DConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR8.DConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR8.DConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // Signal flow is right to left, from SigamaR8 to RC and from RC to SigamaR7.
                SetArrowLineWithStroke("ArrowSigamaR8ToRC", SigamaR8.LConnecter, new Point(RC.RConnecter.X + schWidth * (3d + (0d)) / 1000, RC.RConnecter.Y), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowRCToSigamaR7", new Point(RC.LConnecter.X - schWidth * (3d + (0d)) / 1000, RC.LConnecter.Y), SigamaR7.RConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowSigamaXAddR2ToSigamaR7", SigamaXAddR2.DConnecter, SigamaR7.UConnecter, Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // SigamaR7 carries the same two-plus pattern as SigamaR1 and SigamaR2.
                SetPathWithStroke("SigamaR7Add1", new Point(SigamaR7.UConnecter.X + schWidth * (28d + (0d)) / 1000, SigamaR7.UConnecter.Y + schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR7.UConnecter.X + schWidth * (18d + (0d)) / 1000, SigamaR7.UConnecter.Y + schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR7Add2", new Point(SigamaR7.UConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaR7.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR7.UConnecter.X + schWidth * (23d + (0f)) / 1000, SigamaR7.UConnecter.Y + schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR7Add3", new Point(SigamaR7.UConnecter.X + schWidth * (15d + (0d)) / 1000, SigamaR7.UConnecter.Y - schWidth * (5d + (0d)) / 1000), new Point[] { new Point(SigamaR7.UConnecter.X + schWidth * (5d + (0d)) / 1000, SigamaR7.UConnecter.Y - schWidth * (5d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                SetPathWithStroke("SigamaR7Add4", new Point(SigamaR7.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR7.UConnecter.Y + schWidth * (0d + (0d)) / 1000), new Point[] { new Point(SigamaR7.UConnecter.X + schWidth * (10d + (0d)) / 1000, SigamaR7.UConnecter.Y - schWidth * (10d + (0d)) / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
                // vbus enters SigamaXAddR2 from the right, with its label further out (60/1000 of
                // the width) than the 33/1000 used for SigamaXAddR1.
                SetArrowLineWithStroke("ArrowVbusDR2", new Point(SigamaXAddR2.RConnecter.X + schWidth * (23d + (0d)) / 1000, SigamaXAddR2.RConnecter.Y), new Point(SigamaXAddR2.RConnecter.X + schWidth * (3d + (0d)) / 1000, SigamaXAddR2.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("VbusDR2", "vbus", new Point(SigamaXAddR2.RConnecter.X + schWidth * (60d + (0d)) / 1000, SigamaXAddR2.RConnecter.Y - schWidth * (12d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                SetArrowLineWithStroke("ArrowvacDR4", new Point(SigamaXAddR2.LConnecter.X - schWidth * (23d + (0d)) / 1000, SigamaXAddR2.LConnecter.Y), new Point(SigamaXAddR2.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddR2.LConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("vacDR4", "vac", new Point(SigamaXAddR2.LConnecter.X - schWidth * (3d + (0d)) / 1000, SigamaXAddR2.LConnecter.Y - schWidth * (23d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);

                // SigamaR7's output runs at its own height to the driver's X. The arrow that
                // follows depends on the ID.
                SetPathWithStroke("SigamaR7Todriver", SigamaR7.LConnecter, new Point[] { new Point(driver.DConnecter.X, SigamaR7.LConnecter.Y) }, Brushes.LightSkyBlue, setFlag, canvas, schPathList);
                SetTextBlockWithStroke("INVOff", "离网逆变", new Point(SigamaR7.RConnecter.X - schWidth * (45d + (0d)) / 1000, SigamaR7.Center.Y - schWidth * (18d + (0d)) / 1000), schFrameRec.Width * 1d / 30d, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);
                // Combined IDs draw an upward arrow 63/1000 of the width long (70.56 px at
                // schWidth 1120) from that point, with an end computed from SigamaR7 rather than
                // from the driver.
                if (scheme.ID.Contains("CCM_PFC+CCM_Inverter"))
                    SetArrowLineWithStroke("ArrowSigamaR7Todriver", new Point(driver.DConnecter.X, SigamaR7.LConnecter.Y), new Point(driver.DConnecter.X, SigamaR7.LConnecter.Y - schWidth*(63d+(0d))/1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                // This is a separate if, not an else. Off-grid IDs draw an arrow with the same
                // Name that rises to 3/1000 of the width below driver.DConnecter.
                if (scheme.ID.Contains("CCM_Inverter_off_grid"))
                {
                    SetArrowLineWithStroke("ArrowSigamaR7Todriver", new Point(driver.DConnecter.X, SigamaR7.LConnecter.Y), new Point(driver.DConnecter.X, driver.DConnecter.Y + schWidth * (3d + (0d)) / 1000), Brushes.LightSkyBlue, setFlag, canvas, scheFrameRec, schArrowLineList);
                }

            }

        }
    }
}
