/*
 * Draws the clock diagram on the canvas inside clkFrameRec and wires it to live frequency
 * readouts. Each element is created through a Set* helper with the shared setFlag. It is then
 * fetched back by name from MuxList, CLKInputList, CLKDivList or CLKOutputList so later steps can
 * use its connector points. Lines and paths are placed from those points, so each element must
 * exist before any line that touches it. Finally, one-way bindings make the EXCLK box colour and
 * tooltip follow its text, HCLK recompute from two mux selections and five value boxes, and PCLK
 * recompute from its prescaler and the HCLK text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// HC32F002 clock tree, laid out like the F003 one. RCH goes through DIV to SysCtrl.CR0[2:0],
        /// which picks RCH or RCL; SysCtrl.CR2[5] then picks EXCLK or that clock, and HclkPrs and
        /// PclkPrs divide it down to HCLK and PCLK. The names are the ones GetL022ClockConfigure,
        /// SaveAsXml and ImportConfig look up.
        /// </summary>
        private void SetCLKDiagramL022(bool setFlag)
        {
            // All sizes and positions below are fractions of this width, so the whole diagram
            // scales with the frame. With a 1200-wide frame the muxes get size 40 (frameSize / 30)
            // and the inputs 20 (frameSize / 60).
            double frameSize = clkFrameRec.Width;
            // Canvas.GetLeft and GetTop return NaN when the frame has no Canvas.Left or Canvas.Top
            // set, and every coordinate derived from them would then be NaN as well.
            double left = Canvas.GetLeft(clkFrameRec), top = Canvas.GetTop(clkFrameRec);
            // GetL022ClockConfigure maps index 0 to 44p24MHz / 32p8KHz and index 1 to 48MHz / 38p4KHz.
            List<string> RCHsource = new List<string> { "44.24", "48" };
            // Index 0 is passed as the initial selection further down, so both oscillators start
            // on their first entry.
            List<string> RCLsource = new List<string> { "32.8", "38.4" };
            // The texts become DIVn / PRSn in the generated code ("/4" -> "DIV4", "PRS4").
            List<string> DIVsource = new List<string> { "/1", "/2", "/4", "/8", "/16" };
            // HCLK has eight choices, /1 to /128, and PCLK has four. Both prescalers start on
            // index 0 (/1).
            List<string> HCLKdivsource = new List<string> { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            List<string> PCLKdivsource = new List<string> { "/1", "/2", "/4", "/8" };

            string name = "SysCtrl.CR2[5]";
            // Input 1 is EXCLK, input 2 the clock chosen by CR0; it starts on input 2.
            SetMux2(name, frameSize / 30, new Point(left + frameSize / 2, top + frameSize * 3 / 5 / 3), false, true, setFlag);
            // First() throws InvalidOperationException if nothing with this name is in MuxList,
            // and the cast expects a GARLATIXMux2. The rest of the diagram depends on the mux
            // being found under exactly this name.
            GARLATIXMux2 clkStb = (GARLATIXMux2)MuxList.Where(mux => mux.Name == name).First();

            name = "EXCLK(1~16M)";
            // Placed in the input column (left + frameSize / 8) and on the y of the mux's first
            // input, so the EXCLK arrow drawn later is horizontal.
            SetCLKInputWithTB(name, frameSize / 60, new Point(left + frameSize / 8, clkStb.GetInput1().Y), "8", false, setFlag);
            HDSCCLKInput exclk = CLKInputList.Where(ip => ip.Name == name).First();
            // Limits the typed frequency to eight characters.
            exclk.TBox.MaxLength = 8;
            // Registered with handledEventsToo set to true, so the key filter still runs when the
            // TextBox has already marked the key event handled.
            exclk.TBox.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            name = "RCH(M)";
            // The inputs are stacked on the left. RCH sits at 8/14 of the 3/5-high body, e.g. top
            // + about 411 for a 1200 frame, and RCL sits just below at 10/14 (about 514).
            SetCLKInputWithCB(name, frameSize / 60, new Point(left + frameSize / 8, top + frameSize * 3 / 5 * 8 / 14), RCHsource, 0, setFlag);
            HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == name).First();

            name = "RCL(K)";
            SetCLKInputWithCB(name, frameSize / 60, new Point(left + frameSize / 8, top + frameSize * 3 / 5 * 10 / 14), RCLsource, 0, setFlag);
            HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == name).First();

            name = "SysCtrl.CR0[2:0]";
            // Input 1 (RCH through DIV) sits on the RCH row; it starts on input 1.
            SetMux2(name, frameSize / 30, new Point(left + frameSize * 3 / 10, rch.GetConnector().Y + frameSize / 60), true, true, setFlag);
            GARLATIXMux2 clkMclk = (GARLATIXMux2)MuxList.Where(mux => mux.Name == name).First();

            name = "DIV";
            // Placed on the RCH row between the RCH input and the CR0 mux, so the arrows into and
            // out of it are both horizontal.
            SetCLKDiv(name, frameSize / 40, 2.5, new Point(left + frameSize / 5, rch.GetConnector().Y), DIVsource, 0, setFlag);
            HDSCCLKDiv sysDiv = CLKDivList.Where(div => div.Name == name).First();

            name = "HCLK(K)";
            // Outputs sit at 7/8 of the width: HCLK at top + frameSize / 5 and PCLK at top + 2 ×
            // frameSize / 5, i.e. 240 and 480 below top for a 1200 frame.
            SetCLKOutput(name, frameSize / 60, new Point(left + frameSize * 7 / 8, top + frameSize * 3 / 5 * 1 / 3), 6, true, setFlag);
            HDSCCLKOutput hclk = CLKOutputList.Where(op => op.Name == name).First();

            name = "PCLK(K)";
            SetCLKOutput(name, frameSize / 60, new Point(left + frameSize * 7 / 8, top + frameSize * 3 / 5 * 2 / 3), 6, true, setFlag);
            HDSCCLKOutput pclk = CLKOutputList.Where(op => op.Name == name).First();

            name = "HclkPrs";
            // HclkPrs sits at 2/3 of the width (240/360) on the HCLK row; PclkPrs sits further
            // right at about 0.78 (280/360) on the PCLK row.
            SetCLKDiv(name, frameSize / 40, 4, new Point(left + frameSize * 240 / 360, top + frameSize * 3 / 5 * 1 / 3), HCLKdivsource, 0, setFlag);
            HDSCCLKDiv hclkPrs = CLKDivList.Where(div => div.Name == name).First();

            name = "PclkPrs";
            SetCLKDiv(name, frameSize / 40, 4, new Point(left + frameSize * 280 / 360, top + frameSize * 3 / 5 * 2 / 3), PCLKdivsource, 0, setFlag);
            HDSCCLKDiv pclkPrs = CLKDivList.Where(div => div.Name == name).First();

            #region 连线
            // Each arrow runs from one element's connector or output to the next element's input,
            // so its ends follow wherever the Set* calls above placed the parts.
            SetArrowLineBlack("ArrowEXCLK2CR2In1", exclk.GetConnector(), clkStb.GetInput1(), setFlag);
            SetArrowLineBlack("ArrowRCH2DIV", rch.GetConnector(), sysDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowDIV2CR0In1", sysDiv.GetOutput(), clkMclk.GetInput1(), setFlag);
            // This is a vertical channel at 0.26 of the width, between DIV (0.2) and the CR0 mux
            // (0.3). The RCL path runs right to it, turns to the y of CR0 input 2, and the
            // following arrow draws the last horizontal leg.
            double spacing = left + frameSize * 13 / 50;
            SetPath("PathRCL2CR0In2", rcl.GetConnector(),
                new Point[] { new Point(spacing, rcl.GetConnector().Y), new Point(spacing, clkMclk.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CR0In2", new Point(spacing, clkMclk.GetInput2().Y), clkMclk.GetInput2(), setFlag);
            // A second channel at 0.43 of the width, between the CR0 mux and the CR2 mux at 0.5,
            // carries CR0's output up or down to CR2 input 2.
            spacing = left + frameSize * 43 / 100;
            SetPath("PathCR02CR2In2", clkMclk.GetOutput(),
                new Point[] { new Point(spacing, clkMclk.GetOutput().Y), new Point(spacing, clkStb.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowCR02CR2In2", new Point(spacing, clkStb.GetInput2().Y), clkStb.GetInput2(), setFlag);
            SetArrowLineBlack("CR22HclkPrs", clkStb.GetOutput(), hclkPrs.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", hclkPrs.GetOutput(), hclk.GetConnector(), setFlag);

            // The HclkPrs output branches at 1230/1600 of the width (about 0.77), after HclkPrs
            // and before the HCLK output. The dot marks the junction, and the arrow drops from the
            // HCLK row toward PclkPrs.
            spacing = left + frameSize * 1230 / 1600;
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(spacing + frameSize / 2400, hclkPrs.GetOutput().Y), frameSize / 240, setFlag);
            // The arrow stops 1.1 prescaler sizes above the PclkPrs output row (frameSize / 40 ×
            // 1.1, about 33 for a 1200 frame), rather than on that row.
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(spacing, hclkPrs.GetOutput().Y),
                new Point(spacing, pclkPrs.GetOutput().Y - frameSize / 40 * 1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", pclkPrs.GetOutput(), pclk.GetConnector(), setFlag);

            // The side lines of the chip, broken around each input and output.
            spacing = left + frameSize * 119 / 1024;
            // The chip body runs from top + frameSize / 100 down to top + 0.59 × frameSize. Each
            // side line is cut from frameSize / 120 above to frameSize / 160 below every connector
            // y, i.e. 10 above and 7.5 below for a 1200 frame, leaving a gap around each
            // connector.
            double topspacing = top + frameSize * 3 / 5 * 2 / 120;
            SetPath("In1", new Point(spacing, topspacing), new Point[] { new Point(spacing, exclk.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In2", new Point(spacing, exclk.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, rch.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In3", new Point(spacing, rch.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, rcl.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In4", new Point(spacing, rcl.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, top + frameSize * 3 / 5 * 118 / 120) }, setFlag);
            // The right side sits at 895/1024 of the width (about 0.874), just left of the outputs
            // at 7/8. The left side above sits at 119/1024 (about 0.116), just left of the inputs
            // at 1/8.
            spacing = left + frameSize * 895 / 1024;
            SetPath("Out1", new Point(spacing, topspacing), new Point[] { new Point(spacing, hclk.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("Out2", new Point(spacing, hclk.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, pclk.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("Out3", new Point(spacing, pclk.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, top + frameSize * 3 / 5 * 118 / 120) }, setFlag);
            #endregion

            #region EXCLK设置范围
            // Both bindings are OneWay from the box's own Text. The converters recompute the
            // background and tooltip on every text change and never write back.
            Binding exclkBackground = new Binding("Text") { Source = exclk.TBox, Mode = BindingMode.OneWay };
            exclkBackground.Converter = new L002EXCLKBackgroundBindingConverter();
            exclk.TBox.SetBinding(BackgroundProperty, exclkBackground);
            Binding exclkToolTip = new Binding("Text") { Source = exclk.TBox, Mode = BindingMode.OneWay };
            exclkToolTip.Converter = new L002EXCLKToolTipBindingConverter();
            exclk.TBox.SetBinding(ToolTipProperty, exclkToolTip);
            #endregion

            #region HCLK和PCLK绑定计算
            // L002HClkMultiBindingConverter reads the values in this order: CR2 input 1 (EXCLK),
            // CR0 input 1 (RCH), EXCLK, RCH, RCL, DIV, HclkPrs.
            MultiBinding hclkMultiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
            // A change to either mux's first radio button or to any of the five boxes re-runs the
            // converter. OneWay keeps the computed HCLK text from flowing back into the sources.
            hclkMultiBinding.Bindings.Add(new Binding("IsChecked") { Source = clkStb.RadioButton1 });
            hclkMultiBinding.Bindings.Add(new Binding("IsChecked") { Source = clkMclk.RadioButton1 });
            hclkMultiBinding.Bindings.Add(new Binding("Text") { Source = exclk.TBox });
            hclkMultiBinding.Bindings.Add(new Binding("Text") { Source = rch.CBox });
            hclkMultiBinding.Bindings.Add(new Binding("Text") { Source = rcl.CBox });
            hclkMultiBinding.Bindings.Add(new Binding("Text") { Source = sysDiv.CBox });
            hclkMultiBinding.Bindings.Add(new Binding("Text") { Source = hclkPrs.CBox });
            hclkMultiBinding.Converter = new L002HClkMultiBindingConverter();
            hclk.TBox.SetBinding(TextBox.TextProperty, hclkMultiBinding);

            // PCLK = HCLK / PclkPrs: the prescaler first, then the HCLK text.
            MultiBinding pclkMultiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
            pclkMultiBinding.Bindings.Add(new Binding("Text") { Source = pclkPrs.CBox });
            // This source is the HCLK box, whose own text is bound. A change upstream therefore
            // updates HCLK first, and PCLK follows from the new HCLK text.
            pclkMultiBinding.Bindings.Add(new Binding("Text") { Source = hclk.TBox });
            pclkMultiBinding.Converter = new L002PClkMultiBindingConverter();
            pclk.TBox.SetBinding(TextBox.TextProperty, pclkMultiBinding);
            #endregion
        }
    }
}
