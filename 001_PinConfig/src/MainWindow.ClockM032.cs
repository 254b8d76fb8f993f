/*
 * Draws the clock-tree diagram inside clkFrameRec and wires its live frequency calculations. The
 * method first registers muxes, input boxes, dividers and output boxes through the Set* helpers,
 * then looks each one up by name. Next it draws the connecting paths, arrows and junction marks
 * between their connectors. Last it chains WPF data bindings from inputs, through SYSCK and the
 * dividers, to every output's text, background and tooltip. Controls, rows and bindings differ
 * between the footprint group tested with two name strings and the group tested in the else-if
 * branches. Outside the first group, the references created only for that group stay null.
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

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Every Set* helper receives setFlag unchanged, so this method only positions and wires.
        /// The order of the regions matters. A control must be registered by its Set* call before
        /// the lookup that follows it. It must be looked up before any path reads its connectors.
        /// Bindings come last because they need every control found.
        /// </summary>
        private void SetCLKDiagramM032(bool setFlag)
        {
            #region XHSC图形参数
            // All geometry scales from this one width. X positions are fractions of frameWidth. Y
            // positions are fractions of frameWidth * 3 / 5, mostly in fourteenths. For example,
            // with frameWidth 1400 the vertical span is 840, so the 8/14 row lies 480 below the
            // frame top.
            double frameWidth = clkFrameRec.Width;
            // HRC的选择
            List<string> hrcList = new List<string>
            {
                "16",
                "20"
            };

            // The seven entries run from "/1" to "/64" in powers of two. HCLKS, EXCKS and PCLK0S
            // to PCLK4S share this list, each with its own start index: HCLKS and PCLK0S start at
            // 0 ("/1"), EXCKS, PCLK1S and PCLK4S at 1 ("/2"), and PCLK3S and PCLK2S at 2 ("/4").
            List<string> pclkDivList = new List<string>();
            pclkDivList.Add("/1");
            pclkDivList.Add("/2");
            pclkDivList.Add("/4");
            pclkDivList.Add("/8");
            pclkDivList.Add("/16");
            pclkDivList.Add("/32");
            pclkDivList.Add("/64");

            List<string> devNList = new List<string>();
            // The loop stops before 5, so the list holds "/1" to "/4", four entries. PLLHM starts
            // at index 0, which is "/1".
            for (int i = 1; i < 5; ++i)
                devNList.Add("/" + i.ToString());

            // PLLN倍频的选择
            List<string> xtalList = new List<string>();
            // The loop covers 25 to 150, so the list holds 126 entries from "*25" to "*150". PLLHN
            // starts at index 75, which is 25 + 75, or "*100".
            for (int i = 25; i < 151; ++i)
                xtalList.Add("*" + i.ToString());

            // 输出div的选择
            List<string> devMList2 = new List<string>();
            // The loop covers 2 to 16, so the list holds 15 entries from "/2" to "/16". PLLHRS,
            // PLLHQS and PLLHPS all start at index 2, which is "/4".
            for (int i = 2; i < 17; ++i)
                devMList2.Add("/" + i.ToString());

            // TPIUCKS is the only divider that uses this three-entry list. It starts at index 2,
            // which is "/4".
            List<string> PERICKList = new List<string>();
            PERICKList.Add("/1");
            PERICKList.Add("/2");
            PERICKList.Add("/4");

            // The order of these entries is significant. Later, the ADCLK and ADCCLK bindings read
            // the PERICKS SelectedIndex rather than its text. Their frequency values are added in
            // the matching order: PCLK2 or PCLK4 output, then PLLHR, then PLLHQ.
            List<string> sysckSrcList = new List<string>();
            sysckSrcList.Add("PCLK2|4");
            sysckSrcList.Add("PLLHR");
            sysckSrcList.Add("PLLHQ");

            // The list has ten entries: seven SYSCK/n choices (indices 0 to 6), then PLLHR, PLLHQ
            // and XTAL (indices 7 to 9). MCANnCKS starts at Count() - 1 = 9, which is "XTAL".
            List<string> canclkSrcList = new List<string>();
            canclkSrcList.Add("SYSCK/2");
            canclkSrcList.Add("SYSCK/3");
            canclkSrcList.Add("SYSCK/4");
            canclkSrcList.Add("SYSCK/5");
            canclkSrcList.Add("SYSCK/6");
            canclkSrcList.Add("SYSCK/7");
            canclkSrcList.Add("SYSCK/8");
            canclkSrcList.Add("PLLHR");
            canclkSrcList.Add("PLLHQ");
            canclkSrcList.Add("XTAL");
            #endregion

            #region MuxList的更新
            // 时钟切换（MCUSW)
            string muxName = "CKSW";
            // CKSW sits at 196/360 of the width and 81/140 of the vertical span. The paths drawn
            // later feed its inputs as follows: input 1 from PLLHP, input 2 from XTAL, input 3
            // from XTAL32, input 4 from HRC, input 5 from MRC and input 6 from LRC.
            SetMux6(muxName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 196 / 360, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 81 / 140), 1, true, setFlag);
            // Every lookup in this method uses the same Where(...).First() pattern. First throws
            // InvalidOperationException when no entry carries the name. When several entries share
            // a name, the earliest one wins. The cast also requires that the entry registered as
            // "CKSW" really is the six-input type.
            GARLATIXMux6 ckswMux = (GARLATIXMux6)MuxList.Where((GARLATIXMuxN mux) => mux.Name == muxName).First();

            muxName = "XTAL(4~25M)";
            // The input rows at x = 1/8 of the width are 2/14, 4/14, 8/14, 10/14, 12/14 and 13/14
            // of the span. This call alone passes false where the other text inputs pass true, and
            // it starts with "8".
            SetCLKInputWithTB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2.0 / 14), "8", false, setFlag);
            HDSCCLKInput xtalInput = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();
            // MaxLength caps the XTAL text at 8 characters. Passing true as the third AddHandler
            // argument makes the key filter run even when another handler has already marked
            // PreviewKeyDown as handled.
            xtalInput.TBox.MaxLength = 8;
            xtalInput.TBox.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);

            muxName = "XTAL32(K)";
            SetCLKInputWithTB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 4.0 / 14), "32.768", true, setFlag);
            HDSCCLKInput xtal32Input = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();

            muxName = "HRC(M)";
            // HRC is a combo box fed from hrcList, starting at index 0 ("16"). Its CBox Text, not
            // a TextBox, is the HRC value read by the PLL and SYSCK bindings.
            SetCLKInputWithCB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 8.0 / 14), hrcList, 0, setFlag);
            HDSCCLKInput hrcInput = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();

            muxName = "MRC(M)";
            SetCLKInputWithTB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 10.0 / 14), "8", true, setFlag);
            HDSCCLKInput mrcInput = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();

            muxName = "LRC(K)";
            SetCLKInputWithTB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 12.0 / 14), "32.768", true, setFlag);
            HDSCCLKInput lrcInput = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();

            muxName = "SWDTLRC(K)";
            // SWDTLRC is placed on the 13/14 row, the same row fraction as SWDTCLK(K). Its only
            // consumers are the straight arrow and the direct text binding to SWDTCLK(K).
            SetCLKInputWithTB(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 13.0 / 14), "10", true, setFlag);
            HDSCCLKInput swdtlrcInput = CLKInputList.Where((HDSCCLKInput ip) => ip.Name == muxName).First();
            #endregion

            #region CLKOutputList的更新
            // HCLK的输出（K）
            muxName = "HCLK(K)";
            // The HCLK(K) row depends on the footprint: 1/14 for the first group and 2/14 for the
            // other. If the name matches neither test, nothing is registered here, and the First()
            // below then needs an existing "HCLK(K)" entry or it throws.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 1.0 / 14), 6, true, setFlag);
            else if (selectedFootPrint.Name.Contains("HC32M441"))
                SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2.0 / 14), 6, true, setFlag);
            HDSCCLKOutput hclkKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // EXCLK的输出（K）
            HDSCCLKOutput exclkKOut = null;
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                muxName = "EXCLK(K)";
                SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2.0 / 14), 6, true, setFlag);
                exclkKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();
            }

            // PCLK0的输出（K）
            muxName = "PCLK0(K)";
            // The output column is at 7/8 of the width. Outputs fill rows 3/14 through 8/14 in
            // order: PCLK0, PCLK1, PCLK3, TPIUCLK, ADCLK and ADCCLK. The first group also uses
            // 2/14 for EXCLK and 11/14 for MCANnCLK, and 13/14 holds SWDTCLK.
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 3.0 / 14), 6, true, setFlag);
            HDSCCLKOutput pclk0KOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // PCLK1的输出（K）
            muxName = "PCLK1(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 4.0 / 14), 6, true, setFlag);
            HDSCCLKOutput pclk1KOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // PCLK3的输出（K）
            muxName = "PCLK3(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 5.0 / 14), 6, true, setFlag);
            HDSCCLKOutput pclk3KOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // TPIUCK（K）
            muxName = "TPIUCLK(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 6.0 / 14), 6, true, setFlag);
            HDSCCLKOutput tpiuKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // ADCLK（K）
            muxName = "ADCLK(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 7.0 / 14), 6, true, setFlag);
            HDSCCLKOutput adclkKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // ADCCLK（K）
            muxName = "ADCCLK(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 8.0 / 14), 6, true, setFlag);
            HDSCCLKOutput adcclkKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            // MCANnCLK（K）
            HDSCCLKOutput mcanclkKOut = null;
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                muxName = "MCANnCLK(K)";
                SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 11.0 / 14), 6, true, setFlag);
                mcanclkKOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();
            }

            // SWDTRC（K）
            muxName = "SWDTCLK(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 8, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 13.0 / 14), 6, true, setFlag);
            HDSCCLKOutput swdtclkOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();
            #endregion

            #region CLKDivList的更新
            muxName = "HCLKS";
            // HCLKS follows the same footprint-dependent row as HCLK(K), 1/14 or 2/14. The divider
            // column is at 41/64 of the width. Each divider shares its row fraction with the
            // output it feeds, so the arrows from xDis run level.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 1.0 / 14), pclkDivList, 0, setFlag);
            else if (selectedFootPrint.Name.Contains("HC32M441"))
                SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2.0 / 14), pclkDivList, 0, setFlag);
            HDSCCLKDiv hclksDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            // exclkDiv stays null outside the first group. Like exclkKOut, it is read only inside
            // the same name test.
            HDSCCLKDiv exclkDiv = null;
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                muxName = "EXCKS";
                SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2.0 / 14), pclkDivList, 1, setFlag);
                exclkDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();
            }

            muxName = "PCLK0S";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 3.0 / 14), pclkDivList, 0, setFlag);
            HDSCCLKDiv pclk0sDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PCLK1S";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 4.0 / 14), pclkDivList, 1, setFlag);
            HDSCCLKDiv pclk1sDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PCLK3S";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 5.0 / 14), pclkDivList, 2, setFlag);
            HDSCCLKDiv pclk3sDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "TPIUCKS";
            // TPIUCKS takes the three-entry PERICKList, not the seven-entry list, and starts at
            // "/4".
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 6.0 / 14), PERICKList, 2, setFlag);
            HDSCCLKDiv tpiuckDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PCLK2S";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 7.0 / 14), pclkDivList, 2, setFlag);
            HDSCCLKDiv pclk2sDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PCLK2(K)";
            // PCLK2(K) sits in the divider column, 706/1400 of the span, which is 6/1400 below the
            // PCLK2S row at 7/14 (700/1400). For example, with frameWidth 1400 it sits at 423.6
            // against the divider's 420. PCLK4(K) is offset from PCLK4S in the same way, at 806
            // against 800.
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 706 / 1400), 6, false, setFlag);
            HDSCCLKOutput pclk2Out = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            muxName = "PCLK4S";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 8.0 / 14), pclkDivList, 1, setFlag);
            HDSCCLKDiv pclk4sDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PCLK4(K)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 41 / 64, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 806 / 1400), 6, false, setFlag);
            HDSCCLKOutput pclk4Out = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            muxName = "SYSCK(K)";
            // SYSCK(K) sits at 367/640 of the width and 906/1400 of the span. Its connector Y sets
            // the horizontal run from the CKSW output and the top of the SYSCK trunk.
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 367 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 906 / 1400), 6, false, setFlag);
            HDSCCLKOutput sysckOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            muxName = "PERICKS";
            // PERICKS uses width factor 4 instead of 2.5 and selects from sysckSrcList. Its row,
            // 15/28, lies midway between PCLK2S (14/28) and PCLK4S (16/28).
            SetCLKDiv(muxName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 15.0 / 28), sysckSrcList, 0, setFlag);
            HDSCCLKDiv pericksDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            HDSCCLKDiv usbclkSel = null;
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                muxName = "MCANnCKS";
                // MCANnCKS starts on the last entry, XTAL. The variable holding it keeps the name
                // usbclkSel. Its yellow background and tooltip mark the selector as display-only
                // in this diagram.
                SetCLKDiv(muxName, frameWidth / 40, 4, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 515 / 640, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 11 / 14), canclkSrcList, canclkSrcList.Count() - 1, setFlag);
                usbclkSel = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();
                usbclkSel.CBox.Background = Brushes.LightGoldenrodYellow;
                usbclkSel.CBox.ToolTip = new ToolTip { Content = "For demonstration only! Please refer to CAN module for the actual settings!", Background = Brushes.LightGoldenrodYellow };
            }

            // PLL时钟源选择 (PLLSRC)
            muxName = "PLLSRC";
            // PLLSRC chooses between input 1, fed by XTAL, and input 2, fed by HRC. Its
            // RadioButton1 IsChecked becomes the first value in every PLL multibinding.
            SetMux2(muxName, frameWidth / 30, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 9 / 50, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 1.0 / 4), true, true, setFlag);
            GARLATIXMux2 pllsrcMux = (GARLATIXMux2)MuxList.Where((GARLATIXMuxN mux) => mux.Name == muxName).First();

            muxName = "PLLHM";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 7.0 / 28), devNList, 0, setFlag);
            HDSCCLKDiv pllmDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PLLHN";
            // The width factor of 3 gives the wider PLLHN entries more room than the 2.5 used by
            // the other dividers.
            SetCLKDiv(muxName, frameWidth / 40, 3, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 7 / 20, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 7.0 / 28), xtalList, 75, setFlag);
            HDSCCLKDiv pllnDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PLLHRS";
            // PLLHRS, PLLHQS and PLLHPS share the column at 11/25 of the width, on rows 1/14, 7/28
            // and 6/14. Each of their outputs sits 6/1400 of the span lower: 106, 356 and 606
            // against 100, 350 and 600.
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 1.0 / 14), devMList2, 2, setFlag);
            HDSCCLKDiv pllhrsDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PLLHR(M)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 106 / 1400), 3, false, setFlag);
            HDSCCLKOutput pllhrOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            muxName = "PLLHQS";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 7.0 / 28), devMList2, 2, setFlag);
            HDSCCLKDiv pllhqsDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PLLHQ(M)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 356 / 1400), 3, false, setFlag);
            HDSCCLKOutput pllhqOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();

            muxName = "PLLHPS";
            SetCLKDiv(muxName, frameWidth / 40, 2.5, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 6.0 / 14), devMList2, 2, setFlag);
            HDSCCLKDiv pllhpsDiv = CLKDivList.Where((HDSCCLKDiv div) => div.Name == muxName).First();

            muxName = "PLLHP(M)";
            SetCLKOutput(muxName, frameWidth / 60, new Point(Canvas.GetLeft(clkFrameRec) + frameWidth * 11 / 25, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 606 / 1400), 3, false, setFlag);
            HDSCCLKOutput pllhpOut = CLKOutputList.Where((HDSCCLKOutput op) => op.Name == muxName).First();
            #endregion

            #region MarkList的更新
            // xPos and xDis are reused as column positions. Each block sets xPos before using it.
            // From the SYSCK trunk onward, xPos must keep its 914/1600 value through the PCLK4S
            // arrows, because those branches start from it.
            double xPos;
            double xDis;

            // XTAL == "4~25M"
            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 224 / 1600;
            // XTAL runs right from its connector to the column at 224/1600, then down to CKSW
            // input 2. A point mark and an arrow at the PLLSRC input-1 height branch off that same
            // column. Each point mark is nudged right by frameWidth/2400 and sized frameWidth/240.
            SetPath("PathXTAL2CANCLK", xtalInput.GetConnector(), new Point[] { new Point(xPos, xtalInput.GetConnector().Y), new Point(xPos, ckswMux.GetInput2().Y) }, setFlag);
            SetPoint("PointXTAL2PLLSRC", new Point(xPos + frameWidth / 2400, pllsrcMux.GetInput1().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowXTAL2PLLSRC", new Point(xPos, pllsrcMux.GetInput1().Y), pllsrcMux.GetInput1(), setFlag);
            SetArrowLineBlack("ArrowXTAL2CKSW", new Point(xPos, ckswMux.GetInput2().Y), ckswMux.GetInput2(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 210 / 1600;
            SetPath("PathXTAL322CKSW", xtal32Input.GetConnector(), new Point[] { new Point(xPos, xtal32Input.GetConnector().Y), new Point(xPos, ckswMux.GetInput3().Y) }, setFlag);
            SetArrowLineBlack("ArrowXTAL322CKSW", new Point(xPos, ckswMux.GetInput3().Y), ckswMux.GetInput3(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 238 / 1600;
            // HRC rises in the column at 238/1600 to PLLSRC input 2. A second vertical path from
            // the HRC connector height down to CKSW input 4 starts at a point mark on that column.
            SetPath("PathHRC2PLLSRC", hrcInput.GetConnector(), new Point[] { new Point(xPos, hrcInput.GetConnector().Y), new Point(xPos, pllsrcMux.GetInput2().Y) }, setFlag);
            SetArrowLineBlack("ArrowHRC2PLLSRC", new Point(xPos, pllsrcMux.GetInput2().Y), pllsrcMux.GetInput2(), setFlag);
            SetPoint("PointHRC2CKSW", new Point(xPos + frameWidth / 2400, hrcInput.GetConnector().Y), frameWidth / 240, setFlag);
            SetPath("PathHRC2CKSW", new Point(xPos + frameWidth / 2400, hrcInput.GetConnector().Y), new Point[] { new Point(xPos, ckswMux.GetInput4().Y)	}, setFlag);
            SetArrowLineBlack("ArrowHRC2CKSW", new Point(xPos, ckswMux.GetInput4().Y), ckswMux.GetInput4(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 340 / 1600;
            SetPath("PathMRC2CKSW", mrcInput.GetConnector(), new Point[] { new Point(xPos, mrcInput.GetConnector().Y), new Point(xPos, ckswMux.GetInput5().Y) }, setFlag);
            SetArrowLineBlack("ArrowMRC2CKSW", new Point(xPos, ckswMux.GetInput5().Y), ckswMux.GetInput5(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 594 / 1600;
            // The LRC route is drawn as two paths that meet at the column at 594/1600, first
            // across, then down to CKSW input 6. The PLLN fan-out below reuses that same x value.
            SetPath("PathLRC2CKSW1", lrcInput.GetConnector(), new Point[] { new Point(xPos, lrcInput.GetConnector().Y) }, setFlag);
            SetPath("PathLRC2CKSW2", new Point(xPos, lrcInput.GetConnector().Y), new Point[] { new Point(xPos, ckswMux.GetInput6().Y) }, setFlag);
            SetArrowLineBlack("ArrowLRC2CKSW", new Point(xPos, ckswMux.GetInput6().Y), ckswMux.GetInput6(), setFlag);

            // This arrow joins the two connectors directly. It depends on SWDTLRC and SWDTCLK(K)
            // sharing the 13/14 row to run straight across.
            SetArrowLineBlack("SWDTRC2SWDTCLK", swdtlrcInput.GetConnector(), swdtclkOut.GetConnector(), setFlag);

            SetArrowLineBlack("ArrowPLLSRC2MPLLM", pllsrcMux.GetOutput(), pllmDiv.GetInput(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 457 / 1600;
            // The PLL arrows start at fixed columns (457/1600, then 587/1600) at the height of the
            // previous divider's output. They do not start at that output's own X.
            SetArrowLineBlack("ArrowMPLLM2MPLLN", new Point(xPos, pllmDiv.GetOutput().Y), pllnDiv.GetInput(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 587 / 1600;
            SetArrowLineBlack("ArrowMPLLN2MPLLQ", new Point(xPos, pllnDiv.GetOutput().Y), pllhqsDiv.GetInput(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 594 / 1600;
            // The PLLN output fans out at 594/1600. A point mark sits on the PLLN output line, and
            // a vertical path joins the PLLHRS and PLLHPS input heights. PLLHQS is fed by the
            // level arrow from 587/1600 above.
            SetPoint("PointMPLLN2MPLLR", new Point(xPos + frameWidth / 2400, pllnDiv.GetOutput().Y), frameWidth / 240, setFlag);
            SetPath("PathMPLLR2MPLLP", new Point(xPos, pllhrsDiv.GetInput().Y), new Point[] { new Point(xPos, pllhpsDiv.GetInput().Y) }, setFlag);
            SetArrowLineBlack("ArrowMPLLN2MPLLR", new Point(xPos, pllhrsDiv.GetInput().Y), pllhrsDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowMPLLN2MPLLP", new Point(xPos, pllhpsDiv.GetInput().Y), pllhpsDiv.GetInput(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 713 / 1600;
            // Each PLL output divider gets a short stub of 18/1600 of the width, starting at
            // 713/1600. The stubs lead toward the PLLHR, PLLHQ and PLLHP output boxes.
            double markWidth = frameWidth * 18 / 1600;
            SetPath("PathMPLLRS2MPLLR", new Point(xPos, pllhrsDiv.GetOutput().Y), new Point[] { new Point(xPos+ markWidth, pllhrsDiv.GetOutput().Y) }, setFlag);
            SetPath("PathMPLLQS2mPLLQ", new Point(xPos, pllhqsDiv.GetOutput().Y), new Point[] { new Point(xPos + markWidth, pllhqsDiv.GetOutput().Y) }, setFlag);
            SetPath("PathMPLLPS2MPLLP", new Point(xPos, pllhpsDiv.GetOutput().Y), new Point[] { new Point(xPos + markWidth, pllhpsDiv.GetOutput().Y) }, setFlag);

            // PLLHP -> CKSW
            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 803 / 1600;
            // Only the last arrow into CKSW input 1 is drawn, from 803/1600. It starts at the
            // input's own height.
            SetArrowLineBlack("ArrowMPLLP2CKSW", new Point(xPos, ckswMux.GetInput1().Y), ckswMux.GetInput1(), setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 944 / 1600;
            // The run from CKSW to SYSCK is horizontal at the SYSCK connector height. It starts at
            // the CKSW output X and ends at 944/1600.
            SetPath("PathCKSW2SYSCK", new Point(ckswMux.GetOutput().X, sysckOut.GetConnector().Y), new Point[] { new Point(xPos, sysckOut.GetConnector().Y)	}, setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 914 / 1600;
            SetPoint("PointSYSCKOut", new Point(xPos + frameWidth / 2400, sysckOut.GetConnector().Y), frameWidth / 240, setFlag);
            // The SYSCK trunk drops in the column at 914/1600 from the SYSCK height to the HCLKS
            // input. Each divider below branches off it with a point mark and an arrow to its
            // input.
            SetPath("PathSYSCKOut", new Point(xPos, sysckOut.GetConnector().Y), new Point[] { new Point(xPos, hclksDiv.GetInput().Y) }, setFlag);
            SetArrowLineBlack("ArrowSYSCK2HCLKS", new Point(xPos, hclksDiv.GetInput().Y), hclksDiv.GetInput(), setFlag);

            // xDis, at 1034/1600, is where every divider-to-output arrow starts, at that divider's
            // output height.
            xDis = Canvas.GetLeft(clkFrameRec) + frameWidth * 1034 / 1600;
            SetArrowLineBlack("ArrowHCLKS2HCLK", new Point(xDis, hclksDiv.GetOutput().Y), hclkKOut.GetConnector(), setFlag);

            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                SetPoint("PointSYSCKToEXCKS", new Point(xPos + frameWidth / 2400, exclkDiv.GetInput().Y), frameWidth / 240, setFlag);
                SetArrowLineBlack("ArrowSYSCK2EXCKS", new Point(xPos, exclkDiv.GetInput().Y), exclkDiv.GetInput(), setFlag);
                SetArrowLineBlack("ArrowEXCKS2EXCLK", new Point(xDis, exclkDiv.GetOutput().Y), exclkKOut.GetConnector(), setFlag);
            }

            SetPoint("PointSYSCKToPCLK0S", new Point(xPos + frameWidth / 2400, pclk0sDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2PCLK0S", new Point(xPos, pclk0sDiv.GetInput().Y), pclk0sDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowPCLK0S2PCLK0", new Point(xDis, pclk0sDiv.GetOutput().Y), pclk0KOut.GetConnector(), setFlag);

            SetPoint("PointSYSCKToPCLK1S", new Point(xPos + frameWidth / 2400, pclk1sDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2PCLK1S", new Point(xPos, pclk1sDiv.GetInput().Y), pclk1sDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowPCLK1S2PCLK1", new Point(xDis, pclk1sDiv.GetOutput().Y), pclk1KOut.GetConnector(), setFlag);

            SetPoint("PointSYSCKToPCLK3S", new Point(xPos + frameWidth / 2400, pclk3sDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2PCLK3S", new Point(xPos, pclk3sDiv.GetInput().Y), pclk3sDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowPCLK3S2PCLK3", new Point(xDis, pclk3sDiv.GetOutput().Y), pclk3KOut.GetConnector(), setFlag);

            SetPoint("PointSYSCKToTPIUCKS", new Point(xPos + frameWidth / 2400, tpiuckDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2TPIUCKS", new Point(xPos, tpiuckDiv.GetInput().Y), tpiuckDiv.GetInput(), setFlag);
            SetArrowLineBlack("ArrowTPIUCKS2TPIUCK", new Point(xDis, tpiuckDiv.GetOutput().Y), tpiuKOut.GetConnector(), setFlag);

            SetPoint("PointSYSCKToPCLK2S", new Point(xPos + frameWidth / 2400, pclk2sDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2PCLK2S", new Point(xPos, pclk2sDiv.GetInput().Y), pclk2sDiv.GetInput(), setFlag);
            // PCLK2S and PCLK4S end in 18/1600 stubs rather than arrows, because their outputs sit
            // inline in the divider column rather than in the output column.
            SetPath("PathPCLK2S2PCLK2", new Point(xDis, pclk2sDiv.GetOutput().Y), new Point[] { new Point(xDis + frameWidth * 18 / 1600, pclk2sDiv.GetOutput().Y) }, setFlag);

            SetPoint("PointSYSCKToPCLK4S", new Point(xPos + frameWidth / 2400, pclk4sDiv.GetInput().Y), frameWidth / 240, setFlag);
            SetArrowLineBlack("ArrowSYSCK2PCLK4S", new Point(xPos, pclk4sDiv.GetInput().Y), pclk4sDiv.GetInput(), setFlag);
            SetPath("PathPCLK4S2PCLK4", new Point(xDis, pclk4sDiv.GetOutput().Y), new Point[] { new Point(xDis + frameWidth * 18 / 1600, pclk4sDiv.GetOutput().Y) }, setFlag);

            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 1359 / 1600;
            // The PERICKS output runs right to the column at 1359/1600 and down to ADCLK. A point
            // mark and a second vertical path on the same column carry it on to ADCCLK.
            SetPath("PathPERICKS2ADCLK", pericksDiv.GetOutput(), new Point[] { new Point(xPos, pericksDiv.GetOutput().Y), new Point(xPos, adclkKOut.GetConnector().Y) }, setFlag);
            SetArrowLineBlack("ArrowPERICKS2ADCLK", new Point(xPos, adclkKOut.GetConnector().Y), adclkKOut.GetConnector(), setFlag);
            SetPoint("PointPERICKS2ADCCLK", new Point(xPos + frameWidth / 2400, pericksDiv.GetOutput().Y), frameWidth / 240, setFlag);
            SetPath("PathPERICKS2ADCCLK", new Point(xPos, pericksDiv.GetOutput().Y), new Point[] { new Point(xPos, adcclkKOut.GetConnector().Y) }, setFlag);
            SetArrowLineBlack("ArrowPERICKS2ADCCLK", new Point(xPos, adcclkKOut.GetConnector().Y), adcclkKOut.GetConnector(), setFlag);

            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
                SetArrowLineBlack("ArrowCANnCKS2CANnCLK", usbclkSel.GetOutput(), mcanclkKOut.GetConnector(), setFlag);

            // A vertical rule at 119/1024 is drawn as separate segments between the input boxes.
            // Each segment stops frameWidth/120 above the next connector and resumes
            // frameWidth/160 below it. For example, with frameWidth 1200 it leaves a gap from Y -
            // 10 to Y + 7.5 around each input.
            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 119 / 1024;
            double yPos = Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 2 / 120;
            SetPath("In1", new Point(xPos, yPos), new Point[] { new Point(xPos, xtalInput.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In2", new Point(xPos, xtalInput.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, xtal32Input.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In3", new Point(xPos, xtal32Input.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, hrcInput.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In4", new Point(xPos, hrcInput.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, mrcInput.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In5", new Point(xPos, mrcInput.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, lrcInput.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In6", new Point(xPos, lrcInput.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, swdtlrcInput.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("In7", new Point(xPos, swdtlrcInput.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 118 / 120) }, setFlag);
            // The same gap rule builds a rule at 895/1024 between the output boxes. The segments
            // depend on the footprint because the first group has EXCLK and MCANnCLK rows between
            // its neighbours.
            xPos = Canvas.GetLeft(clkFrameRec) + frameWidth * 895 / 1024;
            SetPath("Out1", new Point(xPos, yPos), new Point[] { new Point(xPos, hclkKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448"))
            {
                SetPath("Out2", new Point(xPos, hclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, exclkKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
                SetPath("Out3", new Point(xPos, exclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, pclk0KOut.GetConnector().Y - frameWidth / 120) }, setFlag);
                SetPath("Out9", new Point(xPos, adcclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, mcanclkKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
                SetPath("Out13", new Point(xPos, mcanclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, swdtclkOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            }
            else if (selectedFootPrint.Name.Contains("HC32M441"))
            {
                // Without EXCLK and MCANnCLK, Out2 jumps from HCLK straight to PCLK0, and Out9
                // jumps from ADCCLK straight to SWDTCLK.
                SetPath("Out2", new Point(xPos, hclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, pclk0KOut.GetConnector().Y - frameWidth / 120) }, setFlag);
                SetPath("Out9", new Point(xPos, adcclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, swdtclkOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            }
            // These segments join outputs that exist for both footprint groups.
            SetPath("Out4", new Point(xPos, pclk0KOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, pclk1KOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out5", new Point(xPos, pclk1KOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, pclk3KOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out6", new Point(xPos, pclk3KOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, tpiuKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out7", new Point(xPos, tpiuKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, adclkKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out8", new Point(xPos, adclkKOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, adcclkKOut.GetConnector().Y - frameWidth / 120) }, setFlag);
            SetPath("Out14", new Point(xPos, swdtclkOut.GetConnector().Y + frameWidth / 160), new Point[] { new Point(xPos, Canvas.GetTop(clkFrameRec) + frameWidth * 3.0 / 5 * 118 / 120) }, setFlag);
            #endregion

            #region Binding的处理
            // Binding is a reference type, so xtalBackBinding is the same object as xtalBinding,
            // and setting its Converter changes that one binding. WPF seals a binding once it is
            // in use and throws if it is modified afterwards. Converter and Mode must therefore be
            // set before SetBinding.
            Binding xtalBinding = new Binding("Text");
            xtalBinding.Source = xtalInput.TBox;
            xtalBinding.Mode = BindingMode.OneWay;
            Binding xtalBackBinding = xtalBinding;
            xtalBackBinding.Converter = new L010XTALBackgroundBindingConverter();
            xtalInput.TBox.SetBinding(TextBox.BackgroundProperty, xtalBackBinding);

            // A separate Binding object is needed for the tooltip because the background binding
            // is already sealed and holds a different converter.
            Binding xtalToolTipBinding = new Binding("Text");
            xtalToolTipBinding.Source = xtalInput.TBox;
            xtalToolTipBinding.Mode = BindingMode.OneWay;
            Binding xtalTextToolTipBinding = xtalToolTipBinding;
            xtalTextToolTipBinding.Converter = new L010XTALToolTipBindingConverter();
            xtalInput.TBox.SetBinding(TextBox.ToolTipProperty, xtalTextToolTipBinding);

            #region SYSCLK的各种绑定
            // These four source bindings are shared as child bindings by several MultiBindings.
            // Reusing one unchanged Binding across many MultiBindings is allowed because none of
            // them is modified after use.
            Binding testBinding = new Binding("IsChecked");
            testBinding.Source = pllsrcMux.RadioButton1;

            Binding test1Binding = new Binding("Text");
            test1Binding.Source = xtalInput.TBox;

            Binding test2Binding = new Binding("Text");
            test2Binding.Source = hrcInput.CBox;

            Binding test3Binding = new Binding("Text");
            test3Binding.Source = pllmDiv.CBox;

            // The PLLHM check receives, in order: PLLSRC radio 1 state, XTAL text, HRC text and
            // PLLHM divider text. The converter reads them by position, so the order must not
            // change.
            MultiBinding pllmBinding = new MultiBinding();
            pllmBinding.Mode = BindingMode.OneWay;
            pllmBinding.Bindings.Add(testBinding);
            pllmBinding.Bindings.Add(test1Binding);
            pllmBinding.Bindings.Add(test2Binding);
            pllmBinding.Bindings.Add(test3Binding);
            
            // The background and tooltip converters get the same arguments (4, 25), so the colour
            // and the message always judge the same case. Binding TextBox.BackgroundProperty on a
            // ComboBox works because that field is Control.BackgroundProperty, inherited by every
            // control.
            pllmBinding.Converter = new L010PLLMBackGroundMultiBindingConverter(4, 25);
            pllmDiv.CBox.SetBinding(TextBox.BackgroundProperty, pllmBinding);

            MultiBinding pllmToolTipBinding = new MultiBinding();
            pllmToolTipBinding.Mode = BindingMode.OneWay;
            pllmToolTipBinding.Bindings.Add(testBinding);
            pllmToolTipBinding.Bindings.Add(test1Binding);
            pllmToolTipBinding.Bindings.Add(test2Binding);
            pllmToolTipBinding.Bindings.Add(test3Binding);
            pllmToolTipBinding.Converter = new L010PLLMToolTipMultiBindingConverter(4, 25);
            pllmDiv.CBox.SetBinding(TextBox.ToolTipProperty, pllmToolTipBinding);

            Binding test4Binding = new Binding("Text");
            test4Binding.Source = pllnDiv.CBox;

            // The PLLHN check takes the same four values plus the PLLHN text as the fifth. Both of
            // its converters are built with (600, 1200).
            MultiBinding pllnBinding = new MultiBinding();
            pllnBinding.Mode = BindingMode.OneWay;
            pllnBinding.Bindings.Add(testBinding);
            pllnBinding.Bindings.Add(test1Binding);
            pllnBinding.Bindings.Add(test2Binding);
            pllnBinding.Bindings.Add(test3Binding);
            pllnBinding.Bindings.Add(test4Binding);
            pllnBinding.Converter = new L010PLLNBackGroundMultiBindingConverter(600, 1200);
            pllnDiv.CBox.SetBinding(TextBox.BackgroundProperty, pllnBinding);

            MultiBinding pllnToolTipBinding = new MultiBinding();
            pllnToolTipBinding.Mode = BindingMode.OneWay;
            pllnToolTipBinding.Bindings.Add(testBinding);
            pllnToolTipBinding.Bindings.Add(test1Binding);
            pllnToolTipBinding.Bindings.Add(test2Binding);
            pllnToolTipBinding.Bindings.Add(test3Binding);
            pllnToolTipBinding.Bindings.Add(test4Binding);
            pllnToolTipBinding.Converter = new L010PLLNToolTipMultiBindingConverter(600, 1200);
            pllnDiv.CBox.SetBinding(TextBox.ToolTipProperty, pllnToolTipBinding);

            Binding test5Binding = new Binding("Text");
            test5Binding.Source = pllhrsDiv.CBox;

            // The three PLL outputs use the same converter class with the same first five values.
            // They differ only in the sixth: the PLLHRS, PLLHQS or PLLHPS divider text.
            MultiBinding pllhrBinding = new MultiBinding();
            pllhrBinding.Mode = BindingMode.OneWay;
            pllhrBinding.Bindings.Add(testBinding);
            pllhrBinding.Bindings.Add(test1Binding);
            pllhrBinding.Bindings.Add(test2Binding);
            pllhrBinding.Bindings.Add(test3Binding);
            pllhrBinding.Bindings.Add(test4Binding);
            pllhrBinding.Bindings.Add(test5Binding);
            pllhrBinding.Converter = new L010PLLMultiBindingConverter();
            pllhrOut.TBox.SetBinding(TextBox.TextProperty, pllhrBinding);

            Binding test6Binding = new Binding("Text");
            test6Binding.Source = pllhqsDiv.CBox;

            MultiBinding pllhqBinding = new MultiBinding();
            pllhqBinding.Mode = BindingMode.OneWay;
            pllhqBinding.Bindings.Add(testBinding);
            pllhqBinding.Bindings.Add(test1Binding);
            pllhqBinding.Bindings.Add(test2Binding);
            pllhqBinding.Bindings.Add(test3Binding);
            pllhqBinding.Bindings.Add(test4Binding);
            pllhqBinding.Bindings.Add(test6Binding);
            pllhqBinding.Converter = new L010PLLMultiBindingConverter();
            pllhqOut.TBox.SetBinding(TextBox.TextProperty, pllhqBinding);

            Binding test7Binding = new Binding("Text");
            test7Binding.Source = pllhpsDiv.CBox;

            MultiBinding pllhpBinding = new MultiBinding();
            pllhpBinding.Mode = BindingMode.OneWay;
            pllhpBinding.Bindings.Add(testBinding);
            pllhpBinding.Bindings.Add(test1Binding);
            pllhpBinding.Bindings.Add(test2Binding);
            pllhpBinding.Bindings.Add(test3Binding);
            pllhpBinding.Bindings.Add(test4Binding);
            pllhpBinding.Bindings.Add(test7Binding);
            pllhpBinding.Converter = new L010PLLMultiBindingConverter();
            pllhpOut.TBox.SetBinding(TextBox.TextProperty, pllhpBinding);


            // The SYSCK inputs come in pairs of a CKSW radio state and the frequency it selects:
            // radio 1 with PLLHP output text, radio 2 with XTAL, radio 3 with XTAL32, radio 4 with
            // HRC, and radio 5 with MRC. LRC text is added last with no radio paired to it.
            Binding mplls3Binding = new Binding("IsChecked");
            mplls3Binding.Source = ckswMux.RadioButton1;
            Binding pllhpBinding1 = new Binding("Text");
            pllhpBinding1.Source = pllhpOut.TBox;
            Binding mplls2Binding = new Binding("IsChecked");
            mplls2Binding.Source = ckswMux.RadioButton2;
            Binding mplls1Binding = new Binding("IsChecked");
            mplls1Binding.Source = ckswMux.RadioButton3;
            Binding xtal3Binding = new Binding("Text");
            xtal3Binding.Source = xtal32Input.TBox;
            Binding mplls0Binding = new Binding("IsChecked");
            mplls0Binding.Source = ckswMux.RadioButton4;
            Binding rccbinding = new Binding("IsChecked");
            rccbinding.Source = ckswMux.RadioButton5;
            Binding mricBinding = new Binding("Text");
            mricBinding.Source = mrcInput.TBox;
            Binding lricBinding = new Binding("Text");
            lricBinding.Source = lrcInput.TBox;

            // The eleven values are added in the pair order listed above. The SYSCK converter
            // reads them by position. Reordering them, or adding a source between pairs, changes
            // which frequency each radio selects.
            MultiBinding mpllsBinding = new MultiBinding();
            mpllsBinding.Mode = BindingMode.OneWay;
            mpllsBinding.Bindings.Add(mplls3Binding);
            mpllsBinding.Bindings.Add(pllhpBinding1);
            mpllsBinding.Bindings.Add(mplls2Binding);
            mpllsBinding.Bindings.Add(test1Binding);
            mpllsBinding.Bindings.Add(mplls1Binding);
            mpllsBinding.Bindings.Add(xtal3Binding);
            mpllsBinding.Bindings.Add(mplls0Binding);
            mpllsBinding.Bindings.Add(test2Binding);
            mpllsBinding.Bindings.Add(rccbinding);
            mpllsBinding.Bindings.Add(mricBinding);
            mpllsBinding.Bindings.Add(lricBinding);
            mpllsBinding.Converter = new L010SYSCKMultiBindingConverter();
            sysckOut.TBox.SetBinding(TextBox.TextProperty, mpllsBinding);
            #endregion

            // syscksBinding reads SYSCK(K) text, which is itself computed, so any input change
            // flows through SYSCK into every divider output. The same object is shared by all of
            // those MultiBindings.
            Binding syscksBinding = new Binding("Text");
            syscksBinding.Source = sysckOut.TBox;
            Binding hdsBinding = new Binding("Text");
            hdsBinding.Source = hclksDiv.CBox;
            MultiBinding hclkBinding = new MultiBinding();
            hclkBinding.Mode = BindingMode.OneWay;
            hclkBinding.Bindings.Add(syscksBinding);
            hclkBinding.Bindings.Add(hdsBinding);
            // Each divider output is computed from two values, the SYSCK text and that divider's
            // combo text. The same converter class is used for HCLK, EXCLK, PCLK0 to PCLK4 and
            // TPIUCLK.
            hclkBinding.Converter = new L010PCLKMultiBindingConverter();
            hclkKOut.TBox.SetBinding(TextBox.TextProperty, hclkBinding);

            Binding hdsBindingK = new Binding("Text");
            hdsBindingK.Source = hclkKOut.TBox;
            hdsBindingK.Mode = BindingMode.OneWay;
            Binding hdskBackBindingK = hdsBindingK;
            // HCLK's background and tooltip are driven by HCLK's own computed text. Both
            // converters get 200000 so they agree.
            hdskBackBindingK.Converter = new L010HCLKBackgroundBindingConverter(200000);
            hclkKOut.TBox.SetBinding(TextBox.BackgroundProperty, hdskBackBindingK);
            Binding hdskToolTipBindingK = new Binding("Text");
            hdskToolTipBindingK.Source = hclkKOut.TBox;
            hdskToolTipBindingK.Mode = BindingMode.OneWay;
            Binding hdsToolTipBindingKK = hdskToolTipBindingK;
            hdsToolTipBindingKK.Converter = new L010HCLKToolTipBindingConverter(200000);
            hclkKOut.TBox.SetBinding(TextBox.ToolTipProperty, hdsToolTipBindingKK);

            if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448")))
            {
                // This whole block runs only for the first group, where exclkDiv and exclkKOut
                // were created. It repeats the HCLK pattern with 100000 as the converter argument.
                Binding hds1Binding = new Binding("Text");
                hds1Binding.Source = exclkDiv.CBox;
                MultiBinding exclkBinding = new MultiBinding();
                exclkBinding.Mode = BindingMode.OneWay;
                exclkBinding.Bindings.Add(syscksBinding);
                exclkBinding.Bindings.Add(hds1Binding);
                exclkBinding.Converter = new L010PCLKMultiBindingConverter();
                exclkKOut.TBox.SetBinding(TextBox.TextProperty, exclkBinding);

                Binding exclk1BindingK = new Binding("Text");
                exclk1BindingK.Source = exclkKOut.TBox;
                Binding exclkd1BackBindingK = exclk1BindingK;
                exclkd1BackBindingK.Converter = new L010HCLKBackgroundBindingConverter(100000);
                exclkKOut.TBox.SetBinding(TextBox.BackgroundProperty, exclkd1BackBindingK);
                Binding exclk1ToolTipBinding = new Binding("Text");
                exclk1ToolTipBinding.Source = exclkKOut.TBox;
                Binding exclkd1ToolTipBinding = exclk1ToolTipBinding;
                exclkd1ToolTipBinding.Converter = new L010HCLKToolTipBindingConverter(100000);
                exclkKOut.TBox.SetBinding(TextBox.ToolTipProperty, exclkd1ToolTipBinding);
            }

            Binding hds2Binding = new Binding("Text");
            hds2Binding.Source = pclk0sDiv.CBox;
            MultiBinding pclk0Binding = new MultiBinding();
            pclk0Binding.Mode = BindingMode.OneWay;
            pclk0Binding.Bindings.Add(syscksBinding);
            pclk0Binding.Bindings.Add(hds2Binding);
            pclk0Binding.Converter = new L010PCLKMultiBindingConverter();
            pclk0KOut.TBox.SetBinding(TextBox.TextProperty, pclk0Binding);

            // These two bindings are reused by most of the later checks. pclkKBinding reads the
            // PCLK0 output text, whatever its name suggests.
            Binding hclkKBinding = new Binding("Text");
            hclkKBinding.Source = hclkKOut.TBox;
            Binding pclkKBinding = new Binding("Text");
            pclkKBinding.Source = pclk0KOut.TBox;
            MultiBinding pclk0BackBindingK = new MultiBinding();
            pclk0BackBindingK.Mode = BindingMode.OneWay;
            pclk0BackBindingK.Bindings.Add(hclkKBinding);
            pclk0BackBindingK.Bindings.Add(pclkKBinding);
            // The PCLK0 check takes HCLK text, then PCLK0 text.
            pclk0BackBindingK.Converter = new L032PCLK0BackGroundMultiBindingConverter();
            pclk0KOut.TBox.SetBinding(TextBox.BackgroundProperty, pclk0BackBindingK);

            MultiBinding pclk0ToolTipBindingK = new MultiBinding();
            pclk0ToolTipBindingK.Mode = BindingMode.OneWay;
            pclk0ToolTipBindingK.Bindings.Add(hclkKBinding);
            pclk0ToolTipBindingK.Bindings.Add(pclkKBinding);
            pclk0ToolTipBindingK.Converter = new L032PCLK0ToolTipMultiBindingConverter();
            pclk0KOut.TBox.SetBinding(TextBox.ToolTipProperty, pclk0ToolTipBindingK);

            Binding hds3Binding = new Binding("Text");
            hds3Binding.Source = pclk1sDiv.CBox;
            MultiBinding pclk1Binding = new MultiBinding();
            pclk1Binding.Mode = BindingMode.OneWay;
            pclk1Binding.Bindings.Add(syscksBinding);
            pclk1Binding.Bindings.Add(hds3Binding);
            pclk1Binding.Converter = new L010PCLKMultiBindingConverter();
            pclk1KOut.TBox.SetBinding(TextBox.TextProperty, pclk1Binding);

            Binding pclk1BindingK = new Binding("Text");
            pclk1BindingK.Source = pclk1KOut.TBox;
            // The PCLK1 check takes three values: PCLK1 text, HCLK text and PCLK0 text, in that
            // order. The PCLK3 check follows the same pattern with its own converters.
            MultiBinding pclk1BackBindingK = new MultiBinding();
            pclk1BackBindingK.Mode = BindingMode.OneWay;
            pclk1BackBindingK.Bindings.Add(pclk1BindingK);
            pclk1BackBindingK.Bindings.Add(hclkKBinding);
            pclk1BackBindingK.Bindings.Add(pclkKBinding);
            pclk1BackBindingK.Converter = new L010PCLK1BackGroundMultiBindingConverter();
            pclk1KOut.TBox.SetBinding(TextBox.BackgroundProperty, pclk1BackBindingK);
            MultiBinding pclk1ToolTipBindingK = new MultiBinding();
            pclk1ToolTipBindingK.Mode = BindingMode.OneWay;
            pclk1ToolTipBindingK.Bindings.Add(pclk1BindingK);
            pclk1ToolTipBindingK.Bindings.Add(hclkKBinding);
            pclk1ToolTipBindingK.Bindings.Add(pclkKBinding);
            pclk1ToolTipBindingK.Converter = new L010PCLK1ToolTipMultiBindingConverter();
            pclk1KOut.TBox.SetBinding(TextBox.ToolTipProperty, pclk1ToolTipBindingK);

            Binding hds4Binding = new Binding("Text");
            hds4Binding.Source = pclk3sDiv.CBox;
            MultiBinding pclk3Binding = new MultiBinding();
            pclk3Binding.Mode = BindingMode.OneWay;
            pclk3Binding.Bindings.Add(syscksBinding);
            pclk3Binding.Bindings.Add(hds4Binding);
            pclk3Binding.Converter = new L010PCLKMultiBindingConverter();
            pclk3KOut.TBox.SetBinding(TextBox.TextProperty, pclk3Binding);

            Binding pclk3BindingK = new Binding("Text");
            pclk3BindingK.Source = pclk3KOut.TBox;
            MultiBinding pclk3BackBindingK = new MultiBinding();
            pclk3BackBindingK.Mode = BindingMode.OneWay;
            pclk3BackBindingK.Bindings.Add(pclk3BindingK);
            pclk3BackBindingK.Bindings.Add(hclkKBinding);
            pclk3BackBindingK.Bindings.Add(pclkKBinding);
            pclk3BackBindingK.Converter = new L010PCLK3BackGroundMultiBindingConverter();
            pclk3KOut.TBox.SetBinding(TextBox.BackgroundProperty, pclk3BackBindingK);
            MultiBinding pclk3ToolTipBindingK = new MultiBinding();
            pclk3ToolTipBindingK.Mode = BindingMode.OneWay;
            pclk3ToolTipBindingK.Bindings.Add(pclk3BindingK);
            pclk3ToolTipBindingK.Bindings.Add(hclkKBinding);
            pclk3ToolTipBindingK.Bindings.Add(pclkKBinding);
            pclk3ToolTipBindingK.Converter = new L010PCLK3ToolTipMultiBindingConverter();
            pclk3KOut.TBox.SetBinding(TextBox.ToolTipProperty, pclk3ToolTipBindingK);

            Binding hds5Binding = new Binding("Text");
            hds5Binding.Source = tpiuckDiv.CBox;
            MultiBinding tpiucBinding = new MultiBinding();
            tpiucBinding.Mode = BindingMode.OneWay;
            tpiucBinding.Bindings.Add(syscksBinding);
            tpiucBinding.Bindings.Add(hds5Binding);
            tpiucBinding.Converter = new L010PCLKMultiBindingConverter();
            tpiuKOut.TBox.SetBinding(TextBox.TextProperty, tpiucBinding);

            Binding tpiucBindingK = new Binding("Text");
            tpiucBindingK.Source = tpiuKOut.TBox;
            tpiucBindingK.Mode = BindingMode.OneWay;
            Binding tpiucBackBindingK = tpiucBindingK;
            // TPIUCLK uses the single-value check on its own text with 50000, the same value for
            // both converters.
            tpiucBackBindingK.Converter = new L010HCLKBackgroundBindingConverter(50000);
            tpiuKOut.TBox.SetBinding(TextBox.BackgroundProperty, tpiucBackBindingK);
            Binding tpiucToolTipBindingK = new Binding("Text");
            tpiucToolTipBindingK.Source = tpiuKOut.TBox;
            tpiucToolTipBindingK.Mode = BindingMode.OneWay;
            Binding tpiucToolTipBindingK1 = tpiucToolTipBindingK;
            tpiucToolTipBindingK1.Converter = new L010HCLKToolTipBindingConverter(50000);
            tpiuKOut.TBox.SetBinding(TextBox.ToolTipProperty, tpiucToolTipBindingK1);

            Binding hds7Binding = new Binding("Text");
            hds7Binding.Source = pclk2sDiv.CBox;
            MultiBinding pclk2Binding = new MultiBinding();
            pclk2Binding.Mode = BindingMode.OneWay;
            pclk2Binding.Bindings.Add(syscksBinding);
            pclk2Binding.Bindings.Add(hds7Binding);
            pclk2Binding.Converter = new L010PCLKMultiBindingConverter();
            pclk2Out.TBox.SetBinding(TextBox.TextProperty, pclk2Binding);

            Binding pclk2BindingK = new Binding("Text");
            pclk2BindingK.Source = pclk2Out.TBox;
            // The PCLK2 check takes PCLK2 text and HCLK text, with 60000 for both converters.
            MultiBinding pclk2BackBindingK = new MultiBinding();
            pclk2BackBindingK.Mode = BindingMode.OneWay;
            pclk2BackBindingK.Bindings.Add(pclk2BindingK);
            pclk2BackBindingK.Bindings.Add(hclkKBinding);
            pclk2BackBindingK.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
            pclk2Out.TBox.SetBinding(TextBox.BackgroundProperty, pclk2BackBindingK);
            MultiBinding pclk2ToolTipBindingK = new MultiBinding();
            pclk2ToolTipBindingK.Mode = BindingMode.OneWay;
            pclk2ToolTipBindingK.Bindings.Add(pclk2BindingK);
            pclk2ToolTipBindingK.Bindings.Add(hclkKBinding);
            pclk2ToolTipBindingK.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
            pclk2Out.TBox.SetBinding(TextBox.ToolTipProperty, pclk2ToolTipBindingK);

            Binding hds8Binding = new Binding("Text");
            hds8Binding.Source = pclk4sDiv.CBox;
            MultiBinding pclk4Binding = new MultiBinding();
            pclk4Binding.Mode = BindingMode.OneWay;
            pclk4Binding.Bindings.Add(syscksBinding);
            pclk4Binding.Bindings.Add(hds8Binding);
            pclk4Binding.Converter = new L010PCLKMultiBindingConverter();
            pclk4Out.TBox.SetBinding(TextBox.TextProperty, pclk4Binding);

            Binding pclk4BindingK = new Binding("Text");
            pclk4BindingK.Source = pclk4Out.TBox;
            // The PCLK4 check takes four values. Besides PCLK4 and HCLK text, it reads the PCLK2S
            // and PCLK4S divider texts, so changing either divider re-evaluates it. Both
            // converters take (100000, false).
            MultiBinding pclk4BackBindingK = new MultiBinding();
            pclk4BackBindingK.Mode = BindingMode.OneWay;
            pclk4BackBindingK.Bindings.Add(pclk4BindingK);
            pclk4BackBindingK.Bindings.Add(hclkKBinding);
            pclk4BackBindingK.Bindings.Add(hds7Binding);
            pclk4BackBindingK.Bindings.Add(hds8Binding);
            pclk4BackBindingK.Converter = new L010PCLK4BackGroundMultiBindingConverter(100000, false);
            pclk4Out.TBox.SetBinding(TextBox.BackgroundProperty, pclk4BackBindingK);
            MultiBinding pclk4ToolTipBindingK = new MultiBinding();
            pclk4ToolTipBindingK.Mode = BindingMode.OneWay;
            pclk4ToolTipBindingK.Bindings.Add(pclk4BindingK);
            pclk4ToolTipBindingK.Bindings.Add(hclkKBinding);
            pclk4ToolTipBindingK.Bindings.Add(hds7Binding);
            pclk4ToolTipBindingK.Bindings.Add(hds8Binding);
            pclk4ToolTipBindingK.Converter = new L010PCLK4ToolTipMultiBindingConverter(100000, false);
            pclk4Out.TBox.SetBinding(TextBox.ToolTipProperty, pclk4ToolTipBindingK);

            // ADCLK reads the PERICKS SelectedIndex rather than its text. Its three frequency
            // values come in sysckSrcList order: PCLK2 output, PLLHR and PLLHQ. Index 0, 1 or 2
            // therefore lines up with the matching value position.
            Binding pllhrsMBinding = new Binding("Text");
            pllhrsMBinding.Source = pllhrOut.TBox;
            Binding pllhqsMBinding = new Binding("Text");
            pllhqsMBinding.Source = pllhqOut.TBox;
            Binding adDivBinding = new Binding("SelectedIndex");
            adDivBinding.Source = pericksDiv.CBox;
            MultiBinding adcclkBinding = new MultiBinding();
            adcclkBinding.Mode = BindingMode.OneWay;
            adcclkBinding.Bindings.Add(pclk2BindingK);
            adcclkBinding.Bindings.Add(pllhrsMBinding);
            adcclkBinding.Bindings.Add(pllhqsMBinding);
            adcclkBinding.Bindings.Add(adDivBinding);
            adcclkBinding.Converter =  new L010ADCLKMultiBindingConverter();
            adclkKOut.TBox.SetBinding(TextBox.TextProperty, adcclkBinding);

            Binding adclk1BindingK = new Binding("Text");
            adclk1BindingK.Source = adclkKOut.TBox;
            MultiBinding adclk1BackBindingK = new MultiBinding();
            adclk1BackBindingK.Mode = BindingMode.OneWay;
            adclk1BackBindingK.Bindings.Add(adclk1BindingK);
            adclk1BackBindingK.Bindings.Add(hclkKBinding);
            // The ADCLK check reuses the PCLK2 converter class with the same 60000, taking ADCLK
            // text and HCLK text.
            adclk1BackBindingK.Converter = new L020PCLK2BackGroundMultiBindingConverter(60000);
            adclkKOut.TBox.SetBinding(TextBox.BackgroundProperty, adclk1BackBindingK);
            MultiBinding adclk1ToolTipBindingK = new MultiBinding();
            adclk1ToolTipBindingK.Mode = BindingMode.OneWay;
            adclk1ToolTipBindingK.Bindings.Add(adclk1BindingK);
            adclk1ToolTipBindingK.Bindings.Add(hclkKBinding);
            adclk1ToolTipBindingK.Converter = new L020PCLK2ToolTipMultiBindingConverter(60000);
            adclkKOut.TBox.SetBinding(TextBox.ToolTipProperty, adclk1ToolTipBindingK);

            // ADCCLK is computed like ADCLK, except that its first value is the PCLK4 output text
            // instead of PCLK2. Both are driven by the same PERICKS selection.
            MultiBinding adcclkkBinding = new MultiBinding();
            adcclkkBinding.Mode = BindingMode.OneWay;
            adcclkkBinding.Bindings.Add(pclk4BindingK);
            adcclkkBinding.Bindings.Add(pllhrsMBinding);
            adcclkkBinding.Bindings.Add(pllhqsMBinding);
            adcclkkBinding.Bindings.Add(adDivBinding);
            adcclkkBinding.Converter = new L010ADCLKMultiBindingConverter();
            adcclkKOut.TBox.SetBinding(TextBox.TextProperty, adcclkkBinding);

            Binding adcclk1BindingK = new Binding("Text");
            adcclk1BindingK.Source = adcclkKOut.TBox;
            MultiBinding adcclk1BackBindingK = new MultiBinding();
            adcclk1BackBindingK.Mode = BindingMode.OneWay;
            adcclk1BackBindingK.Bindings.Add(adcclk1BindingK);
            adcclk1BackBindingK.Bindings.Add(hclkKBinding);
            // The ADCCLK check uses 100000 where ADCLK uses 60000.
            adcclk1BackBindingK.Converter = new L020PCLK2BackGroundMultiBindingConverter(100000);
            adcclkKOut.TBox.SetBinding(TextBox.BackgroundProperty, adcclk1BackBindingK);
            MultiBinding adcclk1ToolTipBindingK = new MultiBinding();
            adcclk1ToolTipBindingK.Mode = BindingMode.OneWay;
            adcclk1ToolTipBindingK.Bindings.Add(adcclk1BindingK);
            adcclk1ToolTipBindingK.Bindings.Add(hclkKBinding);
            adcclk1ToolTipBindingK.Converter = new L020PCLK2ToolTipMultiBindingConverter(100000);
            adcclkKOut.TBox.SetBinding(TextBox.ToolTipProperty, adcclk1ToolTipBindingK);

            if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448")))
            {
                // MCANnCLK is created only in the first group. It receives SYSCK, PLLHR, PLLHQ and
                // XTAL texts plus the MCANnCKS SelectedIndex. That is the same order as the kinds
                // in canclkSrcList, with the SYSCK/n entries first. The converter is built with 7.
                Binding usbDivBinding = new Binding("SelectedIndex");
                usbDivBinding.Source = usbclkSel.CBox;
                MultiBinding mcanBinding = new MultiBinding();
                mcanBinding.Mode = BindingMode.OneWay;
                mcanBinding.Bindings.Add(syscksBinding);
                mcanBinding.Bindings.Add(pllhrsMBinding);
                mcanBinding.Bindings.Add(pllhqsMBinding);
                mcanBinding.Bindings.Add(test1Binding);
                mcanBinding.Bindings.Add(usbDivBinding);
                mcanBinding.Converter = new L010UCLKMultiBindingConverter(7);
                mcanclkKOut.TBox.SetBinding(TextBox.TextProperty, mcanBinding);

                Binding mcanBindingK = new Binding("Text");
                mcanBindingK.Source = mcanclkKOut.TBox;
                mcanBindingK.Mode = BindingMode.OneWay;
                Binding mcanBackBindingK = mcanBindingK;
                // MCANnCLK uses the single-value check on its own text with 80000 for both
                // converters.
                mcanBackBindingK.Converter = new L010HCLKBackgroundBindingConverter(80000);
                mcanclkKOut.TBox.SetBinding(TextBox.BackgroundProperty, mcanBackBindingK);
                Binding mcanToolTipBindingK = new Binding("Text");
                mcanToolTipBindingK.Source = mcanclkKOut.TBox;
                mcanToolTipBindingK.Mode = BindingMode.OneWay;
                Binding mcanToolTipBindingK1 = mcanToolTipBindingK;
                mcanToolTipBindingK1.Converter = new L010HCLKToolTipBindingConverter(80000);
                mcanclkKOut.TBox.SetBinding(TextBox.ToolTipProperty, mcanToolTipBindingK1);
            }

            // SWDTCLK(K) text mirrors the SWDTLRC input text one way, with no converter, so the
            // value shown is exactly what the input box holds.
            Binding swdtBinding = new Binding("Text");
            swdtBinding.Source = swdtlrcInput.TBox;
            swdtBinding.Mode = BindingMode.OneWay;
            Binding swdtBindingK = swdtBinding;
            swdtclkOut.TBox.SetBinding(TextBox.TextProperty, swdtBindingK);
            #endregion
        }
    }
}
