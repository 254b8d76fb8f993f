/*
 * Builds the I2C configuration panel and keeps it in step with a collection of named IPParameter
 * items. When the master/slave selection changes, I2CModeConfigSelectionChanged rebuilds the
 * editor rows of the "I2CGrid" grid. It binds each label to a parameter's Name and each editor to
 * its Value, so edits go straight into the same objects that GetI2CConfigParameter later reads
 * back by name into an I2CConfigParameter. The slave-address boxes share one key filter that lets
 * only hex digits and editing keys through. A separate check-box handler turns the current I2C
 * unit's interrupt enable and parameter flags into interrupt-source updates.
 */
namespace PinConfig {
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;

    public partial class MainWindow : Window {
        #region I2C
        /// <summary>
        /// Rebuilds the mode-dependent rows. "MASTER" adds two label/editor pairs in rows 1 and 2,
        /// and "SLAVE" adds six pairs in rows 1 to 6. Any other selection leaves only the kept
        /// children. Each parameter is looked up by its exact Name with First(), so a name missing
        /// from i2cConfigOb throws here.
        /// </summary>
        private void I2CModeConfigSelectionChanged(object sender, SelectionChangedEventArgs e) {
            ComboBox MasterSlaveSelect = sender as ComboBox;
            Grid configGrid = FindName("I2CGrid") as Grid;
            // The first three children stay in place, and everything after them came from an
            // earlier call. Clearing from index 3 stops rows from piling up on repeated switches:
            // after a SLAVE build the grid holds 3 + 12 = 15 children, and RemoveRange(3, 12)
            // brings it back to 3.
            if (configGrid.Children.Count > 3) {
                configGrid.Children.RemoveRange(3, configGrid.Children.Count - 3);//清除列表
            }
            //重新创建UIElement并直接添加到Grid中
            if (MasterSlaveSelect.SelectedItem.ToString() == "MASTER") {
                // The label and editor below share this one IPParameter as their binding source.
                // The label shows its Name, and the editor reads and writes its Value directly on
                // the object held in i2cConfigOb.
                IPParameter tParameter = i2cConfigOb.Where(para => para.Name == "工作速率").First();
                TextBlock emptyTextBlock = new TextBlock();
                emptyTextBlock.Margin = new Thickness(6, 3, 3, 3);
                emptyTextBlock.FontSize = 12;
                emptyTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                emptyTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding emptyTextBlockBind = new Binding("Name") { Source = tParameter };
                emptyTextBlock.SetBinding(TextBlock.TextProperty, emptyTextBlockBind);
                configGrid.Children.Add(emptyTextBlock);
                // Labels are given no column, so they sit in column 0, while each editor is placed
                // in column 2 of the same row.
                Grid.SetRow(emptyTextBlock, 1);
                ComboBox newComboBox = new ComboBox();
                newComboBox.Margin = new Thickness(6, 3, 3, 3);
                newComboBox.Width = 160;
                newComboBox.FontSize = 12;
                newComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                newComboBox.VerticalAlignment = VerticalAlignment.Center;
                // The drop-down's choices come from the parameter's ValueItems, so changing that
                // list changes what can be picked without touching this code.
                Binding sourceBinding = new Binding("ValueItems") { Source = tParameter };
                newComboBox.SetBinding(ItemsControl.ItemsSourceProperty, sourceBinding);
                // Text, not SelectedItem, is bound to Value, so the parameter holds the shown
                // string. ComboBox.Text binds two-way by default, so picking an item writes it
                // back into the parameter.
                Binding changedBinding = new Binding("Value") { Source = tParameter };
                newComboBox.SetBinding(ComboBox.TextProperty, changedBinding);
                configGrid.Children.Add(newComboBox);
                Grid.SetRow(newComboBox, 1);
                Grid.SetColumn(newComboBox, 2);

                // The interrupt-enable row uses the same parameter in both modes. MASTER places it
                // in row 2, while SLAVE places it in row 6, after the address, filter and
                // broadcast rows.
                IPParameter ttParameter = i2cConfigOb.Where(para => para.Name == "中断使能").First();
                TextBlock tIRQTextBlock = new TextBlock();
                tIRQTextBlock.Margin = new Thickness(6, 3, 3, 3);
                tIRQTextBlock.FontSize = 12;
                tIRQTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                tIRQTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding tIRQTextBlockBind = new Binding("Name") { Source = ttParameter };
                tIRQTextBlock.SetBinding(TextBlock.TextProperty, tIRQTextBlockBind);
                configGrid.Children.Add(tIRQTextBlock);
                Grid.SetRow(tIRQTextBlock, 2);
                ComboBox newIRQComboBox = new ComboBox();
                newIRQComboBox.Margin = new Thickness(6, 3, 3, 3);
                newIRQComboBox.Width = 160;
                newIRQComboBox.FontSize = 12;
                newIRQComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                newIRQComboBox.VerticalAlignment = VerticalAlignment.Center;
                Binding tIRQsourceBinding = new Binding("ValueItems") { Source = ttParameter };
                newIRQComboBox.SetBinding(ItemsControl.ItemsSourceProperty, tIRQsourceBinding);
                Binding tIRQchangedBinding = new Binding("Value") { Source = ttParameter };
                newIRQComboBox.SetBinding(ComboBox.TextProperty, tIRQchangedBinding);
                configGrid.Children.Add(newIRQComboBox);
                Grid.SetRow(newIRQComboBox, 2);
                Grid.SetColumn(newIRQComboBox, 2);
            } else if (MasterSlaveSelect.SelectedItem.ToString() == "SLAVE") {
                // Three address rows follow, one per slave-address parameter, in rows 1 to 3. Each
                // is built the same way: a two-character light-blue TextBox with the input method
                // off and the hex key filter attached.
                IPParameter tParameter = i2cConfigOb.Where(para => para.Name == "从机地址0(0x)").First();
                TextBlock emptyTextBlock = new TextBlock();
                emptyTextBlock.Margin = new Thickness(6, 3, 3, 3);
                emptyTextBlock.FontSize = 12;
                emptyTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                emptyTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding emptyTextBlockBind = new Binding("Name") { Source = tParameter };
                emptyTextBlock.SetBinding(TextBlock.TextProperty, emptyTextBlockBind);
                configGrid.Children.Add(emptyTextBlock);
                Grid.SetRow(emptyTextBlock, 1);
                TextBox newTextBox = new TextBox();
                newTextBox.Margin = new Thickness(6, 3, 3, 3);
                newTextBox.Width = 160;
                newTextBox.FontSize = 12;
                newTextBox.HorizontalAlignment = HorizontalAlignment.Left;
                newTextBox.VerticalAlignment = VerticalAlignment.Center;
                newTextBox.Visibility = Visibility.Visible;
                // MaxLength 2 together with the key filter limits typing to two hex characters,
                // for example "7F", stored as the parameter's string Value.
                newTextBox.MaxLength = 2;
                newTextBox.IsReadOnly = false;
                newTextBox.Background = Brushes.LightBlue;
                InputMethod.SetIsInputMethodEnabled(newTextBox, false);      // 禁用输入法
                // The handler is registered with handledEventsToo set to true, so the filter still
                // runs when another handler has already marked the key event handled.
                newTextBox.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(I2CAddrTextBox_PreviewKeyDown), true);
                Binding textBoxChangedBinding = new Binding("Value") { Source = tParameter };
                // TextBox.Text binds two-way by default and pushes into Value when the box loses
                // focus, not on each keystroke.
                newTextBox.SetBinding(TextBox.TextProperty, textBoxChangedBinding);
                configGrid.Children.Add(newTextBox);
                Grid.SetRow(newTextBox, 1);
                Grid.SetColumn(newTextBox, 2);

                IPParameter p1Parameter = i2cConfigOb.Where(para => para.Name == "从机地址1(0x)").First();
                TextBlock emptyP1TextBlock = new TextBlock();
                emptyP1TextBlock.Margin = new Thickness(6, 3, 3, 3);
                emptyP1TextBlock.FontSize = 12;
                emptyP1TextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                emptyP1TextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding emptyP1TextBlockBind = new Binding("Name") { Source = p1Parameter };
                emptyP1TextBlock.SetBinding(TextBlock.TextProperty, emptyP1TextBlockBind);
                configGrid.Children.Add(emptyP1TextBlock);
                Grid.SetRow(emptyP1TextBlock, 2);
                TextBox newTextBox1 = new TextBox();
                newTextBox1.Margin = new Thickness(6, 3, 3, 3);
                newTextBox1.Width = 160;
                newTextBox1.FontSize = 12;
                newTextBox1.HorizontalAlignment = HorizontalAlignment.Left;
                newTextBox1.VerticalAlignment = VerticalAlignment.Center;
                newTextBox1.Visibility = Visibility.Visible;
                newTextBox1.MaxLength = 2;
                newTextBox1.IsReadOnly = false;
                newTextBox1.Background = Brushes.LightBlue;
                InputMethod.SetIsInputMethodEnabled(newTextBox1, false);      // 禁用输入法
                newTextBox1.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(I2CAddrTextBox_PreviewKeyDown), true);
                Binding textBox1ChangedBinding = new Binding("Value") { Source = p1Parameter };
                newTextBox1.SetBinding(TextBox.TextProperty, textBox1ChangedBinding);
                configGrid.Children.Add(newTextBox1);
                Grid.SetRow(newTextBox1, 2);
                Grid.SetColumn(newTextBox1, 2);

