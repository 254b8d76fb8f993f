/*
 * Builds the comparator (CMP) settings page of the main window in code, picking one of three
 * layouts from the selected footprint's name. ShowCMPConfig clears the module panel, sets the unit
 * selector to "CMP1", drops the element names it is about to register again, and then builds a
 * grid from shared helpers. AddCmpUnitHeader creates the header and returns its enable check box,
 * and every list, scroll viewer and blank-window panel built after it binds IsEnabled to that box.
 * Parameter rows come from fixed indexes into cmp1ConfigOb, shown as name/config columns whose
 * cells are combo boxes or multi-select combo boxes bound to each item's Name, ValueItems, Value
 * and ValueEn.
 */
using System.Collections;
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
        /// The three footprint tests are separate ifs, not else-ifs. A name that matches none of
        /// them leaves stackPanel_ModuleConfig empty after the Clear below.
        /// </summary>
        private void ShowCMPConfig()
        {
            // Clearing only removes the visuals; the names registered last time stay in the
            // window's namescope, which is why each branch calls UnregisterCmpNames before it
            // registers the same names again.
            stackPanel_ModuleConfig.Children.Clear();
            var footPrintName = selectedFootPrint.Name;

            if (footPrintName.Contains("HC32F460") || footPrintName.Contains("HC32A460"))
            {
                // The header's unit combo box binds its SelectedItem to this Value, so the page
                // always opens on CMP1 whatever unit was chosen last time.
                cmpxConfigOb[0].Value = "CMP1";
                // This list must match every name the branch registers, including those registered
                // inside the helpers. A name left out would make RegisterName throw the next time
                // the page is built.
                UnregisterCmpNames("stackPanel_CMP460", "dockPanel_CMP460", "listView_CMPMode460", "listView_CMPSingle460",
                    "scrollViewer_CMPScan460", "listView_CMPScanInp460", "listView_CMPScanRest460");

                // With false the grid has no row definitions, so configPanel fills the whole cell
                // and there is no blank-window area or splitter.
                var rootGrid = CreateCmpRootGrid(false);

                var configPanel = new StackPanel();
                // Only the 460 and 448 layouts register configPanel under a name; the 4A0 layout
                // leaves it unnamed.
                RegisterName("stackPanel_CMP460", configPanel);
                var enableCheckBox = AddCmpUnitHeader(configPanel, "dockPanel_CMP460", false);
                configPanel.Children.Add(CreateCmpModeListView("listView_CMPMode460", enableCheckBox));

                // The single-mode and scan-mode lists hold some of the same IPParameter objects
                // (indexes 2 to 5 and 8 to 10), so both lists show the same parameter instances.
                var singleListView = CreateCmpListView("listView_CMPSingle460",
                    new GARLATIXOb<IPParameter> { cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[8], cmp1ConfigOb[9], cmp1ConfigOb[10] },
                    false);
                // The list height follows configPanel's ActualHeight through a
                // ModuleConfigHeightConverter built with 80, so it resizes with the panel and is
                // not fixed.
                singleListView.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(configPanel, new ModuleConfigHeightConverter(80)));
                BindEnabledTo(singleListView, enableCheckBox);
                configPanel.Children.Add(singleListView);

                // The scan viewer is added to configPanel inside the helper, below the single-mode
                // list. Its rest list has a fixed height of 270.
                CreateCmpScanViewer("scrollViewer_CMPScan460", configPanel, enableCheckBox,
                    "listView_CMPScanInp460", new GARLATIXOb<IPParameter> { cmp1ConfigOb[11] },
                    "listView_CMPScanRest460", 270,
                    new GARLATIXOb<IPParameter> { cmp1ConfigOb[12], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[6], cmp1ConfigOb[7], cmp1ConfigOb[8], cmp1ConfigOb[9], cmp1ConfigOb[10] });

                rootGrid.Children.Add(configPanel);
                stackPanel_ModuleConfig.Children.Add(rootGrid);
            }

            if (footPrintName.Contains("HC32F4A0") || footPrintName.Contains("HC32A4A0") || footPrintName.Contains("HC32F4A2") || footPrintName.Contains("HC32F467"))
            {
                cmpxConfigOb[0].Value = "CMP1";
                UnregisterCmpNames("dockPanel_CMP4A0", "listView_CMPMode4A0", "listView_CMPNormal4A0",
                    "stackPanel_CMPBlankWindow4A0", "listView_CMPBlankWindowSrc4A0", "listView_CMPBlankWindowRest4A0");

                // True adds three rows: configPanel in row 0 (the default), the 3-pixel splitter
                // in row 1 and the blank-window panel in row 2. For example, a 330-pixel grid
                // leaves 327 pixels to share 8:3, about 238 and 89.
                var rootGrid = CreateCmpRootGrid(true);

                var configPanel = new StackPanel();
                // True binds the enable box's IsEnabled to En2 and adds the StrList[0] status text
                // on the right of the header.
                var enableCheckBox = AddCmpUnitHeader(configPanel, "dockPanel_CMP4A0", true);
                configPanel.Children.Add(CreateCmpModeListView("listView_CMPMode4A0", enableCheckBox));

                var normalListView = CreateCmpListView("listView_CMPNormal4A0",
                    new GARLATIXOb<IPParameter> { cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[11], cmp1ConfigOb[12], cmp1ConfigOb[13] },
                    false);
                normalListView.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(configPanel, new ModuleConfigHeightConverter(80)));
                BindEnabledTo(normalListView, enableCheckBox);
                configPanel.Children.Add(normalListView);

                rootGrid.Children.Add(configPanel);
                AddCmpSplitter(rootGrid);

                // The first argument is the suffix of the names the helper registers
                // ("stackPanel_CMPBlankWindow4A0" and the two list names), which must match the
                // unregister list above. The 60 is the fixed height of the rest list.
                var blankWindowPanel = CreateCmpBlankWindowPanel("4A0", "定时器窗口输出使能：", enableCheckBox, 60,
                    new GARLATIXOb<IPParameter> { cmp1ConfigOb[7], cmp1ConfigOb[8] });
                rootGrid.Children.Add(blankWindowPanel);
                // Row 2 is the star row below the splitter; without this the panel would default
                // to row 0 on top of configPanel.
                Grid.SetRow(blankWindowPanel, 2);

                stackPanel_ModuleConfig.Children.Add(rootGrid);
            }

            if (footPrintName.Contains("HC32F448") || footPrintName.Contains("HC32M441") || footPrintName.Contains("HC32A448") || footPrintName.Contains("HC32F334"))
            {
                // F334 shares this layout but adds parameter 17 to the lists and makes the scan
                // rest list taller.
                var isF334 = footPrintName.Contains("HC32F334");

                cmpxConfigOb[0].Value = "CMP1";
                UnregisterCmpNames("stackPanel_CMP448", "dockPanel_CMP448", "listView_CMPMode448", "listView_CMPSingle448",
                    "scrollViewer_CMPScan448", "listView_CMPScanSrc448", "listView_CMPScanRest448",
                    "stackPanel_CMPBlankWindow448", "listView_CMPBlankWindowSrc448", "listView_CMPBlankWindowRest448");

                var rootGrid = CreateCmpRootGrid(true);

                var configPanel = new StackPanel();
                RegisterName("stackPanel_CMP448", configPanel);
                var enableCheckBox = AddCmpUnitHeader(configPanel, "dockPanel_CMP448", true);
                configPanel.Children.Add(CreateCmpModeListView("listView_CMPMode448", enableCheckBox));

                IEnumerable singleItems;
                if (isF334)
                    singleItems = new GARLATIXOb<IPParameter> { cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[17], cmp1ConfigOb[11], cmp1ConfigOb[12], cmp1ConfigOb[13] };
                else
                    singleItems = new GARLATIXOb<IPParameter> { cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[11], cmp1ConfigOb[12], cmp1ConfigOb[13] };

                var singleListView = CreateCmpListView("listView_CMPSingle448", singleItems, false);
                singleListView.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(configPanel, new ModuleConfigHeightConverter(80)));
                BindEnabledTo(singleListView, enableCheckBox);
                configPanel.Children.Add(singleListView);

                // 320 versus 300 gives F334's rest list 20 pixels more, matching its one extra
                // item (cmp1ConfigOb[17]).
                double scanRestHeight;
                IEnumerable scanRestItems;
                if (isF334)
                {
                    scanRestHeight = 320;
                    scanRestItems = new GARLATIXOb<IPParameter> { cmp1ConfigOb[18], cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[17], cmp1ConfigOb[20], cmp1ConfigOb[21], cmp1ConfigOb[11], cmp1ConfigOb[12], cmp1ConfigOb[13] };
                }
                else
                {
                    scanRestHeight = 300;
                    scanRestItems = new GARLATIXOb<IPParameter> { cmp1ConfigOb[18], cmp1ConfigOb[1], cmp1ConfigOb[2], cmp1ConfigOb[3], cmp1ConfigOb[4], cmp1ConfigOb[5], cmp1ConfigOb[20], cmp1ConfigOb[21], cmp1ConfigOb[11], cmp1ConfigOb[12], cmp1ConfigOb[13] };
                }

                CreateCmpScanViewer("scrollViewer_CMPScan448", configPanel, enableCheckBox,
                    "listView_CMPScanSrc448", new GARLATIXOb<IPParameter> { cmp1ConfigOb[19] },
                    "listView_CMPScanRest448", scanRestHeight, scanRestItems);

                rootGrid.Children.Add(configPanel);
                AddCmpSplitter(rootGrid);

                // Parameter 6 is added by the helper as the multi-select source list, so it is
                // left out of this rest list.
                var blankWindowPanel = CreateCmpBlankWindowPanel("448", "空白窗口使能：", enableCheckBox, 150,
                    new GARLATIXOb<IPParameter> { cmp1ConfigOb[14], cmp1ConfigOb[7], cmp1ConfigOb[15], cmp1ConfigOb[16], cmp1ConfigOb[8] });
                rootGrid.Children.Add(blankWindowPanel);
                Grid.SetRow(blankWindowPanel, 2);

                stackPanel_ModuleConfig.Children.Add(rootGrid);
            }
        }

        /// <summary>
        /// Names that were never registered, as on the first build, throw from UnregisterName. The
        /// empty catch swallows that so the rebuild goes on.
        /// </summary>
        private void UnregisterCmpNames(params string[] names)
        {
            try
            {
                foreach (var name in names)
                    UnregisterName(name);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes a binding that drives a target's height from the ActualHeight of source through
        /// the given converter, so the target re-sizes whenever the source's layout height changes.
        /// </summary>
        private Binding CreateHeightBinding(object source, ModuleConfigHeightConverter converter)
        {
            return new Binding("ActualHeight")
            {
                Source = source,
                Converter = converter,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
        }

        /// <summary>
        /// Ties element.IsEnabled to the check box's IsChecked. WPF also disables children of a
        /// disabled element, so nested panels inherit this.
        /// </summary>
        private static void BindEnabledTo(FrameworkElement element, CheckBox checkBox)
        {
            element.SetBinding(UIElement.IsEnabledProperty, new Binding("IsChecked") { Source = checkBox });
        }

        private Grid CreateCmpRootGrid(bool withSplitRows)
        {
            var rootGrid = new Grid { Margin = new Thickness(3) };
            // The whole grid's height follows the module panel's ActualHeight, here with the
            // converter's parameterless constructor and not an explicit value.
            rootGrid.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(stackPanel_ModuleConfig, new ModuleConfigHeightConverter()));
            if (withSplitRows)
            {
                // The 8* and 3* rows share whatever height is left after the fixed 3-pixel
                // splitter row.
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8, GridUnitType.Star) });
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3) });
                rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3, GridUnitType.Star) });
            }
            return rootGrid;
        }

        private void AddCmpSplitter(Grid rootGrid)
        {
            // The splitter's look comes from the window resource "IPSplitterStyle"; if that key is
            // missing the cast yields null and the default style is used.
            var splitter = new GridSplitter { Style = Resources["IPSplitterStyle"] as Style };
            rootGrid.Children.Add(splitter);
            Grid.SetRow(splitter, 1);
        }

        /// <summary>
        /// Builds the header strip (unit label, unit combo box, enable label, enable check box and,
        /// when withStatus is set, a status text) and adds it to panel. The returned check box is
        /// the enable source that callers bind their lists to.
        /// </summary>
        private CheckBox AddCmpUnitHeader(StackPanel panel, string dockPanelName, bool withStatus)
        {
            var dockPanel = new DockPanel
            {
                Background = Brushes.LightSteelBlue,
                LastChildFill = false,
                DataContext = cmp1ConfigOb
            };
            RegisterName(dockPanelName, dockPanel);
            panel.Children.Add(dockPanel);

            var unitLabel = new TextBlock { FontSize = 14, Text = "模块单元：", Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(unitLabel, Dock.Left);
            dockPanel.Children.Add(unitLabel);

            var unitComboBox = new ComboBox
            {
                FontSize = 12,
                Width = 76,
                Margin = new Thickness(3, 0, 3, 0),
                DataContext = cmpxConfigOb[0]
            };
            DockPanel.SetDock(unitComboBox, Dock.Left);
            unitComboBox.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
            unitComboBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
            unitComboBox.SetBinding(Selector.SelectedItemProperty, new Binding("Value"));
            // Passing true as the last argument makes the handler run even for SelectionChanged
            // events already marked handled.
            unitComboBox.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(CMPM010ConfigSelectionChanged), true);
            dockPanel.Children.Add(unitComboBox);

            var enableLabel = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(0) };
            DockPanel.SetDock(enableLabel, Dock.Left);
            dockPanel.Children.Add(enableLabel);

            var enableCheckBox = new CheckBox { Margin = new Thickness(0, 2, 3, 0) };
            DockPanel.SetDock(enableCheckBox, Dock.Left);
            enableCheckBox.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(CMPM010EnCheckChanged), true);
            enableCheckBox.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(CMPM010EnCheckChanged), true);
            // IsChecked follows the En value, and the Checked/Unchecked handlers above run as it
            // changes.
            enableCheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En"));
            if (withStatus)
                enableCheckBox.SetBinding(UIElement.IsEnabledProperty, new Binding("En2"));
            dockPanel.Children.Add(enableCheckBox);

            if (withStatus)
            {
                var statusText = new TextBlock { FontSize = 12, Margin = new Thickness(0) };
                statusText.SetBinding(TextBlock.TextProperty, new Binding("StrList[0]"));
                DockPanel.SetDock(statusText, Dock.Right);
                dockPanel.Children.Add(statusText);
            }

            return enableCheckBox;
        }

        /// <summary>
        /// Builds the cell template for single-value rows. Each row's combo box binds to that row's
        /// IPParameter, and ValueEn can grey out a single row while the list stays enabled.
        /// </summary>
        private FrameworkElementFactory CreateCmpComboBoxFactory()
        {
            var comboBoxFactory = new FrameworkElementFactory(typeof(ComboBox));
            comboBoxFactory.SetValue(FrameworkElement.WidthProperty, 220d);
            comboBoxFactory.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
            comboBoxFactory.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
            comboBoxFactory.SetBinding(Selector.SelectedItemProperty, new Binding("Value"));
            comboBoxFactory.SetBinding(UIElement.IsEnabledProperty, new Binding("ValueEn"));
            comboBoxFactory.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(CMPM010ConfigSelectionChanged), true);
            return comboBoxFactory;
        }

        /// <summary>
        /// The multi-select version binds both SelectedValueItems and Value TwoWay, so the selected
        /// items and the text are written back to the row's parameter. Unlike the combo box
        /// version, it adds no SelectionChanged handler.
        /// </summary>
        private static FrameworkElementFactory CreateCmpMultiSelectFactory()
        {
            var multiSelectFactory = new FrameworkElementFactory(typeof(MultiSelectComboBox));
            multiSelectFactory.SetValue(FrameworkElement.WidthProperty, 220d);
            multiSelectFactory.SetBinding(FrameworkElement.NameProperty, new Binding("Name"));
            multiSelectFactory.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new Binding("ValueItems"));
            multiSelectFactory.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new Binding("SelectedValueItems") { Mode = BindingMode.TwoWay });
            multiSelectFactory.SetBinding(MultiSelectComboBox.TextProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
            multiSelectFactory.SetBinding(UIElement.IsEnabledProperty, new Binding("ValueEn"));
            return multiSelectFactory;
        }

        /// <summary>
        /// The config column is 233 wide and its cell controls are 220 wide, leaving a margin
        /// inside the cell. Only lists built with useHeaderStyle get the "myHeaderStyle" column
        /// headers.
        /// </summary>
        private GridView CreateCmpGridView(bool useHeaderStyle, bool multiSelect)
        {
            var gridView = new GridView();
            if (useHeaderStyle)
                gridView.ColumnHeaderContainerStyle = Resources["myHeaderStyle"] as Style;

            gridView.Columns.Add(new GridViewColumn
            {
                Header = "名称",
                Width = 200,
                DisplayMemberBinding = new Binding("Name")
            });

            var configFactory = multiSelect ? CreateCmpMultiSelectFactory() : CreateCmpComboBoxFactory();
            gridView.Columns.Add(new GridViewColumn
            {
                Header = "配置",
                Width = 233,
                CellTemplate = new DataTemplate { VisualTree = configFactory }
            });

            return gridView;
        }

        private ListView CreateCmpModeListView(string listName, CheckBox enableCheckBox)
        {
            // The mode list shows only cmp1ConfigOb[0], at a fixed height of 49 and without the
            // header style.
            var modeListView = new ListView
            {
                Margin = new Thickness(0),
                FontSize = 12,
                Height = 49,
                ItemsSource = new GARLATIXOb<IPParameter> { cmp1ConfigOb[0] },
                Background = Brushes.LightSteelBlue,
                View = CreateCmpGridView(false, false)
            };
            RegisterName(listName, modeListView);
            BindEnabledTo(modeListView, enableCheckBox);
            return modeListView;
        }

        /// <summary>
        /// The list registers itself under listName, so every caller's name has to be in the
        /// matching UnregisterCmpNames call. Height and IsEnabled are left to the caller.
        /// </summary>
        private ListView CreateCmpListView(string listName, IEnumerable items, bool multiSelect)
        {
            var listView = new ListView
            {
                Margin = new Thickness(0),
                FontSize = 12,
                ItemsSource = items,
                View = CreateCmpGridView(true, multiSelect)
            };
            RegisterName(listName, listView);
            return listView;
        }

        /// <summary>
        /// Stacks a 30-pixel multi-select source list over a single-value rest list of fixed
        /// restHeight. The outer scroll viewer scrolls when the two together are taller than it is.
        /// </summary>
        private StackPanel CreateCmpSourceRestPanel(string sourceListName, IEnumerable sourceItems, string restListName, double restHeight, IEnumerable restItems)
        {
            var listPanel = new StackPanel();

            var sourceListView = CreateCmpListView(sourceListName, sourceItems, true);
            sourceListView.Height = 30;
            listPanel.Children.Add(sourceListView);

            var restListView = CreateCmpListView(restListName, restItems, false);
            restListView.Height = restHeight;
            listPanel.Children.Add(restListView);

            return listPanel;
        }

        private ScrollViewer CreateCmpScanViewer(string viewerName, StackPanel heightSource, CheckBox enableCheckBox,
            string sourceListName, IEnumerable sourceItems, string restListName, double restHeight, IEnumerable restItems)
        {
            var scanViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            RegisterName(viewerName, scanViewer);
            // The viewer's height comes from heightSource's ActualHeight through the converter
            // built with 80. It is the same panel the viewer is placed in, since the caller adds
            // the viewer to configPanel.
            scanViewer.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(heightSource, new ModuleConfigHeightConverter(80)));
            BindEnabledTo(scanViewer, enableCheckBox);
            // The viewer is added to heightSource here, so callers don't add it themselves.
            scanViewer.Content = CreateCmpSourceRestPanel(sourceListName, sourceItems, restListName, restHeight, restItems);
            return scanViewer;
        }

        private StackPanel CreateCmpBlankWindowPanel(string suffix, string title, CheckBox enableCheckBox, double restHeight, IEnumerable restItems)
        {
            // The En1 binding of the inner check box resolves against this DataContext.
            var blankWindowPanel = new StackPanel { DataContext = cmp1ConfigOb };
            RegisterName("stackPanel_CMPBlankWindow" + suffix, blankWindowPanel);
            // The whole panel, including its own check box, is disabled while the unit's enable
            // box is unchecked.
            BindEnabledTo(blankWindowPanel, enableCheckBox);

            var dockPanel = new DockPanel { Background = Brushes.LightSteelBlue, LastChildFill = false };
            blankWindowPanel.Children.Add(dockPanel);

            var titleText = new TextBlock { FontSize = 14, Text = title, Margin = new Thickness(6, 0, 0, 0) };
            DockPanel.SetDock(titleText, Dock.Left);
            dockPanel.Children.Add(titleText);

            var blankEnableCheckBox = new CheckBox { Margin = new Thickness(0, 2, 3, 0) };
            DockPanel.SetDock(blankEnableCheckBox, Dock.Left);
            // This second check box, bound to En1, only controls the scroll viewer below. Because
            // the viewer sits inside the panel, it is usable only when both the unit box and this
            // box are checked.
            blankEnableCheckBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("En1"));
            dockPanel.Children.Add(blankEnableCheckBox);

            var blankViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
            };
            // The blank-window viewer sizes from its own parent panel's ActualHeight, using a
            // converter built with 20 instead of 80.
            blankViewer.SetBinding(FrameworkElement.HeightProperty, CreateHeightBinding(blankWindowPanel, new ModuleConfigHeightConverter(20)));
            BindEnabledTo(blankViewer, blankEnableCheckBox);
            blankViewer.Content = CreateCmpSourceRestPanel(
                "listView_CMPBlankWindowSrc" + suffix, new GARLATIXOb<IPParameter> { cmp1ConfigOb[6] },
                "listView_CMPBlankWindowRest" + suffix, restHeight, restItems);
            blankWindowPanel.Children.Add(blankViewer);

            return blankWindowPanel;
        }
    }
}
