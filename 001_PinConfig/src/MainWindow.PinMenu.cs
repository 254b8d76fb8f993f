/*
 * Handles the pin buttons of the selected footprint: a left click opens the pin's function menu,
 * Ctrl+click highlights other pins that offer the same function, and picking a menu item assigns
 * or resets a function. Buttons, labels and context menus are kept in parallel lists, matched by
 * index or by the names "Label"+pin and "ContextMenu"+pin. When the footprint's Side is non-zero
 * the function is shown in the pin's label; when Side is 0 it replaces the button's Content, and
 * the bare pin text is kept in Tag. Every change also recolours the module tree and calls the ADC,
 * LVD, GTIM and GPIO update methods, while BtnBrushArray holds the background snapshot that
 * mouse-up restores.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        //管理pin,label,menu列表

        /// <summary>
        /// 鼠标单击事件，弹出引脚可配置功能列表，或完成替换要求的引脚配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pin_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler is only expected on pin buttons; the cast gives null for any other
            // sender, and the next member access would then throw.
            Button senderPin = sender as Button;

            //用Ctrl+鼠标单击某个引脚时，封装中所有可替换该引脚配置的其他引脚标记为淡蓝色，其余引脚保持原样，松开Ctrl恢复(仅对已经过配置的引脚进行替换)
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                // Only pins showing the configured colour take part, so Ctrl+click on an
                // unconfigured or already highlighted pin does nothing.
                if (senderPin.Background == Brushes.LightSeaGreen)
                {
                    // The snapshot must come before the SkyBlue painting, because
                    // Wnd_MouseLeftButtonUp copies BtnBrushArray back onto every pin; that is what
                    // makes the highlight last only while the button is held.
                    SavePinOriginalBackground();
                    SetSameFuncPinBackground(senderPin, Brushes.SkyBlue);
                    senderPin.ReleaseMouseCapture();    //切换鼠标焦点到下一个引脚
                }
            }
            else
            {
                // First throws if no menu named "ContextMenu"+pin name exists, so every pin button
                // needs a matching entry in contextMenuList.
                ContextMenu contextMenu = contextMenuList.Where(cm => cm.Name == "ContextMenu" + senderPin.Name).First();
                // A pin with no functions gets no menu, and any menu it already had is left
                // unchanged.
                if (contextMenu.Items.Count > 0)    //如果右键菜单的IP功能选项不为空
                {
                    // The menu is attached to the button and opened by hand;
                    // Pin_MouseRightButtonDown clears it again, so it opens from a left click and
                    // not from a right click.
                    senderPin.ContextMenu = contextMenu;
                    senderPin.ContextMenu.PlacementTarget = senderPin;
                    senderPin.ContextMenu.IsOpen = true;
                }
            }
        }


        /// <summary>
        /// 鼠标释放事件，切换所有封装引脚按钮背景到最近一次背景(或未用到的引脚背景不变)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Wnd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Loops over the first PinList.Count buttons, so pinList and BtnBrushArray must hold
            // at least that many entries, in the same order as the footprint's pins.
            for (int i = 0, pinsCount = selectedFootPrint.PinList.Count; i < pinsCount; i++)
            {
                Button pin = pinList[i];
                // Puts back the colours saved by SavePinOriginalBackground, which wipes the
                // SkyBlue marks left by a Ctrl+click.
                pin.Background = BtnBrushArray[i];
            }
            Cursor = Cursors.Arrow; //光标恢复原样
        }

        /// <summary>
        /// 记录引脚按钮背景,Ctrl+单击鼠标事件使用
        /// </summary>
        private void SavePinOriginalBackground()
        {
            // Called again after every assign and every reset, so the snapshot always holds the
            // current configured (LightSeaGreen) and reset (Gainsboro) colours, never the
            // temporary SkyBlue.
            for (int i = 0, pinsCount = selectedFootPrint.PinList.Count; i < pinsCount; i++)   //保存每个引脚的背景色
            {
                Button pin = pinList[i];
                BtnBrushArray[i] = pin.Background;
            }
        }

        /// <summary>
        /// 禁用引脚配置右键菜单，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pin_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same cast rule as the left-click handler: a sender that is not a Button leads to a
            // null reference on the next line.
            Button senderPin = sender as Button;
            // WPF opens an element's ContextMenu on right click, and the left-click handler may
            // have set one, so clearing it here stops right clicks from opening the function menu.
            senderPin.ContextMenu = null;   //强制设置引脚右键菜单为空，进入可替换该引脚配置的复用功能状态
        }


        /// <summary>
        /// 当对某个引脚进行复用配置时，将所有可替换该引脚配置的其他引脚标记为指定颜色
        /// </summary>
        /// <param name="senderBtn">本次点击的Button</param>
        private void SetSameFuncPinBackground(Button senderBtn, Brush newBrush)
        {
            // Only the first PinList.Count entries of the parallel lists are scanned.
            int pinCount = this.selectedFootPrint.PinList.Count;
            // When Side is 0 this blank TextBox is never read; the sender's function is taken from
            // its Content.
            TextBox senderLabel = new TextBox();
            if (this.selectedFootPrint.Side != 0)
            {
                // With labels, the sender's function is its label text, for example "ADC-AIN0",
                // compared below with each other pin's menu headers.
                senderLabel = labelList.Where(tb => tb.Name == "Label" + senderBtn.Name).First();
            }

            //遍历所有引脚按钮
            for (int i = 0; i < pinCount; i++)
            {
                //此引脚的右键菜单项不为空且不是点击的引脚(不参与可替换性判断)
                if (contextMenuList[i].Items.Count > 0 && senderBtn.Name != pinList[i].Name)
                {
                    //依次变量此引脚右键菜单中的每一个菜单项芳香
                    foreach (MenuItem mi in contextMenuList[i].Items)
                    {
                        //TSSOP32封装，都是直插式引脚，在引脚标签上标记，其他封装可直接判断引脚按钮的content
                        if (this.selectedFootPrint.Side != 0)
                        {
                            // The break ends only the scan of this pin's menu items; the outer
                            // loop goes on, so every other pin that lists the function is painted.
                            if (senderLabel.Text == mi.Header.ToString())   //选中引脚的label和某引脚的某右键菜单功能相同，改变此引脚背景色
                            {
                                Button currentPin = pinList[i];
                                currentPin.Background = newBrush;    //改变前其他引脚背景色已通过记录数组恢复
                                // ConfiguredMenuItem is set only when at least one other pin
                                // matches, so with no match it keeps its earlier value.
                                ConfiguredMenuItem = senderLabel.Text;
                                break;  //已配置的功能唯一，无需遍历下去，跳至其他引脚
                            }
                        }
                        else
                        {
                            // Without labels the function is read from the button's Content, which
                            // MenuItem_Pin_Click replaced with the menu header.
                            if (senderBtn.Content.ToString() == mi.Header.ToString())
                            {
                                Button currentPin = pinList[i];
                                currentPin.Background = newBrush;
                                ConfiguredMenuItem = senderBtn.Content.ToString();
                                break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 右键菜单点击事件，处理配置语句
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Pin_Click(object sender, RoutedEventArgs e)
        {
            int pinCount = this.selectedFootPrint.PinList.Count;   //封装中引脚个数
            MenuItem mi = sender as MenuItem;   //被点击的菜单项
            ContextMenu parent = mi.Parent as ContextMenu;  //被点击的菜单项的父级菜单项(属于哪个引脚)
            // "ContextMenu" is 11 characters long, so a menu named "ContextMenu"+X gives back X,
            // the Name of the owning pin button.
            string pinName = parent.Name.Substring(11); //引脚名=上级菜单项的Name属性去掉"ContextMenu"

            string configInfo = mi.Header.ToString();   //配置情况
            // First throws if no button has that name, which ties menu names to button names.
            Button pin = pinList.Where(bt => bt.Name == pinName).First();   //得到用户点击的引脚按钮，以后对此引脚CheckState赋值

            TextBox label = new TextBox();
            if (this.selectedFootPrint.Side != 0)
            {
                label = labelList.Where(tb => tb.Name == "Label" + pinName).First();
                if (configInfo != "Reset")
                {
                    // A non-GPIO function may sit on one pin only: any other pin whose label
                    // already shows it is reset first. GPIO entries skip this check, so several
                    // pins can be GPIO at once.
                    for (int i = 0; i < pinCount; i++)
                    {
                        Button currentPin = pinList[i];
                        TextBox currentLabel = labelList[i];
                        if (!configInfo.Contains("GPIO") && currentLabel.Text == configInfo)
                        {
                            ResetPin(currentPin);
                        }
                    }
                    // Clearing this pin's own earlier function also calls the ADC/LVD/GTIM updates
                    // with true, undoing that function before the new one is applied.
                    ResetPin(pin);  //将此引脚上次的配置作废
                    label.Text = configInfo;
                    label.Tag = mi.Tag;    //配置语句
                    label.Visibility = Visibility.Visible;
                    pin.Background = Brushes.LightSeaGreen;
                    // ResetPin already cleared the menu marks; this clears them again before the
                    // chosen item alone is marked.
                    ResetContextMenuOfPin(pin);
                    mi.Background = Brushes.LightSeaGreen;
                    pin.ToolTip = pin.Content + "\nCtrl + Click显示可供替换的引脚";
                    SavePinOriginalBackground();    //替换配置结束后，记录背景原色
                    // Every tree leaf named after this pin, in all modules, is first painted the
                    // "#FFEAA40D" colour; the next call then paints only the chosen function's
                    // leaf LightSeaGreen.
                    SetTreeViewPinBrush(pin, selectedModuleList.modulePinsList, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEAA40D")));
                    SetTreeViewPin(configInfo, pinName, Brushes.LightSeaGreen);
                    // Assigning calls these updates with false, while ResetPin calls them with
                    // true. For "GTIM-CH1" the text after the first '-' gives "CH1".
                    if (configInfo.Contains("ADC-AIN")) UpdateADCConfig(pin, false);
                    if (configInfo.Contains("LVD-IN")) UpdateLVDConfig(pin, false);
                    if (configInfo.Contains("GTIM-CH")) UpdateGTIMConfig(configInfo.Substring(configInfo.IndexOf("-") + 1), false);
                }
                else
                {
                    // Choosing "Reset" only clears the pin; the tree colours and GPIO settings are
                    // refreshed inside ResetPin, and CheckModulePin runs after this if.
                    ResetPin(pin);
                }
            }
            else
            {
                //VSSOP10封装，引脚名直接写在引脚图标上
                if (configInfo != "Reset")
                {
                    // Same one-pin-per-function rule as above, with the function read from the
                    // button Content.
                    for (int i = 0; i < pinCount; i++)
                    {
                        Button currentPin = pinList[i];
                        // Compares against Content, which holds the assigned function on a
                        // configured pin and the bare pin text otherwise.
                        if (!configInfo.Contains("GPIO") && currentPin.Content.ToString() == configInfo)
                        {
                            ResetPin(currentPin);
                        }
                    }
                    // This reset makes Tag hold only the bare pin text before the append below.
                    ResetPin(pin);  //将此引脚上次的配置作废
                    pin.Content = configInfo;
                    // Tag keeps the bare pin text before the first ';', which ResetPin and the
                    // tooltip read back with Split(';')[0]; after the reset above it holds only
                    // that text, and ";" + the menu item's Tag is appended to it.
                    pin.Tag += ";" + mi.Tag;
                    pin.Background = Brushes.LightSeaGreen;
                    ResetContextMenuOfPin(pin);
                    mi.Background = Brushes.LightSeaGreen;
                    // For example, Tag "PA01;x" and Content "UART-TX" give the tooltip "PA01:",
                    // then "UART-TX" on a second line, then the Ctrl+Click hint.
                    pin.ToolTip = pin.Tag.ToString().Split(';')[0] + ":\n" + pin.Content + "\nCtrl + Click显示可供替换的引脚"; ;
                    SavePinOriginalBackground();    //替换配置结束后，记录背景原色
                    // Same tree colouring as in the label branch: all leaves for this pin first,
                    // then the chosen function's leaf.
                    SetTreeViewPinBrush(pin, selectedModuleList.modulePinsList, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEAA40D")));
                    SetTreeViewPin(configInfo, pinName, Brushes.LightSeaGreen);

                    // Calls the same update methods as the label branch, with false for an
                    // assignment.
                    if (configInfo.Contains("ADC-AIN")) UpdateADCConfig(pin, false);
                    if (configInfo.Contains("LVD-IN")) UpdateLVDConfig(pin, false);
                    if (configInfo.Contains("GTIM-CH")) UpdateGTIMConfig(configInfo.Substring(configInfo.IndexOf("-") + 1), false);
                }
                else
                {
                    ResetPin(pin);
                }
            }
            // Regroups the second-level tree nodes after the leaf colours set above.
            CheckModulePin();

            //特别处理PC07，PD01
            if (selectedFootPrint.Name.Contains("F002"))
            {
                // Content stays the pin text in the label layout, so "PC07" finds the pin. This
                // block pairs it with PD01: assigning SWD-IO here also assigns SWD-CLK there.
                if (pin.Content.ToString() == "PC07")
                {
                    // First throws if the footprint has no button whose Content is "PD01".
                    Button configuredPin = pinList.Where(btn => btn.Content.ToString() == "PD01").First();
                    if (configInfo == "SWD-IO")
                    {
                        TextBox currentLabel = labelList.Where(lb => lb.Name == "Label" + configuredPin.Name).First();
                        // This check ends the recursion. For example, choosing SWD-IO on PC07
                        // calls this method for PD01/SWD-CLK; in that inner call the PD01 branch
                        // sees PC07's label already showing "SWD-IO" and returns, and then the
                        // outer call continues.
                        if (currentLabel.Text == "SWD-CLK")
                        {
                            // An early return skips the BTIM/GTIM checks and the final call, so
                            // the GPIO update is made here.
                            UpdateGPIOConfigOB(pin);
                            return;
                        }
                        ContextMenu cm = contextMenuList.Where(contextmenu => contextmenu.Name == "ContextMenu" + configuredPin.Name).First();
                        // First throws if the partner's menu has no item with that header.
                        MenuItem mic = cm.Items.Cast<MenuItem>().Where(item => item.Header.ToString() == "SWD-CLK").First();
                        // Handles the partner pin as if its menu item had been clicked, with all
                        // the same resets and colour updates.
                        MenuItem_Pin_Click(mic, e);
                    }
                    else
                    {
                        // Any other choice on PC07, including "Reset", clears PD01 if it still
                        // holds SWD-CLK, so the two SWD pins are set and cleared together.
                        TextBox currentLabel = labelList.Where(lb => lb.Name == "Label" + configuredPin.Name).First();
                        if (currentLabel.Text == "SWD-CLK")
                        {
                            // Does not run CheckModulePin again, so the tree groups keep the
                            // colours from the call above.
                            ResetPin(configuredPin);
                        }
                    }

                }

                // Mirrors the PC07 block: SWD-CLK on PD01 pulls SWD-IO onto PC07.
                if (pin.Content.ToString() == "PD01")
                {
                    // First throws if no button's Content is "PC07".
                    Button configuredPin = pinList.Where(btn => btn.Content.ToString() == "PC07").First();
                    if (configInfo == "SWD-CLK")
                    {
                        TextBox currentLabel = labelList.Where(lb => lb.Name == "Label" + configuredPin.Name).First();
                        // When PC07 already shows SWD-IO, this is the inner call of the pair and
                        // it returns here.
                        if (currentLabel.Text == "SWD-IO")
                        {
                            // The same early GPIO update as in the PC07 branch.
                            UpdateGPIOConfigOB(pin);
                            return;
                        }
                        // Finds PC07's menu by name in order to click its SWD-IO item.
                        ContextMenu cm = contextMenuList.Where(contextmenu => contextmenu.Name == "ContextMenu" + configuredPin.Name).First();
                        // First throws if PC07's menu has no "SWD-IO" item.
                        MenuItem mic = cm.Items.Cast<MenuItem>().Where(item => item.Header.ToString() == "SWD-IO").First();
                        // Runs the full assignment for PC07 as if its item had been chosen.
                        MenuItem_Pin_Click(mic, e);
                    }
                    else
                    {

                        // Any other choice on PD01 frees PC07 if it holds SWD-IO.
                        TextBox currentLabel = labelList.Where(lb => lb.Name == "Label" + configuredPin.Name).First();
                        if (currentLabel.Text == "SWD-IO")
                        {
                            // PC07's label still shows SWD-IO, so ResetPin undoes it.
                            ResetPin(configuredPin);
                        }
                    }

                }

                //特别处理BTIM3/4/5与GTIM不可同时使用的情况
                if (configInfo.Contains("BTIM"))
                {
                    // Collects every label whose text contains "GTIM". The new pin's own label
                    // holds the BTIM function, so it is not in this list.
                    List<TextBox> GTIMPinList = labelList.Where(lb => lb.Text.Contains("GTIM")).ToList();

                    //若是检测到字符串为BTIM3/4/5，并且存在已经用掉的GTIM功能，弹出消息框提示
                    if (GTIMPinList.Count > 0)
                    {
                        //显示消息提示框
                        MessageBoxResult mb = MessageBox.Show("BTIM3/4/5 与 GTIM 功能不可同时使用, 点击确定将重置所有GTIM配置，点击取消将放弃当前设置", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        // OK keeps the new BTIM choice and clears all GTIM pins; Cancel clears the
                        // pin just set. Closing the box in any other way changes nothing.
                        if (mb == MessageBoxResult.OK)  //点击OK按钮
                        {
                            foreach (TextBox textBox in GTIMPinList)
                            {
                                // Label names are "Label"+pin name, and "Label" is 5 characters,
                                // so Substring(5) gives back the pin button's Name.
                                Button gtimPin = pinList.Where(p => p.Name == textBox.Name.Substring(5)).First();
                                ResetPin(gtimPin);    //将GTIM置为数字按钮
                            }
                        }
                        else if (mb == MessageBoxResult.Cancel) //点击CANCEL按钮
                        {
                            // Undoes the assignment made above, including its ADC/LVD/GTIM update.
                            ResetPin(pin);  //放弃本次复用
                        }
                    }
                }
                // This test is separate from the BTIM one, so a header containing both words would
                // go through both prompts.
                if (configInfo.Contains("GTIM"))
                {
                    // Gathers every label showing any BTIM function, which is checked against the
                    // new GTIM choice.
                    List<TextBox> BTIMPinList = labelList.Where(lb => lb.Text.Contains("BTIM")).ToList();

                    //若是检测到字符串为GTIM，并且存在已经用掉的BTIM3/4/5功能，弹出消息框提示
                    if (BTIMPinList.Count > 0)
                    {
                        //显示消息提示框
                        MessageBoxResult mb = MessageBox.Show("GTIM 与 BTIM3/4/5 功能不可同时使用, 点击确定将重置所有BTIM3/4/5配置，点击取消将放弃当前设置", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                        // Same choices as the BTIM prompt, with the roles swapped.
                        if (mb == MessageBoxResult.OK)  //点击OK按钮
                        {
                            foreach (TextBox textBox in BTIMPinList)
                            {
                                // Substring(5) turns the label name back into the pin button name.
                                Button btimPin = pinList.Where(p => p.Name == textBox.Name.Substring(5)).First();
                                ResetPin(btimPin);    //将BTIM置为数字按钮
                            }
                        }
                        else if (mb == MessageBoxResult.Cancel) //点击CANCEL按钮
                        {
                            // Cancel removes the GTIM function just assigned.
                            ResetPin(pin);  //放弃本次复用
                        }
                    }
                }
            }
            // Reached after an assignment, after "Reset" and after a Cancel, so the GPIO display
            // matches the pin's final state.
            UpdateGPIOConfigOB(pin);
        }


        /// <summary>
        /// 根据模块引脚名字查找顶层父模块引脚
        /// </summary>
        /// <param name="modulePinsList"></param>
        /// <param name="modulePinName"></param>
        /// <returns></returns>
        private ModulePins ParentModule(List<ModulePins> modulePinsList, string modulePinName)
        {
            // Searches only two levels: a top-level module is returned when one of its direct
            // children matches.
            foreach (ModulePins parentMP in modulePinsList)
            {
                foreach (ModulePins grandMP in parentMP.Pins)
                {
                    // Menu headers use '-' and tree names use '_', so "ADC-AIN0" is looked up as
                    // "ADC_AIN0". The first match in list order wins, and null means nothing
                    // matched.
                    if (grandMP.Name == modulePinName.Replace('-', '_')) return parentMP;
                }
            }
            return null;
        }
        /// <summary>
        /// Like ParentModule, but the name is looked for one level deeper; the result is still the
        /// top-level module that owns it.
        /// </summary>
        private ModulePins GrandModule(List<ModulePins> modulePinsList, string modulePinName)
        {
            foreach (ModulePins parentMP in modulePinsList)
            {
                foreach (ModulePins grandMP in parentMP.Pins)
                {
                    // The hyphen-to-underscore mapping matches ParentModule, so the names agree at
                    // both depths.
                    foreach (ModulePins childMP in grandMP.Pins)
                        if (childMP.Name == modulePinName.Replace('-', '_')) return parentMP;
                }
            }
            // Returns null when no module has the name; the caller reports that as not found.
            return null;
        }

        /// <summary>
        /// 引脚配置结束后，设置模块表中相关引脚字体颜色
        /// </summary>
        /// <param name="pinContent"></param>
        private void SetTreeViewPin(string modulePinName, string pinName, Brush brush)
        {
            ModulePins parentModule;
            // GPIO names sit one level deeper in the tree, under a per-port child, so they are
            // found through GrandModule.
            if (modulePinName.Contains("GPIO"))
            {
                try
                {
                    // Exceptions from the search are caught and shown with the same not-found
                    // message as a null result.
                    parentModule = GrandModule(selectedModuleList.modulePinsList, modulePinName);
                }
                catch
                {
                    UpdateInfo("未能找到对应模块！", Brushes.Red);
                    return;
                }

            }
            else
            {
                try
                {
                    parentModule = ParentModule(selectedModuleList.modulePinsList, modulePinName);
                }
                catch
                {
                    UpdateInfo("未能找到对应模块！", Brushes.Red);
                    return;
                }

            }


            // A null result means no module holds the function name; only the red message is shown
            // and no tree node changes.
            if (parentModule == null)
            {
                UpdateInfo("未能找到对应模块！", Brushes.Red);
            }
            else
            {
                // Clears any earlier red not-found message and expands the module that was found.
                UpdateInfo("", Brushes.Purple);
                parentModule.IsExpanded = true;
                ModulePins childModule;
                ModulePins parentChildModule = new ModulePins();

                //对应的模块以及引脚
                ModulePins modulePin = new ModulePins();

                //特殊处理GPIO
                if (modulePinName.Contains("GPIO"))
                {
                    try
                    {
                        Button pinBtn = pinList.Where(bt => bt.Name == pinName).First();
                        string pinBtnContent = pinBtn.Content.ToString();
                        // After ResetPin, Tag holds the bare pin text, and in the no-label layout
                        // Content holds the function, so Tag is used whenever it is set.
                        if (pinBtn.Tag != null)
                        {
                            pinBtnContent = pinBtn.Tag.ToString();
                        }

                        // A child is kept when its Name is a prefix of the pin text. A Name longer
                        // than the text makes Substring throw, and the catch below reports not
                        // found.
                        var t = parentModule.Pins.Where(mp => mp.Name == pinBtnContent.Substring(0, mp.Name.Length));
                        childModule = t.First();
                        // When several prefixes match, a longer one that is still shorter than the
                        // text replaces the first. For example, for text "ABC1" with children "AB"
                        // and "ABC", "ABC" is chosen.
                        if (t.Count() > 1)
                        {
                            foreach (ModulePins pinAtModule in t)
                            {
                                if ((pinAtModule.Name.Length > childModule.Name.Length) && pinAtModule.Name.Length < pinBtnContent.Length) childModule = pinAtModule;
                            }
                        }
                    }
                    catch
                    {
                        UpdateInfo("未能找到对应模块！", Brushes.Red);
                        return;
                    }


                    // Expands the port child that was chosen so its function nodes can be seen.
                    childModule.IsExpanded = true;
                    foreach (ModulePins gradMP in childModule.Pins)
                    {
                        // Inside the port child, the function node whose name matches (with '_'
                        // for '-') is found, and its leaf named after the pin button is coloured.
                        if (gradMP.Name == modulePinName.Replace('-', '_'))
                        {
                            parentChildModule = gradMP;
                            parentChildModule.IsExpanded = true;
                            modulePin = parentChildModule.Pins.Where(pin => pin.Name == pinName).First();
                            break;
                        }
                    }

                }
                else
                {
                    try
                    {
                        // Outside GPIO, the function node is a direct child of the module, with
                        // the same name mapping; a miss is caught and reported.
                        parentChildModule = parentModule.Pins.Where(mp => mp.Name == modulePinName.Replace('-', '_')).First();
                    }
                    catch
                    {
                        UpdateInfo("未能找到对应模块！", Brushes.Red);
                        return;
                    }


                    parentChildModule.IsExpanded = true;
                    // First throws if the function node has no leaf with this pin button's Name;
                    // that is outside the try, so it is not caught.
                    modulePin = parentChildModule.Pins.Where(pin => pin.Name == pinName).First();
                }

                // Sets only this single leaf; group colours are handled by CheckModulePin.
                modulePin.ForeBrush = brush;

            }
        }


        /// <summary>
        /// 设置引脚颜色前，检查是否有配置错误项
        /// </summary>
        private void CheckModulePin()
        {
            // Only second-level nodes are recoloured: black if any leaf is not "#FFEAA40D", that
            // colour only if every leaf has it. A node with no leaves is left unchanged.
            foreach (ModulePins parentModulePins in selectedModuleList.modulePinsList)
            {
                foreach (ModulePins modulePins in parentModulePins.Pins)
                {
                    foreach (ModulePins modulePin in modulePins.Pins)
                    {
                        // Compares the brush's string form; the WPF colour text is "#AARRGGBB", so
                        // black leaves give "#FF000000".
                        if (modulePin.ForeBrush.ToString() != "#FFEAA40D")
                        {
                            modulePins.ForeBrush = Brushes.Black;
                            break;
                        }
                        else
                        {
                            modulePins.ForeBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFEAA40D"));
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 重置引脚的配置，封装上引脚恢复成初始状态
        /// </summary>
        private void ResetPin(Button pin)
        {
            //重置引脚前参加模块表的替换
            if (selectedFootPrint.Side != 0)
            {
                // With labels, the function to undo is read from the label text before it is
                // cleared.
                TextBox resetLabel = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                // Each update is called with true, the undo form of the call MenuItem_Pin_Click
                // makes with false.
                if (resetLabel.Text.Contains("ADC-AIN")) UpdateADCConfig(pin, true);
                if (resetLabel.Text.Contains("LVD-IN")) UpdateLVDConfig(pin, true);
                // The argument is the text after the first '-', the same form used when the
                // function was assigned.
                if (resetLabel.Text.Contains("GTIM-CH")) UpdateGTIMConfig(resetLabel.Text.Substring(resetLabel.Text.IndexOf("-") + 1), true);

                // Clearing the label also removes the pin from the "GTIM"/"BTIM" label searches in
                // MenuItem_Pin_Click.
                resetLabel.Text = "";
                resetLabel.Visibility = Visibility.Hidden;
            }
            else
            {
                //VSSOP10封装，引脚名直接写在引脚图标上
                if (pin.Content.ToString().Contains("ADC-AIN")) UpdateADCConfig(pin, true);
                // Without labels the function is read from Content, which still holds it at this
                // point.
                if (pin.Content.ToString().Contains("LVD-IN")) UpdateLVDConfig(pin, true);
                if (pin.Content.ToString().Contains("GTIM-CH")) UpdateGTIMConfig(pin.Content.ToString().Substring(pin.Content.ToString().IndexOf("-") + 1), true);

                // Tag is "pin text;config", so the part before the first ';' gives back the
                // original button text.
                pin.Content = pin.Tag.ToString().Split(';')[0];     //恢复到仅带数字的状态
            }
            // Gainsboro marks the pin as not configured, so Ctrl+click and ResetAllPins skip it.
            pin.Background = Brushes.Gainsboro;

            pin.ToolTip = pin.Content;  //恢复到仅带数字的状态

            // Saves the new grey colour so a later mouse-up does not restore the earlier green.
            SavePinOriginalBackground();    //引脚复用取消后，背景色恢复成灰色需要刷新记录数组
            ResetContextMenuOfPin(pin);     //此引脚以及相同复用功能前景色恢复成黑色
            // All tree leaves named after the pin go back to black; group nodes wait for the next
            // CheckModulePin call.
            SetTreeViewPinBrush(pin, selectedModuleList.modulePinsList, Brushes.Black);

            UpdateGPIOConfigOB(pin);  //当前引脚如果是GPIO，则会同时修改GPIO按钮的显示
            // Tag becomes the bare pin text, which MenuItem_Pin_Click appends to and
            // SetTreeViewPin reads.
            pin.Tag = pin.Content;
        }

        /// <summary>
        /// 重置引脚的配置后，后台所有同引脚菜单项的标记恢复成未选中状态
        /// </summary>
        /// <param name="pin"></param>
        private void ResetContextMenuOfPin(Button pin)
        {
            // First throws if the pin has no menu in contextMenuList.
            ContextMenu contextMenu = contextMenuList.Where(cm => cm.Name == "ContextMenu" + pin.Name).First();
            foreach (MenuItem mi in contextMenu.Items)
            {
                // Clears the marks on every item of this pin's menu only; other pins' menus are
                // not touched.
                mi.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// 重置封装上所有已配置的引脚(ResetPin同时清除其菜单标记)
        /// </summary>
        private void ResetAllPins()
        {
            // Buttons are picked by their configured colour and copied to a list, because each
            // ResetPin changes that colour while the loop runs.
            List<Button> configuredPins = pinList.Where(p => p.Background == Brushes.LightSeaGreen).ToList();
            foreach (Button pin in configuredPins)
            {
                ResetPin(pin);
            }
            // The module groups are recoloured once, from every reset pin's brush.
            if (configuredPins.Count > 0)
                CheckModulePin();
        }

        /// <summary>
        /// 设置对应的引脚颜色
        /// </summary>
        /// <param name="pinTextBlock">待设置的文本框</param>
        /// <param name="moduleList">当前工程使用的通用的外设列表</param>
        /// <param name="brush">需要被设置的颜色</param>
        private void SetTreeViewPinBrush(Button pin, List<ModulePins> moduleList, Brush brush)
        {
            // Walks the whole tree depth-first; only leaves are compared, and every leaf named
            // after the pin gets the brush, under any module.
            foreach (ModulePins modulePins in moduleList)
            {
                if (modulePins.Pins.Count > 0)
                {
                    // Recurses on a copy of the child collection.
                    SetTreeViewPinBrush(pin, modulePins.Pins.ToList(), brush);
                }
                else
                {
                    if (pin.Name == modulePins.Name)
                    {
                        modulePins.ForeBrush = brush;
                    }
                }
            }
        }


        /// <summary>
        /// 初始化界面中的ATIM3工作模式下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ATIMWorkModeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox currentComboBox = sender as ComboBox;
            // Each known work-mode text opens its own ATIM3 settings panel; any other text leaves
            // the current panel as it is.
            if (currentComboBox.SelectedItem.ToString() == "基本定时器")
            {
                ShowIPConfig("ATIM3TIMER");
            }
            else if (currentComboBox.SelectedItem.ToString() == "PWC")
            {
                ShowIPConfig("ATIM3PWC");
            }
            else if (currentComboBox.SelectedItem.ToString() == "锯齿波捕获输入")
            {
                ShowIPConfig("ATIM3SAWCAP");
            }
            else if (currentComboBox.SelectedItem.ToString() == "锯齿波比较输出")
            {
                ShowIPConfig("ATIM3SAWCMP");
            }
            else if (currentComboBox.SelectedItem.ToString() == "三角波捕获输入")
            {
                ShowIPConfig("ATIM3TRICAP");
            }
            else if (currentComboBox.SelectedItem.ToString() == "三角波比较输出")
            {
                ShowIPConfig("ATIM3TRICMP");
            }
        }
    }
}