                // The third address box is the last one; the filter row comes next, so the rows
                // below shift to 4 and later.
                IPParameter p2Parameter = i2cConfigOb.Where(para => para.Name == "从机地址2(0x)").First();
                TextBlock emptyP2TextBlock = new TextBlock();
                emptyP2TextBlock.Margin = new Thickness(6, 3, 3, 3);
                emptyP2TextBlock.FontSize = 12;
                emptyP2TextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                emptyP2TextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding emptyP2TextBlockBind = new Binding("Name") { Source = p2Parameter };
                emptyP2TextBlock.SetBinding(TextBlock.TextProperty, emptyP2TextBlockBind);
                configGrid.Children.Add(emptyP2TextBlock);
                Grid.SetRow(emptyP2TextBlock, 3);
                TextBox newTextBox2 = new TextBox();
                newTextBox2.Margin = new Thickness(6, 3, 3, 3);
                newTextBox2.Width = 160;
                newTextBox2.FontSize = 12;
                newTextBox2.HorizontalAlignment = HorizontalAlignment.Left;
                newTextBox2.VerticalAlignment = VerticalAlignment.Center;
                newTextBox2.Visibility = Visibility.Visible;
                newTextBox2.MaxLength = 2;
                newTextBox2.IsReadOnly = false;
                newTextBox2.Background = Brushes.LightBlue;
                InputMethod.SetIsInputMethodEnabled(newTextBox2, false);      // 禁用输入法
                newTextBox2.AddHandler(UIElement.PreviewKeyDownEvent, new KeyEventHandler(I2CAddrTextBox_PreviewKeyDown), true);
                Binding textBox2ChangedBinding = new Binding("Value") { Source = p2Parameter };
                newTextBox2.SetBinding(TextBox.TextProperty, textBox2ChangedBinding);
                configGrid.Children.Add(newTextBox2);
                Grid.SetRow(newTextBox2, 3);
                Grid.SetColumn(newTextBox2, 2);

