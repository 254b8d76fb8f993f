/*
 * Builds the clock-tree diagram on Canvas_Clock inside the clkFrameRec rectangle, or moves an
 * existing one. The diagram has five clock sources, a six-input CLKSW selector, a three-input
 * REFSEL selector feeding the DIVN multiplier, the HCLK and PCLK prescalers, and two output boxes,
 * all joined by paths and arrows. Every position and size is a fraction of the frame width, so
 * resizing means calling the builder again with setFlag false. Each Set* helper either creates a
 * part and registers it in a shared list, or looks it up by name there and repositions it. The
 * builder then fetches each part back from that list and data-binds the output boxes so they
 * recompute from the selector and source settings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// With setFlag true every part is created and added to the canvas and lists; with false
        /// the parts made by an earlier true call are found by name and moved. Each lookup uses
        /// First(), so if a name is missing from its list it throws InvalidOperationException, and
        /// if a name is duplicated it takes the earliest entry. Parts are placed in dependency
        /// order: REFSEL reads CLKSW's input positions and DIVN reads REFSEL's, so CLKSW must exist
        /// before REFSEL and REFSEL before DIVN. The bindings at the end are set again on every
        /// call.
        /// </summary>
        private void SetCLKDiagramL034(bool setFlag)
        {
            // The frame's height is taken as frameWidth * 3/5, and rows are placed at n/14 of that
            // height. For a 360-wide frame the height is 216, so the XTL row (2/14) sits about
            // 30.9 below the frame top.
            double frameWidth = clkFrameRec.Width;

            // The RCH selector below is filled from xth_optionList, so it offers these five
            // values.
            List<string> xth_optionList = new List<string> { "4", "8", "16", "22.12", "24" };
            List<string> L034rch48_optionList = new List<string> { "4", "6", "32", "48" };
            List<string> L034rcl_optionList = new List<string> { "32.768", "38.4" };

            // PLLSRC_DIV
            List<string> PLLSRC_DIV_optionList = new List<string>();
            // Builds the eleven multiplier labels "*2" through "*12"; DIVN later preselects index
            // 6, which is "*8".
            for (int i=2; i<=12; i++) PLLSRC_DIV_optionList.Add("*"+i.ToString());

            // CLK_PRS
            List<string> CLK_PRS_optionList = new List<string> { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            // The PCLK prescaler offers only four ratios, up to /8, while HCLK_PRS offers eight,
            // up to /128.
            List<string> Pclk_PRS_optionList = new List<string> { "/1", "/2", "/4", "/8" };

            // Each part is registered under sName and then retrieved with that same string, so the
            // string in the Set* call and the one in the lookup cannot drift apart.
            string sName;

            sName = "CLKSW";
            // The value 4 asks SetMux6 to preselect its fourth input, and CLKSW's fourth input is
            // later wired from RCH. The mux is frameWidth/30 high and is centred at 196/360
            // across, 6.5/14 down.
            SetMux6(sName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 196 / 360, Canvas.GetTop(clkFrameRec) + frameWidth * 3/5 *6.5/14), 4, true, setFlag);
            // MuxList holds several mux types, so the entry found by name is cast to the six-input
            // type; a different type under this name would throw InvalidCastException.
            GARLATIXMux6 mux4_CLKSW = (GARLATIXMux6)MuxList.Where(mux => mux.Name == sName).First();

            sName = "XTL(K)";
            // Source boxes are frameWidth/60 high and share the x position frameWidth/8, stacked
            // at rows 2, 4, 8, 10 and 12 of 14.
            SetCLKInputWithTB(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3/5 * 2.0/14), "32.768", true, setFlag);
            HDSCCLKInput ip_L032_XTL_K = CLKInputList.Where(ip => ip.Name == sName).First();

            sName = "XTH(4~32M)";
            SetCLKInputWithTB(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3/5 * 4.0/14), "8", false, setFlag);
            HDSCCLKInput ip_L032_XTH_432M = CLKInputList.Where(ip => ip.Name == sName).First();
            // The XTH value is typed freely, so it is capped at eight characters.
            ip_L032_XTH_432M.TBox.MaxLength = 8;
            // The final argument true registers the handler with handledEventsToo, so it runs even
            // when another handler has already marked the key event handled.
            ip_L032_XTH_432M.TBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            sName = "RCH(M)";
            // The index 0 preselects the first list entry in each of the combo-box sources.
            SetCLKInputWithCB(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3/5 *  8.0/14), xth_optionList, 0, setFlag);
            HDSCCLKInput ip_L034rch48M = CLKInputList.Where(ip => ip.Name == sName).First();

            sName = "RC48M(M)";
            SetCLKInputWithCB(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3/5 * 10.0/14), L034rch48_optionList, 0, setFlag);
            HDSCCLKInput ip_L034rc48M = CLKInputList.Where(ip => ip.Name == sName).First();

            sName = "RCL(K)";
            SetCLKInputWithCB(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 12.0/14), L034rcl_optionList, 0, setFlag);
            HDSCCLKInput ip_L034_RCL = CLKInputList.Where(ip => ip.Name == sName).First();

            sName = "HCLK(K)";
            // Both output boxes sit at 7/8 of the width, on rows one third and two thirds of the
            // frame height, which are the same rows as the HCLK_PRS and PCLK_PRS prescalers.
            SetCLKOutput(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7/8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1.0/3), 6, true, setFlag);
            HDSCCLKOutput op_L032_Hclk = CLKOutputList.Where(op => op.Name == sName).First();

            sName = "PCLK(K)";
            SetCLKOutput(sName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2.0/3), 6, true, setFlag);
            HDSCCLKOutput op_L032_Pclk = CLKOutputList.Where(op => op.Name == sName).First();

            sName = "HCLK_PRS";
            // Prescalers are frameWidth/40 high. Each one shares its row with the output it feeds,
            // so the final arrows to HCLK and PCLK are horizontal.
            SetCLKDiv(sName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 240/360, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 1.0/3), CLK_PRS_optionList, 0, setFlag);
            HDSCCLKDiv hclk_prs = CLKDivList.Where(div => div.Name == sName).First();

            sName = "PCLK_PRS";
            SetCLKDiv(sName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 280 / 360, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2.0/3), Pclk_PRS_optionList, 0, setFlag);
            HDSCCLKDiv pclk_prs = CLKDivList.Where(div => div.Name == sName).First();

            sName = "REFSEL";
            // REFSEL is placed on the row of CLKSW's third input and preselects its second input.
            // The chain REFSEL, DIVN, CLKSW input 3 therefore runs on one horizontal line.
            SetMux3(sName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 90 / 360, mux4_CLKSW.GetInput3().Y), 2, true, setFlag);
            GARLATIXMux3 mux4_PLLSRCSB = (GARLATIXMux3)MuxList.Where(mux => mux.Name == sName).First();

            sName = "DIVN";
            // DIVN takes REFSEL's second-input height as its row and starts at index 6 ("*8").
            SetCLKDiv(sName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 140 / 360, mux4_PLLSRCSB.GetInput2().Y), PLLSRC_DIV_optionList, 6, setFlag);
            HDSCCLKDiv divn = CLKDivList.Where(div => div.Name == sName).First();

            // 时钟树连线的绘制

            // XTL
            double x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 800 / 1600;
            // Each source-to-CLKSW wire runs right from the source connector to x1, then
            // vertically to the target input's row. The arrow then covers the last horizontal step
            // into the input.
            SetPath("PathXTL2CLKSW", ip_L032_XTL_K.GetConnector(), new Point[] { new Point(x1, ip_L032_XTL_K.GetConnector().Y), new Point(x1, mux4_CLKSW.GetInput1().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTL2CLKSW", new Point(x1, mux4_CLKSW.GetInput1().Y), mux4_CLKSW.GetInput1(), setFlag);

            // XTH
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 740 / 1600;
            SetPath("PathXTH2CLKSW", ip_L032_XTH_432M.GetConnector(), new Point[] { new Point(x1, ip_L032_XTH_432M.GetConnector().Y), new Point(x1, mux4_CLKSW.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSW", new Point(x1, mux4_CLKSW.GetInput2().Y), mux4_CLKSW.GetInput2(), setFlag);

            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 300 / 1600;
            // Marks a junction dot where the XTH wire branches towards REFSEL. The dot is shifted
            // right by frameWidth/2400 and sized frameWidth/240; for a width of 2400 it is 10
            // across and offset by 1.
            SetPoint("PointXTH2PLLSRC", new Point(x1 + frameWidth / 2400, ip_L032_XTH_432M.GetConnector().Y), frameWidth / 240, setFlag);
            // The branch starts at x1 on the XTH row and drops vertically to REFSEL's first input;
            // the arrow below covers the horizontal rest.
            SetPath("PathXTH2PLLSRC", new Point(x1, ip_L032_XTH_432M.GetConnector().Y), new Point[] { new Point(x1, mux4_PLLSRCSB.GetInput1().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2PLLSRC", new Point(x1, mux4_PLLSRCSB.GetInput1().Y), mux4_PLLSRCSB.GetInput1(), setFlag);

            // These two arrows are straight segments from output point to input point, so they
            // stay horizontal only while REFSEL, DIVN and CLKSW input 3 share a row.
            SetArrowLineBlack("ArrowPLL2DIVN", mux4_PLLSRCSB.GetOutput(), divn.GetInput(), setFlag);
            SetArrowLineBlack("ArrowDIVN2CLKSW", divn.GetOutput(), mux4_CLKSW.GetInput3(), setFlag);

            // RCH
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 720 / 1600;
            SetPath("PathRCH2CLKSW", ip_L034rch48M.GetConnector(), new Point[] { new Point(x1, ip_L034rch48M.GetConnector().Y), new Point(x1, mux4_CLKSW.GetInput4().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSW", new Point(x1, mux4_CLKSW.GetInput4().Y), mux4_CLKSW.GetInput4(), setFlag);

            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 270 / 1600;
            SetPoint("PointRCH2PLLSRC", new Point(x1 + frameWidth / 2400, ip_L034rch48M.GetConnector().Y), frameWidth / 240, setFlag);
            SetPath("PathRCH2PLLSRC", new Point(x1, ip_L034rch48M.GetConnector().Y), new Point[] { new Point(x1, mux4_PLLSRCSB.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2PLLSRC", new Point(x1, mux4_PLLSRCSB.GetInput2().Y), mux4_PLLSRCSB.GetInput2(), setFlag);

            // RC48M
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 760 / 1600;
            SetPath("PathRC48M2CLKSW", ip_L034rc48M.GetConnector(), new Point[] { new Point(x1, ip_L034rc48M.GetConnector().Y), new Point(x1, mux4_CLKSW.GetInput5().Y) }, setFlag);
            SetArrowLineBlack("ArrowRC48M2CLKSW", new Point(x1, mux4_CLKSW.GetInput5().Y), mux4_CLKSW.GetInput5(), setFlag);

            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 330 / 1600;
            SetPoint("PointRC48M2PLLSRC", new Point(x1 + frameWidth / 2400, ip_L034rc48M.GetConnector().Y), frameWidth / 240, setFlag);
            SetPath("PathRC48M2PLLSRC", new Point(x1, ip_L034rc48M.GetConnector().Y), new Point[] { new Point(x1, mux4_PLLSRCSB.GetInput3().Y) }, setFlag);
            SetArrowLineBlack("ArrowRC48M2PLLSRC", new Point(x1, mux4_PLLSRCSB.GetInput3().Y), mux4_PLLSRCSB.GetInput3(), setFlag);

            // RCL
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 800 / 1600;
            SetPath("PathRCL2CLKSW", ip_L034_RCL.GetConnector(), new Point[] { new Point(x1, ip_L034_RCL.GetConnector().Y), new Point(x1, mux4_CLKSW.GetInput6().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSW", new Point(x1, mux4_CLKSW.GetInput6().Y), mux4_CLKSW.GetInput6(), setFlag);

            // CLKSW to HCLK_DIV
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 938 / 1600;
            // CLKSW's output goes right to x = 938/1600, then vertically to the HCLK_PRS row, so
            // CLKSW can sit off that row.
            SetPath("PathCLKSW2HCLKPRS", mux4_CLKSW.GetOutput(), new Point[] { new Point(x1, mux4_CLKSW.GetOutput().Y), new Point(x1, hclk_prs.GetInput().Y) }, setFlag);
            SetArrowLineBlack("ArrowCLKSW2HCLKPRS", new Point(x1, hclk_prs.GetInput().Y), hclk_prs.GetInput(), setFlag);

            // HDIV to HCLK
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", hclk_prs.GetOutput(), op_L032_Hclk.GetConnector(), setFlag);

            // HDIV to PCLK
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 1230 / 1600;
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(x1 + frameWidth / 2400, hclk_prs.GetOutput().Y), frameWidth / 240, setFlag);
            // Drops from the HCLK_PRS output row at x = 1230/1600 and stops 1.1 prescaler heights
            // above the PCLK_PRS output row. For a 1600-wide frame the prescaler is 40 high, so
            // the arrow ends 44 above that row.
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(x1, hclk_prs.GetOutput().Y), new Point(x1, pclk_prs.GetOutput().Y - frameWidth/40*1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", pclk_prs.GetOutput(), op_L032_Pclk.GetConnector(), setFlag);

            // Top-Hide-Pins x => top
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 119 / 1024;
            // y1 is the first 2/120 of the frame height; the edge lines below begin there and end
            // at 118/120, leaving a small margin at top and bottom.
            double y1 = Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2.0 / 120;
            // Draws a vertical line along the left edge in pieces, broken around each source
            // connector. Each piece stops frameWidth/120 above a connector and the next resumes
            // frameWidth/160 below it, leaving a gap for the pin.
            SetPath("In1", new Point(x1, y1), new Point[] { new Point(x1, ip_L032_XTL_K.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("In2", new Point(x1, ip_L032_XTL_K.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, ip_L032_XTH_432M.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("In3", new Point(x1, ip_L032_XTH_432M.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, ip_L034rch48M.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("In4", new Point(x1, ip_L034rch48M.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, ip_L034rc48M.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("In5", new Point(x1, ip_L034rc48M.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, ip_L034_RCL.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("In6", new Point(x1, ip_L034_RCL.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, Canvas.GetTop(clkFrameRec) + frameWidth*3/5* 118.0/120) }, setFlag);
            x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 895 / 1024;
            // The same broken edge line on the right, with gaps at the HCLK and PCLK connectors.
            SetPath("Out1", new Point(x1, y1), new Point[] { new Point(x1, op_L032_Hclk.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("Out2", new Point(x1, op_L032_Hclk.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, op_L032_Pclk.GetConnector().Y - frameWidth/120) }, setFlag);
            SetPath("Out3", new Point(x1, op_L032_Pclk.GetConnector().Y + frameWidth/160), new Point[] { new Point(x1, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 118.0/120) }, setFlag);

            Binding bdg;
            MultiBinding mbdg;

            // The OneWay binding recolours the XTH box from its own Text. The converter gets the
            // bounds 4.0 and 32.0, matching the range in the part name.
            bdg = new Binding("Text");
            bdg.Source = ip_L032_XTH_432M.TBox;
            bdg.Mode = BindingMode.OneWay;
            bdg.Converter = new L010XTALBackgroundBindingConverter(4.0, 32.0);
            ip_L032_XTH_432M.TBox.SetBinding(BackgroundProperty, bdg);

            bdg = new Binding("Text");
            bdg.Source = ip_L032_XTH_432M.TBox;
            bdg.Mode = BindingMode.OneWay;
            // The same Text and bounds drive the tooltip, so the colour and the message change
            // together.
            bdg.Converter = new L010XTALToolTipBindingConverter(4.0, 32.0);
            ip_L032_XTH_432M.TBox.SetBinding(ToolTipProperty, bdg);

            // --- HCLK --- //
            Binding bdg1 = new Binding("IsChecked");
            // The HCLK inputs are gathered as single bindings: the six CLKSW radio states, the
            // three REFSEL radio states, the two typed source values, the three combo sources,
            // then the DIVN and HCLK_PRS selections.
            bdg1.Source = mux4_CLKSW.RadioButton1;
            Binding bdg2 = new Binding("IsChecked");
            bdg2.Source = mux4_CLKSW.RadioButton2;
            Binding bdg3 = new Binding("IsChecked");
            bdg3.Source = mux4_CLKSW.RadioButton3;
            Binding bdg4 = new Binding("IsChecked");
            bdg4.Source = mux4_CLKSW.RadioButton4;
            Binding bdg5 = new Binding("IsChecked");
            bdg5.Source = mux4_CLKSW.RadioButton5;
            Binding bdg6 = new Binding("IsChecked");
            bdg6.Source = mux4_CLKSW.RadioButton6;
            Binding bdg7 = new Binding("IsChecked");
            bdg7.Source = mux4_PLLSRCSB.RadioButton1;
            Binding bdg8 = new Binding("IsChecked");
            bdg8.Source = mux4_PLLSRCSB.RadioButton2;
            Binding bdg9 = new Binding("IsChecked");
            bdg9.Source = mux4_PLLSRCSB.RadioButton3;
            Binding bdg10 = new Binding("Text");
            bdg10.Source = ip_L032_XTL_K.TBox;
            Binding bdg11 = new Binding("Text");
            bdg11.Source = ip_L032_XTH_432M.TBox;
            Binding bdg12 = new Binding("Text");
            bdg12.Source = ip_L034rch48M.CBox;
            Binding bdg13 = new Binding("Text");
            bdg13.Source = ip_L034rc48M.CBox;
            Binding bdg14 = new Binding("Text");
            bdg14.Source = ip_L034_RCL.CBox;
            Binding bdg15 = new Binding("Text");
            bdg15.Source = divn.CBox;
            Binding bdg16 = new Binding("Text");
            bdg16.Source = hclk_prs.CBox;

            // The converter receives its values by position, so the order of these sixteen Add
            // calls is part of its contract with L034HClkMultiBindingConverter. Inserting,
            // removing or reordering a binding shifts every later value.
            mbdg = new MultiBinding();
            mbdg.Bindings.Add(bdg1);
            mbdg.Bindings.Add(bdg2);
            mbdg.Bindings.Add(bdg3);
            mbdg.Bindings.Add(bdg4);
            mbdg.Bindings.Add(bdg5);
            mbdg.Bindings.Add(bdg6);
            mbdg.Bindings.Add(bdg7);
            mbdg.Bindings.Add(bdg8);
            mbdg.Bindings.Add(bdg9);
            mbdg.Bindings.Add(bdg10);
            mbdg.Bindings.Add(bdg11);
            mbdg.Bindings.Add(bdg12);
            mbdg.Bindings.Add(bdg13);
            mbdg.Bindings.Add(bdg14);
            mbdg.Bindings.Add(bdg15);
            mbdg.Bindings.Add(bdg16);

            // OneWay with no ConvertBack path: the HCLK box only shows the computed result, and
            // typing into it does not push values back to the sources.
            mbdg.Mode = BindingMode.OneWay;
            mbdg.Converter = new L034HClkMultiBindingConverter();
            // Binding the output TextBox's Text replaces any binding left from an earlier call, so
            // repeated relayouts do not stack bindings.
            op_L032_Hclk.TBox.SetBinding(TextBox.TextProperty, mbdg);

            // --- PCLK --- //
            bdg1 = new Binding("Text");
            bdg1.Source = pclk_prs.CBox;
            bdg2 = new Binding("Text");
            bdg2.Source = op_L032_Hclk.TBox;
            // PCLK is computed from the PCLK prescaler selection plus HCLK's displayed text. Any
            // source, selector or divider change first updates HCLK and then flows on to PCLK
            // through this binding.
            mbdg = new MultiBinding();
            mbdg.Bindings.Add(bdg1);
            mbdg.Bindings.Add(bdg2);
            mbdg.Mode = BindingMode.OneWay;
            mbdg.Converter = new L002PClkMultiBindingConverter();
            op_L032_Pclk.TBox.SetBinding(TextBox.TextProperty, mbdg);
        }

        /// <summary>
        /// Places a three-input mux: its trapezoid, a label box and one radio button per input. The
        /// variable named width actually holds the centre's X. RbnIsChecked 1 to 3 preselects that
        /// input on creation; any other value leaves all three unchecked, and it is ignored when
        /// repositioning.
        /// </summary>
        private void SetMux3(string name, double height, Point center, int RbnIsChecked, bool TBUpFlag, bool setFlag)
        {
            double width = center.X;
            double centerY = center.Y;
            GARLATIXMux3 mux;

            // Creation adds the mux to MuxList before the lookups in SetCLKDiagramL034 run; those
            // lookups depend on this registration.
            if (setFlag)
            {
                mux = new GARLATIXMux3(name, center, height);
                MuxList.Add(mux);
                Canvas_Clock.Children.Add(mux.Trapzoid);
                Canvas_Clock.Children.Add(mux.TB);
                Canvas_Clock.Children.Add(mux.RadioButton1);
                Canvas_Clock.Children.Add(mux.RadioButton2);
                Canvas_Clock.Children.Add(mux.RadioButton3);
                // The preselection happens only when the mux is created, so a relayout keeps
                // whatever input the user picked.
                switch (RbnIsChecked)
                {
                    case 1: mux.RadioButton1.IsChecked = true; break;
                    case 2: mux.RadioButton2.IsChecked = true; break;
                    case 3: mux.RadioButton3.IsChecked = true; break;
                }
            }
            else
            {
                // Repositioning reuses the registered mux, so a call with setFlag false fails in
                // First() unless an earlier call created this name.
                mux = (GARLATIXMux3)MuxList.Where(rec => rec.Name == name).First();
                mux.CenterPoint = center;
                mux.Height = height;
                // The trapezoid is redrawn in place rather than replaced, so its canvas entry and
                // any bindings on the radio buttons stay intact.
                mux.ModifyTrapzoid(mux.Trapzoid, width, centerY, height, 3, Math.PI / 3.0);
            }

            // Scales the label and radio buttons relative to a 30-unit mux height, so a height of
            // 30 keeps their natural size and 15 halves it. The result is stored in the
            // scaleTransform member, which is overwritten by each call.
            scaleTransform = new ScaleTransform(height / 30, height / 30);
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);
            // One TransformGroup instance is shared by the label and all radio buttons, so they
            // always carry the same scale.
            mux.TB.RenderTransform = transformGroup;
            mux.RadioButton1.RenderTransform = transformGroup;
            mux.RadioButton2.RenderTransform = transformGroup;
            mux.RadioButton3.RenderTransform = transformGroup;

            // The label is left-aligned half a mux height left of centre. It sits 2.6 heights
            // above centre, or 1.7 heights below when TBUpFlag is false.
            Canvas.SetLeft(mux.TB, width - height / 2);
            if (TBUpFlag)
                Canvas.SetTop(mux.TB, centerY - 2.6 * height);
            else
                Canvas.SetTop(mux.TB, centerY + 1.7 * height);
            // Each radio button sits a quarter height left of centre and a fifth of a height above
            // its input's row. With height 30 that is 7.5 left and 6 up.
            Canvas.SetLeft(mux.RadioButton1, width - height / 4);
            Canvas.SetTop(mux.RadioButton1, mux.GetInput1().Y - height / 5);
            Canvas.SetLeft(mux.RadioButton2, width - height / 4);
            Canvas.SetTop(mux.RadioButton2, mux.GetInput2().Y - height / 5);
            Canvas.SetLeft(mux.RadioButton3, width - height / 4);
            Canvas.SetTop(mux.RadioButton3, mux.GetInput3().Y - height / 5);
        }

        /// <summary>
        /// Works like SetMux3 but for a four-input mux, with a fourth radio button and RbnIsChecked
        /// accepted in 1 to 4.
        /// </summary>
        private void SetMux4(string name, double height, Point center, int RbnIsChecked, bool TBUpFlag, bool setFlag)
        {
            double width = center.X;
            double centerY = center.Y;
            GARLATIXMux4 mux;

            if (setFlag)
            {
                // As in SetMux3, creation registers the mux in MuxList and adds its parts to
                // Canvas_Clock so later name lookups and relayouts can find it.
                mux = new GARLATIXMux4(name, center, height);
                MuxList.Add(mux);
                Canvas_Clock.Children.Add(mux.Trapzoid);
                Canvas_Clock.Children.Add(mux.TB);
                Canvas_Clock.Children.Add(mux.RadioButton1);
                Canvas_Clock.Children.Add(mux.RadioButton2);
                Canvas_Clock.Children.Add(mux.RadioButton3);
                Canvas_Clock.Children.Add(mux.RadioButton4);
                switch (RbnIsChecked)
                {
                    case 1: mux.RadioButton1.IsChecked = true; break;
                    case 2: mux.RadioButton2.IsChecked = true; break;
                    case 3: mux.RadioButton3.IsChecked = true; break;
                    case 4: mux.RadioButton4.IsChecked = true; break;
                }
            }
            else
            {
                // The cast requires the entry under this name to be a GARLATIXMux4; any other mux
                // type there throws InvalidCastException.
                mux = (GARLATIXMux4)MuxList.Where(rec => rec.Name == name).First();
                mux.CenterPoint = center;
                mux.Height = height;
                mux.ModifyTrapzoid(mux.Trapzoid, width, centerY, height, 3, Math.PI / 3.0);
            }

            // The same 30-unit reference scale as SetMux3, again stored in the shared
            // scaleTransform member.
            scaleTransform = new ScaleTransform(height / 30, height / 30);
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);
            mux.TB.RenderTransform = transformGroup;
            mux.RadioButton1.RenderTransform = transformGroup;
            mux.RadioButton2.RenderTransform = transformGroup;
            mux.RadioButton3.RenderTransform = transformGroup;
            mux.RadioButton4.RenderTransform = transformGroup;

            Canvas.SetLeft(mux.TB, width - height / 2);
            if (TBUpFlag)
                Canvas.SetTop(mux.TB, centerY - 2.6 * height);
            else
                Canvas.SetTop(mux.TB, centerY + 1.7 * height);
            // height * 1/5 is evaluated left to right as (height * 1) / 5 in double arithmetic, so
            // the offset equals the height / 5 used in SetMux3.
            Canvas.SetLeft(mux.RadioButton1, width - height / 4);
            Canvas.SetTop(mux.RadioButton1, mux.GetInput1().Y - height * 1/5);
            Canvas.SetLeft(mux.RadioButton2, width - height / 4);
            Canvas.SetTop(mux.RadioButton2, mux.GetInput2().Y - height * 1/5);
            Canvas.SetLeft(mux.RadioButton3, width - height / 4);
            Canvas.SetTop(mux.RadioButton3, mux.GetInput3().Y - height * 1/5);
            Canvas.SetLeft(mux.RadioButton4, width - height / 4);
            Canvas.SetTop(mux.RadioButton4, mux.GetInput4().Y - height * 1/5);
        }

    }
}
