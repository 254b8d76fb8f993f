using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the module-configuration area for the CAN peripheral of the selected footprint.
        /// For the HC32F460, HC32F4A0, HC32F4A2, HC32F467, HC32A460 and HC32A4A0 families it builds
        /// a seven-row grid of four sections: the main CAN parameters, CANFD, TTCAN and the
        /// acceptance filters. It hands the HC32F448, HC32M441, HC32A448 and HC32F334 families to
        /// ShowMCANConfig. Each call discards the previous controls and builds new ones, so no
        /// state is kept in the visual tree between calls.
        /// </summary>
        private void ShowCANConfig()
        {
            // Clearing first means a footprint that matches neither branch leaves the area empty
            // rather than showing the previous module's controls.
            stackPanel_ModuleConfig.Children.Clear();
            /*********************** 添加CAN模块 ***********************/
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
            {
                // The module selector below binds its Text to this Value. Resetting it here means
                // every rebuild starts on CAN1, whatever was chosen before.
                canxConfigOb[0].Value = "CAN1";

                // RegisterName throws if a name is already registered in this namescope, so the
                // names from an earlier call must be released before the controls are recreated.
                // UnregisterName throws when a name is not registered, as on the first call, and
                // the catch lets the build continue in that case.
                try
                {
                    UnregisterName("textBox_RefID");
                    UnregisterName("dockPanel_CAN");
                    UnregisterName("listView_CAN");
                    UnregisterName("dockPanel_CANFD");
                    UnregisterName("listView_CANFD");
                    UnregisterName("dockPanel_TTCAN");
                    UnregisterName("listView_TTCAN");
                    UnregisterName("listView_CanACFConfig");
                }
                catch
                {

                }
                // The grid is the single child finally added to stackPanel_ModuleConfig. All four
                // sections and their three splitters are placed in its rows.
                Grid grid = new Grid();
                grid.Margin = new Thickness(3);
                // A vertical StackPanel measures its children with unlimited height, so star rows
                // would not divide anything. Binding the grid's Height to the host's ActualHeight
                // through the converter gives the rows a finite height that follows window
                // resizing.
                Binding binding = new Binding("ActualHeight") { Source = stackPanel_ModuleConfig };
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(Grid.HeightProperty, binding);

                // Rows 0, 2, 4 and 6 hold the sections and rows 1, 3 and 5 hold 3-pixel splitters.
                // The stars total 24+7+7+8 = 46. If 469 pixels remain after the 9 fixed pixels,
                // row 0 gets 240×... more exactly 469×24/46 ≈ 245, rows 2 and 4 about 71 each, and
                // row 6 about 82.
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(24, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(7, GridUnitType.Star) });

                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(7, GridUnitType.Star) });

                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(8, GridUnitType.Star) });

                // Never given a Grid.Row, so this first section sits in the default row 0.
                var stackPanel = new StackPanel();

                // The name is registered so that other handlers can look up this header bar by
                // name after the panel is built.
                DockPanel dockPanel = new DockPanel();
                RegisterName("dockPanel_CAN", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                // Bindings on the header's children, such as En on the enable checkbox, resolve
                // against can1ConfigOb unless a child sets its own DataContext.
                dockPanel.DataContext = can1ConfigOb;
                stackPanel.Children.Add(dockPanel);
                var tb = new TextBlock();
                tb.FontSize = 16;
                tb.Text = "模块";
                tb.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                // This is the module selector. It reads its choices and current text from
                // canxConfigOb[0], not from the parameter list.
                var comboBox = new ComboBox();
                comboBox.FontSize = 12;
                comboBox.Width = 66;
                comboBox.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(comboBox, Dock.Left);
                // Overrides the dock panel's can1ConfigOb context, so Name, ValueItems and Value
                // below come from canxConfigOb[0].
                comboBox.DataContext = canxConfigOb[0];
                comboBox.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBox.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // The final true registers the handler for events already marked handled as well.
                // CANConfigSelectionChanged therefore runs even if the ComboBox or an ancestor
                // handles the selection change first.
                comboBox.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(CANConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox);

                tb = new TextBlock();
                tb.FontSize = 14;
                tb.Text = "使能：";
                tb.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                // This checkbox is the master switch. The main list, the TTCAN section and the
                // filter section bind their IsEnabled to its IsChecked, and it feeds the CANFD
                // section's enable converter.
                var checkBox = new CheckBox();
                DockPanel.SetDock(checkBox, Dock.Left);
                checkBox.Margin = new Thickness(0, 2, 3, 0);
                // Both Checked and Unchecked go to the same handler, so CANEnCheckChanged runs on
                // every toggle in either direction.
                checkBox.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(CANEnCheckChanged), true);
                checkBox.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(CANEnCheckChanged), true);
                // Resolves En against can1ConfigOb, inherited from the dock panel.
                checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                dockPanel.Children.Add(checkBox);


                // The main parameter list. Its name is registered so it can be found again after
                // this method returns.
                var listView = new ListView();
                RegisterName("listView_CAN", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;

                // Same height technique as the grid, but against this section's own StackPanel and
                // with the converter constructed with 23 instead of the default. Without an
                // explicit height, the list would grow to fit every item inside the StackPanel
                // rather than scroll.
                binding= new Binding("ActualHeight") { Source = stackPanel };
                binding.Converter = new ModuleConfigHeightConverter(23);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, binding);
                // Binds directly to the checkbox through Source, not through the DataContext. The
                // list is therefore greyed out whenever the module is not enabled.
                listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });

                // For the 460 families the main list shows entries 0 to 23 of can1ConfigOb, 24
                // items in order. Entries 24 to 30 go to TTCAN and 31 to 37 go to CANFD further
                // down.
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                    listView.ItemsSource = new GARLATIXOb<IPParameter>{can1ConfigOb[0], can1ConfigOb[1], can1ConfigOb[2], can1ConfigOb[3],
                                                                   can1ConfigOb[4], can1ConfigOb[5], can1ConfigOb[6], can1ConfigOb[7],
                                                                   can1ConfigOb[8], can1ConfigOb[9], can1ConfigOb[10], can1ConfigOb[11],
                                                                   can1ConfigOb[12], can1ConfigOb[13], can1ConfigOb[14], can1ConfigOb[15],
                                                                   can1ConfigOb[16], can1ConfigOb[17], can1ConfigOb[18], can1ConfigOb[19],
                                                                   can1ConfigOb[20], can1ConfigOb[21], can1ConfigOb[22], can1ConfigOb[23] };
                // The 4A0, 4A2 and 467 families show the same 24 entries with can1ConfigOb[38]
                // placed first, 25 items in all. This is a separate if, not an else, so a name
                // matching both conditions would end with this list.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                    listView.ItemsSource = new GARLATIXOb<IPParameter>{can1ConfigOb[38],
                                                                   can1ConfigOb[0], can1ConfigOb[1], can1ConfigOb[2], can1ConfigOb[3],
                                                                   can1ConfigOb[4], can1ConfigOb[5], can1ConfigOb[6], can1ConfigOb[7],
                                                                   can1ConfigOb[8], can1ConfigOb[9], can1ConfigOb[10], can1ConfigOb[11],
                                                                   can1ConfigOb[12], can1ConfigOb[13], can1ConfigOb[14], can1ConfigOb[15],
                                                                   can1ConfigOb[16], can1ConfigOb[17], can1ConfigOb[18], can1ConfigOb[19],
                                                                   can1ConfigOb[20], can1ConfigOb[21], can1ConfigOb[22], can1ConfigOb[23] };

                // Two columns: the parameter name as plain text and an editable ComboBox for its
                // value.
                GridView gridView = new GridView();
                GridViewColumn gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233;

                // The factory is a template, so each row gets its own ComboBox whose bindings
                // resolve against that row's IPParameter. ValueEn lets a single parameter be
                // locked even while the list as a whole is enabled.
                FrameworkElementFactory comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 220.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                // Each row ComboBox shares the module selector's handler, so
                // CANConfigSelectionChanged receives changes from both. It can use the sender's
                // Name, bound to the item's Name, to tell them apart.
                comboBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(CANConfigSelectionChanged), true);
                DataTemplate comboBoxTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = comboBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                listView.View = gridView;
                stackPanel.Children.Add(listView);

                /*********************** 分割线 ***********************/
                grid.Children.Add(stackPanel);

                // Placed in row 1 between the main list and the CANFD section. Resizing it
                // redistributes height between the adjacent star rows.
                GridSplitter gridSplitter = new GridSplitter();
                gridSplitter.Style = Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(gridSplitter);
                Grid.SetRow(gridSplitter, 1);

                /*********************** CAN配置 ***********************/
                stackPanel = new StackPanel();
                // The CANFD section's own context is the module selector's object, so the
                // unqualified Value in the MultiBinding below is the selected module name.
                stackPanel.DataContext = canxConfigOb[0];
                // The CANFD section is enabled from three inputs: the master checkbox, the
                // selected module and the footprint name. M020CanFDEnMultiBindingConverter turns
                // them into one IsEnabled value, re-evaluated whenever any of them changes.
                MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("IsChecked") { Source = checkBox });
                multiBinding.Bindings.Add(new Binding("Value"));
                multiBinding.Bindings.Add(new Binding("Name") { Source = selectedFootPrint });
                multiBinding.Converter = new M020CanFDEnMultiBindingConverter();
                stackPanel.SetBinding(StackPanel.IsEnabledProperty, multiBinding);

                // The CANFD header sets its context back to can1ConfigOb, so its checkbox binds
                // En2 from the parameter list, not from the module object.
                dockPanel = new DockPanel();
                RegisterName("dockPanel_CANFD", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = can1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                tb = new TextBlock();
                tb.FontSize = 14;
                tb.Text = "CANFD使能：";
                tb.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                var checkBox1 = new CheckBox();
                DockPanel.SetDock(checkBox1, Dock.Left);
                checkBox1.Margin = new Thickness(0, 2, 3, 0);
                checkBox1.SetBinding(CheckBox.IsCheckedProperty, new Binding("En2"));
                dockPanel.Children.Add(checkBox1);


                // The CANFD list is sized from this section's StackPanel with the default
                // converter, and shows entries 31 to 37 of can1ConfigOb.
                listView = new ListView();
                RegisterName("listView_CANFD", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                binding = new Binding("ActualHeight") { Source = stackPanel };
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, binding);
                listView.ItemsSource = new GARLATIXOb<IPParameter>{can1ConfigOb[31], can1ConfigOb[32], can1ConfigOb[33], can1ConfigOb[34],
                                                               can1ConfigOb[35], can1ConfigOb[36], can1ConfigOb[37]};
                listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox1 });

                gridView = new GridView();
                // Applies the myHeaderStyle column header style to this list and the TTCAN list;
                // the main and filter lists keep the default headers.
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233;

                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 220.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = comboBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                listView.View = gridView;
                stackPanel.Children.Add(listView);
                grid.Children.Add(stackPanel);
                // The CANFD section is placed in row 2.
                Grid.SetRow(stackPanel, 2);
                /*********************** 分割线 ***********************/
                gridSplitter = new GridSplitter();
                // This splitter sits in row 3, between CANFD and TTCAN.
                gridSplitter.Style = Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(gridSplitter);
                Grid.SetRow(gridSplitter, 3);
                stackPanel = new StackPanel();
                // TTCAN follows only the master checkbox. Unlike CANFD, it does not depend on the
                // selected module or footprint.
                stackPanel.SetBinding(StackPanel.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });


                // Children docked Right are placed from the right edge in the order they are
                // added. The watch trigger box added first therefore ends up rightmost. Left to
                // right the bar reads: TTCAN label and checkbox on the left, then the reference
                // ID, trigger time and watch trigger time fields on the right.
                dockPanel = new DockPanel();
                RegisterName("dockPanel_TTCAN", dockPanel);
                dockPanel.Background = Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = can1ConfigOb;
                stackPanel.Children.Add(dockPanel);

                
                // Bound to StrList[2] of can1ConfigOb; the label identifies it as a hexadecimal
                // watch trigger time.
                var watchTriggerTextBox = new TextBox();
                watchTriggerTextBox.Style = Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(watchTriggerTextBox, Dock.Right);
                dockPanel.Children.Add(watchTriggerTextBox);
                // Upper casing keeps the hex letters uppercase as typed. Key presses also pass
                // through TextBox_Hex_KeyDown before the box processes them.
                watchTriggerTextBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                watchTriggerTextBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                watchTriggerTextBox.SetBinding(TextBox.TextProperty, new Binding("StrList[2]"));
                

                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = "触发看门时间(0x)：";
                tb.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb, Dock.Right);
                dockPanel.Children.Add(tb);
                // The trigger time field, bound to StrList[1].
                var triggerTextBox = new TextBox();
                triggerTextBox.Style = Resources["IPTextStyle"] as Style;
                DockPanel.SetDock(triggerTextBox, Dock.Right);
                dockPanel.Children.Add(triggerTextBox);
                triggerTextBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                triggerTextBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                triggerTextBox.SetBinding(TextBox.TextProperty, new Binding("StrList[1]"));
                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = "触发时间(0x)：";
                tb.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb, Dock.Right);
                dockPanel.Children.Add(tb);

                // The reference message ID field, bound to StrList[0]. It is registered by name so
                // it can be found again after the build.
                var textBox = new TextBox();
                RegisterName("textBox_RefID", textBox);
                textBox.Style = Resources["IPTextStyle"] as Style;
                textBox.Width = 68;
                // Caps the entry at 8 characters, matching the ID and mask columns of the filter
                // list.
                textBox.MaxLength = 8;
                DockPanel.SetDock(textBox, Dock.Right);
                dockPanel.Children.Add(textBox);
                textBox.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBox.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                textBox.SetBinding(TextBox.TextProperty, new Binding("StrList[0]"));
                // The background and tooltip are both computed from the box's own Text, one way,
                // by converters given the same 0x7FF argument, so colour and tooltip always
                // reflect the same check of the current entry.
                binding = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                binding.Converter = new M010TextBoxBackgroundBindingConverter(0x7FF);
                textBox.SetBinding(TextBox.BackgroundProperty, binding);
                binding = new Binding("Text") { Source = textBox, Mode = BindingMode.OneWay };
                binding.Converter = new M010TextBoxToolTipBindingConverter(0x7FF);
                textBox.SetBinding(TextBox.ToolTipProperty, binding);
                tb = new TextBlock();
                tb.FontSize = 12;
                tb.Text = "参考消息ID(0x)：";
                tb.Margin = new Thickness(0, 2, 0, 0);
                DockPanel.SetDock(tb, Dock.Right);
                dockPanel.Children.Add(tb);


                // Docked Left, so this label and the checkbox after it sit at the left end, apart
                // from the right-docked fields.
                tb = new TextBlock();
                tb.FontSize = 14;
                tb.Text = "TTCAN使能：";
                tb.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(tb, Dock.Left);
                dockPanel.Children.Add(tb);

                // The TTCAN enable checkbox binds En1 and notifies CANEn1CheckChanged on both
                // check and uncheck.
                var checkBox2 = new CheckBox();
                DockPanel.SetDock(checkBox2, Dock.Left);
                checkBox2.Margin = new Thickness(0, 2, 3, 0);
                checkBox2.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(CANEn1CheckChanged), true);
                checkBox2.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(CANEn1CheckChanged), true);
                checkBox2.SetBinding(CheckBox.IsCheckedProperty, new Binding("En1"));
                // The three hex fields and the TTCAN list are enabled only when this checkbox is
                // checked. Because they sit inside a panel tied to the master checkbox, both must
                // be checked for the fields to be editable.
                watchTriggerTextBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox2 });
                triggerTextBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox2 });
                textBox.SetBinding(TextBox.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox2 });
                dockPanel.Children.Add(checkBox2);


                // The TTCAN list shows entries 24 to 30 of can1ConfigOb, with the same name and
                // value columns as the main list.
                listView = new ListView();
                RegisterName("listView_TTCAN", listView);
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                binding = new Binding("ActualHeight") { Source = stackPanel };
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, binding);
                listView.ItemsSource = new GARLATIXOb<IPParameter>{can1ConfigOb[24], can1ConfigOb[25], can1ConfigOb[26], can1ConfigOb[27],
                                                               can1ConfigOb[28], can1ConfigOb[29], can1ConfigOb[30]};
                // The TTCAN list is also disabled whenever the TTCAN checkbox is unchecked.
                listView.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox2 });

                gridView = new GridView();
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "名称";
                gridViewColumn.Width = 200;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233;

                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 220.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                comboBoxFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                comboBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(CANConfigSelectionChanged), true);
                comboBoxTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = comboBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                listView.View = gridView;
                stackPanel.Children.Add(listView);
                grid.Children.Add(stackPanel);
                // The TTCAN section is placed in row 4.
                Grid.SetRow(stackPanel, 4);

                /*********************** 分割线 ***********************/
                gridSplitter = new GridSplitter();
                // The last splitter, in row 5, sits between TTCAN and the acceptance filters.
                gridSplitter.Style = Resources["IPSplitterStyle"] as Style;
                grid.Children.Add(gridSplitter);
                Grid.SetRow(gridSplitter, 5);
                stackPanel = new StackPanel();
                // Like TTCAN, the filter section follows the master checkbox alone.
                stackPanel.SetBinding(StackPanel.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });

                listView = new ListView();
                listView.Margin = new Thickness(0);
                listView.FontSize = 12;
                RegisterName("listView_CanACFConfig", listView);
                binding = new Binding("ActualHeight") { Source = stackPanel };
                // This list's height converter is constructed with 12. Its rows come directly from
                // can1ACFCongfigOb rather than from selected entries of can1ConfigOb.
                binding.Converter = new ModuleConfigHeightConverter(12);
                binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView.SetBinding(ListView.HeightProperty, binding);
                listView.ItemsSource = can1ACFCongfigOb;

                gridView = new GridView();

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "使能";
                gridViewColumn.Width = 33;

                // Each filter row gets its own enable checkbox bound to the row's En.
                // ACFConfigEnableChanged receives both the check and the uncheck.
                FrameworkElementFactory checkBoxFactory = new FrameworkElementFactory(typeof(CheckBox));
                checkBoxFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                // Binds the checkbox's Name to the row's Name, which the enable handler can read
                // from the sender.
                checkBoxFactory.SetBinding(TextBox.NameProperty, new Binding("Name"));
                checkBoxFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(ACFConfigEnableChanged), true);
                checkBoxFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(ACFConfigEnableChanged), true);

                DataTemplate checkBoxTemplate = new DataTemplate() { VisualTree = checkBoxFactory };
                gridViewColumn.CellTemplate = checkBoxTemplate;
                gridView.Columns.Add(gridViewColumn);


                // This column shows the row's Name as the filter label.
                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "接收筛选器";
                gridViewColumn.Width = 80;
                gridViewColumn.DisplayMemberBinding = new Binding("Name");
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "ID类型";
                gridViewColumn.Width = 113;

                // The ID type ComboBox selects through SelectedValue bound to Type, not through
                // Text as the parameter lists do. TypeEn can lock the choice for a single row.
                comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
                comboBoxFactory.SetValue(ComboBox.WidthProperty, 100.0);
                comboBoxFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                comboBoxFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("TypeItems"));
                comboBoxFactory.SetBinding(ComboBox.SelectedValueProperty, new Binding("Type"));
                comboBoxFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("TypeEn"));
                comboBoxFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(ACFConfigPinNameSelectionChanged), true);
                comboBoxTemplate = new DataTemplate() { VisualTree = comboBoxFactory };
                gridViewColumn.CellTemplate = comboBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "ID(0x)";
                gridViewColumn.Width = 93;

                // The ID column is an 8-character uppercase hex entry per row. IDEn controls
                // whether it is editable.
                FrameworkElementFactory textBoxFactory = new FrameworkElementFactory(typeof(TextBox));
                textBoxFactory.SetValue(TextBox.NameProperty, new Binding("Name"));
                textBoxFactory.SetValue(TextBox.StyleProperty, Resources["IPTextStyle"] as Style);
                textBoxFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBoxFactory.SetValue(TextBox.MaxLengthProperty, 8);
                textBoxFactory.SetValue(TextBox.WidthProperty, 80.0);
                // UpdateSourceTrigger PropertyChanged writes ID back on every keystroke rather
                // than when focus leaves. The IDBrush and IDToolTip bindings, and
                // TextBox_TextChanged, therefore see the current text immediately.
                textBoxFactory.SetBinding(TextBox.TextProperty, new Binding("ID") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                textBoxFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("IDEn"));
                // The row's IDBrush and IDToolTip supply the background and tooltip, so whatever
                // computes them on the item controls how the entry is flagged.
                textBoxFactory.SetBinding(TextBox.BackgroundProperty, new Binding("IDBrush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                textBoxFactory.SetBinding(TextBox.ToolTipProperty, new Binding("IDToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                textBoxFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                textBoxFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(TextBox_TextChanged), true);

                DataTemplate textBoxTemplate = new DataTemplate() { VisualTree = textBoxFactory };
                gridViewColumn.CellTemplate = textBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                gridViewColumn = new GridViewColumn();
                gridViewColumn.Header = "ID MASK(0x)";
                gridViewColumn.Width = 93;

                // The mask column repeats the ID column's setup against Mask, MaskEn, MaskBrush
                // and MaskToolTip, with the same key and text-change handlers.
                textBoxFactory = new FrameworkElementFactory(typeof(TextBox));
                textBoxFactory.SetValue(TextBox.NameProperty, new Binding("Name"));
                textBoxFactory.SetValue(TextBox.StyleProperty, Resources["IPTextStyle"] as Style);
                textBoxFactory.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                textBoxFactory.SetValue(TextBox.MaxLengthProperty, 8);
                textBoxFactory.SetValue(TextBox.WidthProperty, 80.0);
                textBoxFactory.SetBinding(TextBox.TextProperty, new Binding("Mask") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                textBoxFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("MaskEn"));
                textBoxFactory.SetBinding(TextBox.BackgroundProperty, new Binding("MaskBrush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                textBoxFactory.SetBinding(TextBox.ToolTipProperty, new Binding("MaskToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                textBoxFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(TextBox_Hex_KeyDown), true);
                textBoxFactory.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(TextBox_TextChanged), true);

                textBoxTemplate = new DataTemplate() { VisualTree = textBoxFactory };
                gridViewColumn.CellTemplate = textBoxTemplate;
                gridView.Columns.Add(gridViewColumn);

                listView.View = gridView;
                stackPanel.Children.Add(listView);
                grid.Children.Add(stackPanel);
                // The filter section takes the last row, 6, which has the 8* share.
                Grid.SetRow(stackPanel, 6);

                // Attaching the finished grid last means the host shows the new layout only once
                // every section and name registration is in place.
                stackPanel_ModuleConfig.Children.Add(grid);
            }
            else if(selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                ShowMCANConfig();
        }
    }
}