                // Filter and broadcast settings exist only in the slave layout, in rows 4 and 5,
                // as drop-downs fed by their parameters' ValueItems.
                IPParameter fltParameter = i2cConfigOb.Where(para => para.Name == "滤波配置").First();
                TextBlock fltTextBlock = new TextBlock();
                fltTextBlock.Margin = new Thickness(6, 3, 3, 3);
                fltTextBlock.FontSize = 12;
                fltTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                fltTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding fltTextBlockBind = new Binding("Name") { Source = fltParameter };
                fltTextBlock.SetBinding(TextBlock.TextProperty, fltTextBlockBind);
                configGrid.Children.Add(fltTextBlock);
                Grid.SetRow(fltTextBlock, 4);
                ComboBox newFLTComboBox = new ComboBox();
                newFLTComboBox.Margin = new Thickness(6, 3, 3, 3);
                newFLTComboBox.Width = 160;
                newFLTComboBox.FontSize = 12;
                newFLTComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                newFLTComboBox.VerticalAlignment = VerticalAlignment.Center;
                Binding fltsourceBinding = new Binding("ValueItems") { Source = fltParameter };
                newFLTComboBox.SetBinding(ItemsControl.ItemsSourceProperty, fltsourceBinding);
                Binding fltchangedBinding = new Binding("Value") { Source = fltParameter };
                newFLTComboBox.SetBinding(ComboBox.TextProperty, fltchangedBinding);
                configGrid.Children.Add(newFLTComboBox);
                Grid.SetRow(newFLTComboBox, 4);
                Grid.SetColumn(newFLTComboBox, 2);

