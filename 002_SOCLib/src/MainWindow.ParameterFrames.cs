/*
 * Draws the specification diagram on Canvas_SpecPara: a black frame rectangle holding two
 * side-by-side current-versus-voltage sketches, the left one for the primary side and the right
 * one for the secondary side. SetParaFram sizes and places paraFrameRec and has to run before
 * either diagram builder, because every coordinate they use comes from that rectangle's width,
 * height and canvas offset. SetDABParaUI and SetFSBBParaUI draw the same geometry through shared
 * helpers, each given a name, a flag and a target list. They differ only in which
 * dabSpecParameters entries the voltage labels bind to.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ParaUI

        /// <summary>
        /// 设置ParaFram UI
        /// </summary>
        private void SetParaFram()
        {
            #region FrameRec
            // Fixed frame size in device-independent units; both diagram builders divide these
            // values to lay out their axes, so changing them rescales the whole drawing.
            double sizeCanvasMove = 686;
            double sizeCanvasHeight = 206;

            this.paraFrameRec.Width = sizeCanvasMove;
            this.paraFrameRec.Height = sizeCanvasHeight;
            // Only the outline is stroked; no Fill is set here.
            this.paraFrameRec.Stroke = System.Windows.Media.Brushes.Black;

            // The 10,10 offset is read back by Canvas.GetLeft/GetTop in the builders. If this
            // attached value were never set, WPF would return NaN and every derived coordinate
            // would be NaN too.
            Canvas.SetLeft(this.paraFrameRec, 10);
            Canvas.SetTop(this.paraFrameRec, 10);
            // The frame becomes a child of Canvas_SpecPara, the same canvas every helper call
            // below draws onto.
            this.Canvas_SpecPara.Children.Add(this.paraFrameRec);
            #endregion
        }

        /// <summary>
        /// Builds both UI sketches for the DAB-style parameter set. isFirstRun is passed unchanged
        /// to every helper call, so all elements are handled in the same mode on a given call.
        /// </summary>
        private void SetDABParaUI(bool isFirstRun)
        {
            #region 变量
            // Read back from the frame, not recomputed. With the values set in SetParaFram,
            // FrameWidth is 686 and FrameHeight is 206.
            double FrameWidth = this.paraFrameRec.Width;
            double FrameHeight = this.paraFrameRec.Height;

            // Origin of the left sketch's axes, 30 in from the frame's left and 30 up from its
            // bottom. Example: 10 + 30 = 40 and 10 + 206 - 30 = 186.
            double priLeftDown = Canvas.GetLeft(this.paraFrameRec) + 30;
            double priTopDown = Canvas.GetTop(this.paraFrameRec) + FrameHeight - 30;

            // Right end of the left voltage axis: 10 + 20 + 343 - 40 = 333. Each sketch spans
            // roughly half the frame width.
            double priRight = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 - 40;
            double priTop = Canvas.GetTop(this.paraFrameRec) + 10;

            // Voltage marks sit at 1/5, 2/5 and 4/5 of the usable half-width (343 - 40 = 303).
            // Example: priMin = 30 + 60.6 = 90.6, priRate = 151.2, priMax = 272.4. All operands
            // are double, so no integer truncation occurs.
            double priMin = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 1 / 5;
            double priRate = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 2 / 5;
            double priMax = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 4 / 5;
            // Canvas y grows downward, so the smaller value is higher on screen. Example: priIMax
            // = 20 + 166 * 3/5 = 119.6, and priIRate = 20 + 33.2 = 53.2. The Irated level
            // therefore sits above the level named priIMax, where the Imin label goes.
            double priIMax = Canvas.GetTop(this.paraFrameRec) + 10 + (FrameHeight - 40) * 3 / 5;
            double priIRate = Canvas.GetTop(this.paraFrameRec) + 10 + (FrameHeight - 40) * 1 / 5;

            // Right-sketch x values are the left-sketch formulas shifted by FrameWidth / 2.
            // Example: setLeftDown = 383, setRightDown = 676, setMin = 433.6, setRate = 494.2,
            // setMax = 615.4.
            double setLeftDown = Canvas.GetLeft(this.paraFrameRec) + 30 + FrameWidth / 2;
            double setRightDown = Canvas.GetLeft(this.paraFrameRec) + FrameWidth - 20;
            double setMin = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 1 / 5;
            double setRate = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 2 / 5;
            double setMax = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 4 / 5;
            #endregion

            #region 原边侧UI曲线
            // The two arrowed axes share the origin (priLeftDown, priTopDown): one runs right to
            // priRight for U, the other runs up to priTop for I.
            SetArrowLineBlack("PriU", new Point(priLeftDown, priTopDown), new Point(priRight, priTopDown), isFirstRun, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetArrowLineBlack("PriI", new Point(priLeftDown, priTopDown), new Point(priLeftDown, priTop), isFirstRun, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetPath("PriI", new Point(priLeftDown, priIRate), new Point[] { new Point(priRate, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetPath("PriU", new Point(priMax, priTopDown), new Point[] { new Point(priMax, priIMax) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            // The arc runs from (priRate, priIRate) down to (priMax, priIMax). Its size scales
            // with the frame: 686/5 = 137.2 by 206/2 = 103.
            SetArc("PriUI", new Point(priRate, priIRate), new Point(priMax, priIMax), new Size(FrameWidth / 5, FrameHeight / 2), isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashI", new Point(priLeftDown, priIMax), new Point[] { new Point(priMax, priIMax) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashUmin", new Point(priMin, priTopDown), new Point[] { new Point(priMin, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashUrate", new Point(priRate, priTopDown), new Point[] { new Point(priRate, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);

            // Title and axis unit labels keep their literal text. The offsets of -12, -28 and +5
            // move each label off the point it marks.
            SetTextblock("PriUI", "原边侧UI曲线", new Point(priRate - 12, priTop + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("PriU", "U/V", new Point(priRight - 12, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("PriI", "I/A", new Point(priLeftDown - 28, priTop + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // The helper returns the TextBlock so its Text can be bound. From then on the binding
            // drives the displayed text, not the literal "Vmin".
            TextBlock PriMinTB = SetTextblock("PriVmin", "Vmin", new Point(priMin - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // First() throws InvalidOperationException unless dabSpecParameters holds an entry
            // whose Name equals this string exactly. The same entry supplies Min, Rate and Max for
            // the three voltage labels.
            PriMinTB.SetBinding(TextBlock.TextProperty, new Binding("Min") { Source = this.dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() });
            TextBlock PriRateTB = SetTextblock("PriVrated", "Vrated", new Point(priRate - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            PriRateTB.SetBinding(TextBlock.TextProperty, new Binding("Rate") { Source = this.dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() });
            TextBlock PriMaxTB = SetTextblock("PriVmax", "Vmax", new Point(priMax - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            PriMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Max") { Source = this.dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() });
            // Current labels are raised by FrameHeight / 30 (about 6.9) so they sit just above
            // their level lines.
            TextBlock PriIMaxTB = SetTextblock("PriIrated", "Irated", new Point(priLeftDown - 28, priIRate - FrameHeight / 30), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // Mirrors the Text of a TextBlock found by name in this window's namescope, so the
            // label follows whatever is written there.
            PriIMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIpriRate")) });
            TextBlock PriIMinTB = SetTextblock("PriImin", "Imin", new Point(priLeftDown - 28, priIMax - FrameHeight / 30), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            PriIMinTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIpriMin")) });
            #endregion

            #region UIcurve_y2_1
            // The secondary sketch reuses the primary sketch's y values (priTopDown, priTop,
            // priIRate, priIMax), so both curves share the same vertical layout.
            SetArrowLineBlack("SecU", new Point(setLeftDown, priTopDown), new Point(setRightDown, priTopDown), isFirstRun, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetArrowLineBlack("SecI", new Point(setLeftDown, priTopDown), new Point(setLeftDown, priTop), isFirstRun, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetPath("SecI", new Point(setLeftDown, priIRate), new Point[] { new Point(setRate, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetPath("SecU", new Point(setMax, priTopDown), new Point[] { new Point(setMax, priIMax) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetArc("SecUI", new Point(setRate, priIRate), new Point(setMax, priIMax), new Size(FrameWidth / 5, FrameHeight / 2), isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashI", new Point(setLeftDown, priIMax), new Point[] { new Point(setMax, priIMax) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashUmin", new Point(setMin, priTopDown), new Point[] { new Point(setMin, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashUrate", new Point(setRate, priTopDown), new Point[] { new Point(setRate, priIRate) }, isFirstRun, this.Canvas_SpecPara, this.paraPathList);

            SetTextblock("SecUI", "副边侧UI曲线", new Point(setRate - 12, priTop + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("SecU", "U/V", new Point(setRightDown - 12, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("SecI", "I/A", new Point(setLeftDown - 32, priTop + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // Selects which dabSpecParameters entry feeds the secondary voltage labels. If
            // selectedSchemeD.ID contains the given substring, "输出电压Vsec/V" is used; otherwise
            // "副边电压Vsec/V" is used. Either name has to exist or the First() calls below throw.
            string secV = this.selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: ") ? "输出电压Vsec/V" : "副边电压Vsec/V";
            TextBlock scMinTB = SetTextblock("SecVmin", "Vmin", new Point(setMin - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // Min, Rate and Max bind to the same entry selected by secV, mirroring the
            // primary-side bindings.
            scMinTB.SetBinding(TextBlock.TextProperty, new Binding("Min") { Source = this.dabSpecParameters.Where(n => n.Name == secV).First() });
            TextBlock scRateTB = SetTextblock("SecVrated", "Vrated", new Point(setRate - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            scRateTB.SetBinding(TextBlock.TextProperty, new Binding("Rate") { Source = this.dabSpecParameters.Where(n => n.Name == secV).First() });
            TextBlock scMaxTB = SetTextblock("SecVmax", "Vmax", new Point(setMax - 6, priTopDown + 5), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            scMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Max") { Source = this.dabSpecParameters.Where(n => n.Name == secV).First() });
            TextBlock scIMaxTB = SetTextblock("SecIrated", "Irated", new Point(setLeftDown - 32, priIRate - FrameHeight / 30), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            // Secondary current labels mirror tbIsecRate and tbIsecMin in the same way the primary
            // ones mirror tbIpriRate and tbIpriMin.
            scIMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIsecRate")) });
            TextBlock scIMinTB = SetTextblock("SecImin", "Imin", new Point(setLeftDown - 32, priIMax - FrameHeight / 30), FrameWidth, FrameHeight, isFirstRun, this.Canvas_SpecPara, this.paraTextBlockList);
            scIMinTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIsecMin")) });
            #endregion
        }

        /// <summary>
        /// FSBB输入输出是切换转换的,其UI图会动态生成
        /// </summary>
        /// <param name="setFlag"></param>
        private void SetFSBBParaUI(bool setFlag)
        {
            #region 变量
            // The geometry here is identical to SetDABParaUI for the same frame. setFlag plays the
            // role of isFirstRun and is passed to every helper.
            double FrameWidth = this.paraFrameRec.Width;
            double FrameHeight = this.paraFrameRec.Height;

            double priLeftDown = Canvas.GetLeft(this.paraFrameRec) + 30;
            double priTopDown = Canvas.GetTop(this.paraFrameRec) + FrameHeight - 30;

            double priRight = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 - 40;

            double priRightTop = Canvas.GetTop(this.paraFrameRec) + 10;

            double priMin = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 1 / 5;
            double priRate = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 2 / 5;
            double priMax = Canvas.GetLeft(this.paraFrameRec) + 20 + (FrameWidth / 2 - 40) * 4 / 5;

            // Same values as priIMax and priIRate in SetDABParaUI, 119.6 and 53.2 for the default
            // frame. Because y grows downward, priRateTop is the higher of the two lines.
            double priMaxTop = Canvas.GetTop(this.paraFrameRec) + 10 + (FrameHeight - 40) * 3 / 5;
            double priRateTop = Canvas.GetTop(this.paraFrameRec) + 10 + (FrameHeight - 40) * 1 / 5;

            double setLeftDown = Canvas.GetLeft(this.paraFrameRec) + 30 + FrameWidth / 2;
            double setRightDown = Canvas.GetLeft(this.paraFrameRec) + FrameWidth - 20;
            double setMin = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 1 / 5;
            double setRate = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 2 / 5;
            double setMax = Canvas.GetLeft(this.paraFrameRec) + 20 + FrameWidth / 2 + (FrameWidth / 2 - 40) * 4 / 5;
            #endregion

            #region 原边侧UI曲线
            // Element names and target lists match the DAB builder, so both builders produce the
            // same set of named elements.
            SetArrowLineBlack("PriU", new Point(priLeftDown, priTopDown), new Point(priRight, priTopDown), setFlag, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetArrowLineBlack("PriI", new Point(priLeftDown, priTopDown), new Point(priLeftDown, priRightTop), setFlag, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetPath("PriI", new Point(priLeftDown, priRateTop), new Point[] { new Point(priRate, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetPath("PriU", new Point(priMax, priTopDown), new Point[] { new Point(priMax, priMaxTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            // Arc endpoints and size match the DAB version: from (priRate, priRateTop) to (priMax,
            // priMaxTop), with size FrameWidth/5 by FrameHeight/2.
            SetArc("PriUI", new Point(priRate, priRateTop), new Point(priMax, priMaxTop), new Size(FrameWidth / 5, FrameHeight / 2), setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashI", new Point(priLeftDown, priMaxTop), new Point[] { new Point(priMax, priMaxTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashUmin", new Point(priMin, priTopDown), new Point[] { new Point(priMin, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("PriDashUrate", new Point(priRate, priTopDown), new Point[] { new Point(priRate, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);

            SetTextblock("PriUI", "原边侧UI曲线", new Point(priRate - 12, priRightTop + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("PriU", "U/V", new Point(priRight - 12, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("PriI", "I/A", new Point(priLeftDown - 28, priRightTop + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            TextBlock PriMinTB = SetTextblock("PriVmin", "Vmin", new Point(priMin - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            // Primary voltage labels bind to the entry named "正向输入电压Vpri/V". First() throws if
            // that entry is absent.
            PriMinTB.SetBinding(TextBlock.TextProperty, new Binding("Min") { Source = this.dabSpecParameters.Where(n => n.Name == "正向输入电压Vpri/V").First() });
            TextBlock PriRateTB = SetTextblock("PriVrated", "Vrated", new Point(priRate - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            PriRateTB.SetBinding(TextBlock.TextProperty, new Binding("Rate") { Source = this.dabSpecParameters.Where(n => n.Name == "正向输入电压Vpri/V").First() });
            TextBlock PriMaxTB = SetTextblock("PriVmax", "Vmax", new Point(priMax - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            PriMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Max") { Source = this.dabSpecParameters.Where(n => n.Name == "正向输入电压Vpri/V").First() });
            TextBlock PriIMaxTB = SetTextblock("PriIrated", "Irated", new Point(priLeftDown - 28, priRateTop - FrameHeight / 30), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            PriIMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIpriRate")) });
            TextBlock PriIMinTB = SetTextblock("PriImin", "Imin", new Point(priLeftDown - 28, priMaxTop - FrameHeight / 30), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            PriIMinTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIpriMin")) });
            #endregion

            #region UIcurve_y2_1
            // The secondary sketch is shifted right by FrameWidth / 2 and reuses the primary
            // sketch's y coordinates.
            SetArrowLineBlack("SecU", new Point(setLeftDown, priTopDown), new Point(setRightDown, priTopDown), setFlag, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetArrowLineBlack("SecI", new Point(setLeftDown, priTopDown), new Point(setLeftDown, priRightTop), setFlag, this.Canvas_SpecPara, this.paraFrameRec, this.paraArrowLineList);
            SetPath("SecI", new Point(setLeftDown, priRateTop), new Point[] { new Point(setRate, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetPath("SecU", new Point(setMax, priTopDown), new Point[] { new Point(setMax, priMaxTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetArc("SecUI", new Point(setRate, priRateTop), new Point(setMax, priMaxTop), new Size(FrameWidth / 5, FrameHeight / 2), setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashI", new Point(setLeftDown, priMaxTop), new Point[] { new Point(setMax, priMaxTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashUmin", new Point(setMin, priTopDown), new Point[] { new Point(setMin, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);
            SetDashPath("SecDashUrate", new Point(setRate, priTopDown), new Point[] { new Point(setRate, priRateTop) }, setFlag, this.Canvas_SpecPara, this.paraPathList);

            SetTextblock("SecUI", "副边侧UI曲线", new Point(setRate - 12, priRightTop + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("SecU", "U/V", new Point(setRightDown - 12, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            SetTextblock("SecI", "I/A", new Point(setLeftDown - 32, priRightTop + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);

            TextBlock scMinTB = SetTextblock("SecVmin", "Vmin", new Point(setMin - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            // Secondary voltage labels always bind to "反向输入电压Vsec/V". Unlike the DAB builder, no
            // scheme-dependent name is chosen here.
            scMinTB.SetBinding(TextBlock.TextProperty, new Binding("Min") { Source = this.dabSpecParameters.Where(n => n.Name == "反向输入电压Vsec/V").First() });
            TextBlock scRateTB = SetTextblock("SecVrated", "Vrated", new Point(setRate - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            scRateTB.SetBinding(TextBlock.TextProperty, new Binding("Rate") { Source = this.dabSpecParameters.Where(n => n.Name == "反向输入电压Vsec/V").First() });
            TextBlock scMaxTB = SetTextblock("SecVmax", "Vmax", new Point(setMax - 6, priTopDown + 5), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            scMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Max") { Source = this.dabSpecParameters.Where(n => n.Name == "反向输入电压Vsec/V").First() });
            TextBlock scIMaxTB = SetTextblock("SecIrated", "Irated", new Point(setLeftDown - 32, priRateTop - FrameHeight / 30), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            // As in the DAB builder, the current labels mirror the Text of tbIsecRate and
            // tbIsecMin, placed FrameHeight / 30 above their level lines.
            scIMaxTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIsecRate")) });
            TextBlock scIMinTB = SetTextblock("SecImin", "Imin", new Point(setLeftDown - 32, priMaxTop - FrameHeight / 30), FrameWidth, FrameHeight, setFlag, this.Canvas_SpecPara, this.paraTextBlockList);
            scIMinTB.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = (TextBlock)(this.FindName("tbIsecMin")) });
            #endregion
        }
        #endregion
    }
}
