/*
 * Builds WPF ListViews in code for editing collections of IPParameter items, and supplies the key
 * filters and text-change handler that their cells use. Each builder creates a GridView whose
 * columns get cell templates from FrameworkElementFactory, so every row creates its own TextBlock,
 * ComboBox or TextBox bound to that row's IPParameter. Column widths are either fixed or bound to
 * BindingBase objects the caller passes in. Input cells are hooked to the key filters below and to
 * selection or text-change handlers elsewhere in MainWindow. The styles "myHeaderStyle" and
 * "IPTextStyle" are read from this window's Resources, and the cast yields null if either key
 * holds no Style.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Interop;



namespace SOCLib
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns a three-column list: a read-only name, the buffered value ValueBuf as plain
        /// text, and a ComboBox that edits Value from ValueItems. Column widths are fixed here,
        /// 160, 163 and 163, rather than bound.
        /// </summary>
        private ListView AddTBComboBoxListView(string firstHeaderName, string secondHeaderNaem,
            string thirdHeaderName,  GARLATIXOb<IPParameter> lvSrc, bool showHeaderFlag)
        {
            ListView listView = new ListView();
            listView.Margin = new Thickness(0);
            listView.FontSize = 12;

            // The list shares the caller's collection rather than a copy, so changes to that
            // collection appear in the rows.
            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();
            // Headers are shown by default; passing false swaps in the "myHeaderStyle" header
            // container style.
            if (showHeaderFlag == false)
                gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;

            //第一列 参数名称
            GridViewColumn gvc1 = new GridViewColumn();
            gvc1.Header = firstHeaderName;
            gvc1.Width = 160;
            // Each cell is 150 wide inside a wider column, which leaves a margin. Bindings set on
            // the factory resolve against the row's IPParameter when the template is instantiated.
            FrameworkElementFactory factoryProblem1 = new FrameworkElementFactory(typeof(TextBlock));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.TextProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            // The tooltip uses a converter built with false, while Name and Text use the default
            // one, so the tooltip text can differ from the shown text.
            factoryProblem1.SetBinding(TextBlock.ToolTipProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });
            // ValueEn enables or disables every cell of the row, including the ComboBox in the
            // third column.
            factoryProblem1.SetBinding(TextBlock.IsEnabledProperty,
                new Binding("ValueEn"));
            DataTemplate dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc1.CellTemplate = dt1;

            gridView.Columns.Add(gvc1);

            //第二列 缓存配置
            GridViewColumn gvc2 = new GridViewColumn();
            gvc2.Header = secondHeaderNaem;
            gvc2.Width = 163;
            // The factory variable and dt1 are reassigned for each column; each column ends up
            // with its own template object.
            factoryProblem1 = new FrameworkElementFactory(typeof(TextBlock));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("ValueBuf"));
            factoryProblem1.SetBinding(TextBlock.TextProperty,
                new Binding("ValueBuf"));
            factoryProblem1.SetBinding(TextBlock.IsEnabledProperty,
                new Binding("ValueEn"));
            dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc2.CellTemplate = dt1;

            gridView.Columns.Add(gvc2);

            GridViewColumn gvc3 = new GridViewColumn();
            gvc3.Header = thirdHeaderName;
            gvc3.Width = 163;
            // Element Name is bound through TextBlock.NameProperty even on a ComboBox; it is the
            // same dependency property inherited from FrameworkElement.
            factoryProblem1 = new FrameworkElementFactory(typeof(ComboBox));
            factoryProblem1.SetValue(ComboBox.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(ComboBox.ItemsSourceProperty,
                new Binding("ValueItems"));
            factoryProblem1.SetBinding(ComboBox.TextProperty,
                new Binding("Value"));
            factoryProblem1.SetBinding(ComboBox.IsEnabledProperty,
                new Binding("ValueEn"));
            dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc3.CellTemplate = dt1;

            gridView.Columns.Add(gvc3);

            listView.View = gridView;

            return listView;
        }

        /// <summary>
        /// Returns a list of two to four columns with caller-bound widths for the first three. The
        /// third column is added only when thirdHeaderName is not "", and the fourth only when
        /// forthHeaderName is not "". A null header name passes both checks and still adds the
        /// column.
        /// </summary>
        private ListView AddComboBoxListView(string firstHeaderName, string secondHeaderNaem, string thirdHeaderName, string forthHeaderName,
            GARLATIXOb<IPParameter> lvSrc, BindingBase nameBinding, BindingBase valueBinding, BindingBase valueBufBinding)
        {
            ListView listView = new ListView();

            listView.Margin = new Thickness(0);
            listView.FontSize = 12;

            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();

            //第一列 参数名称
            GridViewColumn gvc1 = new GridViewColumn();
            gvc1.Header = firstHeaderName;
            // The width comes from the caller's binding, so several lists built with the same
            // binding can keep matching column widths.
            BindingOperations.SetBinding(gvc1, GridViewColumn.WidthProperty, nameBinding);
            FrameworkElementFactory factoryProblem1 = new FrameworkElementFactory(typeof(TextBlock));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.TextProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.ToolTipProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });
            DataTemplate dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc1.CellTemplate = dt1;

            gridView.Columns.Add(gvc1);

            //第二列 上电配置
            GridViewColumn gvc2 = new GridViewColumn();
            gvc2.Header = secondHeaderNaem;
            BindingOperations.SetBinding(gvc2, GridViewColumn.WidthProperty, valueBinding);
            factoryProblem1 = new FrameworkElementFactory(typeof(ComboBox));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(ComboBox.ItemsSourceProperty,
                new Binding("ValueItems"));
            factoryProblem1.SetBinding(ComboBox.TextProperty,
                new Binding("Value"));
            // The enable state of this column comes from ValueBufBufEn, not ValueEn as in the
            // other builders.
            factoryProblem1.SetBinding(ComboBox.IsEnabledProperty,
                new Binding("ValueBufBufEn"));
            dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc2.CellTemplate = dt1;
            // The handler is attached to the factory already assigned to the template, so it still
            // reaches every ComboBox the template creates. Passing true makes
            // EMBInputSelectionChanged run even when an earlier handler has marked the event
            // handled.
            factoryProblem1.AddHandler(
                Selector.SelectionChangedEvent,
                new SelectionChangedEventHandler(this.EMBInputSelectionChanged),
                true
                );

            gridView.Columns.Add(gvc2);

            //第三列 上电缓存或应用配置
            if (thirdHeaderName != "")
            {
                // This column edits ValueBuf from its own list, ValueBufItems, instead of the
                // ValueItems list used by the second column.
                GridViewColumn gvc3 = new GridViewColumn();
                gvc3.Header = thirdHeaderName;
                BindingOperations.SetBinding(gvc3, GridViewColumn.WidthProperty, valueBufBinding);
                factoryProblem1 = new FrameworkElementFactory(typeof(ComboBox));
                factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
                factoryProblem1.SetBinding(TextBlock.NameProperty,
                    new Binding("Name") { Converter = new NameConfigTooltipConverter() });
                factoryProblem1.SetBinding(ComboBox.ItemsSourceProperty,
                    new Binding("ValueBufItems"));
                factoryProblem1.SetBinding(ComboBox.TextProperty,
                    new Binding("ValueBuf"));
                factoryProblem1.SetBinding(ComboBox.IsEnabledProperty,
                    new Binding("ValueBufBufEn"));
                // Visibility is bound directly to ValueBufEn, so that property's value decides
                // whether the buffered ComboBox appears in each row.
                factoryProblem1.SetBinding(ComboBox.VisibilityProperty,
                    new Binding("ValueBufEn"));
                dt1 = new DataTemplate();
                dt1.VisualTree = factoryProblem1;
                gvc3.CellTemplate = dt1;

                gridView.Columns.Add(gvc3);
            }

            if (forthHeaderName != "")
            {
                // Unlike the first three columns, this column has no width binding, so its width
                // follows GridView's default sizing.
                GridViewColumn gvc4 = new GridViewColumn();
                gvc4.Header = forthHeaderName;
                factoryProblem1 = new FrameworkElementFactory(typeof(TextBox));
                factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
                // Upper casing plus the hex key filter means that text typed from the keyboard
                // holds only the characters 0-9 and A-F.
                factoryProblem1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                factoryProblem1.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                // MaxLength 4 caps typed input at four characters, for example "1A2F". It limits
                // only what is typed, not text set through the binding.
                factoryProblem1.SetValue(TextBox.MaxLengthProperty, (int)4);
                factoryProblem1.SetBinding(TextBox.NameProperty,
                    new Binding("Name") { Converter = new NameConfigTooltipConverter() });
                // TextBox.Text binds two-way by default and updates its source when focus is lost,
                // so ValueBufBuf changes after the user leaves the cell.
                factoryProblem1.SetBinding(TextBox.TextProperty,
                    new Binding("ValueBufBuf"));
                factoryProblem1.SetBinding(TextBox.IsEnabledProperty,
                    new Binding("ValueEn"));
                // PreviewKeyDown fires before the TextBox handles the key, so a key marked Handled
                // by TextBox_Hex_KeyDown is never inserted.
                factoryProblem1.AddHandler(
                        UIElement.PreviewKeyDownEvent,
                        new KeyEventHandler(this.TextBox_Hex_KeyDown),
                        true
                        );
                dt1 = new DataTemplate();
                dt1.VisualTree = factoryProblem1;
                gvc4.CellTemplate = dt1;

                gridView.Columns.Add(gvc4);
            }

            listView.View = gridView;

            return listView;
        }

        /// <summary>
        /// Returns a list with a fixed height and hidden headers, built from the same name and
        /// ComboBox columns as the other overload but with fixed header texts. The buffered third
        /// column is added only when valueBufBinding is not null.
        /// </summary>
        private ListView AddComboBoxListView(double height, GARLATIXOb<IPParameter> lvSrc,
            BindingBase nameBinding, BindingBase valueBinding, BindingBase valueBufBinding)
        {
            ListView listView = new ListView();

            listView.Margin = new Thickness(0);
            listView.FontSize = 12;
            listView.Height = height;

            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();
            // Headers are always restyled here, with no flag to turn this off.
            gridView.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as Style;

            //第一列 参数名称
            GridViewColumn gvc1 = new GridViewColumn();
            gvc1.Header = "名称";
            BindingOperations.SetBinding(gvc1, GridViewColumn.WidthProperty, nameBinding);
            FrameworkElementFactory factoryProblem1 = new FrameworkElementFactory(typeof(TextBlock));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.TextProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.ToolTipProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });
            DataTemplate dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc1.CellTemplate = dt1;

            gridView.Columns.Add(gvc1);

            //第二列 上电配置
            GridViewColumn gvc2 = new GridViewColumn();
            gvc2.Header = "配置";
            BindingOperations.SetBinding(gvc2, GridViewColumn.WidthProperty, valueBinding);
            factoryProblem1 = new FrameworkElementFactory(typeof(ComboBox));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(ComboBox.ItemsSourceProperty,
                new Binding("ValueItems"));
            factoryProblem1.SetBinding(ComboBox.TextProperty,
                new Binding("Value"));
            factoryProblem1.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
            dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc2.CellTemplate = dt1;

            gridView.Columns.Add(gvc2);

            //第三列 上电缓存或应用配置
            if (valueBufBinding != null)
            {
                // This ComboBox draws its items from ValueItems, the same list as the second
                // column, but shows and sets ValueBuf. It has no IsEnabled binding, so ValueEn
                // does not disable it.
                GridViewColumn gvc3 = new GridViewColumn();
                gvc3.Header = "缓存配置";
                BindingOperations.SetBinding(gvc3, GridViewColumn.WidthProperty, valueBufBinding);
                factoryProblem1 = new FrameworkElementFactory(typeof(ComboBox));
                factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
                factoryProblem1.SetBinding(TextBlock.NameProperty,
                    new Binding("Name") { Converter = new NameConfigTooltipConverter() });
                factoryProblem1.SetBinding(ComboBox.ItemsSourceProperty,
                    new Binding("ValueItems"));
                factoryProblem1.SetBinding(ComboBox.TextProperty,
                    new Binding("ValueBuf"));
                factoryProblem1.SetBinding(ComboBox.VisibilityProperty,
                    new Binding("ValueBufEn"));
                dt1 = new DataTemplate();
                dt1.VisualTree = factoryProblem1;
                gvc3.CellTemplate = dt1;

                gridView.Columns.Add(gvc3);
            }

            listView.View = gridView;

            return listView;
        }

        /// <summary>
        /// Returns a fixed-height list whose value cells are TextBoxes limited to maxLength
        /// characters. The second column takes hex input, and the optional third column, added when
        /// valueBufBinding is not null, takes digits with a decimal point.
        /// </summary>
        private ListView AddTextBoxListView(double height, GARLATIXOb<IPParameter> lvSrc, int maxLength,
            BindingBase nameBinding, BindingBase valueBinding, BindingBase valueBufBinding)
        {
            ListView listView = new ListView();

            listView.Margin = new Thickness(0);
            listView.FontSize = 12;
            listView.Height = height;

            listView.ItemsSource = lvSrc;

            GridView gridView = new GridView();

            //第一列 参数名称
            GridViewColumn gvc1 = new GridViewColumn();
            gvc1.Header = "控制参数名称";
            BindingOperations.SetBinding(gvc1, GridViewColumn.WidthProperty, nameBinding);
            FrameworkElementFactory factoryProblem1 = new FrameworkElementFactory(typeof(TextBlock));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetBinding(TextBlock.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.TextProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            factoryProblem1.SetBinding(TextBlock.ToolTipProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter(false) });
            DataTemplate dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc1.CellTemplate = dt1;

            gridView.Columns.Add(gvc1);

            //第二列 上电配置
            GridViewColumn gvc2 = new GridViewColumn();
            gvc2.Header = "配置(0x)";
            BindingOperations.SetBinding(gvc2, GridViewColumn.WidthProperty, valueBinding);
            factoryProblem1 = new FrameworkElementFactory(typeof(TextBox));
            factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
            factoryProblem1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            factoryProblem1.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
            // maxLength limits typing only; a longer Value set from code still shows in full.
            factoryProblem1.SetValue(TextBox.MaxLengthProperty, maxLength);
            factoryProblem1.SetBinding(TextBox.NameProperty,
                new Binding("Name") { Converter = new NameConfigTooltipConverter() });
            // Value is written back when the TextBox loses focus, the default for a two-way
            // TextBox.Text binding.
            factoryProblem1.SetBinding(TextBox.TextProperty,
                new Binding("Value"));
            factoryProblem1.SetBinding(TextBox.IsEnabledProperty,
                new Binding("ValueEn"));
            factoryProblem1.AddHandler(
                    UIElement.PreviewKeyDownEvent,
                    new KeyEventHandler(this.TextBox_Hex_KeyDown),
                    true
                    );
            // Every text change in a config cell goes to mcuTextBoxConfigSelectionChanged,
            // including changes that come from the binding. Passing true runs it even if the event
            // was already handled.
            factoryProblem1.AddHandler(
                TextBoxBase.TextChangedEvent,
                new TextChangedEventHandler(this.mcuTextBoxConfigSelectionChanged),
                true
                );

            dt1 = new DataTemplate();
            dt1.VisualTree = factoryProblem1;
            gvc2.CellTemplate = dt1;

            gridView.Columns.Add(gvc2);

            //第三列 上电缓存或应用配置
            if (valueBufBinding != null)
            {
                GridViewColumn gvc3 = new GridViewColumn();
                gvc3.Header = "缓存配置";
                BindingOperations.SetBinding(gvc3, GridViewColumn.WidthProperty, valueBufBinding);
                factoryProblem1 = new FrameworkElementFactory(typeof(TextBox));
                factoryProblem1.SetValue(TextBlock.WidthProperty, (double)150);
                factoryProblem1.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
                factoryProblem1.SetValue(TextBox.StyleProperty, this.Resources["IPTextStyle"] as Style);
                factoryProblem1.SetValue(TextBox.MaxLengthProperty, maxLength);
                factoryProblem1.SetBinding(TextBox.NameProperty,
                    new Binding("Name") { Converter = new NameConfigTooltipConverter() });
                factoryProblem1.SetBinding(TextBox.TextProperty,
                    new Binding("ValueBuf"));
                factoryProblem1.SetBinding(TextBox.IsEnabledProperty,
                    new Binding("ValueEn"));
                // The column's Visibility comes from ValueBufEn while its enable state comes from
                // ValueEn, so a cell can be visible but disabled.
                factoryProblem1.SetBinding(TextBox.VisibilityProperty,
                    new Binding("ValueBufEn"));
                // This cell shares the hex style and upper casing of the second column but uses
                // the decimal filter. Letters are therefore blocked, and digits, the numpad
                // decimal key and the period key are let through.
                factoryProblem1.AddHandler(
                        UIElement.PreviewKeyDownEvent,
                        new KeyEventHandler(this.TextBox_NumWithDot_KeyDown),
                        true
                        );
                dt1 = new DataTemplate();
                dt1.VisualTree = factoryProblem1;
                gvc3.CellTemplate = dt1;

                gridView.Columns.Add(gvc3);
            }

            listView.View = gridView;

            return listView;
        }

        /// <summary>
        /// Lets only decimal digits from either keyboard row or the numpad, Backspace, Delete and
        /// Return reach the TextBox. Any other key, including Tab and the arrow keys, is marked
        /// handled and has no effect.
        /// </summary>
        private void TextBox_Num_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is left out of the allowed group, but the trailing check lets it through
            // anyway. For example, Key.A fails the allowed group and is not Return, so Handled
            // becomes true.
            if (!(
                    ((e.Key >= Key.D0) && (e.Key <= Key.D9)) ||
                    ((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)) ||
                    (e.Key == Key.Back) ||
                    (e.Key == Key.Delete)
                ) && (e.Key != Key.Return))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit, Backspace and Delete filter as TextBox_Num_KeyDown, but it also lets through
        /// Return, the numpad Decimal key and the main-keyboard period key OemPeriod.
        /// </summary>
        private void TextBox_NumWithDot_KeyDown(object sender, KeyEventArgs e)
        {
            // OemPeriod is let through by the trailing check rather than by the allowed group. For
            // example, Key.OemPeriod fails the group, the trailing check is false, and the key
            // passes.
            if (!(
                    ((e.Key >= Key.D0) && (e.Key <= Key.D9)) ||
                    ((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)) ||
                    (e.Key == Key.Back) ||
                    (e.Key == Key.Delete) || (e.Key == Key.Return) || (e.Key == Key.Decimal)
                ) && (e.Key != Key.OemPeriod))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Public so other code can attach it. It accepts digits, numpad digits, letters A through
        /// F, Backspace, Delete and Return, and blocks every other key.
        /// </summary>
        public void TextBox_Hex_KeyDown(object sender, KeyEventArgs e)
        {
            // Key.A to Key.F are consecutive in the Key enumeration, so the range check covers
            // exactly the six hex letters. Key.G, for example, falls outside it and is blocked.
            if (!(
                    ((e.Key >= Key.D0) && (e.Key <= Key.D9)) ||
                    ((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)) ||
                    ((e.Key >= Key.A) && (e.Key <= Key.F)) ||
                    (e.Key == Key.Back) ||
                    (e.Key == Key.Delete)
                ) && (e.Key != Key.Return))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Colours a TextBox purple when its text differs from the matching parameter's ValueBuf
        /// and black when it matches. The parameter is found by comparing the box's Tag with
        /// IPParameter.Name.
        /// </summary>
        private void TextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // sender is cast with as, so a sender that is not a TextBox leaves tb null and the Tag
            // access below throws.
            TextBox tb = sender as TextBox;

            IPParameter tmp;
            // The hardware list dabHWIPConfigOb is searched first and dabctrlIPConfigOb only if it
            // has no match. A name found in both lists resolves to the hardware entry. If neither
            // list has a match, First throws InvalidOperationException, and a null Tag throws
            // NullReferenceException.
            if (dabHWIPConfigOb.Where(ip => ip.Name == tb.Tag.ToString()).Count() > 0)
                tmp = dabHWIPConfigOb.Where(ip => ip.Name == tb.Tag.ToString()).First();
            else
                tmp = dabctrlIPConfigOb.Where(ip => ip.Name == tb.Tag.ToString()).First();
            // The comparison is ordinal and case-sensitive, so "1a" against a buffered "1A" turns
            // the text purple.
            if (tb.Text != tmp.ValueBuf)
                tb.Foreground = Brushes.Purple;
            else
                tb.Foreground = Brushes.Black;
        }
    }
}