                IPParameter gcParameter = i2cConfigOb.Where(para => para.Name == "广播使能").First();
                TextBlock gcTextBlock = new TextBlock();
                gcTextBlock.Margin = new Thickness(6, 3, 3, 3);
                gcTextBlock.FontSize = 12;
                gcTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                gcTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding gcTextBlockBind = new Binding("Name") { Source = gcParameter };
                gcTextBlock.SetBinding(TextBlock.TextProperty, gcTextBlockBind);
                configGrid.Children.Add(gcTextBlock);
                Grid.SetRow(gcTextBlock, 5);
                ComboBox newGCComboBox = new ComboBox();
                newGCComboBox.Margin = new Thickness(6, 3, 3, 3);
                newGCComboBox.Width = 160;
                newGCComboBox.FontSize = 12;
                newGCComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                newGCComboBox.VerticalAlignment = VerticalAlignment.Center;
                Binding gcsourceBinding = new Binding("ValueItems") { Source = gcParameter };
                newGCComboBox.SetBinding(ItemsControl.ItemsSourceProperty, gcsourceBinding);
                Binding gcchangedBinding = new Binding("Value") { Source = gcParameter };
                newGCComboBox.SetBinding(ComboBox.TextProperty, gcchangedBinding);
                configGrid.Children.Add(newGCComboBox);
                Grid.SetRow(newGCComboBox, 5);
                Grid.SetColumn(newGCComboBox, 2);

