/*
 * Draws an AC/DC power-stage schematic onto a WPF canvas, placing every part at a fixed fraction
 * of a framing rectangle so the drawing scales with that rectangle's width. Each part is created
 * through a Set helper that gets the canvas, the shared setFlag and the list for its kind. The
 * part is then fetched back from that list by name, and its connector points anchor the wires,
 * arrows and labels drawn after it. Substring tests on the scheme ID add a second switching leg, a
 * Vdc element, different MCU-arrow spacing and a title. One y-coordinate variable is reassigned
 * before each group of wires, so the order of steps decides which rail each wire lands on.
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
using Path = System.Windows.Shapes.Path;


namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
	    /// <summary>
	    /// Lays out the whole diagram in one pass. Every x is Left + width × fraction and every y
	    /// is Top + width × fraction × 414/644, so only the frame's left, top and width are read
	    /// and its height is never used. setFlag is forwarded unchanged to every helper call. The
	    /// name lookups take the first element with that name, so if a list ever holds two elements
	    /// with the same name, the earlier one is returned.
	    /// </summary>
	    private void SetAcDCDiagram(
	    	bool setFlag,
		    Canvas canvas,
		    Rectangle schFrameRec,
		    List<GARLATIXMosfet> schMosfetList,
		    List<GARLATIXInductance> schInductanceList,
		    List<GARLATIXTransformer> schTransformerList,
		    List<GARLATIXCapacity> schCapacityList,
		    List<GARLATIXCoil> schCoilList,
		    List<GARLATIXLabelBox> schLabelBoxList,
		    List<GARLATIXTriangel> schTriangleList,
		    List<GARLATIXSigama> sigamaList,
		    List<Polygon> schArrowLineList,
		    List<Path> schPathList,
		    List<Ellipse> schEllipseList,
		    List<TextBlock> schTextBlockList,
		    Scheme scheme)
        {
	        // a is the frame width as a double. Each expression multiplies by a first and then
	        // divides left to right, so a fraction such as a * 5 / 14 stays exact in floating
	        // point. Regrouping it as a * (5 / 14) would use integer division and give 0.
	        var a = schFrameRec.Width;
	        // Four switches sit in two columns: PWM1x at 5/14 of the width and PWM3x at 9/14, with
	        // the upper row at 2/8 and the lower row at 4/8 before the 414/644 scaling. For
	        // example, with a = 644 and the frame at (0,0), PWM1A sits at x = 644*5/14 = 230 and y
	        // = 644*2/8*414/644 = 103.5.
	        SetAcDcMosfet("PWM1A", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 5 / 14, Canvas.GetTop(schFrameRec) + a * 2 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 20, true, false, setFlag,canvas, schMosfetList);
	        // First throws InvalidOperationException when no mosfet named "PWM1A" is in the list,
	        // so the method stops here if the helper added none. The U and D connectors of this
	        // switch anchor the rail and leg wires drawn further down.
	        var schPWM1A =
		        schMosfetList.Where(m => m.Name == "PWM1A")
			        .First();
	        SetAcDcMosfet("PWM3A", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 9 / 14, Canvas.GetTop(schFrameRec) + a * 2 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 20, true, false, setFlag,canvas, schMosfetList);
	        var schPWM3A =
		        schMosfetList.Where(m => m.Name == "PWM3A")
			        .First();

	        SetAcDcMosfet("PWM1B", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 5 / 14, Canvas.GetTop(schFrameRec) + a * 4 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 20, true, false, setFlag,canvas, schMosfetList);
	        var schPWM1B =
		        schMosfetList.Where(m => m.Name == "PWM1B")
			        .First();
	        SetAcDcMosfet("PWM3B", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 9 / 14, Canvas.GetTop(schFrameRec) + a * 4 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 20, true, false, setFlag,canvas, schMosfetList);
	        var schPWM3B =
		        schMosfetList.Where(m => m.Name == "PWM3B")
			        .First();

	        // The driver blocks sit below the switches at 45/64 before scaling. ISOD1 at 21/56
	        // lines up near the PWM1 column and D1 at 35/56 near the PWM3 column. Their U and D
	        // connectors later anchor the gate arrows and the MCU arrows.
	        SetLabelBox("ISOD1", "isodriver",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 21 / 56, Canvas.GetTop(schFrameRec) + a * 45 / 64 * 414 / 644),
		        schFrameRec.Width * 1 / 20, 2, 90, 12, setFlag,canvas, schLabelBoxList);
	        var schISOD1 =
		        schLabelBoxList.Where(l => l.Name == "ISOD1")
			        .First();
	        SetLabelBox("D1", "driver",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 35 / 56, Canvas.GetTop(schFrameRec) + a * 45 / 64 * 414 / 644),
		        schFrameRec.Width * 1 / 20, 2, 90, 12, setFlag,canvas, schLabelBoxList);
	        var schD1 =
		        schLabelBoxList.Where(l => l.Name == "D1")
			        .First();
	        SetLabelBox("mcu", "TELVITO MCU",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 7 / 14, Canvas.GetTop(schFrameRec) + a * 57 / 64 * 414 / 644),
		        schFrameRec.Width * 5 / 12, 0.25, 0, 32, setFlag, canvas, schLabelBoxList);
	        var schMcu =
		        schLabelBoxList.Where(l => l.Name == "mcu")
			        .First();

	        // Vac sits at 9/224 of the width, the leftmost part, on the same 3/8 row as C1, C2, R
	        // and both triangles. Its U and D connectors start the upper and lower input wires.
	        SetAcDcVac("Vac", "Vac",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 9 / 224, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 30, 12, setFlag, canvas,sigamaList);
	        var schVac =
		        sigamaList.Where(s => s.Name == "Vac")
			        .First();
	        
	        SetTriangelWithStroke("TR1", "Right", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 5 / 56, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 30, Brushes.MediumSeaGreen, setFlag,canvas, schTriangleList);
	        var schTR1 =
		        schTriangleList.Where(t => t.Name == "TR1")
			        .First();
	        
	        // SetAcDci is given the inductance list, so the current markers iac, iL1 and iL2 share
	        // that list with L1 and L2. They are told apart only by name, so a new marker must not
	        // reuse an inductor's name.
	        SetAcDci("iac",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 5 / 56, Canvas.GetTop(schFrameRec) + a * 7 / 16 * 414 / 644),
		        schFrameRec.Width * 1 / 20, setFlag,canvas, schInductanceList);
	        var schIac =
		        schInductanceList.Where(l => l.Name == "iac")
			        .First();

	        // C1 sits at 9/56, between the source and L1. Its U connector is later tied up to L1's
	        // row, and its D connector is tied down to the lower input row.
	        SetAcDcCapacity("C1",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 9 / 56, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 28, setFlag,canvas,schCapacityList);
	        var schC1 =
		        schCapacityList.Where(c => c.Name == "C1")
			        .First();
	        // The label is offset from C1's Center by 8/1000 of the width to the left and 23/1000
	        // up (8 and 23 px when a = 1000), so it follows C1 if C1 moves. The text list is
	        // separate from the capacity list, so reusing the name "C1" does not collide.
	        SetTextBlockWithStroke("C1", "C1", new Point(schC1.Center.X - a * 8d / 1000, schC1.Center.Y - a * 23d / 1000),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
	        var schC1T = schTextBlockList.Where(t => t.Name == "C1")
		        .First();
	        
	        // L1 sits on the 5/16 row, above the 3/8 component row. Its left and right connectors
	        // fix the height of the upper input wire that VacToL1, C1ToL1 and L1ToiL1 follow.
	        SetAcDcInductance("L1",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 13 / 56, Canvas.GetTop(schFrameRec) + a * 5 / 16 * 414 / 644),
		        schFrameRec.Width * 1 / 20, setFlag,canvas, schInductanceList);
	        var schL1 =
		        schInductanceList.Where(l => l.Name == "L1")
			        .First();
	        SetTextBlockWithStroke("L1", "L1", new Point(schL1.Center.X - a * 0d / 1000, schL1.Center.Y - a * 30d / 1000),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
	        var schL1T = schTextBlockList.Where(t => t.Name == "L1")
		        .First();

	        // iL1 sits at 16/56, just right of L1 at 13/56. The L1ToiL1 and iL1ToPWM1A paths later
	        // chain L1, iL1 and PWM1A's D connector in series.
	        SetAcDci("iL1",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 16 / 56, Canvas.GetTop(schFrameRec) + a * 5 / 16 * 414 / 644),
		        schFrameRec.Width * 1 / 20, setFlag,canvas, schInductanceList);
	        var schIL1 =
		        schInductanceList.Where(l => l.Name == "iL1")
			        .First();


	        // C2 at 40/56 and R at 43/56 sit right of the PWM3 column. Each gets vertical stubs
	        // from its U and D connectors to the top and bottom rail heights.
	        SetAcDcCapacity("C2",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 40 / 56, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 28, setFlag,canvas,schCapacityList);
	        var schC2 =
		        schCapacityList.Where(c => c.Name == "C2")
			        .First();
	        SetTextBlockWithStroke("C2", "C2", new Point(schC2.Center.X - a * 0d / 1000, schC2.Center.Y - a * 30d / 1000),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
	        var schC2T = schTextBlockList.Where(t => t.Name == "C2")
		        .First();

	        SetAcDcR("R", "R",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 43 / 56, Canvas.GetTop(schFrameRec) + a * 3/8 * 414/644),
		        schFrameRec.Width * 1 / 80, 3, 90, 12, setFlag,canvas, schLabelBoxList);
	        var schR =
		        schLabelBoxList.Where(l => l.Name == "R")
			        .First();
	        
	        // TR2 at 47/56 is larger than TR1 (width/20 against width/30). It receives green paths
	        // from R's rows, and its third connector feeds the vbus arrow.
	        SetTriangelWithStroke("TR2", "Right", "",
		        new Point(Canvas.GetLeft(schFrameRec) + a * 47 / 56, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
		        schFrameRec.Width * 1 / 20, Brushes.MediumSeaGreen, setFlag,canvas, schTriangleList);
	        var schTR2 =
		        schTriangleList.Where(t => t.Name == "TR2")
			        .First();


	        // This is the top rail height, 10/64 before scaling. The two-channel branch reads it
	        // for the PWM2AToVdc stub, so it has to be set before that branch runs.
	        var setH = Canvas.GetTop(schFrameRec) + a * 10 / 64 * 414 / 644; //设置设置了MOS管的横向导线的高度
	        // String.Contains is an ordinal, case-sensitive match. When it succeeds, a third
	        // column (PWM2A/PWM2B, ISOD2, L2, iL2) is added at 7/14, between the PWM1 and PWM3
	        // columns. The same test is repeated for the MCU arrows further down, so both tests
	        // must stay in step.
	        if (scheme.ID.Contains("AC<->DC: CCM: 两路: "))
	        {
		        SetAcDcMosfet("PWM2A", "",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 7 / 14, Canvas.GetTop(schFrameRec) + a * 2 / 8 * 414 / 644),
			        schFrameRec.Width * 1 / 20, true, false, setFlag,canvas, schMosfetList);
		        var schPWM2A =
			        schMosfetList.Where(m => m.Name == "PWM2A")
				        .First();
		        SetAcDcMosfet("PWM2B", "",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 7 / 14, Canvas.GetTop(schFrameRec) + a * 4 / 8 * 414 / 644),
			        schFrameRec.Width * 1 / 20, true, false,setFlag,canvas, schMosfetList);
		        var schPWM2B =
			        schMosfetList.Where(m => m.Name == "PWM2B")
				        .First();

		        SetLabelBox("ISOD2", "isodriver",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 7 / 14, Canvas.GetTop(schFrameRec) + a * 45 / 64 * 414 / 644),
			        schFrameRec.Width * 1 / 20, 2, 90, 12, setFlag, canvas, schLabelBoxList);
		        var schISOD2 =
			        schLabelBoxList.Where(l => l.Name == "ISOD2")
				        .First();

		        // L2 sits on the 23/64 row, just below L1's 20/64 row. Its label is placed 3/1000
		        // of the width below its center, whereas L1's label is 30/1000 above, so the two
		        // labels do not overlap.
		        SetAcDcInductance("L2",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 13 / 56, Canvas.GetTop(schFrameRec) + a * 23 / 64 * 414 / 644),
			        schFrameRec.Width * 1 / 20, setFlag,canvas, schInductanceList);
		        var schL2 =
			        schInductanceList.Where(l => l.Name == "L2")
				        .First();
		        SetTextBlockWithStroke("L2", "L2", new Point(schL2.Center.X - a * 0d / 1000, schL2.Center.Y + a * 3d / 1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schL2T = schTextBlockList.Where(t => t.Name == "L2")
			        .First();

		        SetAcDci("iL2",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 18 / 56, Canvas.GetTop(schFrameRec) + a * 23 / 64 * 414 / 644),
			        schFrameRec.Width * 1 / 20, setFlag,canvas, schInductanceList);
		        var schIL2 =
			        schInductanceList.Where(l => l.Name == "iL2")
				        .First();

		        // This is only a vertical stub up to the top rail. The horizontal run of that rail
		        // comes from the PWM1AToVdc path, which spans from the PWM1 column past the PWM2
		        // column.
		        SetPath("PWM2AToVdc", schPWM2A.UConnecter,
			        new Point[]
			        {
				        new Point(schPWM2A.UConnecter.X, setH)
			        },setFlag,canvas, schPathList);
		        // Taps the upper input wire at x = 21/112 of the width, between C1 and L1, at the
		        // height of L1's right connector. It then drops to L2's row and runs into L2's
		        // left connector, so L2 is drawn in parallel with L1.
		        SetPath("L1ToL2"
			        , new Point(Canvas.GetLeft(schFrameRec) + a * 21 / 112, schL1.RConnecter.Y),
			        new Point[]
			        {
				        new Point(Canvas.GetLeft(schFrameRec) + a * 21 / 112, schL2.RConnecter.Y), schL2.LConnecter
			        },setFlag,canvas, schPathList);
		        SetPath("L2ToiL2", schL2.RConnecter,
			        new Point[]
			        {
				        schIL2.LConnecter
			        },setFlag,canvas, schPathList);
		        // Runs horizontally on iL2's row to the x of PWM2A's D connector. It ends on the
		        // vertical PWM2AToPWM2B segment rather than on a connector.
		        SetPath("iL2ToPWM2A", schIL2.RConnecter,
			        new Point[]
			        {
				        new Point(schPWM2A.DConnecter.X, schIL2.RConnecter.Y)
			        },setFlag,canvas, schPathList);
		        SetPath("PWM2AToPWM2B", schPWM2A.DConnecter,
			        new Point[]
			        {
				        schPWM2B.UConnecter
			        },setFlag,canvas, schPathList);
		        // Bottom rail height, 37/64 before scaling, matching the value used for the PWM1B
		        // and PWM3B rail wires.
		        setH = Canvas.GetTop(schFrameRec) + a * 37 / 64 * 414 / 644;
		        SetPath("PWM2BToVdc", schPWM2B.DConnecter,
			        new Point[]
			        {
				        new Point(schPWM2B.DConnecter.X, setH)
			        },setFlag,canvas, schPathList);
		        // 38/64 is just below the bottom rail. Each driver gets two parallel arrows offset
		        // a/70 left and right of its U connector; with a = 700 they are 10 px either side.
		        setH = Canvas.GetTop(schFrameRec) + a * 38 / 64 * 414 / 644;
		        SetArrowLineBlack("ArrowISOD2ToPWM2BR", new Point(schISOD2.UConnecter.X - a / 70, schISOD2.UConnecter.Y),
			        new Point(schISOD2.UConnecter.X - a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetArrowLineBlack("ArrowISOD2ToPWM2BL", new Point(schISOD2.UConnecter.X + a / 70, schISOD2.UConnecter.Y),
			        new Point(schISOD2.UConnecter.X + a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
		        // 103/128 is the shared start height of the arrows that rise from the MCU area to
		        // ISOD2's D connector. The same height is used for ISOD1 and D1.
		        setH = Canvas.GetTop(schFrameRec) + a * 103 / 128 * 414 / 644;
		        SetArrowLineBlack("ArrowMCUToISOD2R", new Point(schISOD2.DConnecter.X - a / 70, setH),
			        new Point(schISOD2.DConnecter.X - a / 70, schISOD2.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetArrowLineBlack("ArrowMCUToISOD2L", new Point(schISOD2.DConnecter.X + a / 70, setH),
			        new Point(schISOD2.DConnecter.X + a / 70, schISOD2.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
		        // The green current arrow for iL2 runs from its center down to 51/128, the same
		        // end height as the iL1 arrow. The label is placed at that end, 20/1000 of the
		        // width to the right.
		        setH = Canvas.GetTop(schFrameRec) + a * 51 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowiL2", schIL2.Center, new Point(schIL2.Center.X, setH),
			        Brushes.MediumSeaGreen ,setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("iL2",  "iL_2", new Point(schIL2.Center.X + a * 20d / 1000, setH),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schIL2T = schTextBlockList.Where(t => t.Name == "iL2")
			        .First();
	        }
	        
	        // Any ID containing "CCM_Inverter" adds a Vdc element at 103/112, the far right. The
	        // rails then run on to Vdc's connectors, and R gets its own short stubs. Otherwise the
	        // rails end on R's connectors.
	        if (scheme.ID.Contains("CCM_Inverter"))
	        {
		        SetAcDcVdc("Vdc",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 103 / 112, Canvas.GetTop(schFrameRec) + a * 3 / 8 * 414 / 644),
			        schFrameRec.Width * 1 / 20, false, setFlag,canvas,schCapacityList);
		        var schC3 =
			        schCapacityList.Where(c => c.Name == "Vdc")
				        .First();
				
		        // The top rail rises from PWM1A's U connector to the rail height, runs across to
		        // Vdc's U x and drops into Vdc's U connector. The vertical stubs of PWM2A, PWM3A,
		        // R and C2 end on this line.
		        setH = Canvas.GetTop(schFrameRec) + a * 10 / 64 * 414 / 644; //设置PWM1A和R连接的横向导线的高度
		        SetPath("PWM1AToVdc", schPWM1A.UConnecter,
			        new Point[]
			        {
				        new Point(schPWM1A.UConnecter.X, setH),
				        new Point(schC3.UConnecter.X, setH), schC3.UConnecter
			        },setFlag,canvas, schPathList);
		        SetPath("RToVdcU", schR.UConnecter,
			        new Point[]
			        {
				        new Point(schR.UConnecter.X, setH)
			        },setFlag,canvas, schPathList);
		        setH = Canvas.GetTop(schFrameRec) + a * 37 / 64 * 414 / 644;
		        // The bottom rail uses DConnecter1 of the Vdc element, as the C1 and C2 bottom
		        // wires do on their capacitors.
		        SetPath("PWM1BToVdc", schPWM1B.DConnecter,
			        new Point[]
			        {
				        new Point(schPWM1B.DConnecter.X, setH),
				        new Point(schC3.DConnecter1.X, setH), schC3.DConnecter1
			        },setFlag,canvas, schPathList);
		        SetPath("RToVdcD", schR.DConnecter,
			        new Point[]
			        {
				        new Point(schR.DConnecter.X, setH)
			        },setFlag,canvas, schPathList);
	        }
	        else
	        {
		        // Without Vdc, the rails end on R's U and D connectors, so R closes both rails at
		        // the right.
		        setH = Canvas.GetTop(schFrameRec) + a * 10 / 64 * 414 / 644; //设置PWM1A和R连接的横向导线的高度
		        SetPath("PWM1AToVdc", schPWM1A.UConnecter,
			        new Point[]
			        {
				        new Point(schPWM1A.UConnecter.X, setH),
				        new Point(schR.UConnecter.X, setH), schR.UConnecter
			        },setFlag,canvas, schPathList);
		        setH = Canvas.GetTop(schFrameRec) + a * 37 / 64 * 414 / 644;
		        SetPath("PWM1BToVdc", schPWM1B.DConnecter,
			        new Point[]
			        {
				        new Point(schPWM1B.DConnecter.X, setH),
				        new Point(schR.DConnecter.X, setH), schR.DConnecter
			        }, setFlag,canvas,schPathList);
	        }
	      
	        // Both branches above leave setH at the bottom rail height. It is reset to the top
	        // rail here before the remaining top stubs.
	        setH = Canvas.GetTop(schFrameRec) + a * 10 / 64 * 414 / 644;
	        SetPath("PWM3AToVdc", schPWM3A.UConnecter,
		        new Point[]
		        {
			        new Point(schPWM3A.UConnecter.X, setH)
		        },setFlag,canvas,schPathList);

	        SetPath("C2ToVdcU", schC2.UConnecter,
		        new Point[]
		        {
			        new Point(schC2.UConnecter.X, setH)
		        },setFlag,canvas, schPathList);

	        // This two-segment elbow runs from Vac's U connector up or down to L1's row and then
	        // across into L1's left connector.
	        SetPath("VacToL1", schVac.UConnecter,
		        new Point[]
		        {
			        new Point(schVac.UConnecter.X, schL1.LConnecter.Y), schL1.LConnecter
		        },setFlag,canvas, schPathList);
	        SetPath("L1ToiL1", schL1.RConnecter,
		        new Point[]
		        {
			        schIL1.LConnecter
		        },setFlag,canvas, schPathList);
	        SetPath("iL1ToPWM1A", schIL1.RConnecter,
		        new Point[]
		        {
			        new Point(schPWM1A.DConnecter.X, schIL1.RConnecter.Y)
		        },setFlag,canvas, schPathList);
	        // C1's U connector is joined up to L1's row at C1's own x, so the stub meets the upper
	        // input wire between Vac and L1.
	        SetPath("C1ToL1", schC1.UConnecter,
		        new Point[]
		        {
			        new Point(schC1.UConnecter.X, schL1.RConnecter.Y)
		        },setFlag,canvas, schPathList);
	        
	        // The lower input wire leaves Vac's D connector, turns onto iac's row and enters iac.
	        // iacToPWM3B then continues to the x of PWM3B's U connector, which is the midpoint of
	        // the PWM3 leg.
	        SetPath("VacToiac", schVac.DConnecter,
		        new Point[]
		        {
			        new Point(schVac.DConnecter.X, schIac.LConnecter.Y), schIac.LConnecter
		        },setFlag,canvas, schPathList);
	        SetPath("iacToPWM3B", schIac.RConnecter,
		        new Point[]
		        {
			        new Point(schPWM3B.UConnecter.X, schIac.RConnecter.Y)
		        },setFlag,canvas, schPathList);
	        SetPath("C1ToPWM3B", schC1.DConnecter1,
		        new Point[]
		        {
			        new Point(schC1.DConnecter1.X, schIac.RConnecter.Y)
		        },setFlag,canvas, schPathList);

	        // Each leg is closed by a straight wire from the upper switch's D connector to the
	        // lower switch's U connector.
	        SetPath("PWM1AToPWM1B", schPWM1A.DConnecter,
		        new Point[]
		        {
			        schPWM1B.UConnecter
		        },setFlag,canvas, schPathList);
	        SetPath("PWM3AToPWM3B", schPWM3A.DConnecter,
		        new Point[]
		        {
			        schPWM3B.UConnecter
		        },setFlag,canvas, schPathList);

	        // Reset to the bottom rail height for the PWM3B and C2 bottom stubs, because setH was
	        // left at the top rail.
	        setH = Canvas.GetTop(schFrameRec) + a * 37 / 64 * 414 / 644;
	        SetPath("PWM3BToVdc", schPWM3B.DConnecter,
		        new Point[]
		        {
			        new Point(schPWM3B.DConnecter.X, setH)
		        },setFlag,canvas, schPathList);
	        SetPath("C2ToVdcD", schC2.DConnecter1,
		        new Point[]
		        {
			        new Point(schC2.DConnecter1.X, setH)
		        },setFlag,canvas, schPathList);
	        // Gate arrows for ISOD1 and D1 follow the same pattern as ISOD2: a pair offset ±a/70,
	        // running from the driver's U connector to 38/64.
	        setH = Canvas.GetTop(schFrameRec) + a * 38 / 64 * 414 / 644;
	        SetArrowLineBlack("ArrowISOD1ToPWM1BR", new Point(schISOD1.UConnecter.X - a / 70, schISOD1.UConnecter.Y),
		        new Point(schISOD1.UConnecter.X - a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowISOD1ToPWM1BL", new Point(schISOD1.UConnecter.X + a / 70, schISOD1.UConnecter.Y),
		        new Point(schISOD1.UConnecter.X + a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowD1ToPWM3BR", new Point(schD1.UConnecter.X - a / 70, schD1.UConnecter.Y),
		        new Point(schD1.UConnecter.X - a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowD1ToPWM3BL", new Point(schD1.UConnecter.X + a / 70, schD1.UConnecter.Y),
		        new Point(schD1.UConnecter.X + a / 70, setH), setFlag,canvas, scheFrameRec,schArrowLineList);
	        setH = Canvas.GetTop(schFrameRec) + a * 103 / 128 * 414 / 644;
	        SetArrowLineBlack("ArrowMCUToISOD1R", new Point(schISOD1.DConnecter.X - a / 70, setH),
		        new Point(schISOD1.DConnecter.X - a / 70, schISOD1.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowMCUToISOD1L", new Point(schISOD1.DConnecter.X + a / 70, setH),
		        new Point(schISOD1.DConnecter.X + a / 70, schISOD1.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowMCUToD1R", new Point(schD1.DConnecter.X - a / 70, setH),
		        new Point(schD1.DConnecter.X - a / 70, schD1.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetArrowLineBlack("ArrowMCUToD1L", new Point(schD1.DConnecter.X + a / 70, setH),
		        new Point(schD1.DConnecter.X + a / 70, schD1.DConnecter.Y), setFlag,canvas, scheFrameRec,schArrowLineList);
	        var setW = 0d;
	        // The green tap lines start at x = 7/112, between Vac (9/224) and TR1 (10/112). They
	        // run from the upper and lower input rows to TR1's first and second connectors.
	        setW = Canvas.GetLeft(schFrameRec) + a * 7 / 112; //设置横线的长度
	        SetPathWithStroke("VacToTR1U", new Point(setW, schL1.LConnecter.Y),
		        new Point[]
		        {
			        new Point(setW, schTR1.Connecter1.Y), schTR1.Connecter1
		        },Brushes.MediumSeaGreen,setFlag,canvas, schPathList);
	        SetPathWithStroke("VacToTR1D", new Point(setW, schIac.LConnecter.Y),
		        new Point[]
		        {
			        new Point(setW, schTR1.Connecter2.Y), schTR1.Connecter2
		        },Brushes.MediumSeaGreen, setFlag,canvas, schPathList);
	        // TR1's output line runs right to 14/112. The path named "Vac" lives in the path list,
	        // so it does not clash with the Vac element in the sigama list.
	        setW = Canvas.GetLeft(schFrameRec) + a * 14 / 112; //设置横线的长度

	        SetPathWithStroke("Vac", schTR1.Connecter3,
		        new Point[]
		        {
			        new Point(setW, schTR1.Connecter3.Y)
		        },Brushes.MediumSeaGreen,setFlag,canvas, schPathList);
	        // 63/128 is the shared end height for the iac and vac arrows. setW still holds 14/112
	        // when the vac arrow is drawn, so that arrow hangs from the end of TR1's output line.
	        setH = Canvas.GetTop(schFrameRec) + a * 63 / 128 * 414 / 644;
	        SetArrowLineWithStroke("Arrowiac", schIac.Center, new Point(schIac.Center.X, setH),
		        Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("iac", "iac", new Point(schIac.Center.X + a * 20d / 1000, setH),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
	        var schIacT = schTextBlockList.Where(t => t.Name == "iac")
		        .First();
	        SetArrowLineWithStroke("ArrowVac", new Point(setW, schTR1.Connecter3.Y), new Point(setW, setH),
		        Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("vac", "vac", new Point(setW + a * 20d / 1000, setH),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
	        var schVacT = schTextBlockList.Where(t => t.Name == "vac")
		        .First();
	        // TR2's inputs start at R's connector x on rows 40/128 and 56/128. They run right to x
	        // = 45/56, then turn to TR2's first and second connectors.
	        setW = Canvas.GetLeft(schFrameRec) + a * 45 / 56;
	        setH = Canvas.GetTop(schFrameRec) + a * 40 / 128 * 414 / 644;
	        SetPathWithStroke("RToTR2U", new Point(schR.UConnecter.X, setH),
		        new Point[]
		        {
			        new Point(setW, setH), new Point(setW, schTR2.Connecter1.Y), schTR2.Connecter1
		        },Brushes.MediumSeaGreen,setFlag,canvas, schPathList);
	        setH = Canvas.GetTop(schFrameRec) + a * 56 / 128 * 414 / 644;
	        SetPathWithStroke("RToTR2D", new Point(schR.DConnecter.X, setH),
		        new Point[]
		        {
			        new Point(setW, setH), new Point(setW, schTR2.Connecter2.Y), schTR2.Connecter2
		        },Brushes.MediumSeaGreen,setFlag,canvas, schPathList);
	        // TR2's output runs right to x = 49/56, and the vbus arrow drops from there to 54/128,
	        // with its label 20/1000 of the width to the right.
	        setW = Canvas.GetLeft(schFrameRec) + a * 49 / 56;
	        setH = Canvas.GetTop(schFrameRec) + a * 54 / 128 * 414 / 644;
	        SetPathWithStroke("TR2ToVbus", schTR2.Connecter3,
		        new Point[]
		        {
			        new Point(setW, schTR2.Connecter3.Y)
		        },Brushes.MediumSeaGreen,setFlag,canvas, schPathList);
	        SetArrowLineWithStroke("ArrowVbus", new Point(setW, schTR2.Connecter3.Y), new Point(setW, setH),
		        Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("vbus", "vbus", new Point(setW + a * 20d / 1000,  setH),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag,canvas, schTextBlockList);
	        var schVbusT = schTextBlockList.Where(t => t.Name == "vbus")
		        .First();
	        
	        // The iL1 current arrow ends at 51/128, the same height as iL2's, so both labels line
	        // up.
	        setH = Canvas.GetTop(schFrameRec) + a * 51 / 128 * 414 / 644;
	        SetArrowLineWithStroke("ArrowiL1", schIL1.Center, new Point(schIL1.Center.X, setH),
		        Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("iL1", "iL_1", new Point(schIL1.Center.X + a * 20d / 1000, setH),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag,canvas, schTextBlockList);
	        var schIL1T = schTextBlockList.Where(t => t.Name == "iL1")
		        .First();
	        // Each MCU input arrow is a short horizontal line from x = 14/56 to 259/896 of the
	        // width, with its label 30/1000 right and 23/1000 up. For example, with a = 896 and
	        // Left = 0, the arrow runs from 224 to 259 and the label sits at x = 250.88, 20.608
	        // above the arrow.
	        setW = Canvas.GetLeft(schFrameRec) + a * 14 / 56;
	        setH = Canvas.GetTop(schFrameRec) + a * 104 / 128 * 414 / 644;
	        SetArrowLineWithStroke("ArrowiL1ToMCU", new Point(setW, setH),new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("iL12", "iL_1", new Point(setW + a * 30d / 1000, setH - a*23d/1000),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
	        var schIL1T2 = schTextBlockList.Where(t => t.Name == "iL12")
		        .First();
	        // The two-channel layout stacks the rows at 104, 109, 114 and 119/128 to fit iL2.
	        // Otherwise only vac and iac follow iL1, at 110 and 117/128. Both cases end with vbus
	        // at 124/128.
	        if (scheme.ID.Contains("AC<->DC: CCM: 两路: "))
	        {
		        setH = Canvas.GetTop(schFrameRec) + a * 109 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowiL2ToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("iL22", "iL_2", new Point(setW + a * 30d / 1000, setH - a * 23d / 1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schIL2T2 = schTextBlockList.Where(t => t.Name == "iL22")
			        .First();
		        setH = Canvas.GetTop(schFrameRec) + a * 114 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowVacToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("vac2", "vac", new Point(setW + a * 30d / 1000, setH - a*23d/1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schVacT2 = schTextBlockList.Where(t => t.Name == "vac2")
			        .First();
		        setH = Canvas.GetTop(schFrameRec) + a * 119 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowiacToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("iac2", "iac", new Point(setW + a * 30d / 1000, setH - a*23d/1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schIacT2 = schTextBlockList.Where(t => t.Name == "iac2")
			        .First();
	        }
	        else
	        {
		        setH = Canvas.GetTop(schFrameRec) + a * 110 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowVacToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("vac2", "vac", new Point(setW + a * 30d / 1000, setH - a * 23d / 1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schVacT2 = schTextBlockList.Where(t => t.Name == "vac2")
			        .First();
		        setH = Canvas.GetTop(schFrameRec) + a * 117 / 128 * 414 / 644;
		        SetArrowLineWithStroke("ArrowiacToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
		        SetTextBlockWithStroke("iac2", "iac", new Point(setW + a * 30d / 1000, setH - a * 23d / 1000),
			        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
		        var schIacT2 = schTextBlockList.Where(t => t.Name == "iac2")
			        .First();
	        }
	        
	        setH = Canvas.GetTop(schFrameRec) + a * 124 / 128 * 414 / 644;
	        SetArrowLineWithStroke("ArrowVbusToMCU", new Point(setW, setH), new Point(Canvas.GetLeft(schFrameRec) + a*259/896,setH), Brushes.MediumSeaGreen, setFlag,canvas, scheFrameRec,schArrowLineList);
	        SetTextBlockWithStroke("Vbus2", "vbus", new Point(setW + a * 30d / 1000, setH - a*23d/1000),
		        schFrameRec.Width * 1 / 30, 0, 15, Brushes.MediumSeaGreen, setFlag, canvas, schTextBlockList);
	        var schVbusT2 = schTextBlockList.Where(t => t.Name == "Vbus2")
		        .First();
	        // The first matching test wins, so the more specific IDs are checked before
	        // "CCM_Inverter_". Both CCM_PFC+CCM_Inverter cases draw two opposing arrows and two
	        // titles, while the last two cases draw one arrow and one title taken from the ID.
	        if (scheme.ID.Contains("两路交错CCM_PFC+CCM_Inverter"))
	        {
		        setH = Canvas.GetTop(schFrameRec) + a * 8 / 64 * 414 / 644;
		        SetArrowLineBlack("ArrowPFC",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 460 / 896 + a / 70, setH), setFlag, canvas, scheFrameRec,
			        schArrowLineList);
		        SetArrowLineBlack("ArrowInv",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 810 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 590 / 896 + a / 70, setH),
			        setFlag, canvas, scheFrameRec, schArrowLineList);
		        setH = Canvas.GetTop(schFrameRec) + a * 2 / 64 * 414 / 644;
		        SetTextBlockWithStroke("交错CCM_PFC", "交错CCM_PFC", new Point(
				        Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schF1 =
			        schTextBlockList.Where(t => t.Name == "交错CCM_PFC")
				        .First();
		        SetTextBlockWithStroke("交错CCM_Inverter", "交错CCM_Inverter", new Point(
				        Canvas.GetLeft(schFrameRec) + a * 600 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schF2 =
			        schTextBlockList.Where(t => t.Name == "交错CCM_Inverter")
				        .First();
	        }
	        else if (scheme.ID.Contains("单路CCM_PFC+CCM_Inverter"))
	        {
		        setH = Canvas.GetTop(schFrameRec) + a * 8 / 64 * 414 / 644;
		        SetArrowLineBlack("ArrowPFC",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 460 / 896 + a / 70, setH), setFlag, canvas, scheFrameRec,
			        schArrowLineList);
		        SetArrowLineBlack("ArrowInv",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 810 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 590 / 896 + a / 70, setH),
			        setFlag, canvas, scheFrameRec, schArrowLineList);
		        setH = Canvas.GetTop(schFrameRec) + a * 2 / 64 * 414 / 644;
		        SetTextBlockWithStroke("单路CCM_PFC", "单路CCM_PFC", new Point(
				        Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schF1 =
			        schTextBlockList.Where(t => t.Name == "单路CCM_PFC")
				        .First();
		        SetTextBlockWithStroke("单路CCM_Inverter", "单路CCM_Inverter", new Point(
				        Canvas.GetLeft(schFrameRec) + a * 600 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schF2 =
			        schTextBlockList.Where(t => t.Name == "单路CCM_Inverter")
				        .First();
	        }
	        else if (scheme.ID.Contains("CCM_Inverter_"))
	        {
		        setH = Canvas.GetTop(schFrameRec) + a * 8 / 64 * 414 / 644;
		        SetArrowLineBlack("ArrowInv",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 810 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH), setFlag, canvas, scheFrameRec,
			        schArrowLineList);
		        setH = Canvas.GetTop(schFrameRec) + a * 2 / 64 * 414 / 644;
		        // Split(':')[3] needs at least three colons in the ID, or it throws
		        // IndexOutOfRangeException. The fourth part has all spaces removed: "a: b: c: d e"
		        // gives "de". The result serves as both the element's name and its shown text.
		        var schName = scheme.ID.Split(':')[3].Replace(" ", "");
		        SetTextBlockWithStroke(schName, schName, new Point(
				        Canvas.GetLeft(schFrameRec) + a * 360 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schT1 =
			        schTextBlockList.Where(t => t.Name == schName)
				        .First();
	        }
	        else
	        {
		        // The fallback arrow points left to right from 330/896 to 630/896. In the
		        // "CCM_Inverter_" case the arrow instead runs right to left from 810/896 to
		        // 330/896.
		        setH = Canvas.GetTop(schFrameRec) + a * 8 / 64 * 414 / 644;
		        SetArrowLineBlack("ArrowPFC",
			        new Point(Canvas.GetLeft(schFrameRec) + a * 330 / 896 + a / 70, setH),
			        new Point(Canvas.GetLeft(schFrameRec) + a * 630 / 896 + a / 70, setH), setFlag, canvas, scheFrameRec,
			        schArrowLineList);
		        setH = Canvas.GetTop(schFrameRec) + a * 2 / 64 * 414 / 644;
		        var schName = scheme.ID.Split(':')[3].Replace(" ", "");
		        SetTextBlockWithStroke(schName, schName, new Point(
				        Canvas.GetLeft(schFrameRec) + a * 360 / 896 + a / 70, setH),
			        schFrameRec.Width * 1 / 30, 0, 32, Brushes.Black, setFlag, canvas, schTextBlockList);
		        var schT1 =
			        schTextBlockList.Where(t => t.Name == schName)
				        .First();
	        }
        }
    }
}
