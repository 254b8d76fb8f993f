/*
 * Builds the WPF layout for the MCU configuration page of four converter schemes, each method
 * filling a Grid passed in by the caller. Every method follows the same path. It adds star-sized
 * table rows separated by 2-pixel splitter rows, then copies fixed index ranges of the shared
 * dabMCUIPConfigOb collection into fresh GARLATIXOb lists and hands each list to a table builder.
 * The first table's GridView columns supply width bindings that are passed to every later table in
 * the same grid. The last table row wraps two tables in a ScrollViewer. Row indices are hard-coded
 * from 0, so the grid must start with no row definitions, or children land beside the wrong rows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace SOCLib
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// DAB layout with four table rows in a 4:4:3:3 ratio and three splitters. It reads
        /// dabMCUIPConfigOb entries 0 through 17 in contiguous ranges (0–3, 4–7, 8–12, 13–14,
        /// 15–17), so that collection must hold at least 18 entries.
        /// </summary>
        private void ShowDABMCUConfig(Grid grid)
        {
            //GRID定义
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
            // Fixed 2-pixel rows take no star share; rows 1, 3 and 5 are reserved for the
            // splitters.
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            //组件
            StackPanel stackPanel = new StackPanel();
            //列表菜单 第一行
            GARLATIXOb<IPParameter> tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Entries 0–3 feed the first table; each later range starts where the previous one
            // ended.
            for (int i = 0; i < 4; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // This first table must be built before the width bindings below, because their
            // sources are its GridView columns.
            ListView listView1 = AddComboBoxListView("采样变量名", "引脚", "ADC-CH", tableSourceInterface, true);
            //内容区域绑定
            Binding bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            // Button.HeightProperty is the FrameworkElement.HeightProperty that Button inherits,
            // so it applies to the ListView as well.
            listView1.SetBinding(Button.HeightProperty, bind1);
            // The cast needs the builder to return a ListView whose View is a GridView with at
            // least three columns; otherwise the cast or the column index throws. Each binding
            // reads the ActualWidth of one column of this first table and is handed to every later
            // table of this grid.
            Binding columnOneWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[0],
            };
            Binding columnTwoWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[1],
            };

            Binding columnThreeWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[2],
            };
            stackPanel.Children.Add(listView1);
            // No Grid.SetRow call is made for this panel, so it stays in row 0, the default.
            grid.Children.Add(stackPanel);
            //Splitter行
            GridSplitter gridSplitter1 = new GridSplitter();
            // The splitter's look and behavior come from the window resource keyed
            // IPSplitterStyle. The as cast yields null if that entry is not a Style.
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 1);
            //列表菜单第二行
            StackPanel stackPanel2 = new StackPanel();
            // Each table gets a fresh list, so adding rows for one table never changes another
            // table's item source.
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 4; i < 8; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // The three bindings to the first table's columns are passed here and to every later
            // table, so all of them refer back to the same column widths.
            listView1 = AddComboBoxListView("桥臂", "HRPWM", "SWAP", "", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel2;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel2.Children.Add(listView1);
            grid.Children.Add(stackPanel2);
            // Even rows 2, 4 and 6 hold the tables; the splitters sit between them.
            Grid.SetRow(stackPanel2, 2);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 3);
            //列表菜单 第三行
            StackPanel stackPanel3 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Five entries, 8 through 12, go to the protection table.
            for (int i = 8; i < 13; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView("硬件保护名", "EMB_input", "引脚", "DAC初始值(0x)", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel3;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel3.Children.Add(listView1);
            grid.Children.Add(stackPanel3);
            Grid.SetRow(stackPanel3, 4);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 5);
            //列表菜单 第四行
            StackPanel stackPanel4 = new StackPanel();
            // Only this last row scrolls. The ScrollViewer's height follows stackPanel4 through
            // the converter, and both tables inside MyStackPanel scroll as one block when they are
            // taller than that.
            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成垂直滚动条
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成水平滚动条、
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel4;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            scrollViewer.SetBinding(Button.HeightProperty, bind1);
            StackPanel MyStackPanel = new StackPanel();
            //辅助设置和LT TZ项表格
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 13; i < 15; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // Entries 13–14 go to a text-box table and entries 15–17 to a combo-box table. Only
            // the first two column width bindings are passed to them.
            listView1 = AddTextBoxListView(69, tableSourceInterface, 6, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 15; i < 18; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView(84, tableSourceInterface, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            // The ScrollViewer takes a single Content, so the two tables are grouped in
            // MyStackPanel first.
            scrollViewer.Content = MyStackPanel;
            stackPanel4.Children.Add(scrollViewer);
            grid.Children.Add(stackPanel4);
            Grid.SetRow(stackPanel4, 6);
        }

        /// <summary>
        /// ACDC layout with the same four-row structure, but weighted 19:13:12:12. Its first table
        /// is built by AddTBComboBoxListView with different headers. It uses entries 0 through 16
        /// in the ranges 0–5, 6–8, 9–13, 14 and 15–16, so at least 17 entries are needed.
        /// </summary>
        private void ShowACDCMCUConfig(Grid grid)
        {
            //GRID定义
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(19, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(13, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(12, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(12, GridUnitType.Star) });
            //组件
            StackPanel stackPanel = new StackPanel();
            //列表菜单 第一行
            GARLATIXOb<IPParameter> tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Six sampling entries, 0 through 5, which is two more than the DAB layout.
            for (int i = 0; i < 6; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // The width bindings below point at this table's columns, so every other table in this
            // grid is tied to it.
            ListView listView1 = AddTBComboBoxListView("采样变量名", "ADC", "引脚", tableSourceInterface, true);
            //内容区域绑定
            Binding bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            Binding columnOneWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[0],
            };
            Binding columnTwoWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[1],
            };

            Binding columnThreeWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[2],
            };
            stackPanel.Children.Add(listView1);
            grid.Children.Add(stackPanel);
            //Splitter行
            GridSplitter gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 1);
            //列表菜单第二行
            StackPanel stackPanel2 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Entries 6–8 give three rows in the second table.
            for (int i = 6; i < 9; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView("桥臂", "HRPWM", "SWAP", "", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel2;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel2.Children.Add(listView1);
            grid.Children.Add(stackPanel2);
            Grid.SetRow(stackPanel2, 2);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 3);
            //列表菜单 第三行
            StackPanel stackPanel3 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 9; i < 14; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // The protection table uses entries 9–13, with a second header that differs from the
            // DAB version.
            listView1 = AddComboBoxListView("保护名", "IO-input", "引脚", "DAC初始值(0x)", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel3;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel3.Children.Add(listView1);
            grid.Children.Add(stackPanel3);
            Grid.SetRow(stackPanel3, 4);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 5);
            //列表菜单 第四行
            StackPanel stackPanel4 = new StackPanel();
            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成垂直滚动条
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成水平滚动条、
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel4;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            scrollViewer.SetBinding(Button.HeightProperty, bind1);
            StackPanel MyStackPanel = new StackPanel();
            //辅助设置和LT TZ项表格
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // This loop runs once and adds only entry 14.
            for (int i = 14; i < 15; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddTextBoxListView(44, tableSourceInterface, 6, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Entries 15–16 fill the combo-box table. The first arguments, 44 and 59, differ from
            // DAB's 69 and 84, in line with the smaller entry counts.
            for (int i = 15; i < 17; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView(59, tableSourceInterface, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            scrollViewer.Content = MyStackPanel;
            stackPanel4.Children.Add(scrollViewer);
            grid.Children.Add(stackPanel4);
            Grid.SetRow(stackPanel4, 6);
        }

        /// <summary>
        /// LLC layout with DAB's 4:4:3:3 rows plus a variant check. When selectedSchemeD.ID equals
        /// the two-phase interleaved scheme string, every table gets extra entries from index 21
        /// upward. Otherwise only entries 0–20 are shown. The plain case needs at least 21 entries;
        /// the two-phase case needs at least 29.
        /// </summary>
        private void ShowLLCMCUConfig(Grid grid)
        {
            //GRID定义
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(4, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            //组件
            StackPanel stackPanel = new StackPanel();

            //列表菜单 第一行
            GARLATIXOb<IPParameter> tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 0; i < 5; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // This is an exact string comparison on the scheme ID; any other ID takes the plain
            // layout. For the two-phase scheme, this table holds entries 0–4 and then 21–22, seven
            // rows in all.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 21; i < 23; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }
            }

            // The width bindings for the rest of the grid are taken from this table after any
            // extra rows have been added.
            ListView listView1 = AddComboBoxListView("采样变量名", "引脚", "ADC-CH", tableSourceInterface, true);
            //内容区域绑定
            Binding bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            Binding columnOneWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[0],
            };
            Binding columnTwoWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[1],
            };

            Binding columnThreeWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[2],
            };
            stackPanel.Children.Add(listView1);
            grid.Children.Add(stackPanel);
            //Splitter行
            GridSplitter gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 1);
            //列表菜单第二行
            StackPanel stackPanel2 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 5; i < 8; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // In the two-phase case, entries 23–25 follow 5–7, which gives six rows.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 23; i < 26; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }
            }

            listView1 = AddComboBoxListView("桥臂", "HRPWM", "SWAP", "", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel2;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel2.Children.Add(listView1);
            grid.Children.Add(stackPanel2);
            Grid.SetRow(stackPanel2, 2);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 3);
            //列表菜单 第三行
            StackPanel stackPanel3 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 8; i < 11; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // In the two-phase case, entry 26 is added, which gives four protection rows.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 26; i < 27; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }
            }

            listView1 = AddComboBoxListView("硬件保护名", "EMB_input", "引脚", "DAC初始值(0x)", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel3;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel3.Children.Add(listView1);
            grid.Children.Add(stackPanel3);
            Grid.SetRow(stackPanel3, 4);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 5);
            //列表菜单 第四行
            StackPanel stackPanel4 = new StackPanel();
            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成垂直滚动条
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成水平滚动条、
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel4;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            scrollViewer.SetBinding(Button.HeightProperty, bind1);
            StackPanel MyStackPanel = new StackPanel();
            //辅助设置和LT TZ项表格
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 11; i < 13; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // The last row differs by variant both in its contents and in the first numeric
            // argument. The two-phase case passes 90 and 246 for tables of 3 and 9 entries (11,
            // 12, 27 and 13–20, 28). The plain case passes 69 and 218 for tables of 2 and 8
            // entries.
            if (selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错")
            {
                for (int i = 27; i < 28; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }

                listView1 = AddTextBoxListView(90, tableSourceInterface, 6, columnOneWidth, columnTwoWidth, null);
                MyStackPanel.Children.Add(listView1);
                tableSourceInterface = new GARLATIXOb<IPParameter>();
                for (int i = 13; i < 21; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }

                // This loop runs once and appends entry 28 after entries 13–20.
                for (int i = 28; i < 29; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }

                listView1 = AddComboBoxListView(246, tableSourceInterface, columnOneWidth, columnTwoWidth, null);
                MyStackPanel.Children.Add(listView1);
            }
            else
            {
                // The plain case: entries 11–12 go in the text-box table and entries 13–20 in the
                // combo-box table.
                listView1 = AddTextBoxListView(69, tableSourceInterface, 6, columnOneWidth, columnTwoWidth, null);
                MyStackPanel.Children.Add(listView1);
                tableSourceInterface = new GARLATIXOb<IPParameter>();
                for (int i = 13; i < 21; i++)
                {
                    tableSourceInterface.Add(dabMCUIPConfigOb[i]);
                }
                listView1 = AddComboBoxListView(218, tableSourceInterface, columnOneWidth, columnTwoWidth, null);
                MyStackPanel.Children.Add(listView1);
            }
            scrollViewer.Content = MyStackPanel;
            stackPanel4.Children.Add(scrollViewer);
            grid.Children.Add(stackPanel4);
            Grid.SetRow(stackPanel4, 6);
        }

        /// <summary>
        /// FSBB layout with five table rows of equal weight, splitters in rows 1, 3, 5 and 7, and
        /// entries 0 through 26, so at least 27 entries are needed. The screen order differs from
        /// index order: row 4 uses entries 12–15, and row 6 uses entries 9–11.
        /// </summary>
        private void ShowFSBBMCUConfig(Grid grid)
        {
            //GRID定义
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Star) });
            //组件
            StackPanel stackPanel = new StackPanel();

            //列表菜单 第一行
            GARLATIXOb<IPParameter> tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 0; i < 6; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // Six sampling entries, 0 through 5, feed the table whose columns set the width
            // bindings.
            ListView listView1 = AddComboBoxListView("采样变量名", "引脚", "ADC-CH", tableSourceInterface, true);
            //内容区域绑定
            Binding bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            Binding columnOneWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[0],
            };
            Binding columnTwoWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[1],
            };

            Binding columnThreeWidth = new Binding("ActualWidth")
            {
                Source = ((GridView)listView1.View).Columns[2],
            };
            stackPanel.Children.Add(listView1);
            grid.Children.Add(stackPanel);
            //Splitter行
            GridSplitter gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 1);
            //列表菜单第二行
            StackPanel stackPanel2 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 6; i < 9; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // Entries 6–8 fill the second table, as in the ACDC layout.
            listView1 = AddComboBoxListView("桥臂", "HRPWM", "SWAP", "", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel2;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel2.Children.Add(listView1);
            grid.Children.Add(stackPanel2);
            Grid.SetRow(stackPanel2, 2);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 3);
            //列表菜单 第三行
            StackPanel stackPanel3 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Entries 12–15 appear on screen above entries 9–11. The index ranges, not the row
            // order, decide which data each table shows.
            for (int i = 12; i < 16; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // The external-event table uses a header set that no other layout in this file uses.
            listView1 = AddComboBoxListView("外部事件", "编号", "源", "", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel3;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel3.Children.Add(listView1);
            grid.Children.Add(stackPanel3);
            Grid.SetRow(stackPanel3, 4);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 5);
            //列表菜单 第四行
            StackPanel stackPanel4 = new StackPanel();
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            // Entries 9–11, skipped above, are used here in row 6.
            for (int i = 9; i < 12; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView("硬件保护名", "EMB_input", "引脚", "DAC初始值(0x)", tableSourceInterface, columnOneWidth, columnTwoWidth, columnThreeWidth);
            //内容区域绑定
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel4;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            listView1.SetBinding(Button.HeightProperty, bind1);
            stackPanel4.Children.Add(listView1);
            grid.Children.Add(stackPanel4);
            Grid.SetRow(stackPanel4, 6);
            //Splitter行
            gridSplitter1 = new GridSplitter();
            gridSplitter1.Style = this.Resources["IPSplitterStyle"] as Style;
            grid.Children.Add(gridSplitter1);
            Grid.SetRow(gridSplitter1, 7);
            //列表菜单 第五行
            StackPanel stackPanel5 = new StackPanel();
            // Row 8 is the scrolling row in this layout; the other three layouts scroll in row 6.
            ScrollViewer scrollViewer1 = new ScrollViewer();
            scrollViewer1.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成垂直滚动条
            scrollViewer1.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;//自动生成水平滚动条、
            bind1 = new Binding("ActualHeight");
            bind1.Source = stackPanel5;
            bind1.Converter = new ModuleConfigHeightConverter(1);
            bind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;//数据值变化时进行数据刷新
            scrollViewer1.SetBinding(Button.HeightProperty, bind1);
            StackPanel MyStackPanel = new StackPanel();
            //辅助设置和LT TZ项表格
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 16; i < 20; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            // Entries 16–19 go to the text-box table and entries 20–26 to the combo-box table.
            listView1 = AddTextBoxListView(112, tableSourceInterface, 6, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            tableSourceInterface = new GARLATIXOb<IPParameter>();
            for (int i = 20; i < 27; i++)
            {
                tableSourceInterface.Add(dabMCUIPConfigOb[i]);
            }

            listView1 = AddComboBoxListView(190, tableSourceInterface, columnOneWidth, columnTwoWidth, null);
            MyStackPanel.Children.Add(listView1);
            scrollViewer1.Content = MyStackPanel;
            stackPanel5.Children.Add(scrollViewer1);
            grid.Children.Add(stackPanel5);
            Grid.SetRow(stackPanel5, 8);
        }
    }
}
