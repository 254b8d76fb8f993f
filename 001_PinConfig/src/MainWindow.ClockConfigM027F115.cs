/*
 * Turns the on-screen clock diagrams into configuration objects and builds the F115/F116 clock
 * diagram. The two getters find controls in MuxList, CLKInputList, CLKDivList and CLKOutputList by
 * exact name with First(). They copy each radio choice, text box or combo box text into an
 * L018ClockConfigure or L015ClockConfigure. SetCLKDiagramF115 places every diagram element
 * relative to clkFrameRec, draws the wires between them, and binds the HCLK and ADCLK output boxes
 * so they update from the selected source and prescalers. Each getter throws if the controls it
 * names are not in the lists, so the matching diagram must be built before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.IO;
using System.Windows.Controls.Primitives;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Threading;
using static System.Net.Mime.MediaTypeNames;
using System.Xml.Serialization;
using IOPath = System.IO.Path;
using XamlTextBox = System.Windows.Controls.TextBox;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region M027 clk configure
        /// <summary>
        /// Builds the M027 clock settings from whatever the diagram controls show at call time.
        /// Every lookup uses First(), which throws InvalidOperationException when no element has
        /// that name. The casts to GARLATIXMux5 and GARLATIXMux2 throw InvalidCastException if a
        /// mux with that name has another type.
        /// </summary>
        public L018ClockConfigure GetM027ClockConfigure()
        {
            L018ClockConfigure m027ClockConfigure = new L018ClockConfigure();

            GARLATIXMux5 clkSrcMux = (GARLATIXMux5)MuxList.Where(mux => mux.Name == "CLKSRC").First();
            HDSCCLKInput xth8_24MInput = CLKInputList.Where(ip => ip.Name == "XTH(8~24M)").First();
            GARLATIXMux2 pllSrcMux = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
            HDSCCLKDiv divr = CLKDivList.Where(div => div.Name == "DIVR").First();
            HDSCCLKDiv divn = CLKDivList.Where(div => div.Name == "DIVN").First();
            HDSCCLKDiv postdiv = CLKDivList.Where(div => div.Name == "POSTDIV").First();
            HDSCCLKDiv div = CLKDivList.Where(d => d.Name == "DIV").First();
            HDSCCLKInput rclInput = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv hclkPrsDiv = CLKDivList.Where(d => d.Name == "HCLK_PRS").First();
            HDSCCLKDiv pclk0PrsDiv = CLKDivList.Where(d => d.Name == "PCLK_PRS").First();
            HDSCCLKOutput hclkOutput = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput pclk0Output = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();

            // IsChecked is a nullable bool, so .Value throws if a button is in the indeterminate
            // state. The buttons are tested in order and the first checked one wins. If none of
            // the first four is checked, the source falls through to "RCL".
            if (clkSrcMux.RadioButton1.IsChecked.Value)
                m027ClockConfigure.CLKSRC = "XTL";
            else if (clkSrcMux.RadioButton2.IsChecked.Value)
                m027ClockConfigure.CLKSRC = "XTH";
            else if (clkSrcMux.RadioButton3.IsChecked.Value)
                m027ClockConfigure.CLKSRC = "PLL";
            else if (clkSrcMux.RadioButton4.IsChecked.Value)
                m027ClockConfigure.CLKSRC = "RCH";
            else
                m027ClockConfigure.CLKSRC = "RCL";
            

            // The crystal frequency text is stored exactly as typed, with no parsing or range
            // check here.
            m027ClockConfigure.XTH = (string)xth8_24MInput.TBox.Text;

            // The PLL source has only two outcomes: "XTH" when the first button is checked,
            // otherwise "RCH".
            if (pllSrcMux.RadioButton1.IsChecked.Value)
                m027ClockConfigure.PLLSRC = "XTH";
            else
                m027ClockConfigure.PLLSRC = "RCH";

            // Divider texts are turned into token names by replacing symbols, so "/2" becomes
            // "PRS2" and a multiplier "*12" becomes "MUL12". Text without the symbol passes
            // through unchanged.
            m027ClockConfigure.DIVN = (string)divr.CBox.Text.Replace("/", "PRS");
            m027ClockConfigure.MULM = (string)divn.CBox.Text.Replace("*", "MUL");
            m027ClockConfigure.OD = (string)postdiv.CBox.Text.Replace("/", "PRS");
            m027ClockConfigure.DIV = (string)div.CBox.Text.Replace("/", "PRS");
            m027ClockConfigure.RCL = (string)rclInput.CBox.Text;
            m027ClockConfigure.HCLKPrs = (string)hclkPrsDiv.CBox.Text.Replace("/", "PRS");
            m027ClockConfigure.PCLK0Prs = (string)pclk0PrsDiv.CBox.Text.Replace("/", "PRS");
            // The output boxes hold whatever value their bindings last wrote, so these are the
            // displayed results, not freshly computed ones.
            m027ClockConfigure.HCLK = (string)hclkOutput.TBox.Text;
            m027ClockConfigure.PCLK0 = (string)pclk0Output.TBox.Text;
            return m027ClockConfigure;
        }

        #endregion

        #region F115/F116 clk configure
        /// <summary>
        /// Lays out the F115/F116 clock tree inside clkFrameRec and wires its live calculations.
        /// setFlag is passed unchanged to every Set* helper call. Each element is created first and
        /// then fetched back by name, because later wires and positions read its connector points.
        /// </summary>
        void SetCLKDiagramF115(bool setFlag)
        {
            // Every size and coordinate scales with the frame width, so the diagram keeps its
            // proportions. For example, with len = 600 the mux size is len/30 = 20 and input sizes
            // are len/60 = 10.
            double len = clkFrameRec.Width;
            // HC32F115 footprints get eleven HRC choices starting at "1"; others get ten starting
            // at "1.5". The default index Count()-1 selects "32" in both lists.
            List<string> hrcList = selectedFootPrint.Name.Contains("HC32F115")?new List<string>
            {
                "1","1.5","2","3","4","6","8","12","16","24","32"
            }: new List<string>
            {
                "1.5","2","3","4","6","8","12","16","24","32"
            };

            // The HCLK prescaler offers seven choices from /1 to /64 and the peripheral prescaler
            // six from /1 to /32. Both later default to index 0, which is "/1".
            List<string> hclkPrsList = new List<string> { "/1", "/2", "/4", "/8", "/16", "/32", "/64" };
            List<string> pClkPrsList = new List<string> { "/1", "/2", "/4", "/8", "/16", "/32" };

            string name = "CKSW";
            // The CKSW mux is created before the inputs because the inputs take their vertical
            // positions from its input points.
            SetMux4(name,
                len / 30, new Point(Canvas.GetLeft(clkFrameRec) + len * 3.3 / 8, Canvas.GetTop(clkFrameRec) + len * 1 / 5),
                3, true, setFlag);
            GARLATIXMux4 ckswMux = (GARLATIXMux4)MuxList.Where(mux => mux.Name == name).First();

            name = "XTAL32(K)";
            // The 32.768 kHz input sits at exactly the Y of mux input 1, so it can be joined by a
            // straight arrow instead of a routed path.
            SetCLKInputWithTB(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len / 8, ckswMux.GetInput1().Y),
                "32.768", true, setFlag);
            HDSCCLKInput xtal32k = CLKInputList.Where(ip => ip.Name == name).First();

            name = "XTAL(4~20M)";
            // The (double) casts keep 3/5 and 1/7 from being integer divisions, which would give
            // 0. With len = 700 the offset is 700 × 0.6 / 7 = 60 below input 1.
            SetCLKInputWithTB(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len / 8, ckswMux.GetInput1().Y + len * (double)3 / 5 * (double)1 / 7),
                "8", false, setFlag);
            HDSCCLKInput xtal = CLKInputList.Where(ip => ip.Name == name).First();
            // The crystal box is limited to eight characters. Its key filter is added with
            // handledEventsToo set to true, so it still runs when an earlier handler has marked
            // the key as handled.
            xtal.TBox.MaxLength = 8;
            xtal.TBox.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            name = "HRC(M)";
            // HRC is a combo box rather than a text box, preset to the last list entry.
            SetCLKInputWithCB(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len / 8, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)8 / 14),
                hrcList, hrcList.Count() - 1, setFlag);
            HDSCCLKInput hrc = CLKInputList.Where(ip => ip.Name == name).First();

            name = "LRC(K)";
            SetCLKInputWithTB(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len / 8, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)10 / 14),
                "32.768", true, setFlag);
            HDSCCLKInput lrc = CLKInputList.Where(ip => ip.Name == name).First();

            name = "HCLK(K)";
            // Both outputs sit at 7/8 of the width, on rows at one third and two thirds of the
            // 3/5-len band.
            SetCLKOutput(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len * 7 / 8, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)1 / 3),
                6, true, setFlag);
            HDSCCLKOutput hclkOutput = CLKOutputList.Where(op => op.Name == name).First();

            name = "ADCLK(K)";
            SetCLKOutput(name,
                len / 60, new Point(Canvas.GetLeft(clkFrameRec) + len * 7 / 8, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)2 / 3),
                6, true, setFlag);
            HDSCCLKOutput adclkOutput = CLKOutputList.Where(op => op.Name == name).First();

            name = "SCKDIV";
            // SCKDIV and PERICKSEL are placed on the same rows as the HCLK and ADCLK outputs they
            // feed, at 240/360 and 280/360 of the width.
            SetCLKDiv(name,
                len / 40, 4,
                new Point(Canvas.GetLeft(clkFrameRec) + len * 240 / 360, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)1 / 3),
                hclkPrsList, 0, setFlag);
            HDSCCLKDiv hclkPrsDiv = CLKDivList.Where(div => div.Name == name).First();

            name = "PERICKSEL";
            SetCLKDiv(name,
                len / 40, 4,
                new Point(Canvas.GetLeft(clkFrameRec) + len * 280 / 360, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)2 / 3),
                pClkPrsList, 0, setFlag);
            HDSCCLKDiv pclkPrsDiv = CLKDivList.Where(div => div.Name == name).First();


            SetArrowLineBlack("XTL2CLKSWIn1",
                xtal32k.GetConnector(), ckswMux.GetInput1(), setFlag);

            // XTAL, HRC and LRC each run right to their own vertical column (3/16, 4/16 and 5/16
            // of len) and then down to their mux input. The separate columns keep the three routes
            // from overlapping. The arrow then covers only the last horizontal piece into the mux.
            double tempX = Canvas.GetLeft(clkFrameRec) + len * 3 / 16;
            SetPath("PathXTH2CLKSWIn2",
                xtal.GetConnector(), new Point[] { new Point(tempX, xtal.GetConnector().Y), new Point(tempX, ckswMux.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSWIn2",
                new Point(tempX, ckswMux.GetInput2().Y), ckswMux.GetInput2(), setFlag);

            tempX = Canvas.GetLeft(clkFrameRec) + len * 4 / 16;
            SetPath("PathRCH2CLKSWIn3",
                hrc.GetConnector(), new Point[] { new Point(tempX, hrc.GetConnector().Y), new Point(tempX, ckswMux.GetInput3().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSWIn3",
                new Point(tempX, ckswMux.GetInput3().Y), ckswMux.GetInput3(), setFlag);

            tempX = Canvas.GetLeft(clkFrameRec) + len * 5 / 16;
            SetPath("PathRCL2CLKSWIn4",
                lrc.GetConnector(), new Point[] { new Point(tempX, lrc.GetConnector().Y), new Point(tempX, ckswMux.GetInput4().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSWIn4",
                new Point(tempX, ckswMux.GetInput4().Y), ckswMux.GetInput4(), setFlag);

            // Main chain: mux output into the HCLK prescaler, then the prescaler output into the
            // HCLK output connector.
            SetArrowLineBlack("CLKSW2HclkPrs",
                ckswMux.GetOutput(), hclkPrsDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK",
                hclkPrsDiv.GetOutput(), hclkOutput.GetConnector(), setFlag);

            // A junction dot at 1230/1600 of the width marks where the HCLK prescaler output
            // branches down. The arrow stops len/40 × 1.1 above the PERICKSEL output row.
            tempX = Canvas.GetLeft(clkFrameRec) + len * 1230 / 1600;
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(tempX + len / 2400, hclkPrsDiv.GetOutput().Y), len / 240, setFlag);
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs",
                new Point(tempX, hclkPrsDiv.GetOutput().Y), new Point(tempX, pclkPrsDiv.GetOutput().Y - len / 40 * 1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK",
                pclkPrsDiv.GetOutput(), adclkOutput.GetConnector(), setFlag);


            // A vertical line at 119/1024 of the width is split into segments In1 to In5. Each
            // segment stops len/120 above an input connector and resumes len/160 below it, leaving
            // a gap at every input. The line spans from 2/120 to 118/120 of the 3/5-len band.
            tempX = Canvas.GetLeft(clkFrameRec) + len * 119 / 1024;
            double tempY = Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)2 / 120;
            SetPath("In1",
                new Point(tempX, tempY), new Point[] { new Point(tempX, xtal32k.GetConnector().Y - len / 120) }, setFlag);
            SetPath("In2",
                new Point(tempX, xtal32k.GetConnector().Y + len / 160), new Point[] { new Point(tempX, xtal.GetConnector().Y - len / 120) }, setFlag);
            SetPath("In3",
                new Point(tempX, xtal.GetConnector().Y + len / 160), new Point[] { new Point(tempX, hrc.GetConnector().Y - len / 120) }, setFlag);
            SetPath("In4",
                new Point(tempX, hrc.GetConnector().Y + len / 160), new Point[] { new Point(tempX, lrc.GetConnector().Y - len / 120) }, setFlag);
            SetPath("In5",
                new Point(tempX, lrc.GetConnector().Y + len / 160), new Point[] { new Point(tempX, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)118 / 120) }, setFlag);

            // Out1 to Out3 repeat the same gapped line at 895/1024 of the width, broken only at
            // the two output connectors.
            tempX = Canvas.GetLeft(clkFrameRec) + len * 895 / 1024;
            SetPath("Out1",
                new Point(tempX, tempY), new Point[] { new Point(tempX, hclkOutput.GetConnector().Y - len / 120) }, setFlag);
            SetPath("Out2",
                new Point(tempX, hclkOutput.GetConnector().Y + len / 160), new Point[] { new Point(tempX, adclkOutput.GetConnector().Y - len / 120) }, setFlag);
            SetPath("Out3",
                new Point(tempX, adclkOutput.GetConnector().Y + len / 160), new Point[] { new Point(tempX, Canvas.GetTop(clkFrameRec) + len * (double)3 / 5 * (double)118 / 120) }, setFlag);

            // The background and tooltip of the crystal box follow its text one way. Both
            // converters get the bounds 4 and 20, matching the "(4~20M)" label.
            Binding BindingXTALBackground = new Binding("Text")
            {
                Source = xtal.TBox,
                Mode = BindingMode.OneWay
            };
            BindingXTALBackground.Converter = new L010XTALBackgroundBindingConverter(4, 20);

            xtal.TBox.SetBinding(TextBox.BackgroundProperty, BindingXTALBackground);

            Binding BindingXTALTooltip = new Binding("Text")
            {
                Source = xtal.TBox,
                Mode = BindingMode.OneWay
            };
            BindingXTALTooltip.Converter = new L010XTALToolTipBindingConverter(4, 20);

            xtal.TBox.SetBinding(TextBox.ToolTipProperty, BindingXTALTooltip);


            // WPF gives a MultiBinding converter its values in the order the bindings are added.
            // Here that is the four CKSW IsChecked states, then the XTAL32, XTAL, HRC and LRC
            // texts, then the HCLK prescaler text. Reordering these Add calls changes what each
            // position means.
            Binding BindingCKSW_1 = new Binding("IsChecked") { Source = ckswMux.RadioButton1 };
            Binding BindingCKSW_2 = new Binding("IsChecked") { Source = ckswMux.RadioButton2 };
            Binding BindingCKSW_3 = new Binding("IsChecked") { Source = ckswMux.RadioButton3 };
            Binding BindingCKSW_4 = new Binding("IsChecked") { Source = ckswMux.RadioButton4 };
            Binding BindingXTAL32_TB = new Binding("Text") { Source = xtal32k.TBox };
            Binding BindingXTAL_TB = new Binding("Text") { Source = xtal.TBox };
            Binding BindingHRC_CB = new Binding("Text") { Source = hrc.CBox };
            Binding BindingLRC_TB = new Binding("Text") { Source = lrc.TBox };
            Binding BindingHCLKPRS_CB = new Binding("Text") { Source = hclkPrsDiv.CBox };
            MultiBinding BindingHCLK_TB = new MultiBinding() { Mode = BindingMode.OneWay };
            BindingHCLK_TB.Bindings.Add(BindingCKSW_1);
            BindingHCLK_TB.Bindings.Add(BindingCKSW_2);
            BindingHCLK_TB.Bindings.Add(BindingCKSW_3);
            BindingHCLK_TB.Bindings.Add(BindingCKSW_4);
            BindingHCLK_TB.Bindings.Add(BindingXTAL32_TB);
            BindingHCLK_TB.Bindings.Add(BindingXTAL_TB);
            BindingHCLK_TB.Bindings.Add(BindingHRC_CB);
            BindingHCLK_TB.Bindings.Add(BindingLRC_TB);
            BindingHCLK_TB.Bindings.Add(BindingHCLKPRS_CB);
            BindingHCLK_TB.Converter = new L110HClkMultiBindingConverter();

            hclkOutput.TBox.SetBinding(TextBox.TextProperty, BindingHCLK_TB);

            // ADCLK is computed from the PERICKSEL text and the HCLK box's own text. Any change
            // that recomputes HCLK therefore flows on to ADCLK through this second binding.
            Binding BindingPCLKPRS_CB = new Binding("Text") { Source = pclkPrsDiv.CBox };
            Binding BindingHCLK_TB_2 = new Binding("Text") { Source = hclkOutput.TBox };
            MultiBinding BindingPCLK_TB = new MultiBinding() { Mode = BindingMode.OneWay };
            BindingPCLK_TB.Bindings.Add(BindingPCLKPRS_CB);
            BindingPCLK_TB.Bindings.Add(BindingHCLK_TB_2);
            BindingPCLK_TB.Converter = new L002PClkMultiBindingConverter();

            adclkOutput.TBox.SetBinding(TextBox.TextProperty, BindingPCLK_TB);
        }

        /// <summary>
        /// Reads the F115/F116 settings using the names SetCLKDiagramF115 creates, so that diagram
        /// must already be built. The radio button order follows the wiring: input 1 XTAL32 gives
        /// XTL, input 2 XTAL gives XTH, input 3 HRC gives RCH, and input 4 LRC gives RCL.
        /// </summary>
        public L015ClockConfigure GetF115ClockConfigure()
        {
            L015ClockConfigure f115ClockConfigure = new L015ClockConfigure();

            GARLATIXMux4 clkSrcMux = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CKSW").First();

            HDSCCLKInput xtal32kInput = CLKInputList.Where(ip => ip.Name == "XTAL32(K)").First();
            HDSCCLKInput xthInput = CLKInputList.Where(ip => ip.Name == "XTAL(4~20M)").First();
            HDSCCLKInput rchInput = CLKInputList.Where(ip => ip.Name == "HRC(M)").First();
            HDSCCLKInput rclInput = CLKInputList.Where(ip => ip.Name == "LRC(K)").First();
            HDSCCLKDiv sckDivDiv = CLKDivList.Where(div => div.Name == "SCKDIV").First();
            HDSCCLKDiv pClkPrsDiv = CLKDivList.Where(div => div.Name == "PERICKSEL").First();

            HDSCCLKOutput hclkOutput = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput adclkOutput = CLKOutputList.Where(op => op.Name == "ADCLK(K)").First();

            // As in the M027 getter, a null IsChecked throws, and when none of the first three
            // buttons is checked the result is "RCL".
            if (clkSrcMux.RadioButton1.IsChecked.Value)
                f115ClockConfigure.CLKSW = "XTL";
            else if (clkSrcMux.RadioButton2.IsChecked.Value)
                f115ClockConfigure.CLKSW = "XTH";
            else if (clkSrcMux.RadioButton3.IsChecked.Value)
                f115ClockConfigure.CLKSW = "RCH";
            else
                f115ClockConfigure.CLKSW = "RCL";

            f115ClockConfigure.XTL = (string)xtal32kInput.TBox.Text;
            f115ClockConfigure.XTH = (string)xthInput.TBox.Text;
            // RCH comes from the HRC combo text, so it is a plain number such as "32" with no
            // unit.
            f115ClockConfigure.RCH = (string)rchInput.CBox.Text;
            f115ClockConfigure.RCL = (string)rclInput.TBox.Text;
            // Prescaler texts become tokens, so "/4" becomes "PRS4".
            f115ClockConfigure.HCLKPrs = (string)sckDivDiv.CBox.Text.Replace("/", "PRS");
            f115ClockConfigure.PCLKPrs = (string)pClkPrsDiv.CBox.Text.Replace("/", "PRS");

            f115ClockConfigure.HCLK = (string)hclkOutput.TBox.Text;
            // The PCLK field takes the ADCLK box text, which its binding derives from HCLK and the
            // PERICKSEL prescaler.
            f115ClockConfigure.PCLK = (string)adclkOutput.TBox.Text;
            return f115ClockConfigure;
        }
        #endregion
    }
}
