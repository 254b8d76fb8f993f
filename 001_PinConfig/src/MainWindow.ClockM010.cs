using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.IO;




namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds the whole diagram in one pass. cWidth is a double, so a coordinate such as cWidth
        /// * 3 / 5 * 2 / 14 is computed in floating point and keeps its fraction. With a frame 1400
        /// wide, that row sits 1400*3/5*2/14 = 120 below the frame top. Vertical positions are
        /// fractions of cWidth * 3 / 5 rather than of the frame's height, so the layout scales with
        /// width alone. setFlag is passed unchanged to every helper call, and the method never
        /// branches on it.
        /// </summary>
        private void SetCLKDiagramM010(bool setFlag)
        {
            // Read once, and every size and position below is derived from it. A WPF Width that
            // was never set is NaN, and every coordinate computed from it would then be NaN as
            // well.
            var cWidth = clkFrameRec.Width;
            // These are the two choices of the HRC(M) combo box. The HRC(M) input below passes
            // position 0, which holds "16".
            List<string> HCLKDivValue = new List<string>() { "16", "20" };
            // Seven ratio labels shared by the HCLKS, EXCKS and PCLK0S–PCLK4S dividers. Each
            // divider passes its own start position: 0 is "/1", 1 is "/2", 2 is "/4".
            List<string> PCLKDivValue = new List<string>() { "/1", "/2", "/4", "/8", "/16", "/32", "/64" };
            // Used only by TPIUCKS, which passes position 2, the "/4" entry.
            List<string> TPIUDivValueList = new List<string>() { "/1", "/2", "/4" };
            // PERICKS choices. Their order matches the seven text bindings handed to the ADCLK and
            // ADCCLK converters: PCLK2 (or PCLK4), then UPLLR, UPLLQ, UPLLP, MPLLR, MPLLQ, MPLLP.
            // Those converters receive the box's SelectedIndex, not its text, so what reaches them
            // is each entry's position. The first entry names both PCLK2 and PCLK4 because ADCLK
            // and ADCCLK put different clocks in that slot.
            List<string> PERICKSCBValueList = new List<string>() { "PCLK2|4", "UPLLR", "UPLLQ", "UPLLP", "MPLLR", "MPLLQ", "MPLLP" };
            // Ten USBCKS choices. The UCLK converter gets SelectedIndex plus seven texts: SYSCK
            // and the six PLL outputs. Positions therefore do not map one-to-one onto bindings.
            // The first three entries all name SYSCK, and the last names no source. USBCKS passes
            // position 3, the "UPLLR" entry.
            List<string> USBUARTCBValueList = new List<string>() { "SYSCK/2", "SYSCK/3", "SYSCK/4", "UPLLR", "UPLLQ", "UPLLP", "MPLLR", "MPLLQ", "MPLLP", "NoUse" };
            // I2SnCKS choices, in the same seven-slot layout as PERICKS but with PCLK3 first. This
            // matches the I2SnCLK multibinding, which puts PCLK3's text in slot 0.
            List<string> I2SnCBValueList = new List<string>() { "PCLK3", "UPLLR", "UPLLQ", "UPLLP", "MPLLR", "MPLLQ", "MPLLP" };

            // UPLLM's list runs from "/2" to "/24": the loop stops before 25, giving 23 entries.
            List<string> AddValueList = new List<string>() { };
            for (int addv = 2; addv < 25; addv++)
            {
                AddValueList.Add("/" + addv);
            }
            // MPLLM's list starts one lower, "/1" through "/24" (24 entries), so the two M
            // dividers offer different ranges.
            List<string> PLLMValueList = new List<string>() { };
            for (int pllmv = 1; pllmv < 25; pllmv++)
            {
                PLLMValueList.Add("/" + pllmv);
            }
            // Multiplier labels "*20" through "*480", 461 entries shared by UPLLN and MPLLN.
            // Position p holds "*" + (20 + p). UPLLN passes 40, the "*60" entry, and MPLLN passes
            // 30, the "*50" entry.
            List<string> PLLNValueList = new List<string>() { };
            for (int plinv = 20; plinv < 481; plinv++)
            {
                PLLNValueList.Add("*" + plinv);
            }
            // Divider labels "/2" through "/16", 15 entries shared by all six PLL R, Q and P
            // dividers. UPLLRS passes position 3, the "/5" entry; the other five pass 0, the "/2"
            // entry.
            List<string> PLLDivSValueList = new List<string>() { };
            for (int plldsv = 2; plldsv < 17; plldsv++)
            {
                PLLDivSValueList.Add("/" + plldsv);
            }

            // Each local is filled by name lookup right after its helper call. The routing and
            // binding code below reads connectors and the CBox or TBox controls only through these
            // handles, never through the lists again.
            HDSCCLKInput XTALIn, XTAL32In, HRCIn, MRCIn, LRCIn, SWDTRCIn;
            HDSCCLKOutput HCLKOut, EXCLKOut, PCLKOut0, PCLKOut1, PCLKOut2, PCLKOut3, PCLKOut4, TPIUTOUT, ADCLK, ADCCLK, UCLK, I2SnCLK, CANCLK, SWDTOUT, SYSCKOut;
            HDSCCLKOutput UPLLROut, UPLLQOut, UPLLPOut, MPLLROut, MPLLQOut, MPLLPOut;
            HDSCCLKDiv HCLKDIV, EXCLKDIV, PCLKDIV0, PCLKDIV1, PCLKDIV2, PCLKDIV3, PCLKDIV4, TPIUDIV, PERICKSDIV, USBCLKDIV, I2SnCLKDIV;
            HDSCCLKDiv UPLLM, UPLLN, UPLLRS, UPLLQS, UPLLPS, MPLLM, MPLLN, MPLLRS, MPLLQS, MPLLPS;

            {   //CLKSW MUX6
                var muxName = "CKSW";
                // The mux must be in MuxList before the cast below looks it up by "CKSW". First
                // throws if no element carries that name. Its six input connectors anchor the
                // arrows from MPLLP, XTAL, XTAL32, HRC, MRC and LRC drawn later.
                SetMux6(muxName, cWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 196 / 360, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 81 / 140), 1, true, setFlag);
            }
            // The cast assumes SetMux6 stored a GARLATIXMux6 under this name. RadioButton1..5 and
            // GetInput1..6 below are members of that type.
            var CKSWIns = (GARLATIXMux6)MuxList.Where(mux => mux.Name == "CKSW").First();
            {   //XTAL(4~25M) TB
                // Each block uses one msg string both to create and to look up its element, so the
                // two names cannot drift apart. If several elements share a name, First returns
                // the earliest in list order.
                var msg = "XTAL(4~25M)";
                // XTAL is the only text-box input given false as the fifth argument. It is also
                // the only one given a length cap and a key filter below.
                SetCLKInputWithTB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), "8", false, setFlag: setFlag);
                XTALIn = CLKInputList.Where(ip => ip.Name == msg).First();
                // MaxLength caps typed text at 8 characters. The handler is added with
                // handledEventsToo set to true, so TextBox_NumWithDot_KeyDown still sees
                // PreviewKeyDown after an earlier handler has marked it handled.
                XTALIn.TBox.MaxLength = 8;
                XTALIn.TBox.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);
            }
            {   //XTAL32(K) TB
                var msg = "XTAL32(K)";
                SetCLKInputWithTB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 4 / 14), "32.768", true, setFlag: setFlag);
                XTAL32In = CLKInputList.Where(ip => ip.Name == msg).First();
            }
            {   //HRC(M) CB
                var msg = "HRC(M)";
                // HRC is the only source built with a combo box, which is why later bindings read
                // HRCIn.CBox.Text rather than a TBox.
                SetCLKInputWithCB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 8 / 14), HCLKDivValue, 0, setFlag: setFlag);
                HRCIn = CLKInputList.Where(ip => ip.Name == msg).First();
            }
            {   //MRC(M) TB
                var msg = "MRC(M)";
                SetCLKInputWithTB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 10 / 14), "8", true, setFlag: setFlag);
                MRCIn = CLKInputList.Where(ip => ip.Name == msg).First();
            }
            {   //LRC(K) TB
                var msg = "LRC(K)";
                SetCLKInputWithTB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 12 / 14), "32.768", true, setFlag: setFlag);
                LRCIn = CLKInputList.Where(ip => ip.Name == msg).First();
            }
            {   //SWDTRC(K) TB
                var msg = "SWDTRC(K)";
                // SWDTRC(K) sits at row 13/14, one below LRC at 12/14. At the end its text is
                // copied straight to SWDTCLK(K) with no converter.
                SetCLKInputWithTB(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 13 / 14), "10", true, setFlag: setFlag);
                SWDTRCIn = CLKInputList.Where(ip => ip.Name == msg).First();
            }
            {
                //HCLK(K)
                var msg = "HCLK(K)";
                // Result boxes share one column at 7/8 of the width. HCLK through CANCLK take rows
                // 1/14 to 11/14 and SWDTCLK takes 13/14, leaving row 12 empty. All of these pass 6
                // and true, whereas PCLK2, PCLK4, SYSCK and the PLL results pass false.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 1 / 14), 6, true, setFlag: setFlag);
                HCLKOut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //EXCLK(K)
                var msg = "EXCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), 6, true, setFlag: setFlag);
                EXCLKOut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //PCLK0(K)
                var msg = "PCLK0(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 3 / 14), 6, true, setFlag: setFlag);
                PCLKOut0 = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //PCLK1(K)
                var msg = "PCLK1(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 4 / 14), 6, true, setFlag: setFlag);
                PCLKOut1 = CLKOutputList.Where(op => op.Name == msg).First();
            }

            {
                //PCLK3(K)
                var msg = "PCLK3(K)";
                // PCLK3(K) takes row 5 directly after PCLK1(K). PCLK2(K) and PCLK4(K) are not in
                // this column; they are placed beside their dividers further down.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 5 / 14), 6, true, setFlag: setFlag);
                PCLKOut3 = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //TPIUCLK(K)
                var msg = "TPIUCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 6 / 14), 6, true, setFlag: setFlag);
                TPIUTOUT = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //ADCLK(K)
                var msg = "ADCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 7 / 14), 6, true, setFlag: setFlag);
                ADCLK = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //ADCCLK(K)
                var msg = "ADCCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 8 / 14), 6, true, setFlag: setFlag);
                ADCCLK = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //UCLK(K)
                var msg = "UCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 9 / 14), 6, true, setFlag: setFlag);
                UCLK = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //I2SnCLK(K)
                var msg = "I2SnCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 10 / 14), 6, true, setFlag: setFlag);
                I2SnCLK = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //CANCLK(K)
                var msg = "CANCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 11 / 14), 6, true, setFlag: setFlag);
                CANCLK = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //SWDTCLK(K)
                var msg = "SWDTCLK(K)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 13 / 14), 6, true, setFlag: setFlag);
                SWDTOUT = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //HCLKS
                var msg = "HCLKS";
                // Dividers sit at 41/64 of the width on the same rows as the outputs they feed.
                // Each divider-to-output arrow, drawn from gACS, therefore starts and ends on one
                // row.
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 1 / 14), PCLKDivValue, 0, setFlag: setFlag);
                HCLKDIV = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //EXCKS
                var msg = "EXCKS";
                // Start positions vary by divider: EXCKS, PCLK1S and PCLK4S pass 1 ("/2"); PCLK0S
                // passes 0 ("/1"); PCLK3S, TPIUCKS and PCLK2S pass 2 ("/4").
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), PCLKDivValue, 1, setFlag: setFlag);
                EXCLKDIV = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK0S
                var msg = "PCLK0S";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 3 / 14), PCLKDivValue, 0, setFlag: setFlag);
                PCLKDIV0 = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK1S
                var msg = "PCLK1S";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 4 / 14), PCLKDivValue, 1, setFlag: setFlag);
                PCLKDIV1 = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK3S
                var msg = "PCLK3S";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 5 / 14), PCLKDivValue, 2, setFlag: setFlag);
                PCLKDIV3 = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //TPIUCKS
                var msg = "TPIUCKS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 6 / 14), TPIUDivValueList, 2, setFlag: setFlag);
                TPIUDIV = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK2S
                var msg = "PCLK2S";
                // PCLK2S takes row 7/14, the row ADCLK(K) uses in the output column. PCLK2S's own
                // result box, PCLK2(K), is placed in the divider column just below it instead.
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 7 / 14), PCLKDivValue, 2, setFlag: setFlag);
                PCLKDIV2 = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK2(K)
                var msg = "PCLK2(K)";
                // Placed at 41/64 like the dividers. Row 706/1400 is 6/1400 of cWidth * 3 / 5
                // below PCLK2S's 700/1400; with a 1400-wide frame that is 840 * 6 / 1400 = 3.6
                // units lower.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 706 / 1400), 6, false, setFlag: setFlag);
                PCLKOut2 = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {
                //PCLK4S
                var msg = "PCLK4S";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 8 / 14), PCLKDivValue, 1, setFlag: setFlag);
                PCLKDIV4 = CLKDivList.Where(div => div.Name == msg).First();
            }
            {
                //PCLK4(K)
                var msg = "PCLK4(K)";
                // Same arrangement as PCLK2(K): row 806/1400 lies just below PCLK4S at 8/14 =
                // 800/1400.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 806 / 1400), 6, false, setFlag: setFlag);
                PCLKOut4 = CLKOutputList.Where(op => op.Name == msg).First();
            }


            {   //SYSCK(K)
                var msg = "SYSCK(K)";
                // SYSCK(K) sits left of the divider column, at 367/640 of the width and row
                // 906/1400, just below 9/14. Its text is the SYSCK multibinding result that every
                // bus divider and UCLK read.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 367 / 640, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 906 / 1400), 6, false, setFlag: setFlag);
                SYSCKOut = CLKOutputList.Where(op => op.Name == msg).First();
            }

            {   //PERICKS
                var msg = "PERICKS";
                // PERICKS, USBCKS and I2SnCKS pass setFlag positionally rather than by name. These
                // calls therefore rely on setFlag staying the parameter that directly follows the
                // start position. PERICKS's row 15/28 falls midway between ADCLK at 7/14 and
                // ADCCLK at 8/14, the two outputs it fans out to.
                SetCLKDiv(msg, cWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 15 / 28), PERICKSCBValueList, 0, setFlag);
                PERICKSDIV = CLKDivList.Where(div => div.Name == msg).First();

            }

            {   //USBCKS_USBUARTCKS
                var msg = "USBCKS";
                // USBCKS at row 9/14 lines up with UCLK(K), so one level arrow joins them later.
                SetCLKDiv(msg, cWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 9 / 14), USBUARTCBValueList, 3, setFlag);
                USBCLKDIV = CLKDivList.Where(div => div.Name == msg).First();

            }

            {   //I2SnCS
                var msg = "I2SnCKS";
                // I2SnCKS at row 10/14 lines up with I2SnCLK(K).
                SetCLKDiv(msg, cWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 10 / 14), I2SnCBValueList, 0, setFlag);
                I2SnCLKDIV = CLKDivList.Where(div => div.Name == msg).First();
                // The background and tooltip here are plain property values on the combo box, not
                // bindings. Nothing later in this method changes them; the only binding that reads
                // this box takes its SelectedIndex.
                I2SnCLKDIV.CBox.Background = Brushes.LightGoldenrodYellow;
                I2SnCLKDIV.CBox.ToolTip = new ToolTip() { Content = "For demonstration only! Please refer to I2S module for the actual settings!", Background = Brushes.LightGoldenrodYellow };
            }

            {   //PLLSRC
                var muxName = "PLLSRC";
                // A two-input mux at 9/50 of the width and row 1/4. The routing below sends XTAL
                // to input 1 and HRC to input 2. This matches the PLL multibindings, where XTALb
                // and then HRCb follow PLLSRCb.
                SetMux2(muxName, cWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 9 / 50, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 1 / 4), ShowInput: true, ShowDescripton: true, setFlag: setFlag);
            }
            // SetMux2 must have stored a GARLATIXMux2 under "PLLSRC". Its RadioButton1 state
            // decides between XTAL and HRC in every PLL converter.
            var PLLSRCIns = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
            {   //UPLLM CB
                // UPLLM and MPLLM sit at 7/25 of the width, on rows 2/14 and 5/14, and both pass
                // position 0.
                var msg = "UPLLM";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), AddValueList, 0, setFlag: setFlag); // Min value should be 2 per datasheet
                UPLLM = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //UPLLN TB
                var msg = "UPLLN";
                // UPLLN and MPLLN sit at 7/20 of the width on the same rows as their M dividers
                // (2/14 and 5/14), so the M-to-N arrows are level.
                SetCLKDiv(msg, cWidth / 40, 3, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 20, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), PLLNValueList, 40, setFlag: setFlag);
                UPLLN = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //UPLLRS TB
                var msg = "UPLLRS";
                // UPLL's R, Q and P dividers stack at rows 1, 2 and 3 of 14 in the 11/25 column.
                // Each result box sits just below its divider, at 106, 206 and 306 of 1400 against
                // 100, 200 and 300. MPLL repeats this on rows 4–6 and at 406–606. Q shares N's
                // row, so only R and P need the vertical branch at 594/1600.
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 1 / 14), PLLDivSValueList, 3, setFlag: setFlag);
                UPLLRS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {//UPLLR(M) TB
                var msg = "UPLLR(M)";
                // The PLL result boxes pass 3 and false, unlike the 6 and true of the right-hand
                // outputs. Their Text is bound further down from the M, N and divider selections.
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 106 / 1400), 3, false, setFlag: setFlag);
                UPLLROut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {   //UPLLQS CB
                var msg = "UPLLQS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 14), PLLDivSValueList, 0, setFlag: setFlag);
                UPLLQS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //UPLLQ(M) TB
                var msg = "UPLLQ(M)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 206 / 1400), 3, false, setFlag: setFlag);
                UPLLQOut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {   //UPLLPS CB
                var msg = "UPLLPS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 3 / 14), PLLDivSValueList, 0, setFlag: setFlag);
                UPLLPS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //UPLLP(M) TB
                var msg = "UPLLP(M)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 306 / 1400), 3, false, setFlag: setFlag);
                UPLLPOut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {   //MPLLM CB
                var msg = "MPLLM";
                // MPLLM draws from PLLMValueList, whose first entry is "/1", so its options start
                // one step below UPLLM's.
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 5 / 14), PLLMValueList, 0, setFlag: setFlag);
                MPLLM = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //MPLLN TB
                var msg = "MPLLN";
                // Position 30 in PLLNValueList is "*50", compared with UPLLN's "*60" at position
                // 40.
                SetCLKDiv(msg, cWidth / 40, 3, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 7 / 20, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 5 / 14), PLLNValueList, 30, setFlag: setFlag);
                MPLLN = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //MPLLRS TB
                var msg = "MPLLRS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 4 / 14), PLLDivSValueList, 0, setFlag: setFlag);
                MPLLRS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {//MPLLR(M) TB
                var msg = "MPLLR(M)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 406 / 1400), 3, false, setFlag: setFlag);
                MPLLROut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {   //MPLLQS CB
                var msg = "MPLLQS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 5 / 14), PLLDivSValueList, 0, setFlag: setFlag);
                MPLLQS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //MPLLQ(M) TB
                var msg = "MPLLQ(M)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 506 / 1400), 3, false, setFlag: setFlag);
                MPLLQOut = CLKOutputList.Where(op => op.Name == msg).First();
            }
            {   //MPLLPS CB
                var msg = "MPLLPS";
                SetCLKDiv(msg, cWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 6 / 14), PLLDivSValueList, 0, setFlag: setFlag);
                MPLLPS = CLKDivList.Where(div => div.Name == msg).First();
            }
            {   //MPLLP(M) TB
                var msg = "MPLLP(M)";
                SetCLKOutput(msg, cWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + cWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 606 / 1400), 3, false, setFlag: setFlag);
                MPLLPOut = CLKOutputList.Where(op => op.Name == msg).First();
            }


            // First routing column, at 224/1600 of the width. XTAL's line runs across to it and
            // then down to CANCLK(K)'s row. From that vertical line, branches leave for PLLSRC
            // input 1 and CKSW input 2.
            var prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 224 / 1600;
            {   //XTAL2CANCLK
                SetPath(
                   "PathXTAL2CANCLK",
                   CLKInputList.Where(ip => ip.Name == "XTAL(4~25M)").First().GetConnector(),
                   new Point[] { new Point(prevMuxX, CLKInputList.Where(ip => ip.Name == "XTAL(4~25M)").First().GetConnector().Y),
                               new Point(prevMuxX,CLKOutputList.Where(op=>op.Name=="CANCLK(K)").First().GetConnector().Y )}, setFlag: setFlag);
                // Each junction dot is drawn cWidth/2400 right of the vertical line with size
                // cWidth/240, which is 0.5 and 5 for a 1200-wide frame. Each arrow starts on the
                // line at its target input's Y, so it runs level into the input.
                SetPoint("PointXTAL2PLLSRC", new Point(prevMuxX + cWidth / 2400, PLLSRCIns.GetInput1().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowXTAL2PLLSRC", new Point(prevMuxX, PLLSRCIns.GetInput1().Y), PLLSRCIns.GetInput1(), setFlag: setFlag);
                SetPoint("PointXTAL2CKSW", new Point(prevMuxX + cWidth / 2400, CKSWIns.GetInput2().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowXTAL2CKSW", new Point(prevMuxX, CKSWIns.GetInput2().Y), CKSWIns.GetInput2(), setFlag: setFlag);
                SetArrowLineBlack("ArrowXTAL2CANCLK", new Point(prevMuxX, CLKOutputList.Where(op => op.Name == "CANCLK(K)").First().GetConnector().Y), CLKOutputList.Where(op => op.Name == "CANCLK(K)").First().GetConnector(), setFlag: setFlag);
            }
            // XTAL32 gets its own column at 210/1600, left of XTAL's 224/1600, so the two vertical
            // lines stay apart. XTAL32 feeds only CKSW input 3.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 210 / 1600;
            {   //XTAL322CLK
                SetPath(
                    "PathXTAL322CKSW",
                    CLKInputList.Where(ip => ip.Name == "XTAL32(K)").First().GetConnector(),
                    new Point[] { new Point(prevMuxX,CLKInputList.Where(ip=>ip.Name=="XTAL32(K)").First().GetConnector().Y),
                                 new Point(prevMuxX,CKSWIns.GetInput3().Y )}, setFlag: setFlag);
                SetArrowLineBlack("ArrowXTAL322CKSW", new Point(prevMuxX, CKSWIns.GetInput3().Y), CKSWIns.GetInput3(), setFlag: setFlag);
            }
            // HRC's column is at 238/1600. A path takes HRC to PLLSRC input 2, and a branch marked
            // by a dot on HRC's row goes to CKSW input 4.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 238 / 1600;
            {   //HRC2PLLSRC
                SetPath(
                    "PathHRC2PLLSRC",
                    CLKInputList.Where(ip => ip.Name == "HRC(M)").First().GetConnector(),
                    new Point[] { new Point(prevMuxX, CLKInputList.Where(ip => ip.Name == "HRC(M)").First().GetConnector().Y),
                                new Point(prevMuxX,PLLSRCIns.GetInput2().Y )}, setFlag: setFlag);
                SetArrowLineBlack("ArrowHRC2PLLSRC", new Point(prevMuxX, PLLSRCIns.GetInput2().Y), PLLSRCIns.GetInput2(), setFlag: setFlag);
            }
            {   //HRC2CKSW
                // The branch is drawn as a separate path that starts at the dot on HRC's row and
                // drops to CKSW input 4's row before the arrow.
                SetPoint("PointHRC2CKSW", new Point(prevMuxX + cWidth / 2400, (CLKInputList.Where(ip => ip.Name == "HRC(M)").First()).GetConnector().Y), w: cWidth / 240, setFlag: setFlag);
                SetPath(
                    "PathHRC2CKSW",
                    new Point(prevMuxX + cWidth / 2400, HRCIn.GetConnector().Y),
                    new Point[] { new Point(prevMuxX,CKSWIns.GetInput4().Y )}, setFlag: setFlag);
                SetArrowLineBlack("ArrowHRC2CKSW", new Point(prevMuxX, CKSWIns.GetInput4().Y), CKSWIns.GetInput4(), setFlag: setFlag);
            }
            // MRC's column reuses 340/1600, the same x used below for the PLLSRC fan-out. MRC
            // feeds CKSW input 5.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 340 / 1600;
            {   //MRC2CKSW
                SetPath(
                    "PathMRC2CKSW",
                    CLKInputList.Where(ip => ip.Name == "MRC(M)").First().GetConnector(),
                    new Point[] { new Point(prevMuxX, CLKInputList.Where(ip => ip.Name == "MRC(M)").First().GetConnector().Y),
                                new Point(prevMuxX,CKSWIns.GetInput5().Y )}, setFlag: setFlag);
                SetArrowLineBlack("ArrowMRC2CKSW", new Point(prevMuxX, CKSWIns.GetInput5().Y), CKSWIns.GetInput5(), setFlag: setFlag);
            }
            // LRC is routed in two pieces: a level run to 594/1600, then a vertical drop to CKSW
            // input 6's row.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 594 / 1600;
            {   //LRC2CKSW
                SetPath(
                    "PathLRC2CKSW1",
                LRCIn.GetConnector(),
                    new Point[] { new Point(prevMuxX,
                                    LRCIn.GetConnector().Y) }, setFlag: setFlag);
                SetPath(
                    "PathLRC2CKSW2",
                    new Point(prevMuxX, LRCIn.GetConnector().Y),
                    new Point[] { new Point(prevMuxX, CKSWIns.GetInput6().Y) }, setFlag: setFlag);
                SetArrowLineBlack("ArrowLRC2CKSW", new Point(prevMuxX, CKSWIns.GetInput6().Y), CKSWIns.GetInput6(), setFlag: setFlag);
            }
            // SWDTRC connects to SWDTCLK(K) by a single arrow with no mux or divider in between,
            // matching the plain text copy bound at the end.
            SetArrowLineBlack(
                 "SWDTRC2SWDTCLK",
               SWDTRCIn.GetConnector(),
               SWDTOUT.GetConnector(),
               setFlag: setFlag
                );
            // PLLSRC's output runs right to 340/1600 and down to UPLLM's input row. A dot on the
            // output row marks where a second path leaves for MPLLM's input row.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 340 / 1600;
            {   //PLLSRC2UPLLM
                SetPath(
                "PathPLLSRC2UPLLM",
                PLLSRCIns.GetOutput(),
                new Point[] { new Point(prevMuxX, PLLSRCIns.GetOutput().Y),
                            new Point(prevMuxX, UPLLM.GetInput().Y) }, setFlag: setFlag);
                SetArrowLineBlack("ArrowPLLSRC2UPLLM", new Point(prevMuxX, UPLLM.GetInput().Y), UPLLM.GetInput(), setFlag: setFlag);
                SetPoint("PointPLLSRC2MPLLM", new Point(prevMuxX + cWidth / 2400, PLLSRCIns.GetOutput().Y), cWidth / 240, setFlag: setFlag);
                SetPath(
                   "PathPLLSRC2MPLLM",
                  new Point(prevMuxX, PLLSRCIns.GetOutput().Y),
                  new Point[] { new Point(prevMuxX, MPLLM.GetInput().Y) }, setFlag: setFlag);
                SetArrowLineBlack("ArrowPLLSRC2MPLLM", new Point(prevMuxX, MPLLM.GetInput().Y), MPLLM.GetInput(), setFlag: setFlag);
            }
            // The M-to-N arrows start at 457/1600 on each M divider's output row and end at the N
            // divider's input. Since each M and N pair shares a row, these arrows are level.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 457 / 1600;
            {   //UPLLM2UPLLN
                SetArrowLineBlack("ArrowUPLLM2UPLLN", new Point(prevMuxX, UPLLM.GetOutput().Y), UPLLN.GetInput(), setFlag: setFlag);
            }
            {   //MPLLM2MPLLN
                SetArrowLineBlack("ArrowMPLLM2MPLLN", new Point(prevMuxX, MPLLM.GetOutput().Y), MPLLN.GetInput(), setFlag: setFlag);
            }

            // The N-to-Q arrows start at 587/1600 on N's output row. The dots and R/P branches
            // that follow sit a little further right, at 594/1600, on that same row.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 587 / 1600;
            {   //UPLLM2UPLLRQ
                SetArrowLineBlack("ArrowUPLLN2UPLLQ", new Point(prevMuxX, UPLLN.GetOutput().Y), UPLLQS.GetInput(), setFlag: setFlag);
            }
            {   //MPLLM2MPLLRQ
                SetArrowLineBlack("ArrowMPLLN2MPLLQ", new Point(prevMuxX, MPLLN.GetOutput().Y), MPLLQS.GetInput(), setFlag: setFlag);
            }

            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 594 / 1600;
            {   //UPLLN2UPLLR
                SetPoint("PointUPLLN2UPLLR", new Point(prevMuxX + cWidth / 2400, UPLLN.GetOutput().Y), cWidth / 240, setFlag: setFlag);
                // This segment runs vertically at 594/1600 from the R divider's input row down to
                // the P divider's input row. On the way it passes N's row, where the dot is drawn.
                // The four arrows in the next block leave it toward each R and P input.
                SetPath(
                    "PathUPLLR2UPLLP",
                    new Point(prevMuxX, UPLLRS.GetInput().Y),
                    new Point[] { new Point(prevMuxX, UPLLPS.GetInput().Y) }, setFlag: setFlag);
            }
            {   //MPLLN2MPLLR
                SetPoint("PointMPLLN2MPLLR", new Point(prevMuxX + cWidth / 2400, MPLLN.GetOutput().Y), cWidth / 240, setFlag: setFlag);
                SetPath(
                    "PathMPLLR2MPLLP",
                    new Point(prevMuxX, MPLLRS.GetInput().Y),
                    new Point[] { new Point(prevMuxX, MPLLPS.GetInput().Y) }, setFlag: setFlag);
            }
            {   //USBUARTCKS
                // Each arrow starts on the 594/1600 line at its divider's input Y, so it runs
                // level into that input.
                SetArrowLineBlack("ArrowUPLLN2UPLLR", new Point(prevMuxX, UPLLRS.GetInput().Y), UPLLRS.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowMPLLN2MPLLR", new Point(prevMuxX, MPLLRS.GetInput().Y), MPLLRS.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowUPLLN2UPLLP", new Point(prevMuxX, UPLLPS.GetInput().Y), UPLLPS.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowMPLLN2MPLLP", new Point(prevMuxX, MPLLPS.GetInput().Y), MPLLPS.GetInput(), setFlag: setFlag);
            }

            // Each PLL divider output gets a short plain path, with no arrowhead, starting at
            // 713/1600. Its length is gACS = cWidth*18/1600, which is 18 for a 1600-wide frame.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 713 / 1600;
            var gACS = cWidth * 18 / 1600;
            {   //UPLLRS2UPLLR
                SetPath(
                    "PathUPLLRS2UPLLR",
                    new Point(prevMuxX, UPLLRS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX+gACS,
                                 UPLLRS.GetOutput().Y) }, setFlag: setFlag);
            }
            {   //UPLLQS2UPLLQ
                SetPath(
                  "PathUPLLQS2UPLLQ",
                    new Point(prevMuxX, UPLLQS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX + gACS,
                         UPLLQS.GetOutput().Y) }, setFlag: setFlag);
            }
            {   //UPLLPS2UPLLP
                SetPath(
                    "PathUPLLPS2UPLLP",
                    new Point(prevMuxX, UPLLPS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX + gACS,
                                UPLLPS.GetOutput().Y) }, setFlag: setFlag);
            }
            {   //MPLLRS2MPLLR
                SetPath(
                    "PathMPLLRS2MPLLR",
                    new Point(prevMuxX, MPLLRS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX + gACS,
                                MPLLRS.GetOutput().Y) }, setFlag: setFlag);
            }
            {   //MPLLQS2mPLLQ
                SetPath(
                    "PathMPLLQS2mPLLQ",
                    new Point(prevMuxX, MPLLQS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX + gACS,
                                MPLLQS.GetOutput().Y) }, setFlag: setFlag);
            }
            {   //MPLLPS2MPLLP
                SetPath(
                    "PathMPLLPS2MPLLP",
                    new Point(prevMuxX, MPLLPS.GetOutput().Y),
                    new Point[] { new Point(prevMuxX + gACS,
                                MPLLPS.GetOutput().Y) }, setFlag: setFlag);
            }

            // The arrow into CKSW input 1 starts at 803/1600 on that input's row. That input's
            // radio flag is paired with MPLLP's text in the SYSCK binding.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 803 / 1600;
            {   //MPLLP2CKSW
                SetArrowLineBlack("ArrowMPLLP2CKSW", new Point(prevMuxX, CKSWIns.GetInput1().Y), CKSWIns.GetInput1(), setFlag: setFlag);
            }
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 944 / 1600;
            {   //CKSW2SYSCK
                // The path starts at CKSW's output X but at SYSCK's connector Y, so it runs level
                // along SYSCK's row to 944/1600.
                SetPath(
                   "PathCKSW2SYSCK",
                   new Point(CKSWIns.GetOutput().X, SYSCKOut.GetConnector().Y),
                     new Point[] {
                    new Point(prevMuxX , SYSCKOut.GetConnector().Y) }, setFlag: setFlag);
            }

            // The bus-clock fan-out column is at 914/1600. A vertical line runs from SYSCK's row
            // up to HCLKS's input row. Each divider on the way gets a dot and a level arrow.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 914 / 1600;
            {   //SYSCK2HCLK
                SetPoint("PointSYSCKOut", new Point(prevMuxX + cWidth / 2400, SYSCKOut.GetConnector().Y), w: cWidth / 240, setFlag: setFlag);
                SetPath(
                "PathSYSCKOut",
                    new Point(prevMuxX, SYSCKOut.GetConnector().Y),
                    new Point[] { new Point(prevMuxX,HCLKDIV.GetInput().Y) }, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2HCLKS", new Point(prevMuxX, HCLKDIV.GetInput().Y), HCLKDIV.GetInput(), setFlag: setFlag);
                // gACS is reused: its earlier meaning as a stub length is finished. From here it
                // is an absolute x, 1034/1600 of the width past the frame's left edge, where every
                // divider-to-output arrow starts. With a 1600-wide frame at left 0, it changes
                // from 18 to 1034.
                gACS = Canvas.GetLeft(clkFrameRec) + cWidth * 1034 / 1600;
                SetArrowLineBlack("ArrowHCLKS2HCLK", new Point(gACS, HCLKDIV.GetOutput().Y), HCLKOut.GetConnector(), setFlag: setFlag);

            }
            {   //SYSCK2EXCKS
                SetPoint("PointSYSCKToEXCKS", new Point(prevMuxX + cWidth / 2400, EXCLKDIV.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2EXCKS", new Point(prevMuxX, EXCLKDIV.GetInput().Y), EXCLKDIV.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowEXCKS2EXCLK", new Point(gACS, EXCLKDIV.GetOutput().Y), EXCLKOut.GetConnector(), setFlag: setFlag);
            }
            {   //SYSCK2PCLK0S
                SetPoint("PointSYSCKToPCLK0S", new Point(prevMuxX + cWidth / 2400, PCLKDIV0.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2PCLK0S", new Point(prevMuxX, PCLKDIV0.GetInput().Y), PCLKDIV0.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowPCLK0S2PCLK0", new Point(gACS, PCLKDIV0.GetOutput().Y), PCLKOut0.GetConnector(), setFlag: setFlag);
            }

            {   //SYSCK2PCLK1S
                SetPoint("PointSYSCKToPCLK1S", new Point(prevMuxX + cWidth / 2400, PCLKDIV1.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2PCLK1S", new Point(prevMuxX, PCLKDIV1.GetInput().Y), PCLKDIV1.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowPCLK1S2PCLK1", new Point(gACS, PCLKDIV1.GetOutput().Y), PCLKOut1.GetConnector(), setFlag: setFlag);
            }

            {   //SYSCK2PCLK3S
                SetPoint("PointSYSCKToPCLK3S", new Point(prevMuxX + cWidth / 2400, PCLKDIV3.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2PCLK3S", new Point(prevMuxX, PCLKDIV3.GetInput().Y), PCLKDIV3.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowPCLK3S2PCLK3", new Point(gACS, PCLKDIV3.GetOutput().Y), PCLKOut3.GetConnector(), setFlag: setFlag);
            }


            {    //SYSCK2TPIUCKS
                SetPoint("PointSYSCKToTPIUCKS", new Point(prevMuxX + cWidth / 2400, TPIUDIV.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2TPIUCKS", new Point(prevMuxX, TPIUDIV.GetInput().Y), TPIUDIV.GetInput(), setFlag: setFlag);
                SetArrowLineBlack("ArrowTPIUCKS2TPIUCK", new Point(gACS, TPIUDIV.GetOutput().Y), TPIUTOUT.GetConnector(), setFlag: setFlag);
            }
            {   //SYSCK2PCLK2S
                SetPoint("PointSYSCKToPCLK2S", new Point(prevMuxX + cWidth / 2400, PCLKDIV2.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2PCLK2S", new Point(prevMuxX, PCLKDIV2.GetInput().Y), PCLKDIV2.GetInput(), setFlag: setFlag);
                SetPath(
                    "PathPCLK2S2PCLK2",
                    new Point(gACS, PCLKDIV2.GetOutput().Y),
                    new Point[] { new Point(gACS + cWidth * 18 / 1600,PCLKDIV2.GetOutput().Y ) }, setFlag: setFlag);
            }

            {   //SYSCK2PCLK4S

                SetPoint("PointSYSCKToPCLK4S", new Point(prevMuxX + cWidth / 2400, PCLKDIV4.GetInput().Y), cWidth / 240, setFlag: setFlag);
                SetArrowLineBlack("ArrowSYSCK2PCLK4S", new Point(prevMuxX, PCLKDIV4.GetInput().Y), PCLKDIV4.GetInput(), setFlag: setFlag);
                SetPath(
                    "PathPCLK4S2PCLK4",
                    new Point(gACS, PCLKDIV4.GetOutput().Y),
                    new Point[] { new Point(gACS + cWidth * 18 / 1600,PCLKDIV4.GetOutput().Y ) }, setFlag: setFlag);
            }


            // PERICKS fans out at 1359/1600. Its output row runs to that column, then one path
            // climbs to ADCLK's row and another drops to ADCCLK's row, each ending in an arrow
            // into the output.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 1359 / 1600;
            {   //PERICKS2ADCLK
                SetPath(
                "PathPERICKS2ADCLK",
                    PERICKSDIV.GetOutput(),
                    new Point[] { new Point(prevMuxX,PERICKSDIV.GetOutput().Y )
                                 ,new Point(prevMuxX,ADCLK.GetConnector().Y )}, setFlag: setFlag);
                SetArrowLineBlack("ArrowPERICKS2ADCLK", new Point(prevMuxX, ADCLK.GetConnector().Y), ADCLK.GetConnector(), setFlag: setFlag);
                SetPoint("PointPERICKS2ADCCLK", new Point(prevMuxX + cWidth / 2400, PERICKSDIV.GetOutput().Y), cWidth / 240, setFlag: setFlag);
                SetPath(
                   "PathPERICKS2ADCCLK",
                    new Point(prevMuxX, PERICKSDIV.GetOutput().Y),
                    new Point[] { new Point(prevMuxX,ADCCLK.GetConnector().Y ) }, setFlag: setFlag);
                SetArrowLineBlack("ArrowPERICKS2ADCCLK", new Point(prevMuxX, ADCCLK.GetConnector().Y), ADCCLK.GetConnector(), setFlag: setFlag);
            }
            {   //USBCKS_USBUARTCKS2UCLK 
                // USBCKS and I2SnCKS share rows with their outputs, so a single arrow from divider
                // output to connector is enough.
                SetArrowLineBlack("ArrowUSBCKS2UCLK", USBCLKDIV.GetOutput(), UCLK.GetConnector(), setFlag: setFlag);
            }
            {   //I2SnCS2I2SnCLK
                SetArrowLineBlack("ArrowI2SnCKS2I2SnCLK", I2SnCLKDIV.GetOutput(), I2SnCLK.GetConnector(), setFlag: setFlag);
            }

            // Two columns of vertical segments are drawn, at 119/1024 and 895/1024 of the width.
            // Each segment starts cWidth/160 below one box's connector and stops cWidth/120 above
            // the next, leaving a gap around every box. For a 960-wide frame the gaps are 6 below
            // and 8 above. The first segment starts at 2/120 and the last ends at 118/120 of
            // cWidth * 3 / 5.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 119 / 1024;
            var prevMuxY = Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 2 / 120;
            {   //Path In1
                SetPath(
                   "In1",
                   new Point(prevMuxX, prevMuxY),
                   new Point[] {   new Point(prevMuxX,CLKInputList.Where(ip=>ip.Name=="XTAL(4~25M)").First().GetConnector().Y-cWidth/120) }, setFlag: setFlag);
            }
            {   //Path In2
                SetPath(
                    "In2",
                    new Point(prevMuxX, (XTALIn.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                XTAL32In.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
            }
            {   //Path In3
                SetPath(
                  "In3",
                  new Point(prevMuxX, (XTAL32In.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                HRCIn.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
            }
            {   //Path In4
                SetPath(
                    "In4",
                    new Point(prevMuxX, (HRCIn.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                MRCIn.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
            }
            {   //Path In5
                SetPath(
                    "In5",
                    new Point(prevMuxX, (MRCIn.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                LRCIn.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
            }
            {
                SetPath(
                    "In6",
                    new Point(prevMuxX, (LRCIn.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                SWDTRCIn.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
            }
            {
                SetPath(
                    "In7",
                    new Point(prevMuxX, (SWDTRCIn.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 118 / 120) }, setFlag: setFlag);
            }

            // The output column repeats the input pattern for the twelve result boxes, from
            // HCLK(K) down to SWDTCLK(K), in their top-to-bottom row order.
            prevMuxX = Canvas.GetLeft(clkFrameRec) + cWidth * 895 / 1024;
            {   //Path Out1
                SetPath(
                   "Out1",
                   new Point(prevMuxX, prevMuxY),
                   new Point[] { new Point(prevMuxX, HCLKOut.GetConnector().Y - cWidth / 120) }, setFlag: setFlag);
                SetPath(
                    "Out2",
                    new Point(prevMuxX, (HCLKOut.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                                EXCLKOut.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out3",
                    new Point(prevMuxX, (EXCLKOut.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                                PCLKOut0.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out4",
                    new Point(prevMuxX, (PCLKOut0.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                                PCLKOut1.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out5",
                    new Point(prevMuxX, (PCLKOut1.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                                PCLKOut3.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out6",
                    new Point(prevMuxX, (PCLKOut3.GetConnector().Y + cWidth / 160)),
                    new Point[] { new Point(prevMuxX,
                                               TPIUTOUT.GetConnector().Y -cWidth / 120)}, setFlag: setFlag);
                SetPath(
                    "Out7",
                  new Point(prevMuxX, (TPIUTOUT.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            ADCLK.GetConnector().Y  -cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out8",
                  new Point(prevMuxX, (ADCLK.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            ADCCLK.GetConnector().Y -cWidth / 120)}, setFlag: setFlag);
                SetPath(
                    "Out9",
                  new Point(prevMuxX, (ADCCLK.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            UCLK.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out10",
                  new Point(prevMuxX, (UCLK.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            I2SnCLK.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out11",
                  new Point(prevMuxX, (I2SnCLK.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            CANCLK.GetConnector().Y-cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out13",
                  new Point(prevMuxX, (CANCLK.GetConnector().Y + cWidth / 160)),
                  new Point[] { new Point(prevMuxX,
                                            SWDTOUT.GetConnector().Y -cWidth/120)}, setFlag: setFlag);
                SetPath(
                    "Out14",
                  new Point(prevMuxX, (SWDTOUT.GetConnector().Y + cWidth / 160)),
                  new Point[] {new Point(prevMuxX,
                                Canvas.GetTop(clkFrameRec) + cWidth * 3 / 5 * 118 / 120)
                                }, setFlag: setFlag);
            }

            //XTAL
            var XTALBackb = new Binding { Path = new PropertyPath("Text"), Source = XTALIn.TBox, Mode = BindingMode.OneWay, Converter = new L010XTALBackgroundBindingConverter() };
            // XTAL's background and tooltip are bound to its own Text, so each edit re-runs both
            // converters on the same value. XTALToolb is reused at the end for CANCLK's tooltip.
            XTALIn.TBox.SetBinding(Control.BackgroundProperty, XTALBackb);
            var XTALToolb = new Binding { Path = new PropertyPath("Text"), Source = XTALIn.TBox, Mode = BindingMode.OneWay, Converter = new L010XTALToolTipBindingConverter() };
            XTALIn.TBox.SetBinding(FrameworkElement.ToolTipProperty, XTALToolb);

            //UPLL
            var PLLSRCb = new Binding { Path = new PropertyPath("IsChecked"), Source = PLLSRCIns.RadioButton1 };
            // PLLSRCb, XTALb and HRCb are created once and added to every PLL multibinding, always
            // first and in this order. A multi-value converter receives its inputs as an array in
            // the order the bindings were added. Inserting a binding anywhere therefore shifts
            // every later index the converter reads.
            var XTALb = new Binding { Path = new PropertyPath("Text"), Source = XTALIn.TBox };
            // A ComboBox's Text is the text of its selected item, here "16" or "20".
            var HRCb = new Binding { Path = new PropertyPath("Text"), Source = HRCIn.CBox };
            var UPLLMb = new Binding { Path = new PropertyPath("Text"), Source = UPLLM.CBox };
            // UPLLM's background and tooltip read the source flag, both source frequencies and M,
            // but not N or an output divider. A change to N alone leaves them untouched.
            MultiBinding UPLLMBack = new MultiBinding();
            UPLLMBack.Mode = BindingMode.OneWay;
            UPLLMBack.Bindings.Add(PLLSRCb);
            UPLLMBack.Bindings.Add(XTALb);
            UPLLMBack.Bindings.Add(HRCb);
            UPLLMBack.Bindings.Add(UPLLMb);
            UPLLMBack.Converter = new L010PLLMBackGroundMultiBindingConverter();
            UPLLM.CBox.SetBinding(Control.BackgroundProperty, UPLLMBack);
            MultiBinding UPLLMTool = new MultiBinding();
            UPLLMTool.Mode = BindingMode.OneWay;
            UPLLMTool.Bindings.Add(PLLSRCb);
            UPLLMTool.Bindings.Add(XTALb);
            UPLLMTool.Bindings.Add(HRCb);
            UPLLMTool.Bindings.Add(UPLLMb);
            UPLLMTool.Converter = new L010PLLMToolTipMultiBindingConverter();
            UPLLM.CBox.SetBinding(FrameworkElement.ToolTipProperty, UPLLMTool);

            // UPLLN's checks take the same four values and add N's text as the fifth, at index 4.
            var UPLLNb = new Binding { Path = new PropertyPath("Text"), Source = UPLLN.CBox };
            MultiBinding UPLLNBack = new MultiBinding();
            UPLLNBack.Mode = BindingMode.OneWay;
            UPLLNBack.Bindings.Add(PLLSRCb);
            UPLLNBack.Bindings.Add(XTALb);
            UPLLNBack.Bindings.Add(HRCb);
            UPLLNBack.Bindings.Add(UPLLMb);
            UPLLNBack.Bindings.Add(UPLLNb);
            UPLLNBack.Converter = new L010PLLNBackGroundMultiBindingConverter();
            UPLLN.CBox.SetBinding(Control.BackgroundProperty, UPLLNBack);
            MultiBinding UPLLNTool = new MultiBinding();
            UPLLNTool.Mode = BindingMode.OneWay;
            UPLLNTool.Bindings.Add(PLLSRCb);
            UPLLNTool.Bindings.Add(XTALb);
            UPLLNTool.Bindings.Add(HRCb);
            UPLLNTool.Bindings.Add(UPLLMb);
            UPLLNTool.Bindings.Add(UPLLNb);
            UPLLNTool.Converter = new L010PLLNToolTipMultiBindingConverter();
            UPLLN.CBox.SetBinding(FrameworkElement.ToolTipProperty, UPLLNTool);

            // Each PLL output's text comes from L010PLLMultiBindingConverter, fed six values:
            // source flag, XTAL text, HRC text, M, N and the output's own divider. The R, Q and P
            // outputs differ only in that last slot: UPLLRSb here, UPLLQSb and UPLLPSb below.
            var UPLLRSb = new Binding { Path = new PropertyPath("Text"), Source = UPLLRS.CBox };
            MultiBinding UPLLRmb = new MultiBinding();
            UPLLRmb.Mode = BindingMode.OneWay;
            UPLLRmb.Bindings.Add(PLLSRCb);
            UPLLRmb.Bindings.Add(XTALb);
            UPLLRmb.Bindings.Add(HRCb);
            UPLLRmb.Bindings.Add(UPLLMb);
            UPLLRmb.Bindings.Add(UPLLNb);
            UPLLRmb.Bindings.Add(UPLLRSb);
            UPLLRmb.Converter = new L010PLLMultiBindingConverter();
            // Binding a TextBox's Text one way also makes the box a source for later bindings.
            // UPLLROut's text feeds ADCLK, ADCCLK, UCLK and I2SnCLK.
            UPLLROut.TBox.SetBinding(TextBox.TextProperty, UPLLRmb);

            var UPLLQSb = new Binding { Path = new PropertyPath("Text"), Source = UPLLQS.CBox };
            MultiBinding UPLLQmb = new MultiBinding();
            UPLLQmb.Mode = BindingMode.OneWay;
            UPLLQmb.Bindings.Add(PLLSRCb);
            UPLLQmb.Bindings.Add(XTALb);
            UPLLQmb.Bindings.Add(HRCb);
            UPLLQmb.Bindings.Add(UPLLMb);
            UPLLQmb.Bindings.Add(UPLLNb);
            UPLLQmb.Bindings.Add(UPLLQSb);
            UPLLQmb.Converter = new L010PLLMultiBindingConverter();
            UPLLQOut.TBox.SetBinding(TextBox.TextProperty, UPLLQmb);

            var UPLLPSb = new Binding { Path = new PropertyPath("Text"), Source = UPLLPS.CBox };
            MultiBinding UPLLPmb = new MultiBinding();
            UPLLPmb.Mode = BindingMode.OneWay;
            UPLLPmb.Bindings.Add(PLLSRCb);
            UPLLPmb.Bindings.Add(XTALb);
            UPLLPmb.Bindings.Add(HRCb);
            UPLLPmb.Bindings.Add(UPLLMb);
            UPLLPmb.Bindings.Add(UPLLNb);
            UPLLPmb.Bindings.Add(UPLLPSb);
            UPLLPmb.Converter = new L010PLLMultiBindingConverter();
            UPLLPOut.TBox.SetBinding(TextBox.TextProperty, UPLLPmb);

            //MPLL
            var MPLLMb = new Binding { Path = new PropertyPath("Text"), Source = MPLLM.CBox };
            // MPLL repeats the UPLL wiring with its own M, N and divider bindings but the same
            // PLLSRCb, XTALb and HRCb. One PLLSRC choice and one pair of source values therefore
            // drive both PLLs.
            MultiBinding MPLLMBack = new MultiBinding();
            MPLLMBack.Mode = BindingMode.OneWay;
            MPLLMBack.Bindings.Add(PLLSRCb);
            MPLLMBack.Bindings.Add(XTALb);
            MPLLMBack.Bindings.Add(HRCb);
            MPLLMBack.Bindings.Add(MPLLMb);
            MPLLMBack.Converter = new L010PLLMBackGroundMultiBindingConverter();
            MPLLM.CBox.SetBinding(Control.BackgroundProperty, MPLLMBack);
            MultiBinding MPLLMTool = new MultiBinding();
            MPLLMTool.Mode = BindingMode.OneWay;
            MPLLMTool.Bindings.Add(PLLSRCb);
            MPLLMTool.Bindings.Add(XTALb);
            MPLLMTool.Bindings.Add(HRCb);
            MPLLMTool.Bindings.Add(MPLLMb);
            MPLLMTool.Converter = new L010PLLMToolTipMultiBindingConverter();
            MPLLM.CBox.SetBinding(FrameworkElement.ToolTipProperty, MPLLMTool);

            var MPLLNb = new Binding { Path = new PropertyPath("Text"), Source = MPLLN.CBox };
            MultiBinding MPLLNBack = new MultiBinding();
            MPLLNBack.Mode = BindingMode.OneWay;
            MPLLNBack.Bindings.Add(PLLSRCb);
            MPLLNBack.Bindings.Add(XTALb);
            MPLLNBack.Bindings.Add(HRCb);
            MPLLNBack.Bindings.Add(MPLLMb);
            MPLLNBack.Bindings.Add(MPLLNb);
            MPLLNBack.Converter = new L010PLLNBackGroundMultiBindingConverter();
            MPLLN.CBox.SetBinding(Control.BackgroundProperty, MPLLNBack);
            MultiBinding MPLLNTool = new MultiBinding();
            MPLLNTool.Mode = BindingMode.OneWay;
            MPLLNTool.Bindings.Add(PLLSRCb);
            MPLLNTool.Bindings.Add(XTALb);
            MPLLNTool.Bindings.Add(HRCb);
            MPLLNTool.Bindings.Add(MPLLMb);
            MPLLNTool.Bindings.Add(MPLLNb);
            MPLLNTool.Converter = new L010PLLNToolTipMultiBindingConverter();
            MPLLN.CBox.SetBinding(FrameworkElement.ToolTipProperty, MPLLNTool);

            var MPLLRSb = new Binding { Path = new PropertyPath("Text"), Source = MPLLRS.CBox };
            MultiBinding MPLLRmb = new MultiBinding();
            MPLLRmb.Mode = BindingMode.OneWay;
            MPLLRmb.Bindings.Add(PLLSRCb);
            MPLLRmb.Bindings.Add(XTALb);
            MPLLRmb.Bindings.Add(HRCb);
            MPLLRmb.Bindings.Add(MPLLMb);
            MPLLRmb.Bindings.Add(MPLLNb);
            MPLLRmb.Bindings.Add(MPLLRSb);
            MPLLRmb.Converter = new L010PLLMultiBindingConverter();
            MPLLROut.TBox.SetBinding(TextBox.TextProperty, MPLLRmb);

            var MPLLQSb = new Binding { Path = new PropertyPath("Text"), Source = MPLLQS.CBox };
            MultiBinding MPLLQmb = new MultiBinding();
            MPLLQmb.Mode = BindingMode.OneWay;
            MPLLQmb.Bindings.Add(PLLSRCb);
            MPLLQmb.Bindings.Add(XTALb);
            MPLLQmb.Bindings.Add(HRCb);
            MPLLQmb.Bindings.Add(MPLLMb);
            MPLLQmb.Bindings.Add(MPLLNb);
            MPLLQmb.Bindings.Add(MPLLQSb);
            MPLLQmb.Converter = new L010PLLMultiBindingConverter();
            MPLLQOut.TBox.SetBinding(TextBox.TextProperty, MPLLQmb);

            var MPLLPSb = new Binding { Path = new PropertyPath("Text"), Source = MPLLPS.CBox };
            MultiBinding MPLLPmb = new MultiBinding();
            MPLLPmb.Mode = BindingMode.OneWay;
            MPLLPmb.Bindings.Add(PLLSRCb);
            MPLLPmb.Bindings.Add(XTALb);
            MPLLPmb.Bindings.Add(HRCb);
            MPLLPmb.Bindings.Add(MPLLMb);
            MPLLPmb.Bindings.Add(MPLLNb);
            MPLLPmb.Bindings.Add(MPLLPSb);
            MPLLPmb.Converter = new L010PLLMultiBindingConverter();
            // MPLLP's computed text is the second value in the SYSCK multibinding, paired with
            // CKSW's first radio button.
            MPLLPOut.TBox.SetBinding(TextBox.TextProperty, MPLLPmb);

            //SYSCK
            var CKSWb1 = new Binding { Path = new PropertyPath("IsChecked"), Source = CKSWIns.RadioButton1 };
            // MPLLPb reads the text bound just above. It is also reused as the sixth PLL slot in
            // the ADCLK, ADCCLK, UCLK and I2SnCLK multibindings.
            var MPLLPb = new Binding { Path = new PropertyPath("Text"), Source = MPLLPOut.TBox };
            var CKSWb2 = new Binding { Path = new PropertyPath("IsChecked"), Source = CKSWIns.RadioButton2 };
            var CKSWb3 = new Binding { Path = new PropertyPath("IsChecked"), Source = CKSWIns.RadioButton3 };
            var XTAL32b = new Binding { Path = new PropertyPath("Text"), Source = XTAL32In.TBox };
            var CKSWb4 = new Binding { Path = new PropertyPath("IsChecked"), Source = CKSWIns.RadioButton4 };
            var CKSWb5 = new Binding { Path = new PropertyPath("IsChecked"), Source = CKSWIns.RadioButton5 };
            var MRCb = new Binding { Path = new PropertyPath("Text"), Source = MRCIn.TBox };
            var LRCb = new Binding { Path = new PropertyPath("Text"), Source = LRCIn.TBox };
            // SYSCK gets eleven values as flag/value pairs: radio 1 with MPLLP, 2 with XTAL, 3
            // with XTAL32, 4 with HRC, 5 with MRC, and finally LRC's text with no flag. These
            // follow the CKSW input order used for the arrows, from input 1 (MPLLP) to input 6
            // (LRC). Only five of CKSW's radio buttons are bound.
            MultiBinding SYSCKmb = new MultiBinding();
            SYSCKmb.Mode = BindingMode.OneWay;
            SYSCKmb.Bindings.Add(CKSWb1);
            SYSCKmb.Bindings.Add(MPLLPb);
            SYSCKmb.Bindings.Add(CKSWb2);
            SYSCKmb.Bindings.Add(XTALb);
            SYSCKmb.Bindings.Add(CKSWb3);
            SYSCKmb.Bindings.Add(XTAL32b);
            SYSCKmb.Bindings.Add(CKSWb4);
            SYSCKmb.Bindings.Add(HRCb);
            SYSCKmb.Bindings.Add(CKSWb5);
            SYSCKmb.Bindings.Add(MRCb);
            SYSCKmb.Bindings.Add(LRCb);
            SYSCKmb.Converter = new L010SYSCKMultiBindingConverter();
            // SYSCK's result text becomes the first input of every bus clock and of UCLK.
            SYSCKOut.TBox.SetBinding(TextBox.TextProperty, SYSCKmb);

            //HCLK
            var SYSCKb = new Binding { Path = new PropertyPath("Text"), Source = SYSCKOut.TBox };
            // HCLK combines SYSCK's text with HCLKS's ratio text through
            // L010PCLKMultiBindingConverter. EXCLK, PCLK0–PCLK4 and TPIUCLK use the same two-value
            // layout and differ only in the divider bound second.
            var HCLKSb = new Binding { Path = new PropertyPath("Text"), Source = HCLKDIV.CBox };
            MultiBinding HCLKmb = new MultiBinding();
            HCLKmb.Mode = BindingMode.OneWay;
            HCLKmb.Bindings.Add(SYSCKb);
            HCLKmb.Bindings.Add(HCLKSb);
            HCLKmb.Converter = new L010PCLKMultiBindingConverter();
            HCLKOut.TBox.SetBinding(TextBox.TextProperty, HCLKmb);
            var HCLKback = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = HCLKOut.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKBackgroundBindingConverter()
            };
            // HCLK's background and tooltip read HCLK's own text through parameterless converters.
            // PCLK0 and I2SnCLK reuse these converter types the same way, while TPIUCLK, PCLK2 and
            // ADCLK pass a number to the constructor.
            HCLKOut.TBox.SetBinding(Control.BackgroundProperty, HCLKback);
            var HCLKtool = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = HCLKOut.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKToolTipBindingConverter()
            };
            HCLKOut.TBox.SetBinding(FrameworkElement.ToolTipProperty, HCLKtool);

            //EXCLK
            var EXCKSb = new Binding { Path = new PropertyPath("Text"), Source = EXCLKDIV.CBox };
            // EXCLK's text uses the same SYSCK-plus-divider layout as HCLK.
            MultiBinding EXCLKmb = new MultiBinding();
            EXCLKmb.Mode = BindingMode.OneWay;
            EXCLKmb.Bindings.Add(SYSCKb);
            EXCLKmb.Bindings.Add(EXCKSb);
            EXCLKmb.Converter = new L010PCLKMultiBindingConverter();
            EXCLKOut.TBox.SetBinding(TextBox.TextProperty, EXCLKmb);
            // A second, read-only binding on EXCLK's Text. EXCLK's checks receive its text plus
            // the HCLKS and EXCKS ratios, so changing HCLKS re-runs them even though EXCLK's own
            // text does not change.
            var EXCLKb = new Binding { Path = new PropertyPath("Text"), Source = EXCLKOut.TBox };
            MultiBinding EXCLKBack = new MultiBinding();
            EXCLKBack.Mode = BindingMode.OneWay;
            EXCLKBack.Bindings.Add(EXCLKb);
            EXCLKBack.Bindings.Add(HCLKSb);
            EXCLKBack.Bindings.Add(EXCKSb);
            EXCLKBack.Converter = new L010EXCLKBackGroundMultiBindingConverter();
            EXCLKOut.TBox.SetBinding(Control.BackgroundProperty, EXCLKBack);
            MultiBinding EXCLKTool = new MultiBinding();
            EXCLKTool.Mode = BindingMode.OneWay;
            EXCLKTool.Bindings.Add(EXCLKb);
            EXCLKTool.Bindings.Add(HCLKSb);
            EXCLKTool.Bindings.Add(EXCKSb);
            EXCLKTool.Converter = new L010EXCLKToolTipMultiBindingConverter();
            EXCLKOut.TBox.SetBinding(FrameworkElement.ToolTipProperty, EXCLKTool);

            //PCLK0
            var PCLK0Sb = new Binding { Path = new PropertyPath("Text"), Source = PCLKDIV0.CBox };
            MultiBinding PCLK0mb = new MultiBinding();
            PCLK0mb.Mode = BindingMode.OneWay;
            PCLK0mb.Bindings.Add(SYSCKb);
            PCLK0mb.Bindings.Add(PCLK0Sb);
            PCLK0mb.Converter = new L010PCLKMultiBindingConverter();
            PCLKOut0.TBox.SetBinding(TextBox.TextProperty, PCLK0mb);
            var PCLK0back = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut0.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter() };
            PCLKOut0.TBox.SetBinding(Control.BackgroundProperty, PCLK0back);
            var PCLK0tool = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut0.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter() };
            PCLKOut0.TBox.SetBinding(FrameworkElement.ToolTipProperty, PCLK0tool);

            //PCLK1
            var PCLK1Sb = new Binding { Path = new PropertyPath("Text"), Source = PCLKDIV1.CBox };
            MultiBinding PCLK1mb = new MultiBinding();
            PCLK1mb.Mode = BindingMode.OneWay;
            PCLK1mb.Bindings.Add(SYSCKb);
            PCLK1mb.Bindings.Add(PCLK1Sb);
            PCLK1mb.Converter = new L010PCLKMultiBindingConverter();
            PCLKOut1.TBox.SetBinding(TextBox.TextProperty, PCLK1mb);
            // HCLKb and PCLK0b are created here and reused by the PCLK3, PCLK4 and ADCCLK checks.
            // PCLK1's checks receive [PCLK1, HCLK, PCLK0] texts.
            var PCLK1b = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut1.TBox };
            var HCLKb = new Binding { Path = new PropertyPath("Text"), Source = HCLKOut.TBox };
            var PCLK0b = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut0.TBox };
            MultiBinding PCLK1Back = new MultiBinding();
            PCLK1Back.Mode = BindingMode.OneWay;
            PCLK1Back.Bindings.Add(PCLK1b);
            PCLK1Back.Bindings.Add(HCLKb);
            PCLK1Back.Bindings.Add(PCLK0b);
            PCLK1Back.Converter = new L010PCLK1BackGroundMultiBindingConverter();
            PCLKOut1.TBox.SetBinding(Control.BackgroundProperty, PCLK1Back);
            MultiBinding PCLK1Tool = new MultiBinding();
            PCLK1Tool.Mode = BindingMode.OneWay;
            PCLK1Tool.Bindings.Add(PCLK1b);
            PCLK1Tool.Bindings.Add(HCLKb);
            PCLK1Tool.Bindings.Add(PCLK0b);
            PCLK1Tool.Converter = new L010PCLK1ToolTipMultiBindingConverter();
            PCLKOut1.TBox.SetBinding(FrameworkElement.ToolTipProperty, PCLK1Tool);

            //PCLK3
            var PCLK3Sb = new Binding { Path = new PropertyPath("Text"), Source = PCLKDIV3.CBox };
            MultiBinding PCLK3mb = new MultiBinding();
            PCLK3mb.Mode = BindingMode.OneWay;
            PCLK3mb.Bindings.Add(SYSCKb);
            PCLK3mb.Bindings.Add(PCLK3Sb);
            PCLK3mb.Converter = new L010PCLKMultiBindingConverter();
            PCLKOut3.TBox.SetBinding(TextBox.TextProperty, PCLK3mb);
            // PCLK3 uses the same three-slot layout, [PCLK3, HCLK, PCLK0], with its own converter
            // types.
            var PCLK3b = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut3.TBox };
            MultiBinding PCLK3Back = new MultiBinding();
            PCLK3Back.Mode = BindingMode.OneWay;
            PCLK3Back.Bindings.Add(PCLK3b);
            PCLK3Back.Bindings.Add(HCLKb);
            PCLK3Back.Bindings.Add(PCLK0b);
            PCLK3Back.Converter = new L010PCLK3BackGroundMultiBindingConverter();
            PCLKOut3.TBox.SetBinding(Control.BackgroundProperty, PCLK3Back);
            MultiBinding PCLK3Tool = new MultiBinding();
            PCLK3Tool.Mode = BindingMode.OneWay;
            PCLK3Tool.Bindings.Add(PCLK3b);
            PCLK3Tool.Bindings.Add(HCLKb);
            PCLK3Tool.Bindings.Add(PCLK0b);
            PCLK3Tool.Converter = new L010PCLK3ToolTipMultiBindingConverter();
            PCLKOut3.TBox.SetBinding(FrameworkElement.ToolTipProperty, PCLK3Tool);

            //TPIUCLK
            var TPIUCKSb = new Binding { Path = new PropertyPath("Text"), Source = TPIUDIV.CBox };
            MultiBinding TPIUCKSmb = new MultiBinding();
            TPIUCKSmb.Mode = BindingMode.OneWay;
            TPIUCKSmb.Bindings.Add(SYSCKb);
            TPIUCKSmb.Bindings.Add(TPIUCKSb);
            TPIUCKSmb.Converter = new L010PCLKMultiBindingConverter();
            TPIUTOUT.TBox.SetBinding(TextBox.TextProperty, TPIUCKSmb);
            // TPIUCLK shares HCLK's converter types but passes 50 * 1000 = 50000 to the
            // constructor instead of using the parameterless form.
            var TPIUCKSback = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = TPIUTOUT.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKBackgroundBindingConverter(50 * 1000)
            };
            TPIUTOUT.TBox.SetBinding(Control.BackgroundProperty, TPIUCKSback);
            var TPIUCKStool = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = TPIUTOUT.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKToolTipBindingConverter(50 * 1000)
            };
            TPIUTOUT.TBox.SetBinding(FrameworkElement.ToolTipProperty, TPIUCKStool);

            //PCLK2
            var PCLK2Sb = new Binding { Path = new PropertyPath("Text"), Source = PCLKDIV2.CBox };
            MultiBinding PCLK2mb = new MultiBinding();
            PCLK2mb.Mode = BindingMode.OneWay;
            PCLK2mb.Bindings.Add(SYSCKb);
            PCLK2mb.Bindings.Add(PCLK2Sb);
            PCLK2mb.Converter = new L010PCLKMultiBindingConverter();
            PCLKOut2.TBox.SetBinding(TextBox.TextProperty, PCLK2mb);
            // PCLK2 passes 60 * 1000 = 60000, the same value ADCLK passes below.
            var PCLK2back = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut2.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter(60 * 1000) };
            PCLKOut2.TBox.SetBinding(Control.BackgroundProperty, PCLK2back);
            var PCLK2tool = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut2.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter(60 * 1000) };
            PCLKOut2.TBox.SetBinding(FrameworkElement.ToolTipProperty, PCLK2tool);

            //PCLK4
            var PCLK4Sb = new Binding { Path = new PropertyPath("Text"), Source = PCLKDIV4.CBox };
            MultiBinding PCLK4mb = new MultiBinding();
            PCLK4mb.Mode = BindingMode.OneWay;
            PCLK4mb.Bindings.Add(SYSCKb);
            PCLK4mb.Bindings.Add(PCLK4Sb);
            PCLK4mb.Converter = new L010PCLKMultiBindingConverter();
            PCLKOut4.TBox.SetBinding(TextBox.TextProperty, PCLK4mb);
            // PCLK4's checks receive [PCLK4 text, HCLK text, PCLK2S ratio, PCLK4S ratio]. The
            // PCLK2S entry is the divider's text, not PCLK2's frequency, so changing PCLK2S alone
            // re-runs them.
            var PCLK4b = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut4.TBox };
            MultiBinding PCLK4Back = new MultiBinding();
            PCLK4Back.Mode = BindingMode.OneWay;
            PCLK4Back.Bindings.Add(PCLK4b);
            PCLK4Back.Bindings.Add(HCLKb);
            PCLK4Back.Bindings.Add(PCLK2Sb);
            PCLK4Back.Bindings.Add(PCLK4Sb);
            PCLK4Back.Converter = new L010PCLK4BackGroundMultiBindingConverter();
            PCLKOut4.TBox.SetBinding(Control.BackgroundProperty, PCLK4Back);
            MultiBinding PCLK4Tool = new MultiBinding();
            PCLK4Tool.Mode = BindingMode.OneWay;
            PCLK4Tool.Bindings.Add(PCLK4b);
            PCLK4Tool.Bindings.Add(HCLKb);
            PCLK4Tool.Bindings.Add(PCLK2Sb);
            PCLK4Tool.Bindings.Add(PCLK4Sb);
            PCLK4Tool.Converter = new L010PCLK4ToolTipMultiBindingConverter();
            PCLKOut4.TBox.SetBinding(FrameworkElement.ToolTipProperty, PCLK4Tool);

            //ADCLK
            var PCLK2b = new Binding { Path = new PropertyPath("Text"), Source = PCLKOut2.TBox };
            // Five PLL output texts here plus MPLLPb from above give the six PLL slots. With
            // PCLK2's text first, these seven values line up with the seven PERICKS entries, and
            // the eighth value is PERICKS's index.
            var UPLLRb = new Binding { Path = new PropertyPath("Text"), Source = UPLLROut.TBox };
            var UPLLQb = new Binding { Path = new PropertyPath("Text"), Source = UPLLQOut.TBox };
            var UPLLPb = new Binding { Path = new PropertyPath("Text"), Source = UPLLPOut.TBox };
            var MPLLRb = new Binding { Path = new PropertyPath("Text"), Source = MPLLROut.TBox };
            var MPLLQb = new Binding { Path = new PropertyPath("Text"), Source = MPLLQOut.TBox };
            // SelectedIndex is an int, not text. It is -1 while nothing is selected, so the
            // converter may receive -1 as well as 0–6.
            var PERICKSb = new Binding { Path = new PropertyPath("SelectedIndex"), Source = PERICKSDIV.CBox };
            MultiBinding ADCLKmb = new MultiBinding();
            ADCLKmb.Mode = BindingMode.OneWay;
            ADCLKmb.Bindings.Add(PCLK2b);
            ADCLKmb.Bindings.Add(UPLLRb);
            ADCLKmb.Bindings.Add(UPLLQb);
            ADCLKmb.Bindings.Add(UPLLPb);
            ADCLKmb.Bindings.Add(MPLLRb);
            ADCLKmb.Bindings.Add(MPLLQb);
            ADCLKmb.Bindings.Add(MPLLPb);
            ADCLKmb.Bindings.Add(PERICKSb);
            ADCLKmb.Converter = new L010ADCLKMultiBindingConverter();
            ADCLK.TBox.SetBinding(TextBox.TextProperty, ADCLKmb);
            Binding limitADCLK = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = ADCLK.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKBackgroundBindingConverter(60 * 1000)
            };
            ADCLK.TBox.SetBinding(Control.BackgroundProperty, limitADCLK);
            // The same local is reused. The first Binding was already handed to SetBinding before
            // being overwritten, so both background and tooltip stay bound.
            limitADCLK = new Binding
            {
                Path = new PropertyPath("Text"),
                Source = ADCLK.TBox,
                Mode = BindingMode.OneWay,
                Converter = new L010HCLKToolTipBindingConverter(60 * 1000)
            };
            ADCLK.TBox.SetBinding(FrameworkElement.ToolTipProperty, limitADCLK);

            //ADCCLK
            MultiBinding ADCCLKmb = new MultiBinding();
            ADCCLKmb.Mode = BindingMode.OneWay;
            ADCCLKmb.Bindings.Add(PCLK4b);
            ADCCLKmb.Bindings.Add(UPLLRb);
            ADCCLKmb.Bindings.Add(UPLLQb);
            ADCCLKmb.Bindings.Add(UPLLPb);
            ADCCLKmb.Bindings.Add(MPLLRb);
            ADCCLKmb.Bindings.Add(MPLLQb);
            ADCCLKmb.Bindings.Add(MPLLPb);
            ADCCLKmb.Bindings.Add(PERICKSb);
            ADCCLKmb.Converter = new L010ADCLKMultiBindingConverter();
            ADCCLK.TBox.SetBinding(TextBox.TextProperty, ADCCLKmb);
            var ADCCLKb = new Binding { Path = new PropertyPath("Text"), Source = ADCCLK.TBox };
            MultiBinding ADCCLKBack = new MultiBinding();
            ADCCLKBack.Mode = BindingMode.OneWay;
            ADCCLKBack.Bindings.Add(ADCCLKb);
            ADCCLKBack.Bindings.Add(HCLKb);
            // ADCCLK's checks pair its text with HCLK's text and use the L020 converter types,
            // constructed with 100 * 1000 = 100000.
            ADCCLKBack.Converter = new L020PCLK2BackGroundMultiBindingConverter(100 * 1000);
            ADCCLK.TBox.SetBinding(Control.BackgroundProperty, ADCCLKBack);
            MultiBinding ADCCLKTool = new MultiBinding();
            ADCCLKTool.Mode = BindingMode.OneWay;
            ADCCLKTool.Bindings.Add(ADCCLKb);
            ADCCLKTool.Bindings.Add(HCLKb);
            ADCCLKTool.Converter = new L020PCLK2ToolTipMultiBindingConverter(100 * 1000);
            ADCCLK.TBox.SetBinding(FrameworkElement.ToolTipProperty, ADCCLKTool);

            //UCLK
            var USBCKSb = new Binding { Path = new PropertyPath("SelectedIndex"), Source = USBCLKDIV.CBox };
            MultiBinding UCLKmb = new MultiBinding();
            UCLKmb.Mode = BindingMode.OneWay;
            UCLKmb.Bindings.Add(SYSCKb);
            UCLKmb.Bindings.Add(UPLLRb);
            UCLKmb.Bindings.Add(UPLLQb);
            UCLKmb.Bindings.Add(UPLLPb);
            UCLKmb.Bindings.Add(MPLLRb);
            UCLKmb.Bindings.Add(MPLLQb);
            UCLKmb.Bindings.Add(MPLLPb);
            UCLKmb.Bindings.Add(USBCKSb);
            UCLKmb.Converter = new L010UCLKMultiBindingConverter();
            UCLK.TBox.SetBinding(TextBox.TextProperty, UCLKmb);
            // UCLK's background and tooltip also read PLLSRC's first radio button and the USBCKS
            // index. Switching the PLL source therefore re-runs them even when UCLK's text is
            // unchanged.
            var UCLKb = new Binding { Path = new PropertyPath("Text"), Source = UCLK.TBox, Mode = BindingMode.OneWay };
            MultiBinding UCLKBack = new MultiBinding();
            UCLKBack.Mode = BindingMode.OneWay;
            UCLKBack.Bindings.Add(UCLKb);
            UCLKBack.Bindings.Add(PLLSRCb);
            UCLKBack.Bindings.Add(USBCKSb);
            UCLKBack.Converter = new L010UCLKBackgroundBindingConverter();
            UCLK.TBox.SetBinding(Control.BackgroundProperty, UCLKBack);
            MultiBinding UCLKTool = new MultiBinding();
            UCLKTool.Mode = BindingMode.OneWay;
            UCLKTool.Bindings.Add(UCLKb);
            UCLKTool.Bindings.Add(PLLSRCb);
            UCLKTool.Bindings.Add(USBCKSb);
            UCLKTool.Converter = new L010UCLKToolTipBindingConverter();
            UCLK.TBox.SetBinding(FrameworkElement.ToolTipProperty, UCLKTool);

            //I2SnCLK
            var I2SnCKSb = new Binding { Path = new PropertyPath("SelectedIndex"), Source = I2SnCLKDIV.CBox };
            // I2SnCLK reuses the ADCLK converter type, with PCLK3's text in slot 0 and the I2SnCKS
            // index last, in the same seven-entry order as its list.
            MultiBinding I2SnCLKmb = new MultiBinding();
            I2SnCLKmb.Mode = BindingMode.OneWay;
            I2SnCLKmb.Bindings.Add(PCLK3b);
            I2SnCLKmb.Bindings.Add(UPLLRb);
            I2SnCLKmb.Bindings.Add(UPLLQb);
            I2SnCLKmb.Bindings.Add(UPLLPb);
            I2SnCLKmb.Bindings.Add(MPLLRb);
            I2SnCLKmb.Bindings.Add(MPLLQb);
            I2SnCLKmb.Bindings.Add(MPLLPb);
            I2SnCLKmb.Bindings.Add(I2SnCKSb);
            I2SnCLKmb.Converter = new L010ADCLKMultiBindingConverter();
            I2SnCLK.TBox.SetBinding(TextBox.TextProperty, I2SnCLKmb);
            // The checks use the parameterless HCLK converter types, as HCLK and PCLK0 do.
            var I2SnCLKback = new Binding { Path = new PropertyPath("Text"), Source = I2SnCLK.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKBackgroundBindingConverter() };
            I2SnCLK.TBox.SetBinding(Control.BackgroundProperty, I2SnCLKback);
            var I2SnCLKtool = new Binding { Path = new PropertyPath("Text"), Source = I2SnCLK.TBox, Mode = BindingMode.OneWay, Converter = new L010HCLKToolTipBindingConverter() };
            I2SnCLK.TBox.SetBinding(FrameworkElement.ToolTipProperty, I2SnCLKtool);

            //CANCLK, SWDTCLK
            CANCLK.TBox.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("Text"), Source = XTALIn.TBox, Mode = BindingMode.OneWay, Converter = new L010CANCLKBindingConverter() });
            // CANCLK's text is derived from XTAL's text, matching the direct XTAL-to-CANCLK line
            // drawn earlier. Its background uses the XTAL converter type constructed with
            // Gainsboro. Its tooltip reuses the XTALToolb Binding object, so it shows the same
            // message as XTAL's.
            CANCLK.TBox.SetBinding(Control.BackgroundProperty, new Binding { Path = new PropertyPath("Text"), Source = XTALIn.TBox, Mode = BindingMode.OneWay, Converter = new L010XTALBackgroundBindingConverter(Brushes.Gainsboro) });
            CANCLK.TBox.SetBinding(FrameworkElement.ToolTipProperty, XTALToolb);
            // SWDTCLK copies SWDTRC's text one way with no converter. Whatever SWDTRC(K) holds,
            // starting with the "10" passed when it was created, appears unchanged in SWDTCLK(K).
            var R3SWDTCLKb1 = new Binding { Path = new PropertyPath("Text"), Source = SWDTRCIn.TBox, Mode = BindingMode.OneWay };
            SWDTOUT.TBox.SetBinding(TextBox.TextProperty, R3SWDTCLKb1);
        }

    }
}
