/*
 * Draws one variant's clock-tree diagram inside the main window and reads the user's choices back
 * out. SetCLKDiagramF003 places a three-input clock switch, three clock sources, two prescalers
 * and two outputs relative to clkFrameRec, and registers them by name in MuxList, CLKInputList,
 * CLKDivList and CLKOutputList. It then draws the connecting lines and sets up WPF bindings so the
 * HCLK and PCLK boxes recompute themselves. GetF003ClockConfigure and GetL015ClockConfigure find
 * controls by those same names and copy their text and radio-button state into an
 * L015ClockConfigure. Both getters call First(), which throws InvalidOperationException if the
 * matching diagram has not been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region L015
        /// <summary>
        /// Each control is found by its display name. The cast throws InvalidCastException unless
        /// CLKSW is a GARLATIXMux5. The method also needs XTL, REFSEL and DIVN controls, which
        /// SetCLKDiagramF003 does not create.
        /// </summary>
        public L015ClockConfigure GetL015ClockConfigure()
        {
            L015ClockConfigure clockConfigure = new L015ClockConfigure();

            GARLATIXMux5 CLKSWMux = (GARLATIXMux5)MuxList.Where(mux => mux.Name == "CLKSW").First();
            GARLATIXMux2 REFSELMux = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "REFSEL").First();
            HDSCCLKInput XTLInput = CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
            HDSCCLKInput XTHInput = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
            HDSCCLKInput RCHInput = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
            HDSCCLKInput RCLInput = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv DIVNDiv = CLKDivList.Where(div => div.Name == "DIVN").First();
            HDSCCLKDiv HCLKPrsDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
            HDSCCLKDiv PCLKPrsDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();
            HDSCCLKOutput HCLKOutput = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput PCLKOutput = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();

            #region CLKSW
            // The buttons are tested in order, and a null IsChecked counts as unchecked. If none
            // of the first four is checked, the result is RCL, so the fifth button works as the
            // fallback.
            if (CLKSWMux.RadioButton1.IsChecked == true) { clockConfigure.CLKSW = "XTL"; }
            else if (CLKSWMux.RadioButton2.IsChecked == true) { clockConfigure.CLKSW = "XTH"; }
            else if (CLKSWMux.RadioButton3.IsChecked == true) { clockConfigure.CLKSW = "PLL"; }
            else if (CLKSWMux.RadioButton4.IsChecked == true) { clockConfigure.CLKSW = "RCH"; }
            else { clockConfigure.CLKSW = "RCL"; }
            #endregion
            #region REFSEL
            // Any state other than button 1 being checked, including none, reads as RCH.
            if (REFSELMux.RadioButton1.IsChecked == true) { clockConfigure.REFSEL = "XTH"; }
            else { clockConfigure.REFSEL = "RCH"; }
            #endregion
            #region XTL
            // The crystal frequencies are copied from free-typed text boxes exactly as typed, with
            // no parsing or range check here.
            clockConfigure.XTL = XTLInput.TBox.Text;
            #endregion
            #region XTH
            clockConfigure.XTH = XTHInput.TBox.Text;
            #endregion
            #region RCH
            // The RC sources come from combo-box Text, so the value is the shown item string, for
            // example "22.12".
            clockConfigure.RCH = RCHInput.CBox.Text;
            #endregion
            #region RCL
            clockConfigure.RCL = RCLInput.CBox.Text;
            #endregion
            #region DIVN
            // Every "*" in the divider text becomes "DIV", so a value of "*4" would be stored as
            // "DIV4".
            clockConfigure.DIVN = DIVNDiv.CBox.Text.Replace("*", "DIV");
            #endregion
            #region HCLKPrs
            // Every "/" becomes "PRS", so "/16" is stored as "PRS16".
            clockConfigure.HCLKPrs = HCLKPrsDiv.CBox.Text.Replace("/", "PRS");
            #endregion
            #region PCLKPrs
            clockConfigure.PCLKPrs = PCLKPrsDiv.CBox.Text.Replace("/", "PRS");
            #endregion
            #region HCLK
            // The output frequencies are whatever the output text boxes currently show.
            clockConfigure.HCLK = HCLKOutput.TBox.Text;
            #endregion
            #region PCLK
            clockConfigure.PCLK = PCLKOutput.TBox.Text;
            #endregion

            return clockConfigure;
        }
        #endregion

        #region F003
        /// <summary>
        /// Every position scales with clkFrameRec.Width, and the width is also used for vertical
        /// offsets. setFlag is passed unchanged to every Set* helper. The components must be
        /// created first, because the lines read connector coordinates from them and the bindings
        /// reference their controls.
        /// </summary>
        private void SetCLKDiagramF003(bool setFlag)
        {
            double clkFrameRecW = clkFrameRec.Width;

            //CLKSW Mux
            String name = "CLKSW";
            // With a width of 800, the switch sits 330 right of and 160 below the frame's top-left
            // corner.
            Point pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 3.3 / 8, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 1 / 5);
            // This creates a three-input mux, and GetF003ClockConfigure casts it back to
            // GARLATIXMux3.
            SetMux3(name, clkFrameRecW / 30, pos, 2, true, setFlag);
            GARLATIXMux3 CLKSWMux = (GARLATIXMux3)MuxList.Where(mux => mux.Name == name).First();

            //XTH
            name = "XTH(4~32M)";
            // XTH takes the Y of mux input 1, so the arrow between them is horizontal.
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW / 8, CLKSWMux.GetInput1().Y);
            SetCLKInputWithTB(name, clkFrameRecW / 60, pos, "8", false, setFlag);
            
            HDSCCLKInput XTHInput = CLKInputList.Where(ip => ip.Name == name).First();
            // MaxLength and the key filter limit what can be typed. Passing true as the last
            // argument makes the filter run even after another handler has marked the key event
            // handled.
            XTHInput.TBox.MaxLength = 8;
            XTHInput.TBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            //RCH
            List<String> RCHPVList = new List<String>(new String[] { "4", "8", "16", "22.12", "24" });
            name = "RCH(M)";
            // Vertical offsets are fractions of width*3/5. With a width of 800, RCH sits about
            // 274.3 below the frame top and RCL about 342.9 below it.
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW / 8, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 14 * 8);
            // Index 0 selects the first entry, so RCH starts at "4" and RCL at "32.768".
            SetCLKInputWithCB(name, clkFrameRecW / 60, pos, RCHPVList, 0, setFlag);
            HDSCCLKInput RCHInput = CLKInputList.Where(ip => ip.Name == name).First();

            //RCL
            List<String> RCLPVList = new List<String>(new string[] { "32.768", "38.4" });
            name = "RCL(K)";
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW / 8, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 14 * 10);
            SetCLKInputWithCB(name, clkFrameRecW / 60, pos, RCLPVList, 0, setFlag);
            HDSCCLKInput RCLInput = CLKInputList.Where(ip => ip.Name == name).First();

            //HCLK
            name = "HCLK(K)";
            // With a width of 800, HCLK and PCLK sit at 7/8 of the width, 160 and 320 below the
            // top.
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 7 / 8, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 3 * 1);
            SetCLKOutput(name, clkFrameRecW / 60, pos, 6, true, setFlag);
            HDSCCLKOutput HCLKOutput = CLKOutputList.Where(op => op.Name == name).First();

            //PCLK
            name = "PCLK(K)";
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 7 / 8, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 3 * 2);
            SetCLKOutput(name, clkFrameRecW / 60, pos, 6, true, setFlag);
            HDSCCLKOutput PCLKOutput = CLKOutputList.Where(op => op.Name == name).First();

            //HCLKPrs
            List<String> DIVNList = new List<String>(new String[] { "/1", "/2", "/4", "/8", "/16", "/32", "/64", "/128" });
            name = "HCLK_PRS";
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 240 / 360, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 3 * 1);
            SetCLKDiv(name, clkFrameRecW / 40, 4, pos, DIVNList, 0, setFlag);
            HDSCCLKDiv HCLKPrs = CLKDivList.Where(div => div.Name == name).First();

            //PCLKPrs
            List<String> HCLKPrsList = new List<String>(new String[] { "/1", "/2", "/4", "/8" });
            name = "PCLK_PRS";
            pos = new Point(Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 280 / 360, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 3 * 2);
            SetCLKDiv(name, clkFrameRecW / 40, 4, pos, HCLKPrsList, 0, setFlag);
            HDSCCLKDiv PCLKPrs = CLKDivList.Where(div => div.Name == name).First();

            //CLKSW到Input的线
            SetArrowLineBlack("XTH2CLKSWIn1", XTHInput.GetConnector(), CLKSWMux.GetInput1(), setFlag);
            // RCH and RCL each route horizontally to their own vertical run, then an arrow goes
            // into the mux. The runs sit at 4/16 and 5/16 of the width so they do not overlap.
            Double dx = Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 4 / 16;
            SetPath("PathRCH2CLKSWIn2", RCHInput.GetConnector(), new Point[] { new Point(dx, RCHInput.GetConnector().Y), new Point(dx, CLKSWMux.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCH2CLKSWIn2", new Point(dx, CLKSWMux.GetInput2().Y), CLKSWMux.GetInput2(), setFlag);
            dx = Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 5 / 16;
            SetPath("PathRCL2CLKSWIn3", RCLInput.GetConnector(), new Point[] { new Point(dx, RCLInput.GetConnector().Y), new Point(dx, CLKSWMux.GetInput3().Y) }, setFlag);
            SetArrowLineBlack("ArrowRCL2CLKSWIn2", new Point(dx, CLKSWMux.GetInput3().Y), CLKSWMux.GetInput3(), setFlag);

            //CLKSW到HCLKPrs的线
            SetArrowLineBlack("CLKSW2HclkPrs", CLKSWMux.GetOutput(), HCLKPrs.GetInput(), setFlag);
            //HCLKPrs到HCLK的箭头线
            SetArrowLineBlack("ArrowHCLKPRS2HCLK", HCLKPrs.GetOutput(), HCLKOutput.GetConnector(), setFlag);
            //HCLKPrs到PCLKPrs的线
            dx = Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 1230 / 1600;
            // A junction dot marks where the HCLK prescaler output branches down toward PCLK_PRS.
            SetPoint("PointHclkPrsOut2PclkPrs", new Point(dx + clkFrameRecW / 2400, HCLKPrs.GetOutput().Y), clkFrameRecW / 240, setFlag);
            // The arrow ends 1.1 prescaler sizes (width/40, the size given to SetCLKDiv) above
            // PCLK_PRS's output Y, so it stops at the box edge.
            SetArrowLineBlack("ArrowHclkPrsOut2PclkPrs", new Point(dx, HCLKPrs.GetOutput().Y), new Point(dx, PCLKPrs.GetOutput().Y - clkFrameRecW / 40 * 1.1), setFlag);
            //PCLKPrs到PCLK的线
            SetArrowLineBlack("ArrowPclkPrsOut2PCLK", PCLKPrs.GetOutput(), PCLKOutput.GetConnector(), setFlag);

            dx = Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 119 / 1024;
            double Dy = Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 120 * 2;
            // Left border segments In1 to In4 run down x = 119/1024 of the width. Each segment
            // stops width/120 above an input connector, and the next resumes width/160 below it,
            // leaving a gap where the input meets the border. The last one ends at 118/120 of
            // width*3/5.
            SetPath("In1", new Point(dx, Dy), new Point[] { new Point(dx, XTHInput.GetConnector().Y - clkFrameRecW / 120) }, setFlag);

            SetPath("In2", new Point(dx, XTHInput.GetConnector().Y + clkFrameRecW / 160), new Point[] { new Point(dx, RCHInput.GetConnector().Y - clkFrameRecW / 120) }, setFlag);

            SetPath("In3", new Point(dx, RCHInput.GetConnector().Y + clkFrameRecW / 160), new Point[] { new Point(dx, RCLInput.GetConnector().Y - clkFrameRecW / 120) }, setFlag);

            SetPath("In4", new Point(dx, RCLInput.GetConnector().Y + clkFrameRecW / 160), new Point[] { new Point(dx, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 120 * 118) }, setFlag);

            // Out1 to Out3 repeat the same gapped border on the right side, around the two output
            // connectors.
            dx = Canvas.GetLeft(clkFrameRec) + clkFrameRecW * 895 / 1024;
            SetPath("Out1", new Point(dx, Dy), new Point[] { new Point(dx, HCLKOutput.GetConnector().Y - clkFrameRecW / 120) }, setFlag);
            SetPath("Out2", new Point(dx, HCLKOutput.GetConnector().Y + clkFrameRecW / 160), new Point[] { new Point(dx, PCLKOutput.GetConnector().Y - clkFrameRecW / 120) }, setFlag);
            SetPath("Out3", new Point(dx, PCLKOutput.GetConnector().Y + clkFrameRecW / 160), new Point[] { new Point(dx, Canvas.GetTop(clkFrameRec) + clkFrameRecW * 3 / 5 / 120 * 118) }, setFlag);

            //XTH颜色
            Binding XthBinding = new Binding("Text") { Source = XTHInput.TBox, Mode = BindingMode.OneWay };
            // Both converters get the range 4 to 32 used in the XTH label, and colour and annotate
            // the text box from its current text.
            XthBinding.Converter = new L010XTALBackgroundBindingConverter(4, 32);
            XTHInput.TBox.SetBinding(TextBox.BackgroundProperty, XthBinding);

            Binding XthTooTipBinding = new Binding("Text") { Source = XTHInput.TBox, Mode = BindingMode.OneWay };
            XthTooTipBinding.Converter = new L010XTALToolTipBindingConverter(4, 32);
            XTHInput.TBox.SetBinding(TextBox.ToolTipProperty, XthTooTipBinding);
            //HCLK
            Binding ClkswRB1Binding = new Binding("IsChecked") { Source = CLKSWMux.RadioButton1 };
            Binding ClkswRB2Binding = new Binding("IsChecked") { Source = CLKSWMux.RadioButton2 };
            Binding ClkswRB3Binding = new Binding("IsChecked") { Source = CLKSWMux.RadioButton3 };
            Binding XthBinding1 = new Binding("Text") { Source = XTHInput.TBox };
            Binding RchBinding = new Binding("Text") { Source = RCHInput.CBox };
            Binding RclBinding = new Binding("Text") { Source = RCLInput.CBox };
            Binding HclkPrsBinding = new Binding("Text") { Source = HCLKPrs.CBox };
            MultiBinding HclkMultiBinding = new MultiBinding()
            {
                Mode = BindingMode.OneWay
            };
            HclkMultiBinding.Bindings.Add(ClkswRB1Binding);
            HclkMultiBinding.Bindings.Add(ClkswRB2Binding);
            HclkMultiBinding.Bindings.Add(ClkswRB3Binding);
            HclkMultiBinding.Bindings.Add(XthBinding1);
            HclkMultiBinding.Bindings.Add(RchBinding);
            HclkMultiBinding.Bindings.Add(RclBinding);
            HclkMultiBinding.Bindings.Add(HclkPrsBinding);
            HclkMultiBinding.Converter = new F003HClkMultiBindingConverter();
            HCLKOutput.TBox.SetBinding(TextBox.TextProperty, HclkMultiBinding);
            //PCLK
            Binding HhclkBinding = new Binding("Text") { Source = PCLKPrs.CBox };
            Binding HclkBinding = new Binding("Text") { Source = HCLKOutput.TBox };
            MultiBinding PclkMultiBinding = new MultiBinding()
            {
                Mode = BindingMode.OneWay
            };
            PclkMultiBinding.Bindings.Add(HhclkBinding);
            PclkMultiBinding.Bindings.Add(HclkBinding);
            PclkMultiBinding.Converter = new L002PClkMultiBindingConverter();
            PCLKOutput.TBox.SetBinding(TextBox.TextProperty, PclkMultiBinding);
        }
        #endregion

        #region GetF003ClockConfig

        /// <summary>
        /// Returns the same L015ClockConfigure type as the L015 reader but assigns nothing to XTL,
        /// REFSEL or DIVN. It expects the three-input CLKSW mux created by SetCLKDiagramF003.
        /// </summary>
        public L015ClockConfigure GetF003ClockConfigure()
        {
            L015ClockConfigure clockConfigure = new L015ClockConfigure();

            GARLATIXMux3 CLKSWMux = (GARLATIXMux3)MuxList.Where(mux => mux.Name == "CLKSW").First();
            HDSCCLKInput XTHInput = CLKInputList.Where(ip => ip.Name == "XTH(4~32M)").First();
            HDSCCLKInput RCHInput = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
            HDSCCLKInput RCLInput = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv HCLKPrsDiv = CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
            HDSCCLKDiv PCLKPrsDiv = CLKDivList.Where(div => div.Name == "PCLK_PRS").First();
            HDSCCLKOutput HCLKOutput = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput PCLKOutput = CLKOutputList.Where(op => op.Name == "PCLK(K)").First();

            #region CLKSW
            // The mapping follows the wiring: input 1 is XTH, input 2 is RCH, input 3 is RCL. Any
            // other state, including no button checked, reads as RCL.
            if (CLKSWMux.RadioButton1.IsChecked == true) { clockConfigure.CLKSW = "XTH"; }
            else if (CLKSWMux.RadioButton2.IsChecked == true) { clockConfigure.CLKSW = "RCH"; }
            else { clockConfigure.CLKSW = "RCL"; }
            #endregion
            #region XTH
            clockConfigure.XTH = XTHInput.TBox.Text;
            #endregion
            #region RCH
            clockConfigure.RCH = RCHInput.CBox.Text;
            #endregion
            #region RCL
            clockConfigure.RCL = RCLInput.CBox.Text;
            #endregion
            #region HCLKPrs
            // As in the L015 reader, "/2" is stored as "PRS2".
            clockConfigure.HCLKPrs = HCLKPrsDiv.CBox.Text.Replace("/", "PRS");
            #endregion
            #region PCLKPrs
            clockConfigure.PCLKPrs = PCLKPrsDiv.CBox.Text.Replace("/", "PRS");
            #endregion
            #region HCLK
            // HCLK and PCLK are the converters' latest results, copied as displayed.
            clockConfigure.HCLK = HCLKOutput.TBox.Text;
            #endregion
            #region PCLK
            clockConfigure.PCLK = PCLKOutput.TBox.Text;
            #endregion

            return clockConfigure;
        }
        #endregion
    }
}
