/*
 * Draws a clock-tree diagram on the canvas inside clkFrameRec and then makes its frequency boxes
 * recompute live through WPF data bindings. Each element is created by a Set* helper under a name
 * and then fetched back by that name from MuxList, CLKInputList, CLKOutputList or CLKDivList.
 * Every element must therefore exist before the connection and binding steps read its connectors
 * or controls. All coordinates are fractions of the frame width, so the diagram scales with
 * clkFrameRec. Lines are drawn between element connectors, then one-way bindings and
 * multi-bindings derive each output's text from selectors and upstream boxes, with converters
 * setting backgrounds and tooltips. Substring tests on the selected footprint's name decide which
 * optional blocks are created, placed and wired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace PinConfig
{
	public partial class MainWindow : Window
	{

		/// <summary>
		/// Creates, connects and binds the whole diagram in one pass. setFlag is only forwarded
		/// unchanged to every Set* helper and is not read here otherwise. All elements are created
		/// before the connection section, because that section and the bindings after it read
		/// connector positions and controls from elements made earlier in this method.
		/// </summary>
		private void SetCLKDiagramM039(bool setFlag)
		{
			// All geometry is scaled from this width. The frame height is taken as frameWidth * 3
			// / 5, so row k of 14 sits at Top + frameWidth*3/5*k/14. With frameWidth 1400 that
			// height is 840 and each row step is 60, so row 2 is Top + 120. frameWidth is a
			// double, so fractions such as 706/1400 are evaluated in floating point and are not
			// truncated.
			double frameWidth = clkFrameRec.Width;

			// Options for the HRC combobox; it starts at index 0, which is "16".
			List<string> aList = new List<string>() { "16", "20" };
			// Seven divider options from /1 to /64, shared by the bus dividers. The defaults used
			// below are index 0 (/1), 1 (/2) and 3 (/8).
			List<string> bList = new List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64" };
			// A shorter list used only by TPIUCKS, whose default index 2 selects /4.
			List<string> cList = new List<string>() { "/1", "/2", "/4" };
			// Source choices for PERICKS. The ADCLK and ADCCLK converters receive this combobox's
			// SelectedIndex rather than its text, so reordering these entries changes what each
			// index means to those converters.
			List<string> dList = new List<string>() { "PCLK2|4", "PLLHR", "PLLHQ" };
			// Options for USBCKS, which defaults to index 9, "NoUse". The UCLK converter receives
			// the SelectedIndex, so the position of each entry matters.
			List<string> eList = new List<string>() { "SYSCK/2", "SYSCK/3", "SYSCK/4", "SYSCK/5", "SYSCK/6", "SYSCK/7", "SYSCK/8", "PLLHR", "PLLHQ", "NoUse" };
			// Same as eList except that the last entry is "XTAL" instead of "NoUse". The CAN
			// divider defaults to the last index (9), so it starts on "XTAL".
			List<string> e2List = new List<string>() { "SYSCK/2", "SYSCK/3", "SYSCK/4", "SYSCK/5", "SYSCK/6", "SYSCK/7", "SYSCK/8", "PLLHR", "PLLHQ","XTAL" };
			List<string> fList = new List<string>();
			List<string> gList = new List<string>();
			List<string> iList = new List<string>();

			// iList holds /1 through /24: 24 entries, because the loop stops before 25. PLLHM
			// defaults to index 0, which is /1.
			for (int i = 1; i < 25; i++) iList.Add("/" + i.ToString());
			// fList holds *20 through *480, which is 461 entries. PLLHN's default index 40 selects
			// *60 (20 + 40).
			for (int i = 20; i < 481; i++) fList.Add("*" + i.ToString());
			// gList holds /2 through /16, which is 15 entries. The PLLHR, PLLHQ and PLLHP dividers
			// default to index 2, which is /4.
			for (int i = 2; i < 17; i++) gList.Add("/" + i.ToString());

			#region Set CKSW
			// targetName is reused as the lookup key for every element. Each Where lambda captures
			// the variable itself, but First() runs the query at once, so reassigning the variable
			// afterwards does not affect earlier lookups.
			string targetName = "CKSW";
			// Places the six-input CKSW mux at 196/360 of the width and 81/140 of the frame
			// height. The 1 and true arguments go to SetMux6 as they are.
			SetMux6(targetName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 196 / 360, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 81 / 140), 1, true, setFlag);
			// The cast is needed because later code uses GetInput1 through GetInput6, GetOutput
			// and RadioButton1 through RadioButton5. First() throws InvalidOperationException if
			// no element with this name was registered, and the cast throws if the element found
			// is of another type.
			var mux = (GARLATIXMux6)MuxList.Where(mux1 => mux1.Name == targetName).First();
			#endregion

			#region Set XTAL、XTAL32、HRC、MRC、LRC、SWDTLRC CLKINPUTs
			// The six clock inputs share one column at Left + frameWidth/8 and sit on rows 2, 4,
			// 8, 10, 12 and 13 of 14.
			targetName = "XTAL(4~25M)";
			// Among the text-box inputs, this is the only one whose bool before setFlag is false;
			// XTAL32, MRC, LRC and SWDTLRC pass true. Its text feeds the PLL, SYSCK and CAN
			// calculations.
			SetCLKInputWithTB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 14), "8", false, setFlag);
			var clkIn = CLKInputList.Where(ip => ip.Name == targetName).First();
			// Caps the typed XTAL value at 8 characters.
			clkIn.TBox.MaxLength = 8;
			// handledEventsToo is true, so this key filter still runs when the text box has
			// already marked the key event as handled.
			clkIn.TBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

			targetName = "XTAL32(K)";
			// Its text reaches SYSCK only through the value paired with CKSW's third radio button.
			SetCLKInputWithTB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 4 / 14), "32.768", true, setFlag);
			var clkIn2 = CLKInputList.Where(ip => ip.Name == targetName).First();

			targetName = "HRC(M)";
			// Unlike the other inputs, HRC is a combobox over aList. Its Text is one of the shared
			// inputs to every PLL and SYSCK multi-binding.
			SetCLKInputWithCB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 8 / 14), aList, 0, setFlag);
			var clkIn3 = CLKInputList.Where(ip => ip.Name == targetName).First();

			targetName = "MRC(M)";
			// MRC's text is paired with CKSW's fifth radio button in the SYSCK binding.
			SetCLKInputWithTB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 10 / 14), "8", true, setFlag);
			var clkIn4 = CLKInputList.Where(ip => ip.Name == targetName).First();

			targetName = "LRC(K)";
			// LRC's text is the last value of the SYSCK binding and has no radio-button state of
			// its own.
			SetCLKInputWithTB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 12 / 14), "32.768", true, setFlag);
			var clkIn5 = CLKInputList.Where(ip => ip.Name == targetName).First();

			targetName = "SWDTLRC(K)";
			// The default "10" is mirrored one way into SWDTCLK at the end of this method.
			SetCLKInputWithTB(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 13 / 14), "10", true, setFlag);
			var clkIn6 = CLKInputList.Where(ip => ip.Name == targetName).First();
			#endregion

			
			#region Set HCLK、EXCLK、PCLK0、PCLK1、PCLK3、TPIUCLK、ADCLK、ADCCLK、UCLK、CANnCLK、SWDTCLK CLKOUTPUTs
			// Declared outside the branches so that later code can reach both outputs. clkOut2
			// stays null on HC32F334 footprints, because EXCLK is not created there.
			HDSCCLKOutput clkOut = null;
			HDSCCLKOutput clkOut2 = null;
			// This is a substring test on the footprint name. On HC32F334, HCLK takes row 2 of 14
			// and there is no EXCLK. Otherwise HCLK uses row 1 and EXCLK uses row 2.
			if (this.selectedFootPrint.Name.Contains("HC32F334"))
			{
				targetName = "HCLK(K)";
				// System outputs sit at 7/8 of the width and pass 6 to SetCLKOutput; the PLL
				// outputs further down pass 3.
				SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 14), 6, true, setFlag);
				clkOut = CLKOutputList.Where(op => op.Name == targetName).First();

			}
			else
			{
				targetName = "HCLK(K)";
				SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1 / 14), 6, true, setFlag);
				clkOut = CLKOutputList.Where(op => op.Name == targetName).First();

				targetName = "EXCLK(K)";
				SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 14), 6, true, setFlag);
				clkOut2 = CLKOutputList.Where(op => op.Name == targetName).First();
			}

			// PCLK0, PCLK1, PCLK3, TPIUCLK, ADCLK and ADCCLK fill rows 3 to 8 in turn.
			targetName = "PCLK0(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 3 / 14), 6, true, setFlag);
			var clkOut3 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PCLK1(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 4 / 14), 6, true, setFlag);
			var clkOut4 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PCLK3(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 5 / 14), 6, true, setFlag);
			var clkOut5 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "TPIUCLK(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 6 / 14), 6, true, setFlag);
			var clkOut6 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "ADCLK(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 7 / 14), 6, true, setFlag);
			var clkOut7 = CLKOutputList.Where(op => op.Name == targetName).First();
				

			targetName = "ADCCLK(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 8 / 14), 6, true, setFlag);
			var clkOut8 = CLKOutputList.Where(op => op.Name == targetName).First();

			// Stays null unless the footprint name contains HC32F472 or HC32A472. Every later use
			// of it is guarded by that same test.
			HDSCCLKOutput clkOut9 = null;
			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				targetName = "UCLK(K)";
				// UCLK takes row 9. Row 10 is never used, so on HC32F334 footprints a gap is left
				// between ADCCLK and the CAN output.
				SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 9 / 14), 6, true, setFlag);
				clkOut9 = CLKOutputList.Where(op => op.Name == targetName).First();
			}
			// The name depends on the footprint. The lookup below reuses the name chosen here, so
			// both must stay in step.
			targetName = this.selectedFootPrint.Name.Contains("HC32F334") ? "MCANnCLK(K)" : "CANnCLK(K)";
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 11 / 14), 6, true, setFlag);
			var clkOut10 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "SWDTCLK(K)";
			// SWDTCLK sits on row 13, the same row as the SWDTLRC input, so the arrow between them
			// is horizontal.
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 13 / 14), 6, true, setFlag);
			var clkOut12 = CLKOutputList.Where(op => op.Name == targetName).First();

			#endregion

			#region Set HCLKS、EXCKS、PCLK0S、PCLK1S、PCLK3S、TPIUCKS、PCLK2S、PCLK4S CLKDIVs
			// Dividers sit at 41/64 of the width, on the same rows as their outputs. This lets
			// each arrow from divOutX run straight across to its output connector.
			HDSCCLKDiv clkDiv = null;
			HDSCCLKDiv clkDiv2 = null;
			if (selectedFootPrint.Name.Contains("HC32F334"))
			{
				targetName = "HCLKS";
				// On HC32F334 the HCLKS divider moves to row 2 to match HCLK, which keeps the
				// straight arrow between them horizontal.
				SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 14), bList, 0, setFlag);
				clkDiv = CLKDivList.Where(div => div.Name == targetName).First();
			}
			else
			{
				targetName = "HCLKS";
				SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1 / 14), bList, 0, setFlag);
				clkDiv = CLKDivList.Where(div => div.Name == targetName).First();

				targetName = "EXCKS";
				// EXCKS starts at index 1, which is /2.
				SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 14), bList, 1, setFlag);
				clkDiv2 = CLKDivList.Where(div => div.Name == targetName).First();
			}

			targetName = "PCLK0S";
			// PCLK0S starts at /1 (index 0).
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 3 / 14), bList, 0, setFlag);
			var clkDiv3 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PCLK1S";
			// PCLK1S starts at /2 (index 1).
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 4 / 14), bList, 1, setFlag);
			var clkDiv4 = CLKDivList.Where(div => div.Name == targetName).First();
			
			targetName = "PCLK3S";
			// PCLK3S starts at /8 (index 3).
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 5 / 14), bList, 3, setFlag);
			var clkDiv5 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "TPIUCKS";
			// TPIUCKS uses cList and starts at /4 (index 2).
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 6 / 14), cList, 2, setFlag);
			var clkDiv6 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PCLK2S";
			// PCLK2S starts at /8 (index 3).
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 7 / 14), bList, 3, setFlag);
			var clkDiv7 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PCLK2(K)";
			// The PCLK2 output box stays in the divider column rather than the output column. It
			// sits at 706/1400 of the frame height, just below PCLK2S on row 7 (700/1400).
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 706 / 1400), 6, false, setFlag);
			var clkOut11 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PCLK4S";
			// PCLK4S starts at /2 (index 1) on row 8.
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 8 / 14), bList, 1, setFlag);
			var clkDiv8 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PCLK4(K)";
			// Placed at 806/1400, just below PCLK4S on row 8 (800/1400), in the same way as PCLK2.
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 806 / 1400), 6, false, setFlag);
			var clkOut13 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "SYSCK(K)";
			// SYSCK sits at 906/1400 of the height, just below row 9. The CKSW output line and the
			// SYSCK trunk are drawn at its connector's Y, and its text feeds every SYSCK-based
			// divider binding.
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 367 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 906 / 1400), 6, false, setFlag);
			var clkOut14 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PERICKS";
			// PERICKS sits in a second column at 515/640 of the width, on row 15/28 (7.5 of 14).
			// That is midway between ADCLK (row 7) and ADCCLK (row 8), which its trunk feeds.
			SetCLKDiv(targetName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 15 / 28), dList, 0, setFlag);
			var clkDiv9 = CLKDivList.Where(div => div.Name == targetName).First();

			// Stays null unless the footprint is HC32F472 or HC32A472, in the same way as clkOut9.
			HDSCCLKDiv clkDiv10 = null;
			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				targetName = "USBCKS";
				// USBCKS sits on row 9 beside UCLK and defaults to index 9, "NoUse".
				SetCLKDiv(targetName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 9 / 14), eList, 9, setFlag);
				clkDiv10 = CLKDivList.Where(div => div.Name == targetName).First();
			}
			targetName = this.selectedFootPrint.Name.Contains("HC32F334") ? "MCANnCKS" : "CANnCKS";
			// e2List.Count() - 1 evaluates to 9, so the default stays on the final "XTAL" entry
			// even if entries are added before it.
			SetCLKDiv(targetName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 11 / 14), e2List, e2List.Count() - 1, setFlag);
			var clkDiv11 = CLKDivList.Where(div => div.Name == targetName).First();
			// The CAN divider's combobox gets a tinted background and a tooltip saying the
			// selection is for demonstration only and that the real settings belong to the MCAN
			// module.
			clkDiv11.CBox.Background = Brushes.LightGoldenrodYellow; clkDiv11.CBox.ToolTip = new ToolTip() { Content = "For demonstration only! Please refer to MCAN module for the actual settings!", Background= Brushes.LightGoldenrodYellow };
			#endregion



			#region Set PLLSRC MUX2
			targetName = "PLLSRC";
			// The two-input PLLSRC mux sits at 9/50 of the width and a quarter of the height. Its
			// RadioButton1 IsChecked is the first value of every PLL multi-binding.
			SetMux2(targetName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 9 / 50, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1 / 4), true, true, setFlag);
			// The cast is required for GetInput1, GetInput2, GetOutput and RadioButton1.
			var mux2 = (GARLATIXMux2)MuxList.Where(mux1 => mux1.Name == targetName).First();
			#endregion

			#region Set PLL M、N、R、Q、P CLKDIVs & CLKOUTs
			targetName = "PLLHM";
			// PLLHM sits on row 7/28, which is the same quarter height as PLLSRC, so the arrow
			// from PLLSRC's output to it is straight.
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 7 / 28), iList, 0, setFlag);
			var clkDiv12 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PLLHN";
			// PLLHN starts at index 40, which is *60. It shares the PLLSRC row.
			SetCLKDiv(targetName, frameWidth / 40, 3, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 20, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 7 / 28), fList, 40, setFlag);
			var clkDiv13 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PLLHRS";
			// The R, Q and P post-dividers share the column at 11/25 of the width, on rows 1/14,
			// 7/28 and 6/14 respectively.
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1 / 14), gList, 2, setFlag);
			var clkDiv14 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PLLHR(M)";
			// The PLLHR output sits in the same column at 106/1400, just under PLLHRS (100/1400).
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 106 / 1400), 3, false, setFlag);
			var clkOut15 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PLLHQS";
			// PLLHQS shares PLLHN's row (7/28), so the arrow between them is horizontal.
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 7 / 28), gList, 2, setFlag);
			var clkDiv15 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PLLHQ(M)";
			// Placed at 356/1400, just under PLLHQS at 350/1400.
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 356 / 1400), 3, false, setFlag);
			var clkOut16 = CLKOutputList.Where(op => op.Name == targetName).First();

			targetName = "PLLHPS";
			SetCLKDiv(targetName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 6 / 14), gList, 2, setFlag);
			var clkDiv16 = CLKDivList.Where(div => div.Name == targetName).First();

			targetName = "PLLHP(M)";
			// Placed at 606/1400, just under PLLHPS at 600/1400.
			SetCLKOutput(targetName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 606 / 1400), 3, false, setFlag);
			var clkOut17 = CLKOutputList.Where(op => op.Name == targetName).First();
			#endregion


			#region Connect each elements
			// x is reused as the horizontal position of each vertical trunk in turn. The inputs
			// get different fractions of 1600 (210, 224, 238, 340, 594), so their vertical lines
			// do not overlap.
			double x = Canvas.GetLeft(clkFrameRec) + frameWidth * 224 / 1600;

			// The XTAL line runs right to the trunk and then down to CKSW input 2's row. The
			// junction dot and two arrows below branch it to PLLSRC input 1 and CKSW input 2.
			SetPath("PathXTAL2CANCLK", clkIn.GetConnector(), new Point[] { new Point(x, clkIn.GetConnector().Y), new Point(x, mux.GetInput2().Y) }, setFlag);
			// Junction dots are offset right by frameWidth/2400 and sized frameWidth/240, both
			// relative to the trunk x.
			SetPoint("PointXTAL2PLLSRC", new Point(x + frameWidth / 2400, mux2.GetInput1().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowXTAL2PLLSRC", new Point(x, mux2.GetInput1().Y), mux2.GetInput1(), setFlag);
			SetArrowLineBlack("ArrowXTAL2CKSW", new Point(x, mux.GetInput2().Y), mux.GetInput2(), setFlag);

			// The XTAL32 trunk sits at 210/1600, just left of XTAL's trunk at 224, so the two
			// lines cross without merging.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 210 / 1600;
			SetPath("PathXTAL322CKSW", clkIn2.GetConnector(), new Point[] { new Point(x, clkIn2.GetConnector().Y), new Point(x, mux.GetInput3().Y) }, setFlag);
			SetArrowLineBlack("ArrowXTAL322CKSW", new Point(x, mux.GetInput3().Y), mux.GetInput3(), setFlag);

			// The HRC trunk runs down to PLLSRC input 2's row.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 238 / 1600;
			SetPath("PathHRC2PLLSRC", clkIn3.GetConnector(), new Point[] { new Point(x, clkIn3.GetConnector().Y), new Point(x, mux2.GetInput2().Y) }, setFlag);
			SetArrowLineBlack("ArrowHRC2PLLSRC", new Point(x, mux2.GetInput2().Y), mux2.GetInput2(), setFlag);
			// Marks where the HRC line splits. The path below continues from this junction, at
			// HRC's own row, down to CKSW input 4.
			SetPoint("PointHRC2CKSW", new Point(x + frameWidth / 2400, clkIn3.GetConnector().Y), frameWidth / 240, setFlag);
			SetPath("PathHRC2CKSW", new Point(x + frameWidth / 2400, clkIn3.GetConnector().Y), new Point[] { new Point(x, mux.GetInput4().Y) }, setFlag);
			SetArrowLineBlack("ArrowHRC2CKSW", new Point(x, mux.GetInput4().Y), mux.GetInput4(), setFlag);

			// The MRC trunk sits at 340/1600 and ends at CKSW input 5.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 340 / 1600;
			SetPath("PathMRC2CKSW", clkIn4.GetConnector(), new Point[] { new Point(x, clkIn4.GetConnector().Y), new Point(x, mux.GetInput5().Y) }, setFlag);
			SetArrowLineBlack("ArrowMRC2CKSW", new Point(x, mux.GetInput5().Y), mux.GetInput5(), setFlag);
			
			// The LRC trunk sits at 594/1600, the same x used below for the PLLHN branch. Its line
			// is drawn as two separate segments: across, then down to CKSW input 6.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 594 / 1600;
			SetPath("PathLRC2CKSW1", clkIn5.GetConnector(), new Point[] { new Point(x, clkIn5.GetConnector().Y) }, setFlag);
			SetPath("PathLRC2CKSW2", new Point(x, clkIn5.GetConnector().Y), new Point[] { new Point(x, mux.GetInput6().Y) }, setFlag);
			SetArrowLineBlack("ArrowLRC2CKSW", new Point(x, mux.GetInput6().Y), mux.GetInput6(), setFlag);

			// Drawn as a direct arrow, because SWDTLRC and SWDTCLK are both on row 13.
			SetArrowLineBlack("SWDTRC2SWDTCLK", clkIn6.GetConnector(), clkOut12.GetConnector(), setFlag);
			SetArrowLineBlack("ArrowPLLSRC2MPLLM", mux2.GetOutput(), clkDiv12.GetInput(), setFlag);

			// The arrow starts from a fixed x at PLLHM's output row rather than from the divider's
			// output point, and ends at PLLHN's input.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 457 / 1600;
			SetArrowLineBlack("ArrowMPLLM2MPLLN", new Point(x, clkDiv12.GetOutput().Y), clkDiv13.GetInput(), setFlag);

			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 587 / 1600;
			// Taken at 587/1600, this arrow enters PLLHQS on PLLHN's own row. The R and P branches
			// leave from the junction at 594/1600 below.
			SetArrowLineBlack("ArrowMPLLN2MPLLQ", new Point(x, clkDiv13.GetOutput().Y), clkDiv15.GetInput(), setFlag);

			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 594 / 1600;
			SetPoint("PointMPLLN2MPLLR", new Point(x + frameWidth / 2400, clkDiv13.GetOutput().Y), frameWidth / 240, setFlag);
			// A single vertical line at 594/1600 spans from PLLHRS's row to PLLHPS's row. The two
			// arrows below turn off it into those dividers.
			SetPath("PathMPLLR2MPLLP", new Point(x, clkDiv14.GetInput().Y), new Point[] { new Point(x, clkDiv16.GetInput().Y) }, setFlag);

			SetArrowLineBlack("ArrowMPLLN2MPLLR", new Point(x, clkDiv14.GetInput().Y), clkDiv14.GetInput(), setFlag);
			SetArrowLineBlack("ArrowMPLLN2MPLLP", new Point(x, clkDiv16.GetInput().Y), clkDiv16.GetInput(), setFlag);

			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 713 / 1600;
			// Fixed-length stubs start at 713/1600 on each post-divider's output row. With
			// frameWidth 1600 each stub is 18 units long.
			double path1Len = frameWidth * 18 / 1600;
			SetPath("PathMPLLRS2MPLLR", new Point(x, clkDiv14.GetOutput().Y), new Point[] { new Point(x + path1Len, clkDiv14.GetOutput().Y) }, setFlag);
			SetPath("PathMPLLQS2mPLLQ", new Point(x, clkDiv15.GetOutput().Y), new Point[] { new Point(x + path1Len, clkDiv15.GetOutput().Y) }, setFlag);
			SetPath("PathMPLLPS2MPLLP", new Point(x, clkDiv16.GetOutput().Y), new Point[] { new Point(x + path1Len, clkDiv16.GetOutput().Y) }, setFlag);

			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 803 / 1600;
			// The arrow into CKSW input 1 starts at 803/1600 on that input's row. Input 1 is
			// paired with the PLLHP text in the SYSCK binding.
			SetArrowLineBlack("ArrowMPLLP2CKSW", new Point(x, mux.GetInput1().Y), mux.GetInput1(), setFlag);

			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 944 / 1600;
			// The horizontal line on SYSCK's row begins at CKSW's output X and ends at 944/1600.
			SetPath("PathCKSW2SYSCK", new Point(mux.GetOutput().X, clkOut14.GetConnector().Y), new Point[] { new Point(x, clkOut14.GetConnector().Y) }, setFlag);
			// The SYSCK trunk at 914/1600 runs from SYSCK's row to HCLKS's input row. Every
			// divider fed from SYSCK branches off this x.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 914 / 1600;
			SetPoint("PointSYSCKOut", new Point(x + frameWidth / 2400, clkOut14.GetConnector().Y), frameWidth / 240, setFlag);
			SetPath("PathSYSCKOut", new Point(x, clkOut14.GetConnector().Y), new Point[] { new Point(x, clkDiv.GetInput().Y) }, setFlag);
			SetArrowLineBlack("ArrowSYSCK2HCLKS", new Point(x, clkDiv.GetInput().Y), clkDiv.GetInput(), setFlag);

			// Every divider-to-output arrow starts at this shared x.
			double divOutX = Canvas.GetLeft(clkFrameRec) + frameWidth * 1034 / 1600;
			SetArrowLineBlack("ArrowHCLKS2HCLK", new Point(divOutX, clkDiv.GetOutput().Y), clkOut.GetConnector(), setFlag);

			// EXCKS is wired only for HC32F472 and HC32A472 footprints.
			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				SetPoint("PointSYSCKToEXCKS", new Point(x + frameWidth / 2400, clkDiv2.GetInput().Y), frameWidth / 240, setFlag);
				SetArrowLineBlack("ArrowSYSCK2EXCKS", new Point(x, clkDiv2.GetInput().Y), clkDiv2.GetInput(), setFlag);
				SetArrowLineBlack("ArrowEXCKS2EXCLK", new Point(divOutX, clkDiv2.GetOutput().Y), clkOut2.GetConnector(), setFlag);
			}
			// Each SYSCK divider follows the same three steps: a junction on the trunk at the
			// divider's input row, an arrow into the divider, and an arrow from divOutX to its
			// output box.
			SetPoint("PointSYSCKToPCLK0S", new Point(x + frameWidth / 2400, clkDiv3.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2PCLK0S", new Point(x, clkDiv3.GetInput().Y), clkDiv3.GetInput(), setFlag);
			SetArrowLineBlack("ArrowPCLK0S2PCLK0", new Point(divOutX, clkDiv3.GetOutput().Y), clkOut3.GetConnector(), setFlag);

			SetPoint("PointSYSCKToPCLK1S", new Point(x + frameWidth / 2400, clkDiv4.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2PCLK1S", new Point(x, clkDiv4.GetInput().Y), clkDiv4.GetInput(), setFlag);
			SetArrowLineBlack("ArrowPCLK1S2PCLK1", new Point(divOutX, clkDiv4.GetOutput().Y), clkOut4.GetConnector(), setFlag);

			SetPoint("PointSYSCKToPCLK3S", new Point(x + frameWidth / 2400, clkDiv5.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2PCLK3S", new Point(x, clkDiv5.GetInput().Y), clkDiv5.GetInput(), setFlag);
			SetArrowLineBlack("ArrowPCLK3S2PCLK3", new Point(divOutX, clkDiv5.GetOutput().Y), clkOut5.GetConnector(), setFlag);

			SetPoint("PointSYSCKToTPIUCKS", new Point(x + frameWidth / 2400, clkDiv6.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2TPIUCKS", new Point(x, clkDiv6.GetInput().Y), clkDiv6.GetInput(), setFlag);
			SetArrowLineBlack("ArrowTPIUCKS2TPIUCK", new Point(divOutX, clkDiv6.GetOutput().Y), clkOut6.GetConnector(), setFlag);

			SetPoint("PointSYSCKToPCLK2S", new Point(x + frameWidth / 2400, clkDiv7.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2PCLK2S", new Point(x, clkDiv7.GetInput().Y), clkDiv7.GetInput(), setFlag);
			// PCLK2 gets a short stub instead of an arrow, because its output box sits in the
			// divider column, just below PCLK2S.
			SetPath("PathPCLK2S2PCLK2", new Point(divOutX, clkDiv7.GetOutput().Y), new Point[] { new Point(divOutX + frameWidth * 18 / 1600, clkDiv7.GetOutput().Y) }, setFlag);

			SetPoint("PointSYSCKToPCLK4S", new Point(x + frameWidth / 2400, clkDiv8.GetInput().Y), frameWidth / 240, setFlag);
			SetArrowLineBlack("ArrowSYSCK2PCLK4S", new Point(x, clkDiv8.GetInput().Y), clkDiv8.GetInput(), setFlag);
			// PCLK4 is handled the same way as PCLK2: a short stub to its box in the divider
			// column.
			SetPath("PathPCLK4S2PCLK4", new Point(divOutX, clkDiv8.GetOutput().Y), new Point[] { new Point(divOutX + frameWidth * 18 / 1600, clkDiv8.GetOutput().Y) }, setFlag);

			// The PERICKS trunk at 1359/1600 runs right from the divider's output and then down to
			// ADCLK's row.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 1359 / 1600;
			SetPath("PathPERICKS2ADCLK", clkDiv9.GetOutput(), new Point[] { new Point(x, clkDiv9.GetOutput().Y), new Point(x, clkOut7.GetConnector().Y) }, setFlag);
			SetArrowLineBlack("ArrowPERICKS2ADCLK", new Point(x, clkOut7.GetConnector().Y), clkOut7.GetConnector(), setFlag);

			// A junction on PERICKS's output row, where a second vertical line goes down to
			// ADCCLK.
			SetPoint("PointPERICKS2ADCCLK", new Point(x + frameWidth / 2400, clkDiv9.GetOutput().Y), frameWidth / 240, setFlag);
			SetPath("PathPERICKS2ADCCLK", new Point(x, clkDiv9.GetOutput().Y), new Point[] { new Point(x, clkOut8.GetConnector().Y) }, setFlag);
			SetArrowLineBlack("ArrowPERICKS2ADCCLK", new Point(x, clkOut8.GetConnector().Y), clkOut8.GetConnector(), setFlag);

			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				// Guarded because clkDiv10 and clkOut9 are null on other footprints.
				SetArrowLineBlack("ArrowUSBCKS2UCLK", clkDiv10.GetOutput(), clkOut9.GetConnector(), setFlag);
			}
			// Drawn as a direct arrow, because the CAN divider and its output share row 11.
			SetArrowLineBlack("ArrowCANnCKS2CANnCLK", clkDiv11.GetOutput(), clkOut10.GetConnector(), setFlag);


			// Left rail of the diagram. It starts at 2/120 of the frame height and is split into
			// segments that stop frameWidth/120 above each input connector and resume
			// frameWidth/160 below it, leaving gaps around the inputs. With frameWidth 1200 the
			// gap is 10 above and 7.5 below each connector.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 119 / 1024;
			double y = Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 120;
			SetPath("In1", new Point(x, y), new Point[] { new Point(x, clkIn.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("In2", new Point(x, clkIn.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkIn2.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("In3", new Point(x, clkIn2.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkIn3.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("In4", new Point(x, clkIn3.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkIn4.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("In5", new Point(x, clkIn4.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkIn5.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("In6", new Point(x, clkIn5.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkIn6.GetConnector().Y - frameWidth / 120) }, setFlag);
			// The last left segment ends at 118/120 of the frame height.
			SetPath("In7", new Point(x, clkIn6.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 118 / 120) }, setFlag);

			// Right rail at 895/1024 of the width. It uses the same gap scheme around each output
			// connector.
			x = Canvas.GetLeft(clkFrameRec) + frameWidth * 895 / 1024;
			SetPath("Out1", new Point(x, y), new Point[] { new Point(x, clkOut.GetConnector().Y - frameWidth / 120) }, setFlag);
			// On HC32F334 there is no EXCLK, so Out2 runs from HCLK straight to PCLK0 and no Out3
			// is drawn.
			if (this.selectedFootPrint.Name.Contains("HC32F334"))
				SetPath("Out2", new Point(x, clkOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut3.GetConnector().Y - frameWidth / 120) }, setFlag);
			else
			{
				SetPath("Out2", new Point(x, clkOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut2.GetConnector().Y - frameWidth / 120) }, setFlag);
				SetPath("Out3", new Point(x, clkOut2.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut3.GetConnector().Y - frameWidth / 120) }, setFlag);
			}
			SetPath("Out4", new Point(x, clkOut3.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut4.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("Out5", new Point(x, clkOut4.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut5.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("Out6", new Point(x, clkOut5.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut6.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("Out7", new Point(x, clkOut6.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut7.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("Out8", new Point(x, clkOut7.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut8.GetConnector().Y - frameWidth / 120) }, setFlag);
			// On HC32F334 Out9 skips UCLK and runs from ADCCLK to the CAN output.
			if (this.selectedFootPrint.Name.Contains("HC32F334"))
				SetPath("Out9", new Point(x, clkOut8.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut10.GetConnector().Y - frameWidth / 120) }, setFlag);
			else
			{
				SetPath("Out9", new Point(x, clkOut8.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut9.GetConnector().Y - frameWidth / 120) }, setFlag);
				SetPath("Out10", new Point(x, clkOut9.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut10.GetConnector().Y - frameWidth / 120) }, setFlag);
			}
			// Out13 runs from the CAN output to SWDTCLK, and Out14 runs from there to 118/120 of
			// the height.
			SetPath("Out13", new Point(x, clkOut10.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, clkOut12.GetConnector().Y - frameWidth / 120) }, setFlag);
			SetPath("Out14", new Point(x, clkOut12.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 118 / 120) }, setFlag);
			#endregion

			// The XTAL box's background and tooltip come from its own Text through one-way
			// converters, so they update as the user types.
			Binding xtalBinding = new Binding("Text") { Source = clkIn.TBox, Mode = BindingMode.OneWay, Converter = new L010XTALBackgroundBindingConverter() };
			clkIn.TBox.SetBinding(TextBox.BackgroundProperty, xtalBinding);
			Binding xtalToolTipBinding = new Binding("Text") { Source = clkIn.TBox, Mode = BindingMode.OneWay, Converter = new L010XTALToolTipBindingConverter() };
			clkIn.TBox.SetBinding(TextBox.ToolTipProperty, xtalToolTipBinding);

			// These four Binding objects are shared by several MultiBindings below. A MultiBinding
			// hands values to its converter in the order they were added, so the sequence PLLSRC
			// state, XTAL text, HRC text, PLLHM text is part of each converter's contract.
			Binding pllsrcIsChecked1Binding = new Binding("IsChecked") { Source = mux2.RadioButton1 };
			Binding clkInTextBinding = new Binding("Text") { Source = clkIn.TBox };
			Binding hrcCBTextBinding = new Binding("Text") { Source = clkIn3.CBox };
			Binding clkDiv12CBTextBinding = new Binding("Text") { Source = clkDiv12.CBox };
			MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding.Bindings.Add(pllsrcIsChecked1Binding); multiBinding.Bindings.Add(clkInTextBinding); multiBinding.Bindings.Add(hrcCBTextBinding); multiBinding.Bindings.Add(clkDiv12CBTextBinding);
			// The same four ordered inputs drive both the background and the tooltip of PLLHM's
			// combobox. Both converters are constructed with 1 and 25.
			multiBinding.Converter = new L010PLLMBackGroundMultiBindingConverter(1, 25);
			clkDiv12.CBox.SetBinding(TextBox.BackgroundProperty, multiBinding);
			MultiBinding multiBinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding2.Bindings.Add(pllsrcIsChecked1Binding); multiBinding2.Bindings.Add(clkInTextBinding); multiBinding2.Bindings.Add(hrcCBTextBinding); multiBinding2.Bindings.Add(clkDiv12CBTextBinding);
			multiBinding2.Converter = new L010PLLMToolTipMultiBindingConverter(1, 25);
			clkDiv12.CBox.SetBinding(TextBox.ToolTipProperty, multiBinding2);

			// PLLHN's own text is appended as a fifth value after the four shared ones. Its
			// background and tooltip converters receive 240 and 480.
			Binding clkDiv13CBTextBinding = new Binding("Text") { Source = clkDiv13.CBox };
			MultiBinding multiBinding3 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding3.Bindings.Add(pllsrcIsChecked1Binding); multiBinding3.Bindings.Add(clkInTextBinding); multiBinding3.Bindings.Add(hrcCBTextBinding); multiBinding3.Bindings.Add(clkDiv12CBTextBinding); multiBinding3.Bindings.Add(clkDiv13CBTextBinding);
			multiBinding3.Converter = new L010PLLNBackGroundMultiBindingConverter(240,480);
			clkDiv13.CBox.SetBinding(TextBox.BackgroundProperty, multiBinding3);
			MultiBinding multiBinding4 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding4.Bindings.Add(pllsrcIsChecked1Binding); multiBinding4.Bindings.Add(clkInTextBinding); multiBinding4.Bindings.Add(hrcCBTextBinding); multiBinding4.Bindings.Add(clkDiv12CBTextBinding); multiBinding4.Bindings.Add(clkDiv13CBTextBinding);
			multiBinding4.Converter = new L010PLLNToolTipMultiBindingConverter(240,480);
			clkDiv13.CBox.SetBinding(TextBox.ToolTipProperty, multiBinding4);

			// The PLLHQ output text comes from the five PLL inputs plus PLLHQS's text as the sixth
			// value. The PLLHP and PLLHR outputs below use the same converter type with their own
			// divider in that last slot.
			Binding clkDiv15CBTextBinding = new Binding("Text") { Source = clkDiv15.CBox };
			MultiBinding multiBinding5 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding5.Bindings.Add(pllsrcIsChecked1Binding); multiBinding5.Bindings.Add(clkInTextBinding); multiBinding5.Bindings.Add(hrcCBTextBinding); multiBinding5.Bindings.Add(clkDiv12CBTextBinding); multiBinding5.Bindings.Add(clkDiv13CBTextBinding); multiBinding5.Bindings.Add(clkDiv15CBTextBinding);
			multiBinding5.Converter = new L010PLLMultiBindingConverter();
			// The output box's Text is set one way, so it recomputes whenever any of its six
			// sources changes.
			clkOut16.TBox.SetBinding(TextBox.TextProperty, multiBinding5);

			Binding clkDiv16CBTextBinding = new Binding("Text") { Source = clkDiv16.CBox };
			MultiBinding multiBinding6 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding6.Bindings.Add(pllsrcIsChecked1Binding); multiBinding6.Bindings.Add(clkInTextBinding); multiBinding6.Bindings.Add(hrcCBTextBinding); multiBinding6.Bindings.Add(clkDiv12CBTextBinding); multiBinding6.Bindings.Add(clkDiv13CBTextBinding); multiBinding6.Bindings.Add(clkDiv16CBTextBinding);
			multiBinding6.Converter = new L010PLLMultiBindingConverter();
			clkOut17.TBox.SetBinding(TextBox.TextProperty, multiBinding6);

			Binding clkDiv14CBTextBinding = new Binding("Text") { Source = clkDiv14.CBox };
			MultiBinding multiBinding7 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding7.Bindings.Add(pllsrcIsChecked1Binding); multiBinding7.Bindings.Add(clkInTextBinding); multiBinding7.Bindings.Add(hrcCBTextBinding); multiBinding7.Bindings.Add(clkDiv12CBTextBinding); multiBinding7.Bindings.Add(clkDiv13CBTextBinding); multiBinding7.Bindings.Add(clkDiv14CBTextBinding);
			multiBinding7.Converter = new L010PLLMultiBindingConverter();
			clkOut15.TBox.SetBinding(TextBox.TextProperty, multiBinding7);

			// The CKSW radio states, together with the texts of the sources drawn to each CKSW
			// input, feed the SYSCK calculation.
			Binding xtalIsChecked1Binding = new Binding("IsChecked") { Source = mux.RadioButton1 };
			Binding clkOut17TBTextBinding = new Binding("Text") { Source = clkOut17.TBox };
			Binding xtalIsChecked2Binding = new Binding("IsChecked") { Source = mux.RadioButton2 };
			Binding xtalIsChecked3Binding = new Binding("IsChecked") { Source = mux.RadioButton3 };
			Binding clkIn2TBTextBinding = new Binding("Text") { Source = clkIn2.TBox };
			Binding xtalIsChecked4Binding = new Binding("IsChecked") { Source = mux.RadioButton4 };
			Binding xtalIsChecked5Binding = new Binding("IsChecked") { Source = mux.RadioButton5 };
			Binding clkIn4TBTextBinding = new Binding("Text") { Source = clkIn4.TBox };
			Binding clkIn5TBTextBinding = new Binding("Text") { Source = clkIn5.TBox };
			MultiBinding multiBinding8 = new MultiBinding() { Mode = BindingMode.OneWay };
			// The values arrive in pairs: RadioButton1 with the PLLHP output text, RadioButton2
			// with XTAL, RadioButton3 with XTAL32, RadioButton4 with HRC, and RadioButton5 with
			// MRC. The LRC text comes last with no state of its own. This follows the order of the
			// lines drawn to CKSW inputs 1 to 6.
			multiBinding8.Bindings.Add(xtalIsChecked1Binding); multiBinding8.Bindings.Add(clkOut17TBTextBinding); multiBinding8.Bindings.Add(xtalIsChecked2Binding); multiBinding8.Bindings.Add(clkInTextBinding); multiBinding8.Bindings.Add(xtalIsChecked3Binding); multiBinding8.Bindings.Add(clkIn2TBTextBinding); multiBinding8.Bindings.Add(xtalIsChecked4Binding); multiBinding8.Bindings.Add(hrcCBTextBinding); multiBinding8.Bindings.Add(xtalIsChecked5Binding); multiBinding8.Bindings.Add(clkIn4TBTextBinding); multiBinding8.Bindings.Add(clkIn5TBTextBinding);
			multiBinding8.Converter = new L010SYSCKMultiBindingConverter();
			// The SYSCK box is itself bound. Every SYSCK divider binding below reads its Text, so
			// any change to the mux or a source cascades through the whole tree.
			clkOut14.TBox.SetBinding(TextBox.TextProperty, multiBinding8);

			// This SYSCK text binding is shared by each SYSCK-based output calculation that
			// follows.
			Binding clkOut14TBTextBinding = new Binding("Text") { Source = clkOut14.TBox };
			Binding clkDivCBTextBinding = new Binding("Text") { Source = clkDiv.CBox };
			MultiBinding multiBinding9 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding9.Bindings.Add(clkOut14TBTextBinding); multiBinding9.Bindings.Add(clkDivCBTextBinding);
			// HCLK's text is derived from SYSCK's text and HCLKS's selected text, in that order.
			multiBinding9.Converter = new L010PCLKMultiBindingConverter();
			clkOut.TBox.SetBinding(TextBox.TextProperty, multiBinding9);

			// HCLK's background and tooltip come from its own text, with 120000 given to each
			// converter.
			Binding clkOutBackgroundBinding = new Binding("Text") { Source = clkOut.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter(120000) };
			clkOut.TBox.SetBinding(TextBox.BackgroundProperty, clkOutBackgroundBinding);
			Binding clkOutToolTipBinding = new Binding("Text") { Source = clkOut.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter(120000) };
			clkOut.TBox.SetBinding(TextBox.ToolTipProperty, clkOutToolTipBinding);

			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				// EXCLK repeats the HCLK pattern with 100000. It exists only on HC32F472 and
				// HC32A472 footprints.
				Binding clkDiv2CBTextBinding = new Binding("Text") { Source = clkDiv2.CBox };
				MultiBinding multiBinding10 = new MultiBinding() { Mode = BindingMode.OneWay };
				multiBinding10.Bindings.Add(clkOut14TBTextBinding); multiBinding10.Bindings.Add(clkDiv2CBTextBinding);
				multiBinding10.Converter = new L010PCLKMultiBindingConverter();
				clkOut2.TBox.SetBinding(TextBox.TextProperty, multiBinding10);

				Binding clkOut2BackgroundBinding = new Binding("Text") { Source = clkOut2.TBox, Converter = new L010HCLKBackgroundBindingConverter(100000) };
				clkOut2.TBox.SetBinding(TextBox.BackgroundProperty, clkOut2BackgroundBinding);
				Binding clkOut2ToolTipBinding = new Binding("Text") { Source = clkOut2.TBox, Converter = new L010HCLKToolTipBindingConverter(100000) };
				clkOut2.TBox.SetBinding(TextBox.ToolTipProperty, clkOut2ToolTipBinding);
			}

			// PCLK0's text is derived from SYSCK and PCLK0S.
			Binding clkDiv3CBTextBinding = new Binding("Text") { Source = clkDiv3.CBox };
			MultiBinding multiBinding11 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding11.Bindings.Add(clkOut14TBTextBinding); multiBinding11.Bindings.Add(clkDiv3CBTextBinding);
			multiBinding11.Converter = new L010PCLKMultiBindingConverter();
			clkOut3.TBox.SetBinding(TextBox.TextProperty, multiBinding11);

			// The HCLK and PCLK0 texts are shared by the PCLK0, PCLK1 and PCLK3 range checks, and
			// HCLK's text by the later checks as well.
			Binding clkOutTBTextBinding = new Binding("Text") { Source = clkOut.TBox };
			Binding clkOut3TBTextbinding = new Binding("Text") { Source = clkOut3.TBox };
			MultiBinding multiBinding12 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding12.Bindings.Add(clkOutTBTextBinding); multiBinding12.Bindings.Add(clkOut3TBTextbinding);
			// For PCLK0 the check receives HCLK's text first and PCLK0's text second, with 120000.
			multiBinding12.Converter = new L032PCLK0BackGroundMultiBindingConverter(120000);
			clkOut3.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding12);
			MultiBinding multiBinding13 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding13.Bindings.Add(clkOutTBTextBinding); multiBinding13.Bindings.Add(clkOut3TBTextbinding);
			multiBinding13.Converter = new L032PCLK0ToolTipMultiBindingConverter(120000);
			clkOut3.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding13);

			// PCLK1's text is derived from SYSCK and PCLK1S.
			Binding clkDiv4CBTextBinding = new Binding("Text") { Source = clkDiv4.CBox };
			MultiBinding multiBinding14 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding14.Bindings.Add(clkOut14TBTextBinding); multiBinding14.Bindings.Add(clkDiv4CBTextBinding);
			multiBinding14.Converter = new L010PCLKMultiBindingConverter();
			clkOut4.TBox.SetBinding(TextBox.TextProperty, multiBinding14);

			Binding clkOut4TBTextbinding = new Binding("Text") { Source = clkOut4.TBox };
			MultiBinding multiBinding15 = new MultiBinding() { Mode = BindingMode.OneWay };
			// The PCLK1 check receives its own text first, then HCLK and PCLK0, with 60000.
			multiBinding15.Bindings.Add(clkOut4TBTextbinding); multiBinding15.Bindings.Add(clkOutTBTextBinding); multiBinding15.Bindings.Add(clkOut3TBTextbinding);
			multiBinding15.Converter = new L010PCLK1BackGroundMultiBindingConverter(60000);
			clkOut4.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding15);
			MultiBinding multiBinding16 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding16.Bindings.Add(clkOut4TBTextbinding); multiBinding16.Bindings.Add(clkOutTBTextBinding); multiBinding16.Bindings.Add(clkOut3TBTextbinding);
			multiBinding16.Converter = new L010PCLK1ToolTipMultiBindingConverter(60000);
			clkOut4.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding16);

			// PCLK3's text is derived from SYSCK and PCLK3S.
			Binding clkDiv5CBTextBinding = new Binding("Text") { Source = clkDiv5.CBox };
			MultiBinding multiBinding17 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding17.Bindings.Add(clkOut14TBTextBinding); multiBinding17.Bindings.Add(clkDiv5CBTextBinding);
			multiBinding17.Converter = new L010PCLKMultiBindingConverter();
			clkOut5.TBox.SetBinding(TextBox.TextProperty, multiBinding17);

			Binding clkOut5TBTextbinding = new Binding("Text") { Source = clkOut5.TBox };
			MultiBinding multiBinding18 = new MultiBinding() { Mode = BindingMode.OneWay };
			// The PCLK3 check uses the same value order as PCLK1: its own text, HCLK, then PCLK0.
			multiBinding18.Bindings.Add(clkOut5TBTextbinding); multiBinding18.Bindings.Add(clkOutTBTextBinding); multiBinding18.Bindings.Add(clkOut3TBTextbinding);
			multiBinding18.Converter = new L010PCLK3BackGroundMultiBindingConverter(60000);
			clkOut5.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding18);
			MultiBinding multiBinding19 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding19.Bindings.Add(clkOut5TBTextbinding); multiBinding19.Bindings.Add(clkOutTBTextBinding); multiBinding19.Bindings.Add(clkOut3TBTextbinding);
			multiBinding19.Converter = new L010PCLK3ToolTipMultiBindingConverter(60000);
			clkOut5.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding19);

			// TPIUCLK's text is derived from SYSCK and TPIUCKS.
			Binding clkDiv6CBTextBinding = new Binding("Text") { Source = clkDiv6.CBox };
			MultiBinding multiBinding20 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding20.Bindings.Add(clkOut14TBTextBinding); multiBinding20.Bindings.Add(clkDiv6CBTextBinding);
			multiBinding20.Converter = new L010PCLKMultiBindingConverter();
			clkOut6.TBox.SetBinding(TextBox.TextProperty, multiBinding20);

			// TPIUCLK is checked against its own text only, with 30000.
			Binding clkOut6BackgroundBinding = new Binding("Text") { Source = clkOut6.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter(30000) };
			clkOut6.TBox.SetBinding(TextBox.BackgroundProperty, clkOut6BackgroundBinding);
			Binding clkOut6ToolTipBinding = new Binding("Text") { Source = clkOut6.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter(30000) };
			clkOut6.TBox.SetBinding(TextBox.ToolTipProperty, clkOut6ToolTipBinding);

			// PCLK2S's text binding is kept because the PCLK4 check below reads it too.
			Binding clkDivPCLK2SCBTextBinding = new Binding("Text") { Source = clkDiv7.CBox };
			MultiBinding multiBinding21 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding21.Bindings.Add(clkOut14TBTextBinding); multiBinding21.Bindings.Add(clkDivPCLK2SCBTextBinding);
			multiBinding21.Converter = new L010PCLKMultiBindingConverter();
			clkOut11.TBox.SetBinding(TextBox.TextProperty, multiBinding21);

			Binding clkOut11TBTextbinding = new Binding("Text") { Source = clkOut11.TBox };
			MultiBinding multiBinding22 = new MultiBinding() { Mode = BindingMode.OneWay };
			// The PCLK2 check receives its own text and HCLK's text, with 60000.
			multiBinding22.Bindings.Add(clkOut11TBTextbinding); multiBinding22.Bindings.Add(clkOutTBTextBinding);
			multiBinding22.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
			clkOut11.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding22);
			MultiBinding multiBinding23 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding23.Bindings.Add(clkOut11TBTextbinding); multiBinding23.Bindings.Add(clkOutTBTextBinding);
			multiBinding23.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
			clkOut11.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding23);

			// PCLK4's text is derived from SYSCK and PCLK4S.
			Binding clkDiv8CBTextBinding = new Binding("Text") { Source = clkDiv8.CBox };
			MultiBinding multiBinding24 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding24.Bindings.Add(clkOut14TBTextBinding); multiBinding24.Bindings.Add(clkDiv8CBTextBinding);
			multiBinding24.Converter = new L010PCLKMultiBindingConverter();
			clkOut13.TBox.SetBinding(TextBox.TextProperty, multiBinding24);

			Binding clkOut13TBTextbinding = new Binding("Text") { Source = clkOut13.TBox };
			MultiBinding multiBinding25 = new MultiBinding() { Mode = BindingMode.OneWay };
			// The PCLK4 check receives its own text, HCLK, the PCLK2S text and the PCLK4S text.
			// Its converters get 60000 and false.
			multiBinding25.Bindings.Add(clkOut13TBTextbinding); multiBinding25.Bindings.Add(clkOutTBTextBinding); multiBinding25.Bindings.Add(clkDivPCLK2SCBTextBinding); multiBinding25.Bindings.Add(clkDiv8CBTextBinding);
			multiBinding25.Converter = new L010PCLK4BackGroundMultiBindingConverter(60000, false);
			clkOut13.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding25);
			MultiBinding multiBinding26 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding26.Bindings.Add(clkOut13TBTextbinding); multiBinding26.Bindings.Add(clkOutTBTextBinding); multiBinding26.Bindings.Add(clkDivPCLK2SCBTextBinding); multiBinding26.Bindings.Add(clkDiv8CBTextBinding);
			multiBinding26.Converter = new L010PCLK4ToolTipMultiBindingConverter(60000, false);
			clkOut13.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding26);

			// The PLLHR and PLLHQ output texts and PERICKS's SelectedIndex are shared by the ADCLK
			// and ADCCLK calculations.
			Binding clkOut15TBTextBinding = new Binding("Text") { Source = clkOut15.TBox };
			Binding clkOut16TBTextBinding = new Binding("Text") { Source = clkOut16.TBox };
			Binding clkDiv9CBSLCIndexBinding = new Binding("SelectedIndex") { Source = clkDiv9.CBox };
			MultiBinding multiBinding27 = new MultiBinding() { Mode = BindingMode.OneWay };
			// ADCLK receives the PCLK2 text, PLLHR, PLLHQ and then the selector index. The first
			// three follow the order of dList's entries.
			multiBinding27.Bindings.Add(clkOut11TBTextbinding); multiBinding27.Bindings.Add(clkOut15TBTextBinding); multiBinding27.Bindings.Add(clkOut16TBTextBinding); multiBinding27.Bindings.Add(clkDiv9CBSLCIndexBinding);
			multiBinding27.Converter = new L010ADCLKMultiBindingConverter();
			clkOut7.TBox.SetBinding(TextBox.TextProperty, multiBinding27);

			Binding clkOut7TBTextbinding = new Binding("Text") { Source = clkOut7.TBox };
			MultiBinding multiBinding28 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding28.Bindings.Add(clkOut7TBTextbinding); multiBinding28.Bindings.Add(clkOutTBTextBinding);
			// ADCLK reuses the PCLK2 range converters against HCLK.
			multiBinding28.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
			clkOut7.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding28);
			MultiBinding multiBinding29 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding29.Bindings.Add(clkOut7TBTextbinding); multiBinding29.Bindings.Add(clkOutTBTextBinding);
			multiBinding29.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
			clkOut7.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding29);

			MultiBinding multiBinding30 = new MultiBinding() { Mode = BindingMode.OneWay };
			// ADCCLK matches ADCLK except that its first value is PCLK4's text instead of PCLK2's.
			multiBinding30.Bindings.Add(clkOut13TBTextbinding); multiBinding30.Bindings.Add(clkOut15TBTextBinding); multiBinding30.Bindings.Add(clkOut16TBTextBinding); multiBinding30.Bindings.Add(clkDiv9CBSLCIndexBinding);
			multiBinding30.Converter = new L010ADCLKMultiBindingConverter();
			clkOut8.TBox.SetBinding(TextBox.TextProperty, multiBinding30);

			Binding clkOut8TBTextbinding = new Binding("Text") { Source = clkOut8.TBox };
			MultiBinding multiBinding31 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding31.Bindings.Add(clkOut8TBTextbinding); multiBinding31.Bindings.Add(clkOutTBTextBinding);
			// ADCCLK is also checked with the PCLK2 range converters.
			multiBinding31.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
			clkOut8.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding31);
			MultiBinding multiBinding32 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding32.Bindings.Add(clkOut8TBTextbinding); multiBinding32.Bindings.Add(clkOutTBTextBinding);
			multiBinding32.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
			clkOut8.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding32);

			// UCLK is bound only where USBCKS and UCLK were created.
			if (this.selectedFootPrint.Name.Contains("HC32F472") || this.selectedFootPrint.Name.Contains("HC32A472"))
			{
				Binding clkDiv10UCBSLCIndexBinding = new Binding("SelectedIndex") { Source = clkDiv10.CBox };
				MultiBinding multiBinding33 = new MultiBinding() { Mode = BindingMode.OneWay };
				// Values arrive as SYSCK, PLLHR, PLLHQ, then the USBCKS index; 7 is passed to the
				// converter.
				multiBinding33.Bindings.Add(clkOut14TBTextBinding); multiBinding33.Bindings.Add(clkOut15TBTextBinding); multiBinding33.Bindings.Add(clkOut16TBTextBinding); multiBinding33.Bindings.Add(clkDiv10UCBSLCIndexBinding);
				multiBinding33.Converter = new L010UCLKMultiBindingConverter(7);
				clkOut9.TBox.SetBinding(TextBox.TextProperty, multiBinding33);
				Binding clkOut9TBTextbinding = new Binding("Text") { Source = clkOut9.TBox, Mode = BindingMode.OneWay };
				MultiBinding multiBinding34 = new MultiBinding() { Mode = BindingMode.OneWay };
				// UCLK's background and tooltip depend on both its own text and the USBCKS index.
				multiBinding34.Bindings.Add(clkOut9TBTextbinding); multiBinding34.Bindings.Add(clkDiv10UCBSLCIndexBinding);
				multiBinding34.Converter = new L020UCLKBackgroundBindingConverter();
				clkOut9.TBox.SetBinding(TextBox.BackgroundProperty, multiBinding34);
				MultiBinding multiBinding35 = new MultiBinding() { Mode = BindingMode.OneWay };
				multiBinding35.Bindings.Add(clkOut9TBTextbinding); multiBinding35.Bindings.Add(clkDiv10UCBSLCIndexBinding);
				multiBinding35.Converter = new L020UCLKToolTipBindingConverter();
				clkOut9.TBox.SetBinding(TextBox.ToolTipProperty, multiBinding35);

			}

			// The CAN calculation uses the same converter type as UCLK, but XTAL's text is
			// inserted before the selector index. This matches e2List having "XTAL" where eList
			// has "NoUse".
			Binding clkDiv11CBSLCIndexBinding = new Binding("SelectedIndex") { Source = clkDiv11.CBox };
			MultiBinding multiBinding36 = new MultiBinding() { Mode = BindingMode.OneWay };
			multiBinding36.Bindings.Add(clkOut14TBTextBinding); multiBinding36.Bindings.Add(clkOut15TBTextBinding); multiBinding36.Bindings.Add(clkOut16TBTextBinding); multiBinding36.Bindings.Add(clkInTextBinding); multiBinding36.Bindings.Add(clkDiv11CBSLCIndexBinding);
			multiBinding36.Converter = new L010UCLKMultiBindingConverter(7);
			clkOut10.TBox.SetBinding(TextBox.TextProperty, multiBinding36);
			// The CAN output's own text is checked with 80000.
			Binding clkOut10BackgroundBinding = new Binding("Text") { Source = clkOut10.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter(80000) };
			clkOut10.TBox.SetBinding(TextBox.BackgroundProperty, clkOut10BackgroundBinding);
			Binding clkOut10ToolTipBinding = new Binding("Text") { Source = clkOut10.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter(80000) };
			clkOut10.TBox.SetBinding(TextBox.ToolTipProperty, clkOut10ToolTipBinding);

			// SWDTCLK simply shows the SWDTLRC text, updated one way.
			Binding clkIn6TBTextBinding = new Binding("Text") { Source = clkIn6.TBox, Mode = BindingMode.OneWay };
			clkOut12.TBox.SetBinding(TextBox.TextProperty, clkIn6TBTextBinding);
		}
	}
}
