
/*
 * Builds WPF ListView tables for editing a collection of IPParameter rows, each shown as three
 * columns: the row's name, an editor for its current value, and an editor for its buffered value.
 * Every builder points the list's ItemsSource at the caller's collection and creates a GridView.
 * Each editor column gets a DataTemplate made from a FrameworkElementFactory, so WPF creates one
 * control per row, bound to that row's Name, ValueItems, Value, ValueEn, ValueBuf and ValueBufEn
 * (plus SelectedValueItems for multi-select). Edit events go to handlers on this window, and
 * header and text styles are looked up in its Resources.
 */
namespace PinConfig
{
    public partial class MainWindow
    {
        //XHA320_V2_0_20200103修改  修改为单项选择下拉框（固定格式）
        private System.Windows.Controls.ListView AddComboBoxListView(double height, GARLATIXOb<IPParameter> lvSrc, bool showHeaderFlag)
        {
            //也可以不用style，在loaded中修改
            System.Windows.Controls.ListView lv = new System.Windows.Controls.ListView();
            lv.Margin = new System.Windows.Thickness(0);
            lv.FontSize = 12;
            // Height is fixed by the caller, so rows beyond it scroll inside the list instead of
            // growing it.
            lv.Height = height;
            // ItemsSource holds the caller's collection itself, so rows added or removed there
            // show up here if the collection raises change notifications. Each row becomes the
            // DataContext of its cells, which is what the relative paths "Name", "Value" and the
            // others resolve against.
            lv.ItemsSource = lvSrc;//让lvSrc和lvDest绑定,  lv没其他item source方案，得改控件了
            System.Windows.Controls.GridView grid = new System.Windows.Controls.GridView();//table
            // When showHeaderFlag is false, the header row takes the myHeaderStyle resource; when
            // it is true, the GridView keeps its default header. The as-cast leaves the style null
            // if the resource is not a Style.
            if (!showHeaderFlag)
                grid.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as System.Windows.Style;//table的头，继承自ContainerStyle

            // The name column is read-only: DisplayMemberBinding renders the row's Name as plain
            // text and takes precedence over any CellTemplate.
            System.Windows.Controls.GridViewColumn gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "名称";
            // Fixed widths are 200 for names and 233 for each editor column, which leaves 13 units
            // around each 220-wide editor (233 - 220).
            gvc.Width = 200;
            gvc.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "配置";
            gvc.Width = 233;
            // The factory only describes a ComboBox. The DataTemplate creates a new ComboBox per
            // row, so every value set on the factory applies to every row.
            System.Windows.FrameworkElementFactory comboBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220d);
            // Binding the control's Name to the row's Name puts the parameter name on the control
            // itself, where a handler can read it from its sender.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            // Text carries the row's Value, and ValueItems supplies the choices offered in the
            // drop-down.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
            // ValueEn turns the current-value editor on or off for each row separately.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
            // Passing true for handledEventsToo makes HRPWMConfigSelectionChanged run even when
            // another handler has already marked the selection change as handled.
            comboBox.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(this.HRPWMConfigSelectionChanged), true);
            System.Windows.DataTemplate comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "缓存配置";
            gvc.Width = 233;
            // The buffered-value column offers the same ValueItems choices, but its Text is bound
            // to ValueBuf. It has no IsEnabled binding and no SelectionChanged handler, so ValueEn
            // does not lock it; only ValueBufEn affects it.
            comboBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220d);
            comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("ValueBuf"));
            // No converter is set, so ValueBufEn must yield a Visibility value (Visible, Hidden or
            // Collapsed) for this binding to take effect.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.VisibilityProperty, new System.Windows.Data.Binding("ValueBufEn"));
            comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);
            // Assigning the GridView as View makes the ListView render each row as the
            // three-column table built above.
            lv.View = grid;
            return lv;
        }



        //XHA320_V2_0_20200103修改  修改为多项选择下拉框（固定格式）
        private System.Windows.Controls.ListView AddMultiSelectComboBoxListView(double height, GARLATIXOb<IPParameter> lvSrc, System.Windows.Data.BindingBase nameBinding, System.Windows.Data.BindingBase valueBinding, System.Windows.Data.BindingBase valueBufBinding)
        {
            //也可以不用style，在loaded中修改
            System.Windows.Controls.ListView lv = new System.Windows.Controls.ListView();
            lv.Margin = new System.Windows.Thickness(0);
            lv.FontSize = 12;
            lv.Height = height;
            // Same row source and DataContext rule as the single-select builder.
            lv.ItemsSource = lvSrc;//让lvSrc和lvDest绑定,  lv没其他item source方案，得改控件了
            System.Windows.Controls.GridView grid = new System.Windows.Controls.GridView();//table
            // Here the header style is always applied; there is no flag to keep the default
            // header.
            grid.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as System.Windows.Style;//table的头，继承自ContainerStyle

            System.Windows.Controls.GridViewColumn gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "名称";
            // The width follows the caller's binding instead of a fixed number.
            // BindingOperations.SetBinding is needed because GridViewColumn is not a
            // FrameworkElement and has no SetBinding method of its own.
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, nameBinding);
            gvc.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "配置";
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBinding);
            // The value column uses MultiSelectComboBox, which takes its choices through
            // MulItemsSourceProperty rather than through ItemsSource.
            System.Windows.FrameworkElementFactory comboBox = new System.Windows.FrameworkElementFactory(typeof(MultiSelectComboBox));
            comboBox.SetValue(MultiSelectComboBox.WidthProperty, 220d);
            comboBox.SetBinding(MultiSelectComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(MultiSelectComboBox.MulItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            // SelectedItems and Text are both set to TwoWay explicitly. This way picks made in the
            // control flow back into the row's SelectedValueItems and Value, rather than only
            // flowing from row to control.
            comboBox.SetBinding(MultiSelectComboBox.SelectedItemsProperty, new System.Windows.Data.Binding("SelectedValueItems") { Mode = System.Windows.Data.BindingMode.TwoWay });
            comboBox.SetBinding(MultiSelectComboBox.TextProperty, new System.Windows.Data.Binding("Value") { Mode = System.Windows.Data.BindingMode.TwoWay });
            // No SelectionChanged handler is attached here, unlike the single-select builders.
            // Changes reach the row only through the two-way bindings.
            comboBox.SetBinding(MultiSelectComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
            System.Windows.DataTemplate comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "缓存配置";
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBufBinding);
            // Even in this builder the buffered column is a plain single-select ComboBox, showing
            // ValueBuf as its text.
            comboBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220d);
            comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("ValueBuf"));
            // As in the other builders, ValueBufEn must yield a Visibility value because no
            // converter is given.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.VisibilityProperty, new System.Windows.Data.Binding("ValueBufEn"));
            comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);
            lv.View = grid;
            return lv;
        }



        //XHA320_V2_0_20200103修改  修改为单项选择下拉框（固定格式）
        private System.Windows.Controls.ListView AddComboBoxListView(double height, GARLATIXOb<IPParameter> lvSrc, System.Windows.Data.BindingBase nameBinding, System.Windows.Data.BindingBase valueBinding, System.Windows.Data.BindingBase valueBufBinding)
        {
            //也可以不用style，在loaded中修改
            System.Windows.Controls.ListView lv = new System.Windows.Controls.ListView();
            // The body matches the first AddComboBoxListView, except that the header style is
            // always applied and column widths come from the caller's bindings.
            lv.Margin = new System.Windows.Thickness(0);
            lv.FontSize = 12;
            lv.Height = height;
            lv.ItemsSource = lvSrc;//让lvSrc和lvDest绑定,  lv没其他item source方案，得改控件了
            System.Windows.Controls.GridView grid = new System.Windows.Controls.GridView();//table
            grid.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as System.Windows.Style;//table的头，继承自ContainerStyle

            System.Windows.Controls.GridViewColumn gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "名称";
            // The Name column width is driven by nameBinding, set through BindingOperations
            // because GridViewColumn lacks its own SetBinding.
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, nameBinding);
            gvc.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "配置";
            // The current-value column width follows valueBinding, whatever that binding yields at
            // run time.
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBinding);
            System.Windows.FrameworkElementFactory comboBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220d);
            comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("Value"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
            // The handler is attached with handledEventsToo true, so selection changes reach
            // HRPWMConfigSelectionChanged even after another handler marks them handled.
            comboBox.AddHandler(System.Windows.Controls.ComboBox.SelectionChangedEvent, new System.Windows.Controls.SelectionChangedEventHandler(this.HRPWMConfigSelectionChanged), true);
            System.Windows.DataTemplate comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "缓存配置";
            // The buffered column width follows valueBufBinding.
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBufBinding);
            comboBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.WidthProperty, 220d);
            comboBox.SetBinding(System.Windows.Controls.ComboBox.NameProperty, new System.Windows.Data.Binding("Name"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.ItemsSourceProperty, new System.Windows.Data.Binding("ValueItems"));
            // The buffer ComboBox reads and shows ValueBuf. With no IsEnabled binding, it is
            // hidden only through ValueBufEn and is never disabled by ValueEn.
            comboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new System.Windows.Data.Binding("ValueBuf"));
            comboBox.SetBinding(System.Windows.Controls.ComboBox.VisibilityProperty, new System.Windows.Data.Binding("ValueBufEn"));
            comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = comboBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);
            lv.View = grid;
            return lv;
        }



        //XHA320_V2_0_20200103修改  修改为输入框（固定格式）
        private System.Windows.Controls.ListView AddTextBoxListView(double height, GARLATIXOb<IPParameter> lvSrc, int maxLength, System.Windows.Data.BindingBase nameBinding, System.Windows.Data.BindingBase valueBinding, System.Windows.Data.BindingBase valueBufBinding)
        {
            //也可以不用style，在loaded中修改
            System.Windows.Controls.ListView lv = new System.Windows.Controls.ListView();
            lv.Margin = new System.Windows.Thickness(0);
            lv.FontSize = 12;
            lv.Height = height;
            // Same row source and DataContext rule as the other builders; only the editor controls
            // differ.
            lv.ItemsSource = lvSrc;//让lvSrc和lvDest绑定,  lv没其他item source方案，得改控件了
            System.Windows.Controls.GridView grid = new System.Windows.Controls.GridView();//table
            grid.ColumnHeaderContainerStyle = this.Resources["myHeaderStyle"] as System.Windows.Style;//table的头，继承自ContainerStyle

            System.Windows.Controls.GridViewColumn gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "名称";
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, nameBinding);
            gvc.DisplayMemberBinding = new System.Windows.Data.Binding("Name");
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "配置";
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBinding);
            // This builder uses a TextBox for free text input instead of picking from ValueItems.
            System.Windows.FrameworkElementFactory textBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            textBox.SetValue(System.Windows.Controls.TextBox.WidthProperty, 220d);
            // CharacterCasing.Upper turns typed letters to upper case; for example, typing "1a"
            // gives "1A".
            textBox.SetValue(System.Windows.Controls.TextBox.CharacterCasingProperty, System.Windows.Controls.CharacterCasing.Upper);
            // The style comes from IPTextStyle. Width, CharacterCasing and MaxLength are set as
            // local values on the factory, so they take precedence over setters for the same
            // properties in that style.
            textBox.SetValue(System.Windows.Controls.TextBox.StyleProperty, this.Resources["IPTextStyle"] as System.Windows.Style);
            // MaxLength caps the characters the user can type or paste. Text pushed in through the
            // Value binding is not truncated by it.
            textBox.SetValue(System.Windows.Controls.TextBox.MaxLengthProperty, maxLength);
            textBox.SetBinding(System.Windows.Controls.TextBox.NameProperty, new System.Windows.Data.Binding("Name"));
            // TextBox.Text binds two-way by default. With no UpdateSourceTrigger given, it writes
            // back to Value when the box loses focus, while TextChanged fires on every change.
            textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("Value"));
            textBox.SetBinding(System.Windows.Controls.TextBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
            // PreviewKeyDown runs TextBox_Hex_KeyDown before the box processes the key, so the
            // handler can mark a key handled to stop it being entered. handledEventsToo true keeps
            // it running even after an earlier handler handled the key.
            textBox.AddHandler(System.Windows.Controls.TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            // HRPWMTextBoxConfigSelectionChanged fires on every text change, including changes
            // pushed in from Value by the binding.
            textBox.AddHandler(System.Windows.Controls.TextBox.TextChangedEvent, new System.Windows.Controls.TextChangedEventHandler(this.HRPWMTextBoxConfigSelectionChanged), true);
            System.Windows.DataTemplate comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = textBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);

            gvc = new System.Windows.Controls.GridViewColumn();
            gvc.Header = "缓存配置";
            System.Windows.Data.BindingOperations.SetBinding(gvc, System.Windows.Controls.GridViewColumn.WidthProperty, valueBufBinding);
            // The buffered column repeats the current-value TextBox setup, with the same casing,
            // style and length cap, but bound to ValueBuf.
            textBox = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            textBox.SetValue(System.Windows.Controls.TextBox.WidthProperty, 220d);
            textBox.SetValue(System.Windows.Controls.TextBox.CharacterCasingProperty, System.Windows.Controls.CharacterCasing.Upper);
            textBox.SetValue(System.Windows.Controls.TextBox.StyleProperty, this.Resources["IPTextStyle"] as System.Windows.Style);
            textBox.SetValue(System.Windows.Controls.TextBox.MaxLengthProperty, maxLength);
            textBox.SetBinding(System.Windows.Controls.TextBox.NameProperty, new System.Windows.Data.Binding("Name"));
            textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("ValueBuf"));
            // Unlike the combo builders, the buffer box also follows ValueEn, so disabling a row
            // locks both of its editors.
            textBox.SetBinding(System.Windows.Controls.TextBox.IsEnabledProperty, new System.Windows.Data.Binding("ValueEn"));
            // ValueBufEn must yield a Visibility value for this binding to hide or show the buffer
            // box.
            textBox.SetBinding(System.Windows.Controls.TextBox.VisibilityProperty, new System.Windows.Data.Binding("ValueBufEn"));
            textBox.AddHandler(System.Windows.Controls.TextBox.PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(this.TextBox_Hex_KeyDown), true);
            textBox.AddHandler(System.Windows.Controls.TextBox.TextChangedEvent, new System.Windows.Controls.TextChangedEventHandler(this.HRPWMTextBoxConfigSelectionChanged), true);
            comboBoxTpl = new System.Windows.DataTemplate() { VisualTree = textBox };
            gvc.CellTemplate = comboBoxTpl;
            grid.Columns.Add(gvc);
            // The finished list is returned unattached; the caller is responsible for placing it
            // in the window.
            lv.View = grid;
            return lv;
        }
    }
}
