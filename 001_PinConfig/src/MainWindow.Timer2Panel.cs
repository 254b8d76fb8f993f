/*
 * Builds the timer-2 configuration panel inside stackPanel_ModuleConfig and keeps interrupt-source
 * settings in step with the panel's enable check box. ShowTimer2Config clears the host panel. Only
 * when the selected footprint name matches one of four part strings does it rebuild a tree of list
 * views, combo boxes and a header row. Their cells bind to IPParameter entries from timer2ConfigOb
 * and timer2CmpA1ConfigOb. Several elements are registered by name, and Timer2CmpEnCheckChanged
 * later finds the header dock panel through FindName and reads its DataContext. It then pushes
 * compare and overflow interrupt sources through UpdateINTCConfigOB, so the handler relies on the
 * names registered by the most recent build.
 */
namespace PinConfig
{
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        private void ShowTimer2Config()
        {
            // Clearing first means that when the footprint fails the check below, the module area
            // is left empty rather than still showing an earlier panel.
            this.stackPanel_ModuleConfig.Children.Clear();
            // Uses the non-short-circuit | operator, so all four Contains calls run; a match on
            // any one of them is enough to build the panel.
            if ((this.selectedFootPrint.Name.Contains("HC32F4A0") | this.selectedFootPrint.Name.Contains("HC32A4A0") | this.selectedFootPrint.Name.Contains("HC32F4A2")) | this.selectedFootPrint.Name.Contains("HC32F467"))
            {
                // Each build resets the unit and channel parameters to TMR2_1 and A before the
                // selector combo boxes bind to them, so the header opens on that pair whatever was
                // chosen before.
                this.timer2ConfigOb[1].Value = "TMR2_1";
                this.timer2ConfigOb[2].Value = "A";
                // RegisterName throws when a name is already registered in the window's name
                // scope, so names from an earlier build are removed here before being registered
                // again below. On the first build UnregisterName throws because the names are not
                // registered yet, and the empty catch absorbs that.
                try
                {
                    this.UnregisterName("dockPanel_Timer2Cnt");
                    this.UnregisterName("listView_Timer2Cnt");
                    this.UnregisterName("stackPanel_time2Cnt");
                    this.UnregisterName("listView_Timer2Cmp");
                    this.UnregisterName("listView_Timer2Capt");
                    this.UnregisterName("listView_Timer2CntRestPara");
                    this.UnregisterName("listView_Timer2CntHWStartStopZero");
                }
                catch
                {
                }
                // The outer grid's height follows the host panel's ActualHeight through
                // ModuleConfigHeightConverter and updates as that height changes. Its stack panel
                // holds, top to bottom: the top list, the header dock panel, the counter list and
                // the scroll area.
                System.Windows.Controls.Grid grid = new System.Windows.Controls.Grid();
                grid.Margin = new System.Windows.Thickness(3.0);
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding("ActualHeight");
                binding.Source = this.stackPanel_ModuleConfig;
                binding.Converter = new ModuleConfigHeightConverter();
                binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                grid.SetBinding(System.Windows.FrameworkElement.HeightProperty, binding);
                System.Windows.Controls.StackPanel stackPanel = new System.Windows.Controls.StackPanel();
                // The first list shows only timer2ConfigOb[0], in a name column and a combo-box
                // column. Unlike the later combo-box templates, this one attaches no
                // SelectionChanged handler.
                System.Windows.Controls.ListView listView = new System.Windows.Controls.ListView();
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 52.0;
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2ConfigOb[0]
                };
                System.Windows.Controls.GridView gridView = new System.Windows.Controls.GridView();
                System.Windows.Controls.GridViewColumn item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                System.Windows.Controls.GridViewColumn gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                // The factory is a template, so each row gets its own ComboBox whose items, text
                // and enabled state bind to that row's ValueItems, Value and ValueEn.
                System.Windows.FrameworkElementFactory frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.Background = System.Windows.Media.Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                // The header row is registered so that Timer2CmpEnCheckChanged can find it. Its
                // DataContext is timer2CmpA1ConfigOb, which the text box, label and check box
                // inherit for their StrList and En bindings, and which the handler reads back.
                // LastChildFill is false, so the last child added (the check box) keeps its
                // natural width instead of stretching.
                System.Windows.Controls.DockPanel dockPanel = new System.Windows.Controls.DockPanel();
                RegisterName("dockPanel_Timer2Cnt", dockPanel);
                dockPanel.Background = System.Windows.Media.Brushes.LightSteelBlue;
                dockPanel.LastChildFill = false;
                dockPanel.DataContext = this.timer2CmpA1ConfigOb;
                stackPanel.Children.Add(dockPanel);
                // Right-docked children stack inward from the right edge in the order they are
                // added, so this text box sits at the far right with the StrList[0] label just
                // left of it. Left-docked children run from the left in add order: Cnt, the unit
                // combo, CH, the channel combo, the enable label, then the check box.
                System.Windows.Controls.TextBox textBox = new System.Windows.Controls.TextBox();
                textBox.Style = base.Resources["IPTextStyle"] as System.Windows.Style;
                System.Windows.Controls.DockPanel.SetDock(textBox, System.Windows.Controls.Dock.Right);
                dockPanel.Children.Add(textBox);
                // Input is forced to upper case and every key goes through TextBox_Hex_KeyDown.
                // Passing true for handledEventsToo makes that handler run even when another
                // handler has already marked the key event handled.
                textBox.SetValue(System.Windows.Controls.TextBox.CharacterCasingProperty, System.Windows.Controls.CharacterCasing.Upper);
                textBox.AddHandler(System.Windows.UIElement.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("StrList[1]"));
                System.Windows.Controls.TextBlock textBlock = new System.Windows.Controls.TextBlock();
                textBlock.FontSize = 12.0;
                textBlock.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("StrList[0]"));
                textBlock.Margin = new System.Windows.Thickness(0.0, 2.0, 0.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(textBlock, System.Windows.Controls.Dock.Right);
                dockPanel.Children.Add(textBlock);
                textBlock = new System.Windows.Controls.TextBlock();
                textBlock.FontSize = 16.0;
                textBlock.Text = "Cnt";
                textBlock.Margin = new System.Windows.Thickness(3.0, 0.0, 3.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(textBlock, System.Windows.Controls.Dock.Left);
                dockPanel.Children.Add(textBlock);
                // The unit selector's DataContext is set directly to timer2ConfigOb[1] instead of
                // inheriting the dock panel's, so its Value is the TMR2_1 string set above.
                System.Windows.Controls.ComboBox comboBox = new System.Windows.Controls.ComboBox();
                comboBox.FontSize = 12.0;
                comboBox.Width = 76.0;
                comboBox.Margin = new System.Windows.Thickness(3.0, 0.0, 3.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(comboBox, System.Windows.Controls.Dock.Left);
                comboBox.DataContext = this.timer2ConfigOb[1];
                comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                comboBox.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(Timer2ConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox);
                textBlock = new System.Windows.Controls.TextBlock();
                textBlock.FontSize = 16.0;
                textBlock.Text = "CH";
                textBlock.Margin = new System.Windows.Thickness(3.0, 0.0, 3.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(textBlock, System.Windows.Controls.Dock.Left);
                dockPanel.Children.Add(textBlock);
                // The channel selector is bound the same way to timer2ConfigOb[2]; both selectors
                // send their changes to Timer2ConfigSelectionChanged.
                comboBox = new System.Windows.Controls.ComboBox();
                comboBox.FontSize = 12.0;
                comboBox.Width = 38.0;
                comboBox.Margin = new System.Windows.Thickness(3.0, 0.0, 3.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(comboBox, System.Windows.Controls.Dock.Left);
                comboBox.DataContext = this.timer2ConfigOb[2];
                comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                comboBox.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(Timer2ConfigSelectionChanged), true);
                dockPanel.Children.Add(comboBox);
                textBlock = new System.Windows.Controls.TextBlock();
                textBlock.FontSize = 14.0;
                textBlock.Text = "使能：";
                textBlock.Margin = new System.Windows.Thickness(0.0, 0.0, 0.0, 0.0);
                System.Windows.Controls.DockPanel.SetDock(textBlock, System.Windows.Controls.Dock.Left);
                dockPanel.Children.Add(textBlock);
                // Checked and Unchecked both go to one handler, which reads IsChecked to tell them
                // apart. The handlers are attached before the check box joins the dock panel and
                // its En binding resolves, so a value pushed by that binding also raises the
                // handler.
                System.Windows.Controls.CheckBox checkBox = new System.Windows.Controls.CheckBox();
                System.Windows.Controls.DockPanel.SetDock(checkBox, System.Windows.Controls.Dock.Left);
                checkBox.Margin = new System.Windows.Thickness(0.0, 2.0, 3.0, 0.0);
                checkBox.AddHandler(System.Windows.Controls.CheckBox.CheckedEvent, new System.Windows.RoutedEventHandler(Timer2CmpEnCheckChanged), true);
                checkBox.AddHandler(System.Windows.Controls.CheckBox.UncheckedEvent, new System.Windows.RoutedEventHandler(Timer2CmpEnCheckChanged), true);
                checkBox.SetBinding(System.Windows.Controls.CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("En"));
                // The hex text box, the counter list and the scroll area all bind IsEnabled to
                // this check box. Unchecking it disables everything below the header, while the
                // top list and the two selectors stay enabled.
                textBox.SetBinding(System.Windows.Controls.TextBox.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked")
                {
                    Source = checkBox
                });
                dockPanel.Children.Add(checkBox);
                // The counter list shows entries 0–2 of timer2CmpA1ConfigOb. The layout as a whole
                // reads indices 0 through 12, so that collection needs at least 13 entries or the
                // indexers fail.
                listView = new System.Windows.Controls.ListView();
                RegisterName("listView_Timer2Cnt", listView);
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 83.0;
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2CmpA1ConfigOb[0],
                    this.timer2CmpA1ConfigOb[1],
                    this.timer2CmpA1ConfigOb[2]
                };
                listView.SetBinding(System.Windows.Controls.ListView.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked")
                {
                    Source = checkBox
                });
                gridView = new System.Windows.Controls.GridView();
                gridView.ColumnHeaderContainerStyle = base.Resources["myHeaderStyle"] as System.Windows.Style;
                item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                // Adding the handler on the factory attaches Timer2ConfigSelectionChanged to every
                // combo box the template generates, one per row.
                frameworkElementFactory.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(Timer2ConfigSelectionChanged), true);
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.Background = System.Windows.Media.Brushes.LightSteelBlue;
                listView.View = gridView;
                stackPanel.Children.Add(listView);
                // The scroll area holds the remaining lists. Its height follows the outer stack
                // panel's ActualHeight through a converter constructed with 160, and scroll bars
                // appear only when the content exceeds that height.
                System.Windows.Controls.ScrollViewer scrollViewer = new System.Windows.Controls.ScrollViewer();
                scrollViewer.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
                scrollViewer.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
                System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding("ActualHeight");
                binding2.Source = stackPanel;
                binding2.Converter = new ModuleConfigHeightConverter(160);
                binding2.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                scrollViewer.SetBinding(System.Windows.FrameworkElement.HeightProperty, binding2);
                scrollViewer.SetBinding(System.Windows.UIElement.IsEnabledProperty, new System.Windows.Data.Binding("IsChecked")
                {
                    Source = checkBox
                });
                // The inner stack panel holds four lists in order: compare (entries 3–5), capture
                // (7), the list of 6, 11 and 12, and hardware start/stop/zero (8–10).
                System.Windows.Controls.StackPanel stackPanel2 = new System.Windows.Controls.StackPanel();
                RegisterName("stackPanel_time2Cnt", stackPanel2);
                listView = new System.Windows.Controls.ListView();
                RegisterName("listView_Timer2Cmp", listView);
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 83.0;
                // In the compare list, each row's combo box is again wired to
                // Timer2ConfigSelectionChanged.
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2CmpA1ConfigOb[3],
                    this.timer2CmpA1ConfigOb[4],
                    this.timer2CmpA1ConfigOb[5]
                };
                gridView = new System.Windows.Controls.GridView();
                gridView.ColumnHeaderContainerStyle = base.Resources["myHeaderStyle"] as System.Windows.Style;
                item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                frameworkElementFactory.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(Timer2ConfigSelectionChanged), true);
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.View = gridView;
                stackPanel2.Children.Add(listView);
                listView = new System.Windows.Controls.ListView();
                RegisterName("listView_Timer2Capt", listView);
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 30.0;
                // The capture list shows only entry 7, in a list 30 high.
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2CmpA1ConfigOb[7]
                };
                gridView = new System.Windows.Controls.GridView();
                gridView.ColumnHeaderContainerStyle = base.Resources["myHeaderStyle"] as System.Windows.Style;
                item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                // In the MultiSelectComboBox cells, the option list comes from ValueItems. Both
                // the selected set and the text are bound TwoWay, so the user's choices write back
                // to SelectedValueItems and Value on the parameter.
                frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new System.Windows.Data.Binding("SelectedValueItems")
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay
                });
                frameworkElementFactory.SetBinding(MultiSelectComboBox.TextProperty, new System.Windows.Data.Binding("Value")
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay
                });
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.View = gridView;
                stackPanel2.Children.Add(listView);
                listView = new System.Windows.Controls.ListView();
                // This list shows entries 6, 11 and 12 in that order with plain combo boxes.
                // Entries 11 and 12 are the ones Timer2CmpEnCheckChanged compares with ENABLE when
                // the check box is turned on.
                RegisterName("listView_Timer2CntRestPara", listView);
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 83.0;
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2CmpA1ConfigOb[6],
                    this.timer2CmpA1ConfigOb[11],
                    this.timer2CmpA1ConfigOb[12]
                };
                gridView = new System.Windows.Controls.GridView();
                gridView.ColumnHeaderContainerStyle = base.Resources["myHeaderStyle"] as System.Windows.Style;
                item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                frameworkElementFactory.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(Timer2ConfigSelectionChanged), true);
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.View = gridView;
                stackPanel2.Children.Add(listView);
                listView = new System.Windows.Controls.ListView();
                // The hardware start/stop/zero list shows entries 8–10, also with multi-select
                // cells, in a list 91 high.
                RegisterName("listView_Timer2CntHWStartStopZero", listView);
                listView.Margin = new System.Windows.Thickness(0.0);
                listView.FontSize = 12.0;
                listView.Height = 91.0;
                listView.ItemsSource = new GARLATIXOb<IPParameter>()
                {
                    this.timer2CmpA1ConfigOb[8],
                    this.timer2CmpA1ConfigOb[9],
                    this.timer2CmpA1ConfigOb[10]
                };
                gridView = new System.Windows.Controls.GridView();
                gridView.ColumnHeaderContainerStyle = base.Resources["myHeaderStyle"] as System.Windows.Style;
                item = new System.Windows.Controls.GridViewColumn();
                item.Header = "名称";
                item.Width = 200.0;
                item.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
                gridView.Columns.Add(item);
                gridViewColumn = new System.Windows.Controls.GridViewColumn();
                gridViewColumn.Header = "配置";
                gridViewColumn.Width = 233.0;
                frameworkElementFactory = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
                frameworkElementFactory.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220.0);
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
                frameworkElementFactory.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
                frameworkElementFactory.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new System.Windows.Data.Binding("SelectedValueItems")
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay
                });
                frameworkElementFactory.SetBinding(MultiSelectComboBox.TextProperty, new System.Windows.Data.Binding("Value")
                {
                    Mode = System.Windows.Data.BindingMode.TwoWay
                });
                frameworkElementFactory.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
                gridViewColumn.CellTemplate = new System.Windows.DataTemplate
                {
                    VisualTree = frameworkElementFactory
                };
                gridView.Columns.Add(gridViewColumn);
                listView.View = gridView;
                stackPanel2.Children.Add(listView);
                // The tree is attached to the host last, after all names are registered, and only
                // the grid itself joins stackPanel_ModuleConfig.
                scrollViewer.Content = stackPanel2;
                stackPanel.Children.Add(scrollViewer);
                grid.Children.Add(stackPanel);
                this.stackPanel_ModuleConfig.Children.Add(grid);
            }
        }
        /// <summary>
        /// Keeps the compare and overflow interrupt sources in step with the enable check box. It
        /// finds the header dock panel by name, takes its DataContext as the parameter collection,
        /// and builds interrupt source names from the last two characters of that collection's
        /// Name. For a Name ending in A1, the last character gives unit 1 and the one before it
        /// gives channel A, producing INT_SRC_TMR2_1_CMP_A and INT_SRC_TMR2_1_OVF_A.
        /// </summary>
        private void Timer2CmpEnCheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            System.Windows.Controls.CheckBox checkBox = sender as System.Windows.Controls.CheckBox;
            // Nothing happens while the check box is disabled, so an En change arriving in that
            // state does not touch the interrupt settings.
            if (checkBox.IsEnabled)
            {
                // This depends on ShowTimer2Config having registered dockPanel_Timer2Cnt with a
                // GARLATIXOb<IPParameter> as its DataContext. The Name must have at least two
                // characters or Substring throws ArgumentOutOfRangeException.
                GARLATIXOb<IPParameter> garlaTixOb = (GARLATIXOb<IPParameter>)((System.Windows.Controls.DockPanel)FindName("dockPanel_Timer2Cnt")).DataContext;
                // IsChecked.Value needs a checked or unchecked state; a null (indeterminate) state
                // would throw InvalidOperationException.
                if (!checkBox.IsChecked.Value)
                {
                    // Unchecking clears both interrupt sources unconditionally, whatever entries
                    // 11 and 12 hold.
                    this.UpdateINTCConfigOB("INT_SRC_TMR2_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);
                    this.UpdateINTCConfigOB("INT_SRC_TMR2_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), false);
                }
                else
                {
                    // Checking sets a source only when its parameter reads ENABLE. A source whose
                    // parameter holds any other value is left as it was, not cleared.
                    if (garlaTixOb[11].Value == "ENABLE")
                    {
                        this.UpdateINTCConfigOB("INT_SRC_TMR2_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_CMP_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);
                    }
                    // Entry 12 controls the overflow source independently of entry 11, so turning
                    // the box on can enable either one, both or neither.
                    if (garlaTixOb[12].Value == "ENABLE")
                    {
                        this.UpdateINTCConfigOB("INT_SRC_TMR2_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 1) + "_OVF_" + garlaTixOb.Name.Substring(garlaTixOb.Name.Length - 2, 1), true);
                    }
                }
            }
        }
    }
}
