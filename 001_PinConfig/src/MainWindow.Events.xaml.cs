/*
 * Reacts to ComboBox changes on the I2C configuration page and later turns the edited settings
 * into generator parameters. One handler dispatches on the Name of the sending ComboBox. Choosing
 * a unit binds that unit's GARLATIXOb<IPParameter> as the DataContext of dockPanel_I2C, and every
 * other branch casts that DataContext back, so a unit has to be chosen before the other selectors
 * can work on it. The other branches show or lock parameters by fixed index, set flags on the
 * collection, and switch interrupt sources through UpdateINTCConfigOB. Their behaviour splits
 * between two chip families recognised from substrings of selectedFootPrint.Name.
 * GetM010I2CConfigParametersList later reads the same collections by parameter Name and copies
 * values, address strings and an OR-joined interrupt mask into each entry of
 * m010I2CConfigParametersList.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;

namespace PinConfig
{
    public partial class MainWindow : Window
    {

        #region I2C配置界面响应函数
        /// <summary>
        /// One SelectionChanged handler shared by every I2C ComboBox. Each if block matches one
        /// Name, and since the names are distinct, at most one block runs per event. Parameters are
        /// reached by fixed position in the unit's collection. The interrupt checks below show that
        /// entries 5, 6, 7, 9, 12, 13, 14 and 15 share the EEI source, while entries 10 and 20
        /// share RXI.
        /// </summary>
        private void I2CM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var obj = sender as ComboBox;
            // With nothing selected there is no text to compare, so the handler returns before any
            // branch runs.
            if (obj.SelectedItem == null) return;
            // Unit choice: finds that unit's collection and installs it as the DataContext that
            // every later branch reads back.
            if(obj.Name == "模块单元")
            {
                var i2cModule = obj.SelectedItem.ToString(); //I2C Unit
                // Only the final character of the unit text is used, so an item ending in "2"
                // looks up "I2Cx_2". First throws if no collection has that name. Until 主从选择
                // changes, listView_I2CMode shows only entry 0 and listView_I2C shows only entry
                // 1.
                var temp = ipConfigObList.Where(ip => ip.Name == "I2Cx_" + i2cModule.Substring(i2cModule.Length-1)).First();
                (this.FindName("dockPanel_I2C") as DockPanel).DataContext = temp;
                (this.FindName("listView_I2CMode") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { temp[0] };
                (this.FindName("listView_I2C") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { temp[1] };
            }
            // Master or slave: rebuilds the listView_I2C item list from chosen indices for the
            // detected chip family. A footprint that matches neither family leaves the list and
            // the flags as they were.
            if(obj.Name == "主从选择")
            {
                var i2cFunc = obj.SelectedItem.ToString(); //I2C Master or Slave Function
                // This is the collection bound by the 模块单元 branch, so this branch relies on a unit
                // having been chosen first.
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                if(i2cFunc == "Master")
                {
                    // First chip family, master view: ten entries, leaving out entries 2, 3, 4, 6
                    // and 7 as well as everything above 15.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                    {
                        (this.FindName("listView_I2C") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { i2cModeOb[1], i2cModeOb[5], i2cModeOb[8], i2cModeOb[9], i2cModeOb[10], i2cModeOb[11], i2cModeOb[12], i2cModeOb[13], i2cModeOb[14], i2cModeOb[15] };
                        // Entries 6 and 7 are left out of the master list and their values are
                        // reset to DISABLE, so they also count as disabled in the EEI checks
                        // further down. En1 false turns off the slave single-address settings.
                        i2cModeOb[6].Value = "DISABLE";//地址1关闭
                        i2cModeOb[7].Value = "DISABLE";//地址1掩码关闭
                        i2cModeOb.En1 = false;        //Master单地址配置
                    }
                    // Second chip family, master view: the same list as the first family with
                    // entries 19 and 20 inserted after entry 1.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        (this.FindName("listView_I2C") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { i2cModeOb[1], i2cModeOb[19], i2cModeOb[20], i2cModeOb[5], i2cModeOb[8], i2cModeOb[9], i2cModeOb[10], i2cModeOb[11], i2cModeOb[12], i2cModeOb[13], i2cModeOb[14], i2cModeOb[15] };
                        i2cModeOb[6].Value = "DISABLE";//地址1关闭
                        i2cModeOb[7].Value = "DISABLE";//地址1掩码关闭
                        i2cModeOb.En1 = false;        //Master单地址配置
                    }
                }else if(i2cFunc == "Slave")
                {
                    // First chip family, slave view: entries 1 to 15 in order. Unlike the master
                    // branch, no values are reset.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                    {
                        (this.FindName("listView_I2C") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { i2cModeOb[1], i2cModeOb[2], i2cModeOb[3], i2cModeOb[4], i2cModeOb[5], i2cModeOb[6], i2cModeOb[7], i2cModeOb[8], i2cModeOb[9], i2cModeOb[10], i2cModeOb[11], i2cModeOb[12], i2cModeOb[13], i2cModeOb[14], i2cModeOb[15] };
                        // En1 true turns the slave single-address settings back on. Entries 6 and
                        // 7 keep whatever value the master branch left, normally DISABLE.
                        i2cModeOb.En1 = true;        //Slave单地址配置
                    }
                    // Second chip family, slave view: the family-only entries 16 to 21 are
                    // interleaved with entries 1 to 15. The order written here is the display
                    // order.
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        (this.FindName("listView_I2C") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { i2cModeOb[1], i2cModeOb[19], i2cModeOb[21], i2cModeOb[20], i2cModeOb[2], i2cModeOb[3], i2cModeOb[16], i2cModeOb[4], i2cModeOb[17], i2cModeOb[18], i2cModeOb[5], i2cModeOb[6], i2cModeOb[7], i2cModeOb[8], i2cModeOb[9], i2cModeOb[10], i2cModeOb[11], i2cModeOb[12], i2cModeOb[13], i2cModeOb[14], i2cModeOb[15] };
                        i2cModeOb.En1 = true;        //Slave单地址配置
                    }
                }
            }
            // Single or dual slave address. En2 follows the choice, and the branch locks or
            // unlocks the second-address entries through ValueEn.
            if(obj.Name == "单双地址选择")
            {
                var dualAddrMode = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                // Single forces entry 4 to 7BIT and entry 7 to DISABLE and locks both. On the
                // second family it also does this to entry 17.
                if(dualAddrMode == "Single")
                {
                    i2cModeOb.En2 = false;        //Slave双地址配置
                    i2cModeOb[4].Value = "7BIT";
                    i2cModeOb[4].ValueEn = false;
                    i2cModeOb[7].Value = "DISABLE";
                    i2cModeOb[7].ValueEn = false;
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        i2cModeOb[17].Value = "DISABLE";
                        i2cModeOb[17].ValueEn = false;
                    }
                }
                else
                {
                    // Any choice other than Single only unlocks entries 4, 7 and, on the second
                    // family, 17. They keep the values Single forced until the user changes them.
                    i2cModeOb.En2 = true;        //Slave双地址配置
                    i2cModeOb[4].ValueEn = true;
                    i2cModeOb[7].ValueEn = true;
                    if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                    {
                        i2cModeOb[17].ValueEn = true;
                    }
                }
            }
            // The address 0 format sets DtdarEn: false only for the 7BIT item and true for any
            // other item.
            if(obj.Name == "从机地址0格式")
            {
                var s0Format = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                if(s0Format == "7BIT")
                {
                    i2cModeOb.DtdarEn = false;
                }
                else
                {
                    i2cModeOb.DtdarEn = true;
                }
            }
            // The address 1 format follows the same rule with DtubrEn.
            if(obj.Name == "从机地址1格式")
            {
                var s1Format = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                if(s1Format == "7BIT")
                {
                    i2cModeOb.DtubrEn = false;
                }
                else
                {
                    i2cModeOb.DtubrEn = true;
                }
            }
            // The address 0 mask enable sets PERBREn, which is false only for DISABLE. The next
            // block does the same for address 1 with PERCREn.
            if (obj.Name == "从机地址0掩码使能")
            {
                var addr0Mask = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                if (addr0Mask == "DISABLE")
                {
                    i2cModeOb.PERBREn = false;
                }
                else
                {
                    i2cModeOb.PERBREn = true;
                }
            }
            if (obj.Name == "从机地址1掩码使能")
            {
                var addr1Mask = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                if (addr1Mask == "DISABLE")
                {
                    i2cModeOb.PERCREn = false;
                }
                else
                {
                    i2cModeOb.PERCREn = true;
                }
            }
            // Interrupt branches: each maps its selector to an INTC source name. A branch acts
            // only while the bound unit's En is true; otherwise UpdateINTCConfigOB is not called.
            if(obj.Name == "发送结束中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                // The source name takes the last character of the collection name, so "I2Cx_3"
                // gives "INT_SRC_I2C3_TEI". On HC32F334 footprints the digit is dropped, giving
                // "INT_SRC_I2C_TEI".
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length-1);
                if(selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                { 
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_TEI", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_TEI", false);
                }
            }
            // Receive-full and, on the second family, the FIFO receive request both drive RXI.
            // Enabling either one sets RXI. Disabling one clears RXI only if the other is also
            // DISABLE.
            if(obj.Name == "接受数据满中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_RXI", true);
                    else
                    {
                        // The first family has no FIFO request entry, so disabling receive-full
                        // clears RXI directly.
                        if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_RXI", false);
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            // Entry 20 is the FIFO receive request selector. While it is still
                            // ENABLE, RXI stays set.
                            if(i2cModeOb[20].Value == "DISABLE")//FIFO RX INT关闭的情况下，RX INT才允许关闭
                                UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_RXI", false);
                        }
                    }
                }
            }
            // Mirror of the receive-full branch, checking entry 10 before it clears RXI. On the
            // first family, choosing DISABLE here does nothing.
            if (obj.Name == "FIFO接受请求中断使能")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_RXI", true);
                    else
                    {
                        if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                        {
                            if (i2cModeOb[10].Value == "DISABLE")//接受满中断关闭的情况下，RX INT才允许关闭
                                UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_RXI", false);
                        }
                    }
                }
            }
            // Transmit-empty is the only selector behind TXI, so it sets or clears TXI directly,
            // as the TEI branch does.
            if (obj.Name == "发送数据空中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_TXI", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_TXI", false);
                }
            }
            // Eight selectors share EEI, and each one checks the other seven before clearing it.
            // Any ENABLE sets EEI. A DISABLE clears it only when all seven checked entries are
            // DISABLE. For example, turning this one off while entry 13 is ENABLE leaves EEI set.
            // Adding a new EEI selector means adding it to all eight conditions.
            if (obj.Name == "开始条件中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        // The check reads each entry's current Value. Entries 6 and 7 also read
                        // DISABLE after the master branch or Single mode has reset them.
                        if (i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" && i2cModeOb[9].Value == "DISABLE" &&
                            i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition lists the shared entries except entry 6.
            if (obj.Name == "从机地址0匹配中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" && i2cModeOb[9].Value == "DISABLE" &&
                            i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 7.
            if (obj.Name == "从机地址1匹配中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[9].Value == "DISABLE" &&
                            i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 9.
            if (obj.Name == "停止条件中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" &&
                            i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 12.
            if (obj.Name == "仲裁失败中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" &&
                            i2cModeOb[9].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 13.
            if (obj.Name == "NACK中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" &&
                            i2cModeOb[9].Value == "DISABLE" && i2cModeOb[12].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 14.
            if (obj.Name == "超时中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" &&
                            i2cModeOb[9].Value == "DISABLE" && i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[15].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // Same EEI rule. The condition leaves out entry 15, which completes the set of eight.
            if (obj.Name == "广播呼叫地址匹配中断允许")
            {
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                var i2cx = i2cModeOb.Name.Substring(i2cModeOb.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) i2cx = string.Empty;
                if (i2cModeOb.En)//未被选取的IP不允许设置中断
                {
                    if (obj.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", true);
                    else
                    {
                        if (i2cModeOb[5].Value == "DISABLE" && i2cModeOb[6].Value == "DISABLE" && i2cModeOb[7].Value == "DISABLE" &&
                            i2cModeOb[9].Value == "DISABLE" && i2cModeOb[12].Value == "DISABLE" && i2cModeOb[13].Value == "DISABLE" && i2cModeOb[14].Value == "DISABLE")//当所有的中断关闭的情况下，EEI才允许关闭
                            UpdateINTCConfigOB("INT_SRC_I2C" + i2cx + "_EEI", false);
                    }
                }
            }
            // FIFO switch: controls whether entries 20 and 21 can be edited.
            if (obj.Name == "FIFO功能使能")
            {
                var fifoFunc = obj.SelectedItem.ToString();
                var i2cModeOb = (GARLATIXOb<IPParameter>)(this.FindName("dockPanel_I2C") as DockPanel).DataContext;
                // FIFO off forces entries 20 and 21 to DISABLE and locks them. Entry 20 is the
                // FIFO request that the RXI checks above read.
                if (fifoFunc == "DISABLE")
                {
                    i2cModeOb[20].Value = "DISABLE";
                    i2cModeOb[20].ValueEn = false;
                    i2cModeOb[21].Value = "DISABLE";
                    i2cModeOb[21].ValueEn = false;
                }else
                {
                    // FIFO on only unlocks entries 20 and 21, so both stay DISABLE until the user
                    // changes them.
                    i2cModeOb[20].ValueEn = true;
                    i2cModeOb[21].ValueEn = true;
                }
            }
        }
        #endregion
        #region GetParameters
        /// <summary>
        /// Copies the edited I2C settings into each entry of m010I2CConfigParametersList. Each
        /// entry's Name must be the unit suffix, because it is appended to "I2Cx_" to find the
        /// collection. First throws when that collection or any named parameter is missing. This
        /// method finds parameters by Name while the handler above uses positions, so reordering a
        /// collection changes what the handler touches but not what this method reads.
        /// </summary>
        private void GetM010I2CConfigParametersList()
        {
            foreach (var m010I2CConfigParameter in m010I2CConfigParametersList)
            {
                var temp = ipConfigObList.Where(ip => ip.Name == "I2Cx_" + m010I2CConfigParameter.Name).First();
                // En is copied so an unused unit keeps its off state in the output entry.
                m010I2CConfigParameter.En = temp.En;
                // StrList holds strings by position: 2 goes to BRR, 1 to SLR0 and 0 to SLR1. On
                // the second family, 4 and 3 go to the masks.
                m010I2CConfigParameter.BRR = temp.StrList[2];
                m010I2CConfigParameter.SLR0 = temp.StrList[1];
                m010I2CConfigParameter.SLR1 = temp.StrList[0];
                // Each of these reads the Value of the single parameter with that Name, so
                // parameter names must be unique within a collection for the intended one to be
                // found.
                m010I2CConfigParameter.Mode = temp.Where(para => para.Name == "主从选择").First().Value;
                m010I2CConfigParameter.DIV = temp.Where(para => para.Name == "基准时钟频率设定").First().Value;
                m010I2CConfigParameter.DualAddr = temp.Where(para => para.Name == "单双地址选择").First().Value;
                m010I2CConfigParameter.SLR0Bits = temp.Where(para => para.Name == "从机地址0格式").First().Value;
                m010I2CConfigParameter.SLR1Bits = temp.Where(para => para.Name == "从机地址1格式").First().Value;

                // Mask, bus-free and FIFO fields are read only for the second family. On the first
                // family they keep whatever values the entries already had.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    m010I2CConfigParameter.SLRMask0 = temp.StrList[4];
                    m010I2CConfigParameter.SLRMask1 = temp.StrList[3];
                    m010I2CConfigParameter.Mask0En = temp.Where(para => para.Name == "从机地址0掩码使能").First().Value;
                    m010I2CConfigParameter.Mask1En = temp.Where(para => para.Name == "从机地址1掩码使能").First().Value;
                    m010I2CConfigParameter.BusFree = temp.Where(para => para.Name == "总线状态清除使能").First().Value;
                    m010I2CConfigParameter.FifoEn = temp.Where(para => para.Name == "FIFO功能使能").First().Value;
                    m010I2CConfigParameter.FifoNackFlush = temp.Where(para => para.Name == "NACK复位发送FIFO").First().Value;
                }

                // IntType is rebuilt from empty on every call. A " | " plus one flag is appended
                // for every interrupt selector set to ENABLE, in this fixed order.
                m010I2CConfigParameter.IntType = string.Empty;
                if (temp.Where(para => para.Name == "开始条件中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_START";
                if (temp.Where(para => para.Name == "从机地址0匹配中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_MATCH_ADDR0";
                if (temp.Where(para => para.Name == "从机地址1匹配中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_MATCH_ADDR1";
                if (temp.Where(para => para.Name == "发送结束中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_TX_CPLT";
                if (temp.Where(para => para.Name == "停止条件中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_STOP";
                if (temp.Where(para => para.Name == "接受数据满中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_RX_FULL";
                if (temp.Where(para => para.Name == "发送数据空中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_TX_EMPTY";
                if (temp.Where(para => para.Name == "仲裁失败中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_ARBITRATE_FAIL";
                if (temp.Where(para => para.Name == "NACK中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_NACK";
                if (temp.Where(para => para.Name == "超时中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_TMOUTIE";
                if (temp.Where(para => para.Name == "广播呼叫地址匹配中断允许").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_GENERAL_CALL";
                // The FIFO receive request flag is added only on the second family, the only
                // family whose collections this code reads it from.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                {
                    if (temp.Where(para => para.Name == "FIFO接受请求中断使能").First().Value == "ENABLE") m010I2CConfigParameter.IntType += " | I2C_INT_RX_FIFO_REQ";
                }

                // Drops the leading " | " (three characters). With start and stop enabled, " |
                // I2C_INT_START | I2C_INT_STOP" becomes "I2C_INT_START | I2C_INT_STOP". With no
                // interrupt enabled, IntType stays empty.
                if (m010I2CConfigParameter.IntType != string.Empty) m010I2CConfigParameter.IntType = m010I2CConfigParameter.IntType.Substring(3);
            }
        }
        #endregion

    }
}
