/*
 * Builds the Timer4 configuration view of the main window in code and puts it into
 * stackPanel_ModuleConfig. The view is a four-section grid for Cnt, OC, PWM and SC, with splitters
 * between the sections. The method looks up the TMR4_1 parameter record and uses it as the data
 * context of the counter section. The OC, PWM and SC sections use entries taken from that record's
 * lists. Header text boxes, combo boxes and check boxes are bound to properties of those objects.
 * Element names from a previous build are unregistered and then registered again as the controls
 * are created. The OC, PWM and SC sections are enabled only while the counter's enable check box
 * is checked.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace PinConfig;

public partial class MainWindow
{
#pragma warning disable MVVMTK2010
    #region TIMER4

    /// <summary>
    /// Rebuilds the whole view on each call instead of updating existing controls, so every call
    /// must first free the element names that the previous call registered.
    /// </summary>
    private void SetM010Timer4ConfigGrid()
    {
        // Resets the counter selector's model to TMR4_1 before anything is built, so the combo box
        // bound to it at 87 shows the same counter whose record is fetched at 38.
        timer4ConfigOb[0].Value = "TMR4_1";

        #region UnregisterName

        // RegisterName throws when a name is already taken in the window's namescope, so the names
        // from the last build are released first. On the first call none of them exists and
        // UnregisterName throws; the empty catch absorbs that.
        try
        {
            UnregisterName("cb_Timer4");
            UnregisterName("grid_Timer4Cnt");
            UnregisterName("grid_Timer4OC");
            UnregisterName("grid_Timer4PWM");
            UnregisterName("grid_Timer4SC");
            UnregisterName("stackPanel_Timer4CntConfig");
            UnregisterName("stackPanel_Timer4OCConfig");
            UnregisterName("stackPanel_Timer4PWMConfig");
            UnregisterName("stackPanel_Timer4SCConfig");
        }
        catch { }
        #endregion

        // First throws InvalidOperationException when no record has CntName TMR4_1. The record
        // found here is the counter section's data context and the parent of the OC, PWM and SC
        // lists used below.
        M010TIMER4ConfigParameter m010TIMER4ConfigParameter = m010TIMER4ConfigParametersList.Where(ipParameter => ipParameter.CntName == "TMR4_1").First();
        // Removes the previous build's controls from the host panel; the new grid is added back
        // only at the end of the method.
        stackPanel_ModuleConfig.Children.Clear();
        Grid grid_Parameters = new Grid { Margin = new Thickness(3) };
        {
            // The grid's height follows the host panel's ActualHeight as mapped by
            // ModuleConfigHeightConverter, so the four star rows share whatever height that
            // converter yields.
            Binding height_Binding = new Binding("ActualHeight")
            {
                Source = stackPanel_ModuleConfig,
                Converter = new ModuleConfigHeightConverter(),
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
            grid_Parameters.SetBinding(HeightProperty, height_Binding);
        }
        // Rows 0, 2, 4 and 6 are equal star rows for Cnt, OC, PWM and SC. Rows 1, 3 and 5 are
        // 3-pixel rows for the splitters, so dragging a splitter trades height between the two
        // neighbouring sections.
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Pixel) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Pixel) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Pixel) });
        grid_Parameters.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
        // The counter section takes row 0 by default. Its auto-height row 0 holds the header bar,
        // and its star row 1 holds the parameter panel.
        Grid grid_Timer4Cnt = new();
        RegisterName("grid_Timer4Cnt", grid_Timer4Cnt);
        grid_Timer4Cnt.DataContext = m010TIMER4ConfigParameter;
        grid_Timer4Cnt.RowDefinitions.Add(new() { Height = GridLength.Auto });
        grid_Timer4Cnt.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Parameters.Children.Add(grid_Timer4Cnt);
        // Declared outside the block because the OC, PWM and SC grids later bind their IsEnabled
        // to this box's IsChecked.
        CheckBox checkBox_Cnt;
        {
            // A DockPanel docks children in the order they are added, so right-docked items added
            // first sit furthest right. Here the CPSR text box is at the right edge with its label
            // left of it, then come the Cnt label, the combo box, the enable label and the check
            // box from the left. LastChildFill false stops the last check box from stretching.
            DockPanel dockPanel_Titile = new DockPanel { Background = Brushes.LightSteelBlue, LastChildFill = false };
            grid_Timer4Cnt.Children.Add(dockPanel_Titile);

            // Despite its variable name, this box edits CPSR, and it is disabled while CntEn is
            // false. Passing true to AddHandler makes TextBox_Hex_KeyDown run even for key events
            // already marked handled. The same pattern is used for every register box below.
            TextBox textBox_TIDR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_TIDR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_TIDR);
            textBox_TIDR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_TIDR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_TIDR.SetBinding(TextBox.TextProperty, new Binding("CPSR"));
            textBox_TIDR.SetBinding(IsEnabledProperty, new Binding("CntEn"));

            TextBlock textBlock_Right = new TextBlock { FontSize = 12, Text = "CPSR(0x)：", Margin = new Thickness(0, 1, 0, 0) };
            DockPanel.SetDock(textBlock_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_Right);

            TextBlock textBlock_Left = new TextBlock { FontSize = 16, Text = "Cnt", Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(textBlock_Left, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left);

            // This combo box gets its own DataContext, timer4ConfigOb[0], instead of the counter
            // record, so its Name, items and text come from that option object.
            // Timer4ModelSelectionChanged runs when another counter is picked.
            ComboBox comboBox_Cnt = new ComboBox { FontSize = 12, Width = 74, Margin = new Thickness(3, 0, 3, 0) };
            RegisterName("cb_Timer4", comboBox_Cnt);
            DockPanel.SetDock(comboBox_Cnt, Dock.Left);
            comboBox_Cnt.DataContext = timer4ConfigOb[0];
            comboBox_Cnt.SetBinding(NameProperty, new Binding("Name"));
            comboBox_Cnt.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ValueItems"));
            comboBox_Cnt.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            comboBox_Cnt.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Timer4ModelSelectionChanged), true);
            dockPanel_Titile.Children.Add(comboBox_Cnt);

            {//标题栏
                TextBlock textBlock_Left1 = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(3, 0, 0, 0) };
                DockPanel.SetDock(textBlock_Left1, Dock.Left);
                dockPanel_Titile.Children.Add(textBlock_Left1);

                // The handlers are attached before the check box joins the tree and picks up
                // CntEn. When that binding sets IsChecked to true, Checked is raised and
                // CntEnCheckChanged can therefore run during the build. Unchecked and Checked both
                // use the same handler.
                checkBox_Cnt = new CheckBox();
                DockPanel.SetDock(checkBox_Cnt, Dock.Left);
                checkBox_Cnt.Margin = new Thickness(0, 2, 3, 0);
                checkBox_Cnt.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(CntEnCheckChanged), true);
                checkBox_Cnt.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(CntEnCheckChanged), true);
                checkBox_Cnt.SetBinding(CheckBox.IsCheckedProperty, new Binding("CntEn"));
                dockPanel_Titile.Children.Add(checkBox_Cnt);
            }

            // The panel name is registered before ShowTimer4ParameterConfig is called, because
            // that method receives only the name string. The panel joins the grid only afterwards,
            // at 113. The second argument pairs the section with its channel, matching the data
            // context chosen for the section.
            StackPanel stackPanel_Config = new StackPanel();
            RegisterName("stackPanel_Timer4CntConfig", stackPanel_Config);
            stackPanel_Config.SetBinding(IsEnabledProperty, new Binding("CntEn"));
            ShowTimer4ParameterConfig("stackPanel_Timer4CntConfig", "Timer4Cnt1");

            grid_Timer4Cnt.Children.Add(stackPanel_Config);
            Grid.SetRow(stackPanel_Config, 1);
        }

        // The splitter's style is looked up in the window resources; the as-cast yields null if
        // that resource is not a Style.
        GridSplitter gridSplitter1 = new GridSplitter { Style = Resources["IPSplitterStyle"] as Style };
        grid_Parameters.Children.Add(gridSplitter1);
        Grid.SetRow(gridSplitter1, 1);

        // The OC section binds against the OCConfigList entry named UH rather than the counter
        // record; First throws if no entry has that name. IsEnabled follows the counter check box
        // itself rather than CntEn, so it tracks the box's displayed state.
        Grid grid_Timer4OC = new();
        RegisterName("grid_Timer4OC", grid_Timer4OC);
        grid_Timer4OC.DataContext = m010TIMER4ConfigParameter.OCConfigList.Where(oc => oc.OCName == "UH").First();
        grid_Timer4OC.RowDefinitions.Add(new() { Height = GridLength.Auto });
        grid_Timer4OC.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Timer4OC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_Cnt });
        grid_Parameters.Children.Add(grid_Timer4OC);
        Grid.SetRow(grid_Timer4OC, 2);
        {
            DockPanel dockPanel_Titile = new DockPanel { Background = Brushes.LightSteelBlue, LastChildFill = false };
            grid_Timer4OC.Children.Add(dockPanel_Titile);

            // The OCMR value is shown as button content, not in a text box, and changes go through
            // OCMRBtn_Click. The button is disabled while OCEn is false.
            Button OCMR_Button = new Button { FontSize = 12, Width = 80, Background = Brushes.LightBlue };
            DockPanel.SetDock(OCMR_Button, Dock.Right);
            dockPanel_Titile.Children.Add(OCMR_Button);
            OCMR_Button.AddHandler(Button.ClickEvent, new RoutedEventHandler(OCMRBtn_Click), true);
            OCMR_Button.SetBinding(ContentControl.ContentProperty, new Binding("OCMR"));
            OCMR_Button.SetBinding(IsEnabledProperty, new Binding("OCEn"));

            TextBlock textBlock_OCMR_Right = new TextBlock { FontSize = 12, Text = "OCMR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_OCMR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_OCMR_Right);

            // Right-docked order from the edge inward is the OCMR button, its label, this OCCR
            // box, then its label, because each is added after the previous one.
            TextBox textBox_OCCR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_OCCR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_OCCR);
            textBox_OCCR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_OCCR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_OCCR.SetBinding(TextBox.TextProperty, new Binding("OCCR"));
            textBox_OCCR.SetBinding(IsEnabledProperty, new Binding("OCEn"));

            TextBlock textBlock_OCCR_Right = new TextBlock { FontSize = 12, Text = "OCCR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_OCCR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_OCCR_Right);

            TextBlock textBlock_Left = new TextBlock { FontSize = 16, Text = "OC", Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(textBlock_Left, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left);

            // The channel list comes from ChmItems, and the shown text is OCName. Picking another
            // channel runs Timer4OCChSelectionChanged; the grid's DataContext itself is not
            // changed here.
            ComboBox comboBox_UCH = new ComboBox { FontSize = 12, Width = 49, Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(comboBox_UCH, Dock.Left);
            comboBox_UCH.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Timer4OCChSelectionChanged), true);
            comboBox_UCH.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ChmItems"));
            comboBox_UCH.SetBinding(ComboBox.TextProperty, new Binding("OCName"));
            dockPanel_Titile.Children.Add(comboBox_UCH);

            TextBlock textBlock_Left1 = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(12, 0, 0, 0) };
            DockPanel.SetDock(textBlock_Left1, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left1);

            // Works like the counter check box but writes OCEn; the same build-time Checked event
            // applies when OCEn is true.
            CheckBox checkBox_UCMR = new CheckBox();
            DockPanel.SetDock(checkBox_UCMR, Dock.Left);
            checkBox_UCMR.Margin = new Thickness(0, 2, 3, 0);
            checkBox_UCMR.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(OCEnCheckChanged), true);
            checkBox_UCMR.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(OCEnCheckChanged), true);
            checkBox_UCMR.SetBinding(CheckBox.IsCheckedProperty, new Binding("OCEn"));
            dockPanel_Titile.Children.Add(checkBox_UCMR);

            // OCEn gates the whole parameter panel as well as the OCCR box and the OCMR button, so
            // clearing the box disables everything under this header.
            StackPanel stackPanel_Config = new StackPanel();
            stackPanel_Config.SetBinding(IsEnabledProperty, new Binding("OCEn"));
            RegisterName("stackPanel_Timer4OCConfig", stackPanel_Config);
            ShowTimer4ParameterConfig("stackPanel_Timer4OCConfig", "Timer4OCUH1");

            grid_Timer4OC.Children.Add(stackPanel_Config);
            Grid.SetRow(stackPanel_Config, 1);
        }

        GridSplitter gridSplitter2 = new GridSplitter { Style = Resources["IPSplitterStyle"] as Style };
        grid_Parameters.Children.Add(gridSplitter2);
        Grid.SetRow(gridSplitter2, 3);

        // The PWM section binds against the PWMConfigList entry named U; First throws if it is
        // missing. It is enabled only while the counter box is checked.
        Grid grid_Timer4PWM = new();
        RegisterName("grid_Timer4PWM", grid_Timer4PWM);
        grid_Timer4PWM.DataContext = m010TIMER4ConfigParameter.PWMConfigList.Where(pwm => pwm.PWMName == "U").First();
        grid_Timer4PWM.RowDefinitions.Add(new() { Height = GridLength.Auto });
        grid_Timer4PWM.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Timer4PWM.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_Cnt });
        grid_Parameters.Children.Add(grid_Timer4PWM);
        Grid.SetRow(grid_Timer4PWM, 4);
        {
            DockPanel dockPanel_Titile = new DockPanel { Background = Brushes.LightSteelBlue, LastChildFill = false };
            grid_Timer4PWM.Children.Add(dockPanel_Titile);

            TextBox textBox_PFSR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_PFSR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_PFSR);
            textBox_PFSR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_PFSR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_PFSR.SetBinding(TextBox.TextProperty, new Binding("PFSR"));
            {
                // The PFSR box's enabled state is computed by M010DmaEnMultiBindingConverter from
                // PWMEn and PFSREn together. OneWay is used because IsEnabled is only read from
                // the record, never written back.
                MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("PWMEn"));
                multiBinding.Bindings.Add(new Binding("PFSREn"));
                multiBinding.Converter = new M010DmaEnMultiBindingConverter();
                textBox_PFSR.SetBinding(IsEnabledProperty, multiBinding);
            }

            TextBlock textBlock_PFSR_Right = new TextBlock { FontSize = 12, Text = "PFSR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_PFSR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_PFSR_Right);

            TextBox textBox_PDBR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_PDBR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_PDBR);
            textBox_PDBR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_PDBR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_PDBR.SetBinding(TextBox.TextProperty, new Binding("PDBR"));
            {
                // Same as the PFSR case but with PDREn as the second input.
                MultiBinding multiBinding = new MultiBinding() { Mode = BindingMode.OneWay };
                multiBinding.Bindings.Add(new Binding("PWMEn"));
                multiBinding.Bindings.Add(new Binding("PDREn"));
                multiBinding.Converter = new M010DmaEnMultiBindingConverter();
                textBox_PDBR.SetBinding(IsEnabledProperty, multiBinding);
            }

            TextBlock textBlock_PDBR_Right = new TextBlock { FontSize = 12, Text = "PDBR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_PDBR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_PDBR_Right);

            TextBox textBox_PDAR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_PDAR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_PDAR);
            textBox_PDAR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_PDAR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_PDAR.SetBinding(TextBox.TextProperty, new Binding("PDAR"));
            // GetMultiBinding returns the MultiBinding set on the PDBR box at 233, so PDAR and
            // PDBR enable and disable together. This line must stay after 233; otherwise
            // GetMultiBinding returns null and SetBinding throws.
            textBox_PDAR.SetBinding(IsEnabledProperty, BindingOperations.GetMultiBinding(textBox_PDBR, IsEnabledProperty));

            TextBlock textBlock_PDAR_Right = new TextBlock { FontSize = 12, Text = "PDAR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_PDAR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_PDAR_Right);

            TextBlock textBlock_Left = new TextBlock { FontSize = 16, Text = "PWM", Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(textBlock_Left, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left);

            // Unlike the OC and SC selectors, this one takes its items from ChnItems, and its
            // width is 40 rather than 49.
            ComboBox comboBox_UCH = new ComboBox { FontSize = 12, Width = 40, Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(comboBox_UCH, Dock.Left);
            dockPanel_Titile.Children.Add(comboBox_UCH);
            comboBox_UCH.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Timer4PWMChSelectionChanged), true);
            comboBox_UCH.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ChnItems"));
            comboBox_UCH.SetBinding(ComboBox.TextProperty, new Binding("PWMName"));

            TextBlock textBlock_Left1 = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(3, 0, 0, 0) };
            DockPanel.SetDock(textBlock_Left1, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left1);

            CheckBox checkBox_UCMR = new CheckBox();
            DockPanel.SetDock(checkBox_UCMR, Dock.Left);
            checkBox_UCMR.Margin = new Thickness(0, 2, 3, 0);
            // PWMEn drives this box. That value feeds both multibindings above and the parameter
            // panel's IsEnabled at 277.
            checkBox_UCMR.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(PWMEnCheckChanged), true);
            checkBox_UCMR.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(PWMEnCheckChanged), true);
            checkBox_UCMR.SetBinding(CheckBox.IsCheckedProperty, new Binding("PWMEn"));
            dockPanel_Titile.Children.Add(checkBox_UCMR);

            StackPanel stackPanel_Config = new StackPanel();
            RegisterName("stackPanel_Timer4PWMConfig", stackPanel_Config);
            stackPanel_Config.SetBinding(IsEnabledProperty, new Binding("PWMEn"));
            ShowTimer4ParameterConfig("stackPanel_Timer4PWMConfig", "Timer4PWMU1");

            grid_Timer4PWM.Children.Add(stackPanel_Config);
            Grid.SetRow(stackPanel_Config, 1);
        }

        GridSplitter gridSplitter3 = new GridSplitter { Style = Resources["IPSplitterStyle"] as Style };
        grid_Parameters.Children.Add(gridSplitter3);
        Grid.SetRow(gridSplitter3, 5);

        // The SC section binds against the SCConfigList entry named UH; First throws if it is
        // missing. It is enabled only while the counter box is checked, like the OC and PWM
        // sections.
        Grid grid_Timer4SC = new();
        RegisterName("grid_Timer4SC", grid_Timer4SC);
        grid_Timer4SC.DataContext = m010TIMER4ConfigParameter.SCConfigList.Where(sc => sc.SCName == "UH").First();
        grid_Timer4SC.RowDefinitions.Add(new() { Height = GridLength.Auto });
        grid_Timer4SC.RowDefinitions.Add(new() { Height = new GridLength(1, GridUnitType.Star) });
        grid_Timer4SC.SetBinding(IsEnabledProperty, new Binding("IsChecked") { Source = checkBox_Cnt });
        grid_Parameters.Children.Add(grid_Timer4SC);
        Grid.SetRow(grid_Timer4SC, 6);
        {
            DockPanel dockPanel_Titile = new DockPanel { Background = Brushes.LightSteelBlue, LastChildFill = false };
            grid_Timer4SC.Children.Add(dockPanel_Titile);

            // The single register box in the SC header edits SCCR and follows SCEn directly,
            // without a converter.
            TextBox textBox_SCCR = new TextBox { Style = Resources["IPTextStyle"] as Style };
            DockPanel.SetDock(textBox_SCCR, Dock.Right);
            dockPanel_Titile.Children.Add(textBox_SCCR);
            textBox_SCCR.SetValue(TextBox.CharacterCasingProperty, CharacterCasing.Upper);
            textBox_SCCR.AddHandler(PreviewKeyDownEvent, new System.Windows.Input.KeyEventHandler(TextBox_Hex_KeyDown), true);
            textBox_SCCR.SetBinding(TextBox.TextProperty, new Binding("SCCR"));
            textBox_SCCR.SetBinding(IsEnabledProperty, new Binding("SCEn"));

            TextBlock textBlock_SCCR_Right = new TextBlock { FontSize = 12, Text = "SCCR(0x)：", Margin = new Thickness(0, 2, 0, 0) };
            DockPanel.SetDock(textBlock_SCCR_Right, Dock.Right);
            dockPanel_Titile.Children.Add(textBlock_SCCR_Right);

            TextBlock textBlock_Left = new TextBlock { FontSize = 16, Text = "SC", Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(textBlock_Left, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left);

            // Shares ChmItems with the OC selector. Picks go to Timer4SCChSelectionChanged.
            ComboBox comboBox_UCH = new ComboBox { FontSize = 12, Width = 49, Margin = new Thickness(3, 0, 3, 0) };
            DockPanel.SetDock(comboBox_UCH, Dock.Left);
            dockPanel_Titile.Children.Add(comboBox_UCH);
            comboBox_UCH.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(Timer4SCChSelectionChanged), true);
            comboBox_UCH.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ChmItems"));
            comboBox_UCH.SetBinding(ComboBox.TextProperty, new Binding("SCName"));

            TextBlock textBlock_Left1 = new TextBlock { FontSize = 14, Text = "使能：", Margin = new Thickness(16, 0, 0, 0) };
            DockPanel.SetDock(textBlock_Left1, Dock.Left);
            dockPanel_Titile.Children.Add(textBlock_Left1);

            CheckBox checkBox_UCMR = new CheckBox();
            DockPanel.SetDock(checkBox_UCMR, Dock.Left);
            checkBox_UCMR.Margin = new Thickness(0, 2, 3, 0);
            checkBox_UCMR.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(SCEnCheckChanged), true);
            checkBox_UCMR.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(SCEnCheckChanged), true);
            checkBox_UCMR.SetBinding(CheckBox.IsCheckedProperty, new Binding("SCEn"));
            dockPanel_Titile.Children.Add(checkBox_UCMR);

            // Like the other sections, the name is registered before ShowTimer4ParameterConfig
            // receives it, and SCEn gates the panel.
            StackPanel stackPanel_Config = new StackPanel();
            RegisterName("stackPanel_Timer4SCConfig", stackPanel_Config);
            stackPanel_Config.SetBinding(IsEnabledProperty, new Binding("SCEn"));
            ShowTimer4ParameterConfig("stackPanel_Timer4SCConfig", "Timer4SCUH1");

            grid_Timer4SC.Children.Add(stackPanel_Config);
            Grid.SetRow(stackPanel_Config, 1);
        }

        // The grid is attached to the host panel only after all four sections and their named
        // panels exist, so the host never holds a partly built view.
        stackPanel_ModuleConfig.Children.Add(grid_Parameters);
    }
#endregion
#pragma warning restore MVVMTK2010
}
