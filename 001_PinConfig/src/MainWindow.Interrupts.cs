/*
 * Builds the module-configuration grids for external-interrupt channels, clock pins and interrupt
 * sources, and keeps the interrupt-source rows up to date. Each Show method empties
 * stackPanel_ModuleConfig, builds a ListView whose GridView columns are combo boxes bound to
 * properties of the rows in a collection field, and adds it to the panel, so only one grid is
 * shown at a time. Which columns and headers appear depends on substrings of
 * selectedFootPrint.Name. UpdateINTCConfigOB adds or removes one row of intcCongfigOb and fills in
 * its vector type, candidate vectors, default vector, callback and priority. It reads a driver
 * source file through GetShareIrqHandler and takes the first free vector through
 * AssignNoneUsedIRQn.
 */
using NPOI.POIFS.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml.Linq;
using System.Xml.XPath;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 模塊配置相關

       
        /// <summary>
        /// EIRQ模塊配置
        /// </summary>
        private void ShowEIRQConfig()
        {
            // Clearing first drops any grid left by an earlier Show call, so the new list is the
            // panel's only child.
            this.stackPanel_ModuleConfig.Children.Clear();

            ListView listView = new ListView();

            listView.Margin = new Thickness(5);
            // Each row of eirqCongfigOb is one channel; the columns below bind to its CH, Filter,
            // FilClk, Trigger, FilWidth, FilterB and FilBClk properties and their matching *Items
            // lists.
            listView.ItemsSource = eirqCongfigOb;
            listView.FontSize = 12;
            // The list height follows the panel's ActualHeight through
            // ModuleConfigHeightConverter, so the grid resizes with the panel instead of keeping a
            // fixed height.
            Binding binding = new Binding("ActualHeight");
            binding.Source = stackPanel_ModuleConfig;
            //設置Binding目標Property  

            binding.Converter = new ModuleConfigHeightConverter();
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            //建立Binding Expression    
            listView.SetBinding(ListView.HeightProperty, binding);
            #region GridView
            // The first column is plain text from CH; every later column uses a DataTemplate with
            // a ComboBox whose choices come from an *Items property and whose text is two-way
            // bound to the chosen value.
            GridView gridView = new GridView();
            GridViewColumn gridViewColumn = new GridViewColumn();

            //添加CH的表頭名
            gridViewColumn.Header = "通道";
            gridViewColumn.Width = 90;
            //添加data，這個Binding是用來將data的一部分數據和表頭名關聯起來
            gridViewColumn.DisplayMemberBinding = new Binding("CH");

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            //添加NR的表頭名
            gridViewColumn = new GridViewColumn();
            // The header text depends on the device family: the first name list gets a
            // single-filter label, the second list gets a filter-A label. A name that matches
            // neither list leaves the column without a header.
            if(selectedFootPrint.Name.Contains("HC32F460")
                || selectedFootPrint.Name.Contains("HC32A460")
                || selectedFootPrint.Name.Contains("HC32F4A8")
                || selectedFootPrint.Name.Contains("HC32A4A8")) gridViewColumn.Header = "数字滤波使能";
            if (selectedFootPrint.Name.Contains("HC32F4A0")
                || selectedFootPrint.Name.Contains("HC32F448")
                || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2")
                || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334")) gridViewColumn.Header = "数字滤波A使能";
            gridViewColumn.Width = 93;

            // The factory is the template for the cell; WPF creates one ComboBox from it for every
            // row.
            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 80d);

            // ItemsSource gives the choices, and binding Text rather than SelectedItem stores the
            // shown string straight into the row's Filter property.
            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Filter"));

            // A fresh DataTemplate is built for each column because each one wraps a different
            // factory with its own bindings.
            DataTemplate cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            // Same header split as the filter column: one label for the first name list, a
            // filter-A label for the second.
            gridViewColumn = new GridViewColumn();
            if (selectedFootPrint.Name.Contains("HC32F460")
               || selectedFootPrint.Name.Contains("HC32A460")
               || selectedFootPrint.Name.Contains("HC32F4A8")
               || selectedFootPrint.Name.Contains("HC32A4A8")) gridViewColumn.Header = "滤波采样时钟";
            if (selectedFootPrint.Name.Contains("HC32F4A0")
                || selectedFootPrint.Name.Contains("HC32F448")
                || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2")
                || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334")) gridViewColumn.Header = "滤波A采样时钟";
            gridViewColumn.Width = 93;
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 80d);

            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilClkItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("FilClk"));

            cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;
            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            //添加DET的表頭名
            gridViewColumn = new GridViewColumn();
            // The trigger column appears for every device, with no header switch.
            gridViewColumn.Header = "触发选择";
            gridViewColumn.Width = 103;
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 90d);

            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("TriggerItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Trigger"));

            cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            // Only the names listed here get extra columns; for any other footprint the grid stops
            // at the trigger column.
            if (selectedFootPrint.Name.Contains("HC32F4A0")
                || selectedFootPrint.Name.Contains("HC32F448")
                || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2")
                || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448")
                || selectedFootPrint.Name.Contains("HC32F334")
                || selectedFootPrint.Name.Contains("HC32F4A8")
                || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // The filter-width column is added only for the last two names of the list above,
                // so those devices get three extra columns and the others get two.
                if (selectedFootPrint.Name.Contains("HC32F4A8")
                    || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    gridViewColumn = new GridViewColumn();
                    gridViewColumn.Header = "数字滤波宽度";
                    gridViewColumn.Width = 93;
                    comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                    comboBoxFactory.SetValue(ComboBox.WidthProperty, 80d);

                    comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilWidthItems"));
                    comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("FilWidth"));

                    cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
                    gridViewColumn.CellTemplate = cellTemplate;
                    //添加表頭到GridView
                    gridView.Columns.Add(gridViewColumn);
                }

                // The FilterB property is shown as analog-filter enable for the last two names and
                // as filter-B enable for the rest; the bound property is the same in both cases.
                gridViewColumn = new GridViewColumn();
                if (selectedFootPrint.Name.Contains("HC32F4A8")
                    || selectedFootPrint.Name.Contains("HC32A4A8")) gridViewColumn.Header = "模拟滤波使能";
                else gridViewColumn.Header = "数字滤波B使能";
                gridViewColumn.Width = 93;
                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 80d);

                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterBItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("FilterB"));

                cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = cellTemplate;
                //添加表頭到GridView
                gridView.Columns.Add(gridViewColumn);

                // The FilBClk column is likewise labelled as analog-filter width or as filter-B
                // width depending on the footprint name.
                gridViewColumn = new GridViewColumn();
                if (selectedFootPrint.Name.Contains("HC32F4A8")
                    || selectedFootPrint.Name.Contains("HC32A4A8")) gridViewColumn.Header = "模拟滤波宽度";
                else gridViewColumn.Header = "滤波B滤波宽度";
                gridViewColumn.Width = 93;
                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 80d);

                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilBClkItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("FilBClk"));

                cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = cellTemplate;

                //添加表頭到GridView
                gridView.Columns.Add(gridViewColumn);
            }
            #endregion

            // The view is attached only after all columns are in place, then the list is put into
            // the emptied panel.
            listView.View = gridView;
            this.stackPanel_ModuleConfig.Children.Add(listView);

        }

        /// <summary>
        /// TCLK模块配置
        /// </summary>
        private void ShowTCLKConfig()
        {
            // Clears the panel so the clock grid replaces whatever module grid was shown before.
            this.stackPanel_ModuleConfig.Children.Clear();

            ListView listView = new ListView();

            listView.Margin = new Thickness(5);
            // Each row of tclkConfigOb is one pin; unlike the other two grids, this list's size is
            // not bound to the panel.
            listView.ItemsSource = tclkConfigOb;
            listView.FontSize = 12;

            #region GridView
            // The pin name is read-only text; the two following columns are combo boxes for the
            // signal source and the prescaler.
            GridView gridView = new GridView();
            GridViewColumn gridViewColumn = new GridViewColumn();

            //添加Point Name的表頭名
            gridViewColumn.Header = "管脚";
            gridViewColumn.Width = 60;
            //添加data，這個Binding是用來將data的一部分數據和表頭名關聯起來
            gridViewColumn.DisplayMemberBinding = new Binding("PinName");

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            // The source combo box is bound to SourceItems for its choices and to Source for the
            // chosen text.
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "信号源";
            gridViewColumn.Width = 133;
            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 120d);

            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("SourceItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Source"));

            DataTemplate cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            // The prescaler combo box stores its text in DIV, with DIVItems as the choices.
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "预分频";
            gridViewColumn.Width = 133;
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 120d);

            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DIVItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("DIV"));

            cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            #endregion

            // Attaches the finished three-column view and shows the list in the panel.
            listView.View = gridView;
            this.stackPanel_ModuleConfig.Children.Add(listView);
        }

        /// <summary>
        /// 更新INTCConfigOB
        /// </summary>
        /// <param name="intSrc"></param>
        /// <param name="addFlag"></param>
        private void UpdateINTCConfigOB(string intSrc, bool addFlag)
        {
            // A row counts as present when any row already has the same IntSrc. With addFlag true
            // an existing row is kept as it is; with addFlag false a new row is built but never
            // added, because of the check at the end.
            bool found = intcCongfigOb.Where(intc => intc.IntSrc == intSrc).Count() > 0;
            INTCConfig intcConfig;

            if (found)
            {
                // Removal deletes only the first row with this source; the Add path below never
                // creates a second row for a source that is already present.
                if (!addFlag)
                {
                    // 根据IntSrc找到对应的INTCConfig对象并删除
                    var configToRemove = intcCongfigOb.Where(intc => intc.IntSrc == intSrc).First();
                    intcCongfigOb.Remove(configToRemove);
                }
            }
            else
            {
                // The new row is filled in by at most one of the family blocks below; a name that
                // matches none of them gets only the IntSrc and the priority list.
                intcConfig = new INTCConfig();
                intcConfig.IntSrc = intSrc;

                // For this family the vector type can be Global, Group or Share, and the vector is
                // chosen from the group of six that belongs to the source's block of 32.
                if (selectedFootPrint.Name.Contains("HC32F460")
                    || selectedFootPrint.Name.Contains("HC32F4A0")
                    || selectedFootPrint.Name.Contains("HC32F4A2")
                    || selectedFootPrint.Name.Contains("HC32F467")
                    || selectedFootPrint.Name.Contains("HC32A460")
                    || selectedFootPrint.Name.Contains("HC32A4A0")
                    || selectedFootPrint.Name.Contains("HC32F4A8")
                    || selectedFootPrint.Name.Contains("HC32A4A8")
                    )
                {
                    // The driver file path is the folder in TBox_DDLLocation plus the fixed driver
                    // sub-folder, then the first eight characters of the footprint name in lower
                    // case plus "_ll_interrupts_share.c".
                    string shareIRQHandlerLocation = TBox_DDLLocation.Text + "\\drivers\\hc32_ll_driver\\src\\";
                    shareIRQHandlerLocation += selectedFootPrint.Name.Substring(0, 8).ToLower() + "_ll_interrupts_share.c";

                    // Share is offered only when the driver file yields a handler line for this
                    // source; when the file is missing or no handler line is found, the result is
                    // empty and only Global and Group remain.
                    if (string.Empty == GetShareIrqHandler(shareIRQHandlerLocation, intSrc))
                        intcConfig.IRQnTypeItems = new List<string> { "Global", "Group" };
                    else
                        intcConfig.IRQnTypeItems = new List<string> { "Global", "Group", "Share" };

                    // New rows of this family start as Group even when Share is also offered.
                    intcConfig.IRQnType = "Group";

                    // The source's number comes from the enum of the matching family; a name of
                    // this family that fits none of the four tests keeps 0, which maps to the
                    // first group.
                    int IntSrcId = 0;
                    //未占用的中断向量
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        IntSrcId = (int)Enum.Parse(typeof(F460IntSrc), intSrc);
                    else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2"))
                        IntSrcId = (int)Enum.Parse(typeof(F4A0IntSrc), intSrc);
                    else if (selectedFootPrint.Name.Contains("HC32F467"))
                        IntSrcId = (int)Enum.Parse(typeof(F467IntSrc), intSrc);
                    else if (selectedFootPrint.Name.Contains("HC32F4A8")
                        || selectedFootPrint.Name.Contains("HC32A4A8"))
                        IntSrcId = (int)Enum.Parse(typeof(F4A8IntSrc), intSrc);

                    // Each block of 32 source numbers owns six consecutive vectors starting at 32.
                    // For example, source 70 is in block 2, so the range is 2*6+32 = 44 to 49.
                    int startNum = ((IntSrcId / 32) * 6) + 32;
                    int endNum = ((IntSrcId / 32) * 6) + 37;

                    // Vectors are zero-padded to three digits, so the example gives "044" through
                    // "049"; AssignNoneUsedIRQn compares against these same strings.
                    List<string> irqnItems = new List<string>();
                    for (int i = startNum; i <= endNum; i++)
                        irqnItems.Add(i.ToString().PadLeft(3, '0'));

                    intcConfig.IRQnItems = irqnItems;
                    // Sets IRQn to the first of these six vectors that no other row already uses;
                    // if all six are taken, IRQn keeps its default.
                    AssignNoneUsedIRQn(intcConfig, irqnItems);

                    // A new row starts with a transparent background and no tooltip on its vector
                    // cell.
                    intcConfig.IRQnBackground = Brushes.Transparent;
                    intcConfig.IRQnToolTip = null;

                    // The callback name is derived from the source, e.g. source X gives
                    // "X_IrqCallback", and it stays editable because CallBackEn is true.
                    intcConfig.CallBack = intSrc + "_IrqCallback";
                    intcConfig.CallBackEn = true;
                }

                // For this family a source either has its own fixed vector from F448INTCs or
                // shares the global range 000 to 015.
                if (selectedFootPrint.Name.Contains("HC32F448")
                    || selectedFootPrint.Name.Contains("HC32M441")
                    || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    // A source that is not listed in F448INTCs ends the method early, so no row is
                    // added and no priority list is built.
                    var matchCount = F448INTCs.Where(n => n.IntcSrc == intSrc).Count();
                    if (matchCount == 0) return;
                    F448INTC f448int = F448INTCs.Where(n => n.IntcSrc == intSrc).First();
                    // An empty IntcIRQn means the source has no fixed vector and falls through to
                    // the Global case below.
                    if (f448int.IntcIRQn != "")
                    {
                        // A fixed vector is offered as Indep together with Global, with Indep
                        // selected; the vector list holds only that vector's enum number,
                        // unpadded.
                        intcConfig.IRQnTypeItems = new List<string> { "Global", "Indep" };
                        intcConfig.IRQnType = "Indep";
                        int IntSrcId = 0;
                        if (selectedFootPrint.Name.Contains("HC32F448")
                            || selectedFootPrint.Name.Contains("HC32A448"))
                            IntSrcId = (int)Enum.Parse(typeof(F448INTCIRQn), f448int.IntcIRQn);
                        if (selectedFootPrint.Name.Contains("HC32M441"))
                            IntSrcId = (int)Enum.Parse(typeof(M441INTCIRQn), f448int.IntcIRQn);
                        intcConfig.IRQnItems = new List<string> { IntSrcId.ToString() };
                        intcConfig.IRQn = IntSrcId.ToString();

                        intcConfig.IRQnBackground = Brushes.Transparent;
                        intcConfig.IRQnToolTip = null;

                        // The callback name comes from the table entry and the text box is
                        // disabled, so a fixed-vector callback can't be renamed in the grid.
                        intcConfig.CallBack = f448int.IntcCallback;
                        intcConfig.CallBackEn = false;
                    }
                    else
                    {
                        // Without a fixed vector only Global is offered, and the vector is the
                        // first free one of 000 to 015, with an editable default callback name.
                        intcConfig.IRQnTypeItems = new List<string> { "Global" };
                        intcConfig.IRQnType = "Global";
                        //未占用的中断向量
                        List<string> irqnItems = new List<string>();
                        for (int i = 0; i <= 15; i++)
                            irqnItems.Add(i.ToString().PadLeft(3, '0'));

                        intcConfig.IRQnItems = irqnItems;
                        AssignNoneUsedIRQn(intcConfig, irqnItems);

                        intcConfig.IRQnBackground = Brushes.Transparent;
                        intcConfig.IRQnToolTip = null;

                        intcConfig.CallBack = intSrc + "_IrqCallback";
                        intcConfig.CallBackEn = true;
                    }
                }

                // The F334INTCs table is handled in the same way as the block above, with its own
                // enum for turning a vector name into a number.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    var matchCount = F334INTCs.Where(n => n.IntcSrc == intSrc).Count();
                    if (matchCount == 0) return;
                    // An entry found in F334INTCs is read through the F448INTC type, so both
                    // tables share one row shape.
                    F448INTC f448int = F334INTCs.Where(n => n.IntcSrc == intSrc).First();
                    if (f448int.IntcIRQn != "")
                    {
                        intcConfig.IRQnTypeItems = new List<string> { "Global", "Indep" };
                        intcConfig.IRQnType = "Indep";
                        // Enum.Parse turns the table's vector name into its number, and that
                        // number becomes both the only choice and the selected vector.
                        int IntSrcId = (int)Enum.Parse(typeof(F334INTCIRQn), f448int.IntcIRQn);
                        intcConfig.IRQnItems = new List<string> { IntSrcId.ToString() };
                        intcConfig.IRQn = IntSrcId.ToString();

                        intcConfig.IRQnBackground = Brushes.Transparent;
                        intcConfig.IRQnToolTip = null;

                        intcConfig.CallBack = f448int.IntcCallback;
                        intcConfig.CallBackEn = false;
                    }
                    else
                    {
                        intcConfig.IRQnTypeItems = new List<string> { "Global" };
                        intcConfig.IRQnType = "Global";
                        //未占用的中断向量
                        List<string> irqnItems = new List<string>();
                        for (int i = 0; i <= 15; i++)
                            irqnItems.Add(i.ToString().PadLeft(3, '0'));

                        intcConfig.IRQnItems = irqnItems;
                        AssignNoneUsedIRQn(intcConfig, irqnItems);

                        intcConfig.IRQnBackground = Brushes.Transparent;
                        intcConfig.IRQnToolTip = null;

                        intcConfig.CallBack = intSrc + "_IrqCallback";
                        intcConfig.CallBackEn = true;
                    }
                }


                //优先级
                List<string> priorities = new List<string>();
                // Priorities run from 0 to 0xF and are shown two digits wide, "00" through "15".
                for (int i = 0; i <= 0xf; i++)
                    priorities.Add(i.ToString().PadLeft(2, '0'));
                intcConfig.PriorityItems = priorities;
                // New rows default to the last entry, "15".
                intcConfig.Priority = priorities[priorities.Count() - 1];
                // The row is added only when addFlag is set, so a call that removes a source which
                // is not present changes nothing in the collection.
                if (addFlag) intcCongfigOb.Add(intcConfig);
            }
        }
        /// <summary>
        /// 获取当前中断的callback名称
        /// </summary>
        /// <param name="filtPath"> 相应的drv_interrupts_share.c文件的绝对路径</param>
        /// <param name="intSrc"></param>
        /// <returns></returns>
        private string GetShareIrqHandler(string filtPath, string intSrc)
        {
            // Returns the first driver-file line that contains "IrqHandler();" at or after the
            // line carrying this source's register and bit markers, or an empty string when the
            // file can't be read or no such line exists.
            string handlerName = string.Empty;
            int IntSrcId = 0;
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                IntSrcId = (int)Enum.Parse(typeof(F460IntSrc), intSrc);
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2"))
                IntSrcId = (int)Enum.Parse(typeof(F4A0IntSrc), intSrc);
            else if (selectedFootPrint.Name.Contains("HC32F467"))
                IntSrcId = (int)Enum.Parse(typeof(F467IntSrc), intSrc);
            else if (selectedFootPrint.Name.Contains("HC32F4A8")|| selectedFootPrint.Name.Contains("HC32A4A8"))
                IntSrcId = (int)Enum.Parse(typeof(F4A8IntSrc), intSrc);

            // The markers are built from the source number. For example, source 70 gives
            // "VSSEL130" (70/32 + 128) and "BIT_MASK_06" (70 & 0x1F = 6).
            string locCode1 = $"VSSEL{IntSrcId / 32 + 128}";
            string locCode2 = $"BIT_MASK_{(IntSrcId & 0x1F).ToString().PadLeft(2, '0')}";

            string[] lines;
            // A missing or unreadable file is logged in red to the project-settings output and
            // gives an empty result, which the caller treats as no shared handler.
            try
            {
                lines = System.IO.File.ReadAllLines(filtPath, System.Text.Encoding.UTF8);
            }
            catch
            {
                LogProjectSettingErrorInfo("驱动库(DDL)未指定或不正确，未找到" + filtPath + "，请至官网(www.chipvendor.example)下载最新的DDL并在工程配置界面指定该DDL位置!", Brushes.Red);
                return handlerName;
            }
            // If no line carries both markers, the search starts at the last line, so only that
            // line can match.
            int locStart = lines.Length - 1;
            for (int i = 0; i < lines.Length; i++)
            {
                // 人工定位代码位置，用于规避个别工程文件中存在且源文件不存在的函数定义
                if (lines[i].Contains(locCode1) && lines[i].Contains(locCode2))
                {
                    locStart = i;
                    break;
                }
            }

            // The scan starts at the marker line itself, so a handler call on that same line is
            // found first.
            for (int i = locStart; i < lines.Length; i++)
            {
                if (lines[i].Contains("IrqHandler();"))
                {
                    // The whole line is returned, indentation included, not just the handler's
                    // name; the caller only checks whether it is empty.
                    handlerName = lines[i];
                    break;
                }
            }
            return handlerName;
        }

        /// <summary>
        /// Walks the candidate vectors in list order and gives intcConfig the first one that no row
        /// in intcCongfigOb already has as IRQn.
        /// </summary>
        private void AssignNoneUsedIRQn(INTCConfig intcConfig, List<string> irqnItems)
        {
            // The flag is reset after every taken candidate, so each candidate is checked fresh
            // against all rows.
            bool match = false;
            foreach (string item in irqnItems)
            {
                foreach (INTCConfig intConfigLoop in intcCongfigOb)
                {
                    if (intConfigLoop.IRQn == item)
                    {
                        match = true;
                        break;
                    }
                }
                // The loop ends at the first free candidate. If no candidate is free,
                // intcConfig.IRQn is not changed.
                if (match)
                {
                    match = false;
                    continue;
                }
                else
                {
                    // The row being configured is not yet in intcCongfigOb when UpdateINTCConfigOB
                    // calls this method, so its own IRQn can't block a candidate.
                    intcConfig.IRQn = item;
                    break;
                }
            }
        }

        /// <summary>
        /// 中断模块配置
        /// </summary>
        private void ShowINTCConfig()
        {
            // Builds the interrupt-source grid over intcCongfigOb and replaces whatever grid the
            // panel held before.
            ListView listView = new ListView();
            this.stackPanel_ModuleConfig.Children.Clear();

            listView.Margin = new Thickness(5);
            listView.FontSize = 12;
            // Height and width both follow the panel through ModuleConfigHeightConverter, so this
            // grid fits both of the panel's dimensions.
            Binding binding = new Binding("ActualHeight");
            binding.Source = stackPanel_ModuleConfig;
            //設置Binding目標Property  

            binding.Converter = new ModuleConfigHeightConverter();
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            //建立Binding Expression    
            listView.SetBinding(ListView.HeightProperty, binding);

            Binding binding1 = new Binding("ActualWidth");
            binding1.Source = stackPanel_ModuleConfig;
            //設置Binding目標Property  

            binding1.Converter = new ModuleConfigHeightConverter();
            binding1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            //建立Binding Expression    
            listView.SetBinding(ListView.WidthProperty, binding1);

            // Rows come from intcCongfigOb, which UpdateINTCConfigOB fills, so adding or removing
            // a source there is reflected in this grid.
            listView.ItemsSource = intcCongfigOb;
            #region GridView
            GridView gridView = new GridView();
            GridViewColumn gridViewColumn = new GridViewColumn();

            //添加中斷源的表頭名
            gridViewColumn.Header = "中断源";
            gridViewColumn.Width = 166;
            //添加data，這個Binding是用來將data的一部分數據和表頭名關聯起來
            gridViewColumn.DisplayMemberBinding = new Binding("IntSrc");

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            //添加中斷方式的表頭名
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "中断方式";
            gridViewColumn.Width = 79;
            // Each combo box's Name is bound to the row's IntSrc, so a SelectionChanged handler
            // can tell from the sender which source changed.
            FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 66d);
            comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("IntSrc"));

            // The last argument true makes IRQnTypeSelectionChanged run even when the ComboBox has
            // already marked the event handled.
            comboBoxFactory.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(IRQnTypeSelectionChanged), true);

            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("IRQnTypeItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("IRQnType"));

            DataTemplate cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            //添加向量號的表頭名
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "向量号";
            gridViewColumn.Width = 63;
            // The vector combo box uses the window's "CLKComboBoxStyle" resource, and its
            // background and tooltip are bound to the row so that IRQnBackground and IRQnToolTip
            // decide how a vector is marked.
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 50d);
            comboBoxFactory.SetValue(ComboBox.StyleProperty, this.Resources["CLKComboBoxStyle"] as Style);
            comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("IntSrc"));
            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("IRQnItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("IRQn"));

            // IRQnSelectionChanged runs on every vector change, including events the ComboBox has
            // already handled.
            comboBoxFactory.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(IRQnSelectionChanged), true);

            comboBoxFactory.SetBinding(ComboBox.BackgroundProperty, new Binding("IRQnBackground"));
            comboBoxFactory.SetBinding(ComboBox.ToolTipProperty, new Binding("IRQnToolTip"));

            cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            //添加優先級的表頭名
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "优先级";
            gridViewColumn.Width = 57;
            // The priority combo box uses the same Name binding and calls PrioritySelectionChanged
            // on every change.
            comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(ComboBox.WidthProperty, 44d);
            comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("IntSrc"));
            comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("PriorityItems"));
            comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Priority"));

            comboBoxFactory.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(PrioritySelectionChanged), true);

            cellTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);

            // The callback column is an editable TextBox rather than a combo box.
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "中断函数";
            gridViewColumn.Width = 210;
            FrameworkElementFactory checkBoxFactory = new FrameworkElementFactory(typeof(TextBox));
            checkBoxFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            checkBoxFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            checkBoxFactory.SetValue(TextBox.WidthProperty, 200d);
            checkBoxFactory.SetValue(TextBox.BackgroundProperty, Brushes.LightBlue);
            // The callback text is written back on every keystroke, and IsEnabled follows
            // CallBackEn, which turns off editing for fixed-vector callbacks.
            checkBoxFactory.SetBinding(TextBox.TextProperty, new Binding("CallBack") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            checkBoxFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("CallBackEn"));

            cellTemplate = new DataTemplate { VisualTree = checkBoxFactory };
            gridViewColumn.CellTemplate = cellTemplate;

            //添加表頭到GridView
            gridView.Columns.Add(gridViewColumn);
            #endregion

            // The five-column view is attached and the list becomes the panel's only child.
            listView.View = gridView;
            this.stackPanel_ModuleConfig.Children.Add(listView);
        }
        #endregion
    }

}
