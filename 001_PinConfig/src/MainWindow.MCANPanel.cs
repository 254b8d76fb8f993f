/*
 * Builds, entirely in code, the CAN module configuration panel and adds it to
 * stackPanel_ModuleConfig, but only when the selected footprint's name contains one of four
 * part-name substrings. The panel is a five-row Grid. Row 0 holds a module header and a parameter
 * table bound to can1ConfigOb. Rows 2 and 4 hold standard-ID and extended-ID filter tables bound
 * to mcan1StdFCongfigOb and mcan1ExtFCongfigOb, and GridSplitters sit between the rows. Cells come
 * from FrameworkElementFactory templates whose bindings resolve against each row item, so edits go
 * into those collections, while selection, check, key and text events go to handlers defined
 * elsewhere in MainWindow. One enable check box gates all three tables, and four elements are
 * registered by name, so the method releases those names first on every call.
 */
using NPOI.SS.Formula.Functions;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace PinConfig {
    public partial class MainWindow : Window {
        /// <summary>
        /// When the name matches, the method resets the module selector to CAN1, builds every
        /// control new, and appends one Grid to stackPanel_ModuleConfig. When nothing matches, it
        /// returns without changing anything.
        /// </summary>
        private void ShowMCANConfig() {
            // string.Contains is an ordinal, case-sensitive match, so the name must carry one of
            // these substrings exactly. selectedFootPrint and its Name must be non-null here or
            // this line throws.
            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) {

                // The selector's bound value is set before the selector is created further down,
                // so the panel opens on CAN1 whatever was chosen during an earlier call.
                canxConfigOb[0].Value = "CAN1";
                // RegisterName throws when a name already exists in the window's namescope, so
                // names from an earlier call are released first. On the first call, UnregisterName
                // throws for the absent name and the empty catch absorbs it. All four names are
                // registered in the same pass below, so stopping at the first failure leaves none
                // of them behind.
                try {
                    this.UnregisterName("dockPanel_CAN");
                    this.UnregisterName("listView_CAN");
                    this.UnregisterName("listView_CanStdF");
                    this.UnregisterName("listView_CanExtF");
                }
                catch {
                }

                #region CAN

                // The outer container's Height tracks stackPanel_ModuleConfig.ActualHeight through
                // ModuleConfigHeightConverter with its default constructor. The grid is added to
                // that same panel at the very end.
                Grid grid_CAN = new Grid();
                grid_CAN.Margin = new Thickness(3);
                Binding cBind1 = new Binding("ActualHeight");
                cBind1.Source = stackPanel_ModuleConfig;
                cBind1.Converter = new ModuleConfigHeightConverter();
                cBind1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                grid_CAN.SetBinding(Grid.HeightProperty, cBind1);
                // Rows 0, 2 and 4 share the remaining height in a 24:7:7 ratio. Rows 1 and 3 are
                // fixed 3-pixel rows for the splitters. For example, a 406 px grid leaves 400 px,
                // which splits into about 252.6, 73.7 and 73.7 px.
                grid_CAN.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(24, GridUnitType.Star) });
                grid_CAN.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid_CAN.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(7, GridUnitType.Star) });
                grid_CAN.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3) });
                grid_CAN.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(7, GridUnitType.Star) });

                // The sp_Y variable is reused for each of the three sections. This first instance
                // holds the optional extra lists, the module header and the parameter table. It
                // lands in row 0 because Grid.Row defaults to 0 when never set.
                StackPanel sp_Y = new StackPanel();


                #region CC0配置
                // Only the variant matching this single substring gets two fixed-height lists
                // above the module header, built from canxConfigOb entries 1 to 3. This branch
                // therefore needs canxConfigOb to hold at least four items.
                if (selectedFootPrint.Name.Contains("HC32F334")) {
                    ListView listView_CANx = new ListView();
                    listView_CANx.Margin = new Thickness(0);
                    listView_CANx.FontSize = 12;
                    listView_CANx.Height = 78;
                    // Entries 1 and 2 are placed in a new GARLATIXOb, so this list shows only
                    // them, as drop-downs in a fixed 78 px list. Unlike the later tables, no
                    // header style is assigned here.
                    listView_CANx.ItemsSource = new GARLATIXOb<IPParameter>() { canxConfigOb[1], canxConfigOb[2] };
                    GridView gridView_CANx = new GridView();
                    GridViewColumn columnName_CANx = new GridViewColumn();
                    columnName_CANx.Header = "名称";
                    columnName_CANx.Width = 200;
                    columnName_CANx.DisplayMemberBinding = new Binding("Name");
                    gridView_CANx.Columns.Add(columnName_CANx);
                    GridViewColumn columnValue_CANx = new GridViewColumn();
                    columnValue_CANx.Header = "配置";
                    columnValue_CANx.Width = 200 + 33;
                    // Each row gets its own ComboBox built from this factory. Name, ItemsSource,
                    // Text and IsEnabled resolve against that row's item. Text binds two-way by
                    // default, so a chosen entry is written back to the item's Value.
                    FrameworkElementFactory fef_CANxValue = new FrameworkElementFactory(typeof(ComboBox));
                    fef_CANxValue.SetValue(ComboBox.WidthProperty, 200 + 20d);
                    fef_CANxValue.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                    fef_CANxValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                    fef_CANxValue.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                    fef_CANxValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                    DataTemplate dt_CANxValue = new DataTemplate() { VisualTree = fef_CANxValue };
                    columnValue_CANx.CellTemplate = dt_CANxValue;
                    gridView_CANx.Columns.Add(columnValue_CANx);
                    listView_CANx.Background = Brushes.LightSteelBlue;
                    listView_CANx.View = gridView_CANx;
                    sp_Y.Children.Add(listView_CANx);

                    // The same variables are reused for a second, one-row list that edits entry 3
                    // as typed text instead of a drop-down. Together, 78 plus 28 gives 106 px of
                    // fixed lists above the module header in this variant.
                    listView_CANx = new ListView();
                    listView_CANx.Margin = new Thickness(0);
                    listView_CANx.FontSize = 12;
                    listView_CANx.Height = 28;
                    listView_CANx.ItemsSource = new GARLATIXOb<IPParameter>() { canxConfigOb[3] };
                    gridView_CANx = new GridView();
                    gridView_CANx.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                    columnName_CANx = new GridViewColumn();
                    columnName_CANx.Header = "名称";
                    columnName_CANx.Width = 200;
                    columnName_CANx.DisplayMemberBinding = new Binding("Name");
                    gridView_CANx.Columns.Add(columnName_CANx);
                    columnValue_CANx = new GridViewColumn();
                    columnValue_CANx.Header = "配置";
                    columnValue_CANx.Width = 200 + 33;
                    // The value cell is a TextBox limited to 10 characters and forced to upper
                    // case, so any letters typed are stored in Value as capitals.
                    fef_CANxValue = new FrameworkElementFactory(typeof(TextBox));
                    fef_CANxValue.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                    fef_CANxValue.SetValue(ComboBox.WidthProperty, 200 + 20d);
                    fef_CANxValue.SetValue(TextBox.MaxLengthProperty, 10);
                    fef_CANxValue.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                    fef_CANxValue.SetValue(TextBox.TextAlignmentProperty, System.Windows.TextAlignment.Left);
                    fef_CANxValue.SetBinding(TextBox.NameProperty, new Binding("Name"));
                    fef_CANxValue.SetBinding(TextBox.TextProperty, new Binding("Value"));
                    // Passing true as handledEventsToo makes TextBox_Hex_KeyDown run even when an
                    // earlier handler has already marked the key event handled. Every handler
                    // attached in this method uses the same flag.
                    fef_CANxValue.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                    Binding fbBind = new Binding("Text") { RelativeSource = RelativeSource.Self, Mode = BindingMode.OneWay };
                    // Background and tooltip are computed from the box's own Text through
                    // RelativeSource.Self in one-way mode. They follow the text as it changes
                    // without writing anything to the data item. Both converters receive the same
                    // 0x7FFFFFFFFF argument.
                    fbBind.Converter = new M010TextBoxBackgroundBindingConverter((ulong)0x7FFFFFFFFF);
                    fef_CANxValue.SetBinding(TextBox.BackgroundProperty, fbBind);
                    Binding tooltipBind = new Binding("Text") { RelativeSource = RelativeSource.Self, Mode = BindingMode.OneWay };
                    tooltipBind.Converter = new M010TextBoxToolTipBindingConverter((ulong)0x7FFFFFFFFF);
                    fef_CANxValue.SetBinding(TextBox.ToolTipProperty, tooltipBind);
                    dt_CANxValue = new DataTemplate() { VisualTree = fef_CANxValue };
                    columnValue_CANx.CellTemplate = dt_CANxValue;
                    gridView_CANx.Columns.Add(columnValue_CANx);
                    listView_CANx.Background = Brushes.LightSteelBlue;
                    listView_CANx.View = gridView_CANx;
                    sp_Y.Children.Add(listView_CANx);
                }
                #endregion


                #region CAN1配置

                // This header strip holds a label, the module selector and the enable check box,
                // docked left in that order. LastChildFill is false so the check box keeps its
                // natural width instead of stretching. Registering the name lets FindName on this
                // window return the panel.
                DockPanel discPanel_Can = new DockPanel();
                this.RegisterName("dockPanel_CAN", discPanel_Can);
                discPanel_Can.Background = Brushes.LightSteelBlue;
                discPanel_Can.LastChildFill = false;
                // The header's DataContext is the can1ConfigOb collection object itself, not a row
                // item, so the check box's En binding resolves against that collection.
                discPanel_Can.DataContext = can1ConfigOb;
                sp_Y.Children.Add(discPanel_Can);

                TextBlock tb_Cann = new TextBlock();
                tb_Cann.FontSize = 16;
                tb_Cann.Text = "模块";
                tb_Cann.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(tb_Cann, Dock.Left);
                discPanel_Can.Children.Add(tb_Cann);
                ComboBox cm_Can = new ComboBox();
                cm_Can.FontSize = 12;
                cm_Can.Width = 66;
                cm_Can.Margin = new Thickness(3, 0, 3, 0);
                DockPanel.SetDock(cm_Can, Dock.Left);
                // The selector overrides the DataContext it would inherit from the header with
                // canxConfigOb[0], whose Value was set to CAN1 at the top of the method.
                cm_Can.DataContext = canxConfigOb[0];
                cm_Can.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                cm_Can.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                cm_Can.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                // MCANConfigSelectionChanged is also attached to every row drop-down of the
                // parameter table below, so it receives senders of both kinds. Each sender carries
                // the Name of the parameter item it is bound to.
                cm_Can.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(MCANConfigSelectionChanged), true);
                discPanel_Can.Children.Add(cm_Can);

                TextBlock tb_Can = new TextBlock();
                tb_Can.FontSize = 14;
                tb_Can.Text = "使能：";
                tb_Can.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(tb_Can, Dock.Left);
                discPanel_Can.Children.Add(tb_Can);
                CheckBox ck_Can = new CheckBox();
                DockPanel.SetDock(ck_Can, Dock.Left);
                ck_Can.Margin = new Thickness(0, 2, 3, 0);
                // Checked and Unchecked both go to MCanEnCheckChanged, so every change of the
                // enable state reaches it. The handlers are attached before the En binding takes
                // effect. That binding resolves once the box joins the header, so a true value
                // arriving through it also raises Checked.
                ck_Can.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(MCanEnCheckChanged), true);
                ck_Can.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(MCanEnCheckChanged), true);
                ck_Can.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
                discPanel_Can.Children.Add(ck_Can);

                // This is the main parameter table. It is registered by name and, through the
                // IsChecked binding below, disabled as a whole while the enable box is unchecked.
                ListView listView_Can = new ListView();
                this.RegisterName("listView_CAN", listView_Can);
                listView_Can.Margin = new Thickness(0);
                listView_Can.FontSize = 12; //参数整体字体
                // The table's height follows the ActualHeight of the stack panel that contains it,
                // passed through ModuleConfigHeightConverter with an offset argument.
                Binding cBind2 = new Binding("ActualHeight");
                cBind2.Source = sp_Y;
                // The argument is 133 rather than 23 only in the variant whose stack panel already
                // holds the 106 px of extra lists above this table.
                if (selectedFootPrint.Name.Contains("HC32F334"))
                    cBind2.Converter = new ModuleConfigHeightConverter(133);
                else
                    cBind2.Converter = new ModuleConfigHeightConverter(23);
                cBind2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_Can.SetBinding(ListView.HeightProperty, cBind2);
                // The binding's Source is the check box control itself, so the table is enabled
                // exactly while the box shows a tick, independent of how En is updated.
                listView_Can.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = ck_Can });
                listView_Can.ItemsSource = can1ConfigOb;
                GridView gridView_Can = new GridView();
                gridView_Can.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;
                GridViewColumn columnName_Can = new GridViewColumn();
                columnName_Can.Header = "名称";
                columnName_Can.Width = 200;
                columnName_Can.DisplayMemberBinding = new Binding("Name");
                gridView_Can.Columns.Add(columnName_Can);
                GridViewColumn columnValue_Can = new GridViewColumn();
                columnValue_Can.Header = "配置";
                columnValue_Can.Width = 200 + 33;
                // Each parameter row renders as a 220 px ComboBox in CLKComboBoxStyle. Besides
                // value, items and enable state, its Background and ToolTip come from the item's
                // Brush and ParaToolTip properties, so each item decides how its own value is
                // highlighted and explained.
                FrameworkElementFactory fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 200 + 20d);
                fef_CanValue.SetValue(ComboBox.StyleProperty, this.Resources["CLKComboBoxStyle"] as Style);
                fef_CanValue.SetBinding(ComboBox.NameProperty, new Binding("Name"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
                fef_CanValue.SetBinding(ComboBox.TextProperty, new Binding("Value"));
                fef_CanValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
                fef_CanValue.SetBinding(ComboBox.BackgroundProperty, new Binding("Brush"));
                fef_CanValue.SetBinding(ComboBox.ToolTipProperty, new Binding("ParaToolTip"));
                fef_CanValue.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(MCANConfigSelectionChanged), true);
                DataTemplate dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnValue_Can.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnValue_Can);
                listView_Can.View = gridView_Can;
                sp_Y.Children.Add(listView_Can);
                #endregion
                // The first section goes into row 0 without a SetRow call. The splitter added next
                // takes row 1, between this section and the standard filter section.
                grid_CAN.Children.Add(sp_Y);

                // The splitter's look and behaviour come entirely from the IPSplitterStyle
                // resource. Only its row is set here.
                GridSplitter splitter_MStd = new GridSplitter();
                splitter_MStd.Style = this.Resources["IPSplitterStyle"] as Style;
                grid_CAN.Children.Add(splitter_MStd);
                Grid.SetRow(splitter_MStd, 1);


                #region CAN1标准ID过滤器配置
                // A new StackPanel replaces the variable's reference while the previous one stays
                // in the grid. ListView.IsEnabledProperty is the inherited UIElement property, so
                // the binding applies to this StackPanel. The whole filter section, title
                // included, is therefore disabled together with the module.
                sp_Y = new StackPanel();
                sp_Y.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = ck_Can });
                #region 标志头
                // This title strip has no DataContext and no bindings. It only shows the section
                // name on the same background as the module header.
                discPanel_Can = new DockPanel();
                discPanel_Can.Background = Brushes.LightSteelBlue;
                discPanel_Can.LastChildFill = false;
                sp_Y.Children.Add(discPanel_Can);
                tb_Can = new TextBlock();
                tb_Can.FontSize = 14;
                tb_Can.Text = "标准ID过滤器配置";
                tb_Can.Margin = new Thickness(6, 0, 0, 0);
                DockPanel.SetDock(tb_Can, Dock.Left);
                discPanel_Can.Children.Add(tb_Can);
                #endregion

                // The standard-ID filter table is bound to mcan1StdFCongfigOb. Each row item must
                // supply FilterIndex, FilterConfig, FilterType, FilterId1, FilterId2,
                // RxBufferIndex, their item lists and their enable flags. No header style is set,
                // so default column headers are shown.
                listView_Can = new ListView();
                listView_Can.Margin = new Thickness(0);
                listView_Can.FontSize = 12; //参数整体字体
                this.RegisterName("listView_CanStdF", listView_Can);
                cBind2 = new Binding("ActualHeight");
                cBind2.Source = sp_Y;
                // The offset is 23 in every variant, because this section's stack panel holds only
                // the title strip above the list.
                cBind2.Converter = new ModuleConfigHeightConverter(23);
                cBind2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_Can.SetBinding(ListView.HeightProperty, cBind2);
                listView_Can.ItemsSource = mcan1StdFCongfigOb;
                gridView_Can = new GridView();
                columnName_Can = new GridViewColumn();
                columnName_Can.Header = "序号";
                columnName_Can.Width = 30 + 3;
                // The index column is read-only text taken directly from each row's FilterIndex.
                columnName_Can.DisplayMemberBinding = new Binding("FilterIndex");
                gridView_Can.Columns.Add(columnName_Can);
                columnValue_Can = new GridViewColumn();
                columnValue_Can.Header = "元素配置";
                columnValue_Can.Width = 140 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 130d);
                // Tag carries the row's FilterIndex, so the selection handler can read from its
                // sender which filter element changed. SelectedValue binds two-way by default and
                // writes the choice back to FilterConfig.
                fef_CanValue.SetBinding(ComboBox.TagProperty, new Binding("FilterIndex"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterConfigItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("FilterConfig"));
                fef_CanValue.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(MCANStdFConfigSelectionChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnValue_Can.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnValue_Can);
                //类型选择
                GridViewColumn columnFilterType_CanValue = new GridViewColumn();
                columnFilterType_CanValue.Header = "类型";
                columnFilterType_CanValue.Width = 140 + 3;
                // The type drop-down is enabled only while the row's FilterTypeEn is true. It has
                // no change handler, so a new type reaches the item only through the FilterType
                // binding.
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 130d);
                fef_CanValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("FilterTypeEn"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterTypeItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("FilterType"));
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnFilterType_CanValue.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnFilterType_CanValue);
                // The ID1 cell is a text box of at most 8 characters, forced to upper case. Its
                // Name is bound to the row's IdType, so handlers can read from the sender which ID
                // format the row uses.
                GridViewColumn column_Cani1 = new GridViewColumn();
                column_Cani1.Header = $"ID1(0x)";
                column_Cani1.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(TextBox));
                fef_CanValue.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                fef_CanValue.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                fef_CanValue.SetValue(TextBox.MaxLengthProperty, 8);
                fef_CanValue.SetValue(TextBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(TextBox.NameProperty, new Binding("IdType"));
                // UpdateSourceTrigger.PropertyChanged pushes every keystroke into FilterId1
                // instead of waiting for focus loss. This lets the bound ID1Brush and ID1ToolTip
                // change while the user is still typing.
                fef_CanValue.SetBinding(TextBox.TextProperty, new Binding("FilterId1") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                fef_CanValue.SetBinding(TextBox.BackgroundProperty, new Binding("ID1Brush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.SetBinding(TextBox.ToolTipProperty, new Binding("ID1ToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                // McanFTextBox_TextChanged runs after each text change, in addition to the
                // PreviewKeyDown key filter. Both ID boxes in both filter tables are wired to the
                // same pair of handlers.
                fef_CanValue.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(McanFTextBox_TextChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                column_Cani1.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(column_Cani1);
                GridViewColumn column_Cani2 = new GridViewColumn();
                column_Cani2.Header = $"ID2(0x)";
                column_Cani2.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(TextBox));
                fef_CanValue.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                fef_CanValue.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                fef_CanValue.SetValue(TextBox.MaxLengthProperty, 8);
                fef_CanValue.SetValue(TextBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(TextBox.NameProperty, new Binding("IdType"));
                // The ID2 cell repeats ID1 with its own brush and tooltip properties, and it is
                // editable only while the row's FilterId2En is true.
                fef_CanValue.SetBinding(TextBox.IsEnabledProperty, new Binding("FilterId2En"));
                fef_CanValue.SetBinding(TextBox.TextProperty, new Binding("FilterId2") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                fef_CanValue.SetBinding(TextBox.BackgroundProperty, new Binding("ID2Brush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.SetBinding(TextBox.ToolTipProperty, new Binding("ID2ToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                fef_CanValue.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(McanFTextBox_TextChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                column_Cani2.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(column_Cani2);
                // The receive-buffer index drop-down is gated by RxBufferIndexEn. Like the type
                // column, it relies on its SelectedValue binding alone, with no event handler.
                GridViewColumn columnBFSN_CanValue = new GridViewColumn();
                columnBFSN_CanValue.Header = "接收缓冲区序号";
                columnBFSN_CanValue.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("RxBufferIndexEn"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("RxBufferIndexItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("RxBufferIndex"));
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnBFSN_CanValue.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnBFSN_CanValue);
                listView_Can.View = gridView_Can;
                sp_Y.Children.Add(listView_Can);
                // Row 2 sits between the two splitters.
                grid_CAN.Children.Add(sp_Y);
                Grid.SetRow(sp_Y, 2);
                #endregion

                // The second splitter, in row 3, lets the user trade height between the two filter
                // sections.
                GridSplitter splitter_EStd = new GridSplitter();
                splitter_EStd.Style = this.Resources["IPSplitterStyle"] as Style;
                grid_CAN.Children.Add(splitter_EStd);
                Grid.SetRow(splitter_EStd, 3);

                #region CAN1扩展ID过滤器配置
                // The extended-ID section repeats the standard one column for column. Only the
                // title, the source collection, the registered name and the element-config handler
                // differ.
                sp_Y = new StackPanel();
                sp_Y.SetBinding(ListView.IsEnabledProperty, new Binding("IsChecked") { Source = ck_Can });
                #region 标志头
                discPanel_Can = new DockPanel();
                discPanel_Can.Background = Brushes.LightSteelBlue;
                discPanel_Can.LastChildFill = false;
                sp_Y.Children.Add(discPanel_Can);
                tb_Can = new TextBlock();
                tb_Can.FontSize = 14;
                tb_Can.Text = "扩展ID过滤器配置";
                tb_Can.Margin = new Thickness(6, 0, 0, 0);                
                DockPanel.SetDock(tb_Can, Dock.Left);
                discPanel_Can.Children.Add(tb_Can);
                #endregion

                // The extended table is registered as listView_CanExtF, the last of the four names
                // that the next call of this method unregisters.
                listView_Can = new ListView();
                listView_Can.Margin = new Thickness(0);
                listView_Can.FontSize = 12; //参数整体字体
                this.RegisterName("listView_CanExtF", listView_Can);
                cBind2 = new Binding("ActualHeight");
                cBind2.Source = sp_Y;
                cBind2.Converter = new ModuleConfigHeightConverter(23);
                cBind2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                listView_Can.SetBinding(ListView.HeightProperty, cBind2);
                // Rows come from mcan1ExtFCongfigOb, so that collection's items need the same
                // property set as the standard filter items.
                listView_Can.ItemsSource = mcan1ExtFCongfigOb;

                gridView_Can = new GridView();
                columnName_Can = new GridViewColumn();
                columnName_Can.Header = "序号";
                columnName_Can.Width = 30 + 3;
                columnName_Can.DisplayMemberBinding = new Binding("FilterIndex");
                gridView_Can.Columns.Add(columnName_Can);
                columnValue_Can = new GridViewColumn();
                columnValue_Can.Header = "元素配置";
                columnValue_Can.Width = 140 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 130d);
                fef_CanValue.SetBinding(ComboBox.TagProperty, new Binding("FilterIndex"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterConfigItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("FilterConfig"));
                // The extended table's element-config changes go to
                // MCANExtFConfigSelectionChanged, so each filter kind has its own handler while
                // sharing the FilterIndex Tag convention.
                fef_CanValue.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(MCANExtFConfigSelectionChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnValue_Can.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnValue_Can);
                //类型选择
                GridViewColumn columnFilterType_CanValue1 = new GridViewColumn();
                columnFilterType_CanValue1.Header = "类型";
                columnFilterType_CanValue1.Width = 140 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 130d);
                fef_CanValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("FilterTypeEn"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("FilterTypeItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("FilterType"));
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnFilterType_CanValue1.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnFilterType_CanValue1);
                // The extended ID boxes use the same 8-character limit, upper casing, IdType name
                // binding and two handlers as the standard ones.
                GridViewColumn column_Cane1 = new GridViewColumn();
                column_Cane1.Header = $"ID1(0x)";
                column_Cane1.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(TextBox));
                fef_CanValue.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                fef_CanValue.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                fef_CanValue.SetValue(TextBox.MaxLengthProperty, 8);
                fef_CanValue.SetValue(TextBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(TextBox.NameProperty, new Binding("IdType"));
                fef_CanValue.SetBinding(TextBox.TextProperty, new Binding("FilterId1") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                fef_CanValue.SetBinding(TextBox.BackgroundProperty, new Binding("ID1Brush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.SetBinding(TextBox.ToolTipProperty, new Binding("ID1ToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                fef_CanValue.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(McanFTextBox_TextChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                column_Cane1.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(column_Cane1);
                GridViewColumn column_Cane2 = new GridViewColumn();
                column_Cane2.Header = $"ID2(0x)";
                column_Cane2.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(TextBox));
                fef_CanValue.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                fef_CanValue.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                fef_CanValue.SetValue(TextBox.MaxLengthProperty, 8);
                fef_CanValue.SetValue(TextBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(TextBox.NameProperty, new Binding("IdType"));
                fef_CanValue.SetBinding(TextBox.IsEnabledProperty, new Binding("FilterId2En"));
                fef_CanValue.SetBinding(TextBox.TextProperty, new Binding("FilterId2") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
                fef_CanValue.SetBinding(TextBox.BackgroundProperty, new Binding("ID2Brush") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.SetBinding(TextBox.ToolTipProperty, new Binding("ID2ToolTip") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Mode = BindingMode.TwoWay });
                fef_CanValue.AddHandler(TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
                fef_CanValue.AddHandler(TextBox.TextChangedEvent, new TextChangedEventHandler(McanFTextBox_TextChanged), true);
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                column_Cane2.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(column_Cane2);
                GridViewColumn columnBFSN_CanValue1 = new GridViewColumn();
                columnBFSN_CanValue1.Header = "接收缓冲区序号";
                columnBFSN_CanValue1.Width = 80 + 3;
                fef_CanValue = new FrameworkElementFactory(typeof(ComboBox));
                fef_CanValue.SetValue(ComboBox.WidthProperty, 80d);
                fef_CanValue.SetBinding(ComboBox.IsEnabledProperty, new Binding("RxBufferIndexEn"));
                fef_CanValue.SetBinding(ComboBox.ItemsSourceProperty, new Binding("RxBufferIndexItems"));
                fef_CanValue.SetBinding(ComboBox.SelectedValueProperty, new Binding("RxBufferIndex"));
                dt_CanValue = new DataTemplate() { VisualTree = fef_CanValue };
                columnBFSN_CanValue1.CellTemplate = dt_CanValue;
                gridView_Can.Columns.Add(columnBFSN_CanValue1);
                listView_Can.View = gridView_Can;
                sp_Y.Children.Add(listView_Can);
                // Row 4 is the last star row and receives 7 of the 38 star shares.
                grid_CAN.Children.Add(sp_Y);
                Grid.SetRow(sp_Y, 4);
                #endregion
                // Attaching the grid here closes the loop: the grid's Height binding and both
                // filter tables' height bindings follow this panel's ActualHeight.
                this.stackPanel_ModuleConfig.Children.Add(grid_CAN);
                #endregion
            }
        }
    }
}
