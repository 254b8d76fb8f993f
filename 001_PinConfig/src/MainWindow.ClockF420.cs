/*
 * Draws the F420 clock tree on the window canvas and wires its live frequency calculations.
 * SetCLKDiagramF420 first creates each block (source inputs, the CLKSRC and PLLSRC selectors,
 * dividers, prescalers and outputs) through the Set* helpers and fetches each one back from the
 * shared MuxList, CLKInputList, CLKDivList and CLKOutputList by name. It then draws the connecting
 * lines and the side rails from the controls' connector coordinates. Last, it attaches WPF
 * bindings so that editing a source, selector or divider recomputes the HCLK and PCLK text and
 * recolours the divider boxes. Every position scales with clkFrameRec.Width, so the same code
 * serves any frame size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Resources;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Security.Permissions;
using System.Windows.Threading;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 设置F420系列CLK流程图
        /// </summary>
        /// <param name="setFlag">是否输出结果</param>
        private void SetCLKDiagramF420(bool setFlag)
        {
            // Every size and coordinate below is a fraction of this width. Horizontal positions
            // use grids of 360, 1600 or 1024 units across w. Vertical positions take fractions of
            // w*3/5, so the layout keeps its proportions when the frame is resized.
            double w = clkFrameRec.Width;

            // Choice lists for the RCH and RCL combo boxes, passed to SetCLKInputWithCB below. RCH
            // uses CLKXTH and RCL uses CLKXTL, as written.
            List<string> CLKXTH = new List<string>() { "22.12", "24" };//可选XTH时钟列表
            List<string> CLKXTL = new List<string>() { "32.768", "38.4" };//可选XTL时钟列表

            List<string> DivN_CBItems = new List<string>();//可选DIVN分频列表
            // Builds 63 entries, "/1" through "/63". MulM below starts at 2, so it builds 62
            // entries, "*2" through "*63".
            for (int i = 1; i <= 63; i++) DivN_CBItems.Add("/" + i.ToString());

            List<string> MulM_CBItems = new List<string>();//可选MULM分频列表
            for (int i = 2; i <= 63; i++) MulM_CBItems.Add("*" + i.ToString());

            List<string> OD_CBItems = new List<string>() { "/1", "/2", "/4", "/8" };//可选OD分频列表

            List<string> CLKDIV_CBItems = new List<string>() { "/1", "/2", "/4", "/6", "/8", "/10", "/12", "/14", "/16" };//可选CLKDIV分频列表

            List<string> HCLKPRS_CBItems = new List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128", "/256", "/512" };//可选HCLKPRS分预分频列表

            List<string> PCLKPRS_CBItems = new List<string>() { "/1", "/2", "/4", "/8" };//可选PCLKPRS分预分频列表

            #region Mux4初始化设定
            // The name is both the label passed to the helper and the key for the lookup on the
            // next line, so the two must stay identical. The same name-then-lookup pattern repeats
            // for every block below.
            string name = "CLKSRC";
            // Example with w = 1600: the left offset is 1600*196/360 ≈ 871.1 and the top offset is
            // 1600*3/5*6/14 ≈ 411.4. CLKSRC must be created before PLLSRC, DIVN, MULM and OD,
            // because those take their Y from clksrc.GetInput2().
            SetMux4(name, w / 30.0, new Point(Canvas.GetLeft(clkFrameRec) + w * 196 / 360, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 6 / 14), 3, true, setFlag);
            // First throws if no mux with this name was added, and the cast throws if the match is
            // not a GARLATIXMux4. The Set* call above must therefore have registered the control
            // under exactly this name.
            GARLATIXMux4 clksrc = (GARLATIXMux4)MuxList.Where(mux => mux.Name == name).First();//获得Mux4的控件对象

            name = "XTH(8~32M)";
            // XTH is the only input with a free-text box. The others are combo boxes, so XTH alone
            // gets the length limit, key filter and range bindings further down.
            SetCLKInputWithTB(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w / 8.0, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 3.3 / 14), "8", false, setFlag);
            HDSCCLKInput xth = CLKInputList.Where(ip => ip.Name == name).First();//获得CLKInput的控件对象
            // Caps typed input at 8 characters.
            xth.TBox.MaxLength = 8;
            // The final true registers the handler even for key events already marked handled, so
            // the numeric-and-dot filter still runs if another handler marks the event handled
            // first.
            xth.TBox.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);//绑定文本框禁止敲入非数字.以外的字符（PreviewKeyDown是TextBox.KeyDown的前驱事件）

            name = "RCH(M)";
            SetCLKInputWithCB(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w / 8.0, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 8 / 14), CLKXTH, 1, setFlag);
            HDSCCLKInput rch = CLKInputList.Where(ip => ip.Name == name).First();//获得CLKInput的控件对象

            name = "DIV";
            // DIV is placed at the RCH connector's Y, so the RCH-to-DIV arrow below is a straight
            // horizontal line. This call must come after rch has been fetched.
            SetCLKDiv(name, w / 40.0, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + w * 70 / 360, rch.GetConnector().Y), CLKDIV_CBItems, 3, setFlag);
            HDSCCLKDiv clkDiv = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "RCL(K)";
            SetCLKInputWithCB(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w / 8.0, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 10 / 14), CLKXTL, 0, setFlag);
            HDSCCLKInput rcl = CLKInputList.Where(ip => ip.Name == name).First();//获得CLKInput的控件对象

            name = "HCLK(K)";
            // The three outputs share X = 7/8 of w and sit at w/5, 3w/10 and 4w/10. The HCLKPRS
            // and PCLK prescalers below reuse the same Y values, so each prescaler lines up
            // horizontally with its output.
            SetCLKOutput(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w * 7 / 8, Canvas.GetTop(clkFrameRec) + w / 5), 6, true, setFlag);
            HDSCCLKOutput hclk = CLKOutputList.Where(op => op.Name == name).First();//获得CLKOutput的控件对象

            name = "PCLK0(K)";
            SetCLKOutput(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w * 7 / 8, Canvas.GetTop(clkFrameRec) + w * 3 / 10), 6, true, setFlag);
            HDSCCLKOutput pclk = CLKOutputList.Where(op => op.Name == name).First();//获得CLKOutput的控件对象

            name = "PCLK1(K)";
            SetCLKOutput(name, w / 6.0 / 10.0, new Point(Canvas.GetLeft(clkFrameRec) + w * 7 / 8, Canvas.GetTop(clkFrameRec) + w * 4 / 10), 6, true, setFlag);
            HDSCCLKOutput pclk1 = CLKOutputList.Where(op => op.Name == name).First();//获得CLKOutput的控件对象

            name = "HCLKPRS";
            // HCLKPRS sits at 240/360 of w; both PCLK prescalers sit at 290/360. The prescaler
            // heights must match the output heights above, or the horizontal arrows from prescaler
            // to output would slant.
            SetCLKDiv(name, w / 40.0, 3, new Point(Canvas.GetLeft(clkFrameRec) + w * 240 / 360, Canvas.GetTop(clkFrameRec) + w / 5), HCLKPRS_CBItems, 0, setFlag);
            HDSCCLKDiv hclkprs = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "PCLK0PRS";
            SetCLKDiv(name, w / 40.0, 3, new Point(Canvas.GetLeft(clkFrameRec) + w * 290 / 360.0, Canvas.GetTop(clkFrameRec) + w * 3 / 10), PCLKPRS_CBItems, 0, setFlag);
            HDSCCLKDiv pclkprs = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "PCLK1PRS";
            SetCLKDiv(name, w / 40.0, 3, new Point(Canvas.GetLeft(clkFrameRec) + w * 290 / 360.0, Canvas.GetTop(clkFrameRec) + w * 4 / 10), PCLKPRS_CBItems, 0, setFlag);
            HDSCCLKDiv pclk1prs = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "PLLSRC";
            // PLLSRC, DIVN, MULM and OD all share CLKSRC's second-input Y. This puts the PLL chain
            // on one row that feeds that input directly.
            SetMux2(name, w / 30.0, new Point(Canvas.GetLeft(clkFrameRec) + w * 90 / 360, clksrc.GetInput2().Y), false, true, setFlag);
            GARLATIXMux2 pllsrc = (GARLATIXMux2)MuxList.Where(mux => mux.Name == name).First();//获得Mux2的控件对象

            name = "DIVN";
            // DIVN, MULM and OD are spaced 28/360 of w apart, left to right, at 122, 150 and 178.
            SetCLKDiv(name, w / 40.0, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + w * 122 / 360, clksrc.GetInput2().Y), DivN_CBItems, 0, setFlag);
            HDSCCLKDiv divn = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "MULM";
            SetCLKDiv(name, w / 40.0, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + w * 150 / 360, clksrc.GetInput2().Y), MulM_CBItems, 0, setFlag);
            HDSCCLKDiv mulm = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象

            name = "OD";
            SetCLKDiv(name, w / 40.0, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + w * 178 / 360, clksrc.GetInput2().Y), OD_CBItems, 0, setFlag);
            HDSCCLKDiv od = CLKDivList.Where(div => div.Name == name).First();//获得CLKDiv的控件对象
            #endregion

            #region CLK外设连线
            //XTH连线
            double X = Canvas.GetLeft(clkFrameRec) + w * 810 / 1600.0;
            // Leaves XTH horizontally to X = 810/1600 of w, drops vertically to CLKSRC's first
            // input, and ends in an arrow. RCL reuses the same X column lower down for CLKSRC's
            // fourth input.
            SetPath("PathXTH2CLKSRC", xth.GetConnector(), new Point[] { new Point(X, xth.GetConnector().Y), new Point(X, clksrc.GetInput1().Y) }, setFlag);//XTH到CLKSRC的连线
            SetArrowLineBlack("ArrowXTH2CLKSRC", new Point(X, clksrc.GetInput1().Y), clksrc.GetInput1(), setFlag);//XTH到CLKSRC的箭头

            X = Canvas.GetLeft(clkFrameRec) + w * 340 / 1600.0;
            // A junction dot where the XTH line branches toward PLLSRC. It is offset by w/2400 and
            // sized w/240; the RCH and HCLKPRS branch points use the same offset and size.
            SetPoint("PointXTH2PLLSRC", new Point(X + w / 2400.0, xth.GetConnector().Y), w / 240.0, setFlag);
            SetPath("PathXTH2PLLSRC", new Point(X, xth.GetConnector().Y), new Point[] { new Point(X, pllsrc.GetInput1().Y) }, setFlag);//XTH到PLLSSRC的连线
            SetArrowLineBlack("ArrowXTH2PLLSRC", new Point(X, pllsrc.GetInput1().Y), pllsrc.GetInput1(), setFlag);//XTH到PLLSSRC的箭头

            //PLLSRC2DIVN
            SetArrowLineBlack("ArrowPLL2DIVN", pllsrc.GetOutput(), divn.GetInput(), setFlag);//PLLSRC到DIVN的箭头

            //DIVN2MULM
            X = Canvas.GetLeft(clkFrameRec) + w * 552 / 1600.0;
            // Each chain arrow starts from a fixed column just right of the previous block, at
            // that block's output Y. The gap between the fixed column and the previous output
            // therefore depends on the block widths set above.
            SetArrowLineBlack("ArrowDIVN2MULM", new Point(X, divn.GetOutput().Y), mulm.GetInput(), setFlag);//DIVN到MULM的箭头

            //MULM2OD
            X = Canvas.GetLeft(clkFrameRec) + w * 676 / 1600.0;
            SetArrowLineBlack("ArrowMULM2OD", new Point(X, mulm.GetOutput().Y), od.GetInput(), setFlag);//MULM到OD的箭头

            //OD2CLKSRC
            X = Canvas.GetLeft(clkFrameRec) + w * 800 / 1600.0;
            // Ends the PLL chain at CLKSRC input 2, the same Y used to place the chain, so this
            // arrow stays horizontal.
            SetArrowLineBlack("ArrowOD2CLKSRC", new Point(X, od.GetOutput().Y), clksrc.GetInput2(), setFlag);//OD到Mux4的箭头

            //RCH2DIV
            SetArrowLineBlack("ArrowRCH2DIV", rch.GetConnector(), clkDiv.GetInput(), setFlag);//RCH到DIV的箭头

            //DIV2CLKSRC
            X = Canvas.GetLeft(clkFrameRec) + w * 320 / 1600.0;
            // LeY holds a horizontal position taken from the left edge: the column where the DIV
            // output line turns down toward CLKSRC input 3.
            double LeY = Canvas.GetLeft(clkFrameRec) + w * 772 / 1600.0;
            // Starts at DIV's output Y and continues at the RCH connector's Y. These are the same
            // height because DIV was placed at rch.GetConnector().Y.
            SetPath("PathDIV2CLKSRC", new Point(X, clkDiv.GetOutput().Y), new Point[] { new Point(LeY, rch.GetConnector().Y), new Point(LeY, clksrc.GetInput3().Y) }, setFlag);//DIV到CLKSSRC的连线
            SetArrowLineBlack("ArrowDIV2CLKSRC", new Point(LeY, clksrc.GetInput3().Y), clksrc.GetInput3(), setFlag);//DIV到CLKSSRC的箭头

            //RCH2PLLSRC
            X = Canvas.GetLeft(clkFrameRec) + w * 340 / 1600.0;
            // A second branch point on the 340/1600 column. Here RCH splits between DIV and PLLSRC
            // input 2, mirroring the XTH split to PLLSRC input 1.
            SetPoint("PointRCH2PLLSRC", new Point(X + w / 2400.0, rch.GetConnector().Y), w / 240.0, setFlag);
            SetPath("PathRCH2PLLSRC", new Point(X, rch.GetConnector().Y), new Point[] { new Point(X, pllsrc.GetInput2().Y) }, setFlag);//RCH到PLLSSRC的连线
            SetArrowLineBlack("ArrowRCH2PLLSRC", new Point(X, pllsrc.GetInput2().Y), pllsrc.GetInput2(), setFlag);//RCH到PLLSSRC的箭头

            //RCL2CLKSRC
            X = Canvas.GetLeft(clkFrameRec) + w * 810 / 1600.0;
            SetPath("PathRCL2CLKSRC", rcl.GetConnector(), new Point[] { new Point(X, rcl.GetConnector().Y), new Point(X, clksrc.GetInput4().Y) }, setFlag);//RCL到CLKSRC的连线
            SetArrowLineBlack("ArrowRCL2CLKSRC", new Point(X, clksrc.GetInput4().Y), clksrc.GetInput4(), setFlag);//RCL到CLKSRC的箭头

            //CLKSRC2HCLKPRS
            X = Canvas.GetLeft(clkFrameRec) + w * 938 / 1600.0;
            // Runs from the CLKSRC output across to column 938/1600 of w, then vertically to the
            // HCLKPRS input height before the final arrow.
            SetPath("PathCLKSRC2HCLKPRS", clksrc.GetOutput(), new Point[] { new Point(X, clksrc.GetOutput().Y), new Point(X, hclkprs.GetInput().Y) }, setFlag);//CLKSRC到HCLKPRS的连线
            SetArrowLineBlack("ArrowCLKSRC2HCLKPRS", new Point(X, hclkprs.GetInput().Y), hclkprs.GetInput(), setFlag);//CLKSRC到HCLKPRS的箭头

            //HCLKPRS2HCLK
            X = Canvas.GetLeft(clkFrameRec) + w * 1094 / 1600.0;
            // HCLKPRS output feeds HCLK directly and, through the branch at 1160/1600, both PCLK
            // prescalers.
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", new Point(X, hclkprs.GetOutput().Y), hclk.GetConnector(), setFlag);//HCLKPRS到HCLK的箭头

            //HCLKPRS2PCLKPRS
            X = Canvas.GetLeft(clkFrameRec) + w * 1160 / 1600.0;
            // One dot marks where the vertical drop leaves the HCLKPRS output line. The next dot,
            // at PCLK0PRS height, marks the tee where the drop continues down to PCLK1PRS.
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(X + w / 2400.0, hclkprs.GetOutput().Y), w / 240.0, setFlag);
            SetPath("PathHclkPrsOut2PclkPrs", new Point(X, hclkprs.GetOutput().Y), new Point[] { new Point(X, pclk1prs.GetInput().Y) }, setFlag);//HCLKPRS的输出到PCLKPRS1的输入的连线
            SetPoint("PointHclkPrsOut2Pclk0Prs", new Point(X + w / 2400.0, pclkprs.GetInput().Y), w / 240.0, setFlag);
            SetArrowLineBlack("ArrowHclkPrsOut2Pclk0Prs", new Point(X, pclkprs.GetInput().Y), pclkprs.GetInput(), setFlag);//HCLKPRS的输出到PCLKPRS0的输入的箭头
            SetArrowLineBlack("ArrowHclkPrsOut2Pclk1Prs", new Point(X, pclk1prs.GetInput().Y), pclk1prs.GetInput(), setFlag);//HCLKPRS的输出到PCLKPRS1的输入的箭头

            //PCLKPRSOut2PCLK
            X = Canvas.GetLeft(clkFrameRec) + w * 1316 / 1600.0;
            // Both PCLK arrows start at column 1316/1600 and run at their prescaler's output Y,
            // ending on the matching output connector.
            SetArrowLineBlack("ArrowPclk0PrsOut2PCLK", new Point(X, pclkprs.GetOutput().Y), pclk.GetConnector(), setFlag);//PCLKPRS的输出到PCLK0的箭头
            SetArrowLineBlack("ArrowPclk1PrsOut2PCLK", new Point(X, pclk1prs.GetOutput().Y), pclk1.GetConnector(), setFlag);//PCLKPRS的输出到PCLK1的箭头
            #endregion

            #region Config
            //时钟引出线
            X = Canvas.GetLeft(clkFrameRec) + w * 119 / 1024;
            // Top of both side rails: 2/120 of the frame height (w*3/5) below the frame's top
            // edge.
            double Y = Canvas.GetTop(clkFrameRec) + w * 3.0 / 5 * 2 / 120;
            // Rail segments stop w/120 above each connector and resume w/160 below it. The gaps
            // keep the rail from running through the input blocks; In1–In4 cover top to XTH, XTH
            // to RCH, RCH to RCL, and RCL to the bottom.
            SetPath("In1", new Point(X, Y), new Point[] { new Point(X + 0, xth.GetConnector().Y - w / 120.0) }, setFlag);
            SetPath("In2", new Point(X, xth.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, rch.GetConnector().Y - w / 120.0), }, setFlag);
            SetPath("In3", new Point(X, rch.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, rcl.GetConnector().Y - w / 120.0) }, setFlag);
            // Bottom of both rails: 118/120 of the frame height.
            SetPath("In4", new Point(X, rcl.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 118 / 120) }, setFlag);

            // Mirror rail on the right, at 895/1024 of w. It is split the same way around HCLK,
            // PCLK0 and PCLK1.
            X = Canvas.GetLeft(clkFrameRec) + w * 895 / 1024;
            SetPath("Out1", new Point(X, Y), new Point[] { new Point(X + 0, hclk.GetConnector().Y - w / 120.0) }, setFlag);
            SetPath("Out2", new Point(X, hclk.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, pclk.GetConnector().Y - w / 120.0) }, setFlag);
            SetPath("Out3", new Point(X, pclk.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, pclk1.GetConnector().Y - w / 120.0) }, setFlag);
            SetPath("Out4", new Point(X, pclk1.GetConnector().Y + w / 160.0), new Point[] { new Point(X + 0, Canvas.GetTop(clkFrameRec) + w * 3 / 5 * 118 / 120) }, setFlag);
            #endregion

            #region Binding & MultiBinding
            //绑定Binding时钟源频率设定框
            Binding _XTH = new Binding("Text") { Source = xth.TBox, Mode = BindingMode.OneWay };
            // Both XTH converters get bounds 8 and 32, the same range shown in the "XTH(8~32M)"
            // label. The background and tooltip therefore react to the text as it is typed.
            _XTH.Converter = new L010XTALBackgroundBindingConverter(8, 32);
            xth.TBox.SetBinding(TextBox.BackgroundProperty, _XTH);
            Binding _XTHToolTip = new Binding("Text") { Source = xth.TBox, Mode = BindingMode.OneWay };
            _XTHToolTip.Converter = new L010XTALToolTipBindingConverter(8, 32);
            xth.TBox.SetBinding(TextBox.ToolTipProperty, _XTHToolTip);

            //绑定MultiBinding系统时钟源选择框
            Binding _RadioButtonRCH = new Binding("IsChecked") { Source = clksrc.RadioButton1 };
            Binding _RadioButtonXTH = new Binding("IsChecked") { Source = clksrc.RadioButton2 };
            Binding _RadioButtonRCL = new Binding("IsChecked") { Source = clksrc.RadioButton3 };
            Binding _RadioButtonPLL = new Binding("IsChecked") { Source = clksrc.RadioButton4 };
            Binding _XTHTextBox = new Binding("Text") { Source = xth.TBox };
            Binding _PLLCLKSel_P1 = new Binding("IsChecked") { Source = pllsrc.RadioButton1 };
            Binding _PLLCLKSel_P2 = new Binding("IsChecked") { Source = pllsrc.RadioButton2 };
            Binding _DIVN = new Binding("Text") { Source = divn.CBox };
            Binding _OD = new Binding("Text") { Source = od.CBox };
            Binding _MULM = new Binding("Text") { Source = mulm.CBox };
            Binding _RCH_M = new Binding("Text") { Source = rch.CBox };
            Binding _DIVM = new Binding("Text") { Source = clkDiv.CBox };
            Binding _RCL_K = new Binding("Text") { Source = rcl.CBox };
            Binding _PCLKPRSOut = new Binding("Text") { Source = hclkprs.CBox };
            // A MultiBinding converter receives its inputs as an array in the order of the Add
            // calls. Inserting, removing or reordering an Add would shift every value the
            // converter reads. HCLK takes all four CLKSRC selections, the XTH text, both PLLSRC
            // selections, DIVN, MULM, OD, the RCH and RCL choices, the DIV ratio and the HCLKPRS
            // ratio (held in _PCLKPRSOut).
            MultiBinding HClk_Freq_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            HClk_Freq_MultiBinding.Bindings.Add(_RadioButtonRCH);
            HClk_Freq_MultiBinding.Bindings.Add(_RadioButtonXTH);
            HClk_Freq_MultiBinding.Bindings.Add(_RadioButtonRCL);
            HClk_Freq_MultiBinding.Bindings.Add(_RadioButtonPLL);
            HClk_Freq_MultiBinding.Bindings.Add(_XTHTextBox);
            HClk_Freq_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            HClk_Freq_MultiBinding.Bindings.Add(_PLLCLKSel_P2);
            HClk_Freq_MultiBinding.Bindings.Add(_DIVN);
            HClk_Freq_MultiBinding.Bindings.Add(_MULM);
            HClk_Freq_MultiBinding.Bindings.Add(_OD);
            HClk_Freq_MultiBinding.Bindings.Add(_RCH_M);
            HClk_Freq_MultiBinding.Bindings.Add(_DIVM);
            HClk_Freq_MultiBinding.Bindings.Add(_RCL_K);
            HClk_Freq_MultiBinding.Bindings.Add(_PCLKPRSOut);
            // OneWay: the HCLK box displays the converter result. Its own Text is the input for
            // both PCLK bindings below.
            HClk_Freq_MultiBinding.Converter = new L018HClkMultiBindingConverter();
            hclk.TBox.SetBinding(TextBox.TextProperty, HClk_Freq_MultiBinding);

            //绑定MultiBinding PCLK0频率文本框
            Binding _PCLKPRSOut0 = new Binding("Text") { Source = pclkprs.CBox };
            Binding _PCLKPRSOut1 = new Binding("Text") { Source = pclk1prs.CBox };
            // Reads the computed HCLK text rather than the raw sources. Any change that alters
            // HCLK therefore also updates PCLK0 and PCLK1, and both PCLK MultiBindings share this
            // one Binding.
            Binding PCLK_Freq = new Binding("Text") { Source = hclk.TBox };
            MultiBinding PCLK_Freq_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            PCLK_Freq_MultiBinding.Bindings.Add(_PCLKPRSOut0);
            PCLK_Freq_MultiBinding.Bindings.Add(PCLK_Freq);
            // Inputs are in the order prescaler text, then HCLK text. PCLK1 below uses the same
            // converter type with the same order, swapping in the PCLK1PRS combo.
            PCLK_Freq_MultiBinding.Converter = new L002PClkMultiBindingConverter();
            pclk.TBox.SetBinding(TextBox.TextProperty, PCLK_Freq_MultiBinding);
            //绑定MultiBinding PCLK1频率文本框
            MultiBinding PCLK1_Freq_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            PCLK1_Freq_MultiBinding.Bindings.Add(_PCLKPRSOut1);
            PCLK1_Freq_MultiBinding.Bindings.Add(PCLK_Freq);
            PCLK1_Freq_MultiBinding.Converter = new L002PClkMultiBindingConverter();
            pclk1.TBox.SetBinding(TextBox.TextProperty, PCLK1_Freq_MultiBinding);

            //绑定MultiBinding 系统时钟源的div频率文本框
            MultiBinding DIV_Background_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            // The DIV box's background and tooltip use the same four inputs in the same order: XTH
            // selected, PLLSRC second input selected, the RCH choice and the DIV ratio. The two
            // converters must keep that positional contract together.
            DIV_Background_MultiBinding.Bindings.Add(_RadioButtonXTH);
            DIV_Background_MultiBinding.Bindings.Add(_PLLCLKSel_P2);
            DIV_Background_MultiBinding.Bindings.Add(_RCH_M);
            DIV_Background_MultiBinding.Bindings.Add(_DIVM);
            DIV_Background_MultiBinding.Converter = new L018DIVBackgroundMultiBindingConverter();
            clkDiv.CBox.SetBinding(ComboBox.BackgroundProperty, DIV_Background_MultiBinding);
            MultiBinding DIV_ToolTip_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            DIV_ToolTip_MultiBinding.Bindings.Add(_RadioButtonXTH);
            DIV_ToolTip_MultiBinding.Bindings.Add(_PLLCLKSel_P2);
            DIV_ToolTip_MultiBinding.Bindings.Add(_RCH_M);
            DIV_ToolTip_MultiBinding.Bindings.Add(_DIVM);
            DIV_ToolTip_MultiBinding.Converter = new L018DIVToolTipMultiBindingConverter();
            clkDiv.CBox.SetBinding(ComboBox.ToolTipProperty, DIV_ToolTip_MultiBinding);

            //绑定MultiBinding DIVN分频器取值显示
            MultiBinding DIVN_Background_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            // The DIVN checks start from the XTH selection, XTH text, PLLSRC first input, DIVN,
            // RCH choice and DIV ratio.
            DIVN_Background_MultiBinding.Bindings.Add(_RadioButtonXTH);
            DIVN_Background_MultiBinding.Bindings.Add(_XTHTextBox);
            DIVN_Background_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            DIVN_Background_MultiBinding.Bindings.Add(_DIVN);
            DIVN_Background_MultiBinding.Bindings.Add(_RCH_M);
            DIVN_Background_MultiBinding.Bindings.Add(_DIVM);
            DIVN_Background_MultiBinding.Converter = new L018DIVNBackgroundMultiBindingConverter();
            divn.CBox.SetBinding(ComboBox.BackgroundProperty, DIVN_Background_MultiBinding);
            MultiBinding DIVN_ToolTip_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            DIVN_ToolTip_MultiBinding.Bindings.Add(_RadioButtonXTH);
            DIVN_ToolTip_MultiBinding.Bindings.Add(_XTHTextBox);
            DIVN_ToolTip_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            DIVN_ToolTip_MultiBinding.Bindings.Add(_DIVN);
            DIVN_ToolTip_MultiBinding.Bindings.Add(_RCH_M);
            DIVN_ToolTip_MultiBinding.Bindings.Add(_DIVM);
            DIVN_ToolTip_MultiBinding.Converter = new L018DIVNToolTipMultiBindingConverter();
            divn.CBox.SetBinding(ComboBox.ToolTipProperty, DIVN_ToolTip_MultiBinding);

            //绑定MultiBinding MULM分频器取值显示
            MultiBinding MULM_Background_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            // MULM takes the DIVN inputs in the same order and appends its own ratio last. OD
            // below appends OD after MULM, so each later PLL stage receives every upstream value
            // in a fixed prefix order.
            MULM_Background_MultiBinding.Bindings.Add(_RadioButtonXTH);
            MULM_Background_MultiBinding.Bindings.Add(_XTHTextBox);
            MULM_Background_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            MULM_Background_MultiBinding.Bindings.Add(_DIVN);
            MULM_Background_MultiBinding.Bindings.Add(_RCH_M);
            MULM_Background_MultiBinding.Bindings.Add(_DIVM);
            MULM_Background_MultiBinding.Bindings.Add(_MULM);
            MULM_Background_MultiBinding.Converter = new L018MULMBackgroundMultiBindingConverter();
            mulm.CBox.SetBinding(ComboBox.BackgroundProperty, MULM_Background_MultiBinding);
            //绑定MultiBinding MULM分频器取值显示
            MultiBinding MULM_ToolTip_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            MULM_ToolTip_MultiBinding.Bindings.Add(_RadioButtonXTH);
            MULM_ToolTip_MultiBinding.Bindings.Add(_XTHTextBox);
            MULM_ToolTip_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            MULM_ToolTip_MultiBinding.Bindings.Add(_DIVN);
            MULM_ToolTip_MultiBinding.Bindings.Add(_RCH_M);
            MULM_ToolTip_MultiBinding.Bindings.Add(_DIVM);
            MULM_ToolTip_MultiBinding.Bindings.Add(_MULM);
            MULM_ToolTip_MultiBinding.Converter = new L018MULMToolTipMultiBindingConverter();
            mulm.CBox.SetBinding(ComboBox.ToolTipProperty, MULM_ToolTip_MultiBinding);

            //绑定MultiBinding OD分频器取值显示
            MultiBinding OD_Background_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            // Eight inputs, the longest list: everything DIVN and MULM use, with OD last. The
            // tooltip binding that follows must repeat exactly this order.
            OD_Background_MultiBinding.Bindings.Add(_RadioButtonXTH);
            OD_Background_MultiBinding.Bindings.Add(_XTHTextBox);
            OD_Background_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            OD_Background_MultiBinding.Bindings.Add(_DIVN);
            OD_Background_MultiBinding.Bindings.Add(_RCH_M);
            OD_Background_MultiBinding.Bindings.Add(_DIVM);
            OD_Background_MultiBinding.Bindings.Add(_MULM);
            OD_Background_MultiBinding.Bindings.Add(_OD);
            OD_Background_MultiBinding.Converter = new L018ODBackgroundMultiBindingConverter();
            od.CBox.SetBinding(ComboBox.BackgroundProperty, OD_Background_MultiBinding);
            //绑定MultiBinding
            MultiBinding OD_ToolTip_MultiBinding = new MultiBinding { Mode = BindingMode.OneWay };//绑定周期
            // Mirrors the OD background inputs one for one. Changing either list alone would make
            // the background and tooltip converters read different values at the same index.
            OD_ToolTip_MultiBinding.Bindings.Add(_RadioButtonXTH);
            OD_ToolTip_MultiBinding.Bindings.Add(_XTHTextBox);
            OD_ToolTip_MultiBinding.Bindings.Add(_PLLCLKSel_P1);
            OD_ToolTip_MultiBinding.Bindings.Add(_DIVN);
            OD_ToolTip_MultiBinding.Bindings.Add(_RCH_M);
            OD_ToolTip_MultiBinding.Bindings.Add(_DIVM);
            OD_ToolTip_MultiBinding.Bindings.Add(_MULM);
            OD_ToolTip_MultiBinding.Bindings.Add(_OD);
            OD_ToolTip_MultiBinding.Converter = new L018ODToolTipMultiBindingConverter();
            od.CBox.SetBinding(ComboBox.ToolTipProperty, OD_ToolTip_MultiBinding);
            #endregion
        }
    }
}
