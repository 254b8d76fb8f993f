/*
 * Lays out a chip package drawing on WPF canvases and handles zooming, fitting and resetting the
 * pin and clock views. Each Adapt method reads the current size and Canvas position of the shared
 * `rectangle`, then derives every size and position of the pins, labels, logo and part number from
 * that one size. So the rectangle must be sized and placed before any Adapt method runs. The zoom
 * and fit handlers resize `rectangle` (pin tab) or `clkFrameRec` (clock tab), keep the running
 * `totalScale`, then call AdaptPins or SetCLKDiagram(false). Which branch runs depends on
 * `tcMain.SelectedIndex`, and tabs other than 0 and 1 are ignored.
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ComboBox = System.Windows.Controls.ComboBox;
using ProgressBar = System.Windows.Controls.ProgressBar;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        #region 引脚封装生成
        /// <summary>
        /// Lays pins out as a square grid of sideNum by sideNum cells. Each row has a letter label
        /// from F4A0_BGARowIndex, each column has a number label, and a pin is found by the name
        /// row text plus column number (for example "A1"). Grid positions with no pin of that name
        /// are skipped, so empty cells stay blank. Each row and column label must exist in
        /// labelList, or First() throws InvalidOperationException.
        /// </summary>
        private void Adapt0SidePins(int totalPinNum)
        {
            var sideNum = selectedFootPrint.SideNum;

            for (var i = 0; i < sideNum; i++)
            {
                var sideLabel = labelList.Where(textBox => textBox.Text == F4A0_BGARowIndex[i]).First();
                // Labels are half a pin cell in size: the pin cell is rectangle.Height / (sideNum
                // + 0.5), so the grid plus a quarter-cell margin at each end fills the rectangle's
                // height. Example: sideNum 4 and height 450 give a pin cell of 100 and a label of
                // 50.
                sideLabel.Height = rectangle.Height / (2 * (sideNum + 0.5));
                sideLabel.Width = sideLabel.Height;
                sideLabel.FontSize = sideLabel.Width;
                Canvas.SetLeft(sideLabel, Canvas.GetLeft(rectangle) - sideLabel.Width);
                // Stepping by odd multiples of the half-cell label width lines each label's centre
                // up with its row. Example: cell 100, label 50, i = 1: the label top is 150 and
                // its centre is 175, and the pin top is 25 + 100 = 125 with its centre also at
                // 175.
                Canvas.SetTop(sideLabel, Canvas.GetTop(rectangle) + sideLabel.Width * (1 + 2 * i));

                for (var j = 0; j < sideNum; j++)
                {
                    var pinIndex = F4A0_BGARowIndex[i] + (j + 1).ToString();
                    var pins = pinList.Where(pin => pin.Name == pinIndex);

                    if (pins.Count() > 0)
                    {
                        var pin = pins.First();
                        pin.Height = rectangle.Height / (sideNum + 0.5);
                        pin.Width = pin.Height;

                        // The quarter-cell offset on left and top leaves the margin built into the
                        // +0.5 in the cell formula.
                        Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Width / 4 + pin.Width * j);
                        Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height / 4 + pin.Height * i);
                        pin.FontSize = pin.Width / 3;
                    }

                }
            }

            // Column number labels sit just above the rectangle and use the same odd-multiple
            // stepping, so each label centres over its column.
            for (var col = 0; col < sideNum; col++)
            {
                var sideIndex = labelList.Where(textBox => textBox.Text == (col + 1).ToString()).First();
                sideIndex.Height = rectangle.Height / (2 * (sideNum + 0.5));
                sideIndex.Width = sideIndex.Height;
                sideIndex.FontSize = sideIndex.Width;
                Canvas.SetLeft(sideIndex, Canvas.GetLeft(rectangle) + sideIndex.Width * (1 + 2 * col));
                Canvas.SetTop(sideIndex, Canvas.GetTop(rectangle) - sideIndex.Height);
            }
        }
        /// <summary>
        /// Works like the square grid layout, but with sideNum rows and sideNumx columns. Every
        /// cell and label size is still derived from sideNum and the rectangle height, so cells
        /// stay square, and the grid's width is sideNumx cells.
        /// </summary>
        private void AdaptWLCSSidePins(int totalPinNum)
        {
            var sideNum = selectedFootPrint.SideNum;
            var sideNumx = selectedFootPrint.SideNumx;

            for (var i = 0; i < sideNum; i++)
            {
                var sideLabel = labelList.Where(textBox => textBox.Text == F4A0_BGARowIndex[i]).First();
                sideLabel.Height = rectangle.Height / (2 * (sideNum + 0.5));
                sideLabel.Width = sideLabel.Height;
                sideLabel.FontSize = sideLabel.Width;
                Canvas.SetLeft(sideLabel, Canvas.GetLeft(rectangle) - sideLabel.Width);
                Canvas.SetTop(sideLabel, Canvas.GetTop(rectangle) + sideLabel.Width * (1 + 2 * i));

                for (var j = 0; j < sideNumx; j++)
                {
                    var pinIndex = F4A0_BGARowIndex[i] + (j + 1).ToString();
                    var pins = pinList.Where(pin => pin.Name == pinIndex);

                    if (pins.Count() > 0)
                    {
                        var pin = pins.First();
                        pin.Height = rectangle.Height / (sideNum + 0.5);
                        pin.Width = pin.Height;

                        Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Width / 4 + pin.Width * j);
                        Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height / 4 + pin.Height * i);
                        pin.FontSize = pin.Width / 3;
                    }

                }
            }

            // Column labels run over sideNumx columns, while their size uses sideNum so that they
            // match the row labels.
            for (var col = 0; col < sideNumx; col++)
            {
                var sideIndex = labelList.Where(textBox => textBox.Text == (col + 1).ToString()).First();
                sideIndex.Height = rectangle.Height / (2 * (sideNum + 0.5));
                sideIndex.Width = sideIndex.Height;
                sideIndex.FontSize = sideIndex.Width;
                Canvas.SetLeft(sideIndex, Canvas.GetLeft(rectangle) + sideIndex.Width * (1 + 2 * col));
                Canvas.SetTop(sideIndex, Canvas.GetTop(rectangle) - sideIndex.Height);
            }
        }
        /// <summary>
        /// Places pins in two columns, one on each side of the rectangle, with the logo and part
        /// number centred inside. Pins 0 to N/2-1 run down the left side. The rest run up the right
        /// side, so numbering goes counter-clockwise. With integer division, an odd total puts the
        /// extra pin on the right.
        /// </summary>
        private void Adapt2SidePins(int totalPinNum)
        {
            logo.Height = rectangle.Height / 12;
            // 613/166 keeps the logo's width-to-height ratio fixed while its height follows the
            // rectangle.
            logo.Width = logo.Height * 613 / 166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);

            // The +1 keeps the font size at least 1 even when the logo is very small.
            partNo.FontSize = logo.Height / 3 + 1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo) + logo.Height / 2);
            for (var i = 0; i < totalPinNum; i++)
            {

                var pin = pinList[i];
                var pinLabel = labelList[i];
                var pinIndexLabel = pinIndexList[i];
                // The pin and label ratios are read before resizing, so each element keeps its own
                // shape while its height is rescaled. Both heights must be non-zero here, or the
                // ratio is NaN or infinite.
                var pinWidthHeightAdaptParam = pin.Width / pin.Height;
                var tbWidthHeightAdaptParam = pinLabel.Width / pinLabel.Height;

                // N/2 pins per side plus one empty slot above and below give rectangle.Height /
                // (N/2 + 2). Example: N = 8 gives a pin height of H/6; left pins take slots 1 to 4
                // and leave slot 5 empty.
                pin.Height = rectangle.Height * 2 / (totalPinNum + 4);
                pin.Width = pin.Height * pinWidthHeightAdaptParam;
                pinLabel.Height = pin.Height;
                pinLabel.Width = pinLabel.Height * tbWidthHeightAdaptParam;

                pin.FontSize = pinLabel.FontSize = pinIndexLabel.FontSize = pinLabel.Width / 10 + 1;
                if (i < totalPinNum / 2)
                {
                    // A left pin ends at the rectangle's left edge. Its name label sits further
                    // left with a gap of half a pin height, and its index label sits just inside
                    // the rectangle.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) - pin.Width);
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) - pin.Width - pinLabel.Height / 2 - pinLabel.Width);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height / 4 * 0.9);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                }
                else
                {
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // Right side rows count back up: with N = 8, i = 4..7 gives rows 4, 3, 2, 1,
                    // so the last pin lines up with the first.
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - i));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + rectangle.Width + pin.Width + pinLabel.Height / 2);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - i));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + rectangle.Width - pin.Height * 0.9);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - i));
                }

            }
        }
        /// <summary>
        /// Places N/4 pins on each of four sides, counter-clockwise: left going down, bottom going
        /// right, right going up, then top going left. The logo is 1/8 of the rectangle height. The
        /// side boundaries use integer division, so N should be a multiple of 4 for the sides to be
        /// equal.
        /// </summary>
        private void Adapt4SidePins(int totalPinNum)
        {
            logo.Height = rectangle.Height / 8;
            logo.Width = logo.Height * 613 / 166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);

            partNo.FontSize = logo.Height / 2 + 1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo));
            for (var i = 0; i < totalPinNum; i++)
            {

                var pin = pinList[i];
                var pinLabel = labelList[i];
                var pinIndexLabel = pinIndexList[i];
                var pinWidthHeightAdaptParam = pin.Width / pin.Height;
                var tbWidthHeightAdaptParam = pinLabel.Width / pinLabel.Height;

                // Each side holds N/4 slots plus one empty slot at each end: 4H/(N + 8) = H/(N/4 +
                // 2). Example: N = 48 gives 12 pins per side and a pin height of H/14.
                pin.Height = rectangle.Height * 4 / (totalPinNum + 8);
                pin.Width = pin.Height * pinWidthHeightAdaptParam;
                pinLabel.Height = pin.Height;
                pinLabel.Width = pinLabel.Height * tbWidthHeightAdaptParam;

                pin.FontSize = pinLabel.FontSize = pinIndexLabel.FontSize = pinLabel.Width / 10 + 1;
                if (i < totalPinNum / 4)
                {
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) - pin.Width);
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) - pin.Width - pinLabel.Height / 2 - pinLabel.Width);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height / 4 * 1.2);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                }
                else if (i < totalPinNum / 2)
                {
                    // Bottom pins are spaced horizontally by pin.Height, counting from slot 1 at
                    // the left. Their vertical offset below the rectangle uses pin.Width, the same
                    // length that sets the left and right pins apart from the rectangle.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - totalPinNum / 4));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width);
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - totalPinNum / 4));
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width + pinLabel.Height / 2 + pinLabel.Width);

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height * (i + 1 - totalPinNum / 4));
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + rectangle.Height - pin.Height / 4 * 1.2);
                }
                else if (i < totalPinNum * 3 / 4)
                {
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // Right side: with N = 48, i = 24..35 gives rows 12 down to 1, so the pins
                    // climb back toward the top.
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum * 3 / 4 - i));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + rectangle.Width + pin.Width + pinLabel.Height / 2);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum * 3 / 4 - i));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + rectangle.Width - pin.Height * 1.2);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum * 3 / 4 - i));
                }
                else
                {
                    // Top side: with N = 48, i = 36..47 gives columns 12 down to 1, running right
                    // to left back toward pin 0's corner.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i));
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) - pin.Width - pinLabel.Height / 2);

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i));
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * 1.2);
                }
            }
        }

        /// <summary>
        /// Small Package for 14 side
        /// </summary>
        /// <param name="totalPinNum"></param>
        private void Adapt14SidePins(int totalPinNum)
        {

            // The section boundaries 4, 7 and 11 are fixed, giving 4 left, 3 bottom, 4 right and 3
            // top pins, so the layout fits only a 14-pin package. The right and top formulas also
            // use totalPinNum, and they line up only when it is 14.
            logo.Height = rectangle.Height / 8;
            logo.Width = logo.Height * 613 / 166;
            Canvas.SetTop(logo, Canvas.GetTop(rectangle) + (rectangle.Height - logo.Height) / 2);
            Canvas.SetLeft(logo, Canvas.GetLeft(rectangle) + (rectangle.Width - logo.Width) / 2);

            partNo.FontSize = logo.Height / 2 + 1;
            Canvas.SetTop(partNo, Canvas.GetTop(logo) + logo.Height);
            Canvas.SetLeft(partNo, Canvas.GetLeft(logo));
            for (var i = 0; i < totalPinNum; i++)
            {

                var pin = pinList[i];
                var pinLabel = labelList[i];
                var pinIndexLabel = pinIndexList[i];
                var pinWidthHeightAdaptParam = pin.Width / pin.Height;
                var tbWidthHeightAdaptParam = pinLabel.Width / pinLabel.Height;
                // The extra +2 in the denominator treats each side as holding 4 pins: with N = 14,
                // 4H/24 = H/6, which is 4 pin slots plus one empty slot at each end.
                pin.Height = rectangle.Height * 4 / (totalPinNum + 2 + 8);
                pin.Width = pin.Height * pinWidthHeightAdaptParam;
                pinLabel.Height = pin.Height;
                pinLabel.Width = pinLabel.Height * tbWidthHeightAdaptParam;

                pin.FontSize = pinLabel.FontSize = pinIndexLabel.FontSize = pinLabel.Width / 10 + 1;
                if (i < 4)
                {
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) - pin.Width);
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) - pin.Width - pinLabel.Height / 2 - pinLabel.Width);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height / 4 * 1.2);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (i + 1));
                }
                else if (i < 7)
                {
                    // i - 2.5 puts the three bottom pins at slots 1.5, 2.5 and 3.5 for i = 4..6.
                    // This centres them in the width of a four-pin side.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width);
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + rectangle.Height + pin.Width + pinLabel.Height / 2 + pinLabel.Width);

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height * (i - 2.5));
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + rectangle.Height - pin.Height / 4 * 1.2);
                }
                else if (i < 11)
                {
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + rectangle.Width);
                    // With N = 14, 14 - 3 - i gives rows 4, 3, 2, 1 for i = 7..10, so the right
                    // side climbs upward.
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - 3 - i));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + rectangle.Width + pin.Width + pinLabel.Height / 2);
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - 3 - i));

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + rectangle.Width - pin.Height * 1.2);
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * (totalPinNum - 3 - i));

                }
                else
                {
                    // With N = 14, 14 - i + 0.5 gives slots 3.5, 2.5, 1.5 for i = 11..13, centring
                    // the three top pins like the bottom ones but running right to left.
                    Canvas.SetLeft(pin, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i + 0.5));
                    Canvas.SetTop(pin, Canvas.GetTop(rectangle));
                    Canvas.SetLeft(pinLabel, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i + 0.5));
                    Canvas.SetTop(pinLabel, Canvas.GetTop(rectangle) - pin.Width - pinLabel.Height / 2);

                    Canvas.SetLeft(pinIndexLabel, Canvas.GetLeft(rectangle) + pin.Height * (totalPinNum - i + 0.5));
                    Canvas.SetTop(pinIndexLabel, Canvas.GetTop(rectangle) + pin.Height * 1.2);
                }
            }
        }
        #endregion

        #region UI manipulation interface
        /// <summary>
        /// Adds `scale` to the running totalScale, then resizes the view on the current tab by 2 *
        /// scale. The floor is -60: a step that would pass it is clamped and returns without
        /// resizing. There is no upper limit.
        /// </summary>
        private void Zoom(int scale)
        {
            totalScale += scale;

            if (tcMain.SelectedIndex == 0)
            {
                // The height-to-width ratio is kept so the rectangle grows without changing shape.
                // The resize is skipped when it would make the height zero or negative.
                var wh = rectangle.Height / rectangle.Width;

                if (totalScale < -60)
                {
                    totalScale = -60;
                    return;
                }
                if (rectangle.Height + scale * 2 > 0)
                {
                    rectangle.Height += scale * 2;
                    rectangle.Width = rectangle.Height / wh;
                }
                // The top moves by scale and the left by scale / wh, which is half of each size
                // change, so the rectangle stays centred. Example: wh = 0.5 and scale 10 give a
                // height +20 and width +40, and the shift is 10 up and 20 left.
                Canvas.SetTop(rectangle, Canvas.GetTop(rectangle) - scale);
                Canvas.SetLeft(rectangle, Canvas.GetLeft(rectangle) - scale / wh);

                AdaptPins();
            }
            else if (tcMain.SelectedIndex == 1)
            {
                if (totalScale < -60)
                {
                    totalScale = -60;
                    return;
                }

                if (clkFrameRec.Width + scale * 2 > 0)
                {
                    clkFrameRec.Width += scale * 2;
                    // The clock frame keeps a 5:3 width-to-height ratio. Only its size changes
                    // here, and SetCLKDiagram(false) redraws it.
                    clkFrameRec.Height = clkFrameRec.Width * 3 / 5;

                    SetCLKDiagram(false);
                }
            }
            else
            {
                return;
            }
        }
        private void Canvas_Foot_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // A standard wheel notch reports Delta 120, so one notch zooms by 10, the same as one
            // button press. Integer division turns deltas under 12 into a zoom of 0.
            Zoom(e.Delta / 12);
        }

        private void Button_ZoomIn_Click(object sender, RoutedEventArgs e)
        {
            Zoom(10);
        }

        private void Button_ZoomOut_Click(object sender, RoutedEventArgs e)
        {
            Zoom(-10);
        }

        private void Button_ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            // Fitting resets the running zoom, so the -60 floor in Zoom counts again from the
            // fitted size.
            totalScale = 0;

            if (tcMain.SelectedIndex == 0)
            {
                // This reads selectedFootPrint.Side, not the SideNum used by the grid layouts.
                // Values 0, 4, 14 and -1 each choose their own sizing rule.
                var sideNum = selectedFootPrint.Side;
                var pinNum = selectedFootPrint.PinList.Count;

                var wh = rectangle.Height / rectangle.Width;

                double sideParam = 0;
                double fitSize = 0;

                if (sideNum == 0)
                {
                    // Side 0 keeps a fixed 60-pixel border around a square rectangle, sized to the
                    // smaller of the canvas width and height.
                    fitSize = (Canvas_Foot.ActualWidth > Canvas_Foot.ActualHeight ? Canvas_Foot.ActualHeight : Canvas_Foot.ActualWidth) - 60;
                }
                else if (sideNum == 4)
                {
                    // At the 4-side pin height of 4 * fitSize / (N + 8), the total width is
                    // fitSize * (N + 76) / (N + 8), which is the rectangle plus 17 pin heights for
                    // the pins and labels outside it. Example: N = 48 and a canvas minimum of 600
                    // give 600 / (124 / 56), about 271.
                    sideParam = (68 + pinNum + 8) / (double)(pinNum + 8);
                    fitSize = (Canvas_Foot.ActualWidth > Canvas_Foot.ActualHeight ? Canvas_Foot.ActualHeight : Canvas_Foot.ActualWidth) / sideParam;
                }
                else if (sideNum == 14)
                {
                    // Uses the same reserve of 17 pin heights as the 4-side rule, but with the N +
                    // 2 + 8 denominator that the 14-pin layout uses for its pin height.
                    sideParam = (68 + pinNum + 2 + 8) / (double)(pinNum + 2 + 8);
                    fitSize = (Canvas_Foot.ActualWidth > Canvas_Foot.ActualHeight ? Canvas_Foot.ActualHeight : Canvas_Foot.ActualWidth) / sideParam;
                }
                else if (sideNum == -1)
                {
                    // A rectangle no taller than it is wide gets a fixed 180-pixel border. A
                    // taller one takes a fifth of the canvas width, reduced if its height plus 20
                    // would not fit.
                    if (wh <= 1) fitSize = (Canvas_Foot.ActualWidth > Canvas_Foot.ActualHeight ? Canvas_Foot.ActualHeight : Canvas_Foot.ActualWidth) - 180;
                    else
                    {
                        sideParam = 5;
                        fitSize = Canvas_Foot.ActualWidth / sideParam;
                        if ((fitSize * wh + 20) > Canvas_Foot.ActualHeight) fitSize = (Canvas_Foot.ActualHeight - 20) / wh;
                    }
                }
                else
                {
                    sideParam = 5;
                    fitSize = Canvas_Foot.ActualWidth / sideParam;
                    if ((fitSize * wh + 20) > Canvas_Foot.ActualHeight) fitSize = (Canvas_Foot.ActualHeight - 20) / wh;
                }
                // Before the canvas is laid out, ActualWidth and ActualHeight are 0, so fitSize
                // can be zero or negative. Returning here leaves the rectangle as it is.
                if (fitSize <= 0)
                    return;
                rectangle.Width = fitSize;
                rectangle.Height = fitSize * wh;

                Canvas.SetLeft(rectangle, (Canvas_Foot.ActualWidth - rectangle.Width) / 2);
                Canvas.SetTop(rectangle, (Canvas_Foot.ActualHeight - rectangle.Height) / 2);

                AdaptPins();
            }
            else if (tcMain.SelectedIndex == 1)
            {
                var w = Canvas_Clock.ActualWidth - 20;
                // The frame takes the space left after a 20-pixel border. It is limited by width
                // or height, whichever keeps the 5:3 ratio. Example: a canvas of 1020 × 420 gives
                // w = 1000, which would need a height of 600; h becomes 400, so w is reduced to
                // about 666.7.
                var h = Canvas_Clock.ActualHeight - 20 > w * 3 / 5 ? w * 3 / 5 : Canvas_Clock.ActualHeight - 20;

                if (h == Canvas_Clock.ActualHeight - 20) w = h * 5 / 3;
                // A canvas smaller than the border makes h negative, and then w is negative too,
                // so the frame is left unchanged.
                if (w < 0)
                    return;
                clkFrameRec.Width = w;
                clkFrameRec.Height = h;

                Canvas.SetLeft(clkFrameRec, (Canvas_Clock.ActualWidth - w) / 2);
                Canvas.SetTop(clkFrameRec, (Canvas_Clock.ActualHeight - h) / 2);

                SetCLKDiagram(false);
            }
            else
            {
                return;
            }
        }
        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            if (tcMain.SelectedIndex == 0)
            {
                // Both tabs ask for a Yes/No confirmation, and answering No leaves the current
                // configuration unchanged.
                var cfm = MessageBox.Show("所有引脚功能将被重置！", "提醒", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (cfm == MessageBoxResult.No)
                    return;

                ResetAllPins();
            }
            else if (tcMain.SelectedIndex == 1)
            {
                var cfm = MessageBox.Show("所有时钟配置将被重置到默认值！", "提醒", MessageBoxButton.YesNo, MessageBoxImage.Warning);
                if (cfm == MessageBoxResult.No)
                    return;

                // After the clock settings are rebuilt, the fit handler runs again to size and
                // centre the frame and to clear the zoom.
                SetClockDiagram();
                Button_ZoomFit_Click(sender, e);
            }
            else
            {
                return;
            }
        }
        #endregion
    }
}
