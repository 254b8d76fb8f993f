/*
 * Draws and reads the clock-tree diagram for one device family, and builds the ADC configuration
 * panel. SetCLKDiagramL021 places a four-input mux, four clock sources, a prescaler and two
 * outputs relative to clkFrameRec, draws their connectors, then binds the HCLK box to a converter
 * over the mux choice, the source values and the divider, with PCLK copying HCLK.
 * GetL021ClockConfigure finds the same elements again by name and copies their current state into
 * a config object, so it depends on the diagram already having been built with those exact names.
 * ShowADCConfig chooses, by the selected footprint's name, between a custom grid with mode and
 * unit combo boxes and the generic IP view. The combo box handlers then redraw the parameters for
 * one unit.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Path = System.Windows.Shapes.Path;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace PinConfig
{
    public partial class MainWindow: Window
    {


        /// <summary>
        /// Every position is a fraction of clkFrameRec.Width. For example, with a width of 960 the
        /// mux sits at left+396 and top+192 (3.3/8 and 1/5 of 960). Each element is created and
        /// then fetched back by name with First(), which throws InvalidOperationException if no
        /// element of that name is in the list. setFlag is passed unchanged to every Set* helper.
        /// </summary>
        private void SetCLKDiagramL021(bool setFlag)
        {

            // 绘制基础图形
            double clkFrameWidth = this.clkFrameRec.Width;
            List<string> rcItems = new List<string> { "4", "6", "32", "48" };
            List<string> rclItems = new List<string> { "32.768", "38.4" };

            // mux
            string muxName = "CLKSW";
            this.SetMux4(muxName, clkFrameWidth / 30, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 3.3 / 8, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 1.0 / 5), 3, true, setFlag);
            // The mux is fetched back here so its input points can anchor the source positions and
            // connectors below.
            GARLATIXMux4 clkSw = (GARLATIXMux4)this.MuxList.Where(mux => mux.Name == muxName).First();

            // xtal in
            muxName = "XTL(K)";
            this.SetCLKInputWithTB(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 1 / 8, clkSw.GetInput1().Y), "32.768", true, setFlag);
            HDSCCLKInput ipXtl = this.CLKInputList.Where(ip => ip.Name == muxName).First();
            // xth in
            muxName = "XTH(4~24M)";     
            // XTH sits one seventh of 3/5 of the width below input 1. With a width of 960 that
            // offset is 576/7, about 82.3.
            this.SetCLKInputWithTB(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 1 / 8, clkSw.GetInput1().Y + clkFrameWidth * 3 / 5 * 1 / 7), "8", false, setFlag);
            HDSCCLKInput ipXth = this.CLKInputList.Where(ip => ip.Name == muxName).First();
            // The handler is added with handledEventsToo set to true, so it still runs when an
            // earlier handler has already marked the key event handled.
            ipXth.TBox.MaxLength = 8;
            (ipXth.TBox as TextBox).AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_NumWithDot_KeyDown), true);
            // rc48 in
            muxName = "RC48M(M)";
            // The RC sources sit at 8/14 and 10/14 of 3/5 of the width below the frame top. With a
            // width of 960 those are about 329.1 and 411.4.
            this.SetCLKInputWithCB(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 1 / 8, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3 / 5 * 8 / 14), rcItems, 0, setFlag);
            HDSCCLKInput ipRcH = this.CLKInputList.Where(ip => ip.Name == muxName).First();
            // rcl in
            muxName = "RCL(K)";
            this.SetCLKInputWithCB(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 1 / 8, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3 / 5 * 10 / 14), rclItems, 0, setFlag);
            HDSCCLKInput ipRcL = this.CLKInputList.Where(ip => ip.Name == muxName).First();
            // hclk out
            muxName = "HCLK(K)";
            // HCLK and PCLK share the X at 7/8 of the width and sit at 1/3 and 2/3 of 576, that is
            // 192 and 384, for a width of 960.
            this.SetCLKOutput(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 7 / 8, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3 / 5 * 1 / 3), 6.0, true, setFlag);
            HDSCCLKOutput opHclk = this.CLKOutputList.Where(op => op.Name == muxName).First();
            // pclk out
            muxName = "PCLK(K)";
            this.SetCLKOutput(muxName, clkFrameWidth / 60, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 7 / 8, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3 / 5 * 2 / 3), 6.0, true, setFlag);
            HDSCCLKOutput opPclk = this.CLKOutputList.Where(op => op.Name == muxName).First();
            // prs div
            List<string> divItems = new List<string> { "/1",
                                                       "/2",
                                                       "/4",
                                                       "/8",
                                                       "/16",
                                                       "/32",
                                                       "/64",
                                                       "/128"};
            muxName = "HCLK_PRS";
            this.SetCLKDiv(muxName, clkFrameWidth / 40, 4, new Point(Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * (360 - 120) / 360.0, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3 / 5 * 1 / 3), divItems, 0, setFlag);
            HDSCCLKDiv divPrs = this.CLKDivList.Where(div => div.Name == muxName).First();

            // connector
            this.SetArrowLineBlack("XTL2CLKSWIn1", ipXtl.GetConnector(), clkSw.GetInput1(), setFlag);
            double horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 3.0 / 16;
            // XTH, RCH and RCL do not line up with their mux inputs. Each is routed across to its
            // own column (3/16, 4/16 and 5/16 of the width), then vertically to its input's Y, and
            // then finished with an arrow. The separate columns keep the vertical runs from
            // overlapping.
            this.SetPath("PathXTH2CLKSWIn2", ipXth.GetConnector(), new Point[] { new Point(horizontalLeft, ipXth.GetConnector().Y), new Point(horizontalLeft, clkSw.GetInput2().Y) }, setFlag);
            this.SetArrowLineBlack("ArrowXTH2CLKSWIn2", new Point(horizontalLeft, clkSw.GetInput2().Y), clkSw.GetInput2(), setFlag);
            horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 4.0 / 16;
            this.SetPath("PathRCH2CLKSWIn3", ipRcH.GetConnector(), new Point[] { new Point(horizontalLeft, ipRcH.GetConnector().Y), new Point(horizontalLeft, clkSw.GetInput3().Y) }, setFlag);
            this.SetArrowLineBlack("ArrowRCH2CLKSWIn3", new Point(horizontalLeft, clkSw.GetInput3().Y), clkSw.GetInput3(), setFlag);
            horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 5.0 / 16;
            this.SetPath("PathRCL2CLKSWIn4", ipRcL.GetConnector(), new Point[] { new Point(horizontalLeft, ipRcL.GetConnector().Y), new Point(horizontalLeft, clkSw.GetInput4().Y) }, setFlag);
            this.SetArrowLineBlack("ArrowRCL2CLKSWIn4", new Point(horizontalLeft, clkSw.GetInput4().Y), clkSw.GetInput4(), setFlag);

            this.SetArrowLineBlack("CLKSW2HclkPrs", clkSw.GetOutput(), divPrs.GetInput(), setFlag);
            this.SetArrowLineBlack("ArrowHCLKPRS2HCLK", divPrs.GetOutput(), opHclk.GetConnector(), setFlag);
            horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 1230.0 / 1600;
            // This marks the branch point on the divider output line at 1230/1600 of the width.
            // The dot has radius width/240 and is shifted right by a tenth of that radius. PCLK is
            // fed from this point, so it carries the divided clock as well.
            this.SetPoint("PointHclkPrsOut2PclkPrs", new Point(horizontalLeft + clkFrameWidth / 240 / 10, divPrs.GetOutput().Y), clkFrameWidth / 240, setFlag);
            this.SetPath("PathHclkPrsOut2Pclk", new Point(horizontalLeft, divPrs.GetOutput().Y), new Point[] { new Point(horizontalLeft, opPclk.GetConnector().Y) }, setFlag);
            this.SetArrowLineBlack("ArrowHclkPrsOut2PCLK", new Point(horizontalLeft, opPclk.GetConnector().Y), opPclk.GetConnector(), setFlag);

            // binding
            horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 119.0 / 1024;
            // These vertical segments at 119/1024 of the width run from 2/120 to 118/120 of 3/5 of
            // the width below the frame top. They are split around each input: a segment stops
            // width/120 above a connector and the next resumes width/160 below it, which leaves
            // gaps where the inputs sit.
            double horizontalTop = Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3.0 / 5 * 2.0 / 120;
            this.SetPath("In1", new Point(horizontalLeft, horizontalTop), new Point[] { new Point(horizontalLeft, ipXtl.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("In2", new Point(horizontalLeft, ipXtl.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, ipXth.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("In3", new Point(horizontalLeft, ipXth.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, ipRcH.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("In4", new Point(horizontalLeft, ipRcH.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, ipRcL.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("In5", new Point(horizontalLeft, ipRcL.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3.0 / 5 * 118.0 / 120) }, setFlag);
            // The output side repeats the same gapped vertical line at 895/1024 of the width,
            // broken around HCLK and PCLK.
            horizontalLeft = Canvas.GetLeft(this.clkFrameRec) + clkFrameWidth * 895.0 / 1024;
            this.SetPath("Out1", new Point(horizontalLeft, horizontalTop), new Point[] { new Point(horizontalLeft, opHclk.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("Out2", new Point(horizontalLeft, opHclk.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, opPclk.GetConnector().Y - clkFrameWidth / 120) }, setFlag);
            this.SetPath("Out3", new Point(horizontalLeft, opPclk.GetConnector().Y + clkFrameWidth / 160), new Point[] { new Point(horizontalLeft, Canvas.GetTop(this.clkFrameRec) + clkFrameWidth * 3.0 / 5 * 118.0 / 120) }, setFlag);

            // in range
            var inRangeXTHBinding = new Binding("Text") { Source = ipXth.TBox, Mode = BindingMode.OneWay };
            // The XTH text box's own Text drives both its Background and its ToolTip, through
            // converters given the bounds 4 and 24. Those bounds match the range in the element
            // name.
            inRangeXTHBinding.Converter = new L010XTALBackgroundBindingConverter(4, 24);
            (ipXth.TBox as TextBox).SetBinding(TextBox.BackgroundProperty, inRangeXTHBinding);
            var rangeXTHBinding = new Binding("Text") { Source = ipXth.TBox, Mode = BindingMode.OneWay };
            rangeXTHBinding.Converter = new L010XTALToolTipBindingConverter(4, 24);
            (ipXth.TBox as TextBox).SetBinding(TextBox.ToolTipProperty, rangeXTHBinding);

            // hclk multiBinding
            var clkSwRB1Binding = new Binding("IsChecked") { Source = clkSw.RadioButton1 };
            var clkSwRB2Binding = new Binding("IsChecked") { Source = clkSw.RadioButton2 };
            var clkSwRB3Binding = new Binding("IsChecked") { Source = clkSw.RadioButton3 };
            var clkSwRB4Binding = new Binding("IsChecked") { Source = clkSw.RadioButton4 };
            var xtlBinding = new Binding("Text") { Source = ipXtl.TBox };
            var xthBinding = new Binding("Text") { Source = ipXth.TBox };
            var rcLHBinding = new Binding("Text") { Source = ipRcH.CBox };
            var rcLLBinding = new Binding("Text") { Source = ipRcL.CBox };
            var divPrsBinding = new Binding("Text") { Source = divPrs.CBox };
            // The converter receives values in the order they are added: four IsChecked flags,
            // then the XTL, XTH, RCH and RCL texts, then the divider text. Reordering the Add
            // calls changes what each position means to the converter.
            MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };

            multiBinding.Bindings.Add(clkSwRB1Binding);
            multiBinding.Bindings.Add(clkSwRB2Binding);
            multiBinding.Bindings.Add(clkSwRB3Binding);
            multiBinding.Bindings.Add(clkSwRB4Binding);
            multiBinding.Bindings.Add(xtlBinding);
            multiBinding.Bindings.Add(xthBinding);
            multiBinding.Bindings.Add(rcLHBinding);
            multiBinding.Bindings.Add(rcLLBinding);
            multiBinding.Bindings.Add(divPrsBinding);
            multiBinding.Converter = new L110HClkMultiBindingConverter();
            (opHclk.TBox as TextBox).SetBinding(TextBox.TextProperty, multiBinding);

            // pclk binding
            var pclkBinding = new Binding("Text") { Source = opHclk.TBox };
            (opPclk.TBox as TextBox).SetBinding(TextBox.TextProperty, pclkBinding);

        }


        /// <summary>
        /// The lookup names must match those used in SetCLKDiagramL021 exactly. If the diagram has
        /// not been built, First() throws.
        /// </summary>
        public L015ClockConfigure GetL021ClockConfigure()
        {
            L015ClockConfigure clkCofig = new L015ClockConfigure();
            GARLATIXMux4 clkSw = (GARLATIXMux4)this.MuxList.Where(mux => mux.Name == "CLKSW").First();
            HDSCCLKInput ipXtl = this.CLKInputList.Where(ip => ip.Name == "XTL(K)").First();
            HDSCCLKInput ipXth = this.CLKInputList.Where(ip => ip.Name == "XTH(4~24M)").First();
            HDSCCLKInput ipRcH = this.CLKInputList.Where(ip => ip.Name == "RC48M(M)").First();
            HDSCCLKInput ipRcL = this.CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv divPrs = this.CLKDivList.Where(div => div.Name == "HCLK_PRS").First();
            HDSCCLKOutput opHclk = this.CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput opPclk = this.CLKOutputList.Where(op => op.Name == "PCLK(K)").First();
            // IsChecked.Value throws if IsChecked is null. Whenever none of the first three
            // buttons is checked, the result is "RCL", whatever the fourth button's state.
            if (clkSw.RadioButton1.IsChecked.Value)
                clkCofig.CLKSW = "XTL";
            else if (clkSw.RadioButton2.IsChecked.Value)
                clkCofig.CLKSW = "XTH";
            else if (clkSw.RadioButton3.IsChecked.Value)
                clkCofig.CLKSW = "RCH";
            else
                clkCofig.CLKSW = "RCL";
            clkCofig.XTL = ipXtl.TBox.Text;
            clkCofig.XTH = ipXth.TBox.Text;
            clkCofig.RCH = ipRcH.CBox.Text;
            clkCofig.RCL = ipRcL.CBox.Text;
            // The divider text is rewritten so that, for example, "/8" becomes "PRS8".
            clkCofig.HCLKPrs = divPrs.CBox.Text.Replace("/", "PRS");
            // HCLK and PCLK are read from the displayed text, which is the multibinding
            // converter's output.
            clkCofig.HCLK = opHclk.TBox.Text;
            clkCofig.PCLK = opPclk.TBox.Text;

            return clkCofig;
        }

        /// <summary>
        /// Adds the button's Tag text to the allowed values of the input-signal parameter, or
        /// removes it when resetFlag is true. This happens only for footprints whose name contains
        /// the part string tested. For any other footprint the method does nothing.
        /// </summary>
        private void UpdateADCConfig(Button bin, bool resetFlag)
        {
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                IPParameter mPara;
                // The parameter is checked for first, so a missing entry logs a red message and
                // returns instead of throwing from First().
                bool SeachADCModelBool = adcConfigOb.Where(adc => adc.Name == "输入信号选择").Count() > 0;
                if (SeachADCModelBool)
                {
                    mPara = adcConfigOb.Where(adc => adc.Name == "输入信号选择").First();
                }
                else
                {
                    mPara = null;
                    LogInfo("未能找到ADC模块输入信号选择的配置", Brushes.Red);
                    return;
                }
                if (resetFlag) mPara.ValueItems.Remove(bin.Tag.ToString());
                else mPara.ValueItems.Add(bin.Tag.ToString());

            }

        }
        /// <summary>
        /// ADC模块配置
        /// </summary>
        private void ShowADCConfig()
        {

            // Only footprints whose name contains one of these part strings get the custom grid. A
            // name that matches none of them and not the later string leaves the panel unchanged.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // This rebuilds stackPanel_ModuleConfig and re-registers the named ADC panels
                // before the combo boxes are added.
                SetM010ADCConfigGrid();
                ComboBox cbbModuleMode = new ComboBox();
                cbbModuleMode.FontSize = 12;
                cbbModuleMode.Width = 60;
                cbbModuleMode.Margin = new Thickness(3, 4, 12, 12);
                // With Dock.Right, each child added later sits to the left of the earlier ones.
                // Reading left to right, the result is: mode label, mode combo box, unit label,
                // unit combo box.
                DockPanel.SetDock(cbbModuleMode, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(cbbModuleMode);
                cbbModuleMode.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(ADCModelSelectionChanged), true);

                Binding adcModelBindingValueItems = new Binding("ValueItems");
                var mPara = adcConfigOb.Where(ipParameter => ipParameter.Name == "模块单元").First();
                adcModelBindingValueItems.Source = mPara;
                cbbModuleMode.SetBinding(ComboBox.ItemsSourceProperty, adcModelBindingValueItems);
                Binding adcModelBindingProp = new Binding("Value");
                adcModelBindingProp.Source = adcConfigOb.Where(ipParameter => ipParameter.Name == "模块单元").First();
                cbbModuleMode.SetBinding(ComboBox.TextProperty, adcModelBindingProp);
                TextBlock tbModuleModel = new TextBlock();
                tbModuleModel.FontSize = 14;
                tbModuleModel.Text = "模块单元：";
                tbModuleModel.Margin = new Thickness(3, 6, 3, 3);
                DockPanel.SetDock(tbModuleModel, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(tbModuleModel);
                ComboBox cbbADCMode = new ComboBox();
                cbbADCMode.FontSize = 12;
                cbbADCMode.Width = 60;
                cbbADCMode.Margin = new Thickness(3, 4, 12, 12);
                DockPanel.SetDock(cbbADCMode, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(cbbADCMode);
                cbbADCMode.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(ADCModeSelectionChanged), true);
                // The mode combo box is bound in the same way to the mode parameter's ValueItems
                // and Value.
                Binding adcModeBindingValueItems = new Binding("ValueItems");
                adcModeBindingValueItems.Source = adcConfigOb.Where(ipParameter => ipParameter.Name == "工作模式").First(); 
                cbbADCMode.SetBinding(ComboBox.ItemsSourceProperty, adcModeBindingValueItems);
                Binding adcModeBindingProp = new Binding("Value");
                adcModeBindingProp.Source = adcConfigOb.Where(ipParameter => ipParameter.Name == "工作模式").First();
                cbbADCMode.SetBinding(ComboBox.TextProperty, adcModeBindingProp);
                TextBlock tbADModel = new TextBlock();
                tbADModel.FontSize = 14;
                tbADModel.Text = "工作模式：";
                tbADModel.Margin = new Thickness(3, 6, 3, 3);
                DockPanel.SetDock(tbADModel, Dock.Right);
                dockPanel_ModuleConfig.Children.Add(tbADModel);
            }
            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                ShowIPConfig("ADC");
            }
        }

        /// <summary>
        /// Only the two recognised strings change ADCSync; any other selection leaves its previous
        /// value. Either way the unit resets to "ADC1" and that unit is redrawn with the current
        /// ADCSync.
        /// </summary>
        void ADCModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbb = sender as ComboBox;
            if (cbb.SelectedItem.ToString() == "独立")
            {
                ADCSync = false;
            }
            else if (cbb.SelectedItem.ToString() == "协同")
            {
                ADCSync = true;
            }
            var adcModelBindingProp = adcConfigOb.Where(ipParameter => ipParameter.Name == "模块单元").First();
            // This Value is the source of the unit combo box's Text binding, so the displayed unit
            // follows it when the parameter reports the change.
            adcModelBindingProp.Value = "ADC1";
            ShowM010ADCParameterConfig("ADC1", ADCSync);
        }

        void ADCModelSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbb = sender as ComboBox;
            // Only a non-empty selection triggers a redraw. The current ADCSync, set by the mode
            // handler, is passed along.
            if (cbb.SelectedItem.ToString() != string.Empty)
            {
                ShowM010ADCParameterConfig(cbb.SelectedItem.ToString(), ADCSync);
            }
        }
        private void SetM010ADCConfigGrid()
        {
            try
            {
                this.UnregisterName("stackPanel_ADCConfig");
                this.UnregisterName("stackPanel_ADCCH");
            }
            catch { }
            stackPanel_ModuleConfig.Children.Clear();
            Grid adcConfigGrid = new Grid();
            adcConfigGrid.Margin = new Thickness(3);
            // The grid's height follows stackPanel_ModuleConfig's ActualHeight through
            // ModuleConfigHeightConverter.
            Binding adcHeightBinding = new Binding("ActualHeight");
            adcHeightBinding.Source = this.stackPanel_ModuleConfig;
            adcHeightBinding.Converter = new ModuleConfigHeightConverter();
            adcHeightBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            adcConfigGrid.SetBinding(Grid.HeightProperty, adcHeightBinding);
            // Rows are 2*, a fixed 3 for the splitter, then 1*. With 300 of height, the star rows
            // get 198 and 99 of the remaining 297.
            adcConfigGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Star) });

            adcConfigGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3) });
            adcConfigGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            StackPanel adcConfigStackPanel = new StackPanel();
            this.RegisterName("stackPanel_ADCConfig", adcConfigStackPanel);
            // The config stack panel is left in row 0 by default. The splitter goes in row 1 and
            // the channel panel in row 2.
            adcConfigGrid.Children.Add(adcConfigStackPanel);

            GridSplitter adcGridSplitter = new GridSplitter();
            adcGridSplitter.Style = this.Resources["IPSplitterStyle"] as Style;
            adcConfigGrid.Children.Add(adcGridSplitter);
            Grid.SetRow(adcGridSplitter, 1);

            StackPanel adcChannelStackPanel = new StackPanel();
            this.RegisterName("stackPanel_ADCCH", adcChannelStackPanel);
            adcConfigGrid.Children.Add(adcChannelStackPanel);
            Grid.SetRow(adcChannelStackPanel, 2);
            stackPanel_ModuleConfig.Children.Add(adcConfigGrid);
        }
    }
}
