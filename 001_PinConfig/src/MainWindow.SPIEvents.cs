/*
 * Reacts to changes in the SPI configuration combo boxes by choosing which entries of the selected
 * SPI unit's parameter collection appear in listView_SPI and by passing interrupt on/off flags to
 * UpdateINTCConfigOB. The unit selector looks up a GARLATIXOb<IPParameter> in ipConfigObList and
 * parks it as the DataContext of dockPanel_SPI. The other branches fetch it back from there, so a
 * unit has to be picked first. The master/slave, wire and communication selectors each rebuild the
 * visible list from one shared table, keyed by entries 0 to 2 and by the part name in
 * selectedFootPrint, and reset the options of entry 6. The interrupt selectors and the SEND_ONLY
 * path build a source name from the unit's last Name character and pass it with a flag.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography.X509Certificates;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Threading;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Handles SelectionChanged for the SPI combo boxes. Each block below is a separate if
        /// keyed on the sender's Name, compared with distinct literals, so at most one block runs
        /// per call and an unmatched name does nothing. The three list-building blocks encode one
        /// table in three orders: the choice just made in the sender is combined with the two other
        /// settings read from resMoule[0] (MASTER or not), resMoule[1] (4_WIRE or not) and
        /// resMoule[2] (FULL_DUPLEX or not).
        /// </summary>
        private void SPIM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler expects sender to be a ComboBox. Its Name, not its place in the layout,
            // picks the block below.
            var comboBoxSelection = sender as ComboBox;
            // A null SelectedItem, as when a selection is cleared, makes the handler return before
            // any list, option or interrupt flag is touched.
            if (comboBoxSelection.SelectedItem == null) return;
            //模块单元
            if (comboBoxSelection.Name == "模块单元")   //SPIx_MDL定义
            {
                // Only the label's last character is used as the unit number. A label ending in 2
                // selects the entry named SPIx_2, and a two-digit suffix would match on its last
                // digit alone.
                string resMouleLable = comboBoxSelection.SelectedItem.ToString();
                // First() throws InvalidOperationException when no entry has that name, so the
                // selector's labels and the names in ipConfigObList must agree. The found
                // collection becomes the DataContext that the other blocks read. Entries 0 to 2
                // fill listView_SPIMode, and listView_SPI holds entry 3 alone until a mode, wire
                // or communication choice rebuilds it.
                var resMoule = ipConfigObList.Where(ip => ip.Name == "SPIx_" + resMouleLable.Substring(resMouleLable.Length - 1)).First();
                (FindName("dockPanel_SPI") as DockPanel).DataContext = resMoule;
                (FindName("listView_SPIMode") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[0], resMoule[1], resMoule[2] };
                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3] };
            }
            //主从模式选择
            if (comboBoxSelection.Name == "主从模式选择")
            {
                // The new master/slave choice is taken from the sender itself. The wire and
                // communication settings come from resMoule[1] and resMoule[2] as currently
                // stored.
                string resComboboxLable = comboBoxSelection.SelectedItem.ToString();
                // This relies on the unit branch having stored a GARLATIXOb<IPParameter> as the
                // DataContext. Before a unit is chosen, the as-cast gives null and the indexing
                // below cannot run. The same holds for every branch that reads the DataContext.
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                // Master lists never hold entry 5 and always hold 6 to 11, 15 to 18, 20 and 21.
                // 4_WIRE adds 13 and 14, and FULL_DUPLEX adds 3, 4, 12 and 19 on top of that base.
                if (resComboboxLable == "MASTER")
                {
                    // Any wire value other than the literal 4_WIRE takes the else path, so an
                    // unset or unexpected value gets the 3_WIRE lists.
                    if (resMoule[1].Value == "4_WIRE")
                    {
                        // Any value other than FULL_DUPLEX, SEND_ONLY included, gets the reduced
                        // list without 3, 4, 12 and 19.
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // Worked case: MASTER, 4_WIRE and FULL_DUPLEX on a part in this first
                            // name group shows 18 entries, 3, 4 and then 6 through 21. A new
                            // collection is built on each pass and assigned as ItemsSource, so the
                            // list is replaced rather than edited.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // The second name group gets the same list with entry 22 inserted
                            // right after entry 10, which makes 19 entries here. If
                            // selectedFootPrint.Name contains none of the strings in either group,
                            // ItemsSource keeps its previous list, but the options of entry 6
                            // below are still reset.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // Entry 6's option list is replaced with a fresh collection on every
                            // pass. Every master combination offers all four MD_ values.
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // MASTER, 4_WIRE, not FULL_DUPLEX gives 14 entries: 6 to 11, 13 to 18,
                            // 20 and 21. Entries 3, 4, 12 and 19 drop out.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            // Second name group: the same list with 22 after 10, 15 entries.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        // MASTER without 4_WIRE, with FULL_DUPLEX: entries 13 and 14 drop out,
                        // leaving 16 entries, 3, 4, 6 to 12 and 15 to 21.
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // Second name group: 17 entries, with 22 between 10 and 11.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // MASTER, not 4_WIRE, not FULL_DUPLEX is the smallest master list: 12
                            // entries, 6 to 11, 15 to 18, 20 and 21.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            // With entry 22 inserted after 10 this becomes 13 entries.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            // A master keeps all four MD_ options even without 4_WIRE. Only the
                            // slave side narrows them.
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                }
                else if (resComboboxLable == "SLAVE")
                {
                    // Only the literal SLAVE reaches this block, so a label other than MASTER or
                    // SLAVE leaves both the list and entry 6 untouched. Slave lists always hold
                    // entry 5 and never 11, 13, 15, 16 or 17. The base is 5 to 10, 18, 20 and 21;
                    // 4_WIRE adds 14, and FULL_DUPLEX adds 3, 4, 12 and 19.
                    if (resMoule[1].Value == "4_WIRE")
                    {
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // SLAVE, 4_WIRE, FULL_DUPLEX gives 14 entries: 3, 4, 5 to 10, 12, 14
                            // and 18 to 21.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // Second name group: 15 entries, with 22 placed after 10 and before
                            // 12.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // A 4_WIRE slave still offers all four MD_ values, whatever the
                            // communication mode.
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // SLAVE, 4_WIRE, not FULL_DUPLEX gives 10 entries: 5 to 10, 14, 18, 20
                            // and 21.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[14],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            // Second name group: 11 entries, with 22 between 10 and 14.
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[14],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        // A slave without 4_WIRE is the only combination where entry 6 is narrowed
                        // to MD_1 and MD_3, and that holds in both communication sub-cases.
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // SLAVE, not 4_WIRE, FULL_DUPLEX gives 13 entries: 3, 4, 5 to 10, 12
                            // and 18 to 21.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            // Only MD_1 and MD_3 are offered here. Picking 4_WIRE or MASTER later
                            // brings back the four-value collection.
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                        else
                        {
                            // SLAVE, not 4_WIRE, not FULL_DUPLEX is the smallest list of all: 9
                            // entries, 5 to 10, 18, 20 and 21, or 10 with entry 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                    }
                }
            }
            //线模式选择
            if (comboBoxSelection.Name == "线模式选择")
            {
                // The new wire choice comes from the sender. Master/slave is read from resMoule[0]
                // and the communication mode from resMoule[2]. Each resulting list matches the
                // corresponding case of the master/slave block.
                string linecomboboxLable = comboBoxSelection.SelectedItem.ToString();
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;

                // Only the literals 4_WIRE and 3_WIRE act. Any other label leaves the list and
                // entry 6 as they were.
                if (linecomboboxLable == "4_WIRE")
                {
                    // Here any resMoule[0] value other than MASTER gets the slave lists. The
                    // master/slave block, by contrast, acts only on the literal SLAVE.
                    if (resMoule[0].Value == "MASTER")
                    {
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // Master, 4_WIRE, FULL_DUPLEX: the full 18-entry list, or 19 with
                            // entry 22 for the second name group.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[11], resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[11], resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Master, 4_WIRE, not FULL_DUPLEX: 14 entries, or 15 with entry 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11], resMoule[13],
                                    resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11], resMoule[13],
                                    resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // Slave side, 4_WIRE, FULL_DUPLEX: 14 entries that include 5 and 14
                            // but not 11.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Slave side, 4_WIRE, not FULL_DUPLEX: 10 entries, or 11 with entry
                            // 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[14], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[14], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                }
                else if (linecomboboxLable == "3_WIRE")
                {
                    // Compared with the 4_WIRE lists above, 3_WIRE removes 13 and 14 for a master
                    // and 14 for a slave.
                    if (resMoule[0].Value == "MASTER")
                    {
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // Master, 3_WIRE, FULL_DUPLEX: 16 entries, or 17 with entry 22 after
                            // 10.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[11], resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[11], resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Master, 3_WIRE, not FULL_DUPLEX: 12 entries, with all four MD_
                            // options kept.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        // On the slave side, choosing 3_WIRE narrows entry 6 to MD_1 and MD_3 in
                        // both sub-cases below. Choosing 4_WIRE in the block above brings all four
                        // back.
                        if (resMoule[2].Value == "FULL_DUPLEX")
                        {
                            // Slave side, 3_WIRE, FULL_DUPLEX: 13 entries.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                        else
                        {
                            // Slave side, 3_WIRE, not FULL_DUPLEX: 9 entries, or 10 with entry 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                    }
                }
            }
            //通信模式选择
            if (comboBoxSelection.Name == "通信模式选择")
            {
                // The new communication mode comes from the sender. The other two settings come
                // from resMoule[0] and resMoule[1].
                string comselctionLable = comboBoxSelection.SelectedItem.ToString();
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                // Only FULL_DUPLEX and SEND_ONLY act here, and any other label leaves the list,
                // the options and the interrupt flags alone. The two blocks above give the reduced
                // list for any value other than FULL_DUPLEX; this one acts only on the SEND_ONLY
                // literal.
                if (comselctionLable == "FULL_DUPLEX")
                {
                    // Any resMoule[0] value other than MASTER gets the slave lists, the same way
                    // as in the wire block.
                    if (resMoule[0].Value == "MASTER")
                    {
                        if (resMoule[1].Value == "4_WIRE")
                        {
                            // Master, 4_WIRE, FULL_DUPLEX: 18 entries, or 19 with entry 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[11], resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[11], resMoule[12], resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Master without 4_WIRE: 16 entries, with 13 and 14 absent.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[11], resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[11], resMoule[12], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[19], resMoule[20], resMoule[21]};  
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        if (resMoule[1].Value == "4_WIRE")
                        {
                            // Slave side, 4_WIRE, FULL_DUPLEX: 14 entries, with all four MD_
                            // options.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[14], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Slave side without 4_WIRE: 13 entries, and entry 6 is narrowed
                            // below.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[3], resMoule[4], resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[12], resMoule[18], resMoule[19], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                    }
                }
                else if (comselctionLable == "SEND_ONLY")
                {
                    // Each SEND_ONLY list is the FULL_DUPLEX list for the same master/slave and
                    // wire settings minus entries 3, 4, 12 and 19.
                    if (resMoule[0].Value == "MASTER")
                    {
                        if (resMoule[1].Value == "4_WIRE")
                        {
                            // Master, 4_WIRE, SEND_ONLY: 14 entries, or 15 with entry 22.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[13], resMoule[14], resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Master without 4_WIRE, SEND_ONLY: 12 entries.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22], resMoule[11],
                                    resMoule[15], resMoule[16], resMoule[17], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                    }
                    else
                    {
                        if (resMoule[1].Value == "4_WIRE")
                        {
                            // Slave side, 4_WIRE, SEND_ONLY: 10 entries, with all four MD_
                            // options.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() {resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[14], resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[14], resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_0", "MD_1", "MD_2", "MD_3" };
                        }
                        else
                        {
                            // Slave side without 4_WIRE, SEND_ONLY: 9 entries, offering only MD_1
                            // and MD_3.
                            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
                                (FindName("listView_SPI") as ListView).ItemsSource = new GARLATIXOb<IPParameter>() { resMoule[5], resMoule[6], resMoule[7], resMoule[8], resMoule[9], resMoule[10], resMoule[22],
                                    resMoule[18], resMoule[20], resMoule[21] };
                            resMoule[6].ValueItems = new ObservableCollection<string>() { "MD_1", "MD_3" };
                        }
                    }
                    // The unit suffix is the last character of the collection's Name. A unit named
                    // SPIx_3 yields 3 and the source name INT_SRC_SPI3_SPRI.
                    string num = resMoule.Name.Substring(resMoule.Name.Length - 1);
                    // A part name containing HC32F334 gets no number, giving INT_SRC_SPI_SPRI. The
                    // interrupt blocks below use the same rule.
                    if (selectedFootPrint.Name.Contains("HC32F334")) num = string.Empty;
                    // Switching to SEND_ONLY passes false for _SPRI, the same source the 接受中断允许
                    // selector drives, whatever that selector shows. This call does not check En.
                    // Switching back to FULL_DUPLEX passes nothing, so true for _SPRI comes only
                    // from the 接受中断允许 block.
                    UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPRI", false);
                }
            }
            //空闲中断允许
            if (comboBoxSelection.Name == "空闲中断允许")
            {
                // Each interrupt block derives num the same way as the SEND_ONLY path and targets
                // its own suffix.
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                string num = resMoule.Name.Substring(resMoule.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) num = string.Empty;
                // While the unit's En is false, no UpdateINTCConfigOB call is made, so changing
                // this selector on that unit passes no flag.
                if (resMoule.En)
                {
                    // Only the literal ENABLE passes true. Any other label passes false for _SPII.
                    if (comboBoxSelection.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPII", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPII", false);
                }
            }
            //接受中断允许
            if (comboBoxSelection.Name == "接受中断允许")
            {
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                string num = resMoule.Name.Substring(resMoule.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) num = string.Empty;
                // The receive source _SPRI is also left alone while resMoule[2] is SEND_ONLY; the
                // SEND_ONLY path above has already passed false for it. With FULL_DUPLEX set and
                // En true, ENABLE passes true.
                if (resMoule.En && resMoule[2].Value != "SEND_ONLY")
                {
                    if (comboBoxSelection.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPRI", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPRI", false);
                }
            }
            //发送中断允许
            if (comboBoxSelection.Name == "发送中断允许")
            {
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                string num = resMoule.Name.Substring(resMoule.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) num = string.Empty;
                // _SPTI depends only on En. The communication mode does not gate it, so it can be
                // passed true even in SEND_ONLY.
                if (resMoule.En)
                {
                    if (comboBoxSelection.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPTI", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPTI", false);
                }
            }
            //错误中断允许
            if (comboBoxSelection.Name == "错误中断允许")
            {
                var resMoule = (FindName("dockPanel_SPI") as DockPanel).DataContext as GARLATIXOb<IPParameter>;
                string num = resMoule.Name.Substring(resMoule.Name.Length - 1);
                if (selectedFootPrint.Name.Contains("HC32F334")) num = string.Empty;
                // _SPEI is handled like _SPTI: it is gated by En alone, ENABLE passes true and any
                // other label passes false.
                if (resMoule.En)
                {
                    if (comboBoxSelection.SelectedItem.ToString() == "ENABLE")
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPEI", true);
                    else
                        UpdateINTCConfigOB("INT_SRC_SPI" + num + "_SPEI", false);
                }
            }
        }
    }
}
