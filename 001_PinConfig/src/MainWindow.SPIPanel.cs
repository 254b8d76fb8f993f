/*
 * Builds the SPI configuration panel inside stackPanel_ModuleConfig and keeps interrupt sources in
 * step with the SPI enable checkbox. ShowSPIConfig checks the selected footprint name against a
 * fixed set of fragments. On a match it builds a header row with a unit selector and an enable
 * checkbox, then two ListViews of IPParameter rows taken from spi1ConfigOb. Otherwise it hands off
 * to ShowIPConfig. The panel's parts are registered by name, and SPIM010EnCheckChanged later finds
 * the header DockPanel by that name to reach the parameter collection.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;


namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the SPI panel from scratch on every call, because the module config area is
        /// cleared first; name is only used when the footprint does not match and ShowIPConfig is
        /// called instead.
        /// </summary>
        private void ShowSPIConfig(string name)
        {
            string strMouduleListname = name;
            stackPanel_ModuleConfig.Children.Clear();
            // Plain substring tests, so any footprint whose name contains one of these fragments
            // gets the custom SPI layout.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0")
                || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467")
                || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Resets the unit selector to "SPI1" every time the panel is shown, so a prior
                // selection is not carried over.
                spixConfigOb[0].Value = "SPI1";
                // UnregisterName throws when a name is not registered, as on the first build, so
                // the catch lets that case pass. Without this step the RegisterName calls below
                // would throw on a rebuild because the names are still held.
                try
                {
                    this.UnregisterName("dockPanel_SPI");
                    this.UnregisterName("listView_SPIMode");
                    this.UnregisterName("listView_SPI");
                }
                catch { }
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                // The grid's height follows the config area's ActualHeight through
                // ModuleConfigHeightConverter and is refreshed as that height changes.
                Binding binding = new Binding("ActualHeight");
                binding.Source = stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(Grid.HeightProperty, binding);
                StackPanel stackPanel_SPI = new StackPanel();
                //module unit configure

                DockPanel dockPanel_SPI = new DockPanel();
                this.RegisterName("dockPanel_SPI", dockPanel_SPI);
                dockPanel_SPI.Background = Brushes.LightSteelBlue;
                dockPanel_SPI.LastChildFill = false;
                // SPIM010EnCheckChanged reads this DataContext back through
                // FindName("dockPanel_SPI"), so the panel must carry the same collection the rows
                // come from.
                dockPanel_SPI.DataContext = spi1ConfigOb;
                stackPanel_SPI.Children.Add(dockPanel_SPI);

                TextBlock textBlock1 = new TextBlock();
                textBlock1.FontSize = 14;
                textBlock1.Text = "模块单元：";
                textBlock1.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(textBlock1, Dock.Left);
                dockPanel_SPI.Children.Add(textBlock1);
                ComboBox comboBox_SPIModuleList = new ComboBox();
                comboBox_SPIModuleList.FontSize = 12;
                comboBox_SPIModuleList.Width = 76;
                comboBox_SPIModuleList.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox_SPIModuleList, Dock.Left);
                // The selector binds to spixConfigOb[0], not spi1ConfigOb, so its Name, item list
                // and Value come from that separate parameter.
                comboBox_SPIModuleList.DataContext = spixConfigOb[0];
                comboBox_SPIModuleList.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
                comboBox_SPIModuleList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox_SPIModuleList.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // Passing true as the last argument makes the handler run even when the
                // selection-change event was already marked handled.
                comboBox_SPIModuleList.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(SPIM010ConfigSelectionChanged), true);
                dockPanel_SPI.Children.Add(comboBox_SPIModuleList);

                TextBlock textBlock2 = new TextBlock();
                textBlock2.FontSize = 14;
                textBlock2.Text = "使能：";
                textBlock2.Margin = new Thickness(0, 0, 0, 0);
                DockPanel.SetDock(textBlock2, Dock.Left);
                dockPanel_SPI.Children.Add(textBlock2);
                CheckBox checkBox = new CheckBox();
                DockPanel.SetDock(checkBox, Dock.Left);
                checkBox.Margin = new Thickness(0, 2, 3, 0);
                // Both Checked and Unchecked go to one handler, which reads IsChecked to tell the
                // two apart. It also fires when the En binding changes the box's state.
                checkBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(SPIM010EnCheckChanged), true);
                checkBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(SPIM010EnCheckChanged), true);
                checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                dockPanel_SPI.Children.Add(checkBox);

                //module configure
                var listView_SPIMode = new ListView();
                // Registered under this name so the next rebuild can unregister it in the try
                // block above.
                this.RegisterName("listView_SPIMode", listView_SPIMode);
                listView_SPIMode.Margin = new Thickness(0);
                listView_SPIMode.FontSize = 12;
                listView_SPIMode.Height = 105;
                // The mode list shows only the first three entries of spi1ConfigOb, at indexes 0
                // to 2.
                listView_SPIMode.ItemsSource = new GARLATIXOb<IPParameter> { spi1ConfigOb[0], spi1ConfigOb[1], spi1ConfigOb[2] };
                // Every row in this list is greyed out while the enable checkbox is unchecked,
                // because IsEnabled follows its IsChecked.
                listView_SPIMode.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                GridView gridView_SPIMode = new GridView();
                GridViewColumn gridViewColumn_name1 = new GridViewColumn();
                gridViewColumn_name1.Header = "名称";
                gridViewColumn_name1.Width = 200;
                gridViewColumn_name1.DisplayMemberBinding = new Binding("Name");
                gridView_SPIMode.Columns.Add(gridViewColumn_name1);
                GridViewColumn gridViewColumn_conf1 = new GridViewColumn();
                gridViewColumn_conf1.Header = "配置";
                gridViewColumn_conf1.Width = 233;
                // Each row's second cell is built from a template, giving one ComboBox per row. It
                // binds to that row's IPParameter, and its ValueEn value can disable it one row at
                // a time.
                FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 220.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(SPIM010ConfigSelectionChanged), true);
                DataTemplate cellTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn_conf1.CellTemplate = cellTemplate;
                gridView_SPIMode.Columns.Add(gridViewColumn_conf1);
                listView_SPIMode.Background = Brushes.LightSteelBlue;
                listView_SPIMode.View = gridView_SPIMode;
                stackPanel_SPI.Children.Add(listView_SPIMode);


                //config command
                listView_SPIMode = new ListView();
                this.RegisterName("listView_SPI", listView_SPIMode);
                listView_SPIMode.Margin = new Thickness(0);
                listView_SPIMode.FontSize = 12;
                // This list's height follows the SPI stack's ActualHeight through a converter
                // built with 130. The fixed 105 above is used only for the first list.
                binding = new Binding("ActualHeight");
                binding.Source = stackPanel_SPI;
                binding.Converter = new ModuleConfigHeightConverter(130);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_SPIMode.SetBinding(ListView.HeightProperty, binding);
                // Holds only entry 3 of spi1ConfigOb.
                listView_SPIMode.ItemsSource = new GARLATIXOb<IPParameter> { spi1ConfigOb[3] };
                listView_SPIMode.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                // 创建ListView中的GridView对象      
                gridView_SPIMode = new GridView();
                // Only this second list gets the "myHeaderStyle" header style. The cast yields
                // null if the resource is not a Style.
                gridView_SPIMode.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                gridViewColumn_name1 = new GridViewColumn();
                gridViewColumn_name1.Header = "名称";
                gridViewColumn_name1.Width = 200;
                gridViewColumn_name1.DisplayMemberBinding = new Binding("Name");
                gridView_SPIMode.Columns.Add(gridViewColumn_name1);
                gridViewColumn_conf1 = new GridViewColumn();
                gridViewColumn_conf1.Header = "配置";
                gridViewColumn_conf1.Width = 233;
                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 220.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(SPIM010ConfigSelectionChanged), true);
                cellTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn_conf1.CellTemplate = cellTemplate;
                gridView_SPIMode.Columns.Add(gridViewColumn_conf1);
                listView_SPIMode.View = gridView_SPIMode;
                stackPanel_SPI.Children.Add(listView_SPIMode);

                grid.Children.Add(stackPanel_SPI);
                stackPanel_ModuleConfig.Children.Add(grid);

            }
            else
            {
                ShowIPConfig(strMouduleListname);
            }
        }
        /// <summary>
        /// Keeps the interrupt controller config in step with the SPI enable box, and does nothing
        /// while the box is disabled.
        /// </summary>
        private void SPIM010EnCheckChanged(object sender, RoutedEventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox.IsEnabled)
            {
                var dockPanel = (DockPanel)this.FindName("dockPanel_SPI");
                // The DockPanel's DataContext is treated as the SPI parameter collection, so its
                // indexes 2 and 18 to 21 must line up with what is checked below.
                var item = (GARLATIXOb<IPParameter>)dockPanel.DataContext;
                // Takes the last character of the collection's Name as the unit number. For
                // example, a Name ending in "1" yields sources such as "INT_SRC_SPI1_SPII".
                string tmpName = item.Name.Substring(item.Name.Length - 1);//获取最后一组数
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    tmpName = string.Empty;//只有SPI1
                // On uncheck, all four SPI interrupt sources are turned off whatever their
                // individual settings.
                if (!checkBox.IsChecked.Value)
                {
                    UpdateINTCConfigOB("INT_SRC_SPI"+ tmpName + "_SPII", false);
                    UpdateINTCConfigOB("INT_SRC_SPI"+ tmpName + "_SPRI", false);
                    UpdateINTCConfigOB("INT_SRC_SPI"+ tmpName + "_SPTI", false);
                    UpdateINTCConfigOB("INT_SRC_SPI"+ tmpName + "_SPEI", false);
                }
                else
                {
                    // On check, each source is turned back on only if its flag at index 18 to 21
                    // is "ENABLE". A source whose flag is not set is left as it was, not forced
                    // off.
                    if (item[18].Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + tmpName + "_SPII", true);

                    // The receive source stays off when the mode at index 2 is "SEND_ONLY", even
                    // if its own flag is "ENABLE".
                    if (item[19].Value == "ENABLE" && item[2].Value != "SEND_ONLY")
                        UpdateINTCConfigOB("INT_SRC_SPI" + tmpName + "_SPRI", true);

                    if (item[20].Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + tmpName + "_SPTI", true);

                    if (item[21].Value == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + tmpName + "_SPEI", true);
                }
            }
        }
    }
}
