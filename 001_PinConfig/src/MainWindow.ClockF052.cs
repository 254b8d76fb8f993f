/*
 * Draws an interactive clock-tree diagram inside the clkFrameRec rectangle and wires its live
 * frequency results through WPF data binding. SetCLKDiagramF052 first creates the blocks: a
 * five-input source mux, a two-input PLL source mux, four clock inputs, six dividers and two
 * outputs. Each block is fetched back by name from MuxList, CLKInputList, CLKDivList or
 * CLKOutputList right after it is made. It then draws paths, arrows and junction dots between the
 * connector points those blocks report, so a block must exist before any wire that reads its
 * connectors. Last, it binds the HCLK and PCLK output text boxes, and the backgrounds and tooltips
 * of the XTH box and the PLL dividers, to converters fed by the diagram's radio buttons, text
 * boxes and combo boxes. Every coordinate is a fraction of the frame's width offset from its left
 * and top, so the whole diagram scales with clkFrameRec.
 */
using System.Linq;

namespace PinConfig
{
    public partial class MainWindow : System.Windows.Window , System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// setFlag is passed unchanged to every Set* helper, and this method does not read it
        /// itself; the option lists below are rebuilt on every call.
        /// </summary>
        private void SetCLKDiagramF052(bool setFlag)
        {
            // The drawing area's height is taken as three fifths of its width. For example, a
            // frame 1400 wide gives Mdy = 840, so one fourteenth of Mdy is 60.
            double
                frameX = clkFrameRec.Width,
                Mdy = frameX * 3d / 5d;

            // These are the option lists for the divider and input combo boxes; the integer passed
            // beside each list in a later Set* call is the index of its default entry.
            System.Collections.Generic.List<string>
                twList = new System.Collections.Generic.List<string>() { "32.768", "38.4" },
                cdList1 = new System.Collections.Generic.List<string> { "/1", "/2" },
                cdList2 = new System.Collections.Generic.List<string>(),
                cdList3, cdList4, cdList5, cdList6;
            // This yields 89 multiplier entries, from "*37" to "*125"; DIVN later defaults to
            // index 3, which is "*40".
            for (int i = 37; i <= 125; i++) cdList2.Add("*" + i);
            // This yields the 16 even divisors "/4" to "/34" (i runs 2..17 and is doubled);
            // POSTDIV later defaults to index 8, i = 10, which is "/20".
            cdList3 = new System.Collections.Generic.List<string>(); for (int i = 2; i <= 17; i++) cdList3.Add("/" + (i * 2));
            cdList4 = new System.Collections.Generic.List<string>() { "/1", "/2", "/3", "/4" };
            cdList5 = new System.Collections.Generic.List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            cdList6 = new System.Collections.Generic.List<string>() { "/1", "/2", "/4", "/8" };

            string key;

            // CLKSRC is built first because the PLL source mux and the DIVR, DIVN and POSTDIV
            // dividers take their row from its third input's Y.
            key = "CLKSRC";
            SetMux5(key, frameX / 30d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 196d / 360d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 6d / 14d), 4, true, setFlag);
            // Each lookup runs First() at once, before key is reassigned on the same line. The
            // lambda captures the variable key, not its value, so deferring the query would match
            // the wrong name. First throws if no block of that name was added, and the cast throws
            // if the block is not a GARLATIXMux5.
            var GARLATIXMuxCLKSRC = (GARLATIXMux5)this.MuxList.Where(mux => mux.Name == key).First(); key = "XTL(K)";
            // The four inputs share the column frameX/8 and sit at Mdy*2/14, 4/14, 8/14 and 10/14
            // below the frame top. With frameX 1400 that is x = 175 and y = 120, 240, 480 and 600.
            SetCLKInputWithTB(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 2d / 14d), "32.768", setBold: true, setFlag);
            var HDSCCLKInputXTL = this.CLKInputList.Where(ip => ip.Name == key).First(); key = "XTH(8~24M)";
            SetCLKInputWithTB(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 4d / 14d), "8", setBold: false, setFlag);
            // The XTH frequency text is capped at 8 characters.
            var HDSCCLKInputXTH = this.CLKInputList.Where(ip => ip.Name == key).First(); HDSCCLKInputXTH.TBox.MaxLength = 8;
            // Passing true as the third AddHandler argument makes the key filter run even when
            // another handler has already marked PreviewKeyDown as handled.
            HDSCCLKInputXTH.TBox.AddHandler(System.Windows.UIElement.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);
            key = "RCH(M)";
            SetCLKInputWithTB(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 8d / 14d), "12", setBold: true, setFlag);
            var HDSCCLKInputRCH = this.CLKInputList.Where(ip => ip.Name == key).First(); key = "DIV";
            // DIV takes its Y from the RCH connector, so it sits on the same row as RCH; cdList4
            // with index 2 starts it at "/3".
            SetCLKDiv(key, frameX / 40d, 2.5, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 122d / 360d, HDSCCLKInputRCH.GetConnector().Y), cdList4, 2, setFlag);
            var HDSCCLKDivRCHCLK = this.CLKDivList.Where(div => div.Name == key).First(); key = "RCL(K)";
            // RCL is a combo-box input over twList, starting at index 0, "32.768".
            SetCLKInputWithCB(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 10d / 14d), twList, 0, setFlag);
            var HDSCCLKInputRCL = this.CLKInputList.Where(ip => ip.Name == key).First(); key = "HCLK(K)";
            // The two outputs sit at frameX - frameX/8 on the right, at one and two thirds of Mdy.
            // With Mdy 840 they land at 280 and 560 below the top.
            SetCLKOutput(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX - frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 1d / 3d), 6d, true, setFlag);
            var HDSCCLKOutputHCLK = this.CLKOutputList.Where(op => op.Name == key).First(); key = "PCLK(K)";
            SetCLKOutput(key, frameX / 60d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX - frameX / 8d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 2d / 3d), 6d, true, setFlag);
            var HDSCCLKOutputPCLK = this.CLKOutputList.Where(op => op.Name == key).First(); key = "HCLK_PRS";
            // HCLK_PRS shares HCLK's row, and PCLK_PRS shares PCLK's row, so each divider's output
            // arrow to its output stays horizontal; both prescalers start at "/1".
            SetCLKDiv(key, frameX / 40d, 4, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 240d / 360d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 1d / 3d), cdList5, 0, setFlag);
            var HDSCCLKDivHCLK = this.CLKDivList.Where(div => div.Name == key).First(); key = "PCLK_PRS";
            SetCLKDiv(key, frameX / 40d, 4, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 280d / 360d, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 2d / 3d), cdList6, 0, setFlag);
            var HDSCCLKDivPCLK = this.CLKDivList.Where(div => div.Name == key).First(); key = "PLLSRC";
            // PLLSRC, DIVR, DIVN and POSTDIV all take the Y of CLKSRC input 3, so the PLL chain
            // runs in one straight row at x = 90, 122, 150 and 178 out of 360 of the width.
            SetMux2(key, frameX / 30d, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 90d / 360d, GARLATIXMuxCLKSRC.GetInput3().Y), false, true, setFlag);
            var GARLATIXMux2PLLSRC = (GARLATIXMux2)this.MuxList.Where(mux => mux.Name == key).First(); key = "DIVR";
            SetCLKDiv(key, frameX / 40d, 2.5, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 122d / 360d, GARLATIXMuxCLKSRC.GetInput3().Y), cdList1, indexSel: 0, setFlag);
            var HDSCCLKDivDIVR = this.CLKDivList.Where(div => div.Name == key).First(); key = "DIVN";
            SetCLKDiv(key, frameX / 40d, 2.7, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 150d / 360d, GARLATIXMuxCLKSRC.GetInput3().Y), cdList2, 3, setFlag);
            var HDSCCLKDivDIVN = this.CLKDivList.Where(div => div.Name == key).First(); key = "POSTDIV";
            SetCLKDiv(key, frameX / 40d, 2.5, new System.Windows.Point(System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 178d / 360d, GARLATIXMuxCLKSRC.GetInput3().Y), cdList3, 8, setFlag);
            var HDSCCLKDivPOSTDIV = this.CLKDivList.Where(div => div.Name == key).First();

            // pathOffset holds the X of a vertical wire segment, in 1/1600ths of the frame width,
            // and is reassigned before each group of wires.
            double
                pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 810d / 1600d;
            // The XTL wire runs right to column 810 and then vertically to CLKSRC input 1, and an
            // arrow finishes the last horizontal step.
            SetPath("PathXTL2CLKSRC", HDSCCLKInputXTL.GetConnector(),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, HDSCCLKInputXTL.GetConnector().Y),
                    new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput1().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowXTL2CLKSRC", new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput1().Y), GARLATIXMuxCLKSRC.GetInput1(), setFlag);
            // XTH uses column 772, not 810, so its vertical run does not overlap the XTL and RCL
            // wires.
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 772d / 1600d;
            SetPath("PathXTH2CLKSRC", HDSCCLKInputXTH.GetConnector(),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, HDSCCLKInputXTH.GetConnector().Y),
                    new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput2().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSRC", new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput2().Y), GARLATIXMuxCLKSRC.GetInput2(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 340d / 1600d;
            // The dot marks where the PLLSRC branch leaves the XTH line at column 340. It is
            // nudged right by frameX/2400 and sized by frameX/240.
            SetPoint("PointXTH2PLLSRC", new System.Windows.Point(pathOffset + frameX / 2400d, HDSCCLKInputXTH.GetConnector().Y), frameX / 240d, setFlag);
            SetPath("PathXTH2PLLSRC", new System.Windows.Point(pathOffset, HDSCCLKInputXTH.GetConnector().Y),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, GARLATIXMux2PLLSRC.GetInput1().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowXTH2PLLSRC", new System.Windows.Point(pathOffset, GARLATIXMux2PLLSRC.GetInput1().Y), GARLATIXMux2PLLSRC.GetInput1(), setFlag);
            // The PLL chain runs from the PLLSRC output to DIVR, then DIVN and POSTDIV, and from
            // there back into CLKSRC input 3.
            SetArrowLineBlack("ArrowPLL2DIVR", GARLATIXMux2PLLSRC.GetOutput(), HDSCCLKDivDIVR.GetInput(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 552d / 1600d;
            // The arrows into DIVN and POSTDIV start at fixed columns 552 and 683 on DIVR's output
            // row, not at the previous block's output point.
            SetArrowLineBlack("ArrowDIVR2DIVN", new System.Windows.Point(pathOffset, HDSCCLKDivDIVR.GetOutput().Y), HDSCCLKDivDIVN.GetInput(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 683d / 1600d;
            SetArrowLineBlack("ArrowDIVR2POSTDIV", new System.Windows.Point(pathOffset, HDSCCLKDivDIVR.GetOutput().Y), HDSCCLKDivPOSTDIV.GetInput(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 800d / 1600d;
            SetArrowLineBlack("ArrowPOSTDIV2CLKSRC", new System.Windows.Point(pathOffset, HDSCCLKDivPOSTDIV.GetOutput().Y), GARLATIXMuxCLKSRC.GetInput3(), setFlag);
            SetArrowLineBlack("ArrowRCH2DIV", HDSCCLKInputRCH.GetConnector(), HDSCCLKDivRCHCLK.GetInput(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 552d / 1600d;
            double pathOffset2 = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 772d / 1600d;
            // The divided RCH signal runs from column 552 on DIV's output row to column 772, then
            // vertically to CLKSRC input 4.
            SetPath("PathDIV2CLKSRC", new System.Windows.Point(pathOffset, HDSCCLKDivRCHCLK.GetOutput().Y),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset2, HDSCCLKInputRCH.GetConnector().Y),
                    new System.Windows.Point(pathOffset2, GARLATIXMuxCLKSRC.GetInput4().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowDIV2CLKSRC", new System.Windows.Point(pathOffset2, GARLATIXMuxCLKSRC.GetInput4().Y), GARLATIXMuxCLKSRC.GetInput4(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 340d / 1600d;
            // RCH is tapped at the same column 340 as XTH and feeds PLLSRC input 2.
            SetPoint("PointRCH2PLLSRC", new System.Windows.Point(pathOffset + frameX / 2400d, HDSCCLKInputRCH.GetConnector().Y), frameX / 240d, setFlag);
            SetPath("PathRCH2PLLSRC", new System.Windows.Point(pathOffset, HDSCCLKInputRCH.GetConnector().Y),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, GARLATIXMux2PLLSRC.GetInput2().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowRCH2PLLSRC", new System.Windows.Point(pathOffset, GARLATIXMux2PLLSRC.GetInput2().Y), GARLATIXMux2PLLSRC.GetInput2(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 810d / 1600d;
            // RCL reuses column 810, like XTL, and ends at CLKSRC input 5.
            SetPath("PathRCL2CLKSRC", HDSCCLKInputRCL.GetConnector(),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, HDSCCLKInputRCL.GetConnector().Y),
                    new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput5().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSRC", new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetInput5().Y), GARLATIXMuxCLKSRC.GetInput5(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 938d / 1600d;
            // The CLKSRC output turns at column 938 to reach the HCLK_PRS input row.
            SetPath("PathCLKSRC2HCLKPRS", GARLATIXMuxCLKSRC.GetOutput(),
                new System.Windows.Point[]
                {
                    new System.Windows.Point(pathOffset, GARLATIXMuxCLKSRC.GetOutput().Y),
                    new System.Windows.Point(pathOffset, HDSCCLKDivHCLK.GetInput().Y),
                }, setFlag);
            SetArrowLineBlack("ArrowCLKSRC2HCLKPRS", new System.Windows.Point(pathOffset, HDSCCLKDivHCLK.GetInput().Y), HDSCCLKDivHCLK.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", HDSCCLKDivHCLK.GetOutput(), HDSCCLKOutputHCLK.GetConnector(), setFlag);
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 1230d / 1600d;
            // The divided HCLK is tapped at column 1230 and dropped toward PCLK_PRS. The arrow
            // stops 1.1 times the divider size (frameX/40) above PCLK_PRS's output Y.
            SetPoint("PointHclkPrsOut2PclkPrs", new System.Windows.Point(pathOffset + frameX / 2400d, HDSCCLKDivHCLK.GetOutput().Y), frameX / 240d, setFlag);
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new System.Windows.Point(pathOffset, HDSCCLKDivHCLK.GetOutput().Y), new System.Windows.Point(pathOffset, HDSCCLKDivPCLK.GetOutput().Y - frameX / 40d * 1.1d), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", HDSCCLKDivPCLK.GetOutput(), HDSCCLKOutputPCLK.GetConnector(), setFlag);

            // In1 to In5 draw one vertical line at 119/1024 of the width from Mdy*2/120 down to
            // Mdy*118/120. Each break leaves frameX/120 above and frameX/160 below every input
            // connector, so the line never crosses an input.
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 119d / 1024d;
            // This top Y is reused for Out1 below.
            pathOffset2 = System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 2d / 120d;
            SetPath("In1", new System.Windows.Point(pathOffset, pathOffset2), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKInputXTL.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("In2", new System.Windows.Point(pathOffset, HDSCCLKInputXTL.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKInputXTH.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("In3", new System.Windows.Point(pathOffset, HDSCCLKInputXTH.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKInputRCH.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("In4", new System.Windows.Point(pathOffset, HDSCCLKInputRCH.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKInputRCL.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("In5", new System.Windows.Point(pathOffset, HDSCCLKInputRCL.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 118d / 120d),
            }, setFlag);

            // Out1 to Out3 draw the same broken line at 895/1024 of the width, gapped around the
            // HCLK and PCLK output connectors.
            pathOffset = System.Windows.Controls.Canvas.GetLeft(clkFrameRec) + frameX * 895d / 1024d;
            SetPath("Out1", new System.Windows.Point(pathOffset, pathOffset2), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKOutputHCLK.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("Out2", new System.Windows.Point(pathOffset, HDSCCLKOutputHCLK.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, HDSCCLKOutputPCLK.GetConnector().Y - frameX / 120d),
            }, setFlag);
            SetPath("Out3", new System.Windows.Point(pathOffset, HDSCCLKOutputPCLK.GetConnector().Y + frameX / 160d), new System.Windows.Point[]
            {
                new System.Windows.Point(pathOffset, System.Windows.Controls.Canvas.GetTop(clkFrameRec) + Mdy * 118d / 120d),
            }, setFlag);

            // The XTH box's background and tooltip follow its own text through converters given
            // the bounds 8 and 24. These bindings are OneWay, so they only read the text.
            var XTHBG = new System.Windows.Data.Binding(nameof(HDSCCLKInputXTH.TBox.Text)) { Source = HDSCCLKInputXTH.TBox, Mode = System.Windows.Data.BindingMode.OneWay, Converter = new L010XTALBackgroundBindingConverter(8d, 24d) };
            HDSCCLKInputXTH.TBox.SetBinding(System.Windows.Controls.Control.BackgroundProperty, XTHBG);
            var XTHTT = new System.Windows.Data.Binding(nameof(HDSCCLKInputXTH.TBox.Text)) { Source = HDSCCLKInputXTH.TBox, Mode = System.Windows.Data.BindingMode.OneWay, Converter = new L010XTALToolTipBindingConverter(8d, 24d) };
            HDSCCLKInputXTH.TBox.SetBinding(System.Windows.Controls.Control.ToolTipProperty, XTHTT);

            // These single bindings are shared by several MultiBindings below. Each binding's path
            // comes from nameof, so it resolves to "IsChecked" or "Text".
            System.Windows.Data.Binding
                RCLKSRC = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMuxCLKSRC.RadioButton1 },
                XTLKSRC = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMuxCLKSRC.RadioButton2 },
                XTHKSRC = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMuxCLKSRC.RadioButton3 },
                RCHKSRC = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMuxCLKSRC.RadioButton4 },
                RCLKSRC2 = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMuxCLKSRC.RadioButton5 },
                TXTL = new System.Windows.Data.Binding(nameof(HDSCCLKInputXTL.TBox.Text)) { Source = HDSCCLKInputXTL.TBox },
                TXTH = new System.Windows.Data.Binding(nameof(HDSCCLKInputXTH.TBox.Text)) { Source = HDSCCLKInputXTH.TBox },
                PLLSRC1 = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMux2PLLSRC.RadioButton1 },
                PLLSRC2 = new System.Windows.Data.Binding(nameof(System.Windows.Controls.RadioButton.IsChecked)) { Source = GARLATIXMux2PLLSRC.RadioButton2 },
                DIVR = new System.Windows.Data.Binding(nameof(HDSCCLKDivDIVR.CBox.Text)) { Source = HDSCCLKDivDIVR.CBox },
                DIVN = new System.Windows.Data.Binding(nameof(HDSCCLKDivDIVN.CBox.Text)) { Source = HDSCCLKDivDIVN.CBox },
                POSTDIV = new System.Windows.Data.Binding(nameof(HDSCCLKDivPOSTDIV.CBox.Text)) { Source = HDSCCLKDivPOSTDIV.CBox },
                TRCH2 = new System.Windows.Data.Binding(nameof(HDSCCLKInputRCH.TBox.Text)) { Source = HDSCCLKInputRCH.TBox },
                DIV = new System.Windows.Data.Binding(nameof(HDSCCLKDivRCHCLK.CBox.Text)) { Source = HDSCCLKDivRCHCLK.CBox },
                RCL = new System.Windows.Data.Binding(nameof(HDSCCLKInputRCL.CBox.Text)) { Source = HDSCCLKInputRCL.CBox },
                HCLK = new System.Windows.Data.Binding(nameof(HDSCCLKDivHCLK.CBox.Text)) { Source = HDSCCLKDivHCLK.CBox };

            // The converter receives the values by position: 0 to 4 are CLKSRC radios 1 to 5, 5 is
            // XTL, 6 is XTH, 7 and 8 are the PLLSRC radios, and 9 to 11 are DIVR, DIVN and
            // POSTDIV. 12 is RCH, 13 is DIV, 14 is RCL and 15 is HCLK_PRS. Reordering or removing
            // an Add shifts every later index.
            var HCLKMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            HCLKMulti.Bindings.Add(RCLKSRC);
            HCLKMulti.Bindings.Add(XTLKSRC);
            HCLKMulti.Bindings.Add(XTHKSRC);
            HCLKMulti.Bindings.Add(RCHKSRC);
            HCLKMulti.Bindings.Add(RCLKSRC2);
            HCLKMulti.Bindings.Add(TXTL);
            HCLKMulti.Bindings.Add(TXTH);
            HCLKMulti.Bindings.Add(PLLSRC1);
            HCLKMulti.Bindings.Add(PLLSRC2);
            HCLKMulti.Bindings.Add(DIVR);
            HCLKMulti.Bindings.Add(DIVN);
            HCLKMulti.Bindings.Add(POSTDIV);
            HCLKMulti.Bindings.Add(TRCH2);
            HCLKMulti.Bindings.Add(DIV);
            HCLKMulti.Bindings.Add(RCL);
            HCLKMulti.Bindings.Add(HCLK);
            // The converter's result becomes the HCLK output text; OneWay keeps edits in that box
            // from flowing back to the sources.
            HCLKMulti.Converter = new F052HClkMultiBindingConverter();
            HDSCCLKOutputHCLK.TBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, HCLKMulti);
            // PCLK is computed from the PCLK_PRS selection and the displayed HCLK text, so it
            // follows any change that updates HCLK.
            var PCLK = new System.Windows.Data.Binding(nameof(HDSCCLKDivPCLK.CBox.Text)) { Source = HDSCCLKDivPCLK.CBox };
            var HCLKO = new System.Windows.Data.Binding(nameof(HDSCCLKOutputHCLK.TBox.Text)) { Source = HDSCCLKOutputHCLK.TBox };
            var PCLKMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            PCLKMulti.Bindings.Add(PCLK);
            PCLKMulti.Bindings.Add(HCLKO);
            PCLKMulti.Converter = new L002PClkMultiBindingConverter();
            HDSCCLKOutputPCLK.TBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, PCLKMulti);
            // The DIVR background is computed from CLKSRC radio 3, XTH text, PLLSRC radio 1, the
            // DIVR choice and RCH text, in that order.
            var DivRBGMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            DivRBGMulti.Bindings.Add(XTHKSRC);
            DivRBGMulti.Bindings.Add(TXTH);
            DivRBGMulti.Bindings.Add(PLLSRC1);
            DivRBGMulti.Bindings.Add(DIVR);
            DivRBGMulti.Bindings.Add(TRCH2);
            DivRBGMulti.Converter = new F052DIVRBackgroundMultiBindingConverter();
            HDSCCLKDivDIVR.CBox.SetBinding(System.Windows.Controls.Control.BackgroundProperty, DivRBGMulti);
            // The tooltip uses the same five inputs in the same order as the background.
            var DivRTTMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            DivRTTMulti.Bindings.Add(XTHKSRC);
            DivRTTMulti.Bindings.Add(TXTH);
            DivRTTMulti.Bindings.Add(PLLSRC1);
            DivRTTMulti.Bindings.Add(DIVR);
            DivRTTMulti.Bindings.Add(TRCH2);
            DivRTTMulti.Converter = new F052DIVRToolTipMultiBindingConverter();
            HDSCCLKDivDIVR.CBox.SetBinding(System.Windows.Controls.Control.ToolTipProperty, DivRTTMulti);
            // DIVN's checks take DIVR's five inputs plus the DIVN choice as a sixth value.
            var DivNBGMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            DivNBGMulti.Bindings.Add(XTHKSRC);
            DivNBGMulti.Bindings.Add(TXTH);
            DivNBGMulti.Bindings.Add(PLLSRC1);
            DivNBGMulti.Bindings.Add(DIVR);
            DivNBGMulti.Bindings.Add(TRCH2);
            DivNBGMulti.Bindings.Add(DIVN);
            DivNBGMulti.Converter = new F052DIVNBackgroundMultiBindingConverter();
            HDSCCLKDivDIVN.CBox.SetBinding(System.Windows.Controls.Control.BackgroundProperty, DivNBGMulti);
            var DivNTTMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            DivNTTMulti.Bindings.Add(XTHKSRC);
            DivNTTMulti.Bindings.Add(TXTH);
            DivNTTMulti.Bindings.Add(PLLSRC1);
            DivNTTMulti.Bindings.Add(DIVR);
            DivNTTMulti.Bindings.Add(TRCH2);
            DivNTTMulti.Bindings.Add(DIVN);
            DivNTTMulti.Converter = new F052DIVNToolTipMultiBindingConverter();
            HDSCCLKDivDIVN.CBox.SetBinding(System.Windows.Controls.Control.ToolTipProperty, DivNTTMulti);
            // POSTDIV's checks append DIVN and POSTDIV, giving seven values in total.
            var PDBGMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            PDBGMulti.Bindings.Add(XTHKSRC);
            PDBGMulti.Bindings.Add(TXTH);
            PDBGMulti.Bindings.Add(PLLSRC1);
            PDBGMulti.Bindings.Add(DIVR);
            PDBGMulti.Bindings.Add(TRCH2);
            PDBGMulti.Bindings.Add(DIVN);
            PDBGMulti.Bindings.Add(POSTDIV);
            PDBGMulti.Converter = new F052PDBackgroundMultiBindingConverter();
            HDSCCLKDivPOSTDIV.CBox.SetBinding(System.Windows.Controls.Control.BackgroundProperty, PDBGMulti);
            // The tooltip mirrors PDBGMulti's seven inputs and their order.
            var PDTTMulti = new System.Windows.Data.MultiBinding() { Mode = System.Windows.Data.BindingMode.OneWay };
            PDTTMulti.Bindings.Add(XTHKSRC);
            PDTTMulti.Bindings.Add(TXTH);
            PDTTMulti.Bindings.Add(PLLSRC1);
            PDTTMulti.Bindings.Add(DIVR);
            PDTTMulti.Bindings.Add(TRCH2);
            PDTTMulti.Bindings.Add(DIVN);
            PDTTMulti.Bindings.Add(POSTDIV);
            PDTTMulti.Converter = new F052PDToolTipMultiBindingConverter();
            HDSCCLKDivPOSTDIV.CBox.SetBinding(System.Windows.Controls.Control.ToolTipProperty, PDTTMulti);
        }
    }
}
