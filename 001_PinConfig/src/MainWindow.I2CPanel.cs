/*
 * Builds the I2C settings panel of the main window in code and chooses one of two layouts by
 * matching the selected footprint's name. For the first group of names, it builds a header strip
 * bound to i2c1ConfigOb with a unit selector, an enable box, a baud rate box, slave address boxes
 * and, for a narrower subset of names, slave mask boxes. Below the strip it adds two list views
 * that each edit one parameter through a combo box. For the other matched name, it shows a
 * splitter grid with a single master/slave mode parameter taken from i2cConfigOb. Element names
 * are unregistered before they are registered again, so the method can be called each time the
 * panel is shown.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.TextFormatting;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds stackPanel_ModuleConfig from scratch. It takes the first branch whose name test
        /// matches. If the footprint name matches neither test, the panel is left empty.
        /// </summary>
        private void ShowI2CConfig()
        {
            // Clearing here runs for every footprint, so an unmatched name ends with an empty
            // panel rather than the previous module's controls.
            stackPanel_ModuleConfig.Children.Clear();
            //448、441、4A2、467
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") ||
                selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") ||
                selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") ||
                selectedFootPrint.Name.Contains("HC32F334"))
            {
                // Each rebuild resets the unit selector's value to "I2C1" before the strip that
                // shows it is created.
                i2cxConfigOb[0].Value = "I2C1";
                // RegisterName below throws if a name already exists in the window's name scope,
                // so the names from an earlier build are dropped first. On the first build they
                // are not registered and UnregisterName throws, which the empty catch swallows.
                // Because the three calls share one try, a throw on the first skips the other two;
                // within this method the three names are always registered together.
                try
                {
                    this.UnregisterName("dockPanel_I2C");
                    this.UnregisterName("listView_I2CMode");
                    this.UnregisterName("listView_I2C");
                }
                catch { };

                // The outer grid takes its height from the host panel's ActualHeight through
                // ModuleConfigHeightConverter, and the binding updates whenever that height
                // changes.
                Grid layoutGrid = new Grid() { Margin = new Thickness(3) };
                Binding binding = new Binding("ActualHeight");
                binding.Source = stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                layoutGrid.SetBinding(Grid.HeightProperty, binding);

                StackPanel stackPanel = new StackPanel();

                // Every child of this strip that has no DataContext of its own resolves paths such
                // as "En", "StrList[n]", "DtdarEn", "DtubrEn", "En1" and "En2" against
                // i2c1ConfigOb.
                DockPanel dockPanel = new DockPanel();
                RegisterName("dockPanel_I2C", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                // With LastChildFill off, the last right-docked child keeps its own width instead
                // of stretching over the gap between the left and right groups.
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = i2c1ConfigOb;
                stackPanel.Children.Add(dockPanel);
                // The label reads "Module unit:". Left-docked children line up from the left edge
                // in the order they are added: label, unit combo box, enable label, enable box.
                TextBlock textBlock = new TextBlock { FontSize = 14, Text = "模块单元：", Margin = new Thickness(3, 0, 0, 0) };
                DockPanel.SetDock(textBlock, Dock.Left);
                dockPanel.Children.Add(textBlock);

                ComboBox comboBox;
                comboBox = new ComboBox { FontSize = 12, Width = 54, Margin = new Thickness(0, 0, 3, 0) };
                DockPanel.SetDock(comboBox, Dock.Left);
                // This combo box overrides the strip's DataContext, so its Name, ValueItems and
                // Value paths read i2cxConfigOb[0] and not i2c1ConfigOb.
                comboBox.DataContext = i2cxConfigOb[0];
                comboBox.SetBinding(Grid.NameProperty, new Binding("Name"));
                comboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // Passing true as handledEventsToo makes I2CM010ConfigSelectionChanged run even
                // when another handler has already marked the event as handled.
                comboBox.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2CM010ConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox);

                TextBlock textBlock1 = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(0, 0, 0, 0) };
                DockPanel.SetDock(textBlock1, Dock.Left);
                dockPanel.Children.Add(textBlock1);

                CheckBox checkBox = new CheckBox();
                DockPanel.SetDock(checkBox, Dock.Left);
                checkBox.Margin = new Thickness(0, 2, 3, 0);
                // The same handler is wired to both Checked and Unchecked, so it runs on every
                // toggle of the enable box, and the En binding also follows the box.
                checkBox.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(I2CM010EnCheckChanged), true);
                checkBox.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(I2CM010EnCheckChanged), true);
                checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
                dockPanel.Children.Add(checkBox);

                // Right-docked children fill inward from the right edge in the order they are
                // added. Each box is added before its label so that the label lands to the box's
                // left. From right to left the strip reads: baud rate StrList[2], address 0
                // StrList[1], mask 0 StrList[4] (subset only), address 1 StrList[0], mask 1
                // StrList[3] (subset only).
                TextBox textBox;
                // The as-cast yields null if the "USARTTextStyle" resource is not a Style, and the
                // box then keeps its default look.
                textBox = new TextBox { Style = Resources["USARTTextStyle"] as Style };
                DockPanel.SetDock(textBox, Dock.Right);
                dockPanel.Children.Add(textBox);
                textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                // The preview key handler sees each key before the text changes, and it is
                // attached with handledEventsToo so it is not skipped.
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Num_KeyDown), true);
                // The indexer path binds to element 2 of StrList. TextBox.Text binds two-way by
                // default and writes back when the box loses focus.
                textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[2]"));
                // The box is enabled straight from the enable box's IsChecked rather than from the
                // En property.
                textBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                // The background and tooltip are one-way bindings on the box's own Text, so each
                // converter re-evaluates the typed value on every change.
                Binding binding1 = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                binding1.Converter = new L010I2CBRRBackgroundBindingConverter();
                textBox.SetBinding(TextBox.BackgroundProperty, binding1);
                Binding binding2 = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                binding2.Converter = new L010I2CBRRToolTipBindingConverter();
                textBox.SetBinding(TextBox.ToolTipProperty, binding2);

                // The label reads "Baud rate:". It docks right after the baud box, so it appears
                // just to the box's left.
                textBlock = new TextBlock { FontSize = 12, Text = "波特率：", Margin = new Thickness(0, 2, 0, 0) };
                DockPanel.SetDock(textBlock, Dock.Right);
                dockPanel.Children.Add(textBlock);

                textBox = new TextBox { Style = Resources["USARTTextStyle"] as Style };
                DockPanel.SetDock(textBox, Dock.Right);
                dockPanel.Children.Add(textBox);
                textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                // Address entries are limited to three characters in a 33-unit-wide box and use
                // the hex key handler instead of the numeric one.
                textBox.SetValue(TextBox.MaxLengthProperty, 3);
                textBox.SetValue(TextBox.WidthProperty, 33.0);
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));
                // Validation colour and tooltip for address 0 depend on both DtdarEn and the box's
                // text. The same converter classes are reused for the other address and mask
                // boxes, each paired with its own flag.
                MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("DtdarEn"));
                multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                multiBinding.Converter = new M010I2CSLRBackgroundMultiBindingConverter();
                textBox.SetBinding(TextBox.BackgroundProperty, multiBinding);
                multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("DtdarEn"));
                multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                multiBinding.Converter = new M010I2CSLRToolTipMultiBindingConverter();
                textBox.SetBinding(TextBox.ToolTipProperty, multiBinding);

                TextBlock textBlock2;
                textBlock2 = new TextBlock { FontSize = 12, Text = "从机地址0(0x)：", Margin = new Thickness(0, 2, 0, 0) };
                DockPanel.SetDock(textBlock2, Dock.Right);
                dockPanel.Children.Add(textBlock2);

                // One MultiBinding instance drives the visibility of both the address 0 box and
                // its label, so the two always show or hide together, based on the enable state
                // and En1.
                multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                multiBinding.Bindings.Add(new Binding("En1"));
                multiBinding.Converter = new M010VisibilityMultiBindingConverter();
                textBox.SetBinding(Control.VisibilityProperty, multiBinding);
                textBlock2.SetBinding(Control.VisibilityProperty, multiBinding);

                // Only the narrower subset of footprint names gets the mask 0 box. It is added
                // after the address 0 label, so it sits further left of it.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                {
                    textBox = new TextBox { Style = Resources["USARTTextStyle"] as Style };
                    DockPanel.SetDock(textBox, Dock.Right);
                    dockPanel.Children.Add(textBox);
                    textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    textBox.SetValue(TextBox.MaxLengthProperty, 3);
                    textBox.SetValue(TextBox.WidthProperty, 33.0);
                    textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[4]"));
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("DtdarEn"));
                    multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                    multiBinding.Converter = new M010I2CSLRBackgroundMultiBindingConverter();
                    textBox.SetBinding(TextBox.BackgroundProperty, multiBinding);
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("DtdarEn"));
                    multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                    multiBinding.Converter = new M010I2CSLRToolTipMultiBindingConverter();
                    textBox.SetBinding(TextBox.ToolTipProperty, multiBinding);
                    textBlock2 = new TextBlock { FontSize = 12, Text = "从机掩码0(0x)：", Margin = new Thickness(0, 2, 0, 0) };
                    DockPanel.SetDock(textBlock2, Dock.Right);
                    dockPanel.Children.Add(textBlock2);

                    // Mask 0 visibility takes a third input, PERBREn, on top of the enable state
                    // and En1, through the three-input converter.
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                    multiBinding.Bindings.Add(new Binding("En1"));
                    multiBinding.Bindings.Add(new Binding("PERBREn"));
                    multiBinding.Converter = new M010VisibilityTriBindingConverter();
                    textBox.SetBinding(Control.VisibilityProperty, multiBinding);
                    textBlock2.SetBinding(Control.VisibilityProperty, multiBinding);
                }
                // Reusing the textBox variable is harmless, because every binding above captured
                // the earlier instance as its Source when it was created.
                textBox = new TextBox { Style = Resources["USARTTextStyle"] as Style };
                DockPanel.SetDock(textBox, Dock.Right);
                dockPanel.Children.Add(textBox);
                textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox.SetValue(TextBox.MaxLengthProperty, 3);
                textBox.SetValue(TextBox.WidthProperty, 33.0);
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                // Address 1 edits element 0 of StrList and is checked against DtubrEn instead of
                // DtdarEn.
                textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));
                multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("DtubrEn"));
                multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                multiBinding.Converter = new M010I2CSLRBackgroundMultiBindingConverter();
                textBox.SetBinding(TextBox.BackgroundProperty, multiBinding);
                multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("DtubrEn"));
                multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                multiBinding.Converter = new M010I2CSLRToolTipMultiBindingConverter();
                textBox.SetBinding(TextBox.ToolTipProperty, multiBinding);
                TextBlock textBlock3 = new TextBlock { FontSize = 12, Text = "从机地址1(0x)：", Margin = new Thickness(0, 2, 0, 0) };
                DockPanel.SetDock(textBlock3, Dock.Right);
                dockPanel.Children.Add(textBlock3);

                // Address 1 shows only when the three-input converter accepts the enable state,
                // En1 and En2.
                multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                multiBinding.Bindings.Add(new Binding("En1"));
                multiBinding.Bindings.Add(new Binding("En2"));
                multiBinding.Converter = new M010VisibilityTriBindingConverter();
                textBox.SetBinding(Control.VisibilityProperty, multiBinding);
                textBlock3.SetBinding(Control.VisibilityProperty, multiBinding);

                // The mask 1 box is added for the same subset as mask 0 and edits StrList[3].
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") ||
                        selectedFootPrint.Name.Contains("HC32F334"))
                {
                    textBox = new TextBox { Style = Resources["USARTTextStyle"] as Style };
                    DockPanel.SetDock(textBox, Dock.Right);
                    dockPanel.Children.Add(textBox);
                    textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    textBox.SetValue(TextBox.MaxLengthProperty, 3);
                    textBox.SetValue(TextBox.WidthProperty, 33.0);
                    textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                    textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[3]"));
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("DtubrEn"));
                    multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                    multiBinding.Converter = new M010I2CSLRBackgroundMultiBindingConverter();
                    textBox.SetBinding(TextBox.BackgroundProperty, multiBinding);
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("DtubrEn"));
                    multiBinding.Bindings.Add(new Binding("Text") { Source = textBox });
                    multiBinding.Converter = new M010I2CSLRToolTipMultiBindingConverter();
                    textBox.SetBinding(TextBox.ToolTipProperty, multiBinding);
                    textBlock3 = new TextBlock { FontSize = 12, Text = "从机掩码1(0x)：", Margin = new Thickness(0, 2, 0, 0) };
                    DockPanel.SetDock(textBlock3, Dock.Right);
                    dockPanel.Children.Add(textBlock3);

                    // Mask 1 visibility needs four inputs: the enable state, En1, En2 and PERCREn.
                    multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                    multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                    multiBinding.Bindings.Add(new Binding("En1"));
                    multiBinding.Bindings.Add(new Binding("En2"));
                    multiBinding.Bindings.Add(new Binding("PERCREn"));
                    multiBinding.Converter = new M010VisibilityQuarBindingConverter();
                    textBox.SetBinding(Control.VisibilityProperty, multiBinding);
                    textBlock3.SetBinding(Control.VisibilityProperty, multiBinding);
                }
                //row1
                ListView listView = new ListView();
                RegisterName("listView_I2CMode", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                listView.Height = 50;
                // GARLATIXOb<IPParameter> is filled through a collection initializer, which calls
                // its Add method once per listed element.
                listView.ItemsSource = new GARLATIXOb<IPParameter>() { i2c1ConfigOb[0] };
                listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                GridView gridView = new GridView();
                GridViewColumn column = new GridViewColumn();
                column.Header = "名称";
                column.Width = 200;
                column.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(column);
                column = new GridViewColumn();
                column.Header = "配置";
                column.Width = 233;
                // The factory is a template, so each row gets its own ComboBox. That box binds to
                // the row's item, is enabled by the item's ValueEn and sends SelectionChanged to
                // the same handler as the unit selector.
                FrameworkElementFactory fac = new FrameworkElementFactory(typeof(ComboBox));
                fac.SetValue(WidthProperty, 220.0);
                fac.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                fac.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                fac.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                fac.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                fac.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2CM010ConfigSelectionChanged), true);
                // The template column has no DisplayMemberBinding. If a column has both,
                // DisplayMemberBinding wins and the template is ignored.
                DataTemplate dataTemplate = new DataTemplate { VisualTree = fac };
                column.CellTemplate = dataTemplate;
                gridView.Columns.Add(column);
                listView.Background = Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                //Row2
                listView = new ListView();
                RegisterName("listView_I2C", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                binding = new Binding("ActualHeight");
                binding.Source = stackPanel;
                binding.Converter = new ModuleConfigHeightConverter(0 + 0 + 80);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(Grid.HeightProperty, binding);
                listView.ItemsSource = new GARLATIXOb<IPParameter>() { i2c1ConfigOb[1] };
                listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
                gridView = new GridView();
                // This view takes its header container style from the "myHeaderStyle" resource,
                // which the first view does not use.
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;
                column = new GridViewColumn();
                column.Header = "名称";
                column.Width = 200;
                column.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(column);
                column = new GridViewColumn();
                column.Header = "配置";
                column.Width = 233;
                fac = new FrameworkElementFactory(typeof(ComboBox));
                fac.SetValue(WidthProperty, 220.0);
                fac.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                fac.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                fac.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                fac.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                fac.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2CM010ConfigSelectionChanged), true);
                dataTemplate = new DataTemplate { VisualTree = fac };
                column.CellTemplate = dataTemplate;
                gridView.Columns.Add(column);
                listView.View = gridView;
                stackPanel.Children.Add(listView);

                // The stack panel goes into the height-bound grid, and the grid goes into the host
                // panel, so the host holds exactly one child after this branch.
                layoutGrid.Children.Add(stackPanel);
                stackPanel_ModuleConfig.Children.Add(layoutGrid);
            }
            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                // Drops the grid name left by an earlier build so that RegisterName below does not
                // throw on a duplicate. The first time, the exception is swallowed.
                try { this.UnregisterName("I2CGrid"); } catch { };
                stackPanel_ModuleConfig.Children.Clear();
                Grid I2CGrid = new Grid();
                RegisterName("I2CGrid", I2CGrid);
                I2CGrid.Margin = new Thickness(3);
                I2CGrid.Background = Brushes.White;
                // The fixed 3-unit middle column holds the splitter, and the two star columns
                // share the rest at 1 : 2.8. For example, at a width of 760 units, 757 are left
                // over: about 199 go to the name column and about 558 to the value column.
                I2CGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                I2CGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3) });
                I2CGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.8, GridUnitType.Star) });
                // Seven fixed rows of 33 units are defined, and the splitter spans all of them.
                // Only row 0 receives controls here.
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
                I2CGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });

                // Dragging the splitter in column 1 moves width between columns 0 and 2.
                GridSplitter gridSplitter = new GridSplitter();
                gridSplitter.Width = 3;
                gridSplitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                gridSplitter.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFB9B9B6"));
                I2CGrid.Children.Add(gridSplitter);
                Grid.SetColumn(gridSplitter, 1);
                Grid.SetRowSpan(gridSplitter, 7);

                //主从模式
                IPParameter iPParameter;
                // Picks the parameter named "主从模式" (master/slave mode). First() throws
                // InvalidOperationException if i2cConfigOb has no element with that name.
                iPParameter = i2cConfigOb.Where(para => para.Name == "主从模式").First();

                TextBlock textBlock = new TextBlock();
                textBlock.Margin = new Thickness(6, 3, 3, 3);
                textBlock.FontSize = 12;
                textBlock.HorizontalAlignment = HorizontalAlignment.Left;
                textBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding bind;
                // No DataContext is set on this grid, so each binding names iPParameter as its
                // Source explicitly.
                bind = new Binding("Name");
                bind.Source = iPParameter;
                textBlock.SetBinding(TextBlock.TextProperty, bind);
                I2CGrid.Children.Add(textBlock);

                ComboBox comboBox = new ComboBox();
                comboBox.Margin = new Thickness(6, 3, 3, 3);
                comboBox.Width = 160;
                comboBox.FontSize = 12;
                comboBox.HorizontalAlignment = HorizontalAlignment.Left;
                comboBox.VerticalAlignment = VerticalAlignment.Center;
                // The combo box goes to column 2 of row 0, beside the name label in column 0.
                I2CGrid.Children.Add(comboBox);
                Grid.SetColumn(comboBox, 2);
                // Selection changes go to I2CModeConfigSelectionChanged with handledEventsToo,
                // unlike the first layout's I2CM010ConfigSelectionChanged.
                comboBox.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(I2CModeConfigSelectionChanged), true);
                bind = new Binding("ValueItems");
                bind.Source = iPParameter;
                comboBox.SetBinding(ComboBox.ItemsSourceProperty, bind);
                // ComboBox.Text binds two-way by default, so choosing an item writes the
                // parameter's Value back as well as showing it.
                bind = new Binding("Value");
                bind.Source = iPParameter;
                comboBox.SetBinding(ComboBox.TextProperty, bind);

                // The grid becomes the only child of the host panel.
                stackPanel_ModuleConfig.Children.Add(I2CGrid);
            }
        }
    }
}
