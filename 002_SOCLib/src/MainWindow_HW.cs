/*
 * Builds and shows the hardware-parameter page for the selected converter scheme: a framed circuit
 * diagram on Canvas_HW and an editable parameter table below it. DABHWInit fills the shared
 * dabHWIPConfigOb collection with default components and ADC sampling coefficients for the current
 * scheme. ShowHWParameters then clears the canvas, draws the diagram and calls GetACDCHWLC, which
 * copies component values from named diagram TextBlocks into the collection. Last, it binds the
 * collection to a generated ListView. The Get* event handlers keep single entries in step with
 * their diagram TextBlocks, writing both Value and ValueBuf so that DABHWReset restores the
 * diagram value.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace SOCLib
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds dabHWIPConfigOb from scratch for selectedSchemeD. Each IPParameter gets a name,
        /// a value and the same text again as its buffered copy, which DABHWReset later restores.
        /// DAB and four-switch buck/boost need an exact ID match; the AC/DC and LLC branches match
        /// a substring, so one branch covers several scheme IDs. An ID that matches no branch
        /// leaves the collection empty, with En still set.
        /// </summary>
        private void DABHWInit()
        {
            dabHWIPConfigOb.Name = "HWIPConfig";
            // Clearing first keeps entries from a previously selected scheme from mixing with the
            // new defaults when the scheme changes.
            dabHWIPConfigOb.Clear();
            dabHWIPConfigOb.En = true;
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                // In the DAB branch no entry passes the trailing false argument. The other
                // branches pass it only for component values that the diagram handlers below
                // overwrite.
                dabHWIPConfigOb.Add(new IPParameter("电感L1/uH", "90", "90"));
                dabHWIPConfigOb.Add(new IPParameter("变压器匝比/N:M", "8", "8"));
                dabHWIPConfigOb.Add(new IPParameter("原边电容值C1/mF", "0.44", "0.44"));
                dabHWIPConfigOb.Add(new IPParameter("副边电容值C2/mF", "4.08", "4.08"));
                dabHWIPConfigOb.Add(new IPParameter("原边电流采样电阻R1/Ω", "0.005", "0.005"));
                dabHWIPConfigOb.Add(new IPParameter("副边电流采样电阻R2/Ω", "0.001", "0.001"));
                dabHWIPConfigOb.Add(new IPParameter("原边电压采样系数gain", "0.131879534", "0.131879534"));
                dabHWIPConfigOb.Add(new IPParameter("原边电压采样偏置offset", "0.0", "0.0"));
                dabHWIPConfigOb.Add(new IPParameter("副边电压采样系数gain", "0.0169189453", "0.0169189453"));
                dabHWIPConfigOb.Add(new IPParameter("副边电压采样偏置offset", "0.0", "0.0"));
                dabHWIPConfigOb.Add(new IPParameter("原边电流采样系数gain", "0.0039300686", "0.0039300686"));
                // Offsets follow the y=gain*(x+offset) formula shown under the table. With gain
                // 0.0039300686 and offset -2048, an ADC count of 2048 reads as 0 and a count of
                // 3048 reads as about 3.93.
                dabHWIPConfigOb.Add(new IPParameter("原边电流采样偏置offset", "-2048.0", "-2048.0"));
                dabHWIPConfigOb.Add(new IPParameter("副边电流采样系数gain", "0.017724609375", "0.017724609375"));
                dabHWIPConfigOb.Add(new IPParameter("副边电流采样偏置offset", "-2048.0", "-2048.0"));
            }
            // Every AC/DC variant gets the inductor and the sampling coefficients, but only one of
            // the two capacitors. Its name must match exactly the name that GetACDCHWLC and the
            // capacitor handlers search for, otherwise their First() calls throw.
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                dabHWIPConfigOb.Add(new IPParameter("电感L/uH", "220.0", "220.0", false));
                // An ID can contain both markers and then receives both capacitors. With neither
                // marker, GetACDCHWLC only updates the inductor.
                if (selectedSchemeD.ID.Contains("CCM_Inverter")) dabHWIPConfigOb.Add(new IPParameter("AC滤波器电容值C1/uF", "3.14","3.14", false));
                if (selectedSchemeD.ID.Contains("CCM_PFC")) dabHWIPConfigOb.Add(new IPParameter("DC电容值C2/uF", "0.44","0.44", false));
                dabHWIPConfigOb.Add(new IPParameter("AC电压采样系数gain", "0.0048707952", "0.0048707952"));
                dabHWIPConfigOb.Add(new IPParameter("AC电压采样偏置offset", "0.0", "0.0"));
                dabHWIPConfigOb.Add(new IPParameter("DC电压采样系数gain", "0.0061116360", "0.0061116360"));
                dabHWIPConfigOb.Add(new IPParameter("DC电压采样偏置offset", "0.0", "0.0"));
                dabHWIPConfigOb.Add(new IPParameter("L1电流采样系数gain", "0.05", "0.05"));
                dabHWIPConfigOb.Add(new IPParameter("L1电流采样偏置offset", "-2048.0", "-2048.0"));
                dabHWIPConfigOb.Add(new IPParameter("L2电流采样系数gain", "0.05", "0.05"));
                dabHWIPConfigOb.Add(new IPParameter("L2电流采样偏置offset", "-2048.0", "-2048.0"));
                dabHWIPConfigOb.Add(new IPParameter("AC电流采样系数gain", "0.033", "0.033"));
                dabHWIPConfigOb.Add(new IPParameter("AC电流采样偏置offset", "-2048.0", "-2048.0"));
            }
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                // These five names are the targets of GetACDCHWLC and the GetLLCHW* handlers;
                // renaming one here without changing them makes First() throw.
                dabHWIPConfigOb.Add(new IPParameter("谐振电感Lr/uH", "22.20","22.20", false));
                dabHWIPConfigOb.Add(new IPParameter("激磁电感Lm/uH", "111.00", "111.00", false));
                dabHWIPConfigOb.Add(new IPParameter("变压器匝比N/M", "8", "8", false));
                dabHWIPConfigOb.Add(new IPParameter("谐振腔电容值Cr/nF", "28.53","28.53", false));
                dabHWIPConfigOb.Add(new IPParameter("输出电容值C/uF", "390.63","390.63", false));
                dabHWIPConfigOb.Add(new IPParameter("输出电流采样电阻Rs/Ω", "0.00025", "0.00025"));
                dabHWIPConfigOb.Add(new IPParameter("输入电压采样系数gain", "0.117049", "0.117049"));
                dabHWIPConfigOb.Add(new IPParameter("输入电压采样偏置offset", "0.00", "0.00"));
                dabHWIPConfigOb.Add(new IPParameter("输出电压采样系数gain", "0.016127828", "0.016127828"));
                dabHWIPConfigOb.Add(new IPParameter("输出电压采样偏置offset", "0.00", "0.00"));
                dabHWIPConfigOb.Add(new IPParameter("输出电流采样系数gain", "0.0155", "0.0155"));
                dabHWIPConfigOb.Add(new IPParameter("输出电流采样偏置offset", "-0.5375", "-0.5375"));
            }
            // Lr here has a different name from the LLC resonant inductor, although both are read
            // from a TextBlock named tbLr (see GetFSBBHWLr).
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                dabHWIPConfigOb.Add(new IPParameter("电感Lr/uH", "4.64","4.64", false));
                dabHWIPConfigOb.Add(new IPParameter("Mosfet的ZVS电流", "1.60", "1.60", false));
                dabHWIPConfigOb.Add(new IPParameter("正向输入电容值C1/uF", "187.50","187.50", false));
                dabHWIPConfigOb.Add(new IPParameter("反向输入电容值C2/uF", "187.50", "187.50", false));
                dabHWIPConfigOb.Add(new IPParameter("正向电流采样电阻Rc1/Ω", "0.005", "0.005"));
                dabHWIPConfigOb.Add(new IPParameter("反向电流采样电阻Rc2/Ω", "0.005", "0.005"));
                dabHWIPConfigOb.Add(new IPParameter("正向电压采样系数gain", "0.019849", "0.019849"));
                dabHWIPConfigOb.Add(new IPParameter("正向电压采样偏置offset", "0.00", "0.00"));
                dabHWIPConfigOb.Add(new IPParameter("反向电压采样系数gain", "0.019849", "0.019849"));
                dabHWIPConfigOb.Add(new IPParameter("反向电压采样偏置offset", "0.00", "0.00"));
                dabHWIPConfigOb.Add(new IPParameter("正向电流采样系数gain", "0.006829919", "0.006829919"));
                // With gain 0.006829919 and offset -12.4014, an ADC count of 12.4014 maps to 0. A
                // count of 1012.4014 maps to about 6.83.
                dabHWIPConfigOb.Add(new IPParameter("正向电流采样偏置offset", "-12.4014", "-12.4014"));
                dabHWIPConfigOb.Add(new IPParameter("反向电流采样系数gain", "0.006829919", "0.006829919"));
                dabHWIPConfigOb.Add(new IPParameter("反向电流采样偏置offset", "-12.4014", "-12.4014"));
            }
        }

        /// <summary>
        /// Undoes user edits by copying each entry's buffered value back into Value. Because the
        /// diagram handlers overwrite ValueBuf too, reset returns to the last diagram value rather
        /// than to the DABHWInit default.
        /// </summary>
        private void DABHWReset()
        {
            foreach(var ip in dabHWIPConfigOb)
            {
                ip.Value = ip.ValueBuf;
            }
        }

        //绘制方案框图
        private void ShowHWParameters(Scheme scheme)
        {
            // Clearing must come first: SetHWParaFram adds the same hwFrameRec instance again, and
            // WPF rejects an element that is still a child of the canvas.
            ClearHWParameters();
            //绘制方框
            SetHWParaFram();
            //绘制 原理、框图、配置 等
            if (scheme.ID == "隔离DC/DC: DAB")
                SetDABDiagram(true, Canvas_HW, hwFrameRec, hwMosfetList, hwInductanceList, hwTransformerList, hwCapacityList, hwCoilList, hwLabelBoxList, hwTriangleList,
                hwArrowLineList, hwPathList, hwEllipseList);
            // AC/DC and LLC take the same substring tests that DABHWInit uses, so the drawing and
            // the parameter set stay matched for every variant ID. Those two diagrams also receive
            // the scheme itself.
            if (scheme.ID.Contains("AC<->DC: CCM: "))
                SetAcDCDiagram(true, Canvas_HW, hwFrameRec, hwMosfetList, hwInductanceList, hwTransformerList, hwCapacityList, hwCoilList, hwLabelBoxList, hwTriangleList, hwlSigamaList,
                hwArrowLineList, hwPathList, hwEllipseList,hwTextBlockList,scheme);
            if (scheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
                SetLLCDiagram(true, Canvas_HW, hwFrameRec, hwMosfetList, hwInductanceList, hwTransformerList, hwCapacityList, hwCoilList, hwLabelBoxList, hwTriangleList, hwlSigamaList,
                hwArrowLineList, hwPathList, hwEllipseList, hwTextBlockList, scheme);
            if (scheme.ID == "非隔离DC/DC: 四开关buck/boost")
                SetBBDiagram(true, Canvas_HW, hwFrameRec, hwMosfetList, hwInductanceList, hwTransformerList, hwCapacityList, hwCoilList, hwLabelBoxList, hwTriangleList,
                hwArrowLineList, hwPathList, hwEllipseList, hwTextBlockList);
            // GetACDCHWLC reads TextBlocks through FindName, so their names must already be
            // registered when it runs. It also needs dabHWIPConfigOb built by DABHWInit for the
            // same scheme, or First() throws.
            GetACDCHWLC();

            // The table binds to the live collection, so values copied in by GetACDCHWLC just
            // above appear immediately.
            ShowIPConfig(dabHWIPConfigOb,stackPanel_HWConfig);
            // Explains the gain/offset pairs. With L1 gain 0.05 and offset -2048, an ADC count of
            // 3048 gives 0.05*(3048-2048)=50.
            textBlock_HWConfig.Text = "注: y=gain*(x+offset) x: ADC采样数字量 y: 采样量";
        }

        /// <summary>
        /// Copies every diagram-editable value for the current scheme into the parameter collection
        /// at once, setting both Value and ValueBuf. The per-value handlers below do the same one
        /// entry at a time. The chosen branches follow selectedSchemeD, not a passed-in scheme.
        /// </summary>
        private void GetACDCHWLC()
        {//该函数在显示方框图的时候单独调用，也就是当切换方案时加载整体电容和电感
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                // If no element of that name is registered, the as-cast yields null and .Text
                // throws a NullReferenceException.
                var tmpStr = (this.FindName("tbL") as TextBlock).Text;
                var model = dabHWIPConfigOb.Where(ip => ip.Name == "电感L/uH").First();
                model.Value = model.ValueBuf = tmpStr;
                if (selectedSchemeD.ID.Contains("CCM_PFC"))
                {
                    tmpStr = (this.FindName("tbCbus") as TextBlock).Text;
                    model = dabHWIPConfigOb.Where(ip => ip.Name == "DC电容值C2/uF").First();
                    model.Value = model.ValueBuf = tmpStr;
                }
                if (selectedSchemeD.ID.Contains("CCM_Inverter"))
                {
                    tmpStr = (this.FindName("tbCinv") as TextBlock).Text;
                    model = dabHWIPConfigOb.Where(ip => ip.Name == "AC滤波器电容值C1/uF").First();
                    model.Value = model.ValueBuf = tmpStr;
                }
            }
            // The LLC diagram reads its bus capacitor from tbCBus (capital B), while the AC/DC PFC
            // branch reads tbCbus; the two names are distinct lookups.
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                var tmpStr = (this.FindName("tbLr") as TextBlock).Text;
                var model = dabHWIPConfigOb.Where(ip => ip.Name == "谐振电感Lr/uH").First();
                model.Value = model.ValueBuf = tmpStr;
                tmpStr = (this.FindName("tbLm") as TextBlock).Text;
                model = dabHWIPConfigOb.Where(ip => ip.Name == "激磁电感Lm/uH").First();
                model.Value = model.ValueBuf = tmpStr;
                tmpStr = (this.FindName("tbN") as TextBlock).Text;
                model = dabHWIPConfigOb.Where(ip => ip.Name == "变压器匝比N/M").First();
                model.Value = model.ValueBuf = tmpStr;
                tmpStr = (this.FindName("tbCr") as TextBlock).Text;
                model = dabHWIPConfigOb.Where(ip => ip.Name == "谐振腔电容值Cr/nF").First();
                model.Value = model.ValueBuf = tmpStr;
                tmpStr = (this.FindName("tbCBus") as TextBlock).Text;
                model = dabHWIPConfigOb.Where(ip => ip.Name == "输出电容值C/uF").First();
                model.Value = model.ValueBuf = tmpStr;
            }
        }
        /// <summary>
        /// Handler for the AC/DC inductor TextBlock. The scheme-ID guard makes it a no-op under
        /// other schemes, so it is harmless if it fires after a scheme change.
        /// </summary>
        private void GetACDCHWL(object sender, EventArgs e)
        {
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {//电感上的文本框的句柄
                var tmpStr = (this.FindName("tbL") as TextBlock).Text;
                var model = dabHWIPConfigOb.Where(ip => ip.Name == "电感L/uH").First();
                model.Value = model.ValueBuf = tmpStr;
            }
        }

        /// <summary>
        /// Both guards are needed: only IDs with the CCM_PFC marker have a "DC电容值C2/uF" entry, and
        /// First() would throw without it.
        /// </summary>
        private void GetACDCHWPFCC(object sender, EventArgs e)
        {
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                if(selectedSchemeD.ID.Contains("CCM_PFC"))
                {
                    var tmpStr = (this.FindName("tbCbus") as TextBlock).Text;
                    var model = dabHWIPConfigOb.Where(ip => ip.Name == "DC电容值C2/uF").First();
                    model.Value = model.ValueBuf = tmpStr;
                }
            }
        }

        /// <summary>
        /// Mirrors GetACDCHWPFCC for the inverter's AC filter capacitor, guarded the same way.
        /// </summary>
        private void GetACDCHWInvC(object sender, EventArgs e)
        {
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                if (selectedSchemeD.ID.Contains("CCM_Inverter"))
                {
                    var tmpStr = (this.FindName("tbCinv") as TextBlock).Text;
                    var model = dabHWIPConfigOb.Where(ip => ip.Name == "AC滤波器电容值C1/uF").First();
                    model.Value = model.ValueBuf = tmpStr;
                }
            }
        }
        /// <summary>
        /// Unlike the AC/DC handlers, the LLC handlers check no scheme ID. They rely on firing only
        /// while LLC parameters are loaded, because First() throws when the named entry is absent.
        /// </summary>
        private void GetLLCHWLr(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbLr") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "谐振电感Lr/uH").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        private void GetLLCHWLm(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbLm") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "激磁电感Lm/uH").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        private void GetLLCHWn(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbN") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "变压器匝比N/M").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        private void GetLLCHWCr(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbCr") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "谐振腔电容值Cr/nF").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        private void GetLLCHWCBus(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbCBus") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "输出电容值C/uF").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        /// <summary>
        /// Reads the same tbLr name as GetLLCHWLr but writes to "电感Lr/uH". Which handler runs
        /// decides which entry receives the value, and each throws if its target entry is missing.
        /// </summary>
        private void GetFSBBHWLr(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbLr") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "电感Lr/uH").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        private void GetFSBBHWIzvs(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbIzvs") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "Mosfet的ZVS电流").First();
            model.Value = model.ValueBuf = tmpStr;
        }

        /// <summary>
        /// A single diagram field drives both the forward and the reverse input capacitance, so C1
        /// and C2 always end up with the same text after this handler runs.
        /// </summary>
        private void GetFSBBHWC(object sender, EventArgs e)
        {
            var tmpStr = (this.FindName("tbC") as TextBlock).Text;
            var model = dabHWIPConfigOb.Where(ip => ip.Name == "正向输入电容值C1/uF").First();
            model.Value = model.ValueBuf = tmpStr;
            model = dabHWIPConfigOb.Where(ip => ip.Name == "反向输入电容值C2/uF").First();
            model.Value = model.ValueBuf = tmpStr;
        }
        /// <summary>
        /// Empties the canvas, every shape-tracking list and the config panel, so the next diagram
        /// and table start from nothing. hwFrameRec itself is kept and only detached by the canvas
        /// clear.
        /// </summary>
        private void ClearHWParameters()
        {
            Canvas_HW.Children.Clear();
            hwMosfetList.Clear();
            hwInductanceList.Clear();
            hwTransformerList.Clear();
            hwCapacityList.Clear();
            hwCoilList.Clear();
            hwLabelBoxList.Clear();
            hwTriangleList.Clear();
            hwlSigamaList.Clear();
            hwArrowLineList.Clear();
            hwPathList.Clear();
            hwEllipseList.Clear();
            hwTextBlockList.Clear();
            stackPanel_HWConfig.Children.Clear();
            textBlock_HWConfig.Text = string.Empty;
        }
        /// <summary>
        /// The frame is fixed at 686x436 placed at (10,10), so it spans canvas coordinates 10 to
        /// 696 horizontally and 10 to 446 vertically.
        /// </summary>
        private void SetHWParaFram()
        {
            double frameWidth = 686.0;
            double frameHeight = 436.0;
            hwFrameRec.Width = frameWidth;
            hwFrameRec.Height = frameHeight;
            hwFrameRec.Stroke = Brushes.Black;
            Canvas.SetLeft(hwFrameRec, 10.0);
            Canvas.SetTop(hwFrameRec, 10.0);
            Canvas_HW.Children.Add(hwFrameRec);
        }
        /// <summary>
        /// Builds a two-column name/value table over the given collection and appends it to the
        /// panel. The table's height tracks the panel's ActualHeight through
        /// ModuleConfigHeightConverter. The collection is bound, not copied, so edits in the table
        /// write back into the same IPParameter objects that DABHWReset and the handlers use.
        /// </summary>
        private void ShowIPConfig(GARLATIXOb<IPParameter> iPParameters, StackPanel stackPanel)
        {
            ListView listView = new ListView();
            listView.Margin = new Thickness(5.0);
            listView.FontSize = 12;
            // The height comes from the panel's ActualHeight. The converter adjusts that value and
            // the result is applied to the ListView's Height whenever the panel is resized.
            var bindObject = new Binding("ActualHeight");
            bindObject.Source = stackPanel;
            bindObject.Converter = new ModuleConfigHeightConverter();
            bindObject.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView.SetBinding(ListView.HeightProperty, bindObject);
            listView.ItemsSource = iPParameters;

            GridView gridView = new GridView();
            GridViewColumn gridViewColumn1 = new GridViewColumn();
            gridViewColumn1.Header = "名称";
            gridViewColumn1.Width = 180;
            gridViewColumn1.DisplayMemberBinding = new Binding("Name");
            gridView.Columns.Add(gridViewColumn1);

            GridViewColumn gridViewColumn2 = new GridViewColumn();
            gridViewColumn2.Header = "配置";
            gridViewColumn2.Width = 230;

            // The factory is a template, so each row gets its own TextBox, built when the row is
            // shown and bound to that row's IPParameter.
            var dataTemplateColumn = new FrameworkElementFactory(typeof(TextBox));
            dataTemplateColumn.SetValue(TextBox.WidthProperty, (double)200);
            dataTemplateColumn.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            // Width 200 fits inside the 230-wide column. Text is forced to upper case and input is
            // capped at 23 characters.
            dataTemplateColumn.SetValue(TextBox.StyleProperty, Resources["IPTextStyle"] as Style);
            //bind text
            dataTemplateColumn.SetValue(TextBox.MaxLengthProperty, 23);
            // Tag carries the parameter name so the shared key and text-changed handlers can tell
            // which row raised the event. IsEnabled follows ValueEn, which makes some rows
            // read-only.
            dataTemplateColumn.SetBinding(TextBox.TagProperty, new Binding("Name"));
            dataTemplateColumn.SetBinding(TextBox.TextProperty, new Binding("Value"));
            dataTemplateColumn.SetBinding(TextBox.IsEnabledProperty, new Binding("ValueEn"));
            //input filter
            dataTemplateColumn.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_NumWithDot_KeyDown), true);
            // Registered with handledEventsToo true, so these handlers run even when another
            // handler has already marked the event handled.
            dataTemplateColumn.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(this.TextBoxTextChanged), true);

            DataTemplate cellTemplateColumn = new DataTemplate
            {
                VisualTree = dataTemplateColumn
            };
            gridViewColumn2.CellTemplate = cellTemplateColumn;

            gridView.Columns.Add(gridViewColumn2);

            listView.View = gridView;
            stackPanel.Children.Add(listView);
        }
        /// <summary>
        /// Builds, but does not attach, a three-column table: a name label plus two ComboBoxes
        /// bound to Value/ValueItems and ValueBuf/ValueBufItems. The caller places the returned
        /// ListView.
        /// </summary>
        private ListView AddComboBoxListView(string firstHeaderName, string secondHeaderNaem, string thirdHeaderName, GARLATIXOb<IPParameter> lvSrc,
        bool showHeaderFlag)
        {
            ListView listView = new ListView();
            listView.Margin = new Thickness(0, 0, 0, 0);
            listView.FontSize = 12;

            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();
            // When headers are hidden, the header row takes the myHeaderStyle resource; a missing
            // resource leaves the style null.
            if(showHeaderFlag == false) gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;

            GridViewColumn gridViewColumn1 = new GridViewColumn();
            gridViewColumn1.Header = firstHeaderName;
            gridViewColumn1.Width = 160;

            var dataTemplateColumn = new FrameworkElementFactory(typeof(TextBlock));
            dataTemplateColumn.SetValue(TextBlock.WidthProperty, (double)150);
            // Name, Text and ToolTip all derive from the Name property through
            // NameConfigTooltipConverter. The ToolTip uses the converter built with false, so its
            // text can differ from the visible label.
            dataTemplateColumn.SetBinding(TextBlock.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            dataTemplateColumn.SetBinding(TextBlock.TextProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            dataTemplateColumn.SetBinding(TextBlock.ToolTipProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });

            DataTemplate cellTemplateColumn = new DataTemplate
            {
                VisualTree = dataTemplateColumn
            };
            gridViewColumn1.CellTemplate = cellTemplateColumn;

            gridView.Columns.Add(gridViewColumn1);

            GridViewColumn gridViewColumn2 = new GridViewColumn();
            gridViewColumn2.Header = secondHeaderNaem;
            gridViewColumn2.Width = 163;

            dataTemplateColumn = new FrameworkElementFactory(typeof(ComboBox));
            // TextBlock.WidthProperty and TextBlock.NameProperty resolve to the FrameworkElement
            // properties, so they size and name the ComboBox as well.
            dataTemplateColumn.SetValue(TextBlock.WidthProperty, (double)150);
            dataTemplateColumn.SetBinding(TextBlock.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            dataTemplateColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            dataTemplateColumn.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            dataTemplateColumn.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
            // Only the Value ComboBox raises EMBInputSelectionChanged. Selection changes in the
            // ValueBuf column trigger no handler.
            dataTemplateColumn.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(EMBInputSelectionChanged), true);

            cellTemplateColumn = new DataTemplate
            {
                VisualTree = dataTemplateColumn
            };
            gridViewColumn2.CellTemplate = cellTemplateColumn;

            gridView.Columns.Add(gridViewColumn2);

            GridViewColumn gridViewColumn3 = new GridViewColumn();
            gridViewColumn3.Header = thirdHeaderName;
            gridViewColumn3.Width = 163;

            dataTemplateColumn = new FrameworkElementFactory(typeof(ComboBox));
            dataTemplateColumn.SetValue(TextBlock.WidthProperty, (double)150);
            dataTemplateColumn.SetBinding(TextBlock.NameProperty, new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            // The third column lists ValueBufItems and shows ValueBuf, and it has no enable
            // binding of its own.
            dataTemplateColumn.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueBufItems"));
            dataTemplateColumn.SetBinding(ComboBox.TextProperty, new Binding("ValueBuf"));
            // Visibility follows ValueBufEn, so rows can hide the buffered-value ComboBox entirely
            // instead of merely disabling it.
            dataTemplateColumn.SetBinding(ComboBox.VisibilityProperty, new Binding("ValueBufEn"));

            cellTemplateColumn = new DataTemplate
            {
                VisualTree = dataTemplateColumn
            };
            gridViewColumn3.CellTemplate = cellTemplateColumn;

            gridView.Columns.Add(gridViewColumn3);

            listView.View = gridView;
            return listView;
        }
    }
}
