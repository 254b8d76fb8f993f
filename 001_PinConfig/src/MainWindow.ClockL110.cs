/*
 * Builds the HC32L110 clock-tree diagram on the canvas and reads it back into a configuration
 * object. SetCLKDiagramL110 places a four-input selector, four clock sources, two dividers and two
 * outputs relative to clkFrameRec. It then fetches each element back by name from the shared
 * MuxList, CLKInputList, CLKDivList and CLKOutputList, wires them with arrows and paths, and binds
 * the output boxes so HCLK and PCLK recompute whenever a source, the selection or a divider
 * changes. GetL110ClockConfigure looks up the same names and copies the current selections and
 * texts into an L015ClockConfigure, so it must run after the diagram is built, and the names in
 * both methods must stay identical.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// 进行HC32L110时钟配置界面指示设计,setFlag为真时,设置理想时钟配置图；setFlag为假时,根据xml文件读取数据时钟配置图进行更新
        /// </summary>
        private void SetCLKDiagramL110(bool setFlag)
        {
            #region 全局设计参数
            // All positions and sizes scale with the frame width, so the diagram keeps its
            // proportions when clkFrameRec is resized; most vertical offsets use frameSize * 3 / 5
            // as the usable height.
            double frameSize = clkFrameRec.Width;
            // These option lists fill the RCH, RCL and divider combo boxes; their selected texts
            // feed the HCLK and PCLK converters, and the divider texts also end up in the saved
            // configuration.
            List<string> RCHsource = new List<string> { "4", "8", "16", "22.12", "24" };
            List<string> RCLsource = new List<string> { "32.768", "38.4" };
            List<string> HCLKdivsource = new List<string> { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" };
            List<string> PCLKdivsource = new List<string> { "/1", "/2", "/4", "/8" };
            #endregion



            #region 全局时钟源
            string name = "CLKSW";
            // The selector is placed first because the XTL and XTH inputs take their heights from
            // its input pins. Example with a 600-wide frame: it sits 247.5 right of the frame's
            // left edge and 120 below its top, with size 20.
            SetMux4(name, frameSize / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameSize * 3.3 /8, Canvas.GetTop(clkFrameRec) + frameSize * 1 / 5), 3,
                true, setFlag);
            // Elements are fetched back by name right after creation; First throws if no element
            // has that name, so these strings must match what the Set* helpers register.
            GARLATIXMux4 clkSw = (GARLATIXMux4)MuxList.Where(mux => mux.Name == name).First();

            name = "XTL(K)";
            SetCLKInputWithTB(name, frameSize / 60,
                 new Point(Canvas.GetLeft(clkFrameRec) + frameSize / 8, clkSw.GetInput1().Y),
                "32.768", true, setFlag);
            HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == name).First();

            name = "XTH(4~32M)";
            // XTH is placed one seventh of the usable height below XTL; with a 600-wide frame that
            // is 360 / 7, about 51.4 units lower.
            SetCLKInputWithTB(name, frameSize / 60,
                 new Point(Canvas.GetLeft(clkFrameRec) + frameSize / 8,  clkSw.GetInput1().Y + frameSize*3/5 * 1 / 7),
                "8", false, setFlag);
            HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == name).First();
            // Limits XTH entry to eight characters; the key handler is registered with
            // handledEventsToo set to true, so it still runs when another handler has already
            // marked the key event handled.
            xth.TBox.MaxLength = 8;
            xth.TBox.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            name = "RCH(M)";
            // RCH and RCL sit at 8/14 and 10/14 of the usable height from the frame top, below the
            // two crystal inputs.
            SetCLKInputWithCB(name, frameSize / 60,
                 new Point(Canvas.GetLeft(clkFrameRec) + frameSize / 8, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 8 / 14),
                 RCHsource, 0, setFlag);
            HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == name).First();

            name = "RCL(K)";
            SetCLKInputWithCB(name, frameSize / 60,
                 new Point(Canvas.GetLeft(clkFrameRec) + frameSize / 8, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 *10 / 14),
                 RCLsource, 0, setFlag);
            HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == name).First();

            name = "HCLK(K)";
            SetCLKOutput(name, frameSize / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameSize * 7 / 8, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 1 / 3),
                6, true, setFlag);
            HDSCCLKOutput hclk = CLKOutputList.Where(op => op.Name == name).First();

            name = "PCLK(K)";
            SetCLKOutput(name, frameSize / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameSize * 7 / 8, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 2 / 3),
                6, true, setFlag);
            HDSCCLKOutput pclk = CLKOutputList.Where(op => op.Name == name).First();
            #endregion

            #region 时钟分频
            name = "HCLK_PRS";
            // The HCLK divider lies on the HCLK output's row at 240/360 of the frame width,
            // between the selector and the HCLK output at 7/8; PCLK_PRS uses the PCLK row at
            // 280/360.
            SetCLKDiv(name, frameSize / 40, 4,
                new Point(Canvas.GetLeft(clkFrameRec) + frameSize * 240/360, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 1 / 3), HCLKdivsource, 0,
                setFlag);
            HDSCCLKDiv hclkPrs = CLKDivList.Where(div => div.Name == name).First();

            name = "PCLK_PRS";
            SetCLKDiv(name, frameSize / 40, 4,
                new Point(Canvas.GetLeft(clkFrameRec) + frameSize * 280/360, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 2 / 3), PCLKdivsource, 0,
                setFlag);
            HDSCCLKDiv pclkPrs = CLKDivList.Where(div => div.Name == name).First();
            #endregion

            #region 连线
            // XTL's connector sits at the selector's first input height, so a single straight
            // arrow is enough; the other three sources are routed with an elbow path plus a short
            // arrow.
            SetArrowLineBlack("XTL2CLKSWIn1", xtl.GetConnector(), clkSw.GetInput1(), setFlag);
            double spacing;
            // Each elbow runs at its own x (3/16, 4/16 and 5/16 of the width), so the vertical
            // legs from XTH, RCH and RCL do not overlap.
            spacing = Canvas.GetLeft(clkFrameRec) + frameSize * 3 / 16;
            SetPath("PathXTH2CLKSWIn2", xth.GetConnector(),
                new Point[] { new Point(spacing, xth.GetConnector().Y), new Point(spacing, clkSw.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTH2CLKSWIn2", new Point(spacing, clkSw.GetInput2().Y), clkSw.GetInput2(), setFlag);
            spacing = Canvas.GetLeft(clkFrameRec) + frameSize * 4 / 16;
            SetPath("PathRCH2CLKSWIn3", rch.GetConnector(),
                new Point[] { new Point(spacing, rch.GetConnector().Y), new Point(spacing, clkSw.GetInput3().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSWIn3", new Point(spacing, clkSw.GetInput3().Y), clkSw.GetInput3(), setFlag);
            spacing = Canvas.GetLeft(clkFrameRec) + frameSize * 5 / 16;
            SetPath("PathRCL2CLKSWIn4", rcl.GetConnector(),
                new Point[] { new Point(spacing, rcl.GetConnector().Y), new Point(spacing, clkSw.GetInput4().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSWIn4", new Point(spacing, clkSw.GetInput4().Y), clkSw.GetInput4(), setFlag);
            // Main chain: selector output to the HCLK_PRS input, then the HCLK_PRS output to the
            // HCLK connector.
            SetArrowLineBlack("CLKSW2HclkPrs", clkSw.GetOutput(), hclkPrs.GetInput(), setFlag);
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", hclkPrs.GetOutput(), hclk.GetConnector(), setFlag);

            // PCLK is drawn as derived from HCLK: a junction dot at 1230/1600 of the width taps
            // the HCLK_PRS output line, nudged right by frameSize / 2400, with size frameSize /
            // 240.
            spacing = Canvas.GetLeft(clkFrameRec)+ frameSize * 1230 / 1600;
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(spacing + frameSize / 2400 , hclkPrs.GetOutput().Y), frameSize / 240, setFlag);
            // The branch arrow runs straight down and stops 1.1 × frameSize / 40 (the divider size
            // used above) above the PCLK_PRS output height.
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(spacing, hclkPrs.GetOutput().Y),
                new Point(spacing, pclkPrs.GetOutput().Y - frameSize / 40 * 1.1), setFlag);
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", pclkPrs.GetOutput(), pclk.GetConnector(), setFlag);

            // In1 to In5 form a vertical line left of the source connectors. It is broken into
            // segments that end frameSize / 120 above and restart frameSize / 160 below each
            // connector, so the line never crosses one; the last segment stops at 118/120 of the
            // usable height.
            spacing = Canvas.GetLeft(clkFrameRec) + frameSize * 119 / 1024;
            double topspacing = Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 2 / 120;
            SetPath("In1", new Point(spacing, topspacing), new Point[] { new Point(spacing, xtl.GetConnector().Y - frameSize /120) }, setFlag);
            SetPath("In2", new Point(spacing, xtl.GetConnector().Y + frameSize /160 ), new Point[] { new Point(spacing, xth.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In3", new Point(spacing, xth.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, rch.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In4", new Point(spacing, rch.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, rcl.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("In5", new Point(spacing, rcl.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 118 / 120) }, setFlag);
            // Out1 to Out3 draw the same broken line on the output side at 895/1024 of the width,
            // around the HCLK and PCLK connectors.
            spacing = Canvas.GetLeft(clkFrameRec) + frameSize * 895 / 1024;
            SetPath("Out1", new Point(spacing, topspacing), new Point[] { new Point(spacing, hclk.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("Out2", new Point(spacing, hclk.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, pclk.GetConnector().Y - frameSize / 120) }, setFlag);
            SetPath("Out3", new Point(spacing, pclk.GetConnector().Y + frameSize / 160), new Point[] { new Point(spacing, Canvas.GetTop(clkFrameRec) + frameSize * 3 / 5 * 118 / 120) }, setFlag);
            #endregion

            #region xth设置范围
            // XTH's text drives its own background and tooltip through converters given the bounds
            // 4 and 32; both bindings are OneWay from Text, so they only react to what is typed.
            Binding xthbd = new Binding("Text")
            {
                Source = xth.TBox,
                Mode = BindingMode.OneWay
            };

            xthbd.Converter = new L010XTALBackgroundBindingConverter((Double)4, (Double)32);
            // SetBinding replaces any binding already on a property, so calling this method again
            // does not stack duplicate bindings.
            xth.TBox.SetBinding(BackgroundProperty, xthbd);

            Binding xthbd1 = new Binding("Text")
            {
                Source = xth.TBox,
                Mode = BindingMode.OneWay
            };
            xthbd1.Converter = new L010XTALToolTipBindingConverter((Double)4, (Double)32);
            xth.TBox.SetBinding(ToolTipProperty, xthbd1);
            #endregion


            #region HCLK和PCLK绑定计算
            Binding RB = new Binding("IsChecked")
            {
                Source = clkSw.RadioButton1
            };
            Binding TB1 = new Binding("IsChecked")
            {
                Source = clkSw.RadioButton2
            };
            Binding TB2 = new Binding("IsChecked")
            {
                Source = clkSw.RadioButton3
            };
            Binding TB3 = new Binding("IsChecked")
            {
                Source = clkSw.RadioButton4
            };
            Binding TB4 = new Binding("Text")
            {
                Source = xtl.TBox
            };
            Binding TB5 = new Binding("Text")
            {
                Source = xth.TBox
            };
            Binding TB6 = new Binding("Text")
            {
                Source = rch.CBox
            };
            Binding TB7 = new Binding("Text")
            {
                Source = rcl.CBox
            };
            Binding TB8 = new Binding("Text")
            {
                Source = hclkPrs.CBox
            };
            // HCLK is computed from nine values; OneWay keeps edits to the HCLK box from being
            // pushed back through the converter.
            MultiBinding MB = new MultiBinding
            {
                Mode = BindingMode.OneWay
            };
            // The converter receives values in the order they are added: the four selector radio
            // states, then the XTL, XTH, RCH and RCL texts, then the HCLK divider text. Reordering
            // these lines changes what the converter reads at each index.
            MB.Bindings.Add(RB);
            MB.Bindings.Add(TB1);
            MB.Bindings.Add(TB2);
            MB.Bindings.Add(TB3);
            MB.Bindings.Add(TB4);
            MB.Bindings.Add(TB5);
            MB.Bindings.Add(TB6);
            MB.Bindings.Add(TB7);
            MB.Bindings.Add(TB8);
            MB.Converter = new L110HClkMultiBindingConverter();
            // Any change in the nine sources re-runs the converter and rewrites HCLK's text.
            hclk.TBox.SetBinding(TextBox.TextProperty, MB);
            Binding TB9 = new Binding("Text")
            {
                Source = pclkPrs.CBox
            };
            Binding TB10 = new Binding("Text")
            {
                Source = hclk.TBox
            };
            // PCLK takes the PCLK divider text first and the HCLK text second; because HCLK's text
            // is itself bound, a change to any HCLK input propagates on to PCLK.
            MultiBinding MB1 = new MultiBinding
            {
                Mode = BindingMode.OneWay
            };
            MB1.Bindings.Add(TB9);
            MB1.Bindings.Add(TB10);
            MB1.Converter = new L002PClkMultiBindingConverter();
            pclk.TBox.SetBinding(TextBox.TextProperty, MB1);
            #endregion
        }


        /// <summary>
        /// 获取HC32L110时钟配置信息
        /// </summary>
        public L015ClockConfigure GetL110ClockConfigure()
        {
            // Reads the current state of the diagram built by SetCLKDiagramL110; the names looked
            // up below must match the ones used there, or First throws.
            L015ClockConfigure clkCfg = new L015ClockConfigure();

            #region 全局时钟源
            GARLATIXMux4 clkSw = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSW").First();
            HDSCCLKInput xtl = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
            HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
            HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
            HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv hclkPrs = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
            HDSCCLKDiv pclkPrs = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();
            HDSCCLKOutput hclk = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput pclk= CLKOutputList.Where(op => op.Name == "PCLK(K)").First();
            #endregion

            // Only the first three radio buttons are tested; any other state, including none
            // checked, gives RCL. IsChecked.Value throws if a button's state is null.
            if (clkSw.RadioButton1.IsChecked.Value) clkCfg.CLKSW = "XTL";
            else if (clkSw.RadioButton2.IsChecked.Value) clkCfg.CLKSW = "XTH";
            else if (clkSw.RadioButton3.IsChecked.Value) clkCfg.CLKSW = "RCH";
            else clkCfg.CLKSW = "RCL";
            // Text values are copied as displayed, without parsing or range checks.
            clkCfg.XTL = xtl.TBox.Text;
            clkCfg.XTH = xth.TBox.Text;
            clkCfg.RCH = rch.CBox.Text;
            clkCfg.RCL = rcl.CBox.Text;
            // Divider labels become tokens by replacing '/', e.g. "/8" becomes "PRS8".
            clkCfg.HCLKPrs = hclkPrs.CBox.Text.Replace("/", "PRS");
            clkCfg.PCLKPrs = pclkPrs.CBox.Text.Replace("/", "PRS");
            // HCLK and PCLK are the converters' current results, taken from the bound text boxes.
            clkCfg.HCLK = hclk.TBox.Text;
            clkCfg.PCLK = pclk.TBox.Text;

            return clkCfg;
        }


    }


}
