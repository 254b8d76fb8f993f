/*
 * Draws a fixed LLC converter control schematic inside the frame rectangle schFrameRec on a
 * canvas. Each component is created by a helper that adds it to the list passed in, and is then
 * fetched back from that list by the same name string. Wires, arrows and labels are then routed
 * between the connector points those fetched objects expose, so every component must be created
 * before any wire that reads its connectors. The fixed components are positioned at the frame's
 * left or top plus a fraction of the frame width, with vertical fractions further multiplied by
 * 414/644, so the whole drawing scales with the frame width alone. A branch on scheme.ID adds
 * phase outlines, extra primary-current sensing and a wider fan of PWM arrows; otherwise a smaller
 * set of PWM arrows is drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SOCLib
{

    public partial class MainWindow : Window
    {

        #region 初始化电路图
        /// <summary>
        /// 设置LLC控制电路图
        /// </summary>
        /// <param name="schFrameRec"></param>
        /// <param name="schMosfetList"></param>
        /// <param name="schInductanceList"></param>
        /// <param name="schCapacityList"></param>
        private void SetLLCCtrlDiagram(bool setFlag, Canvas canvas, Rectangle schFrameRec,
            List<GARLATIXMosfet> schMosfetList, List<GARLATIXInductance> schInductanceList, List<GARLATIXTransformer> schTransformerList,
            List<GARLATIXCapacity> schCapacityList, List<GARLATIXCoil> schCoilList, List<GARLATIXLabelBox> schLabelBoxList,
            List<GARLATIXTriangel> schTriangleList, List<GARLATIXSigama> sigamaList, List<GARLATIXFilter> filterList, List<TextBlock> schTextBlockList,
            List<Polygon> schArrowLineList, List<Path> schPathList, List<Ellipse> schEllipseList, Scheme scheme)
        {
            // The frame width is the one scale for both axes: X = left + totalLength * fx and Y =
            // top + totalLength * fy * 414/644 (414/644 reduces to 9/14). For a frame 1120 wide at
            // left 0, top 0, Vin below lands at X = 1120 * 19/224 = 95 and Y = 1120 * 5/16 * 9/14
            // = 225.
            double totalLength = schFrameRec.Width;

            //设置符号“Vin”
            SetLLCAddSigama("Vin", "     Vin:\n370~420V",
                new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 19.0 / 224.0, Canvas.GetTop(schFrameRec) + totalLength * 5.0 / 16 * 414 / 644.0),
                schFrameRec.Width * 1.0 / 30.0, 10, Brushes.Black, setFlag, canvas, sigamaList);
            // The name passed to the helper and the name searched for here must match exactly;
            // First() throws InvalidOperationException if the helper added nothing with that name,
            // and if the list already held a same-named element from an earlier call, First()
            // returns that earlier one rather than the newest. The same rule holds for every
            // lookup that follows.
            GARLATIXSigama Vin = sigamaList.Where(s => s.Name == "Vin").First();

            //设置输出电容
            SetAcDcCapacity("C1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 7.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 5.0 / 16 * 414 / 644.0),
                schFrameRec.Width * 1.0 / 50.0, setFlag, canvas, schCapacityList);
            // C1 shares Vin's row (5/16) at X = 7/56 of the width, 140 for width 1120, and is
            // sized width/50; its top and bottom connectors are later tied to the upper and lower
            // rails.
            GARLATIXCapacity schCapacity1 = schCapacityList.Where(c => c.Name == "C1").First();

            //设置PWM1A
            SetAcDcMosfet("PWM1A", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 4.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 3.0 / 16 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            // PWM1A and PWM1B form one vertical leg at X = 4/14 of the width; the top switch sits
            // on the 3/16 row and the bottom one on the 7/16 row. For width 1120 that is X = 320
            // with Y = 135 and 315.
            GARLATIXMosfet pwmA1 = schMosfetList.Where(m => m.Name == "PWM1A").First();
            //设置PWM1B
            SetAcDcMosfet("PWM1B", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 4.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 7.0 / 16 * 414 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet pwmB1 = schMosfetList.Where(m => m.Name == "PWM1B").First();
            //设置PWM2A
            SetAcDcMosfet("PWM2A", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 6.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 3.0 / 16 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            // PWM2A and PWM2B form the second leg at X = 6/14 of the width (480 for width 1120),
            // on the same two rows as the first leg.
            GARLATIXMosfet pwmA2 = schMosfetList.Where(m => m.Name == "PWM2A").First();
            //设置PWM2B
            SetAcDcMosfet("PWM2B", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 6.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 7.0 / 16 * 414 / 644.0),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet pwmB2=schMosfetList.Where(m => m.Name == "PWM2B").First();

            //设置A1
            SetHalfArc("A1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 6.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 17.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schInductanceList);
            // A1 shares the PWM2 column X (6/14) on the 17/64 row, 191.25 for width 1120, so it
            // sits between the two switches of that leg.
            GARLATIXInductance A1 = schInductanceList.Where(l => l.Name == "A1").First();

            //设置谐振电感
            SetLLCInductance("L1", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 7.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 17 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schInductanceList);
            // totalLength is a double, so totalLength * 17 / 64 is evaluated left to right in
            // floating point and equals the 17.0/64 form used elsewhere; reordering it to 17 / 64
            // * totalLength would divide integers first and give 0.
            GARLATIXInductance L1 = schInductanceList.Where(l => l.Name == "L1").First();

            //设置谐振电容
            SetLLCCapacity("C2", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 7.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 23.0 / 64 * 414 / 644.0),
                schFrameRec.Width * 1.0 / 40.0, setFlag, canvas, schCapacityList);
            // C2 sits directly below L1 in the 7/14 column on the 23/64 row and is sized width/40,
            // half again as large as C1; wires to it use its left and right connectors.
            GARLATIXCapacity C2 = schCapacityList.Where(c => c.Name == "C2").First();

            //设置变压器
            SetLLCTransformer("N:M:M", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + 17.0 / 28 * totalLength, Canvas.GetTop(schFrameRec) + totalLength * 5.0 / 16 * 414 / 644),
               schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schTransformerList);
            // The transformer is keyed by the string "N:M:M", which appears twice, in the creation
            // call and in this lookup; changing one without the other makes First() throw. Its
            // centre X also sets where the orange dashed divider is drawn later.
            GARLATIXTransformer tr1 =schTransformerList.Where(tr => tr.Name == "N:M:M").First();

            //设置PWM3A
            SetLLCMosfet("PWM3A", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 10.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 3.0 / 16 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            // The output switches use SetLLCMosfet rather than the SetAcDcMosfet helper used for
            // the input legs, both at X = 10/14 of the width on the same 3/16 and 7/16 rows as the
            // input switches.
            GARLATIXMosfet pwmA3 = schMosfetList.Where(m => m.Name == "PWM3A").First();
            //设置PWM3B
            SetLLCMosfet("PWM3B", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 10.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 7.0 / 16 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, true, false, setFlag, canvas, schMosfetList);
            GARLATIXMosfet pwmB3=schMosfetList.Where(m => m.Name == "PWM3B").First();

            //设置A2
            SetHalfArc("A2", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 44.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 20.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schInductanceList);
            // A2 is placed at 44/56 of the width on the 20/64 row; its centre X is reused below as
            // the corner of the PWM3A to PWM3B wire.
            GARLATIXInductance A2 = schInductanceList.Where(l => l.Name == "A2").First();

            //设置滤波电容
            SetAcDcCapacity("C3", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 47.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 6.0 / 16 * 414 / 644),
                schFrameRec.Width * 1.0 / 50.0, setFlag, canvas, schCapacityList);
            // C3 at 47/56 and Rl at 51/56 share the 6/16 row, so the output filter capacitor and
            // load line up vertically with each other.
            GARLATIXCapacity C3 = schCapacityList.Where(c => c.Name == "C3").First();

            //设置负载电阻
            SetLLCCoil("Rl", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 51.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 6.0 / 16 * 414 / 644),
               schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schCoilList);
            // Rl is created by SetLLCCoil and Rs by SetCoil, but both go into the same
            // schCoilList, so the two lookups are told apart only by name.
            GARLATIXCoil Rl = schCoilList.Where(co => co.Name == "Rl").First();

            //设置反馈电阻
            SetCoil("Rs", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 49.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 7.0 / 16 * 414 / 644.0),
              schFrameRec.Width * 1.0 / 20.0, setFlag, canvas, schCoilList);
            // Rs sits at 49/56 on the 7/16 row, between C3 and Rl in X and lower than both; its
            // left and right connectors feed the green sensing wires.
            GARLATIXCoil Rs = schCoilList.Where(co => co.Name == "Rs").First();

            //设置运放
            SetTriangelWithStroke("TR1", "Down", "", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 49.0 / 56, Canvas.GetTop(schFrameRec) + totalLength *8.0/ 16 * 414 / 644),
              schFrameRec.Width * 1.0 / 60.0, Brushes.MediumSeaGreen, setFlag, canvas, schTriangleList);
            // TR1 sits directly below Rs (same 49/56 X, 8/16 row), drawn with the "Down" argument
            // and MediumSeaGreen, the same brush used for the sensing wires that connect to it.
            GARLATIXTriangel TR1 = schTriangleList.Where(t => t.Name == "TR1").First();

            //驱动
            SetLabelBox("Dr", "Driver", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 38.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 40.0 / 64 * 414 / 644),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            // Driver, its HRPWM box and SR Logic stack in one column at 38/56 of the width, on
            // rows 40/64, 89/128 and 98/128; for width 1120 their Y values are 450, 500.625 and
            // 551.25.
            GARLATIXLabelBox driver = schLabelBoxList.Where(l => l.Name == "Dr").First();

            //高精度驱动HRPWM
            SetLabelBox("DrH", "HRPWM", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 38.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 89.0 / 128 * 414 / 644),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox driverH = schLabelBoxList.Where(l => l.Name == "DrH").First();

            //隔离驱动
            SetLabelBox("isoDr", "Isolated Driver", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 4.0 / 14, Canvas.GetTop(schFrameRec) + totalLength*40.0/64 * 414 / 644),
                schFrameRec.Width * 3.0 / 12.0, 0.125, 0, 20, setFlag, canvas, schLabelBoxList);
            // The isolated driver box is twice as wide as Driver (width * 3/12 against 3/24) and
            // centred on the PWM1 leg's X (4/14); its HRPWM box sits below it on the 89/128 row.
            GARLATIXLabelBox isoDriver = schLabelBoxList.Where(l => l.Name == "isoDr").First();

            //高精度驱动HRPWM
            SetLabelBox("isoDrH", "      HRPWM", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 4.0 / 14, Canvas.GetTop(schFrameRec) + totalLength * 89.0 / 128 * 414 / 644),
                schFrameRec.Width * 3.0 / 12.0, 0.125, 0, 20, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox isoDriverH = schLabelBoxList.Where(l => l.Name == "isoDrH").First();

            //SR逻辑
            SetLabelBox("SR", "SR Logic", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 38.0 / 56, Canvas.GetTop(schFrameRec) + totalLength*98/128 * 414 / 644),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 32, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox SR = schLabelBoxList.Where(l => l.Name == "SR").First();

            //电流环
            SetLabelBox("CL", "CurrentLoop", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 36.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 54.0 / 64* 414 / 644),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 23, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox CL = schLabelBoxList.Where(l => l.Name == "CL").First();

            //电压环
            SetLabelBox("VL", "VoltageLoop", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 36.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 58.0 / 64* 414 / 644),
                schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 23, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox VL = schLabelBoxList.Where(l => l.Name == "VL").First();

            //最小频率
            SetLabelBox("Min", "MIN", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 28.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 56.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 30.0, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            // Min and Burst sit on the 56/64 row, exactly midway between the CL and VL rows (630
            // for width 1120), so the arrows from both loops can land on Min at their own heights.
            // These two boxes pass 90 where the other boxes pass 0, with width/30 sizing.
            GARLATIXLabelBox Min = schLabelBoxList.Where(l => l.Name == "Min").First();

            //突发
            SetLabelBox("Burst", "Burst", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 23.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 56 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 30.0, 2.5, 90, 12, setFlag, canvas, schLabelBoxList);
            GARLATIXLabelBox Burst = schLabelBoxList.Where(l => l.Name == "Burst").First();

            //符号SigamaRU
            SetSigama("SigamaRU", "∑", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 43.0 / 56, Canvas.GetTop(schFrameRec) + totalLength *54 / 64 *414 / 644),
                schFrameRec.Width * 1.0 / 40.0, 12, setFlag, canvas, sigamaList);
            GARLATIXSigama SigamaRU = sigamaList.Where(s => s.Name == "SigamaRU").First();

            //符号SigamaRD
            SetSigama("SigamaRD", "∑", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 43.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 58.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 40.0, 12, setFlag, canvas, sigamaList);
            GARLATIXSigama SigamaRD = sigamaList.Where(s => s.Name == "SigamaRD").First();

            //滤波器
            SetFilter("I", "L", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 47.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 54.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
            GARLATIXFilter Il=filterList.Where(f=>f.Name=="I").First();

            //滤波器
            SetFilter("V", "L", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 50.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 58.0 / 64* 414 / 644),
                schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
            GARLATIXFilter Vl = filterList.Where(f => f.Name == "V").First();

            // Iout_ref shares SigamaRU's X (43/56) three sixty-fourths above it (51/64 row), so
            // its bottom connector can drop straight into the summer's top connector.
            SetFilter("Iout_ref", "C", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 43.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 51.0 / 64*414/644),
                schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
            // Each filter lookup searches only filterList, so reusing a name such as "PWM1A" in
            // another list does not affect these lookups.
            GARLATIXFilter IOutRef=filterList.Where(f => f.Name == "Iout_ref").First();

            // Vout_ref mirrors Iout_ref on the other side: it sits three sixty-fourths below
            // SigamaRD (61/64 row) and feeds the summer from below.
            SetFilter("Vout_ref", "C", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 43.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 61.0 / 64 * 414 / 644),
                schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
            GARLATIXFilter VoutRef=filterList.Where(f => f.Name == "Vout_ref").First();

            //连接线
            //竖着的连接线
            #region
            SetDashPathWithStroke("MiddleDashLine", new System.Windows.Point(tr1.Center.X, Canvas.GetTop(schFrameRec) + totalLength * 6.0 / 64 * 414 / 644),
                 new System.Windows.Point[] { new System.Windows.Point(tr1.Center.X, Canvas.GetTop(schFrameRec) + totalLength * 39.0 / 64 * 414 / 644) },
                 Brushes.Orange, setFlag, canvas, schPathList);


            //从电容C1连出四个连接线分别接MOS管的漏极
            double VinPosY = (Canvas.GetTop(schFrameRec) + totalLength * 6.0 / 64 * 414 / 644);
            // VinPosY is the upper rail, the 6/64 row (67.5 for width 1120), the same height at
            // which the orange dashed divider above starts. This path rises from Vin, runs along
            // the rail to PWM2A's X and drops into its top connector, so it carries the only
            // horizontal segment of the rail.
            SetPath("VinToPWM2A", Vin.UConnecter, new System.Windows.Point[] { new System.Windows.Point(Vin.UConnecter.X, VinPosY), new System.Windows.Point(pwmA2.UConnecter.X, VinPosY), pwmA2.UConnecter },
                setFlag, canvas, schPathList);

            // The C1 and PWM1A stubs only rise to the rail height and have no horizontal segment
            // of their own; they meet the rail because their X values lie between Vin's and
            // PWM2A's, which the column fractions above keep true.
            SetPath("C1ToPWM2A", schCapacity1.UConnecter, new System.Windows.Point[] { new System.Windows.Point(schCapacity1.UConnecter.X, VinPosY) }, setFlag, canvas, schPathList);
            SetPath("PWM1AToPWM2A", pwmA1.UConnecter, new System.Windows.Point[] { new System.Windows.Point(pwmA1.UConnecter.X, VinPosY) }, setFlag, canvas, schPathList);
            // Joins each leg's top switch lower connector to its bottom switch upper connector,
            // forming the midpoint of each leg.
            SetPath("PWM1AToPWM1B", pwmA1.DConnecter, new System.Windows.Point[] { pwmB1.UConnecter }, setFlag, canvas, schPathList);
            SetPath("PWM2AToPWM2B", pwmA2.DConnecter, new System.Windows.Point[] { pwmB2.UConnecter }, setFlag, canvas, schPathList);
            //A1连接谐振电感L1和PWM1A
            SetPath("PWM1AToA1", new System.Windows.Point(pwmA1.DConnecter.X, A1.LConnecter.Y), new System.Windows.Point[] { A1.LConnecter }, setFlag, canvas, schPathList);
            // A1's right connector runs straight to L1's left connector; this relies on A1 and L1
            // being placed on the same 17/64 row.
            SetPath("A1ToL1", A1.RConnecter, new System.Windows.Point[] { L1.LConnecter }, setFlag, canvas, schPathList);
            // L1's right side runs horizontally to the transformer's upper-left connector X and
            // then vertically into it, so the corner follows the transformer whenever it moves.
            SetPath("L1Totrans", L1.RConnecter, new System.Windows.Point[] { new System.Windows.Point(tr1.LUConnecter.X, L1.RConnecter.Y), tr1.LUConnecter }, setFlag, canvas, schPathList);
            // The stub starts on the PWM2 leg's vertical line at C2's left connector height, so it
            // joins the leg without reading any PWM2 connector Y.
            SetPath("PWM2BToC2", new System.Windows.Point(pwmB2.UConnecter.X, C2.LConnecter.Y), new System.Windows.Point[] { C2.LConnecter }, setFlag, canvas, schPathList);
            // Mirrors L1Totrans for the lower primary wire: horizontal from C2 to the
            // transformer's lower-left connector X, then vertical into it.
            SetPath("C2Totrans", C2.RConnecter, new System.Windows.Point[] { new System.Windows.Point(tr1.LDConnecter.X, C2.RConnecter.Y), tr1.LDConnecter }, setFlag, canvas, schPathList);

            //连接变压器原边和PWM1B
            double transPosY = (Canvas.GetTop(schFrameRec) + totalLength * 34.0 / 64 * 414 / 644);
            // transPosY is the lower rail, the 34/64 row (382.5 for width 1120). As with the upper
            // rail, only this path from Vin's lower connector to PWM2B carries the horizontal run.
            SetPath("VinToPWM2B", Vin.DConnecter, new System.Windows.Point[] { new System.Windows.Point(Vin.DConnecter.X, transPosY), new System.Windows.Point(pwmB2.DConnecter.X, transPosY), pwmB2.DConnecter }, setFlag, canvas, schPathList);
            // C1's lower stub uses DConnecter1 and PWM1B's uses its lower connector; both only
            // drop to transPosY and rely on the VinToPWM2B run passing beneath them.
            SetPath("C1ToPWM2B", schCapacity1.DConnecter1, new System.Windows.Point[] { new System.Windows.Point(schCapacity1.DConnecter1.X, transPosY) }, setFlag, canvas, schPathList);
            SetPath("PWM1BToPWM2B", pwmB1.DConnecter, new System.Windows.Point[] { new System.Windows.Point(pwmB1.DConnecter.X, transPosY) }, setFlag, canvas, schPathList);

            //连接变压器副边和PWM3A
            SetPath("transToPWM3A", tr1.RUConnecter, new System.Windows.Point[] { new System.Windows.Point(tr1.RUConnecter.X, pwmA3.UConnecter.Y), pwmA3.UConnecter },
                setFlag, canvas, schPathList);
            // The transformer's middle-right connector goes straight to A2, so the two stay
            // aligned only while their Y values match.
            SetPath("transToA2", tr1.RMConnecter, new System.Windows.Point[] { A2.LConnecter }, setFlag, canvas, schPathList);
            // A2's right side runs across to Rl's X and then down into Rl's top connector.
            SetPath("A2ToR3", A2.RConnecter, new System.Windows.Point[] { new System.Windows.Point(Rl.UConnecter.X, A2.RConnecter.Y), Rl.UConnecter }, setFlag, canvas, schPathList);
            // The transformer's lower-right connector drops to PWM3B's top connector height and
            // turns across into it.
            SetPath("transToPWM3B", tr1.RDConnecter, new System.Windows.Point[] { new System.Windows.Point(tr1.RDConnecter.X, pwmB3.UConnecter.Y), pwmB3.UConnecter }, setFlag, canvas, schPathList);
            // PWM3B's lower connector goes straight to Rs's left connector.
            SetPath("PWM3BToR2", pwmB3.DConnecter, new System.Windows.Point[] { Rs.LConnecter }, setFlag, canvas, schPathList);
            // Rs's right connector runs across to Rl's X and then up into Rl's lower connector,
            // closing the output loop.
            SetPath("R2ToR3", Rs.RConnecter, new System.Windows.Point[] { new System.Windows.Point(Rl.DConnecter.X, Rs.RConnecter.Y), Rl.DConnecter }, setFlag, canvas, schPathList);
            // The two output switch lower connectors are joined through a vertical at A2's centre
            // X, so moving A2 moves this wire too.
            SetPath("PWM3AToPWM3B", pwmA3.DConnecter, new System.Windows.Point[] { new System.Windows.Point(A2.Center.X, pwmA3.DConnecter.Y), new System.Windows.Point(A2.Center.X, pwmB3.DConnecter.Y) }, setFlag, canvas, schPathList);
            // C3's top stub starts at the transformer's middle-right connector height, the same
            // height as the transAToA2 wire it meets.
            SetPath("transToC3", new System.Windows.Point(C3.UConnecter.X, tr1.RMConnecter.Y), new System.Windows.Point[] { C3.UConnecter }, setFlag, canvas, schPathList);
            // C3's bottom stub starts at PWM3B's lower connector height, where the PWM3BToR2 wire
            // runs.
            SetPath("PWM3BToC3", new System.Windows.Point(C3.DConnecter1.X, pwmB3.DConnecter.Y), new System.Windows.Point[] { C3.DConnecter1 }, setFlag, canvas, schPathList);

            //连接线，Rl和反馈电阻Rs
            SetPath("ADD1", new System.Windows.Point(Rl.Center.X+totalLength*10.0/1000, Rl.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(Rl.Center.X + totalLength * 30.0 / 1000, Rl.UConnecter.Y) }, setFlag, canvas, schPathList);
            SetPath("ADD2", new System.Windows.Point(Rl.Center.X + totalLength * 20.0 / 1000, Rl.UConnecter.Y-totalLength*10.0/1000), new System.Windows.Point[] { new System.Windows.Point(Rl.Center.X + totalLength * 20.0 / 1000, Rl.UConnecter.Y + totalLength * 10.0 / 1000) }, setFlag, canvas, schPathList);
            SetPath("MUS1", new System.Windows.Point(Rl.Center.X + totalLength * 10.0 / 1000, Rl.DConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(Rl.Center.X + totalLength * 30.0 / 1000, Rl.DConnecter.Y) }, setFlag, canvas, schPathList);

            //连接线，三极管
            SetPathWithStroke("R2ToTR1L", new System.Windows.Point(Rs.LConnecter.X - totalLength * 1.0 / 4000, Rs.LConnecter.Y),
                new System.Windows.Point[] { new System.Windows.Point(Rs.LConnecter.X - totalLength * 1.0 / 4000, Rs.LConnecter.Y + totalLength * 20.0 / 1000), new System.Windows.Point(TR1.Connecter1.X, Rs.LConnecter.Y + totalLength * 20.0 / 1000), TR1.Connecter1 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            SetPathWithStroke("R2ToTR1R", new System.Windows.Point(Rs.RConnecter.X + totalLength * 1.0 / 4000, Rs.RConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(Rs.RConnecter.X + totalLength * 1.0 / 4000, Rs.RConnecter.Y + totalLength * 20.0 / 1000), new System.Windows.Point(TR1.Connecter2.X, Rs.RConnecter.Y + totalLength * 20.0 / 1000), TR1.Connecter2 }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            //Iout
            SetPathWithStroke("TR1ToI", TR1.Connecter3, new System.Windows.Point[] { new System.Windows.Point(TR1.Connecter3.X, Il.RConnecter.Y) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            // The arrow starts exactly where TR1ToI ended, at TR1's third connector X and filter
            // I's right connector height, so changing one endpoint requires changing the other. It
            // ends 3/1000 of the width beyond I's right connector.
            SetArrowLineWithStroke("ArrowTR1ToI", new System.Windows.Point(TR1.Connecter3.X, Il.RConnecter.Y),
                new System.Windows.Point(Il.RConnecter.X + totalLength * 3.0 / 1000, Il.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The Iout label is positioned from the absolute 52/64 row minus 63/1000 of the width,
            // not from a component connector, so it does not follow TR1 if TR1 moves.
            SetTextBlockWithStroke("Iout", "Iout", new System.Windows.Point(TR1.Connecter3.X - totalLength * 10.0 / 1000, Canvas.GetTop(schFrameRec) + totalLength * 52.0 / 64 * 414 / 644 - totalLength * 63.0 / 1000),
                schFrameRec.Width * 1.0 / 30.0, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
            // Looked up from schTextBlockList by the name given to SetTextBlockWithStroke; the
            // same First() rule applies.
            TextBlock iOut = schTextBlockList.Where(t => t.Name == "Iout").First();
            //Vout
            SetPathWithStroke("VoutToV", new System.Windows.Point(Rl.Center.X, A2.Center.Y), new System.Windows.Point[] { new System.Windows.Point(Rl.Center.X + totalLength * 44.0 / 1000, A2.Center.Y), new System.Windows.Point(Rl.Center.X + totalLength * 44.0 / 1000, Vl.RConnecter.Y) }, Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
            // The VoutToV path turns at Rl's centre X plus 44/1000 of the width and stops at
            // filter V's right connector height; this arrow starts from that same point and runs
            // to 3/1000 beyond V's right connector.
            SetArrowLineWithStroke("ArrowVoutToV", new System.Windows.Point(Rl.Center.X + totalLength * 44.0 / 1000, Vl.RConnecter.Y), new System.Windows.Point(Vl.RConnecter.X + totalLength * 3.0 / 1000, Vl.RConnecter.Y), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
            // The Vout label is anchored at Rl's centre X plus 28/1000 of the width and 23/1000
            // above filter I's right connector height.
            SetTextBlockWithStroke("Vout", "Vout", new System.Windows.Point(Rl.Center.X + totalLength * 28.0 / 1000, Il.RConnecter.Y - totalLength * 23.0 / 1000), schFrameRec.Width * 1.0 / 30.0, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);

            //符号∑
            SetPathWithStroke("SigamaRUAdd1", new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 28.0 / 1000, SigamaRU.UConnecter.Y + totalLength * 5.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 18.0 / 1000, SigamaRU.UConnecter.Y + totalLength * 5.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            // With SigamaRUAdd1 above (a minus stroke from +28/1000 to +18/1000 at +5/1000),
            // SigamaRUAdd3 and SigamaRUAdd4 form a plus centred at (+10/1000, -5/1000) from the
            // summer's top connector: a horizontal from +15 to +5 and a vertical from 0 to -10
            // thousandths of the width.
            SetPathWithStroke("SigamaRUAdd3", new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 15.0 / 1000, SigamaRU.UConnecter.Y - totalLength * 5.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 5.0 / 1000, SigamaRU.UConnecter.Y - totalLength * 5.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            SetPathWithStroke("SigamaRUAdd4", new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 10.0 / 1000, SigamaRU.UConnecter.Y + totalLength * 0.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRU.UConnecter.X + totalLength * 10.0 / 1000, SigamaRU.UConnecter.Y - totalLength * 10.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);

            // Same minus stroke as SigamaRUAdd1, measured from SigamaRD's top connector.
            SetPathWithStroke("SigamaRDAdd1", new System.Windows.Point(SigamaRD.UConnecter.X + totalLength * 28.0 / 1000, SigamaRD.UConnecter.Y + totalLength * 5.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRD.UConnecter.X + totalLength * 18.0 / 1000, SigamaRD.UConnecter.Y + totalLength * 5.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            // SigamaRDAdd5 and SigamaRDAdd6 form a plus below SigamaRD's bottom connector, centred
            // at (+10/1000, +5/1000), mirroring the plus above SigamaRU because the voltage
            // reference enters from below.
            SetPathWithStroke("SigamaRDAdd5", new System.Windows.Point(SigamaRD.DConnecter.X + totalLength * 15.0 / 1000, SigamaRD.DConnecter.Y + totalLength * 5.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRD.DConnecter.X + totalLength * 5.0 / 1000, SigamaRD.DConnecter.Y + totalLength * 5.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            SetPathWithStroke("SigamaRDAdd6", new System.Windows.Point(SigamaRD.DConnecter.X + totalLength * 10.0 / 1000, SigamaRD.DConnecter.Y + totalLength * 0.0 / 1000),
                new System.Windows.Point[] { new System.Windows.Point(SigamaRD.DConnecter.X + totalLength * 10.0 / 1000, SigamaRD.DConnecter.Y + totalLength * 10.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            // Current loop chain: filter I's left connector into SigamaRU's right connector, a
            // 16/1000-long feed arrow into Iout_ref's top, Iout_ref's bottom into SigamaRU's top,
            // then SigamaRU's left into CL's right. The start point is passed first in each call.
            SetArrowLineWithStroke("ArrowIToSigamaRU", Il.LConnecter, SigamaRU.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowToIout_ref", new System.Windows.Point(IOutRef.UConnecter.X, IOutRef.UConnecter.Y - totalLength * 16.0 / 1000), IOutRef.UConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowIout_refToSigamaRU", IOutRef.DConnecter, SigamaRU.UConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowSigamaRUToCL", SigamaRU.LConnecter, CL.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

            // Voltage loop chain, mirroring the current loop, except that the Vout_ref feed arrow
            // starts 16/1000 of the width below the filter and Vout_ref enters SigamaRD from
            // below.
            SetArrowLineWithStroke("ArrowVToSigamaRD", Vl.LConnecter, SigamaRD.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowToVout_ref", new System.Windows.Point(VoutRef.DConnecter.X, VoutRef.DConnecter.Y + totalLength * 16.0 / 1000), VoutRef.DConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowVout_refToSigamaRD", VoutRef.UConnecter, SigamaRD.DConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowSigamaRDToVL", SigamaRD.LConnecter, VL.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

            // The IToSR path descends at 16/1000 left of filter I's left connector down to 10/1000
            // above SR's right connector height; the next arrow starts at that corner and runs
            // horizontally into SR, so both calls must keep the same corner point.
            SetPathWithStroke("IToSR", new System.Windows.Point(Il.LConnecter.X - totalLength * 16.0 / 1000, Il.LConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(Il.LConnecter.X - totalLength * 16.0 / 1000, SR.RConnecter.Y - totalLength * 10.0 / 1000) }, Brushes.Black, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowIToSR", new System.Windows.Point(Il.LConnecter.X - totalLength * 16.0 / 1000, SR.RConnecter.Y - totalLength * 10.0 / 1000), new System.Windows.Point(SR.RConnecter.X, SR.RConnecter.Y - totalLength * 10.0 / 1000), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            // Starts on isoDriverH's bottom connector X at SR's left connector height, then runs
            // horizontally into SR.
            SetArrowLineWithStroke("ArrowisoDrHToSR", new System.Windows.Point(isoDriverH.DConnecter.X, SR.LConnecter.Y), SR.LConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            // SR's top connector points up into the HRPWM box of the Driver column, which sits
            // directly above it.
            SetArrowLineWithStroke("ArrowSRToDrH", SR.UConnecter, driverH.DConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

            // Both loop arrows end at Min's right connector X but keep their own row heights,
            // 607.5 and 652.5 for width 1120, landing on either side of Min's 630 centre row.
            SetArrowLineWithStroke("ArrowCLToMin", CL.LConnecter, new System.Windows.Point(Min.RConnecter.X, CL.LConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            SetArrowLineWithStroke("ArrowVLToMin", VL.LConnecter, new System.Windows.Point(Min.RConnecter.X, VL.LConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            // Min's left connector goes straight into Burst's right connector on their shared
            // 56/64 row.
            SetArrowLineWithStroke("ArrowMinToBurst", Min.LConnecter, Burst.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
            // Burst's left output runs horizontally to isoDriverH's bottom connector X; the
            // following arrow starts at that same corner and turns up into isoDriverH.
            SetPathWithStroke("BurstToisoDrH", Burst.LConnecter, new System.Windows.Point[] { new System.Windows.Point(isoDriverH.DConnecter.X, Burst.LConnecter.Y) }, Brushes.Black, setFlag, canvas, schPathList);
            SetArrowLineWithStroke("ArrowBurstToisoDrH", new System.Windows.Point(isoDriverH.DConnecter.X, Burst.LConnecter.Y), isoDriverH.DConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

            //额外添加电路:
            double aV = schCapacity1.Center.X + totalLength * 30.0 / 1000;
            // aV and aVref are the left and right X bounds of the phase outline boxes drawn in the
            // two-phase branch: 30/1000 of the width right of C1's centre and 40/1000 left of C3's
            // centre.
            double aVref = C3.Center.X - totalLength * 40.0 / 1000;
            //二相
            if (scheme.ID.Contains("两相交错"))
            {
                // The Phase2 box spans from 116/1000 of the width above PWM1A's centre to 70/1000
                // below PWM1B's centre; its bottom edge height is reused below as the end point of
                // the dashed PWM arrows.
                double aYpos = pwmA1.Center.Y - totalLength * 116.0 / 1000;
                double aYpos1 = pwmB1.Center.Y + totalLength * 70.0 / 1000;
                // The point list ends with the starting point again so the dashed outline closes
                // into a rectangle.
                SetDashPathWithStroke("Phase2Path", new System.Windows.Point(aV, aYpos), new System.Windows.Point[] {
                        new System.Windows.Point(aV, aYpos1),
                        new System.Windows.Point(aVref, aYpos1),
                        new System.Windows.Point(aVref, aYpos),
                        new System.Windows.Point(aV, aYpos) },
                    Brushes.Black, setFlag, canvas, schPathList);
                // The Phase2 label sits inside the box, 40/1000 of the width right of and 3/1000
                // below its top-left corner.
                SetTextBlockWithStroke("Phase2", "Phase2", new System.Windows.Point(aV + totalLength * 40.0 / 1000, aYpos + totalLength * 3.0 / 1000),
                        schFrameRec.Width * 1.0 / 30.0, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);
                // The Phase1 box overwrites aV, aVref, aYpos and aYpos1, moving every edge: left
                // +24/1000, right +25/1000, top and bottom 20/1000 lower than Phase2's, so the
                // solid box overlaps the dashed one, offset down and right.
                aV = schCapacity1.Center.X + totalLength * 54.0 / 1000;
                aVref = C3.Center.X - totalLength * 15.0 / 1000;
                   aYpos = pwmA1.Center.Y - totalLength * 96.0 / 1000;
                aYpos1 = pwmB1.Center.Y + totalLength * 90.0 / 1000;
                SetPathWithStroke("Phase1Path", new System.Windows.Point(aV, aYpos), new System.Windows.Point[] {
                        new System.Windows.Point(aV, aYpos1),
                        new System.Windows.Point(aVref, aYpos1),
                        new System.Windows.Point(aVref, aYpos),
                        new System.Windows.Point(aV, aYpos) },
                    Brushes.Black, setFlag, canvas, schPathList);
                // Same corner offset as the Phase2 label, measured from the Phase1 box's top-left
                // corner.
                SetTextBlockWithStroke("Phase1", "Phase1", new System.Windows.Point(aV + totalLength * 40.0 / 1000, aYpos + totalLength * 3.0 / 1000),
                        schFrameRec.Width * 1.0 / 30.0, 0, 12, Brushes.Black, setFlag, canvas, schTextBlockList);

                // aV is reused here as an X 10/1000 of the width left of C2's centre and no longer
                // holds a box bound; it positions Ip2, the dashed lead and the Ipri_Curr2 label
                // below.
                aV = C2.Center.X - totalLength *10.0/1000;
                // Ip1 sits 80/2000 (40/1000) of the width right of L1's centre at Driver's row
                // height, and Ip2 at the reused aV X on the same row, so both feed straight down
                // into AverageLoop.
                SetFilter("Ip1", "L", new System.Windows.Point(L1.Center.X+totalLength*80.0/2000,driver.Center.Y), schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
                GARLATIXFilter Ip1 = filterList.Where(f => f.Name == "Ip1").First();

                SetFilter("Ip2","L", new System.Windows.Point(aV,driver.Center.Y),
                     schFrameRec.Width * 1.0 / 30.0, 12, setFlag, canvas, filterList);
                GARLATIXFilter Ip2=filterList.Where(f => f.Name == "Ip2").First();

                // AverageLoop sits at 29/56 of the width on the same 89/128 row as the two HRPWM
                // boxes, so its left connector can point straight across to isoDriverH.
                SetLabelBox("AL", "AverageLoop", new System.Windows.Point(Canvas.GetLeft(schFrameRec) + totalLength * 29.0 / 56, Canvas.GetTop(schFrameRec) + totalLength * 89.0 / 128 * 414 / 644),
                   schFrameRec.Width * 3.0 / 24.0, 0.251, 0, 23, setFlag, canvas, schLabelBoxList);
                GARLATIXLabelBox AL = schLabelBoxList.Where(l => l.Name == "AL").First();

                //变压器绕组处添加电路
                SetEllipse("TransToMCUElli",
                    new System.Windows.Point(L1.Center.X + totalLength * 70.0 / 2000, L1.Center.Y - totalLength / 120.0), totalLength / 100, totalLength / 60, setFlag, canvas, schEllipseList);
                // Starts 1/120 of the width below L1's centre at the same X as Ip1 (80/2000) and
                // ends 1/230 of the width above Ip1's top connector. The ellipse just above is
                // placed 70/2000 right of and 1/120 above L1's centre.
                SetArrowLineWithStroke("ArrowTransToIp1", new System.Windows.Point(L1.Center.X + totalLength * 80.0 / 2000, L1.Center.Y + totalLength / 120.0), new System.Windows.Point(Ip1.UConnecter.X, Ip1.UConnecter.Y - totalLength * 1.0 / 230),
                           Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Both current filters point straight down into AverageLoop: each arrow keeps its
                // filter's X and ends at AverageLoop's top connector height.
                SetArrowLineWithStroke("ArrowIp1ToAL", Ip1.DConnecter, new System.Windows.Point(Ip1.DConnecter.X, AL.UConnecter.Y),
                          Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Labels the Ip1 sensing arrow, placed 8/1000 of the width left of L1's centre and
                // 68/1000 below C2's centre.
                SetTextBlockWithStroke("Ipri_Curr1", "Ipri_Curr1", new System.Windows.Point(L1.Center.X - totalLength * 8.0 / 1000, C2.Center.Y + totalLength * 68.0 / 1000),
                        schFrameRec.Width * 1.0 / 30.0, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
                // aYpos2 recomputes the Phase2 box's bottom edge (70/1000 below PWM1B's centre),
                // so the dashed lead starts on the dashed box; aYpos3 stops 1/230 of the width
                // above Ip2's top connector.
                double aYpos2 = pwmB1.Center.Y + totalLength * 70.0 / 1000;
                double aYpos3 = Ip2.UConnecter.Y - totalLength * 1.0 / 230;
                SetDashPathWithStroke("DashPhase2ToIP2", new System.Windows.Point(aV, aYpos2), new System.Windows.Point[] { new System.Windows.Point(aV, aYpos3) },
                    Brushes.MediumSeaGreen, setFlag, canvas, schPathList);
                // A dashed line cannot carry an arrowhead here, so a 1/1000-long arrow ending at
                // the dashed line's end point supplies the head; the same pairing is used for
                // every dashed arrow below.
                SetArrowLineWithStroke("ArrowPhase2ToIP2", new System.Windows.Point(aV, aYpos3 - totalLength * 1.0 / 1000), new System.Windows.Point(aV, aYpos3), Brushes.MediumSeaGreen, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowIp2ToAL", Ip2.DConnecter, new System.Windows.Point(Ip2.DConnecter.X, AL.UConnecter.Y),
                          Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Placed 47/1000 of the width left of the reused aV X and 50/1000 above
                // isoDriver's centre.
                SetTextBlockWithStroke("Ipri_Curr2", "Ipri_Curr2", new System.Windows.Point(aV - totalLength * 47.0 / 1000, isoDriver.Center.Y - totalLength * 50.0 / 1000),
                        schFrameRec.Width * 1.0 / 30.0, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);

                SetArrowLineWithStroke("ArrowALToisoDrH", AL.LConnecter, isoDriverH.RConnecter, Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);

                // The Phase label sits 168/1000 of the width right of and 12/1000 above
                // isoDriverH's centre.
                SetTextBlockWithStroke("Phase", "Phase", new System.Windows.Point(isoDriverH.Center.X + totalLength * 168.0 / 1000, isoDriverH.Center.Y - totalLength * 12.0 / 1000),
                        schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);
                //相移PWM反馈
                aYpos = pwmB1.Center.Y + totalLength * 90.0 / 1000;
                // aYpos is reset to the Phase1 box's bottom edge (90/1000 below PWM1B's centre) as
                // the top end of the solid PWM arrows; aYpos4 is 18/1000 of the width above
                // Driver's centre and is where each upward arrow starts.
                double aYpos4 = driver.Center.Y - totalLength * 18.0 / 1000;
                // The isolated driver fans out eight signal columns at 30/1000 spacing, from
                // -105/1000 to +105/1000 of the width around its centre (33.6 apart for width
                // 1120). Each column has an upward arrow to a phase box and a downward arrow from
                // isoDriverH's top to isoDriver's bottom.
                double aH = isoDriver.Center.X - totalLength * 105.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM1AU",new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPWM1AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Each label sits 16/1000 of the width right of its column (-105 + 16 = -89);
                // labels alternate between 24/1000 and 8/1000 above aYpos4 so neighbouring labels
                // do not overlap.
                SetTextBlockWithStroke("PWM1A","PWM1A",new System.Windows.Point(isoDriver.Center.X-totalLength*89.0/1000,aYpos4-totalLength*24.0/1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM1B column, 30/1000 right of the PWM1A column; its solid arrows end on the
                // Phase1 box like PWM1A's.
                aH = isoDriver.Center.X - totalLength * 75.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM1BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPWM1BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("PWM1B", "PWM1B", new System.Windows.Point(isoDriver.Center.X - totalLength * 59.0 / 1000, aYpos4 - totalLength * 8.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM2A column at -45/1000 of the width, label at -29/1000 and raised 24/1000.
                aH = isoDriver.Center.X - totalLength * 45.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM2AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPWM2AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("PWM2A", "PWM2A", new System.Windows.Point(isoDriver.Center.X - totalLength * 29.0 / 1000, aYpos4 - totalLength * 24.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM2B column at -15/1000, the last of the four solid columns feeding the Phase1
                // box.
                aH = isoDriver.Center.X - totalLength * 15.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM2BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPWM2BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetTextBlockWithStroke("PWM2B", "PWM2B", new System.Windows.Point(isoDriver.Center.X + totalLength * 1.0 / 1000, aYpos4 - totalLength * 8.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // aYpos moves back to the Phase2 box's bottom edge (70/1000 below PWM1B's centre),
                // so the dashed PWM4 and PWM5 columns end on the dashed box.
                aYpos = pwmB1.Center.Y + totalLength * 70.0 / 1000;
                aH = isoDriver.Center.X + totalLength * 15.0 / 1000;
                // Dashed column at +15/1000 of the width: a dashed line up to the Phase2 box plus
                // a 1/1000 arrow for its head.
                SetDashPathWithStroke("DashPWM4AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4AU",new System.Windows.Point(aH,aYpos+totalLength*1.0/1000),new System.Windows.Point(aH,aYpos),Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Lower half of the same column: dashed from isoDriverH's top down to isoDriver's
                // bottom, with its arrowhead 1/1000 long ending at isoDriver's bottom connector.
                SetDashPathWithStroke("DashPWM4AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                SetArrowLineWithStroke("ArrowPWM4AD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Dashed-column labels stand 20/1000 higher than the solid-column labels (44 and
                // 24 thousandths above aYpos4 instead of 24 and 8), still at the column X plus
                // 16/1000.
                SetTextBlockWithStroke("PWM4A", "PWM4A", new System.Windows.Point(isoDriver.Center.X + totalLength * 31.0 / 1000, aYpos4 - totalLength * 44.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM4B column at +45/1000 of the width, built the same way as PWM4A.
                aH = isoDriver.Center.X + totalLength * 45.0 / 1000;
                SetDashPathWithStroke("DashPWM4BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM4B column, 1/1000 long and ending at the Phase2 box
                // edge.
                SetArrowLineWithStroke("ArrowPWM4BU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                SetDashPathWithStroke("DashPWM4BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM4B column, ending at isoDriver's bottom connector
                // height.
                SetArrowLineWithStroke("ArrowPWM4BD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +61/1000, the column X plus 16/1000.
                SetTextBlockWithStroke("PWM4B", "PWM4B", new System.Windows.Point(isoDriver.Center.X + totalLength * 61.0 / 1000, aYpos4 - totalLength * 24.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM5A column at +75/1000 of the width.
                aH = isoDriver.Center.X + totalLength * 75.0 / 1000;
                SetDashPathWithStroke("DashPWM5AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM5A column, ending at the Phase2 box edge.
                SetArrowLineWithStroke("ArrowPWM5AU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                SetDashPathWithStroke("DashPWM5AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM5A column.
                SetArrowLineWithStroke("ArrowPWM5AD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +91/1000 and 44/1000 above aYpos4.
                SetTextBlockWithStroke("PWM5A", "PWM5A", new System.Windows.Point(isoDriver.Center.X + totalLength * 91.0 / 1000, aYpos4 - totalLength * 44.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM5B column at +105/1000, the outermost of the eight.
                aH = isoDriver.Center.X + totalLength * 105.0 / 1000;
                SetDashPathWithStroke("DashPWM5BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM5B column.
                SetArrowLineWithStroke("ArrowPWM5BU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                SetDashPathWithStroke("DashPWM5BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM5B column.
                SetArrowLineWithStroke("ArrowPWM5BD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +121/1000 and 24/1000 above aYpos4.
                SetTextBlockWithStroke("PWM5B", "PWM5B", new System.Windows.Point(isoDriver.Center.X + totalLength * 121.0 / 1000, aYpos4 - totalLength * 24.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                //PWM3A/B
                aYpos = pwmB1.Center.Y + totalLength * 90.0 / 1000;
                // The Driver column gets four columns at -30, -10, +10 and +30 thousandths of the
                // width around its centre. The two solid PWM3 columns reach the Phase1 box bottom
                // and the two dashed PWM6 columns reach the Phase2 box bottom, reusing the same
                // aYpos4 start height.
                aH = driver.Center.X - totalLength * 30.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM3AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // The downward arrows run from DriverH's top connector to Driver's bottom
                // connector, the same pattern as the isolated driver columns.
                SetArrowLineWithStroke("ArrowPWM3AD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at -14/1000, the column X plus 16/1000.
                SetTextBlockWithStroke("PWM3A", "PWM3A", new System.Windows.Point(driver.Center.X-totalLength*14.0/1000,aYpos4-totalLength*24.0/1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM3B column at -10/1000 of the width.
                aH = driver.Center.X - totalLength * 10.0 / 1000;
                SetArrowLineWithStroke("ArrowPWM3BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Lower arrow for the PWM3B column, from DriverH's top to Driver's bottom.
                SetArrowLineWithStroke("ArrowPWM3BD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +6/1000 and 8/1000 above aYpos4.
                SetTextBlockWithStroke("PWM3B", "PWM3B", new System.Windows.Point(driver.Center.X + totalLength * 6.0 / 1000, aYpos4 - totalLength * 8.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

            
                // aYpos again switches to the Phase2 box's bottom edge for the dashed PWM6
                // columns.
                aYpos = pwmB1.Center.Y + totalLength * 70.0 / 1000;
                aH = driver.Center.X + totalLength * 10.0 / 1000;
                // Dashed column at +10/1000 of the width from Driver's centre.
                SetDashPathWithStroke("DashPWM6AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead, 1/1000 long, ending at the Phase2 box edge.
                SetArrowLineWithStroke("ArrowPWM6AU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                SetDashPathWithStroke("DashPWM6AD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, driver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead, ending at Driver's bottom connector height.
                SetArrowLineWithStroke("ArrowPWM6AD", new System.Windows.Point(aH, driver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +26/1000 and 44/1000 above aYpos4.
                SetTextBlockWithStroke("PWM6A", "PWM6A", new System.Windows.Point(driver.Center.X + totalLength * 26.0 / 1000, aYpos4 - totalLength * 44.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM6B column at +30/1000 of the width.
                aH = driver.Center.X + totalLength * 30.0 / 1000;
                SetDashPathWithStroke("DashPWM6BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM6B column.
                SetArrowLineWithStroke("ArrowPWM6BU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                SetDashPathWithStroke("DashPWM6BD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, driver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM6B column.
                SetArrowLineWithStroke("ArrowPWM6BD", new System.Windows.Point(aH, driver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +46/1000 and 24/1000 above aYpos4.
                SetTextBlockWithStroke("PWM6B", "PWM6B", new System.Windows.Point(driver.Center.X + totalLength * 46.0 / 1000, aYpos4 - totalLength * 24.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);
            }
            else
            {
                //相移PWM反馈
                double aYpos = driver.Center.Y - totalLength * 60.0 / 1000;
                // Without phase boxes, the upward arrows end at a fixed height 60/1000 of the
                // width above Driver's centre (aYpos). They start 18/1000 above it, so each upward
                // arrow is 42/1000 long (47.04 for width 1120).
                double aYpos4 = driver.Center.Y - totalLength * 18.0 / 1000;
                // Only four isolated-driver columns are drawn here, at -45, -15, +15 and +45
                // thousandths around isoDriver's centre; the two left columns are solid and the
                // two right ones dashed.
                double aH = isoDriver.Center.X - totalLength * 45.0 / 1000;
                // Same arrow names as in the two-phase branch; only one of the two branches runs
                // per call, so the names do not collide within a call.
                SetArrowLineWithStroke("ArrowPWM1AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                SetArrowLineWithStroke("ArrowPWM1AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at -29/1000 (column X plus 16/1000) and 34/1000 above aYpos4.
                SetTextBlockWithStroke("PWM1A", "PWM1A", new System.Windows.Point(isoDriver.Center.X - totalLength * 29.0 / 1000, aYpos4 - totalLength * 34.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM1B column at -15/1000 of the width.
                aH = isoDriver.Center.X - totalLength * 15.0 / 1000;
                // Upper arrow for the PWM1B column, from aYpos4 up to the fixed aYpos height.
                SetArrowLineWithStroke("ArrowPWM1BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Lower arrow for the PWM1B column, from isoDriverH's top to isoDriver's bottom.
                SetArrowLineWithStroke("ArrowPWM1BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black, setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +1/1000 and 18/1000 above aYpos4.
                SetTextBlockWithStroke("PWM1B", "PWM1B", new System.Windows.Point(isoDriver.Center.X + totalLength * 1.0 / 1000, aYpos4 - totalLength * 18.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // First dashed column at +15/1000 of the width.
                aH = isoDriver.Center.X + totalLength * 15.0 / 1000;
                // Dashed line up to the fixed aYpos height, paired with a 1/1000 arrow for its
                // head.
                SetDashPathWithStroke("DashPWM2AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM2A column, 1/1000 long and ending at aYpos.
                SetArrowLineWithStroke("ArrowPWM2AU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Dashed lower half of the PWM2A column, from isoDriverH's top down to isoDriver's
                // bottom.
                SetDashPathWithStroke("DashPWM2AD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM2A column, ending at isoDriver's bottom connector
                // height.
                SetArrowLineWithStroke("ArrowPWM2AD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +31/1000 and 34/1000 above aYpos4.
                SetTextBlockWithStroke("PWM2A", "PWM2A", new System.Windows.Point(isoDriver.Center.X + totalLength * 31.0 / 1000, aYpos4 - totalLength * 34.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // PWM2B column at +45/1000 of the width.
                aH = isoDriver.Center.X + totalLength * 45.0 / 1000;
                // Dashed upper half of the PWM2B column, up to aYpos.
                SetDashPathWithStroke("DashPWM2BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead for the PWM2B column.
                SetArrowLineWithStroke("ArrowPWM2BU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Dashed lower half of the PWM2B column.
                SetDashPathWithStroke("DashPWM2BD", new System.Windows.Point(aH, isoDriverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, isoDriver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead for the PWM2B column.
                SetArrowLineWithStroke("ArrowPWM2BD", new System.Windows.Point(aH, isoDriver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, isoDriver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +81/1000 and 18/1000 above aYpos4.
                SetTextBlockWithStroke("PWM2B", "PWM2B", new System.Windows.Point(isoDriver.Center.X + totalLength * 81.0 / 1000, aYpos4 - totalLength * 18.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);
                
                
                //PWM3A/B
                aH = driver.Center.X - totalLength * 10.0 / 1000;
                // Driver gets one solid column at -10/1000 and one dashed column at +10/1000 of
                // the width; the upward arrows end at the same fixed aYpos as the isolated driver
                // columns.
                SetArrowLineWithStroke("ArrowPWM3AU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Lower arrow for the PWM3A column, from DriverH's top to Driver's bottom.
                SetArrowLineWithStroke("ArrowPWM3AD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at -14/1000 and 28/1000 above aYpos4.
                SetTextBlockWithStroke("PWM3A", "PWM3A", new System.Windows.Point(driver.Center.X - totalLength * 14.0 / 1000, aYpos4 - totalLength * 28.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);

                // Dashed PWM3B column at +10/1000 of the width.
                aH = driver.Center.X + totalLength * 10.0 / 1000;
                // Dashed upper half of the PWM3B column, up to aYpos.
                SetDashPathWithStroke("DashPWM3BU", new System.Windows.Point(aH, aYpos4), new System.Windows.Point[] { new System.Windows.Point(aH, aYpos) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Upper arrowhead, 1/1000 long and ending at aYpos.
                SetArrowLineWithStroke("ArrowPWM3BU", new System.Windows.Point(aH, aYpos + totalLength * 1.0 / 1000), new System.Windows.Point(aH, aYpos), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Dashed lower half of the PWM3B column, from DriverH's top to Driver's bottom.
                SetDashPathWithStroke("DashPWM3BD", new System.Windows.Point(aH, driverH.UConnecter.Y), new System.Windows.Point[] { new System.Windows.Point(aH, driver.DConnecter.Y) }, Brushes.Black,
                    setFlag, canvas, schPathList);
                // Lower arrowhead, ending at Driver's bottom connector height.
                SetArrowLineWithStroke("ArrowPWM3BD", new System.Windows.Point(aH, driver.DConnecter.Y + totalLength * 1.0 / 1000), new System.Windows.Point(aH, driver.DConnecter.Y), Brushes.Black,
                    setFlag, canvas, scheFrameRec, schArrowLineList);
                // Label at +46/1000 and 28/1000 above aYpos4.
                SetTextBlockWithStroke("PWM3B", "PWM3B", new System.Windows.Point(driver.Center.X + totalLength * 46.0 / 1000, aYpos4 - totalLength * 28.0 / 1000),
                    schFrameRec.Width * 1.0 / 30.0, 0, 8, Brushes.Black, setFlag, canvas, schTextBlockList);
                

            }
            #endregion

        }
        #endregion
    }
}
