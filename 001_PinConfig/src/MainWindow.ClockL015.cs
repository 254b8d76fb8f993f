/*
 * Builds and lays out an L015 clock-tree diagram on Canvas_Clock, and separately reads an
 * L034ClockConfigure back out of named diagram controls. SetCLKDiagramL015 either creates each
 * mux, input, divider and output (setFlag true) or finds the existing ones by name in MuxList,
 * CLKInputList, CLKDivList and CLKOutputList and moves them (setFlag false). Every position is a
 * fraction of clkFrameRec's width, so calling it again with false rescales the drawing. It then
 * draws the connecting paths and arrows and binds the HCLK and PCLK output boxes to converters
 * that derive their text from the current selections. GetL034ClockConfigure looks controls up by
 * name and turns checked radio buttons and control texts into the strings of the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using NPOI.HSSF.Util;
using System.Windows.Threading;
using System.Windows.Markup;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads the current diagram state into a new L034ClockConfigure; it changes no control,
        /// only copies selections and texts.
        /// </summary>
        public L034ClockConfigure GetL034ClockConfigure()
        {
            L034ClockConfigure l034ClockConfigure = new L034ClockConfigure();
            // Each lookup throws InvalidOperationException if no element has this name, so the
            // matching diagram must already have been built. The cast to GARLATIXMux6 also fails
            // if CLKSW was built as another mux type.
            GARLATIXMux6 MuxClkSw = (GARLATIXMux6)(MuxList.Where((mux) => { return mux.Name == "CLKSW"; }).First());
            GARLATIXMux3 MuxRefSel = (GARLATIXMux3)(MuxList.Where((mux) => { return mux.Name == "REFSEL"; }).First());
            HDSCCLKInput CIXtlk = (CLKInputList.Where((ip) => { return ip.Name == "XTL(K)"; }).First());
            HDSCCLKInput CIXth = (CLKInputList.Where((ip) => { return ip.Name == "XTH(4~32M)"; }).First());
            HDSCCLKInput CIRch = (CLKInputList.Where((ip) => { return ip.Name == "RCH(M)"; }).First());
            HDSCCLKInput CIRc48M = (CLKInputList.Where((ip) => { return ip.Name == "RC48M(M)"; }).First());
            HDSCCLKInput CIRcl = (CLKInputList.Where((ip) => { return ip.Name == "RCL(K)"; }).First());
            HDSCCLKDiv CDDivn = (CLKDivList.Where((div) => { return div.Name == "DIVN"; }).First());
            HDSCCLKDiv CDHclkPrs = (CLKDivList.Where((div) => { return div.Name == "HCLK_PRS"; }).First());
            HDSCCLKDiv CDPclkPrs = (CLKDivList.Where((div) => { return div.Name == "PCLK_PRS"; }).First());
            HDSCCLKOutput COHclk = (CLKOutputList.Where((op) => { return op.Name == "HCLK(K)"; }).First());
            HDSCCLKOutput COPclk = (CLKOutputList.Where((op) => { return op.Name == "PCLK(K)"; }).First());
            // The first checked button in order 1 to 5 wins; if none of those five is checked the
            // result is "RCL", whatever the sixth button shows. IsChecked.Value throws
            // InvalidOperationException if IsChecked is null.
            if (MuxClkSw.RadioButton1.IsChecked.Value)
                l034ClockConfigure.CLKSW = "XTL";
            else if (MuxClkSw.RadioButton2.IsChecked.Value)
                l034ClockConfigure.CLKSW = "XTH";
            else if (MuxClkSw.RadioButton3.IsChecked.Value)
                l034ClockConfigure.CLKSW = "PLL";
            else if (MuxClkSw.RadioButton4.IsChecked.Value)
                l034ClockConfigure.CLKSW = "RCH";
            else if (MuxClkSw.RadioButton5.IsChecked.Value)
                l034ClockConfigure.CLKSW = "RC48M";
            else
                l034ClockConfigure.CLKSW = "RCL";
            // Same first-wins rule; "RC48M" is returned whenever neither button 1 nor button 2 is
            // checked.
            if (MuxRefSel.RadioButton1.IsChecked.Value)
                l034ClockConfigure.REFSEL = "XTH";
            else if (MuxRefSel.RadioButton2.IsChecked.Value)
                l034ClockConfigure.REFSEL = "RCH";
            else
                l034ClockConfigure.REFSEL = "RC48M";
            // Crystal inputs come from free-text boxes and the RC oscillators from combo box text,
            // copied unparsed.
            l034ClockConfigure.XTL = CIXtlk.TBox.Text;
            l034ClockConfigure.XTH = CIXth.TBox.Text;
            l034ClockConfigure.RCH = CIRch.CBox.Text;
            l034ClockConfigure.RC48M = CIRc48M.CBox.Text;
            l034ClockConfigure.RCL = CIRcl.CBox.Text;
            // The divider texts are turned into token names: "*8" becomes "DIV8", "/4" becomes
            // "PRS4".
            l034ClockConfigure.DIVN = CDDivn.CBox.Text.Replace("*", "DIV");
            l034ClockConfigure.HCLKPrs = CDHclkPrs.CBox.Text.Replace("/", "PRS");
            l034ClockConfigure.PCLKPrs = CDPclkPrs.CBox.Text.Replace("/", "PRS");
            l034ClockConfigure.HCLK = COHclk.TBox.Text;
            l034ClockConfigure.PCLK = COPclk.TBox.Text;
            return l034ClockConfigure;
        }

        /// <summary>
        /// setFlag true creates and registers every element; false relocates the elements an
        /// earlier true call created, so the name lookups below throw if no such call came first.
        /// Element order matters: later elements are placed from the points of earlier ones.
        /// </summary>
        private void SetCLKDiagramL015(bool setFlag)
        {
            // Vertical positions use frameWidth * 3 / 5 as the frame height. With frameWidth 360
            // that height is 216, so a row at 2/14 lies about 30.9 below the frame top.
            double frameWidth = clkFrameRec.Width;
            List<string> OXstring = new List<string>() { "4", "8", "16", "22.12", "24" };
            List<string> lsoString = new List<string>() { "32.768", "38.4" };
            List<string> dnFcString = new List<string>();
            // Builds "*2" through "*12", eleven entries, so index 6 is "*8".
            for (int i = 2; i <= 12; i++)
                dnFcString.Add("*" + i.ToString());
            List<string> cpcString = new List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            List<string> prString = new List<string>() { "/1", "/2", "/4", "/8" };
            
            // name is reused for each element; each lookup runs right after its Set call, while
            // name still holds that element's name.
            string name = "CLKSW";
            // With frameWidth 360, CLKSW is 12 high and centred 196 right of the frame's left edge
            // and about 92.6 below its top. The 4 checks radio button 4 on creation, the RCH input
            // in the wiring below.
            SetMux5(name, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * (360 - 164) / 360, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 6 / 14),
                            4, true, setFlag);
            GARLATIXMux5 Mux5ClkSw = (GARLATIXMux5)(MuxList.Where((mux) => { return mux.Name == name; }).First());

            name = "XTL(K)";
            SetCLKInputWithTB(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 1 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 2 / 14),
                            "32.768", true, setFlag);
            HDSCCLKInput CIXtlk = (CLKInputList.Where((ip) => { return ip.Name == name; }).First());
            name = "XTH(4~32M)";
            SetCLKInputWithTB(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 1 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 4 / 14),
                            "8", false, setFlag);
            HDSCCLKInput CIXth = (CLKInputList.Where((ip) => { return ip.Name == name; }).First());
            // Caps XTH entry at eight characters. Passing true registers the key filter even for
            // key presses another handler already marked handled.
            CIXth.TBox.MaxLength = 8;
            CIXth.TBox.AddHandler(TextBox.PreviewKeyDownEvent,new KeyEventHandler(TextBox_NumWithDot_KeyDown),true);
            name = "RCH(M)";
            // Index 0 preselects the first option: "4" for RCH here, "32.768" for RCL below.
            SetCLKInputWithCB(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 1 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 8 / 14),
                            OXstring, 0, setFlag);
            HDSCCLKInput CIRch = (CLKInputList.Where((ip) => { return ip.Name == name; }).First());
            name = "RCL(K)";
            SetCLKInputWithCB(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 1 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 10 / 14),
                            lsoString, 0, setFlag);
            HDSCCLKInput CIRcl = (CLKInputList.Where((ip) => { return ip.Name == name; }).First());
            name = "HCLK(K)";
            // Both outputs sit at 7/8 of the width, HCLK at one third and PCLK at two thirds of
            // the frame height.
            SetCLKOutput(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 1 / 3),
                            6, true, setFlag);
            HDSCCLKOutput COHclk = (CLKOutputList.Where((op) => { return op.Name == name; }).First());
            name = "PCLK(K)";
            SetCLKOutput(name, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 2 / 3),
                            6, true, setFlag);
            HDSCCLKOutput COPclk = (CLKOutputList.Where((op) => { return op.Name == name; }).First());

            name = "HCLK_PRS";
            // Dividers are frameWidth / 40 high. HCLK_PRS offers /1 to /128 and sits level with
            // HCLK; PCLK_PRS offers /1 to /8 and sits level with PCLK.
            SetCLKDiv(name, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 240 / 360, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 1 / 3),
                            cpcString, 0, setFlag);
            HDSCCLKDiv CDHclkPrs = (CLKDivList.Where((div) => { return div.Name == name; }).First());
            name = "PCLK_PRS";
            SetCLKDiv(name, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 280 / 360, Canvas.GetTop(clkFrameRec) + (frameWidth * 3 / 5) * 2 / 3),
                            prString, 0, setFlag);
            HDSCCLKDiv CDPclkPrs = (CLKDivList.Where((div) => { return div.Name == name; }).First());
            
            name = "REFSEL";
            // REFSEL takes the Y of CLKSW input 3, so the REFSEL to DIVN to CLKSW chain is one
            // horizontal line; CLKSW must therefore be placed first.
            SetMux2(name, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 90 / 360, Mux5ClkSw.GetInput3().Y),
                            false, true, setFlag);
            GARLATIXMux2 Mux2RefSel = (GARLATIXMux2)(MuxList.Where((mux) => { return mux.Name == name; }).First());
            name = "DIVN";
            // DIVN starts at index 6, "*8", which GetL034ClockConfigure would report as "DIV8".
            SetCLKDiv(name, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 140 / 360, Mux5ClkSw.GetInput3().Y),
                            dnFcString, 6, setFlag);
            HDSCCLKDiv CDDivn = (CLKDivList.Where((div) => { return div.Name == name; }).First());

            // Each input runs right to its own x, then vertically to its CLKSW input's height,
            // then an arrow enters the input. XTL and RCL share x at 800/1600 and XTH and RCH
            // share 740/1600, giving inputs 1, 2, 4 and 5 as XTL, XTH, RCH and RCL.
            double x = Canvas.GetLeft(clkFrameRec) + frameWidth * 800 / 1600;
            SetPath("PathXTL2CLKSW", CIXtlk.GetConnector(),
                new Point[] { new Point(x, CIXtlk.GetConnector().Y), new Point(x, Mux5ClkSw.GetInput1().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTL2CLKSW", new Point(x, Mux5ClkSw.GetInput1().Y), Mux5ClkSw.GetInput1(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 740 / 1600;
            SetPath("PathXTH2CLKSW", CIXth.GetConnector(),
                            new Point[] { new Point(x, CIXth.GetConnector().Y), new Point(x, Mux5ClkSw.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSW", new Point(x, Mux5ClkSw.GetInput2().Y), Mux5ClkSw.GetInput2(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 300 / 1600;
            // A junction dot at x = 300/1600 marks where the XTH line branches down to REFSEL
            // input 1; the dot is nudged by frameWidth / 2400 and sized frameWidth / 240.
            SetPoint("PointXTH2PLLSRC", new Point(x + frameWidth / 2400, CIXth.GetConnector().Y), frameWidth / 240, setFlag);
            SetPath("PathXTH2PLLSRC", new Point(x, CIXth.GetConnector().Y),
                            new Point[] { new Point(x, Mux2RefSel.GetInput1().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2PLLSRC", new Point(x, Mux2RefSel.GetInput1().Y), Mux2RefSel.GetInput1(), setFlag);
            // REFSEL output feeds DIVN, and DIVN's output is CLKSW input 3, the PLL path.
            SetArrowLineBlack("ArrowPLL2DIVN", Mux2RefSel.GetOutput(), CDDivn.GetInput(), setFlag);
            SetArrowLineBlack("ArrowDIVN2CLKSW", CDDivn.GetOutput(), Mux5ClkSw.GetInput3(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 740 / 1600;
            SetPath("PathRCH2CLKSW", CIRch.GetConnector(),
                            new Point[] { new Point(x, CIRch.GetConnector().Y), new Point(x, Mux5ClkSw.GetInput4().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSW", new Point(x, Mux5ClkSw.GetInput4().Y), Mux5ClkSw.GetInput4(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 300 / 1600;
            // Same branch for RCH, which feeds REFSEL input 2.
            SetPoint("PointRCH2PLLSRC", new Point(x + frameWidth / 2400, CIRch.GetConnector().Y), frameWidth / 240, setFlag);
            SetPath("PathRCH2PLLSRC", new Point(x, CIRch.GetConnector().Y),
                            new Point[] { new Point(x, Mux2RefSel.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2PLLSRC", new Point(x, Mux2RefSel.GetInput2().Y), Mux2RefSel.GetInput2(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 800 / 1600;
            SetPath("PathRCL2CLKSW", CIRcl.GetConnector(),
                            new Point[] { new Point(x, CIRcl.GetConnector().Y), new Point(x, Mux5ClkSw.GetInput5().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSW", new Point(x, Mux5ClkSw.GetInput5().Y), Mux5ClkSw.GetInput5(), setFlag);
            // CLKSW's output turns at 938/1600 to reach the HCLK_PRS input's height.
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 938 / 1600;
            SetPath("PathCLKSW2HCLKPRS",
                            Mux5ClkSw.GetOutput(), new Point[] { new Point(x, Mux5ClkSw.GetOutput().Y), new Point(x, CDHclkPrs.GetInput().Y) }, setFlag);
            SetArrowLineBlack("ArrowCLKSW2HCLKPRS", new Point(x, CDHclkPrs.GetInput().Y), CDHclkPrs.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", CDHclkPrs.GetOutput(), COHclk.GetConnector(), setFlag);
            x = Canvas.GetLeft(clkFrameRec) + frameWidth * 1230 / 1600;
            // HCLK_PRS's output also branches at 1230/1600 down toward PCLK_PRS. The arrow stops
            // 1.1 divider heights (frameWidth / 40 * 1.1) above PCLK_PRS's output level.
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(x + frameWidth / 2400, CDHclkPrs.GetOutput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(x, CDHclkPrs.GetOutput().Y),
                            new Point(x, CDPclkPrs.GetOutput().Y - frameWidth / 40 * 1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", CDPclkPrs.GetOutput(), COPclk.GetConnector(), setFlag);
           
            // x1 and x2 are two vertical separator lines, left of the outputs and right of the
            // inputs. They run from 2/120 to 118/120 of the frame height.
            double x1 = Canvas.GetLeft(clkFrameRec) + frameWidth * 119 / 1024, x2 = Canvas.GetLeft(clkFrameRec) + frameWidth * 895 / 1024;
            double y0 = Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 2 / 120;
                          
            // Each segment stops frameWidth / 120 above one input's connector and resumes
            // frameWidth / 160 below it. This leaves a gap at every connector's height instead of
            // one unbroken line.
            SetPath("In1", new Point(x1, y0), new Point[] { new Point(x1, CIXtlk.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In2", new Point(x1, CIXtlk.GetConnector().Y + frameWidth / 160), 
                            new Point[] { new Point(x1, CIXth.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In3", new Point(x1, CIXth.GetConnector().Y + frameWidth / 160),
                            new Point[] { new Point(x1, CIRch.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In4", new Point(x1, CIRch.GetConnector().Y + frameWidth / 160),
                            new Point[] { new Point(x1, CIRcl.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In5", new Point(x1, CIRcl.GetConnector().Y + frameWidth / 160),
                new Point[] { new Point(x1, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 118 / 120) }, setFlag);

            // The same gapped line on the right, broken at the HCLK and PCLK connectors.
            SetPath("Out1", new Point(x2, y0), new Point[] { new Point(x2, COHclk.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out2", new Point(x2, COHclk.GetConnector().Y + frameWidth / 160), new Point[] { new Point(x2, COPclk.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out3", new Point(x2, COPclk.GetConnector().Y + frameWidth / 160),
                            new Point[] { new Point(x2, Canvas.GetTop(clkFrameRec) + frameWidth * 3 / 5 * 118 / 120) }, setFlag);
            // Background and tooltip of the XTH box follow its own text through converters built
            // with 4 and 32, the bounds in the input's name. OneWay because the text box itself is
            // the source.
            Binding XthBgBinding = new Binding("Text") { Source = CIXth.TBox, Mode = BindingMode.OneWay };
            XthBgBinding.Converter = new L010XTALBackgroundBindingConverter(4,32);
            CIXth.TBox.SetBinding(TextBox.BackgroundProperty, XthBgBinding);

            Binding XthToolTipBinding = new Binding("Text") { Source = CIXth.TBox, Mode = BindingMode.OneWay };
            XthToolTipBinding.Converter = new L010XTALToolTipBindingConverter(4, 32);
            CIXth.TBox.SetBinding(TextBox.ToolTipProperty, XthToolTipBinding);

            // The MultiBinding passes values to the converter in the order the bindings are added.
            // That order is five CLKSW buttons, two REFSEL buttons, the XTL, XTH, RCH and RCL
            // texts, the DIVN text and the HCLK_PRS text. Reordering or inserting an entry shifts
            // every position the converter reads.
            Binding ClkswIndexBinding1 = new Binding("IsChecked") { Source = Mux5ClkSw.RadioButton1 };
            Binding ClkswIndexBinding2 = new Binding("IsChecked") { Source = Mux5ClkSw.RadioButton2 };
            Binding ClkswIndexBinding3 = new Binding("IsChecked") { Source = Mux5ClkSw.RadioButton3 };
            Binding ClkswIndexBinding4 = new Binding("IsChecked") { Source = Mux5ClkSw.RadioButton4 };
            Binding ClkswIndexBinding5 = new Binding("IsChecked") { Source = Mux5ClkSw.RadioButton5 };
            Binding ReffselIndexBinding1 = new Binding("IsChecked") { Source = Mux2RefSel.RadioButton1 };
            Binding ReffselIndexBinding2 = new Binding("IsChecked") { Source = Mux2RefSel.RadioButton2 };
            Binding CLKIN1Binding = new Binding("Text") { Source = CIXtlk.TBox };
            Binding CLKIN2Binding = new Binding("Text") { Source = CIXth.TBox };
            Binding CLKIN3Binding = new Binding("Text") { Source = CIRch.CBox };
            Binding CLKIN4Binding = new Binding("Text") { Source = CIRcl.CBox };
            Binding CDDivnIndexBinding = new Binding("Text") { Source = CDDivn.CBox };
            Binding CDHclkPrsIndexBinding = new Binding("Text") { Source = CDHclkPrs.CBox };
            
            MultiBinding multiBindingHCLK = new MultiBinding() { Mode = BindingMode.OneWay };
            multiBindingHCLK.Bindings.Add(ClkswIndexBinding1);
            multiBindingHCLK.Bindings.Add(ClkswIndexBinding2);
            multiBindingHCLK.Bindings.Add(ClkswIndexBinding3);
            multiBindingHCLK.Bindings.Add(ClkswIndexBinding4);
            multiBindingHCLK.Bindings.Add(ClkswIndexBinding5);
            multiBindingHCLK.Bindings.Add(ReffselIndexBinding1);
            multiBindingHCLK.Bindings.Add(ReffselIndexBinding2);
            multiBindingHCLK.Bindings.Add(CLKIN1Binding);
            multiBindingHCLK.Bindings.Add(CLKIN2Binding);
            multiBindingHCLK.Bindings.Add(CLKIN3Binding);
            multiBindingHCLK.Bindings.Add(CLKIN4Binding);
            multiBindingHCLK.Bindings.Add(CDDivnIndexBinding);
            multiBindingHCLK.Bindings.Add(CDHclkPrsIndexBinding);
            multiBindingHCLK.Converter = new L015HClkMultiBindingConverter();
            // HCLK's text is recomputed whenever any of these thirteen sources changes.
            COHclk.TBox.SetBinding(TextBox.TextProperty, multiBindingHCLK);
           
            // PCLK is chained off the HCLK box's text, so any change reaching HCLK also updates
            // PCLK. Its converter receives the PCLK_PRS text first and the HCLK text second.
            Binding CDPclkPrsIndexBinding = new Binding("Text") { Source = CDPclkPrs.CBox };
            Binding PclkBinding = new Binding("Text") { Source = COHclk.TBox };
            MultiBinding multiBindingPCLK = new MultiBinding() { Mode = BindingMode.OneWay };
            multiBindingPCLK.Bindings.Add(CDPclkPrsIndexBinding);
            multiBindingPCLK.Bindings.Add(PclkBinding);
            multiBindingPCLK.Converter = new L002PClkMultiBindingConverter();
            COPclk.TBox.SetBinding(TextBox.TextProperty, multiBindingPCLK);
        }
        /// <summary>
        /// Creates (setFlag true) or relocates (false) the five-input mux named name. It then
        /// scales and places its label and radio buttons around center. height drives both the
        /// shape and the control scale; RbnIsChecked is used only on creation.
        /// </summary>
        private void SetMux5(string name, double height, Point center, int RbnIsChecked, bool TBUpFlag, bool setFlag)
        {
            
            double x = center.X, y = center.Y;
            GARLATIXMux5 hl013Mux = null;
            // On creation the mux is registered in MuxList so later lookups by name find it, and
            // its shape, label and five buttons are added to Canvas_Clock.
            if (setFlag)
            {
                hl013Mux = new GARLATIXMux5(name, center, height);
                MuxList.Add(hl013Mux);
                Canvas_Clock.Children.Add(hl013Mux.Trapzoid);
                Canvas_Clock.Children.Add(hl013Mux.TB);
                Canvas_Clock.Children.Add(hl013Mux.RadioButton1);
                Canvas_Clock.Children.Add(hl013Mux.RadioButton2);
                Canvas_Clock.Children.Add(hl013Mux.RadioButton3);
                Canvas_Clock.Children.Add(hl013Mux.RadioButton4);
                Canvas_Clock.Children.Add(hl013Mux.RadioButton5);
                // Values 1 to 5 check the matching button; any other value leaves all five
                // unchecked, which GetL034ClockConfigure would read as "RCL".
                switch (RbnIsChecked)
                {
                    case 1:
                        hl013Mux.RadioButton1.IsChecked = true;
                        break;
                    case 2:
                        hl013Mux.RadioButton2.IsChecked = true;
                        break;
                    case 3:
                        hl013Mux.RadioButton3.IsChecked = true;
                        break;
                    case 4:
                        hl013Mux.RadioButton4.IsChecked = true;
                        break;
                    case 5:
                        hl013Mux.RadioButton5.IsChecked = true;
                        break;
                }                
            }
            else
            {
                // Relocation reuses the registered mux: the stored centre and height are updated
                // before the shape is redrawn, so the GetInput points used below reflect the new
                // place.
                hl013Mux = (GARLATIXMux5)(MuxList.Where((mux) => { return mux.Name == name; }).First());
                hl013Mux.CenterPoint = center;
                hl013Mux.Height = height;
                hl013Mux.ModifyTrapzoid(hl013Mux.Trapzoid, x, y, height, 6, Math.PI * 2 / 6);                
            }
            // Stores the scale in the class field scaleTransform, replacing any earlier value.
            // Controls are scaled by height / 30: a mux 12 high gives 0.4. One TransformGroup
            // instance is shared by the label and all five buttons.
            scaleTransform = new ScaleTransform(height / 30, height / 30);
            TransformGroup transform = new TransformGroup();
            transform.Children.Add(scaleTransform);
            hl013Mux.TB.RenderTransform = transform;
            hl013Mux.RadioButton1.RenderTransform = transform;
            hl013Mux.RadioButton2.RenderTransform = transform;
            hl013Mux.RadioButton3.RenderTransform = transform;
            hl013Mux.RadioButton4.RenderTransform = transform;
            hl013Mux.RadioButton5.RenderTransform = transform;
            // The label is centred horizontally and placed 4.2 heights above or below the centre
            // by TBUpFlag; height 12 puts it 50.4 away.
            Canvas.SetLeft(hl013Mux.TB, x - height / 2);
            if (TBUpFlag)
                Canvas.SetTop(hl013Mux.TB, y - 4.2 * height);
            else
                Canvas.SetTop(hl013Mux.TB, y + 4.2 * height);
            // Each button sits a quarter height left of the centre and a fifth height above its
            // own input's Y. Buttons therefore line up with the input arrows and move with them
            // when the mux is relocated.
            Canvas.SetLeft(hl013Mux.RadioButton1, x - height / 4);
            Canvas.SetTop(hl013Mux.RadioButton1, hl013Mux.GetInput1().Y - height / 5);
            Canvas.SetLeft(hl013Mux.RadioButton2, x - height / 4);
            Canvas.SetTop(hl013Mux.RadioButton2, hl013Mux.GetInput2().Y - height / 5);
            Canvas.SetLeft(hl013Mux.RadioButton3, x - height / 4);
            Canvas.SetTop(hl013Mux.RadioButton3, hl013Mux.GetInput3().Y - height / 5);
            Canvas.SetLeft(hl013Mux.RadioButton4, x - height / 4);
            Canvas.SetTop(hl013Mux.RadioButton4, hl013Mux.GetInput4().Y - height / 5);
            Canvas.SetLeft(hl013Mux.RadioButton5, x - height / 4);
            Canvas.SetTop(hl013Mux.RadioButton5, hl013Mux.GetInput5().Y - height / 5);
        }

    }
}
