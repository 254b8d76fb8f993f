/*
 * Draws a fixed schematic onto a canvas, placing every part at a position derived from the frame
 * rectangle's left, top and width and then wiring the parts together. Each part is created by a
 * Set helper that takes a name, an anchor point, a size given as a fraction of the frame width,
 * the shared setFlag, the canvas and the list it belongs to. Most parts are then read back from
 * their list by name, so their connector points can anchor later wires, arrows and labels. Parts
 * left of the centre column at 7/14 are mirrored on the right. Because the wiring reads connectors
 * found earlier, a part must be created and looked up before anything refers to it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace SOCLib
{
    /// <summary>
    /// 该partial class 是对 MainWindow 进行扩展，用于仿真示意图
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 仿真电路示意图
        /// </summary>
        /// <param name="setFlag"></param>
        /// <param name="canvas"></param>
        /// <param name="schFrameRec"></param>
        /// <param name="schMosfetList"></param>
        /// <param name="schInductanceList"></param>
        /// <param name="schTransformerList"></param>
        /// <param name="schCapacityList"></param>
        /// <param name="schCoilList"></param>
        /// <param name="schLabelBoxList"></param>
        /// <param name="schTriangleList"></param>
        /// <param name="schArrowLineList"></param>
        /// <param name="schPathList"></param>
        /// <param name="schEllipseList"></param>
        /// <param name="schTextBlockList"></param>
        private void SetBBDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec,
             List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList,
             List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList, List<GARLATIXTriangel> schTriangleList,
             List<Polygon> schArrowLineList, List<Path> schPathList, List<Ellipse> schEllipseList, List<TextBlock> schTextBlockList)
        {
            // sd is the frame width and the unit for every offset. X positions are sd times a
            // fraction of 14, and y positions are sd times a fraction times 414/644. With sd =
            // 644, SL1's 1/4 height gives 644 × 1/4 × 414/644 = 103.5 units below the frame top.
            double sd = schFrameRec.Width;
            //0 SL1
            SetLabelBox("SL1", "source/load", new Point(Canvas.GetLeft(schFrameRec) + sd * 1.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (1.0 / 4.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, 3.0, 90, 12, setFlag, canvas, schLabelBoxList
                );
            // This lookup relies on the SetLabelBox call just above having put an element named
            // SL1 into the list. Enumerable.First throws InvalidOperationException if nothing
            // matches, and it returns the earliest match if the name appears more than once.
            GARLATIXLabelBox SL1 = schLabelBoxList.Where(l => l.Name == "SL1").First();
            //2 R1
            SetCoil("R1", new Point(Canvas.GetLeft(schFrameRec) + sd * 3.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (9.0 / 16.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schCoilList
                );
            // R1 sits at 9/16 of the scaled height. R2 uses the same fraction, so the two coils
            // share one horizontal line.
            GARLATIXCoil R1 = schCoilList.Where(co => co.Name == "R1").First();

            //1 C1
            SetFSBBCapacity("C1", new Point(Canvas.GetLeft(schFrameRec) + sd * 2.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (2.0 / 8.0) * 414.0 / 644.0),
                schFrameRec.Width * 2 / 50.0, false, setFlag, canvas, schCapacityList
                );
            // C1 lies between SL1 at 1/14 and the S1 column at 5/14. It passes false as its bool
            // argument, while C2 passes true.
            GARLATIXCapacity C1 = schCapacityList.Where(c => c.Name == "C1").First();
            //3 S1
            SetMosfet("S1", "", new Point(Canvas.GetLeft(schFrameRec) + sd * 5.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (1.0 / 8.0) * 414.0 / 644.0),
                 schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList
                );
            // S1 and S2 share the 5/14 column and are stacked at 1/8 and 3/8 height. This left
            // pair passes true as the first bool, where S3 and S4 pass false.
            GARLATIXMosfet S1 = schMosfetList.Where(m => m.Name == "S1").First();
            //4 S2
            SetMosfet("S2", "", new Point(Canvas.GetLeft(schFrameRec) + sd * 5.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (3.0 / 8.0) * 414.0 / 644.0),
                 schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList
                );
            // S2's lower connector later feeds both Rzcd1 and the green line toward the TL
            // triangle.
            GARLATIXMosfet S2 = schMosfetList.Where(m => m.Name == "S2").First();
            //11 Rzcd1
            SetAcDcR("Rzcd1", "Rzcd1", new Point(Canvas.GetLeft(schFrameRec) + sd * 5.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (4.0 / 8.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 80.0, 3.0, 90, 12, setFlag, canvas, schLabelBoxList
                );
            // Rzcd1 continues the 5/14 column below S2 at 4/8 height, with a size of only 1/80 of
            // the frame width. Its upper connector anchors the ZCD1 label 0.108 sd to the right.
            GARLATIXLabelBox Rzcd1 = schLabelBoxList.Where(l => l.Name == "Rzcd1").First();
            //12 ZCD1
            SetTextBlockWithStroke("ZCD1", "ZCD1", new Point(Rzcd1.UConnecter.X + sd * 108.0 / 1000.0, Rzcd1.UConnecter.Y - sd * (48.0 / 1000.0)),
                schFrameRec.Width * 1.0 / 30.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );
            //5 L
            SetInductance("L", new Point(Canvas.GetLeft(schFrameRec) + sd * 7.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (4.0 / 16.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schInductanceList
                );
            // L sits on the centre column at 4/16 height. Its Center anchors the two direction
            // arrows and their labels further down.
            GARLATIXInductance L = schInductanceList.Where(l => l.Name == "L").First();
            //6 S3
            SetMosfet("S3", "", new Point(Canvas.GetLeft(schFrameRec) + sd * 9.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (1.0 / 8.0) * 414.0 / 644.0),
                 schFrameRec.Width * 1.0 / 20.0, false, false, setFlag, canvas, schMosfetList
                );
            // S3 mirrors S1 across the centre: 9/14 = 14/14 − 5/14, at the same 1/8 height.
            GARLATIXMosfet S3 = schMosfetList.Where(m => m.Name == "S3").First();
            //7 S4
            SetMosfet("S4", "", new Point(Canvas.GetLeft(schFrameRec) + sd * 9.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (3.0 / 8.0) * 414.0 / 644.0),
                 schFrameRec.Width * 1.0 / 20.0, false, false, setFlag, canvas, schMosfetList
                );
            GARLATIXMosfet S4 = schMosfetList.Where(m => m.Name == "S4").First();
            //11 Rzcd2
            SetAcDcR("Rzcd2", "Rzcd2", new Point(Canvas.GetLeft(schFrameRec) + sd * 9.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (4.0 / 8.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 80.0, 3.0, 90, 12, setFlag, canvas, schLabelBoxList
                );
            // Rzcd2 mirrors Rzcd1. Its ZCD2 label goes 0.068 sd to the left, while ZCD1 goes 0.108
            // sd to the right, so both labels face the inductor.
            GARLATIXLabelBox Rzcd2 = schLabelBoxList.Where(l => l.Name == "Rzcd2").First();
            //12 ZCD2
            SetTextBlockWithStroke("ZCD2", "ZCD2", new Point(Rzcd2.UConnecter.X - sd * 68.0 / 1000.0, Rzcd2.UConnecter.Y - sd * (48.0 / 1000.0)),
                schFrameRec.Width * 1.0 / 30.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );
            //1 C2
            SetFSBBCapacity("C2", new Point(Canvas.GetLeft(schFrameRec) + sd * 12.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (2.0 / 8.0) * 414.0 / 644.0),
                schFrameRec.Width * 2 / 50.0, true, setFlag, canvas, schCapacityList
                );
            // C2 at 12/14 mirrors C1 at 2/14, but it passes true for the bool that C1 passes as
            // false.
            GARLATIXCapacity C2 = schCapacityList.Where(c => c.Name == "C2").First();
            //8 R2
            SetCoil("R2", new Point(Canvas.GetLeft(schFrameRec) + sd * 11.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (9.0 / 16.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schCoilList
                );
            // R2 at 11/14 mirrors R1 at 3/14 at the same 9/16 height.
            GARLATIXCoil R2 = schCoilList.Where(co => co.Name == "R2").First();
            //9 SL2
            SetLabelBox("SL2", "source/load", new Point(Canvas.GetLeft(schFrameRec) + sd * 13.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (1.0 / 4.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, 3.0, 90, 12, setFlag, canvas, schLabelBoxList
                );
            // SL2 at 13/14 mirrors SL1. Once it exists, every part that the wiring below needs has
            // been looked up.
            GARLATIXLabelBox SL2 = schLabelBoxList.Where(l => l.Name == "SL2").First();

            //10 Paths

            double paYb = Canvas.GetTop(schFrameRec) + sd * (2.0 / 64.0) * 414.0 / 644.0;
            // paYb is the top rail, 2/64 of the scaled height below the frame top. The path goes
            // up from SL1's upper connector to the rail, across to S1's x, then down to S1's upper
            // connector. The start point plus the array give the corners in drawing order.
            SetPath("SL1ToS1", SL1.UConnecter,
                    new Point[] { new Point(SL1.UConnecter.X, paYb), new Point(S1.UConnecter.X, paYb), S1.UConnecter },
                    setFlag, canvas, schPathList
                    );
            // Mirror of SL1ToS1, sharing the same rail height, so the two runs meet the rail on
            // one level.
            SetPath("SL2ToS3", SL2.UConnecter,
                    new Point[] { new Point(SL2.UConnecter.X, paYb), new Point(S3.UConnecter.X, paYb), S3.UConnecter },
                    setFlag, canvas, schPathList
                    );
            // Capacitor taps start on the rail directly above the capacitor and drop straight to
            // its upper connector. This joins the rail drawn by SL1ToS1 without needing a separate
            // junction point.
            SetPath("SL1ToC1U", new Point(C1.UConnecter.X, paYb), new Point[] { C1.UConnecter },
                    setFlag, canvas, schPathList
                    );

            SetPath("SL2ToC2U", new Point(C2.UConnecter.X, paYb), new Point[] { C2.UConnecter },
                    setFlag, canvas, schPathList
                    );
            // A single straight segment from S1's lower connector to S2's upper connector, forming
            // the left switch leg.
            SetPath("S1ToS2", S1.DConnecter, new Point[] { S2.UConnecter },
                    setFlag, canvas, schPathList
                    );
            SetPath("S3ToS4", S3.DConnecter, new Point[] { S4.UConnecter },
                    setFlag, canvas, schPathList
                    );

            // Starts on the S1 column at the inductor's left-connector height and runs
            // horizontally into L. The inductor therefore joins the switch leg wherever that
            // height falls.
            SetPath("S1ToL", new Point(S1.DConnecter.X, L.LConnecter.Y), new Point[] { L.LConnecter },
                    setFlag, canvas, schPathList
                    );
            // Same as S1ToL on the right side, using L's right connector and S3's column.
            SetPath("S3ToL", new Point(S3.DConnecter.X, L.RConnecter.Y), new Point[] { L.RConnecter },
                    setFlag, canvas, schPathList
                    );
            // The bottom return runs down from SL1's lower connector to R1's left-connector
            // height, then across into R1.
            SetPath("SL1ToR1", SL1.DConnecter,
                    new Point[] { new Point(SL1.DConnecter.X, R1.LConnecter.Y), R1.LConnecter },
                    setFlag, canvas, schPathList
                    );

            // Mirror of SL1ToR1, ending at R2's right connector.
            SetPath("SL2ToR2", SL2.DConnecter,
                    new Point[] { new Point(SL2.DConnecter.X, R2.RConnecter.Y), R2.RConnecter },
                    setFlag, canvas, schPathList
                    );
            // C1's second lower connector is tapped from the bottom return line at R1's connector
            // height, just as its upper connector is tapped from the rail.
            SetPath("SL1ToC1D", new Point(C1.DConnecter1.X, R1.LConnecter.Y), new Point[] { C1.DConnecter1 },
                    setFlag, canvas, schPathList
                    );
            SetPath("SL2ToC2D", new Point(C2.DConnecter1.X, R2.RConnecter.Y), new Point[] { C2.DConnecter1 },
                    setFlag, canvas, schPathList
                    );
            // S2's lower connector is joined to Rzcd1's upper connector. The two lie in the same
            // 5/14 column.
            SetPath("S2ToRzcd1", S2.DConnecter, new Point[] { Rzcd1.UConnecter },
                    setFlag, canvas, schPathList
                    );
            SetPath("S4ToRzcd2", S4.DConnecter, new Point[] { Rzcd2.UConnecter },
                    setFlag, canvas, schPathList
                    );
            // A straight R1–R2 line across the bottom. It stays straight only because both coils
            // share the 9/16 height.
            SetPath("R1ToR2", R1.RConnecter, new Point[] { R2.LConnecter },
                    setFlag, canvas, schPathList
                    );
            // Rzcd1 drops vertically to R1's right-connector height and ends on the R1–R2 line
            // rather than on a connector. Rzcd2ToR2 does the same on the right side.
            SetPath("Rzcd1ToR1", Rzcd1.DConnecter, new Point[] { new Point(Rzcd1.DConnecter.X, R1.RConnecter.Y) },
                    setFlag, canvas, schPathList
                    );
            SetPath("Rzcd2ToR2", Rzcd2.DConnecter, new Point[] { new Point(Rzcd2.DConnecter.X, R2.LConnecter.Y) },
                    setFlag, canvas, schPathList
                    );

            // The 正向 and 反向 labels sit 0.152 sd and 0.126 sd above L's centre. Each is about 0.024
            // sd above the arrow it names, which are at 0.128 sd and 0.103 sd.
            SetTextBlockWithStroke("正向", "正向", new Point(L.Center.X + sd * 28.0 / 1000.0, L.Center.Y - sd * (152.0 / 1000.0)),
                schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );
            SetTextBlockWithStroke("反向", "反向", new Point(L.Center.X + sd * 28.0 / 1000.0, L.Center.Y - sd * (126.0 / 1000.0)),
                schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );
            // ArrowPos runs from 0.083 sd left of L's centre to 0.083 sd right of it.
            SetArrowLineWithStroke("ArrowPos", new Point(L.Center.X - sd * (83.0 / 1000.0), L.Center.Y - sd * (128.0 / 1000.0)),
                new Point(L.Center.X + sd * (83.0 / 1000.0), L.Center.Y - sd * (128.0 / 1000.0)), Brushes.Black, setFlag, canvas,
                scheFrameRec, schArrowLineList
                );
            // ArrowNeg swaps ArrowPos's endpoints at a lower height, so it points the opposite
            // way.
            SetArrowLineWithStroke("ArrowNeg", new Point(L.Center.X + sd * (83.0 / 1000.0), L.Center.Y - sd * (103.0 / 1000.0)),
                new Point(L.Center.X - sd * (83.0 / 1000.0), L.Center.Y - sd * (103.0 / 1000.0)), Brushes.Black, setFlag, canvas,
                scheFrameRec, schArrowLineList
                );

            // TL and TR are orange, downward triangles at 13/28 and 15/28, just either side of the
            // centre at 14/28. They share the 41/64 height used for both driver boxes.
            SetTriangelWithStroke("TL", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + sd * 13.0 / 28.0, Canvas.GetTop(schFrameRec) + sd * (41.0 / 64.0) * 414.0 / 644.0),
                schFrameRec.Width * 1.0 / 40.0, Brushes.Orange, setFlag, canvas, schTriangleList
            );
            GARLATIXTriangel TL = schTriangleList.Where(t => t.Name == "TL").First();
            // The Ref label is placed off TL's second connector. TR's label uses TR's first
            // connector, so each label sits on the inner side.
            SetTextBlockWithStroke("TLRef", "Ref", new Point(TL.Connecter2.X + sd * 38.0 / 1000.0, TL.Connecter2.Y - sd * (18.0 / 1000.0))
                , schFrameRec.Width * 1.0 / 30.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );

            // The driver boxes sit at 19/56 and 37/56, which are symmetric about 28/56. Each is
            // 3/24 of the frame width.
            SetLabelBox("DrL", "Driver", new Point(Canvas.GetLeft(schFrameRec) + sd * 19.0 / 56.0, Canvas.GetTop(schFrameRec) + sd * (41.0 / 64.0) * 414.0 / 644.0),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList
                );
            // DrL's Center positions the four green arrows that enter and leave this driver.
            GARLATIXLabelBox DrL = schLabelBoxList.Where(l => l.Name == "DrL").First();

            SetTriangelWithStroke("TR", "Down", null, new Point(Canvas.GetLeft(schFrameRec) + sd * 15.0 / 28.0, Canvas.GetTop(schFrameRec) + sd * (41.0 / 64.0) * 414.0 / 644.0),
            schFrameRec.Width * 1.0 / 40.0, Brushes.Orange, setFlag, canvas, schTriangleList
            );
            GARLATIXTriangel TR = schTriangleList.Where(t => t.Name == "TR").First();
            SetTextBlockWithStroke("TRRef", "Ref", new Point(TR.Connecter1.X + sd * 11.0 / 1000.0, TR.Connecter1.Y - sd * (18.0 / 1000.0))
                , schFrameRec.Width * 1.0 / 30.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList
                );

            // DrR mirrors DrL and passes the same size and style arguments.
            SetLabelBox("DrR", "Driver", new Point(Canvas.GetLeft(schFrameRec) + sd * 37.0 / 56.0, Canvas.GetTop(schFrameRec) + sd * (41.0 / 64.0) * 414.0 / 644.0),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList
                );
            GARLATIXLabelBox DrR = schLabelBoxList.Where(l => l.Name == "DrR").First();

            // The MCU box is centred at 7/14 and 56/64 height and is 5/12 of the frame width. Its
            // Center and side connectors anchor every line that reaches it.
            SetLabelBox("mcu", "TELVITO MCU", new Point(Canvas.GetLeft(schFrameRec) + sd * 7.0 / 14.0, Canvas.GetTop(schFrameRec) + sd * (56.0 / 64.0) * 414.0 / 644.0),
                schFrameRec.Width * 5.0 / 12.0, 0.25, 0, 32, setFlag, canvas, schLabelBoxList
                );
            GARLATIXLabelBox MCU = schLabelBoxList.Where(l => l.Name == "mcu").First();
            //arrows
            paYb = DrL.Center.Y + sd * 18.0 / 1000.0;
            // Each driver gets two green arrows, 0.023 sd either side of its centre. They run from
            // 0.054 sd above the MCU centre to 0.018 sd below the driver centre.
            double arY = MCU.Center.Y - sd * 54.0 / 1000.0;
            double arXd = DrL.Center.X - sd * 23.0 / 1000.0;
            // arXd is reassigned before each arrow, and these four calls differ only in that x
            // value.
            SetArrowLineWithStroke("ArrowDrLD1", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrL.Center.X + sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrLD2", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrR.Center.X - sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrRD1", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrR.Center.X + sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrRD2", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            // The second set of driver arrows uses the same x offsets. They run from 0.018 sd
            // above the driver centre to 0.013 sd below R1's centre.
            paYb = R1.Center.Y + sd * 13.0 / 1000.0;
            arY = DrL.Center.Y - sd * 18.0 / 1000.0;
            arXd = DrL.Center.X - sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrLU1", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrL.Center.X + sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrLU2", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrR.Center.X - sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrRU1", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = DrR.Center.X + sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowDrRU2", new Point(arXd, arY), new Point(arXd, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            //ref
            paYb = R1.Center.Y + sd * 20.0 / 1000.0;
            // The Ref arrows start 0.020 sd below R1's centre and end exactly on each triangle's
            // inner connector.
            SetArrowLineWithStroke("ArrowRefToTL", new Point(TL.Connecter2.X, paYb), TL.Connecter2, Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowRefToTR", new Point(TR.Connecter1.X, paYb), TR.Connecter1, Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            // paYb now lies 0.013 sd below S2's lower connector. S4 mirrors S2 at the same height,
            // so one value serves both sides.
            paYb = S2.DConnecter.Y + sd * 13.0 / 1000.0;
            // A horizontal green line runs from the S2 column to TL's first connector x. The
            // orange arrow at ArrowS2ToTL then drops into that connector.
            SetPathWithStroke("S2ToTL", new Point(S2.DConnecter.X, paYb), new Point[] { new Point(TL.Connecter1.X, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);
            SetPathWithStroke("S4ToTR", new Point(S4.DConnecter.X, paYb), new Point[] { new Point(TR.Connecter2.X, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowS2ToTL", new Point(TL.Connecter1.X, paYb), TL.Connecter1, Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowS4ToTR", new Point(TR.Connecter2.X, paYb), TR.Connecter2, Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            // arY is set back to the MCU level because it was changed to the driver-top height for
            // the upward driver arrows.
            arY = MCU.Center.Y - sd * 54.0 / 1000.0;
            arXd = TL.Connecter1.X - sd * 23.0 / 1000.0;
            // This arrow drops 0.023 sd outside TL's first connector, so it does not overlap the
            // orange arrow into the triangle.
            SetArrowLineWithStroke("ArrowS2ToMCU", new Point(arXd, paYb), new Point(arXd, arY), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            // Each triangle's third connector sends an orange arrow straight down to the MCU
            // level.
            SetArrowLineWithStroke("ArrowTLToMCU", TL.Connecter3, new Point(TL.Connecter3.X, arY), Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            arXd = TR.Connecter2.X + sd * 23.0 / 1000.0;
            SetArrowLineWithStroke("ArrowS4ToMCU", new Point(arXd, paYb), new Point(arXd, arY), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowTRToMCU", TR.Connecter3, new Point(TR.Connecter3.X, arY), Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            // Only the right side gets this extra orange route. It starts 0.043 sd below TR's
            // third connector, runs left to 0.023 sd inside TR's first connector, then an arrow
            // drops to the MCU.
            paYb = TR.Connecter3.Y + sd * 43.0 / 1000.0;
            arXd = TR.Connecter1.X - sd * 23.0 / 1000.0;
            SetPathWithStroke("TRToMCU2", new Point(TR.Connecter3.X, paYb), new Point[] { new Point(arXd, paYb) }, Brushes.Orange,
                setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowTRToMCU2", new Point(arXd, paYb), new Point(arXd, arY), Brushes.Orange,
                setFlag, canvas, scheFrameRec, schArrowLineList);

            // paYb is now 0.027 sd above the MCU centre. arXd becomes a bare offset rather than an
            // x coordinate.
            paYb = MCU.Center.Y - sd * 27.0 / 1000.0;
            arXd = sd * 23.0 / 1000.0;
            // The line drops at 0.023 sd outside R1's left connector, from the coil height to that
            // level. The arrow then stops 0.003 sd short of MCU's left connector.
            SetPathWithStroke("R1ToMCU", new Point(R1.LConnecter.X - arXd, R1.LConnecter.Y), new Point[] { new Point(R1.LConnecter.X - arXd, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowR1ToMCU", new Point(R1.LConnecter.X - arXd, paYb), new Point(MCU.LConnecter.X - sd * 3.0 / 1000.0, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            // This route starts at R1's connector height, which matches R2 because both coils use
            // 9/16.
            SetPathWithStroke("R2ToMCU", new Point(R2.RConnecter.X + arXd, R1.LConnecter.Y), new Point[] { new Point(R2.RConnecter.X + arXd, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowR2ToMCU", new Point(R2.RConnecter.X + arXd, paYb), new Point(MCU.RConnecter.X + sd * 3.0 / 1000.0, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            // The Ig and Io labels sit 0.023 sd above the upper MCU input arrows. Ig is 0.018 sd
            // left of the MCU's left connector, and Io is 0.096 sd right of its right connector.
            SetTextBlockWithStroke("Ig", "Ig", new Point(MCU.LConnecter.X - sd * 18.0 / 1000.0, paYb - sd * 23.0 / 1000.0)
                , schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
            SetTextBlockWithStroke("Io", "Io", new Point(MCU.RConnecter.X + sd * 96.0 / 1000.0, paYb - sd * 23.0 / 1000.0)
                , schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);

            // A second input level is set 0.027 sd below the MCU centre, mirroring the level above
            // it.
            paYb = MCU.Center.Y + sd * 27.0 / 1000.0;
            // The top-rail height is recomputed because paYb has been overwritten since the rail
            // was drawn. With sd = 644 it is 644 × 2/64 × 414/644 = 12.9375.
            double paYt = Canvas.GetTop(schFrameRec) + sd * (2.0 / 64.0) * 414.0 / 644.0;
            arXd = sd * 50.0 / 1000.0;
            // The route leaves the rail at SL1's column, steps 0.05 sd outward to the left, then
            // runs down to the lower MCU level.
            SetPathWithStroke("SL1ToMCU", new Point(SL1.UConnecter.X, paYt), new Point[] { new Point(SL1.UConnecter.X - arXd, paYt), new Point(SL1.UConnecter.X - arXd, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);

            SetArrowLineWithStroke("ArrowSL1ToMCU", new Point(SL1.UConnecter.X - arXd, paYb), new Point(MCU.LConnecter.X - sd * 3.0 / 1000.0, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            // Mirror of SL1ToMCU, stepping 0.05 sd to the right of SL2.
            SetPathWithStroke("SL2ToMCU", new Point(SL2.UConnecter.X, paYt), new Point[] { new Point(SL2.UConnecter.X + arXd, paYt), new Point(SL2.UConnecter.X + arXd, paYb) }, Brushes.MediumSeaGreen,
                setFlag, canvas, schPathList);

            SetArrowLineWithStroke("ArrowSL2ToMCU", new Point(SL2.UConnecter.X + arXd, paYb), new Point(MCU.RConnecter.X + sd * 3.0 / 1000.0, paYb), Brushes.MediumSeaGreen,
                setFlag, canvas, scheFrameRec, schArrowLineList);
            // The Vg and Vo labels reuse the Ig and Io horizontal offsets and sit 0.023 sd above
            // the lower input arrows.
            SetTextBlockWithStroke("Vg", "Vg", new Point(MCU.LConnecter.X - sd * 18.0 / 1000.0, paYb - sd * 23.0 / 1000.0)
                , schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);
            SetTextBlockWithStroke("Vo", "Vo", new Point(MCU.RConnecter.X + sd * 96.0 / 1000.0, paYb - sd * 23.0 / 1000.0)
                , schFrameRec.Width * 1.0 / 20.0, 0, 10, Brushes.Black, setFlag, canvas, schTextBlockList);

        }
    }
}
