/*
 * Draws a clock-tree diagram on the canvas and reads its settings back. SetCLKDiagramL12x places
 * four clock sources, a 4-input selector, two prescalers and the HCLK/PCLK outputs, with every
 * position scaled from the width of clkFrameRec. It then binds the output text boxes so their
 * values follow the selector, the source values and the prescalers. GetL12xClockConfigure finds
 * the same controls by name in MuxList, CLKInputList, CLKDivList and CLKOutputList and copies
 * their state into an L015ClockConfigure. The diagram must be built first: if a name is not yet in
 * its list, First() throws InvalidOperationException.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;
using System.Windows.Threading;
using System.Xml.XPath;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// setFlag is passed unchanged to every Set* helper call, so this method's only job is to
        /// lay out the parts and wire their bindings. Each part is looked up by name right after it
        /// is created, and those local references supply the connector points for the arrows and
        /// paths drawn later.
        /// </summary>
        private void SetCLKDiagramL12x(bool setFlag)
        {
            // Both horizontal and vertical positions come from this width; wR * 3 / 5 serves as
            // the diagram height. For example, wR = 800 puts the selector at left + 330, top +
            // 160.
            double wR = clkFrameRec.Width;

            // The SetCLKInputWithCB and SetCLKDiv calls below pass index 0, so these lists start
            // at "4", "32.768" and "/1".
            List<String> RChCBoxItems = new List<String> { "4", "6", "32", "48" };
            List<String> RClCBoxItems = new List<String> { "32.768", "38.4" };
            List<String> HClkPrsCBoxItems = new List<String>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            List<String> PClkPrsCBoxItems = new List<String>() { "/1", "/2", "/4", "/8" };

            //Mux
            String name = "CLKSW";
            // The selector's input Y values fix the rows for XTL and XTH, so it has to be placed
            // before any input.
            SetMux4(name, wR / 30.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR * 3.3 / 8.0, Canvas.GetTop(clkFrameRec) + wR * 1.0 / 5), 3, true, setFlag);
            GARLATIXMux4 ClkSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == name).First();

            //Input
            name = "XTL(K)";
            // XTL shares the Y of selector input 1, which makes the arrow drawn later horizontal.
            SetCLKInputWithTB(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR / 8, ClkSW.GetInput1().Y), "32.768", true, setFlag);
            HDSCCLKInput XTL = CLKInputList.Where(ip => ip.Name == name).First();

            // The label depends on the footprint name. GetL12xClockConfigure builds the same
            // string to look this input up, so the two places must stay in step.
            name = selectedFootPrint.Name.Contains("HC32L12") ? "XTH(8~32M)" : "XTH(4~24M)";
            // XTH sits one seventh of the diagram height (wR * 3 / 5) below input 1.
            SetCLKInputWithTB(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR / 8, ClkSW.GetInput1().Y + wR * 3.0 / 5 * 1.0 / 7), "8", false, setFlag);
            HDSCCLKInput XTH = CLKInputList.Where(ip => ip.Name == name).First();
            XTH.TBox.MaxLength = 8;
            // Passing true for handledEventsToo means TextBox_NumWithDot_KeyDown still runs when
            // another handler has already marked the key event handled.
            XTH.TBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            name = selectedFootPrint.Name.Contains("HC32L12") ? "RCH(M)" : "RC48M(M)";
            // RCH goes at 8/14 of the diagram height and RCL at 10/14, below the two crystal
            // inputs.
            SetCLKInputWithCB(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR / 8, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 8.0 / 14), RChCBoxItems, 0, setFlag);
            HDSCCLKInput RCH = CLKInputList.Where(ip => ip.Name == name).First();

            name = "RCL(K)";
            SetCLKInputWithCB(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR / 8, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 10.0 / 14), RClCBoxItems, 0, setFlag);
            HDSCCLKInput RCL = CLKInputList.Where(ip => ip.Name == name).First();

            //Output
            name = "HCLK(K)";
            // The outputs sit at 1/3 and 2/3 of the diagram height. The prescalers use the same
            // heights, so prescaler-to-output arrows are horizontal.
            SetCLKOutput(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR * 7.0 / 8, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 1.0 / 3), 6, true, setFlag);
            HDSCCLKOutput HClk = CLKOutputList.Where(op => op.Name == name).First();

            name = "PCLK(K)";
            SetCLKOutput(name, wR / 60.0, new System.Windows.Point(Canvas.GetLeft(clkFrameRec) + wR * 7.0 / 8, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 2.0 / 3), 6, true, setFlag);
            HDSCCLKOutput PClk = CLKOutputList.Where(op => op.Name == name).First();

            //Div
            name = "HCLK_PRS";
            SetCLKDiv(name, wR / 40.0, 4, new Point(Canvas.GetLeft(clkFrameRec) + wR * 240.0 / 360.0, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 1.0 / 3), HClkPrsCBoxItems, 0, setFlag);
            HDSCCLKDiv HClkPrsCntr = CLKDivList.Where(div => div.Name == name).First();

            name = "PCLK_PRS";
            SetCLKDiv(name, wR / 40.0, 4, new Point(Canvas.GetLeft(clkFrameRec) + wR * 280.0 / 360.0, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 2.0 / 3), PClkPrsCBoxItems, 0, setFlag);
            HDSCCLKDiv PClkPrsCntr = CLKDivList.Where(div => div.Name == name).First();

            // XTL needs no bend because it is level with input 1. The other sources are routed
            // along vertical lines at 3/16, 4/16 and 5/16 of the width, so their three routes do
            // not overlap.
            SetArrowLineBlack("XTL2CLKSWIn1", XTL.GetConnector(), ClkSW.GetInput1(), setFlag);

            double mLeft = Canvas.GetLeft(clkFrameRec) + wR * 3.0 / 16;
            // Each path runs across to mLeft, down or up to the selector input's Y, and ends
            // there. A separate arrow from that point into the input draws the arrowhead.
            SetPath("PathXTH2CLKSWIn2", XTH.GetConnector(), new Point[]
            {
                new Point(mLeft, XTH.GetConnector().Y), new Point(mLeft, ClkSW.GetInput2().Y)
            }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSWIn2", new Point(mLeft, ClkSW.GetInput2().Y), ClkSW.GetInput2(), setFlag);

            mLeft = Canvas.GetLeft(clkFrameRec) + wR * 4.0 / 16;
            SetPath("PathRCH2CLKSWIn3", RCH.GetConnector(), new Point[]
            {
                new Point(mLeft, RCH.GetConnector().Y), new Point(mLeft, ClkSW.GetInput3().Y)
            }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSWIn3", new Point(mLeft, ClkSW.GetInput3().Y), ClkSW.GetInput3(), setFlag);

            mLeft = Canvas.GetLeft(clkFrameRec) + wR * 5.0 / 16;
            SetPath("PathRCL2CLKSWIn4", RCL.GetConnector(), new Point[]
            {
                new Point(mLeft, RCL.GetConnector().Y), new Point(mLeft, ClkSW.GetInput4().Y)
            }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSWIn4", new Point(mLeft, ClkSW.GetInput4().Y), ClkSW.GetInput4(), setFlag);

            // The selector output feeds only the HCLK prescaler. PCLK branches off the HCLK
            // prescaler output below.
            SetArrowLineBlack("CLKSW2HclkPrs", ClkSW.GetOutput(), HClkPrsCntr.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", HClkPrsCntr.GetOutput(), HClk.GetConnector(), setFlag);

            // The junction dot sits just right of the branch line, at a wR / 2400 offset; with wR
            // = 800 that is about 0.33. The branch arrow stops 1.1 × wR / 40 above the PCLK
            // prescaler output, which clears the prescaler drawn with size wR / 40.
            mLeft = Canvas.GetLeft(clkFrameRec) + wR * 1230.0 / 1600.0;
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(mLeft + wR / (160.0 * 15 * 1), HClkPrsCntr.GetOutput().Y), wR / 240.0, setFlag);
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(mLeft, HClkPrsCntr.GetOutput().Y), new Point(mLeft, PClkPrsCntr.GetOutput().Y - wR / 40.0 * 1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", PClkPrsCntr.GetOutput(), PClk.GetConnector(), setFlag);

            // These vertical segments on the input side are split at each input. Each segment
            // starts wR / 160 below one connector and ends wR / 120 above the next, leaving a gap
            // around each source. The first segment starts at 2/120 and the last ends at 118/120
            // of the diagram height.
            mLeft = Canvas.GetLeft(clkFrameRec) + wR * 119.0 / 1024.0;
            double mTop = Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 2.0 / 120.0;
            SetPath("In1", new Point(mLeft, mTop), new Point[] {
                new Point(mLeft, XTL.GetConnector().Y-wR/120.0) }, setFlag);
            SetPath("In2", new Point(mLeft, XTL.GetConnector().Y + wR / 160), new Point[]
            {
                new Point(mLeft, XTH.GetConnector().Y - wR / 120.0)
            }, setFlag);
            SetPath("In3", new Point(mLeft, XTH.GetConnector().Y + wR / 160), new Point[]
            {
                new Point(mLeft, RCH.GetConnector().Y - wR / 120)
            }, setFlag);
            SetPath("In4", new Point(mLeft, RCH.GetConnector().Y + wR / 160), new Point[]
            {
                new Point(mLeft, RCL.GetConnector().Y - wR / 120)
            }, setFlag);
            SetPath("In5", new Point(mLeft, RCL.GetConnector().Y + wR / 160), new Point[]
            {
                new Point(mLeft, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 118.0 / 120.0)
            }, setFlag);

            // The output column uses the same gap rule, at 895/1024 of the width.
            mLeft = Canvas.GetLeft(clkFrameRec) + wR * 895.0 / 1024.0;
            SetPath("Out1", new Point(mLeft, mTop), new Point[] {
                new Point(mLeft, HClk.GetConnector().Y-wR/120.0) }, setFlag);
            SetPath("Out2", new Point(mLeft, HClk.GetConnector().Y + wR / 160), new Point[]
            {
                new Point(mLeft, PClk.GetConnector().Y - wR / 120.0)
            }, setFlag);
            SetPath("Out3", new Point(mLeft, PClk.GetConnector().Y + wR / 160.0), new Point[]
            {
                new Point(mLeft, Canvas.GetTop(clkFrameRec) + wR * 3.0 / 5 * 118.0 / 120 )
            }, setFlag);

            // The XTH box's background and tooltip are bound to its own text. Each converter gets
            // the range 8–32 or 4–24, matching the range shown in the footprint-dependent label.
            Binding XTLTextBinding = new Binding("Text") { Source = XTH.TBox, Mode = BindingMode.OneWay };
            XTLTextBinding.Converter = selectedFootPrint.Name.Contains("HC32L12") ? (IValueConverter)new L010XTALBackgroundBindingConverter(8.0, 32.0) : (IValueConverter)new L010XTALBackgroundBindingConverter(4.0, 24.0);
            XTH.TBox.SetBinding(TextBox.BackgroundProperty, XTLTextBinding);

            Binding XTLToolTipBinding = new Binding("Text") { Source = XTH.TBox, Mode = BindingMode.OneWay };
            XTLToolTipBinding.Converter = selectedFootPrint.Name.Contains("HC32L12") ? (IValueConverter)new L010XTALToolTipBindingConverter(8.0, 32.0) : (IValueConverter)new L010XTALToolTipBindingConverter(4.0, 24.0);
            XTH.TBox.SetBinding(TextBox.ToolTipProperty, XTLToolTipBinding);

            //One way binding
            Binding rChkRadioButton1IsCheckedBinding = new Binding("IsChecked") { Source = ClkSW.RadioButton1 };
            Binding rChkRadioButton2IsCheckedBinding = new Binding("IsChecked") { Source = ClkSW.RadioButton2 };
            Binding rChkRadioButton3IsCheckedBinding = new Binding("IsChecked") { Source = ClkSW.RadioButton3 };
            Binding rChkRadioButton4IsCheckedBinding = new Binding("IsChecked") { Source = ClkSW.RadioButton4 };
            Binding rChkTextBinding1 = new Binding("Text") { Source = XTL.TBox };
            Binding rChkTextBinding2 = new Binding("Text") { Source = XTH.TBox };
            Binding rChkTextBinding3 = new Binding("Text") { Source = RCH.CBox };
            Binding rChkTextBinding4 = new Binding("Text") { Source = RCL.CBox };
            Binding rChkTextBinding5 = new Binding("Text") { Source = HClkPrsCntr.CBox };
            MultiBinding rChkMultiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
            rChkMultiBinding.Bindings.Add(rChkRadioButton1IsCheckedBinding);
            rChkMultiBinding.Bindings.Add(rChkRadioButton2IsCheckedBinding);
            rChkMultiBinding.Bindings.Add(rChkRadioButton3IsCheckedBinding);
            rChkMultiBinding.Bindings.Add(rChkRadioButton4IsCheckedBinding);
            rChkMultiBinding.Bindings.Add(rChkTextBinding1);
            rChkMultiBinding.Bindings.Add(rChkTextBinding2);
            rChkMultiBinding.Bindings.Add(rChkTextBinding3);
            rChkMultiBinding.Bindings.Add(rChkTextBinding4);
            rChkMultiBinding.Bindings.Add(rChkTextBinding5);
            rChkMultiBinding.Converter = new L110HClkMultiBindingConverter();
            HClk.TBox.SetBinding(TextBox.TextProperty, rChkMultiBinding);

            // PCLK's inputs are the PCLK prescaler and the computed HCLK text. Any change that
            // updates HCLK therefore also updates PCLK.
            Binding rChkTextBinding6 = new Binding("Text") { Source = PClkPrsCntr.CBox };
            Binding rChkTextBinding7 = new Binding("Text") { Source = HClk.TBox };
            MultiBinding rChkMultiBinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
            rChkMultiBinding2.Bindings.Add(rChkTextBinding6);
            rChkMultiBinding2.Bindings.Add(rChkTextBinding7);
            rChkMultiBinding2.Converter = new L002PClkMultiBindingConverter();
            PClk.TBox.SetBinding(TextBox.TextProperty, rChkMultiBinding2);
        }

        /// <summary>
        /// The XTH and RCH lookups must use the same footprint-dependent names as
        /// SetCLKDiagramL12x. Values are copied as their displayed strings.
        /// </summary>
        public L015ClockConfigure GetL12xClockConfigure()
        {
            L015ClockConfigure ret = new L015ClockConfigure();

            GARLATIXMux4 ClkSW = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSW").First();
            HDSCCLKInput XTL = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
            HDSCCLKInput XTH = CLKInputList.Where(ip => ip.Name == (selectedFootPrint.Name.Contains("HC32L12") ? "XTH(8~32M)" : "XTH(4~24M)")).First();
            HDSCCLKInput RCH = CLKInputList.Where(ip => ip.Name == (selectedFootPrint.Name.Contains("HC32L12") ? "RCH(M)" : "RC48M(M)")).First();
            HDSCCLKInput RCL = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv HClkPrsCntr = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
            HDSCCLKDiv PClkPrsCntr = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();
            HDSCCLKOutput HClk = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput PClk = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();

            // IsChecked is a bool?, so .Value throws InvalidOperationException when it is null.
            // RCL is the result whenever none of the first three buttons is checked.
            if (ClkSW.RadioButton1.IsChecked.Value) ret.CLKSW = "XTL";
            else if (ClkSW.RadioButton2.IsChecked.Value) ret.CLKSW = "XTH";
            else if (ClkSW.RadioButton3.IsChecked.Value) ret.CLKSW = "RCH";
            else ret.CLKSW = "RCL";

            ret.XTL = XTL.TBox.Text;
            ret.XTH = XTH.TBox.Text;
            ret.RCH = RCH.CBox.Text;
            ret.RCL = RCL.CBox.Text;
            // The divider text becomes an identifier, for example "/8" becomes "PRS8".
            ret.HCLKPrs = HClkPrsCntr.CBox.Text.Replace("/", "PRS");
            ret.PCLKPrs = PClkPrsCntr.CBox.Text.Replace("/", "PRS");
            // These are the converter-computed texts at the moment of the call, not values
            // recalculated here.
            ret.HCLK = HClk.TBox.Text;
            ret.PCLK = PClk.TBox.Text;

            return ret;
        }
    }
}
