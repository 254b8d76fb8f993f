/*
 * Builds the M010 ADC parameter panel for one ADC. It picks the parameter collection from
 * ipConfigObList and stores it in the shared field selectedIPConfigOb. It lists that collection
 * with one combo box per parameter, then passes the matching channel collection to
 * ShowM010ADCChConfig. In sync mode, the mode value in adc1SyncConfigOb decides which ADCs show a
 * "Sync" collection and which copy ADC1's values and lock them. The helpers at the end set one
 * flag on each enabled channel of a channel collection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Data;

namespace PinConfig
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {   
        #region M010 系列的ADC,OPA IP参数

        //M010 系列的ADC入参配置
        private void ShowM010ADCParameterConfig(string adcip, bool adcSync)
        {
            // Clearing first makes each call replace the previous list instead of adding a second
            // one.
            StackPanel stackPanel_ADCConfig = (StackPanel)this.FindName("stackPanel_ADCConfig");
            stackPanel_ADCConfig.Children.Clear();

            ListView listView = new ListView();
            listView.Margin = new Thickness(5);
            listView.FontSize = 12;
            // The list height follows the panel's ActualHeight through
            // ModuleConfigHeightConverter, so the list resizes with the panel.
            Binding binding = new Binding("ActualHeight");  //随ModuleConfig尺寸变化而调整高度
            binding.Source = stackPanel_ADCConfig;
            binding.Converter = new ModuleConfigHeightConverter();
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            listView.SetBinding(ListView.HeightProperty, binding);

            try
            {
                if (adcSync)
                {
                    // The sync mode comes from the "协同模块" entry of ADC1's sync settings. First
                    // throws if that entry is missing, and the catch below then leaves the list
                    // empty.
                    string syncMode = adc1SyncConfigOb.Where(ip => ip.Name == "协同模块").First().Value;
                    if (syncMode == "ADC1_ADC2_ADC3")
                    {
                        // In three-way sync, each ADC other than ADC1 mirrors ADC1. Every
                        // parameter of its Sync collection takes the option list and value of the
                        // ADC1 entry with the same name and is disabled.
                        if (adcip != "ADC1")
                        {
                            GARLATIXOb<IPParameter> syncOb = ipConfigObList.Where(ob => ob.Name == adcip + "Sync").First();
                            foreach (IPParameter parameter in syncOb)
                            {
                                IPParameter adc1Parameter = adc1SyncConfigOb.Where(ipName => ipName.Name == parameter.Name).First();
                                parameter.ValueItems = adc1Parameter.ValueItems;
                                parameter.Value = adc1Parameter.Value;
                                parameter.ValueEn = false;
                            }
                        }
                        selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == adcip + "Sync").First();
                    }
                    // In two-way sync, only ADC2 mirrors ADC1. ADC1 shows its own Sync collection,
                    // and ADC3 uses its plain collection: "ADC3" selects the entry named "ADC3",
                    // not "ADC3Sync".
                    if (syncMode == "ADC1_ADC2")
                    {
                        if (adcip == "ADC1")
                        {
                            selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == adcip + "Sync").First();
                        }
                        if (adcip == "ADC2")
                        {
                            GARLATIXOb<IPParameter> syncOb = ipConfigObList.Where(ob => ob.Name == adcip + "Sync").First();
                            foreach (IPParameter parameter in syncOb)
                            {
                                IPParameter adc1Parameter = adc1SyncConfigOb.Where(ipName => ipName.Name == parameter.Name).First();
                                parameter.ValueItems = adc1Parameter.ValueItems;
                                parameter.Value = adc1Parameter.Value;
                                parameter.ValueEn = false;
                            }
                            selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == adcip + "Sync").First();
                        }
                        if (adcip == "ADC3")
                        {
                            selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == adcip).First();
                        }
                    }
                }
                else
                {
                    // Without sync, each ADC shows the collection whose Name equals adcip.
                    selectedIPConfigOb = ipConfigObList.Where(ob => ob.Name == adcip).First();
                }
            }
            catch
            {
                // A failed lookup leaves selectedIPConfigOb null, so the ListView is bound to
                // nothing and shows no rows.
                selectedIPConfigOb = null;
            }
            listView.ItemsSource = selectedIPConfigOb;

            //ListView表头
            GridView gridView = new GridView();

            GridViewColumn columnName = new GridViewColumn();
            columnName.Header = "名称";
            columnName.Width = 120;
            columnName.DisplayMemberBinding = new Binding("Name");
            gridView.Columns.Add(columnName);


            GridViewColumn columnPin = new GridViewColumn();
            columnPin.Header = "配置";
            columnPin.Width = 233;        
            var dataTemplate = new DataTemplate();
            var viewFactory = new FrameworkElementFactory(typeof(ComboBox));
            viewFactory.SetValue(ComboBox.WidthProperty, 220.0);
            // The combo's items, text and enabled state are bound to ValueItems, Value and
            // ValueEn, so parameters locked by sync appear disabled.
            viewFactory.SetBinding(ComboBox.NameProperty, new Binding("Name"));
            viewFactory.SetBinding(ComboBox.ItemsSourceProperty, new Binding("ValueItems"));
            viewFactory.SetBinding(ComboBox.TextProperty, new Binding("Value"));
            viewFactory.SetBinding(ComboBox.IsEnabledProperty, new Binding("ValueEn"));
            // Passing true also delivers SelectionChanged events that are already marked handled
            // to ADCIPConfigSelectionChanged.
            viewFactory.AddHandler(Selector.SelectionChangedEvent,new SelectionChangedEventHandler(ADCIPConfigSelectionChanged), true);
            dataTemplate.VisualTree = viewFactory;
            columnPin.CellTemplate = dataTemplate;
            gridView.Columns.Add(columnPin);

            listView.View = gridView;
            stackPanel_ADCConfig.Children.Add(listView);

            //ADC出参配置
            if (adcip == "ADC1")
            {
                // Only ADC1, ADC2 and ADC3 get a channel section; any other adcip shows just the
                // parameter list.
                ShowM010ADCChConfig(adc1ChCongfigOb);
            }
            else if (adcip == "ADC2")
            {
                ShowM010ADCChConfig(adc2ChCongfigOb);
            }
            else if (adcip == "ADC3")
            {
                ShowM010ADCChConfig(adc3ChCongfigOb);
            }
        }
        #endregion

        #region M010

        /*M010 seq b*/ 
        private void UpdateADCChSeqBEnOB(ObservableCollection<ADCCH> adcChCongfigOb, bool seqBEn)
        {
            // Only channels with En set take the new flag, and disabled channels keep their old
            // SeqBEn. For example, with two channels whose En is true and false and seqBEn true,
            // only the first changes. The three methods below apply the same rule to AvgEn, AwdEn
            // and Awd1En.
            foreach (var item in adcChCongfigOb)
            {
                if (item.En)
                    item.SeqBEn = seqBEn;
            }
        }
        private void UpdateADCChAvgEnOB(ObservableCollection<ADCCH> adcChCongfigOb, bool avgEn)
        {
            foreach (var item in adcChCongfigOb)
            {
                if (item.En)
                    item.AvgEn = avgEn;
            }
        }
        private void UpdateADCChAwdEnOB(ObservableCollection<ADCCH> adcChCongfigOb, bool awdEn)
        {
            foreach (var item in adcChCongfigOb)
            {
                if (item.En)
                    item.AwdEn = awdEn;
            }
        }
        private void UpdateADCChAwd1EnOB(ObservableCollection<ADCCH> adcChCongfigOb, bool awd1En)
        {
            foreach (var item in adcChCongfigOb)
            {
                if (item.En)
                    item.Awd1En = awd1En;
            }
        }
        #endregion
    }
}
