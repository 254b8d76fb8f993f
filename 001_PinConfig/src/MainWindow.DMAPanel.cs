/*
 * Builds the DMA channel table for the module configuration panel: a ListView in GridView mode
 * with one row per item of dmaCongfigOb and one column per channel setting. Each column wraps a
 * CheckBox, ComboBox or TextBox in a DataTemplate whose bindings point at properties of the row
 * item. Most cells take IsEnabled from the row's En. Some are also gated by a second flag, which
 * M010DmaEnMultiBindingConverter combines with En. Decimal entry fields bind their background and
 * tooltip to the same value through converters built with a per-field limit. Key presses go
 * through TextBox_Hex_KeyDown or TextBox_Num_KeyDown, and enable, interrupt, mode and trigger
 * changes raise MainWindow handlers, most of which get the channel from the cell's Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Throws away any earlier content of stackPanel_ModuleConfig and builds the whole table
        /// again, so nothing from a previous call carries over except the row objects themselves.
        /// The local variables gridViewColumn, frameworkElementFactory and dataTemplate are reused
        /// for every column, so each column's block must add its column before the next block
        /// reassigns them; moving a line across a block boundary attaches it to the wrong column.
        /// </summary>
        private void ShowDMAConfig()
        {
            // Clearing first means repeated calls replace the table instead of stacking a second
            // ListView under the first.
            stackPanel_ModuleConfig.Children.Clear();
            ListView listView = new ListView();
            listView.Margin = new Thickness(5);
            listView.FontSize = 12;
            // The list's size follows the panel's ActualHeight as the window resizes, after
            // passing through a ModuleConfigHeightConverter instance; ActualHeight is a read-only
            // layout property, so values flow only from the panel to the ListView.
            Binding binding = new Binding("ActualHeight");
            binding.Source = stackPanel_ModuleConfig;
            binding.Converter = new ModuleConfigHeightConverter();
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView.SetBinding(ListView.HeightProperty, binding);
            // Width is bound the same way, from the panel's ActualWidth and through a second
            // instance of the same converter class.
            Binding binding2 = new Binding("ActualWidth");
            binding2.Source = stackPanel_ModuleConfig;
            binding2.Converter = new ModuleConfigHeightConverter();
            binding2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView.SetBinding(ListView.WidthProperty, binding2);
            // Every cell binding below resolves against its row's item, because each row's
            // DataContext is that item. A path with no matching property on the item only produces
            // a WPF binding trace message, not an exception, so a misspelt path leaves its cell
            // silently empty.
            listView.ItemsSource = dmaCongfigOb;
            GridView gridView= new GridView();
            // Each column follows one pattern: header and width, then a factory describing the
            // cell control and its bindings and handlers, then a DataTemplate wrapping that
            // factory. WPF creates the control from the template separately for each row, so a
            // binding set once on the factory ends up as a separate binding on every row's own
            // control.
            GridViewColumn gridViewColumn;
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "通道";
            gridViewColumn.Width = 80;
            // DisplayMemberBinding makes this a read-only text column showing Ch; when it is set,
            // any CellTemplate on the same column is ignored.
            gridViewColumn.DisplayMemberBinding = new Binding("Ch");
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "使能";
            gridViewColumn.Width = 30;
            // IsChecked binds two-way by default, so ticking the box writes En on the row item.
            // That flips IsEnabled on every other cell bound to En in the same row. This box has
            // no IsEnabled binding of its own, so it stays clickable while the rest of the row is
            // off.
            FrameworkElementFactory frameworkElementFactory=new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("En"));
            // Putting Ch on Tag lets EnCheckChanged read the channel from its sender without
            // walking up to the row.
            frameworkElementFactory.SetBinding(CheckBox.TagProperty, new Binding("Ch"));
            // The final true registers the handler with handledEventsToo, so it runs even if
            // something earlier marked the event handled. Checked and Unchecked share one handler.
            // Both events fire on any change of IsChecked, including the value the binding applies
            // when a row's control is created, not only on user clicks.
            frameworkElementFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.EnCheckChanged), true);
            frameworkElementFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.EnCheckChanged), true);
            DataTemplate dataTemplate=new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "启动触发源";
            gridViewColumn.Width = 209;
            // Start trigger selector: its choices come from the row's TriItmes, and its Text binds
            // to StartTri, which ComboBox binds two-way by default. The row therefore stores the
            // chosen item's displayed text, not an index.
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            // The control width of 196 stays under the column width of 209, so the combo fits
            // inside its cell with room for the cell padding.
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)196);
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("TriItmes"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("StartTri"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The three interrupt columns share a pattern. Each checkbox is two-way bound to its
            // own flag (BcInt, TcInt, ErrInt), greyed out while En is false, tagged with Ch, and
            // reports both check directions to its own handler.
            gridViewColumn.Header = "BTC中断";
            gridViewColumn.Width = 53;
            frameworkElementFactory = new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.TagProperty, new Binding("Ch"));
            frameworkElementFactory.SetBinding(CheckBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("BcInt"));
            // With handledEventsToo set, BtcIntCheckChanged also runs when the binding sets BcInt
            // as the row is created, not only on user clicks.
            frameworkElementFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.BtcIntCheckChanged), true);
            frameworkElementFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.BtcIntCheckChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "TC中断";
            gridViewColumn.Width = 50;
            frameworkElementFactory = new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.TagProperty, new Binding("Ch"));
            frameworkElementFactory.SetBinding(CheckBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("TcInt"));
            // TcIntCheckChanged sees both Checked and Unchecked, in the same way as the other
            // checkbox handlers.
            frameworkElementFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.TcIntCheckChanged), true);
            frameworkElementFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.TcIntCheckChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "ERR中断";
            gridViewColumn.Width = 53;
            frameworkElementFactory = new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.TagProperty, new Binding("Ch"));
            frameworkElementFactory.SetBinding(CheckBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("ErrInt"));
            // ErrIntCheckChanged is wired in the same way, so the three interrupt handlers can
            // tell channels apart only through the Tag bound just above.
            frameworkElementFactory.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(this.ErrIntCheckChanged), true);
            frameworkElementFactory.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(this.ErrIntCheckChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // Address fields are marked "(0x)" in the header and filtered by TextBox_Hex_KeyDown.
            // MaxLength 8 limits entry to eight characters, and the fixed LightBlue background
            // sets these hex fields apart from the decimal fields, whose background is bound.
            gridViewColumn.Header = "SAR(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            // With UpdateSourceTrigger.PropertyChanged, Sar on the row is updated on every
            // keystroke rather than when focus leaves. Code reading the row can therefore see
            // partly typed text.
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Sar") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("En"));
            // PreviewKeyDown tunnels down before the TextBox handles the key, so a handler that
            // sets Handled can stop the character from being inserted; handledEventsToo keeps the
            // handler running even if an outer element already handled the key.
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate=new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "DAR(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            // The destination address field is built the same way as the source field, bound to
            // Dar and limited to eight characters.
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Dar") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The transfer-width selector takes its items from DataWidthItems and stores the
            // chosen text in DataWidth, following the same Text-binding pattern as the trigger
            // combo.
            gridViewColumn.Header = "HSIZE";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)60);
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("DataWidthItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("DataWidth"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // "(0d)" in the header marks decimal entry, filtered by TextBox_Num_KeyDown. MaxLength
            // 4 admits values up to 9999, while the converters below are built with 1023. For
            // example, typing 1500 is not refused by the box itself; how it shows up depends on
            // what those converters return.
            gridViewColumn.Header = "BLKSIZE(0d)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 4);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            // Bc is written to the row on every keystroke, so the background and tooltip bindings
            // below are recomputed as the user types.
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Bc") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("En"));
            // The background and tooltip each get their own OneWay binding on Bc, because one
            // binding can carry only one converter. Both converters are built with the same limit,
            // 1023, so these values must be kept in step when either one changes.
            Binding bindingBtcMaxBackground = new Binding("Bc") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingBtcMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingBtcMaxBackground);
            Binding bindingBtcMaxToolTip = new Binding("Bc") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingBtcMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingBtcMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // Count field: MaxLength 5 admits up to 99999, while its background and tooltip
            // converters are built with 65535.
            gridViewColumn.Header = "CNT(0d)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 5);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Tc") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, new Binding("En"));
            Binding bindingTcMaxBackground = new Binding("Tc") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            // Same background and tooltip pairing as BLKSIZE, here on Tc with the limit 65535.
            bindingTcMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(65535);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingTcMaxBackground);
            Binding bindingTcMaxToolTip = new Binding("Tc") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingTcMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(65535);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingTcMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // SINC and DINC both draw their choices from the row's IncItems list and store the
            // chosen text in SrcInc and DesInc respectively.
            gridViewColumn.Header = "SINC";
            gridViewColumn.Width = 63;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)50);
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("IncItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("SrcInc"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "DINC";
            gridViewColumn.Width = 63;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)50);
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("IncItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("DesInc"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // Repeat-mode selector: ModeItems is also the item list of the NsMode column. Tag
            // carries Ch for RptModeSelectionChanged. SelectionChanged fires on every selection
            // change, whether made by the user or by code.
            gridViewColumn.Header = "RPTMode";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)66);
            frameworkElementFactory.SetBinding(ComboBox.TagProperty, new Binding("Ch"));
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("RptMode"));
            // The handler is attached on the combo itself with handledEventsToo, so it sees this
            // combo's SelectionChanged even if an outer element marks the event handled.
            frameworkElementFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.RptModeSelectionChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            
            // SRPT is a decimal field limited to four characters, with background and tooltip
            // converters built with 1023, like BLKSIZE.
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "SRPT(0d)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 4);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Srpt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            // IsEnabled depends on both En and SrptEn. A MultiBinding has no built-in way to merge
            // several values into one, so it needs the converter assigned below. No column in this
            // table edits SrptEn; it changes only when code updates the row item.
            MultiBinding multiBindingSrptIsEnable = new MultiBinding() { Mode=BindingMode.OneWay };
            multiBindingSrptIsEnable.Bindings.Add(new Binding("En"));
            multiBindingSrptIsEnable.Bindings.Add(new Binding("SrptEn"));
            multiBindingSrptIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingSrptIsEnable);
            Binding bindingSrptMaxBackground = new Binding("Srpt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSrptMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingSrptMaxBackground);
            Binding bindingSrptMaxToolTip = new Binding("Srpt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSrptMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingSrptMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            // DRPT mirrors SRPT, with Drpt as the value and DrptEn as the second enable flag
            // alongside En.
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "DRPT(0d)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 4);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Drpt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            MultiBinding multiBindingDrptIsEnable = new MultiBinding() { Mode=BindingMode.OneWay };
            multiBindingDrptIsEnable.Bindings.Add(new Binding("En"));
            multiBindingDrptIsEnable.Bindings.Add(new Binding("DrptEn"));
            multiBindingDrptIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingDrptIsEnable);
            Binding bindingDrptMaxBackground = new Binding("Drpt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingDrptMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingDrptMaxBackground);
            Binding bindingDrptMaxToolTip = new Binding("Drpt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingDrptMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(1023);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingDrptMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // NsMode offers the same ModeItems list as RPTMode and reports changes to
            // NsModeSelectionChanged, with Ch in Tag.
            gridViewColumn.Header = "NsMode";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)63);
            frameworkElementFactory.SetBinding(ComboBox.TagProperty, new Binding("Ch"));
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("En"));
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("NsMode"));
            frameworkElementFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.NsModeSelectionChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // SNSCNT is enabled through En plus SnsEn. Four characters admit values up to 9999,
            // while its converters are built with 4095.
            gridViewColumn.Header = "SNSCNT(0d)";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 4);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)66);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Snscnt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            MultiBinding multiBindingSnscntIsEnable = new MultiBinding() { Mode=BindingMode.OneWay };
            multiBindingSnscntIsEnable.Bindings.Add(new Binding("En"));
            multiBindingSnscntIsEnable.Bindings.Add(new Binding("SnsEn"));
            multiBindingSnscntIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingSnscntIsEnable);
            Binding bindingSnscntMaxBackground = new Binding("Snscnt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSnscntMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(4095);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingSnscntMaxBackground);
            Binding bindingSnscntMaxToolTip = new Binding("Snscnt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSnscntMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(4095);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingSnscntMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // SOFFSET allows seven characters, so values up to 9999999, against a converter limit
            // of 1048575.
            gridViewColumn.Header = "SOFFSET(0d)";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 7);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)66);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Soffset") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            // The MultiBinding object built for SNSCNT is used again here, so SOFFSET is enabled
            // under exactly the same En and SnsEn condition. A change to that MultiBinding changes
            // both columns.
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingSnscntIsEnable);
            Binding bindingSoffsetMaxBackground = new Binding("Soffset") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSoffsetMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(1048575);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingSoffsetMaxBackground);
            Binding bindingSoffsetMaxToolTip = new Binding("Soffset") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingSoffsetMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(1048575);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingSoffsetMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // DNSCNT mirrors SNSCNT on the destination side, gated by En and DnsEn with the 4095
            // limit.
            gridViewColumn.Header = "DNSCNT(0d)";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 4);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)66);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Dnscnt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            MultiBinding multiBindingDnscntIsEnable = new MultiBinding() { Mode=BindingMode.OneWay };
            multiBindingDnscntIsEnable.Bindings.Add(new Binding("En"));
            multiBindingDnscntIsEnable.Bindings.Add(new Binding("DnsEn"));
            multiBindingDnscntIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingDnscntIsEnable);
            Binding bindingDnscntMaxBackground = new Binding("Dnscnt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingDnscntMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(4095);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingDnscntMaxBackground);
            Binding bindingDnscntMaxToolTip = new Binding("Dnscnt") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingDnscntMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(4095);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingDnscntMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "DOFFSET(0d)";
            gridViewColumn.Width = 79;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 7);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)66);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Doffset") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            // DOFFSET reuses the DNSCNT MultiBinding object in the same way that SOFFSET reuses
            // the SNSCNT one.
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingDnscntIsEnable);
            Binding bindingDoffsetMaxBackground = new Binding("Doffset") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            // The limit 1048575 matches the one used for SOFFSET, so the two offset fields follow
            // the same background and tooltip rule.
            bindingDoffsetMaxBackground.Converter = new M010DmaMaxBackgroundBindingConverter(1048575);
            frameworkElementFactory.SetBinding(TextBox.BackgroundProperty, bindingDoffsetMaxBackground);
            Binding bindingDoffsetMaxToolTip = new Binding("Doffset") { Mode = BindingMode.OneWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            bindingDoffsetMaxToolTip.Converter = new M010DmaMaxToolTipBindingConverter(1048575);
            frameworkElementFactory.SetBinding(TextBox.ToolTipProperty, bindingDoffsetMaxToolTip);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Num_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // LLPEn has no handler. Its two-way LlpEn value drives only the enable state of the
            // LLP mode combo and of the eight LLP hex fields that follow, through the MultiBinding
            // built below.
            gridViewColumn.Header = "LLPEn";
            gridViewColumn.Width = 40;
            frameworkElementFactory = new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("LlpEn"));
            frameworkElementFactory.SetBinding(CheckBox.IsEnabledProperty, new Binding("En"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "LLPMode";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)60);
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("LlpModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("LlpMode"));
            // This one MultiBinding instance is applied to the LLPMode combo and to each later LLP
            // hex field. All nine controls are therefore on only while the converter's result from
            // En and LlpEn allows it.
            MultiBinding multiBindingLlpModeIsEnable = new MultiBinding() { Mode = BindingMode.OneWay };
            multiBindingLlpModeIsEnable.Bindings.Add(new Binding("En"));
            multiBindingLlpModeIsEnable.Bindings.Add(new Binding("LlpEn"));
            multiBindingLlpModeIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The LLP hex fields share one layout: eight characters, LightBlue background, hex key
            // filter and a per-keystroke write to their own row property (LlpSar, LlpDar, LlpDt,
            // LlpRpt, LlpSns, LlpDns, Llp, LlpCh).
            gridViewColumn.Header = "LLPSAR(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpSar") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "LLPDAR(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpDar") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // This column and the LLPCHCTL column use a width of 70 inside an 83-wide column,
            // because their headers are longer than those of the 73-wide LLP columns.
            gridViewColumn.Header = "LLPDTCTL(0x)";
            gridViewColumn.Width = 83;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)70);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpDt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "LLPRPT(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpRpt") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The two NSCTL columns widen the box to 80 inside 93-wide columns to fit their longer
            // headers; entry is still eight characters.
            gridViewColumn.Header = "LLPSNSCTL(0x)";
            gridViewColumn.Width = 93;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)80);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpSns") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "LLPDNSCTL(0x)";
            gridViewColumn.Width = 93;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)80);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpDns") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The Llp field follows the same LLP pattern and is enabled under the same shared En
            // and LlpEn condition.
            gridViewColumn.Header = "LLP(0x)";
            gridViewColumn.Width = 73;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)60);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("Llp") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "LLPCHCTL(0x)";
            gridViewColumn.Width = 83;
            frameworkElementFactory = new FrameworkElementFactory(typeof(TextBox));
            frameworkElementFactory.SetValue(TextBox.VisibilityProperty, Visibility.Visible);
            frameworkElementFactory.SetValue(TextBox.IsReadOnlyProperty, false);
            frameworkElementFactory.SetValue(TextBox.MaxLengthProperty, 8);
            frameworkElementFactory.SetValue(TextBox.WidthProperty, (double)70);
            frameworkElementFactory.SetValue(TextBox.BackgroundProperty, System.Windows.Media.Brushes.LightBlue);
            frameworkElementFactory.SetBinding(TextBox.TextProperty, new Binding("LlpCh") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            frameworkElementFactory.SetBinding(TextBox.IsEnabledProperty, multiBindingLlpModeIsEnable);
            frameworkElementFactory.AddHandler(TextBox.PreviewKeyDownEvent, new KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // RCEn behaves like LLPEn: a plain two-way checkbox on RcEn, greyed out by En and
            // without a handler. It feeds the enable state of the four columns that follow.
            gridViewColumn.Header = "RCEn";
            gridViewColumn.Width = 36;
            frameworkElementFactory = new FrameworkElementFactory(typeof(CheckBox));
            frameworkElementFactory.SetBinding(CheckBox.IsCheckedProperty, new Binding("RcEn"));
            frameworkElementFactory.SetBinding(CheckBox.IsEnabledProperty, new Binding("En"));
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "CNTMD";
            gridViewColumn.Width = 70;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)57);
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("RcCntModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("RcCnt"));
            // This MultiBinding of En and RcEn is shared by the CNTMD, SARMD and DARMD combos and
            // the reset trigger combo. A change to its Bindings affects all four columns.
            MultiBinding multiBindingRcCntModeIsEnable = new MultiBinding() { Mode = BindingMode.OneWay };
            multiBindingRcCntModeIsEnable.Bindings.Add(new Binding("En"));
            multiBindingRcCntModeIsEnable.Bindings.Add(new Binding("RcEn"));
            multiBindingRcCntModeIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, multiBindingRcCntModeIsEnable);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "SARMD";
            gridViewColumn.Width = 70;
            // SARMD and DARMD both list RcAddrModeItems and store their choices in RcSar and
            // RcDar.
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)57);
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("RcAddrModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("RcSar"));
            // A fresh M010DmaEnMultiBindingConverter is assigned to the shared MultiBinding before
            // each reuse. The object is the same one in all four columns, so whichever converter
            // is assigned last is the one they all use.
            multiBindingRcCntModeIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, multiBindingRcCntModeIsEnable);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            gridViewColumn.Header = "DARMD";
            gridViewColumn.Width = 70;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)57);
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("RcAddrModeItems"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("RcDar"));
            multiBindingRcCntModeIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, multiBindingRcCntModeIsEnable);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);
            gridViewColumn = new GridViewColumn();
            // The reset trigger draws on the same TriItmes list as the start trigger column and
            // stores its choice in RcTri.
            gridViewColumn.Header = "重置触发源";
            gridViewColumn.Width = 209;
            frameworkElementFactory = new FrameworkElementFactory(typeof(ComboBox));
            frameworkElementFactory.SetValue(ComboBox.WidthProperty, (double)196);
            frameworkElementFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("TriItmes"));
            frameworkElementFactory.SetBinding(ComboBox.TextProperty, new Binding("RcTri"));
            multiBindingRcCntModeIsEnable.Converter = new M010DmaEnMultiBindingConverter();
            frameworkElementFactory.SetBinding(ComboBox.IsEnabledProperty, multiBindingRcCntModeIsEnable);
            // Unlike the RPTMode and NsMode combos, this one has no Tag binding, so
            // RcTriSelectionChanged sees an unset Tag. The row item is still reachable through the
            // sender's DataContext.
            frameworkElementFactory.AddHandler(ComboBox.SelectionChangedEvent, new SelectionChangedEventHandler(this.RcTriSelectionChanged), true);
            dataTemplate = new DataTemplate();
            dataTemplate.VisualTree = frameworkElementFactory;
            gridViewColumn.CellTemplate = dataTemplate;
            gridView.Columns.Add(gridViewColumn);

            // The GridView is attached only once all its columns are in place. The columns appear
            // left to right in the order they were added above.
            listView.View = gridView;
            
            // Only now does the ListView join the visual tree. Row controls and their bindings and
            // handlers are created as rows are realized, and UI virtualization can limit that to
            // the rows currently on screen.
            stackPanel_ModuleConfig.Children.Add(listView);
        }

    }
}
