/*
 * Draws a clock-tree diagram on the canvas area of clkFrameRec and links its controls with one-way
 * WPF data bindings, so each shown frequency is recomputed when a source value or selector
 * changes. SetCLKDiagramM020 first fills the option lists. It then places the system-clock mux,
 * the source inputs, the right-hand outputs, the bus dividers and the PLL stages, and looks each
 * element up again by name right after its helper call. Connector coordinates read from those
 * elements then position the paths, arrows and junction dots, so every placement must come before
 * the wiring that reads it. The binding section chains the source values through the PLL outputs
 * into SYSCK, and from SYSCK into the bus, peripheral and interface clocks. Extra CAN-related
 * elements exist only when the footprint name contains one of two substrings, and each later use
 * of them sits under the same test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
	//=========================================================
	// 20h ==>时钟图形设置
	//=========================================================
	private void SetCLKDiagramM020(bool setFlag)
	{
	    // 配置
	    double width = clkFrameRec.Width;

	    // Items for the HRC input combo box. SetCLKInputWithCB is given index 0, so "16" starts
	    // selected. The combo's Text, not its index, is later read by the PLL and SYSCK
	    // multibindings, so the strings must stay in a form their converters accept.
	    List<string> pllm_names = new List<string>() { "16", "20" };
	    // Seven power-of-two divider labels shared by all the bus dividers except TPIUCKS. The
	    // default indices passed below select "/1" for HCLKS and PCLK0S, "/2" for EXCKS, PCLK1S
	    // and PCLK4S, and "/4" for PCLK3S and PCLK2S. Each divider's combo Text is handed to
	    // L010PCLKMultiBindingConverter together with the SYSCK text.
	    List<string> hclks_names = new List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64" };
	    // Used only by TPIUCKS, which is created with index 2, so "/4" starts selected. Any
	    // default index passed with this list must stay within 0 to 2.
	    List<string> pclk012s_names = new List<string>() { "/1", "/2", "/4" };
	    // Items for PERICKS: one PCLK-side entry first, then the five PLL outputs. The ADCLK and
	    // ADCCLK multibindings add their PLL text values in this same order (PLLAR, PLLAQ, PLLAP,
	    // PLLHR, PLLHQ), after a PCLK text value and before the PERICKS SelectedIndex. Reordering
	    // these items without reordering those Add calls would misalign index and value.
	    List<string> xxxcks_names1 = new List<string>() { "PCLK2|4", "PLLAR", "PLLAQ", "PLLAP", "PLLHR", "PLLHQ" };
	    // Thirteen USBCKS items: seven SYSCK fractions, then the five PLL outputs, then "NoUse".
	    // USBCKS starts at index 3, which is "SYSCK/5". The UCLK binding reads USBCKS by
	    // SelectedIndex, so inserting or removing an item shifts what every later index means.
	    List<string> xxxcks_names2 = new List<string>() { "SYSCK/2", "SYSCK/3", "SYSCK/4", "SYSCK/5", "SYSCK/6", "SYSCK/7", "SYSCK/8",
		"PLLAR", "PLLAQ", "PLLAP", "PLLHR", "PLLHQ", "NoUse" };
	    // Same shape as xxxcks_names1, but with PCLK1 in the first slot. It is used by I2SnCKS,
	    // whose default index 2 selects "PLLAQ". The I2S clock multibinding likewise supplies the
	    // PCLK1 text first, then the five PLL texts, then this combo's SelectedIndex.
	    List<string> pclk1_names = new List<string>() { "PCLK1", "PLLAR", "PLLAQ", "PLLAP", "PLLHR", "PLLHQ"};
	    // Shared by CANnCKS and MCANnCKS. Both are created with Count() - 1, which is 12 here, so
	    // the final "XTAL" entry starts selected. Their multibindings supply the XTAL input text
	    // as an extra value just before the selected index.
	    List<string> pclk34s_names = new List<string>() { "SYSCK/2", "SYSCK/3", "SYSCK/4", "SYSCK/5", "SYSCK/6", "SYSCK/7", "SYSCK/8",
		"PLLAR", "PLLAQ", "PLLAP", "PLLHR", "PLLHQ", "XTAL" };
	    // The PLLAM divider range depends on the footprint. A matching name gives "/1" through
	    // "/25" (25 items, because the loop stops before 26); any other name gives "/2" through
	    // "/24" (23 items). PLLAM is created with index 0, so it starts on "/1" or on "/2"
	    // respectively.
	    List<string> pllam_names = new List<string>();
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
		for (int i = 1; i < 26; i++)
		    pllam_names.Add("/" + i.ToString());
	    }
	    else
	    {
		for (int i = 2; i < 25; i++)
		    pllam_names.Add("/" + i.ToString());
	    }
	    // "/1" through "/4" for the PLLHM divider, which starts at index 0 ("/1").
	    List<string> pllamns_names = new List<string>();
	    for (int i = 1; i < 5; i++)
		pllamns_names.Add("/" + i.ToString());
	    // Multiplier labels "*20" through "*480", 461 items in all. PLLAN starts at index 40,
	    // which is 20 + 40 = "*60". Shrinking the range below 41 items would make that default
	    // index invalid.
	    List<string> pllann_names = new List<string>();
	    for (int i = 20; i < 481; i++)
		pllann_names.Add("*" + i.ToString());
	    // Multiplier labels "*25" through "*150", 126 items. PLLHN starts at index 95, which is 25
	    // + 95 = "*120".
	    List<string> pllhn_names = new List<string>();
	    for (int i = 25; i < 151; i++)
		pllhn_names.Add("*" + i.ToString());
	    // Fifteen output-divider labels, "/2" through "/16", shared by all six PLL output
	    // dividers. PLLARS starts at index 3 ("/5"), PLLAQS and PLLAPS at 0 ("/2"), and PLLHRS,
	    // PLLHQS and PLLHPS at 2 ("/4").
	    List<string> pllns_names = new List<string>();
	    for (int i = 2; i < 17; i++)
		pllns_names.Add("/" + i.ToString());
            #region CKSW
            // The variable name serves as both the helper's name argument and the lookup key. The
            // Where lambda captures the variable itself, but First() runs the query at once, so
            // the current value is used before name is reassigned. First() throws
            // InvalidOperationException when no element has that exact name, so the two uses must
            // always match.
            string name = "CKSW";
	    // Every position is the frame's left or top plus a fraction of width, and the vertical
	    // span is taken as 3/5 of width, so the whole diagram scales with width alone. For width
	    // 1400 the mux sits 1400 * 196 / 360 ≈ 762.2 to the right and 840 * 81 / 140 = 486 down.
	    // width is a double, so these divisions do not truncate.
	    SetMux6(name, width / 30,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 196 / 360,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 81 / 140), 1, true, setFlag);
	    // The cast assumes the Mux6 helper stores a GARLATIXMux6 in MuxList under this name.
	    GARLATIXMux6 ckswOb = (GARLATIXMux6)MuxList.Where(mux => mux.Name == name).First();
	    #endregion
            #region input
            // The left-hand inputs share x = width / 8 and sit on a 14-row grid of the 3/5-width
            // span. For width 1400 one row is 60: XTAL is at 120, XTAL32 at 240, HRC at 480, MRC
            // at 600, LRC at 720 and SWDTRC at 780 below the frame top.
            name = "XTAL(4~25M)";
	    SetCLKInputWithTB(name, width / 60, new Point(Canvas.GetLeft(clkFrameRec) + width / 8.0, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), "8", false, setFlag);
	    HDSCCLKInput xtalInputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    // The XTAL text feeds the PLL, SYSCK and CAN multibindings, so input is limited to 8
	    // characters. The key handler is attached with handledEventsToo set to true, so
	    // TextBox_NumWithDot_KeyDown still runs when another handler has already marked the
	    // PreviewKeyDown event as handled.
	    xtalInputOb.TBox.MaxLength = 8;
	    xtalInputOb.TBox.AddHandler(UIElement.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

	    name = "XTAL32(K)";
	    SetCLKInputWithTB(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 4 / 14), "32.768", true, setFlag);
	    HDSCCLKInput xtal32InputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    name = "HRC(M)";
	    // HRC is the only source given as a combo box. Later bindings read hrcInputOb.CBox.Text,
	    // whereas the other sources are read through their TBox.
	    SetCLKInputWithCB(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 8 / 14), pllm_names, 0, setFlag);
	    HDSCCLKInput hrcInputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    name = "MRC(M)";
	    SetCLKInputWithTB(name, width / 60, new Point(Canvas.GetLeft(clkFrameRec) + width / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 10 / 14), "8", true, setFlag);
	    HDSCCLKInput mrcInputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    name = "LRC(K)";
	    SetCLKInputWithTB(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 12 / 14), "32.768", true, setFlag);
	    HDSCCLKInput lrcInputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    name = "SWDTRC(K)";
	    SetCLKInputWithTB(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 13 / 14), "10", true, setFlag);
	    HDSCCLKInput swdtrcInputOb = CLKInputList.Where(ip => ip.Name == name).First();
	    #endregion
	    #region output
	    // The right-hand outputs share x = 7/8 of width and take rows 1 to 13 of the same 14-row
	    // grid, in the order the arrows below expect. The MCAN output takes row 12 only for a
	    // matching footprint; SWDTCLK stays on row 13 either way, so row 12 stays empty otherwise.
	    name = "HCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 1 / 14), 6, true, setFlag);
	    HDSCCLKOutput hclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "EXCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), 6, true, setFlag);
	    HDSCCLKOutput exclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PCLK0(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 3 / 14), 6, true, setFlag);
	    HDSCCLKOutput pclk0Ob = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PCLK1(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 4 / 14), 6, true, setFlag);
	    HDSCCLKOutput pclk1Ob = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PCLK3(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 5 / 14), 6, true, setFlag);
	    HDSCCLKOutput pclk3Ob = CLKOutputList.Where(op => op.Name == name).First();
	    name = "TPIUCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 6 / 14), 6, true, setFlag);
	    HDSCCLKOutput tpiuclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "ADCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 7 / 14), 6, true, setFlag);
	    HDSCCLKOutput adclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "ADCCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 8 / 14), 6, true, setFlag);
	    HDSCCLKOutput adcclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "UCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 9 / 14), 6, true, setFlag);
	    HDSCCLKOutput uclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "I2SnCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 10 / 14), 6, true, setFlag);
	    HDSCCLKOutput i2snclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "CANnCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 11 / 14), 6, true, setFlag);
	    HDSCCLKOutput cannclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    // This stays null unless the footprint test passes. The arrow, the Out13/Out15 segments
	    // and the MCAN bindings that dereference it are all under the same test, so any new use
	    // must keep that guard or it will throw NullReferenceException.
	    HDSCCLKOutput mcannclkOb = null;
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
                name = "MCANnCLK(K)";
		SetCLKOutput(name, width / 60,
		    new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 12 / 14), 6, true, setFlag);
		mcannclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    }
	    name = "SWDTCLK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 8, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 13 / 14), 6, true, setFlag);
	    HDSCCLKOutput swdtclkOb = CLKOutputList.Where(op => op.Name == name).First();
	    #endregion
	    #region XXXCKS
	    // The bus dividers stand in a column at 41/64 of width, on rows 1 to 8. Each row matches
	    // its output's row (HCLKS and HCLK on 1, EXCKS and EXCLK on 2, and so on), so the arrows
	    // drawn from divider to output come out horizontal. PCLK2S and PCLK4S instead feed the
	    // internal output boxes placed just below them.
	    name = "HCLKS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 1 / 14), hclks_names, 0, setFlag);
	    HDSCCLKDiv hclksOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "EXCKS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), hclks_names, 1, setFlag);
	    HDSCCLKDiv exckOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PCLK0S";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 3 / 14), hclks_names, 0, setFlag);
	    HDSCCLKDiv pclk0sOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PCLK1S";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 4 / 14), hclks_names, 1, setFlag);
	    HDSCCLKDiv pclk1sOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PCLK3S";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 5 / 14), hclks_names, 2, setFlag);
	    HDSCCLKDiv pclk3sOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "TPIUCKS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 6 / 14), pclk012s_names, 2, setFlag);
	    HDSCCLKDiv tpiucksOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PCLK2S";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 7 / 14), hclks_names, 2, setFlag);
	    HDSCCLKDiv pclk2sOb = CLKDivList.Where(div => div.Name == name).First();
	    // PCLK2 sits in the divider column at 706/1400 of the span, 6/1400 below PCLK2S's row-7
	    // position of 700/1400. PCLK4 has the same offset at 806, and SYSCK sits at 906 but at x =
	    // 367/640. These internal boxes are what the ADCLK, ADCCLK and PCLK4 bindings read.
	    name = "PCLK2(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 706 / 1400), 6, false, setFlag);
	    HDSCCLKOutput pclk2Ob = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PCLK4S";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 8 / 14), hclks_names, 1, setFlag);
	    HDSCCLKDiv pclk4sOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PCLK4(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 41 / 64,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 806 / 1400), 6, false, setFlag);
	    HDSCCLKOutput pclk4Ob = CLKOutputList.Where(op => op.Name == name).First();

	    // SYSCK's TBox Text is filled by the eleven-value multibinding further down. Every bus
	    // divider output reads that Text through sysck_binding, so this box is the single hub
	    // between the mux choice and the bus clocks.
	    name = "SYSCK(K)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 367 / 640,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 906 / 1400), 6, false, setFlag);
	    HDSCCLKOutput sysckOb = CLKOutputList.Where(op => op.Name == name).First();
	    // PERICKS sits at 15/28 of the span, which is row 7.5, midway between ADCLK on row 7 and
	    // ADCCLK on row 8. Its output feeds a vertical bus that branches to both, and the ADCLK
	    // and ADCCLK bindings both read its SelectedIndex.
	    name = "PERICKS";
	    SetCLKDiv(name, width / 40, 4,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 515 / 640,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 15 / 28), xxxcks_names1, 0, setFlag);
	    HDSCCLKDiv perickOb = CLKDivList.Where(div => div.Name == name).First();
	    // USBCKS, I2SnCKS, CANnCKS and MCANnCKS share x = 515/640 of width. They sit on rows 9,
	    // 10, 11 and 12, matching UCLK, I2SnCLK, CANnCLK and MCANnCLK, so each gets a single
	    // straight arrow later.
	    name = "USBCKS";
	    SetCLKDiv(name, width / 40, 4,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 515 / 640,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 9 / 14), xxxcks_names2, 3, setFlag);
	    HDSCCLKDiv usbcksOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "I2SnCKS";
	    SetCLKDiv(name, width / 40, 4,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 515 / 640,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 10 / 14), pclk1_names, 2, setFlag);
	    HDSCCLKDiv i2sncksOb = CLKDivList.Where(div => div.Name == name).First();
	    // This background and tooltip are set directly. No later binding targets this combo's
	    // Background or ToolTip, so the values remain, unlike the PLL dividers, whose backgrounds
	    // are bound.
	    i2sncksOb.CBox.Background = Brushes.LightGoldenrodYellow;
            i2sncksOb.CBox.ToolTip = new ToolTip { Content = "For demonstration only! Please refer to I2S module for the actual settings!", Background = Brushes.LightGoldenrodYellow };
	    name = "CANnCKS";
	    SetCLKDiv(name, width / 40, 4,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 515 / 640,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 11 / 14), pclk34s_names, pclk34s_names.Count() - 1, setFlag);
	    HDSCCLKDiv canncksOb = CLKDivList.Where(div => div.Name == name).First();
	    canncksOb.CBox.Background = Brushes.LightGoldenrodYellow;
            canncksOb.CBox.ToolTip = new ToolTip { Content = "For demonstration only! Please refer to CAN module for the actual settings!", Background = Brushes.LightGoldenrodYellow };
	    HDSCCLKDiv mcanncksOb = null;
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
                name = "MCANnCKS";
		SetCLKDiv(name, width / 40, 4,
		    new Point(Canvas.GetLeft(clkFrameRec) + width * 515 / 640,
		    Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 12 / 14), pclk34s_names, pclk34s_names.Count() - 1, setFlag);
		mcanncksOb = CLKDivList.Where(div => div.Name == name).First();
                mcanncksOb.CBox.Background = Brushes.LightGoldenrodYellow;
                mcanncksOb.CBox.ToolTip = new ToolTip { Content = "For demonstration only! Please refer to MCAN module for the actual settings!", Background = Brushes.LightGoldenrodYellow };
	    }

	    #endregion
	    #region PLLXCKS
	    // The PLL source mux sits at x = 9/50 and at 1/4 of the span, row 3.5, between XTAL on row
	    // 2 and PLLHM on row 5. Its RadioButton1 IsChecked value is the first value of every PLL
	    // multibinding below.
	    name = "PLLSRC";
	    SetMux2(name, width / 30, new Point(Canvas.GetLeft(clkFrameRec) + width * 9 / 50,
                Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 1 / 4), true, true, setFlag);
	    GARLATIXMux2 pllsrcOb = (GARLATIXMux2)MuxList.Where(mux => mux.Name == name).First();

	    // Stage A runs along row 2: PLLAM at x = 7/25, PLLAN at 7/20. Stage H mirrors it on row 5.
	    // The six output dividers share x = 11/25 on rows 1 to 6, each with its output box 6/1400
	    // of the span below it (106/1400 for row 1, up to 606/1400 for row 6).
	    name = "PLLAM";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), pllam_names, 0, setFlag);
	    HDSCCLKDiv pllamOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLAN";
	    SetCLKDiv(name, width / 40, 3,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 20,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), pllann_names, 40, setFlag);
	    HDSCCLKDiv pllanOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLARS";
	    SetCLKDiv(name, width / 40, 2.5,
    	    new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
    	    Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 1 / 14), pllns_names, 3, setFlag);
	    HDSCCLKDiv pllarsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLAR(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 106 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllarOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PLLAQS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 14), pllns_names, 0, setFlag);
	    HDSCCLKDiv pllaqsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLAQ(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 206 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllaqOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PLLAPS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 3 / 14), pllns_names, 0, setFlag);
	    HDSCCLKDiv pllapsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLAP(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 306 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllapOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PLLHM";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 5 / 14), pllamns_names, 0, setFlag);
	    HDSCCLKDiv pllhmOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLHN";
	    SetCLKDiv(name, width / 40, 3,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 7 / 20,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 5 / 14), pllhn_names, 95, setFlag);
	    HDSCCLKDiv pllhnOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLHRS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 4 / 14), pllns_names, 2, setFlag);
	    HDSCCLKDiv pllhrsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLHR(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 406 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllhrOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PLLHQS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 5 / 14), pllns_names, 2, setFlag);
	    HDSCCLKDiv pllhqsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLHQ(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 506 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllhqOb = CLKOutputList.Where(op => op.Name == name).First();
	    name = "PLLHPS";
	    SetCLKDiv(name, width / 40, 2.5,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 6 / 14), pllns_names, 2, setFlag);
	    HDSCCLKDiv pllhpsOb = CLKDivList.Where(div => div.Name == name).First();
	    name = "PLLHP(M)";
	    SetCLKOutput(name, width / 60,
		new Point(Canvas.GetLeft(clkFrameRec) + width * 11 / 25,
		Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 606 / 1400), 3, false, setFlag);
	    HDSCCLKOutput pllhpOb = CLKOutputList.Where(op => op.Name == name).First();
	    #endregion
	    #region 竖线 Out
	    // Each source reaches the mux along its own vertical bus. A path runs right from the
	    // connector to lineX0 and then down to the target input's Y, and an arrow finishes the
	    // run. For width 1600 the bus x offsets are 224, 210, 238, 340 and 594, kept apart so the
	    // vertical runs do not overlap.
	    double lineX0 = Canvas.GetLeft(clkFrameRec) + width * 224 / 1600;
	    SetPath("PathXTAL2CANCLK", xtalInputOb.GetConnector(), new Point[] { new Point(lineX0, xtalInputOb.GetConnector().Y), new Point(lineX0, ckswOb.GetInput2().Y) }, setFlag);
	    // Junction dots sit width / 2400 right of the bus, and their third argument is width /
	    // 240. For width 1200 that is 0.5 and 5. This dot marks where the XTAL bus branches to the
	    // PLL source mux as well as the system-clock mux.
	    SetPoint("PointXTAL2PLLSRC", new Point(lineX0 + width / (30 * 80), pllsrcOb.GetInput1().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowXTAL2PLLSRC", new Point(lineX0, pllsrcOb.GetInput1().Y), pllsrcOb.GetInput1(), setFlag);
	    SetArrowLineBlack("ArrowXTAL2CKSW", new Point(lineX0, ckswOb.GetInput2().Y), ckswOb.GetInput2(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 210 / 1600;
	    SetPath("PathXTAL322CKSW", xtal32InputOb.GetConnector(), new Point[] { new Point(lineX0, xtal32InputOb.GetConnector().Y), new Point(lineX0, ckswOb.GetInput3().Y) }, setFlag);
	    SetArrowLineBlack("ArrowXTAL322CKSW", new Point(lineX0, ckswOb.GetInput3().Y), ckswOb.GetInput3(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 238 / 1600;
	    SetPath("PathHRC2PLLSRC", hrcInputOb.GetConnector(), new Point[] { new Point(lineX0, hrcInputOb.GetConnector().Y), new Point(lineX0, pllsrcOb.GetInput2().Y) }, setFlag);
	    SetArrowLineBlack("ArrowHRC2PLLSRC", new Point(lineX0, pllsrcOb.GetInput2().Y), pllsrcOb.GetInput2(), setFlag);
	    SetPoint("PointHRC2CKSW", new Point(lineX0 + width / (30 * 80), hrcInputOb.GetConnector().Y), width / (30 * 8), setFlag);
	    // The HRC path to CKSW starts at the junction dot rather than at the connector, because
	    // PathHRC2PLLSRC has already drawn the horizontal run to this bus.
	    SetPath("PathHRC2CKSW", new Point(lineX0 + width / (30 * 80), hrcInputOb.GetConnector().Y), new Point[] { new Point(lineX0, ckswOb.GetInput4().Y) }, setFlag);
	    SetArrowLineBlack("ArrowHRC2CKSW", new Point(lineX0, ckswOb.GetInput4().Y), ckswOb.GetInput4(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 340 / 1600;
	    SetPath("PathMRC2CKSW", mrcInputOb.GetConnector(), new Point[] { new Point(lineX0, mrcInputOb.GetConnector().Y), new Point(lineX0, ckswOb.GetInput5().Y) }, setFlag);
	    SetArrowLineBlack("ArrowMRC2CKSW", new Point(lineX0, ckswOb.GetInput5().Y), ckswOb.GetInput5(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 594 / 1600;
	    // The LRC route is drawn as two paths that share the corner point at lineX0; together they
	    // give the same shape as the single-path routes above.
	    SetPath("PathLRC2CKSW1", lrcInputOb.GetConnector(), new Point[] { new Point(lineX0, lrcInputOb.GetConnector().Y) }, setFlag);
	    SetPath("PathLRC2CKSW2", new Point(lineX0, lrcInputOb.GetConnector().Y), new Point[] { new Point(lineX0, ckswOb.GetInput6().Y) }, setFlag);
	    SetArrowLineBlack("ArrowLRC2CKSW", new Point(lineX0, ckswOb.GetInput6().Y), ckswOb.GetInput6(), setFlag);
	    // SWDTRC and SWDTCLK both sit on row 13, so one straight arrow joins them with no bus.
	    SetArrowLineBlack("SWDTRC2SWDTCLK", swdtrcInputOb.GetConnector(), swdtclkOb.GetConnector(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 340 / 1600;
	    // The PLL source output drops down a bus at 340/1600 of width and splits at the dot to
	    // feed PLLAM on row 2 and PLLHM on row 5.
	    SetPath("PathPLLSRC2UPLLM", pllsrcOb.GetOutput(), new Point[] { new Point(lineX0, pllsrcOb.GetOutput().Y), new Point(lineX0, pllamOb.GetInput().Y) }, setFlag);
	    SetArrowLineBlack("ArrowPLLSRC2UPLLM", new Point(lineX0, pllamOb.GetInput().Y), pllamOb.GetInput(), setFlag);
	    SetPoint("PointPLLSRC2MPLLM", new Point(lineX0 + width / (30 * 80), pllsrcOb.GetOutput().Y), width / (30 * 8), setFlag);
	    SetPath("PathPLLSRC2MPLLM", new Point(lineX0, pllsrcOb.GetOutput().Y), new Point[] { new Point(lineX0, pllhmOb.GetInput().Y) }, setFlag);
	    SetArrowLineBlack("ArrowPLLSRC2MPLLM", new Point(lineX0, pllhmOb.GetInput().Y), pllhmOb.GetInput(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 457 / 1600;
	    // These arrows start at a fixed x of 457/1600 at the M divider's output Y, not at its
	    // output point, so their length depends only on width and on where the N divider's input
	    // lies.
	    SetArrowLineBlack("ArrowUPLLM2UPLLN", new Point(lineX0, pllamOb.GetOutput().Y), pllanOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowMPLLM2MPLLN", new Point(lineX0, pllhmOb.GetOutput().Y), pllhnOb.GetInput(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 587 / 1600;
	    // The N outputs feed the Q dividers directly from x = 587/1600. The R and P dividers
	    // branch from a bus at 594/1600, with dots marking where R and P split off.
	    SetArrowLineBlack("ArrowUPLLN2UPLLQ", new Point(lineX0, pllanOb.GetOutput().Y), pllaqsOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowMPLLN2MPLLQ", new Point(lineX0, pllhnOb.GetOutput().Y), pllhqsOb.GetInput(), setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 594 / 1600;
	    SetPoint("PointUPLLN2UPLLR", new Point(lineX0 + width / (30 * 80), pllanOb.GetOutput().Y), width / (30 * 8), setFlag);
	    SetPath("PathUPLLR2UPLLP", new Point(lineX0, pllarsOb.GetInput().Y), new Point[] { new Point(lineX0, pllapsOb.GetInput().Y) }, setFlag);
	    SetPoint("PointMPLLN2MPLLR", new Point(lineX0 + width / (30 * 80), pllhnOb.GetOutput().Y), width / (30 * 8), setFlag);
	    SetPath("PathMPLLR2MPLLP", new Point(lineX0, pllhrsOb.GetInput().Y), new Point[] { new Point(lineX0, pllhpsOb.GetInput().Y) }, setFlag);
	    SetArrowLineBlack("ArrowUPLLN2UPLLR", new Point(lineX0, pllarsOb.GetInput().Y), pllarsOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowMPLLN2MPLLR", new Point(lineX0, pllhrsOb.GetInput().Y), pllhrsOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowUPLLN2UPLLP", new Point(lineX0, pllapsOb.GetInput().Y), pllapsOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowMPLLN2MPLLP", new Point(lineX0, pllhpsOb.GetInput().Y), pllhpsOb.GetInput(), setFlag);
	    // Short stubs of width * 18 / 1600 join each output divider to its output box. For width
	    // 1600 a stub runs from 713 to 731.
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 713 / 1600;

	    double lineWid = width * 18 / 1600;
	    SetPath("PathUPLLRS2UPLLR", new Point(lineX0, pllarsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllarsOb.GetOutput().Y) }, setFlag);
	    SetPath("PathUPLLQS2UPLLQ", new Point(lineX0, pllaqsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllaqsOb.GetOutput().Y) }, setFlag);
	    SetPath("PathUPLLPS2UPLLP", new Point(lineX0, pllapsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllapsOb.GetOutput().Y) }, setFlag);
	    SetPath("PathMPLLRS2MPLLR", new Point(lineX0, pllhrsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllhrsOb.GetOutput().Y) }, setFlag);
	    SetPath("PathMPLLQS2mPLLQ", new Point(lineX0, pllhqsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllhqsOb.GetOutput().Y) }, setFlag);
	    SetPath("PathMPLLPS2MPLLP", new Point(lineX0, pllhpsOb.GetOutput().Y), new Point[] { new Point(lineX0 + lineWid, pllhpsOb.GetOutput().Y) }, setFlag);

	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 803 / 1600;
	    // This arrow enters CKSW input 1. The SYSCK binding pairs RadioButton1 with the PLLHP
	    // output text, so this input stands for that PLL output.
	    SetArrowLineBlack("ArrowMPLLP2CKSW", new Point(lineX0, ckswOb.GetInput1().Y), ckswOb.GetInput1(), setFlag);

	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 944 / 1600;
	    // The mux output is joined at the SYSCK box's Y, and a bus at 914/1600 then carries SYSCK
	    // down to every bus divider. Each divider gets a dot and an arrow at its input row, and a
	    // second arrow from x = 1034/1600 goes on to its output.
	    SetPath("PathCKSW2SYSCK", new Point(ckswOb.GetOutput().X, sysckOb.GetConnector().Y), new Point[] { new Point(lineX0, sysckOb.GetConnector().Y) }, setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 914 / 1600;
	    SetPoint("PointSYSCKOut", new Point(lineX0 + width / (30 * 80), sysckOb.GetConnector().Y), width / (30 * 8), setFlag);


	    SetPath("PathSYSCKOut", new Point(lineX0, sysckOb.GetConnector().Y), new Point[] { new Point(lineX0, hclksOb.GetInput().Y) }, setFlag);
	    SetArrowLineBlack("ArrowSYSCK2HCLKS", new Point(lineX0, hclksOb.GetInput().Y), hclksOb.GetInput(), setFlag);
	    double lineX = Canvas.GetLeft(clkFrameRec) + width * 1034 / 1600;
	    SetArrowLineBlack("ArrowHCLKS2HCLK", new Point(lineX, hclksOb.GetOutput().Y), hclkOb.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToEXCKS", new Point(lineX0 + width / (30 * 80), exckOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2EXCKS", new Point(lineX0, exckOb.GetInput().Y), exckOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowEXCKS2EXCLK", new Point(lineX, exckOb.GetOutput().Y), exclkOb.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToPCLK0S", new Point(lineX0 + width / (30 * 80), pclk0sOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2PCLK0S", new Point(lineX0, pclk0sOb.GetInput().Y), pclk0sOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowPCLK0S2PCLK0", new Point(lineX, pclk0sOb.GetOutput().Y), pclk0Ob.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToPCLK1S", new Point(lineX0 + width / (30 * 80), pclk1sOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2PCLK1S", new Point(lineX0, pclk1sOb.GetInput().Y), pclk1sOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowPCLK1S2PCLK1", new Point(lineX, pclk1sOb.GetOutput().Y), pclk1Ob.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToPCLK3S", new Point(lineX0 + width / (30 * 80), pclk3sOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2PCLK3S", new Point(lineX0, pclk3sOb.GetInput().Y), pclk3sOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowPCLK3S2PCLK3", new Point(lineX, pclk3sOb.GetOutput().Y), pclk3Ob.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToTPIUCKS", new Point(lineX0 + width / (30 * 80), tpiucksOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2TPIUCKS", new Point(lineX0, tpiucksOb.GetInput().Y), tpiucksOb.GetInput(), setFlag);
	    SetArrowLineBlack("ArrowTPIUCKS2TPIUCK", new Point(lineX, tpiucksOb.GetOutput().Y), tpiuclkOb.GetConnector(), setFlag);
	    SetPoint("PointSYSCKToPCLK2S", new Point(lineX0 + width / (30 * 80), pclk2sOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2PCLK2S", new Point(lineX0, pclk2sOb.GetInput().Y), pclk2sOb.GetInput(), setFlag);
	    // PCLK2S and PCLK4S end in plain paths rather than arrows, because their outputs are the
	    // internal boxes placed just below them, not right-hand outputs.
	    SetPath("PathPCLK2S2PCLK2", new Point(lineX, pclk2sOb.GetOutput().Y), new Point[] { new Point(lineX + width * 18 / 1600, pclk2sOb.GetOutput().Y) }, setFlag);
	    SetPoint("PointSYSCKToPCLK4S", new Point(lineX0 + width / (30 * 80), pclk4sOb.GetInput().Y), width / (30 * 8), setFlag);
	    SetArrowLineBlack("ArrowSYSCK2PCLK4S", new Point(lineX0, pclk4sOb.GetInput().Y), pclk4sOb.GetInput(), setFlag);
	    SetPath("PathPCLK4S2PCLK4", new Point(lineX, pclk4sOb.GetOutput().Y), new Point[] { new Point(lineX + width * 18 / 1600, pclk4sOb.GetOutput().Y) }, setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 1359 / 1600;

	    // The PERICKS output runs to a bus at 1359/1600, which goes down to the ADCLK row and,
	    // through the dot, to the ADCCLK row.
	    SetPath("PathPERICKS2ADCLK", perickOb.GetOutput(), new Point[] { new Point(lineX0, perickOb.GetOutput().Y), new Point(lineX0, adclkOb.GetConnector().Y) }, setFlag);
	    SetArrowLineBlack("ArrowPERICKS2ADCLK", new Point(lineX0, adclkOb.GetConnector().Y), adclkOb.GetConnector(), setFlag);
	    SetPoint("PointPERICKS2ADCCLK", new Point(lineX0 + width / (30 * 80), perickOb.GetOutput().Y), width / (30 * 8), setFlag);
	    SetPath("PathPERICKS2ADCCLK", new Point(lineX0, perickOb.GetOutput().Y), new Point[] { new Point(lineX0, adcclkOb.GetConnector().Y) }, setFlag);
	    SetArrowLineBlack("ArrowPERICKS2ADCCLK", new Point(lineX0, adcclkOb.GetConnector().Y), adcclkOb.GetConnector(), setFlag);
	    SetArrowLineBlack("ArrowUSBCKS2UCLK", usbcksOb.GetOutput(), uclkOb.GetConnector(), setFlag);
	    SetArrowLineBlack("ArrowI2SnCKS2I2SnCLK", i2sncksOb.GetOutput(), i2snclkOb.GetConnector(), setFlag);
	    SetArrowLineBlack("ArrowCANnCKS2CANnCLK", canncksOb.GetOutput(), cannclkOb.GetConnector(), setFlag);
	    // This matches the guard under which mcanncksOb and mcannclkOb were created, so neither is
	    // null here.
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
		SetArrowLineBlack("ArrowMCANnCKS2CANnCLK", mcanncksOb.GetOutput(), mcannclkOb.GetConnector(), setFlag);
	    }
	    #endregion
	    //===================
	    // 引出线
	    //===================
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 119 / 1024;
	    // The lines drawn next are vertical separators at x = 119/1024 (inputs) and 895/1024
	    // (outputs). They run from width / 100 below the top down to 118/120 of the span. For
	    // width 1200 that is from 12 to 708.
	    double lineEndY = Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 2 / 120;
	    // Each segment stops width / 120 above one connector and the next resumes width / 160
	    // below it, leaving a gap around each label. For width 1200 the gap runs from 10 above to
	    // 7.5 below.
	    SetPath("In1", new Point(lineX0, lineEndY), new Point[] { new Point(lineX0, xtalInputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In2", new Point(lineX0, xtalInputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, xtal32InputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In3", new Point(lineX0, xtal32InputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, hrcInputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In4", new Point(lineX0, hrcInputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, mrcInputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In5", new Point(lineX0, mrcInputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, lrcInputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In6", new Point(lineX0, lrcInputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, swdtrcInputOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("In7", new Point(lineX0, swdtrcInputOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 118 / 120) }, setFlag);
	    lineX0 = Canvas.GetLeft(clkFrameRec) + width * 895 / 1024;
	    SetPath("Out1", new Point(lineX0, lineEndY), new Point[] { new Point(lineX0, hclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out2", new Point(lineX0, hclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, exclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out3", new Point(lineX0, exclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, pclk0Ob.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out4", new Point(lineX0, pclk0Ob.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, pclk1Ob.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out5", new Point(lineX0, pclk1Ob.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, pclk3Ob.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out6", new Point(lineX0, pclk3Ob.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, tpiuclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out7", new Point(lineX0, tpiuclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, adclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out8", new Point(lineX0, adclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, adcclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out9", new Point(lineX0, adcclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, uclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out10", new Point(lineX0, uclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, i2snclkOb.GetConnector().Y - width / 120) }, setFlag);
	    SetPath("Out11", new Point(lineX0, i2snclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, cannclkOb.GetConnector().Y - width / 120) }, setFlag);
	    // Both branches use the key "Out13", but it ends at the MCAN output in one case and at
	    // SWDTCLK in the other. The segment below SWDTCLK is always "Out14".
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
		SetPath("Out13", new Point(lineX0, cannclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, mcannclkOb.GetConnector().Y - width / 120) }, setFlag);
		SetPath("Out15", new Point(lineX0, mcannclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, swdtclkOb.GetConnector().Y - width / 120) }, setFlag);
	    }
	    else
	    {
		SetPath("Out13", new Point(lineX0, cannclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, swdtclkOb.GetConnector().Y - width / 120) }, setFlag);
	    }
	    SetPath("Out14", new Point(lineX0, swdtclkOb.GetConnector().Y + width / 160), new Point[] { new Point(lineX0, Canvas.GetTop(clkFrameRec) + width * 3 / 5 * 118 / 120) }, setFlag);
	    //================
	    // Condition
	    //================
	    // XTAL(Display)
	    Binding xtalDataBinding = new Binding("Text");
	    // XTAL background and tooltip are computed from its own Text. The alias bBinding is the
	    // same object as xtalDataBinding, so setting the converter through it configures that
	    // binding. WPF seals a binding once it is in use, so the converter must be set before
	    // SetBinding, as done here.
	    xtalDataBinding.Source = xtalInputOb.TBox;
	    xtalDataBinding.Mode = BindingMode.OneWay;
	    Binding bBinding = xtalDataBinding;
	    bBinding.Converter = new L010XTALBackgroundBindingConverter();
	    xtalInputOb.TBox.SetBinding(Control.BackgroundProperty, bBinding);

	    // A separate Binding is needed for the tooltip, since one Binding carries one converter.
	    Binding tBinding = new Binding("Text");
	    tBinding.Source = xtalInputOb.TBox;
	    tBinding.Mode = BindingMode.OneWay;
	    tBinding.Converter = new L010XTALToolTipBindingConverter();
	    xtalInputOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding);
	    // Binding(RadioButton)
	    Binding pll_m_source_check_r1_binding = new Binding("IsChecked");
	    // These four bindings are reused by every PLL multibinding. Once used, a binding's
	    // properties must not be changed, because WPF would then throw.
	    pll_m_source_check_r1_binding.Source = pllsrcOb.RadioButton1;
	    // Binding(TextBox)
	    Binding pll_m_source_1Binding = new Binding("Text");
	    pll_m_source_1Binding.Source = xtalInputOb.TBox;
	    // Binding(ComboBox)
	    Binding pll_m_source_2Binding = new Binding("Text");
	    pll_m_source_2Binding.Source = hrcInputOb.CBox;
	    Binding pll_m_source_3Binding = new Binding("Text");
	    pll_m_source_3Binding.Source = pllamOb.CBox;
	    // MultiBinding
	    System.Windows.Data.MultiBinding pll_m_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_m_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_m_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_m_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_m_ui_binding.Bindings.Add(pll_m_source_3Binding);
	    pll_m_ui_binding.Converter = new L010PLLMBackGroundMultiBindingConverter();
	    pllamOb.CBox.SetBinding(Control.BackgroundProperty, pll_m_ui_binding);

	    System.Windows.Data.MultiBinding pll_m_ui_binding_1 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_m_ui_binding_1.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_m_ui_binding_1.Bindings.Add(pll_m_source_1Binding);
	    pll_m_ui_binding_1.Bindings.Add(pll_m_source_2Binding);
	    pll_m_ui_binding_1.Bindings.Add(pll_m_source_3Binding);
	    pll_m_ui_binding_1.Converter = new L010PLLMToolTipMultiBindingConverter();
	    pllamOb.CBox.SetBinding(FrameworkElement.ToolTipProperty, pll_m_ui_binding_1);

	    // PLLAN's background and tooltip take the four PLLAM values plus the PLLAN combo text as a
	    // fifth value.
	    Binding pll_n_source_4Binding = new Binding("Text");
	    pll_n_source_4Binding.Source = pllanOb.CBox;
	    System.Windows.Data.MultiBinding pll_n_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_n_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_n_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_n_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_n_ui_binding.Bindings.Add(pll_m_source_3Binding);
	    pll_n_ui_binding.Bindings.Add(pll_n_source_4Binding);
	    pll_n_ui_binding.Converter = new L010PLLNBackGroundMultiBindingConverter();
	    pllanOb.CBox.SetBinding(Control.BackgroundProperty, pll_n_ui_binding);

	    System.Windows.Data.MultiBinding pll_n_ui_binding_1 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_n_ui_binding_1.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_n_ui_binding_1.Bindings.Add(pll_m_source_1Binding);
	    pll_n_ui_binding_1.Bindings.Add(pll_m_source_2Binding);
	    pll_n_ui_binding_1.Bindings.Add(pll_m_source_3Binding);
	    pll_n_ui_binding_1.Bindings.Add(pll_n_source_4Binding);
	    pll_n_ui_binding_1.Converter = new L010PLLNToolTipMultiBindingConverter();
	    pllanOb.CBox.SetBinding(FrameworkElement.ToolTipProperty, pll_n_ui_binding_1);

	    // Each PLL output box's Text comes from L010PLLMultiBindingConverter over six values: the
	    // four PLLAM values, the PLLAN text, and that output's own divider text. PLLAR, PLLAQ and
	    // PLLAP differ only in that last value.
	    Binding pll_p_source_5Binding = new Binding("Text");
	    pll_p_source_5Binding.Source = pllarsOb.CBox;
	    System.Windows.Data.MultiBinding pll_ar_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_ar_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_ar_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_ar_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_ar_ui_binding.Bindings.Add(pll_m_source_3Binding);
	    pll_ar_ui_binding.Bindings.Add(pll_n_source_4Binding);
	    pll_ar_ui_binding.Bindings.Add(pll_p_source_5Binding);
	    pll_ar_ui_binding.Converter = new L010PLLMultiBindingConverter();
	    // The target is the output box's Text, bound OneWay, so the box shows the computed value
	    // and edits there do not flow back into the dividers.
	    pllarOb.TBox.SetBinding(TextBox.TextProperty, pll_ar_ui_binding);

	    Binding pll_q_source_5Binding = new Binding("Text");
	    pll_q_source_5Binding.Source = pllaqsOb.CBox;
	    System.Windows.Data.MultiBinding pll_aq_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_aq_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_aq_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_aq_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_aq_ui_binding.Bindings.Add(pll_m_source_3Binding);
	    pll_aq_ui_binding.Bindings.Add(pll_n_source_4Binding);
	    pll_aq_ui_binding.Bindings.Add(pll_q_source_5Binding);
	    pll_aq_ui_binding.Converter = new L010PLLMultiBindingConverter();
	    pllaqOb.TBox.SetBinding(TextBox.TextProperty, pll_aq_ui_binding);

	    Binding pll_p_source6Binding = new Binding("Text");
	    pll_p_source6Binding.Source = pllapsOb.CBox;
	    System.Windows.Data.MultiBinding pll_ap_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_ap_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_ap_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_ap_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_ap_ui_binding.Bindings.Add(pll_m_source_3Binding);
	    pll_ap_ui_binding.Bindings.Add(pll_n_source_4Binding);
	    pll_ap_ui_binding.Bindings.Add(pll_p_source6Binding);
	    pll_ap_ui_binding.Converter = new L010PLLMultiBindingConverter();
	    pllapOb.TBox.SetBinding(TextBox.TextProperty, pll_ap_ui_binding);

	    // Stage H reuses the radio, XTAL and HRC values, but puts the PLLHM combo text in the
	    // fourth slot, where stage A uses PLLAM. Its converters get constructor arguments (8, 25),
	    // unlike stage A's parameterless ones.
	    Binding pll_hp_source_4Binding = new Binding("Text");
	    pll_hp_source_4Binding.Source = pllhmOb.CBox;
	    System.Windows.Data.MultiBinding pll_hp_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hp_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hp_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_hp_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_hp_ui_binding.Bindings.Add(pll_hp_source_4Binding);
	    pll_hp_ui_binding.Converter = new L010PLLMBackGroundMultiBindingConverter(8, 25);
	    pllhmOb.CBox.SetBinding(Control.BackgroundProperty, pll_hp_ui_binding);

	    System.Windows.Data.MultiBinding pll_hp_ui_binding_1 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hp_ui_binding_1.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hp_ui_binding_1.Bindings.Add(pll_m_source_1Binding);
	    pll_hp_ui_binding_1.Bindings.Add(pll_m_source_2Binding);
	    pll_hp_ui_binding_1.Bindings.Add(pll_hp_source_4Binding);
	    pll_hp_ui_binding_1.Converter = new L010PLLMToolTipMultiBindingConverter(8, 25);
	    pllhmOb.CBox.SetBinding(FrameworkElement.ToolTipProperty, pll_hp_ui_binding_1);

	    // PLLHN's five-value layout mirrors PLLAN's, with PLLHM and PLLHN texts last. Its
	    // converters are built with (600, 1200).
	    Binding pll_hn_source_4Binding = new Binding("Text");
	    pll_hn_source_4Binding.Source = pllhnOb.CBox;
	    System.Windows.Data.MultiBinding pll_hn_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hn_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hn_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_hn_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_hn_ui_binding.Bindings.Add(pll_hp_source_4Binding);
	    pll_hn_ui_binding.Bindings.Add(pll_hn_source_4Binding);
	    pll_hn_ui_binding.Converter = new L010PLLNBackGroundMultiBindingConverter(600, 1200);
	    pllhnOb.CBox.SetBinding(Control.BackgroundProperty, pll_hn_ui_binding);

	    System.Windows.Data.MultiBinding pll_hn_ui_binding_1 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hn_ui_binding_1.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hn_ui_binding_1.Bindings.Add(pll_m_source_1Binding);
	    pll_hn_ui_binding_1.Bindings.Add(pll_m_source_2Binding);
	    pll_hn_ui_binding_1.Bindings.Add(pll_hp_source_4Binding);
	    pll_hn_ui_binding_1.Bindings.Add(pll_hn_source_4Binding);
	    pll_hn_ui_binding_1.Converter = new L010PLLNToolTipMultiBindingConverter(600, 1200);
	    pllhnOb.CBox.SetBinding(FrameworkElement.ToolTipProperty, pll_hn_ui_binding_1);

	    // The PLLHR, PLLHQ and PLLHP boxes are computed exactly like the stage A outputs, over
	    // stage H's divider values. The PLLHP text is read again by the SYSCK binding.
	    System.Windows.Data.Binding pll_hr_source_5Binding = new System.Windows.Data.Binding("Text");
	    pll_hr_source_5Binding.Source = pllhrsOb.CBox;
	    System.Windows.Data.MultiBinding pll_hr_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hr_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hr_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_hr_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_hr_ui_binding.Bindings.Add(pll_hp_source_4Binding);
	    pll_hr_ui_binding.Bindings.Add(pll_hn_source_4Binding);
	    pll_hr_ui_binding.Bindings.Add(pll_hr_source_5Binding);
	    pll_hr_ui_binding.Converter = new L010PLLMultiBindingConverter();
	    pllhrOb.TBox.SetBinding(TextBox.TextProperty, pll_hr_ui_binding);

	    System.Windows.Data.Binding pll_hq_source_5Binding = new System.Windows.Data.Binding("Text");
	    pll_hq_source_5Binding.Source = pllhqsOb.CBox;
	    System.Windows.Data.MultiBinding pll_hq_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hq_ui_binding.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hq_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    pll_hq_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    pll_hq_ui_binding.Bindings.Add(pll_hp_source_4Binding);
	    pll_hq_ui_binding.Bindings.Add(pll_hn_source_4Binding);
	    pll_hq_ui_binding.Bindings.Add(pll_hq_source_5Binding);
	    pll_hq_ui_binding.Converter = new L010PLLMultiBindingConverter();
	    pllhqOb.TBox.SetBinding(TextBox.TextProperty, pll_hq_ui_binding);

	    System.Windows.Data.Binding pll_hp_source_5Binding = new System.Windows.Data.Binding("Text");
	    pll_hp_source_5Binding.Source = pllhpsOb.CBox;
	    System.Windows.Data.MultiBinding pll_hp_ui_binding_2 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    pll_hp_ui_binding_2.Bindings.Add(pll_m_source_check_r1_binding);
	    pll_hp_ui_binding_2.Bindings.Add(pll_m_source_1Binding);
	    pll_hp_ui_binding_2.Bindings.Add(pll_m_source_2Binding);
	    pll_hp_ui_binding_2.Bindings.Add(pll_hp_source_4Binding);
	    pll_hp_ui_binding_2.Bindings.Add(pll_hn_source_4Binding);
	    pll_hp_ui_binding_2.Bindings.Add(pll_hp_source_5Binding);
	    pll_hp_ui_binding_2.Converter = new L010PLLMultiBindingConverter();
	    pllhpOb.TBox.SetBinding(TextBox.TextProperty, pll_hp_ui_binding_2);

	    #region System Clock (sysck)
	    // These bindings pair CKSW radio states with source texts, in this order: RadioButton1
	    // with PLLHP, 2 with XTAL, 3 with XTAL32, 4 with HRC, and 5 with MRC.
	    Binding hrc_d_r1_binding = new Binding("IsChecked");
	    hrc_d_r1_binding.Source = ckswOb.RadioButton1;
	    Binding sys_sel_d_2_binding = new Binding("Text");
	    sys_sel_d_2_binding.Source = pllhpOb.TBox;
	    Binding sys_sel_d_5_binding = new Binding("IsChecked");
	    sys_sel_d_5_binding.Source = ckswOb.RadioButton2;
	    Binding hrc_d_3_binding = new Binding("IsChecked");
	    hrc_d_3_binding.Source = ckswOb.RadioButton3;
	    Binding sys_sel_d_3_binding = new Binding("Text");
	    sys_sel_d_3_binding.Source = xtal32InputOb.TBox;
	    Binding sys_sel_d_6_binding = new Binding("IsChecked");
	    sys_sel_d_6_binding.Source = ckswOb.RadioButton4;
	    Binding hrc_d_5_binding = new Binding("IsChecked");
	    hrc_d_5_binding.Source = ckswOb.RadioButton5;
	    Binding sys_sel_d_5_4_binding = new Binding("Text");
	    sys_sel_d_5_4_binding.Source = mrcInputOb.TBox;
	    Binding sys_sel_d_5_4_5_binding = new Binding("Text");
	    sys_sel_d_5_4_5_binding.Source = lrcInputOb.TBox;
	    // The SYSCK converter gets eleven values in Add order: the five radio/text pairs above,
	    // interleaved, followed by the LRC text with no radio state paired to it. Any change to
	    // this order must be matched in L010SYSCKMultiBindingConverter.
	    System.Windows.Data.MultiBinding sysck_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    sysck_ui_binding.Bindings.Add(hrc_d_r1_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_2_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_5_binding);
	    sysck_ui_binding.Bindings.Add(pll_m_source_1Binding);
	    sysck_ui_binding.Bindings.Add(hrc_d_3_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_3_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_6_binding);
	    sysck_ui_binding.Bindings.Add(pll_m_source_2Binding);
	    sysck_ui_binding.Bindings.Add(hrc_d_5_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_5_4_binding);
	    sysck_ui_binding.Bindings.Add(sys_sel_d_5_4_5_binding);
	    sysck_ui_binding.Converter = new L010SYSCKMultiBindingConverter();
	    sysckOb.TBox.SetBinding(TextBox.TextProperty, sysck_ui_binding);
	    #endregion System Clock
	    #region Peripheral Clock (pclk012, 3, 4)
	    // Binding
	    Binding sysck_binding = new Binding("Text");
	    // sysck_binding is the shared first value of every bus divider multibinding, so changing
	    // the SYSCK text recomputes all eight bus outputs.
	    sysck_binding.Source = sysckOb.TBox;
	    Binding pclk012_div1_binding = new Binding("Text");
	    pclk012_div1_binding.Source = hclksOb.CBox;
	    // HCLK text = L010PCLKMultiBindingConverter over [SYSCK text, HCLKS combo text]. EXCLK,
	    // PCLK0, PCLK1, PCLK3, TPIUCLK, PCLK2 and PCLK4 repeat this with their own divider.
	    System.Windows.Data.MultiBinding hclk_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    hclk_ui_binding.Bindings.Add(sysck_binding);
	    hclk_ui_binding.Bindings.Add(pclk012_div1_binding);
	    hclk_ui_binding.Converter = new L010PCLKMultiBindingConverter();
	    hclkOb.TBox.SetBinding(TextBox.TextProperty, hclk_ui_binding);

	    Binding hclk_r_binding = new Binding("Text");
	    hclk_r_binding.Source = hclkOb.TBox;
	    hclk_r_binding.Mode = BindingMode.OneWay;
	    // lBinding aliases hclk_r_binding. The background and tooltip converters read HCLK's own
	    // Text and get the same constructor argument, so they stay consistent with each other.
	    Binding lBinding = hclk_r_binding;
	    lBinding.Converter = new L010HCLKBackgroundBindingConverter(240000);
	    hclkOb.TBox.SetBinding(Control.BackgroundProperty, lBinding);

	    Binding tBinding_1 = new Binding("Text");
	    tBinding_1.Source = hclkOb.TBox;
	    tBinding_1.Mode = BindingMode.OneWay;
	    tBinding_1.Converter = new L010HCLKToolTipBindingConverter(240000);
	    hclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_1);

	    // EXCLK follows the HCLK pattern, with its checks built with a different constructor
	    // argument.
	    Binding pclk012_div3_binding = new Binding("Text");
	    pclk012_div3_binding.Source = exckOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_3 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_3.Bindings.Add(sysck_binding);
	    None_ui_binding_3.Bindings.Add(pclk012_div3_binding);
	    None_ui_binding_3.Converter = new L010PCLKMultiBindingConverter();
	    exclkOb.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_3);

	    Binding exclk_r_binding = new Binding("Text");
	    exclk_r_binding.Source = exclkOb.TBox;
	    Binding bBinding_1 = exclk_r_binding;
	    bBinding_1.Converter = new L010HCLKBackgroundBindingConverter(120000);
	    exclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_1);

	    Binding tBinding_3 = new Binding("Text");
	    tBinding_3.Source = exclkOb.TBox;
	    tBinding_3.Converter = new L010HCLKToolTipBindingConverter(120000);
	    exclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_3);

	    Binding pclk012_div5_binding = new Binding("Text");
	    pclk012_div5_binding.Source = pclk0sOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_5 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_5.Bindings.Add(sysck_binding);
	    None_ui_binding_5.Bindings.Add(pclk012_div5_binding);
	    None_ui_binding_5.Converter = new L010PCLKMultiBindingConverter();
	    pclk0Ob.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_5);

	    Binding pclk0_r_binding = new Binding("Text");
	    pclk0_r_binding.Source = pclk0Ob.TBox;
	    pclk0_r_binding.Mode = BindingMode.OneWay;
	    Binding bBinding_2 = pclk0_r_binding;
	    bBinding_2.Converter = new L010HCLKBackgroundBindingConverter(240000);
	    pclk0Ob.TBox.SetBinding(Control.BackgroundProperty, bBinding_2);

	    Binding tBinding_5 = new Binding("Text");
	    tBinding_5.Source = pclk0Ob.TBox;
	    tBinding_5.Mode = BindingMode.OneWay;
	    tBinding_5.Converter = new L010HCLKToolTipBindingConverter(240000);
	    pclk0Ob.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_5);

	    Binding pclk012_div7_binding = new Binding("Text");
	    pclk012_div7_binding.Source = pclk1sOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_7 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_7.Bindings.Add(sysck_binding);
	    None_ui_binding_7.Bindings.Add(pclk012_div7_binding);
	    None_ui_binding_7.Converter = new L010PCLKMultiBindingConverter();
	    pclk1Ob.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_7);

	    Binding pclk1_r_binding = new Binding("Text");
	    pclk1_r_binding.Source = pclk1Ob.TBox;
	    // hclk_binding and pclk0_binding are created once and reused as extra values by the PCLK1,
	    // PCLK3, PCLK2, PCLK4, ADCLK, ADCCLK and related background and tooltip checks.
	    System.Windows.Data.Binding hclk_binding = new Binding("Text");
	    hclk_binding.Source = hclkOb.TBox;
	    System.Windows.Data.Binding pclk0_binding = new Binding("Text");
	    pclk0_binding.Source = pclk0Ob.TBox;
	    // The fourth value comes from the En property of clockConfigOb rather than from a control.
	    // WPF picks up later changes only if that object reports property changes in a way WPF
	    // observes, such as INotifyPropertyChanged or a dependency property.
	    System.Windows.Data.Binding pclk1_x_x_3_en = new Binding("En") { Source = clockConfigOb };
	    System.Windows.Data.MultiBinding bBinding_3 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_3.Bindings.Add(pclk1_r_binding);
	    bBinding_3.Bindings.Add(hclk_binding);
	    bBinding_3.Bindings.Add(pclk0_binding);
	    bBinding_3.Bindings.Add(pclk1_x_x_3_en);
	    bBinding_3.Converter = new L020PCLK1BackGroundMultiBindingConverter();
	    pclk1Ob.TBox.SetBinding(Control.BackgroundProperty, bBinding_3);

	    System.Windows.Data.MultiBinding tBinding_7 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_7.Bindings.Add(pclk1_r_binding);
	    tBinding_7.Bindings.Add(hclk_binding);
	    tBinding_7.Bindings.Add(pclk0_binding);
	    tBinding_7.Bindings.Add(pclk1_x_x_3_en);
	    tBinding_7.Converter = new L020PCLK1ToolTipMultiBindingConverter();
	    pclk1Ob.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_7);

	    Binding pclk012_div11_binding = new Binding("Text");
	    pclk012_div11_binding.Source = pclk3sOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_10 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_10.Bindings.Add(sysck_binding);
	    None_ui_binding_10.Bindings.Add(pclk012_div11_binding);
	    None_ui_binding_10.Converter = new L010PCLKMultiBindingConverter();
	    pclk3Ob.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_10);

	    Binding pclk3_r_binding = new Binding("Text");
	    pclk3_r_binding.Source = pclk3Ob.TBox;
	    // PCLK3's background and tooltip take [PCLK3 text, HCLK text, PCLK0 text] in that order.
	    System.Windows.Data.MultiBinding bBinding_4 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_4.Bindings.Add(pclk3_r_binding);
	    bBinding_4.Bindings.Add(hclk_binding);
	    bBinding_4.Bindings.Add(pclk0_binding);
	    bBinding_4.Converter = new L010PCLK3BackGroundMultiBindingConverter(60000);
	    pclk3Ob.TBox.SetBinding(Control.BackgroundProperty, bBinding_4);

	    System.Windows.Data.MultiBinding tBinding_9 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_9.Bindings.Add(pclk3_r_binding);
	    tBinding_9.Bindings.Add(hclk_binding);
	    tBinding_9.Bindings.Add(pclk0_binding);
	    tBinding_9.Converter = new L010PCLK3ToolTipMultiBindingConverter(60000);
	    pclk3Ob.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_9);

	    Binding pclk012_div9_binding = new Binding("Text");
	    pclk012_div9_binding.Source = tpiucksOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_9 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_9.Bindings.Add(sysck_binding);
	    None_ui_binding_9.Bindings.Add(pclk012_div9_binding);
	    None_ui_binding_9.Converter = new L010PCLKMultiBindingConverter();
	    tpiuclkOb.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_9);

	    Binding tpiuclk_r_binding = new Binding("Text");
	    tpiuclk_r_binding.Source = tpiuclkOb.TBox;
	    tpiuclk_r_binding.Mode = BindingMode.OneWay;
	    Binding bBinding_5 = tpiuclk_r_binding;
	    bBinding_5.Converter = new L010HCLKBackgroundBindingConverter(60000);
	    tpiuclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_5);

	    Binding tBinding_11 = new Binding("Text");
	    tBinding_11.Source = tpiuclkOb.TBox;
	    tBinding_11.Mode = BindingMode.OneWay;
	    tBinding_11.Converter = new L010HCLKToolTipBindingConverter(60000);
	    tpiuclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_11);

	    Binding pclk012_div13_binding = new Binding("Text");
	    pclk012_div13_binding.Source = pclk2sOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_12 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_12.Bindings.Add(sysck_binding);
	    None_ui_binding_12.Bindings.Add(pclk012_div13_binding);
	    None_ui_binding_12.Converter = new L010PCLKMultiBindingConverter();
	    pclk2Ob.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_12);

	    Binding pclk2_r_binding = new Binding("Text");
	    pclk2_r_binding.Source = pclk2Ob.TBox;
	    // PCLK2's checks take [PCLK2 text, HCLK text]. The same L020PCLK2 converter classes are
	    // reused later for ADCLK and ADCCLK with the same two-value layout.
	    System.Windows.Data.MultiBinding bBinding_6 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_6.Bindings.Add(pclk2_r_binding);
	    bBinding_6.Bindings.Add(hclk_binding);
	    bBinding_6.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
	    pclk2Ob.TBox.SetBinding(Control.BackgroundProperty, bBinding_6);

	    System.Windows.Data.MultiBinding tBinding_13 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_13.Bindings.Add(pclk2_r_binding);
	    tBinding_13.Bindings.Add(hclk_binding);
	    tBinding_13.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
	    pclk2Ob.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_13);

	    Binding pclk012_div15_binding = new Binding("Text");
	    pclk012_div15_binding.Source = pclk4sOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_14 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_14.Bindings.Add(sysck_binding);
	    None_ui_binding_14.Bindings.Add(pclk012_div15_binding);
	    None_ui_binding_14.Converter = new L010PCLKMultiBindingConverter();
	    pclk4Ob.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_14);

	    // PCLK4's checks take four values: its own text, HCLK text, and the PCLK2S and PCLK4S
	    // divider texts. The constructor gets a second argument, false, in addition to the numeric
	    // one.
	    Binding pclk4_binding = new Binding("Text");
	    pclk4_binding.Source = pclk4Ob.TBox;
	    System.Windows.Data.MultiBinding bBinding_7 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_7.Bindings.Add(pclk4_binding);
	    bBinding_7.Bindings.Add(hclk_binding);
	    bBinding_7.Bindings.Add(pclk012_div13_binding);
	    bBinding_7.Bindings.Add(pclk012_div15_binding);
	    bBinding_7.Converter = new L010PCLK4BackGroundMultiBindingConverter(120000, false);
	    pclk4Ob.TBox.SetBinding(Control.BackgroundProperty, bBinding_7);

	    System.Windows.Data.MultiBinding tBinding_15 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_15.Bindings.Add(pclk4_binding);
	    tBinding_15.Bindings.Add(hclk_binding);
	    tBinding_15.Bindings.Add(pclk012_div13_binding);
	    tBinding_15.Bindings.Add(pclk012_div15_binding);
	    tBinding_15.Converter = new L010PCLK4ToolTipMultiBindingConverter(120000, false);
	    pclk4Ob.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_15);
	    #endregion
	    #region XXXCKS
	    // The numeric suffixes on these binding names do not follow the PLL order. What counts is
	    // the Add order below: PLLAR, PLLAQ, PLLAP, PLLHR, PLLHQ, matching the combo lists after
	    // their first item.
	    Binding perick_d_4_binding = new Binding("Text");
	    perick_d_4_binding.Source = pllarOb.TBox;
	    Binding perick_d_6_binding = new Binding("Text");
	    perick_d_6_binding.Source = pllaqOb.TBox;
	    Binding perick_d_7_binding = new Binding("Text");
	    perick_d_7_binding.Source = pllapOb.TBox;
	    Binding perick_d_9_binding = new Binding("Text");
	    perick_d_9_binding.Source = pllhrOb.TBox;
	    Binding perick_d_8_binding = new Binding("Text");
	    perick_d_8_binding.Source = pllhqOb.TBox;
	    // PERICKS is read by SelectedIndex, not Text, so the converters map positions in
	    // xxxcks_names1 to values. Index 0, the "PCLK2|4" item, lines up with the first value.
	    Binding perick_sel_binding = new Binding("SelectedIndex");
	    perick_sel_binding.Source = perickOb.CBox;
	    // The ADCLK converter gets [PCLK2 text, PLLAR, PLLAQ, PLLAP, PLLHR, PLLHQ, PERICKS index].
	    System.Windows.Data.MultiBinding clockconfig_adck_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    clockconfig_adck_ui_binding.Bindings.Add(pclk2_r_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_d_4_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_d_6_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_d_7_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_d_9_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_d_8_binding);
	    clockconfig_adck_ui_binding.Bindings.Add(perick_sel_binding);
	    clockconfig_adck_ui_binding.Converter = new L010ADCLKMultiBindingConverter();
	    adclkOb.TBox.SetBinding(TextBox.TextProperty, clockconfig_adck_ui_binding);

	    Binding adclk_binding = new Binding("Text");
	    adclk_binding.Source = adclkOb.TBox;
	    System.Windows.Data.MultiBinding bBinding_18 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_18.Bindings.Add(adclk_binding);
	    bBinding_18.Bindings.Add(hclk_binding);
	    bBinding_18.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
	    adclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_18);

	    System.Windows.Data.MultiBinding tBinding_35 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_35.Bindings.Add(adclk_binding);
	    tBinding_35.Bindings.Add(hclk_binding);
	    tBinding_35.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
	    adclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_35);

	    // ADCCLK uses the same layout and selector as ADCLK, with PCLK4 text in the first slot, so
	    // one PERICKS choice drives both outputs.
	    System.Windows.Data.MultiBinding adcclk_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    adcclk_binding.Bindings.Add(pclk4_binding);
	    adcclk_binding.Bindings.Add(perick_d_4_binding);
	    adcclk_binding.Bindings.Add(perick_d_6_binding);
	    adcclk_binding.Bindings.Add(perick_d_7_binding);
	    adcclk_binding.Bindings.Add(perick_d_9_binding);
	    adcclk_binding.Bindings.Add(perick_d_8_binding);
	    adcclk_binding.Bindings.Add(perick_sel_binding);
	    adcclk_binding.Converter = new L010ADCLKMultiBindingConverter();
	    adcclkOb.TBox.SetBinding(TextBox.TextProperty, adcclk_binding);

	    Binding adcclk_1binding = new Binding("Text");
	    adcclk_1binding.Source = adcclkOb.TBox;
	    System.Windows.Data.MultiBinding bBinding_19 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    // The ADCCLK background and tooltip reuse the L020PCLK2 converters with its own Text and
	    // HCLK, built with 120000 where ADCLK uses 60000.
	    bBinding_19.Bindings.Add(adcclk_1binding);
	    bBinding_19.Bindings.Add(hclk_binding);
	    bBinding_19.Converter = new L020PCLK2BackGroundMultiBindingConverter(120000);
	    adcclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_19);

	    System.Windows.Data.MultiBinding tBinding_37 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_37.Bindings.Add(adcclk_1binding);
	    tBinding_37.Bindings.Add(hclk_binding);
	    tBinding_37.Converter = new L020PCLK2ToolTipMultiBindingConverter(120000);
	    adcclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_37);

	    // The UCLK converter gets [SYSCK text, PLLAR, PLLAQ, PLLAP, PLLHR, PLLHQ, USBCKS index],
	    // and its constructor is given 7.
	    Binding usbcks_sel_binding = new Binding("SelectedIndex");
	    usbcks_sel_binding.Source = usbcksOb.CBox;
	    System.Windows.Data.MultiBinding None_ui_binding_24 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    None_ui_binding_24.Bindings.Add(sysck_binding);
	    None_ui_binding_24.Bindings.Add(perick_d_4_binding);
	    None_ui_binding_24.Bindings.Add(perick_d_6_binding);
	    None_ui_binding_24.Bindings.Add(perick_d_7_binding);
	    None_ui_binding_24.Bindings.Add(perick_d_9_binding);
	    None_ui_binding_24.Bindings.Add(perick_d_8_binding);
	    None_ui_binding_24.Bindings.Add(usbcks_sel_binding);
	    None_ui_binding_24.Converter = new L010UCLKMultiBindingConverter(7);
	    uclkOb.TBox.SetBinding(TextBox.TextProperty, None_ui_binding_24);

	    Binding uclk_binding = new Binding("Text");
	    uclk_binding.Source = uclkOb.TBox;
	    uclk_binding.Mode = BindingMode.OneWay;
	    // The UCLK background and tooltip also take the USBCKS index as a second value, so the
	    // check can depend on which source is selected and not only on the frequency text.
	    System.Windows.Data.MultiBinding bBinding_16 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    bBinding_16.Bindings.Add(uclk_binding);
	    bBinding_16.Bindings.Add(usbcks_sel_binding);
	    bBinding_16.Converter = new L020UCLKBackgroundBindingConverter();
	    uclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_16);

	    System.Windows.Data.MultiBinding tBinding_33 = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    tBinding_33.Bindings.Add(uclk_binding);
	    tBinding_33.Bindings.Add(usbcks_sel_binding);
	    tBinding_33.Converter = new L020UCLKToolTipBindingConverter();
	    uclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_33);

	    Binding i2snck_sel_binding = new Binding("SelectedIndex");
	    i2snck_sel_binding.Source = i2sncksOb.CBox;
	    // The I2S clock reuses L010ADCLKMultiBindingConverter with PCLK1 text in the first slot
	    // and the I2SnCKS index last, mirroring the pclk1_names item order.
	    System.Windows.Data.MultiBinding i2snck_div_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    i2snck_div_ui_binding.Bindings.Add(pclk1_r_binding);
	    i2snck_div_ui_binding.Bindings.Add(perick_d_4_binding);
	    i2snck_div_ui_binding.Bindings.Add(perick_d_6_binding);
	    i2snck_div_ui_binding.Bindings.Add(perick_d_7_binding);
	    i2snck_div_ui_binding.Bindings.Add(perick_d_9_binding);
	    i2snck_div_ui_binding.Bindings.Add(perick_d_8_binding);
	    i2snck_div_ui_binding.Bindings.Add(i2snck_sel_binding);
	    i2snck_div_ui_binding.Converter = new L010ADCLKMultiBindingConverter();
	    i2snclkOb.TBox.SetBinding(TextBox.TextProperty, i2snck_div_ui_binding);

	    Binding i2snck_binding = new Binding("Text");
	    i2snck_binding.Source = i2snclkOb.TBox;
	    i2snck_binding.Mode = BindingMode.OneWay;
	    Binding bBinding_17 = i2snck_binding;
	    bBinding_17.Converter = new L010HCLKBackgroundBindingConverter(240000);
	    i2snclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_17);

	    Binding tBinding_34 = new Binding("Text");
	    tBinding_34.Source = i2snclkOb.TBox;
	    tBinding_34.Mode = BindingMode.OneWay;
	    tBinding_34.Converter = new L010HCLKToolTipBindingConverter(240000);
	    i2snclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_34);

	    Binding canck_sel_binding = new Binding("SelectedIndex");
	    canck_sel_binding.Source = canncksOb.CBox;
	    // The CAN clock uses the same converter class and argument as UCLK, but its array is one
	    // value longer: the XTAL text is inserted before the CANnCKS index. This lines up with
	    // "XTAL" as the last item in pclk34s_names.
	    System.Windows.Data.MultiBinding canncks_div_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
	    canncks_div_binding.Bindings.Add(sysck_binding);
	    canncks_div_binding.Bindings.Add(perick_d_4_binding);
	    canncks_div_binding.Bindings.Add(perick_d_6_binding);
	    canncks_div_binding.Bindings.Add(perick_d_7_binding);
	    canncks_div_binding.Bindings.Add(perick_d_9_binding);
	    canncks_div_binding.Bindings.Add(perick_d_8_binding);
	    canncks_div_binding.Bindings.Add(pll_m_source_1Binding);
	    canncks_div_binding.Bindings.Add(canck_sel_binding);
	    canncks_div_binding.Converter = new L010UCLKMultiBindingConverter(7);
	    cannclkOb.TBox.SetBinding(TextBox.TextProperty, canncks_div_binding);

	    Binding cannck_binding = new Binding("Text");
	    cannck_binding.Source = cannclkOb.TBox;
	    cannck_binding.Mode = BindingMode.OneWay;
	    Binding bBinding_15 = cannck_binding;
	    bBinding_15.Converter = new L010HCLKBackgroundBindingConverter(80000);
	    cannclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_15);

	    Binding tBinding_32 = new Binding("Text");
	    tBinding_32.Source = cannclkOb.TBox;
	    tBinding_32.Mode = BindingMode.OneWay;
	    tBinding_32.Converter = new L010HCLKToolTipBindingConverter(80000);
	    cannclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_32);
	    // MCAN wiring copies the CAN layout with the MCANnCKS index. It runs only under the
	    // footprint test that created mcanncksOb and mcannclkOb, so both are non-null here.
	    if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
	    {
		Binding mcanck_sel_binding1 = new Binding("SelectedIndex");
		mcanck_sel_binding1.Source = mcanncksOb.CBox;
		System.Windows.Data.MultiBinding mcanck_ui_binding = new System.Windows.Data.MultiBinding() { Mode = BindingMode.OneWay };
		mcanck_ui_binding.Bindings.Add(sysck_binding);
		mcanck_ui_binding.Bindings.Add(perick_d_4_binding);
		mcanck_ui_binding.Bindings.Add(perick_d_6_binding);
		mcanck_ui_binding.Bindings.Add(perick_d_7_binding);
		mcanck_ui_binding.Bindings.Add(perick_d_9_binding);
		mcanck_ui_binding.Bindings.Add(perick_d_8_binding);
		mcanck_ui_binding.Bindings.Add(pll_m_source_1Binding);
		mcanck_ui_binding.Bindings.Add(mcanck_sel_binding1);
		mcanck_ui_binding.Converter = new L010UCLKMultiBindingConverter(7);
		mcannclkOb.TBox.SetBinding(TextBox.TextProperty, mcanck_ui_binding);

		Binding mcann_binding = new Binding("Text");
		mcann_binding.Source = mcannclkOb.TBox;
		mcann_binding.Mode = BindingMode.OneWay;
		Binding bBinding_20 = mcann_binding;
		bBinding_20.Converter = new L010HCLKBackgroundBindingConverter(80000);
		mcannclkOb.TBox.SetBinding(Control.BackgroundProperty, bBinding_20);

		Binding tBinding_39 = new Binding("Text");
		tBinding_39.Source = mcannclkOb.TBox;
		tBinding_39.Mode = BindingMode.OneWay;
		tBinding_39.Converter = new L010HCLKToolTipBindingConverter(80000);
		mcannclkOb.TBox.SetBinding(FrameworkElement.ToolTipProperty, tBinding_39);
	    }
	    // SWDTCLK mirrors the SWDTRC input text OneWay, with no converter and no background or
	    // tooltip binding.
	    Binding swdtclk_binding = new Binding("Text");
	    swdtclk_binding.Source = swdtrcInputOb.TBox;
	    swdtclk_binding.Mode = BindingMode.OneWay;
	    swdtclkOb.TBox.SetBinding(TextBox.TextProperty, swdtclk_binding);
	    #endregion

	}
    }
}