                // This is the same interrupt-enable parameter the master branch shows, here placed
                // last so it follows all slave-only rows.
                IPParameter ttParameter = i2cConfigOb.Where(para => para.Name == "中断使能").First();
                TextBlock tIRQTextBlock = new TextBlock();
                tIRQTextBlock.Margin = new Thickness(6, 3, 3, 3);
                tIRQTextBlock.FontSize = 12;
                tIRQTextBlock.HorizontalAlignment = HorizontalAlignment.Left;
                tIRQTextBlock.VerticalAlignment = VerticalAlignment.Center;
                Binding tIRQTextBlockBind = new Binding("Name") { Source = ttParameter };
                tIRQTextBlock.SetBinding(TextBlock.TextProperty, tIRQTextBlockBind);
                configGrid.Children.Add(tIRQTextBlock);
                Grid.SetRow(tIRQTextBlock, 6);
                ComboBox newIRQComboBox = new ComboBox();
                newIRQComboBox.Margin = new Thickness(6, 3, 3, 3);
                newIRQComboBox.Width = 160;
                newIRQComboBox.FontSize = 12;
                newIRQComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                newIRQComboBox.VerticalAlignment = VerticalAlignment.Center;
                Binding tIRQsourceBinding = new Binding("ValueItems") { Source = ttParameter };
                newIRQComboBox.SetBinding(ItemsControl.ItemsSourceProperty, tIRQsourceBinding);
                Binding tIRQchangedBinding = new Binding("Value") { Source = ttParameter };
                newIRQComboBox.SetBinding(ComboBox.TextProperty, tIRQchangedBinding);
                configGrid.Children.Add(newIRQComboBox);
                Grid.SetRow(newIRQComboBox, 6);
                Grid.SetColumn(newIRQComboBox, 2);
            }
        }

        /// <summary>
        /// Marks every key outside the allowed set as handled, so the TextBox never inserts it.
        /// </summary>
        private void I2CAddrTextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            // 禁用除数值外的按键
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9) && (e.Key < Key.A || e.Key > Key.F) && e.Key != Key.Back && e.Key != Key.Delete) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies eight values out of the collection, by exact Name, into a new I2CConfigParameter.
        /// The result is either fully filled or null, so callers must test for null.
        /// </summary>
        private I2CConfigParameter GetI2CConfigParameter(ObservableCollection<IPParameter> i2cOb) {
            I2CConfigParameter param = new I2CConfigParameter();
            try {
                // Every field is filled regardless of mode, so master-only and slave-only
                // parameters must all be present in the collection even when their rows are not
                // shown.
                param.Mode = i2cOb.Where(i2c => i2c.Name == "主从模式").First().Value;
                param.BRR = i2cOb.Where(i2c => i2c.Name == "工作速率").First().Value;
                param.ADDR0 = i2cOb.Where(i2c => i2c.Name == "从机地址0(0x)").First().Value;
                param.ADDR1 = i2cOb.Where(i2c => i2c.Name == "从机地址1(0x)").First().Value;
                param.ADDR2 = i2cOb.Where(i2c => i2c.Name == "从机地址2(0x)").First().Value;
                param.FLT = i2cOb.Where(i2c => i2c.Name == "滤波配置").First().Value;
                param.GC = i2cOb.Where(i2c => i2c.Name == "广播使能").First().Value;
                param.IRQ = i2cOb.Where(i2c => i2c.Name == "中断使能").First().Value;
            } catch {
                param = null;
                LogInfo("I2C配置发生错误！", Brushes.Red);
            }
            return param;
        }

        /// <summary>
        /// Syncs the four interrupt sources of the current I2C unit with the check box. Unchecking
        /// disables all four, while checking enables each source whose related parameter flags are
        /// "ENABLE".
        /// </summary>
        private void I2CM010EnCheckChanged(object sender, RoutedEventArgs e) {
            CheckBox checkBox = sender as CheckBox;
            // Work happens only while the box is enabled; a disabled box changing state leaves the
            // interrupt configuration untouched.
            if (checkBox.IsEnabled) {
                // The I2C dock panel's DataContext is the parameter list of the unit being edited.
                // Its items are read below by fixed index, so their order must match those
                // positions.
                GARLATIXOb<IPParameter> i2cDataContext = (GARLATIXOb<IPParameter>)((DockPanel)this.FindName("dockPanel_I2C")).DataContext;
                // The unit number is the last character of the list's Name: a Name ending in "2"
                // yields "2" and source names such as "INT_SRC_I2C2_TEI".
                string i2cIndex = i2cDataContext.Name.Substring(i2cDataContext.Name.Length - 1);
                // For an HC32F334 footprint the number is dropped, which gives names such as
                // "INT_SRC_I2C_TEI".
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cIndex = string.Empty;
                // When unchecked, all four sources are switched off, whatever the individual flags
                // say.
                if (!(bool)checkBox.IsChecked) {
                    UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_TEI", false);
                    UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_RXI", false);
                    UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_TXI", false);
                    UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_EEI", false);
                } else {
                    // The checked path only ever passes true. A source whose flag is not "ENABLE"
                    // keeps its previous state rather than being turned off. Item 8 drives the TEI
                    // source.
                    if (i2cDataContext[8].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_TEI", true);

                    // For these footprints the receive source follows item 10 alone.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")) {
                        if (i2cDataContext[10].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_RXI", true);
                    }

                    // For these footprints, item 20 can also enable the receive source. It is read
                    // only when item 10 is not "ENABLE", so the list needs at least 21 items in
                    // that case. If the footprint matches neither list, RXI is not touched at all.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334")) {
                        if (i2cDataContext[10].Value == "ENABLE" || i2cDataContext[20].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_RXI", true);
                    }

                    // Item 11 drives the transmit source.
                    if (i2cDataContext[11].Value == "ENABLE") UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_TXI", true);
                    // The EEI source is shared: it is enabled if any one of items 5, 6, 7, 9 or 12
                    // to 15 is "ENABLE". For example, item 13 alone being set is enough.
                    if ((i2cDataContext[5].Value == "ENABLE") || (i2cDataContext[6].Value == "ENABLE") || (i2cDataContext[7].Value == "ENABLE") || (i2cDataContext[9].Value == "ENABLE") || (i2cDataContext[12].Value == "ENABLE") || (i2cDataContext[13].Value == "ENABLE") || (i2cDataContext[14].Value == "ENABLE") || (i2cDataContext[15].Value == "ENABLE"))
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cIndex + "_EEI", true);
                }
            }
        }
        #endregion
    }
}
