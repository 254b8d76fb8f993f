/*
 * Fills lbSpecPara with calculated design values for the topology named by selectedSchemeD, using
 * one if-block per family: DAB, CCM PFC with or without inverter, CCM inverter, full-bridge LLC
 * and four-switch buck/boost. Each row's value TextBlock gets its Text from a OneWay MultiBinding
 * over the Rate, Min or Max of named dabSpecParameters entries, passed through a converter object.
 * Some value TextBlocks are registered by name, and later rows bind to their Text through
 * FindName, so rows must be built in the order shown. Each block first unregisters its names,
 * because a name can be registered only once per scope.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Media;

using System.Windows.Data;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        //Dab电路参数结果
        private void ShowDABParaRefResult()
        {
            #region DAB
            // The DAB block runs only when the scheme ID matches this string exactly. Its rows are
            // appended after whatever lbSpecPara already holds, because this method never clears
            // the list. The blocks are independent ifs rather than else-ifs, but their exact-match
            // ID lists do not overlap, so this ID adds only the DAB rows.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                try//清空资源中绑定元素，重新生成新的绑定，一定要写在全局里，否则异常
                {
                    // UnregisterName throws ArgumentException when the name is not registered,
                    // which is the case the first time this block runs, and the empty catch
                    // absorbs it. RegisterName below throws on a duplicate name, so these names
                    // must be released before that.
                    UnregisterName("tbIpriRate");
                    UnregisterName("tbIpriMin");
                    UnregisterName("tbIsecRate");
                    UnregisterName("tbIsecMin");
                }
                catch { }
                #region 原边电流
                // Every row has the same shape: a ListBoxItem holding a horizontal StackPanel with
                // a label TextBlock 230 wide, then the value TextBlock. The fixed width lines the
                // value column up across all rows.
                ListBoxItem ipri = new ListBoxItem();
                StackPanel ipri1 = new StackPanel();
                ipri1.Orientation = Orientation.Horizontal;
                ipri1.Children.Add(new TextBlock() { Text = "原边电流Ipri/A: ", Width = 230 });
                TextBlock ipri_num = new TextBlock();
                // Registering puts the TextBlock into the window's name scope so FindName can
                // return it. In the DAB block nothing in this method looks these four names up.
                RegisterName("tbIpriRate", ipri_num);
                ipri_num.ToolTip = "Po/(Vpri_rated）";
                // Where(...).First() throws InvalidOperationException if no entry has exactly this
                // name, so each name string must match the parameter list character for character,
                // including units and full-width brackets. bPos and bVpri are reused by several
                // MultiBindings below. WPF does not allow a Binding to be changed once it has been
                // used, so do not edit these objects after this point.
                Binding bPos = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "额定功率Po/W").First() };
                Binding bVpri = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() };
                // A MultiBinding passes its child binding values to the converter's Convert as an
                // array in the order they were added. Each converter therefore depends on the Add
                // order, here Po first and then the rated primary voltage.
                MultiBinding mbinding = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding.Bindings.Add(bPos);
                mbinding.Bindings.Add(bVpri);
                // A new converter instance is created for each MultiBinding. For the tooltip
                // formula, Po = 3000 W and Vpri = 400 V give 7.5 A.
                mbinding.Converter = new DABIMultiBindingConverter();
                ipri_num.SetBinding(TextBlock.TextProperty, mbinding);
                ipri1.Children.Add(ipri_num);
                ipri.Content = ipri1;
                this.lbSpecPara.Items.Add(ipri);
                #endregion
                #region 原边最小电流
                ListBoxItem ipri_min = new ListBoxItem();
                StackPanel ipri_min1 = new StackPanel();
                ipri_min1.Orientation = Orientation.Horizontal;
                ipri_min1.Children.Add(new TextBlock() { Text = "原边最小电流Ipri_min/A: ", Width = 230 });
                TextBlock ipri_min_num = new TextBlock();
                RegisterName("tbIpriMin", ipri_min_num);
                ipri_min_num.ToolTip = "Po/(Vpri_max）";
                // This uses the Max path of the same primary-voltage entry instead of Rate.
                // bVprimax is reused later as the only input of the primary MOS stress row.
                Binding bVprimax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() };
                MultiBinding mbinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
                // The same bPos Binding object is shared here. Only the voltage input differs from
                // the rated-current row.
                mbinding2.Bindings.Add(bPos);
                mbinding2.Bindings.Add(bVprimax);
                mbinding2.Converter = new DABIMultiBindingConverter();
                ipri_min_num.SetBinding(TextBlock.TextProperty, mbinding2);
                ipri_min1.Children.Add(ipri_min_num);
                ipri_min.Content = ipri_min1;
                this.lbSpecPara.Items.Add(ipri_min);
                #endregion
                #region 副边电流
                ListBoxItem isec = new ListBoxItem();
                StackPanel isec1 = new StackPanel();
                isec1.Orientation = Orientation.Horizontal;
                isec1.Children.Add(new TextBlock() { Text = "副边电流Isec/A: ", Width = 230 });
                TextBlock isec_num = new TextBlock();
                RegisterName("tbIsecRate", isec_num);
                isec_num.ToolTip = "Po/(Vsec_rated）";
                // The secondary side uses the same converter class with the secondary-voltage
                // entry. For example, Po = 3000 W and Vsec = 48 V give 62.5 A by the tooltip
                // formula.
                Binding bVsec = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "副边电压Vsec/V").First() };
                MultiBinding mbinding3 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding3.Bindings.Add(bPos);
                mbinding3.Bindings.Add(bVsec);
                mbinding3.Converter = new DABIMultiBindingConverter();
                isec_num.SetBinding(TextBlock.TextProperty, mbinding3);
                isec1.Children.Add(isec_num);
                isec.Content = isec1;
                this.lbSpecPara.Items.Add(isec);
                #endregion
                #region 副边最小电流
                ListBoxItem isec_min = new ListBoxItem();
                StackPanel isec_min1 = new StackPanel();
                isec_min1.Orientation = Orientation.Horizontal;
                isec_min1.Children.Add(new TextBlock() { Text = "副边最小电流Isec_min/A: ", Width = 230 });
                TextBlock isec_min_num = new TextBlock();
                RegisterName("tbIsecMin", isec_min_num);
                isec_min_num.ToolTip = "Po/(Vsec_max）";
                // bVsecMax is also the input of the secondary MOS stress row further down.
                Binding bVsecMax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "副边电压Vsec/V").First() };
                MultiBinding mbinding4 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding4.Bindings.Add(bPos);
                mbinding4.Bindings.Add(bVsecMax);
                mbinding4.Converter = new DABIMultiBindingConverter();
                isec_min_num.SetBinding(TextBlock.TextProperty, mbinding4);
                isec_min1.Children.Add(isec_min_num);
                isec_min.Content = isec_min1;
                this.lbSpecPara.Items.Add(isec_min);
                #endregion
                #region 变压器匝比
                ListBoxItem N = new ListBoxItem();
                StackPanel n1 = new StackPanel();
                n1.Orientation = Orientation.Horizontal;
                n1.Children.Add(new TextBlock() { Text = "变压器匝比n: ", Width = 230 });
                TextBlock n_num = new TextBlock();
                n_num.ToolTip = "round(Vpri/Vsec,2)";//溢出提示
                // This row is not registered by name, so no later row can bind to it. The
                // default-constructed DABNMultiBindingConverter goes with a two-decimal tooltip;
                // for example, 400 V over 48 V shows as 8.33.
                MultiBinding mbinding5 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding5.Bindings.Add(bVpri);
                mbinding5.Bindings.Add(bVsec);
                mbinding5.Converter = new DABNMultiBindingConverter();
                n_num.SetBinding(TextBlock.TextProperty, mbinding5);
                n1.Children.Add(n_num);
                N.Content = n1;
                this.lbSpecPara.Items.Add(N);
                #endregion
                #region 储能电感感量
                ListBoxItem L = new ListBoxItem();
                StackPanel L1 = new StackPanel();
                L1.Orientation = Orientation.Horizontal;
                L1.Children.Add(new TextBlock() { Text = "最大储能电感感量L/uH: ", Width = 230 });
                TextBlock L_num = new TextBlock();
                // By the tooltip formula, Vpri = 400 V, f = 100 kHz and Po = 3000 W give 0.8 ×
                // 160000 / (8 × 100 × 3000) × 1000 ≈ 53.3 µH, which is an upper bound.
                L_num.ToolTip = "<={(0.8*Vpri*Vpri)/(8*f*Po)}*1000";
                MultiBinding mbinding6 = new MultiBinding() { Mode = BindingMode.OneWay };
                // The frequency entry is in kHz, unlike the fsw/Hz entry used by the AC/DC blocks.
                // The input order Vpri, f, Po differs from the tooltip's term order.
                Binding bf = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关频率f/KHz").First() };
                mbinding6.Bindings.Add(bVpri);
                mbinding6.Bindings.Add(bf);
                mbinding6.Bindings.Add(bPos);
                mbinding6.Converter = new DABLMultiBindingConverter();
                L_num.SetBinding(TextBlock.TextProperty, mbinding6);
                L1.Children.Add(L_num);
                L.Content = L1;
                this.lbSpecPara.Items.Add(L);
                #endregion

                #region 原边MOS电压应力
                ListBoxItem Vpri = new ListBoxItem();
                StackPanel Vpri1 = new StackPanel();
                Vpri1.Orientation = Orientation.Horizontal;
                Vpri1.Children.Add(new TextBlock() { Text = "原边MOS电压应力/V: ", Width = 230 });
                TextBlock Vpri_num = new TextBlock();
                // The default DABVMultiBindingConverter goes with a 1.5 factor in this tooltip;
                // for example, Vpri_max = 420 V gives 630 V. Its only input is the Max of the
                // primary voltage.
                Vpri_num.ToolTip = "1.5*Vpri_max";
                MultiBinding mbinding7 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding7.Bindings.Add(bVprimax);
                mbinding7.Converter = new DABVMultiBindingConverter();
                Vpri_num.SetBinding(TextBlock.TextProperty, mbinding7);
                Vpri1.Children.Add(Vpri_num);
                Vpri.Content = Vpri1;
                this.lbSpecPara.Items.Add(Vpri);
                #endregion
                #region 副边MOS电压应力
                ListBoxItem Vsec = new ListBoxItem();
                StackPanel Vsec1 = new StackPanel();
                Vsec1.Orientation = Orientation.Horizontal;
                Vsec1.Children.Add(new TextBlock() { Text = "副边MOS电压应力/V: ", Width = 230 });
                TextBlock Vsec_num = new TextBlock();
                Vsec_num.ToolTip = "1.5*Vsec_max";
                MultiBinding mbinding8 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding8.Bindings.Add(bVsecMax);
                mbinding8.Converter = new DABVMultiBindingConverter();
                Vsec_num.SetBinding(TextBlock.TextProperty, mbinding8);
                Vsec1.Children.Add(Vsec_num);
                Vsec.Content = Vsec1;
                this.lbSpecPara.Items.Add(Vsec);
                #endregion
                #region 原边bus电容容量
                ListBoxItem bus = new ListBoxItem();
                StackPanel bus1 = new StackPanel();
                bus1.Orientation = Orientation.Horizontal;
                bus1.Children.Add(new TextBlock() { Text = "最小原边bus电容容量/uF: ", Width = 230 });
                TextBlock bus_num = new TextBlock();
                // The tooltip is written in terms of Ipri, but the converter gets Po and the rated
                // primary voltage rather than the Ipri row's text, so it does not depend on that
                // row.
                bus_num.ToolTip = "＞Ipri/(2*f*△Vr2)*1000";
                MultiBinding mbinding9 = new MultiBinding() { Mode = BindingMode.OneWay };
                // The primary bus row takes its ripple from the △Vr2 entry, and the secondary row
                // below takes it from △Vr1. Input order for both rows: Po, voltage, f, ripple.
                Binding bVr2 = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "原边电压纹波△Vr2/V").First() };
                mbinding9.Bindings.Add(bPos);
                mbinding9.Bindings.Add(bVpri);
                mbinding9.Bindings.Add(bf);
                mbinding9.Bindings.Add(bVr2);
                mbinding9.Converter = new DABBCMultiBindingConverter();
                bus_num.SetBinding(TextBlock.TextProperty, mbinding9);
                bus1.Children.Add(bus_num);
                bus.Content = bus1;
                this.lbSpecPara.Items.Add(bus);
                #endregion
                #region 副边bus电容容量
                ListBoxItem bus1i = new ListBoxItem();
                StackPanel bus1i1 = new StackPanel();
                bus1i1.Orientation = Orientation.Horizontal;
                bus1i1.Children.Add(new TextBlock() { Text = "最小副边bus电容容量/uF: ", Width = 230 });
                TextBlock bus1i_num = new TextBlock();
                bus1i_num.ToolTip = "＞Isec/(2*f*△Vr1)*1000";
                MultiBinding mbinding10 = new MultiBinding() { Mode = BindingMode.OneWay };
                // This uses the same converter class as the primary bus row, with the secondary
                // voltage and the △Vr1 ripple entry in the same slots.
                Binding bVr1 = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "副边电压纹波△Vr1/V").First() };
                mbinding10.Bindings.Add(bPos);
                mbinding10.Bindings.Add(bVsec);
                mbinding10.Bindings.Add(bf);
                mbinding10.Bindings.Add(bVr1);
                mbinding10.Converter = new DABBCMultiBindingConverter();
                bus1i_num.SetBinding(TextBlock.TextProperty, mbinding10);
                bus1i1.Children.Add(bus1i_num);
                bus1i.Content = bus1i1;
                this.lbSpecPara.Items.Add(bus1i);
                #endregion
            }
            #endregion
            #region ACDC
            // The four accepted IDs split along two axes: single versus two-channel interleaved,
            // and plain PFC versus PFC plus inverter. The plus-inverter IDs change several labels
            // and parameter names and add the Cinv row at the end.
            if (
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter"
                )//AC转DC PFC

            {
                // tbL and tbCinv are the names this block may register. If tbL is not registered,
                // the exception ends this try before tbCinv is reached.
                try//清空资源中绑定元素，重新生成新的绑定，一定要写在全局里，否则异常
                {
                    UnregisterName("tbL");
                    UnregisterName("tbCinv");
                }
                catch { }
                // tbCbus is kept in its own try so its removal still runs when the previous try
                // stopped at an exception.
                try
                {
                    UnregisterName("tbCbus");
                }
                catch { }
                #region 输出电流Io
                ListBoxItem Io = new ListBoxItem();
                StackPanel Io1 = new StackPanel();
                Io1.Orientation = Orientation.Horizontal;
                // Plus-inverter schemes label this current as DC, and plain PFC schemes label it
                // as output. The tooltip formula is the same for both.
                Io1.Children.Add(new TextBlock() { Text = (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "直流电流Io/A: " : "输出电流Io/A: ", Width = 230 });
                TextBlock Io_num = new TextBlock();
                Io_num.ToolTip = "Po/Vdc_min";
                Binding bSdcRate = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "额定功率Po/W").First() };
                // The Min of the DC-voltage entry is looked up under a different name depending on
                // whether the ID has the inverter suffix. bSdcMin is reused by the Dmax, L and
                // Cinv rows.
                Binding bSdcMin = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "直流电压Vdc/V" : "输出电压Vdc/V")).First() };
                MultiBinding mbinding = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding.Bindings.Add(bSdcRate);
                mbinding.Bindings.Add(bSdcMin);
                mbinding.Converter = new DABIMultiBindingConverter();
                Io_num.SetBinding(TextBlock.TextProperty, mbinding);
                Io1.Children.Add(Io_num);
                Io.Content = Io1;
                this.lbSpecPara.Items.Add(Io);
                #endregion
                #region 电感电流
                ListBoxItem IL = new ListBoxItem();
                StackPanel IL1 = new StackPanel();
                IL1.Orientation = Orientation.Horizontal;
                IL1.Children.Add(new TextBlock() { Text = "电感电流iL/A: ", Width = 230 });
                TextBlock IL_num = new TextBlock();
                // bSacmin is the minimum AC voltage, named either AC or input depending on the
                // scheme. It feeds the current, ripple, Iinmax, Dmax, L and Cinv rows.
                Binding bSacmin = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "交流电压Vac/V" : "输入电压Vac/V")).First() };
                // bSy, bSPF, and from the next row bSRandom, are shared by every AC/DC row that
                // needs efficiency, power factor or the ripple coefficient.
                Binding bSy = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "效率η").First() };
                Binding bSPF = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "交流PFC值PF" : "输入PFC值PF")).First() };
                MultiBinding mbinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding2.Bindings.Add(bSdcRate);
                mbinding2.Bindings.Add(bSacmin);
                mbinding2.Bindings.Add(bSy);
                mbinding2.Bindings.Add(bSPF);

                // Between them, the two ifs cover all four accepted IDs, so mbinding2 always gets
                // a converter before SetBinding. The single-channel IDs use the no-argument
                // converter.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                {
                    IL_num.ToolTip = "Po/Vac_min/η/PF";
                    mbinding2.Converter = new ACDCILMultiBindingConverter();
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    IL_num.ToolTip = "Po/Vac_min/η/PF/2";
                    // The two-channel case passes 2, matching the extra /2 in the tooltip. For the
                    // tooltip formula, Po = 3000 W, Vac_min = 90 V, η = 0.95 and PF = 0.99 give
                    // about 35.4 A, or 17.7 A with the /2.
                    mbinding2.Converter = new ACDCILMultiBindingConverter(2);
                }

                IL_num.SetBinding(TextBlock.TextProperty, mbinding2);
                IL1.Children.Add(IL_num);
                IL.Content = IL1;
                this.lbSpecPara.Items.Add(IL);
                #endregion
                #region 电感纹波电流
                ListBoxItem ILP = new ListBoxItem();
                StackPanel ILP1 = new StackPanel();
                ILP1.Orientation = Orientation.Horizontal;
                ILP1.Children.Add(new TextBlock() { Text = "电感纹波电流△I/A: ", Width = 230 });
                TextBlock ILP_num = new TextBlock();
                // λ is the ripple coefficient. In this block it feeds the ripple row, the L row
                // and the Cinv row.
                Binding bSRandom = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "纹波系数λ").First() };
                MultiBinding mbinding3 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding3.Bindings.Add(bSdcRate);
                mbinding3.Bindings.Add(bSacmin);
                mbinding3.Bindings.Add(bSy);
                mbinding3.Bindings.Add(bSPF);
                mbinding3.Bindings.Add(bSRandom);
                // The inputs are the four current inputs plus λ, in the order shown. With the
                // example above and λ = 0.2, the tooltip gives about 35.4 × 1.414 × 0.2 ≈ 10.0 A,
                // or about 5.0 A for the two-channel formula.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                {
                    ILP_num.ToolTip = "Po/Vac_min/η/PF*√2*λ";
                    mbinding3.Converter = new ACDCIDeltaMultiBindingConverter();
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    ILP_num.ToolTip = "Po/2/Vac_min/η/PF*√2*λ";
                    mbinding3.Converter = new ACDCIDeltaMultiBindingConverter(2);
                }
                ILP_num.SetBinding(TextBlock.TextProperty, mbinding3);
                ILP1.Children.Add(ILP_num);
                ILP.Content = ILP1;
                this.lbSpecPara.Items.Add(ILP);
                #endregion
                #region 最大输入电流
                ListBoxItem Iinmax = new ListBoxItem();
                StackPanel Iinmax1 = new StackPanel();
                Iinmax1.Orientation = Orientation.Horizontal;
                Iinmax1.Children.Add(new TextBlock() { Text = "最大输入电流Iinmax/A: ", Width = 230 });
                TextBlock Iinmax_num = new TextBlock();
                // This row uses the no-argument converter for both channel counts, so it always
                // shows the same value as the single-channel inductor current built from the same
                // four inputs.
                Iinmax_num.ToolTip = "Po/Vac_min/η/PF";
                MultiBinding mbinding4 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding4.Bindings.Add(bSdcRate);
                mbinding4.Bindings.Add(bSacmin);
                mbinding4.Bindings.Add(bSy);
                mbinding4.Bindings.Add(bSPF);
                mbinding4.Converter = new ACDCILMultiBindingConverter();
                Iinmax_num.SetBinding(TextBlock.TextProperty, mbinding4);
                Iinmax1.Children.Add(Iinmax_num);
                Iinmax.Content = Iinmax1;
                this.lbSpecPara.Items.Add(Iinmax);
                #endregion
                #region 最大占空比
                ListBoxItem Dmax = new ListBoxItem();
                StackPanel Dmax1 = new StackPanel();
                Dmax1.Orientation = Orientation.Horizontal;
                Dmax1.Children.Add(new TextBlock() { Text = "最大占空比Dmax: ", Width = 230 });
                TextBlock Dmax_num = new TextBlock();
                // By the tooltip formula, Vac_min = 90 V and Vdc_min = 380 V give 1 − 127.3 / 380
                // ≈ 0.665.
                Dmax_num.ToolTip = "1-Vac_min*√2/Vdc_min";
                MultiBinding mbinding5 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding5.Bindings.Add(bSacmin);
                mbinding5.Bindings.Add(bSdcMin);
                mbinding5.Converter = new ACDCDMultiBindingConverter();
                Dmax_num.SetBinding(TextBlock.TextProperty, mbinding5);
                Dmax1.Children.Add(Dmax_num);
                Dmax.Content = Dmax1;
                this.lbSpecPara.Items.Add(Dmax);
                #endregion
                #region 最小占空比
                ListBoxItem Dmin = new ListBoxItem();
                StackPanel Dmin1 = new StackPanel();
                Dmin1.Orientation = Orientation.Horizontal;
                Dmin1.Children.Add(new TextBlock() { Text = "最小占空比Dmin: ", Width = 230 });
                TextBlock Dmin_num = new TextBlock();
                Dmin_num.ToolTip = "1-Vac_max*√2/Vdc_max";

                MultiBinding mbinding6 = new MultiBinding() { Mode = BindingMode.OneWay };
                // Dmin uses the Max paths of the AC and DC voltage entries and the same converter
                // class as Dmax. For example, 264 V and 400 V give 1 − 373.4 / 400 ≈ 0.067.
                Binding bSacmax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "交流电压Vac/V" : "输入电压Vac/V")).First() };
                Binding bSdcMax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "直流电压Vdc/V" : "输出电压Vdc/V")).First() };
                mbinding6.Bindings.Add(bSacmax);
                mbinding6.Bindings.Add(bSdcMax);
                mbinding6.Converter = new ACDCDMultiBindingConverter();
                Dmin_num.SetBinding(TextBlock.TextProperty, mbinding6);
                Dmin1.Children.Add(Dmin_num);
                Dmin.Content = Dmin1;
                this.lbSpecPara.Items.Add(Dmin);
                #endregion
                #region 储能电感感量
                ListBoxItem L = new ListBoxItem();
                StackPanel L1 = new StackPanel();
                L1.Orientation = Orientation.Horizontal;
                L1.Children.Add(new TextBlock() { Text = "储能电感感量L/uH: ", Width = 230 });
                TextBlock L_num = new TextBlock();
                // tbL is registered and GetACDCHWL is attached to this TextBlock through
                // descriptor.AddValueChanged, so that handler is called when the value descriptor
                // tracks changes on this TextBlock. It is attached before SetBinding, so the first
                // bound value also reaches it.
                RegisterName("tbL", L_num);
                descriptor.AddValueChanged(L_num, GetACDCHWL);
                L_num.ToolTip = "1000000 * Vac_min*√2*Dmax/（fsw*△I）";
                MultiBinding mbinding8 = new MultiBinding() { Mode = BindingMode.OneWay };
                // This frequency is in Hz. bf is used again by the Cinv row of the plus-inverter
                // schemes.
                Binding bf = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关频率fsw/Hz").First() };
                mbinding8.Bindings.Add(bSdcRate);
                mbinding8.Bindings.Add(bSacmin);
                mbinding8.Bindings.Add(bSy);
                mbinding8.Bindings.Add(bSPF);
                mbinding8.Bindings.Add(bSRandom);
                mbinding8.Bindings.Add(bSdcMin);
                mbinding8.Bindings.Add(bf);
                // The converter gets the raw parameters, not the text of the Dmax or ripple rows,
                // even though the tooltip is written in terms of Dmax and △I. The order is Po,
                // Vac_min, η, PF, λ, Vdc_min, fsw.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                {
                    mbinding8.Converter = new ACDCLMultiBindingConverter();
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    mbinding8.Converter = new ACDCLMultiBindingConverter(2);
                }
                L_num.SetBinding(TextBlock.TextProperty, mbinding8);
                L1.Children.Add(L_num);
                L.Content = L1;
                this.lbSpecPara.Items.Add(L);
                #endregion
                #region MOS管耐压
                ListBoxItem Vp = new ListBoxItem();
                StackPanel Vp1 = new StackPanel();
                Vp1.Orientation = Orientation.Horizontal;
                Vp1.Children.Add(new TextBlock() { Text = "MOS管耐压/V: ", Width = 230 });
                TextBlock Vp_num = new TextBlock();
                Vp_num.ToolTip = "Vdc_max*1.3";
                MultiBinding mbinding7 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding7.Bindings.Add(bSdcMax);
                // Passing 1.3 goes with the 1.3 factor in the tooltip; for example, Vdc_max = 400
                // V gives 520 V. The input is the Max of the DC-voltage entry.
                mbinding7.Converter = new DABVMultiBindingConverter(1.3);
                Vp_num.SetBinding(TextBlock.TextProperty, mbinding7);
                Vp1.Children.Add(Vp_num);
                Vp.Content = Vp1;
                this.lbSpecPara.Items.Add(Vp);
                #endregion
                #region 交流或输出电容容量
                ListBoxItem busc = new ListBoxItem();
                StackPanel busc1 = new StackPanel();
                busc1.Orientation = Orientation.Horizontal;
                // The label says AC for plus-inverter schemes and output otherwise. The tooltip is
                // the same for both.
                busc1.Children.Add(new TextBlock() { Text = (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "交流电容容量Cbus/uF: " : "输出电容容量Cbus/uF: ", Width = 230 });
                TextBlock busc_num = new TextBlock();
                // tbCbus is registered and GetACDCHWPFCC is attached through descriptor before the
                // binding is set, as with tbL.
                RegisterName("tbCbus", busc_num);
                descriptor.AddValueChanged(busc_num, GetACDCHWPFCC);
                busc_num.ToolTip = "Max(1000000 * Po/(2*π*fl*Vdc*△Vr）, 2*Po*Thold/（η*(Vdc*Vdc-Vdcmin*Vdcmin))) * 1000";
                MultiBinding mbinding9 = new MultiBinding() { Mode = BindingMode.OneWay };
                // fl is the line frequency. The Thold and ripple names below also switch between
                // AC/DC and input/output wording with the scheme.
                Binding bfl = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "工频频率fl/Hz").First() };
                Binding bdc = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "直流电压Vdc/V" : "输出电压Vdc/V")).First() };
                Binding bdcri = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "直流电压纹波△Vr/V" : "输出电压纹波△Vr/V")).First() };
                Binding bSThold = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == ((selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter") ? "交流掉电时间Thold/ms" : "输入掉电时间Thold/ms")).First() };
                // This looks up a single fixed name for every scheme in this block, unlike the
                // switched names above it.
                Binding bdcmin = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "掉电母线最低值Vdcmin").First() };
                mbinding9.Bindings.Add(bSdcRate);
                mbinding9.Bindings.Add(bfl);
                mbinding9.Bindings.Add(bdc);
                mbinding9.Bindings.Add(bdcri);
                mbinding9.Bindings.Add(bSThold);
                mbinding9.Bindings.Add(bSy);
                mbinding9.Bindings.Add(bdcmin);
                // Seven inputs in the order Po, fl, Vdc, △Vr, Thold, η, Vdcmin. The converter
                // depends on this order, and the tooltip takes the larger of its two terms.
                mbinding9.Converter = new ACDCCbusMultiBindingConverter();
                busc_num.SetBinding(TextBlock.TextProperty, mbinding9);
                busc1.Children.Add(busc_num);
                busc.Content = busc1;
                this.lbSpecPara.Items.Add(busc);
                #endregion

                // Only the two plus-inverter IDs reach this row, so tbCinv is registered only for
                // them in this block.
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                {
                    #region 逆变电容容值
                    ListBoxItem Cinv = new ListBoxItem();
                    StackPanel Cinv1 = new StackPanel();
                    Cinv1.Orientation = Orientation.Horizontal;
                    Cinv1.Children.Add(new TextBlock() { Text = "逆变电容容值Cinv/uF: ", Width = 230 });
                    TextBlock Cinv_num = new TextBlock();
                    // GetACDCHWInvC is attached to the Cinv TextBlock through descriptor before
                    // its binding is set.
                    RegisterName("tbCinv", Cinv_num);
                    descriptor.AddValueChanged(Cinv_num, GetACDCHWInvC);
                    Cinv_num.ToolTip = "1000000 * 1000000 /（（2*π*k*fsw）*（2*π*k*fsw）*L)";
                    MultiBinding mbindingCinv = new MultiBinding() { Mode = BindingMode.OneWay };
                    // The tooltip is written in terms of L, but the converter gets the same seven
                    // raw inputs as the L row plus the cutoff coefficient k, not the text of tbL.
                    Binding bk = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "LC截止频率系数k").First() };
                    mbindingCinv.Bindings.Add(bSdcRate);
                    mbindingCinv.Bindings.Add(bSacmin);
                    mbindingCinv.Bindings.Add(bSy);
                    mbindingCinv.Bindings.Add(bSPF);
                    mbindingCinv.Bindings.Add(bSRandom);
                    mbindingCinv.Bindings.Add(bSdcMin);
                    mbindingCinv.Bindings.Add(bf);
                    mbindingCinv.Bindings.Add(bk);

                    // These two ifs cover both IDs that reach this branch, so mbindingCinv always
                    // has a converter. The two-channel scheme passes 2.
                    if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter")
                    {
                        mbindingCinv.Converter = new ACDCDoubleCMultiBindingConverter();
                    }
                    if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter")
                    {
                        mbindingCinv.Converter = new ACDCDoubleCMultiBindingConverter(2);
                    }
                    Cinv_num.SetBinding(TextBlock.TextProperty, mbindingCinv);
                    Cinv1.Children.Add(Cinv_num);
                    Cinv.Content = Cinv1;
                    this.lbSpecPara.Items.Add(Cinv);
                    #endregion
                }

            }
            #endregion
            #region ACDCINV
            if (
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid"
                ||
                selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid"
                )//DC转AC INV
            {
                // The inverter block releases tbL and tbCinv, the only names it registers. If tbL
                // is not registered, tbCinv is not reached.
                try//清空资源中绑定元素，重新生成新的绑定，一定要写在全局里，否则异常
                {
                    UnregisterName("tbL");
                    UnregisterName("tbCinv");
                }
                catch { }
                #region 输出电流
                ListBoxItem Po = new ListBoxItem();
                StackPanel Po1 = new StackPanel();
                Po1.Orientation = Orientation.Horizontal;
                Po1.Children.Add(new TextBlock() { Text = "输出电流Io/A: ", Width = 230 });
                TextBlock Po_num = new TextBlock();
                Po_num.ToolTip = "Po/Vac_rated";
                Binding bPo = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "额定功率Po/W").First() };
                // Contains matches any entry whose name includes this substring, and First takes
                // the earliest such entry in dabSpecParameters order.
                Binding bSacRated = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name.Contains("电压Vac/V")).First() };
                MultiBinding mbinding = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding.Bindings.Add(bPo);
                mbinding.Bindings.Add(bSacRated);
                // The current is Po divided by the rated AC voltage from bSacRated. For example,
                // 3000 W and 220 V give about 13.6 A by the tooltip formula.
                mbinding.Converter = new DABIMultiBindingConverter();
                Po_num.SetBinding(TextBlock.TextProperty, mbinding);
                Po1.Children.Add(Po_num);
                Po.Content = Po1;
                this.lbSpecPara.Items.Add(Po);
                #endregion
                #region 输出电流峰值
                ListBoxItem Iop = new ListBoxItem();
                StackPanel Iop1 = new StackPanel();
                Iop1.Orientation = Orientation.Horizontal;
                Iop1.Children.Add(new TextBlock() { Text = "输出电流峰值Iop/A: ", Width = 230 });
                TextBlock Iop_num = new TextBlock();
                Iop_num.ToolTip = "Po/Vac_rated*√2";
                MultiBinding mbindingIop = new MultiBinding() { Mode = BindingMode.OneWay };
                mbindingIop.Bindings.Add(bPo);
                mbindingIop.Bindings.Add(bSacRated);
                // Math.Sqrt(2) ≈ 1.414 goes with the √2 in the tooltip, so 13.6 A becomes about
                // 19.3 A.
                mbindingIop.Converter = new DABIMultiBindingConverter(Math.Sqrt(2));
                Iop_num.SetBinding(TextBlock.TextProperty, mbindingIop);
                Iop1.Children.Add(Iop_num);
                Iop.Content = Iop1;
                this.lbSpecPara.Items.Add(Iop);



                #endregion
                #region 逆变电感纹波电流偏移度
                ListBoxItem ILf = new ListBoxItem();
                StackPanel ILf1 = new StackPanel();
                ILf1.Orientation = Orientation.Horizontal;
                ILf1.Children.Add(new TextBlock() { Text = "逆变电感纹波电流△I/A: ", Width = 230 });
                TextBlock ILf_num = new TextBlock();
                // The inverter ripple coefficient has its own entry, separate from the PFC λ. It
                // is shared by the ripple, Lf and Cinv rows.
                Binding bSInvRandom = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "逆变电感纹波系数λ").First() };
                MultiBinding mbinding_ILf = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding_ILf.Bindings.Add(bPo);
                mbinding_ILf.Bindings.Add(bSacRated);
                mbinding_ILf.Bindings.Add(bSInvRandom);

                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid")
                {
                    ILf_num.ToolTip = "Po/Vac_rated*√2*λ";
                    // The single-channel argument is 1/√2 ≈ 0.707. By the tooltip formula, Po =
                    // 3000 W, Vac = 220 V and λ = 0.3 give about 13.64 × 1.414 × 0.3 ≈ 5.8 A.
                    mbinding_ILf.Converter = new ACDCInvDelIMultiBindingConverter(1 / Math.Sqrt(2));
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    ILf_num.ToolTip = "Po/Vac_rated*√2*λ/2";
                    // The two-channel argument is 2/√2 = √2 ≈ 1.414, twice the single-channel
                    // value. The tooltip divides by 2 in this case.
                    mbinding_ILf.Converter = new ACDCInvDelIMultiBindingConverter(2 / Math.Sqrt(2));
                }
                ILf_num.SetBinding(TextBlock.TextProperty, mbinding_ILf);
                ILf1.Children.Add(ILf_num);
                ILf.Content = ILf1;
                this.lbSpecPara.Items.Add(ILf);
                #endregion
                #region 储能电感感量
                ListBoxItem Lf = new ListBoxItem();
                StackPanel Lf1 = new StackPanel();
                Lf1.Orientation = Orientation.Horizontal;
                Lf1.Children.Add(new TextBlock() { Text = "逆变电感感量L/uH: ", Width = 230 });
                TextBlock Lf_num = new TextBlock();
                // This block registers its inverter inductor under the same name tbL as the PFC
                // block and attaches the same handler.
                RegisterName("tbL", Lf_num);
                descriptor.AddValueChanged(Lf_num, GetACDCHWL);
                // This row uses the Min of the DC input-voltage entry. bInVdc_min and bcf are also
                // inputs of the Cinv row.
                Binding bInVdc_min = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == "输入电压Vdc/V").First() };
                Binding bcf = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关频率fsw/Hz").First() };
                MultiBinding mbinding_Lf = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding_Lf.Bindings.Add(bInVdc_min);
                mbinding_Lf.Bindings.Add(bSacRated);
                mbinding_Lf.Bindings.Add(bcf);
                mbinding_Lf.Bindings.Add(bSInvRandom);
                mbinding_Lf.Bindings.Add(bPo);
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid")
                {
                    Lf_num.ToolTip = "Vdc_min*Vac/（4*√2*fsw*λ*Po)*1000000";
                    // 4√2 ≈ 5.657. By the tooltip formula, 360 V × 220 V / (5.657 × 20000 Hz × 0.3
                    // × 3000 W) × 1000000 ≈ 778 µH.
                    mbinding_Lf.Converter = new ACDCInvLMultiBindingConverter(4 * Math.Sqrt(2));
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    Lf_num.ToolTip = "Vdc_min*Vac/（2*√2*fsw*λ*Po)*1000000";
                    // 2√2 ≈ 2.828 halves the denominator, so the same inputs give about 1556 µH.
                    mbinding_Lf.Converter = new ACDCInvLMultiBindingConverter(2 * Math.Sqrt(2));
                }
                Lf_num.SetBinding(TextBlock.TextProperty, mbinding_Lf);
                Lf1.Children.Add(Lf_num);
                Lf.Content = Lf1;
                this.lbSpecPara.Items.Add(Lf);
                #endregion
                #region 逆变电容容值
                ListBoxItem Cinv = new ListBoxItem();
                StackPanel Cinv1 = new StackPanel();
                Cinv1.Orientation = Orientation.Horizontal;
                Cinv1.Children.Add(new TextBlock() { Text = "逆变电容容值Cinv/uF: ", Width = 230 });
                TextBlock Cinv_num = new TextBlock();
                RegisterName("tbCinv", Cinv_num);
                descriptor.AddValueChanged(Cinv_num, GetACDCHWInvC);
                Cinv_num.ToolTip = "1000000 * 1000000 /（（2*π*k*fsw）*（2*π*k*fsw）*L)";
                MultiBinding mbinding_Cinv = new MultiBinding() { Mode = BindingMode.OneWay };
                // The k Binding is a new object here, because this block never runs together with
                // the PFC block that created its own bk.
                Binding bk = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "LC截止频率系数k").First() };
                mbinding_Cinv.Bindings.Add(bInVdc_min);
                mbinding_Cinv.Bindings.Add(bSacRated);
                mbinding_Cinv.Bindings.Add(bcf);
                mbinding_Cinv.Bindings.Add(bSInvRandom);
                mbinding_Cinv.Bindings.Add(bPo);
                mbinding_Cinv.Bindings.Add(bk);
                if (selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 单路: 单路CCM_Inverter_grid")
                {
                    // The factor matches the Lf row of the same scheme. The converter gets Lf's
                    // five raw inputs plus k rather than tbL's text.
                    mbinding_Cinv.Converter = new ACDCInvCMultiBindingConverter(4 * Math.Sqrt(2));
                }
                if (selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid" || selectedSchemeD.ID == "AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid")
                {
                    mbinding_Cinv.Converter = new ACDCInvCMultiBindingConverter(2 * Math.Sqrt(2));
                }
                Cinv_num.SetBinding(TextBlock.TextProperty, mbinding_Cinv);
                Cinv1.Children.Add(Cinv_num);
                Cinv.Content = Cinv1;
                this.lbSpecPara.Items.Add(Cinv);
                #endregion
                #region MOS管耐压
                ListBoxItem Vdc = new ListBoxItem();
                StackPanel Vdc1 = new StackPanel();
                Vdc1.Orientation = Orientation.Horizontal;
                Vdc1.Children.Add(new TextBlock() { Text = "MOS管耐压/V: ", Width = 230 });
                TextBlock Vdc_num = new TextBlock();
                Vdc_num.ToolTip = "Vdc_max*1.3";
                MultiBinding mbinding_Vdc = new MultiBinding() { Mode = BindingMode.OneWay };
                // The MOS rating uses the Max of the DC input voltage with factor 1.3; for
                // example, 400 V gives 520 V.
                Binding bInVdcMax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "输入电压Vdc/V").First() };
                mbinding_Vdc.Bindings.Add(bInVdcMax);
                mbinding_Vdc.Converter = new DABVMultiBindingConverter(1.3);
                Vdc_num.SetBinding(TextBlock.TextProperty, mbinding_Vdc);
                Vdc1.Children.Add(Vdc_num);
                Vdc.Content = Vdc1;
                this.lbSpecPara.Items.Add(Vdc);
                #endregion
            }
            #endregion
            #region LLC
            // Contains accepts any ID that includes this prefix, unlike the exact comparisons used
            // by the other blocks.
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                // Eleven names are released here, because this block registers all of them below
                // and RegisterName throws on duplicates.
                try//清空资源中绑定元素，重新生成新的绑定，一定要写在全局里，否则异常
                {
                    UnregisterName("tbIpriRate");
                    UnregisterName("tbIpriMin");
                    UnregisterName("tbIsecRate");
                    UnregisterName("tbIsecMin");
                    UnregisterName("tbLr");
                    UnregisterName("tbCr");
                    UnregisterName("tbN");
                    UnregisterName("tbRe");
                    UnregisterName("tbLm");
                    UnregisterName("tbPs");
                    UnregisterName("tbCBus");
                }
                catch { }
                #region 原边电流
                ListBoxItem ipri = new ListBoxItem();
                StackPanel ipri1 = new StackPanel();
                ipri1.Orientation = Orientation.Horizontal;
                ipri1.Children.Add(new TextBlock() { Text = "原边电流Ipri/A: ", Width = 230 });
                TextBlock ipri_num = new TextBlock();
                RegisterName("tbIpriRate", ipri_num);
                // LLCIMultiBindingConverter takes η as a third input. For example, 3000 W over 400
                // V with η = 0.95 gives about 7.9 A by the tooltip formula.
                ipri_num.ToolTip = "Po/(Vpri_rated）/η";
                Binding bPos = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "额定功率Po/W").First() };
                Binding bVpri = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() };
                Binding bSLLCy = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "效率η").First() };
                MultiBinding mbinding = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding.Bindings.Add(bPos);
                mbinding.Bindings.Add(bVpri);
                mbinding.Bindings.Add(bSLLCy);
                mbinding.Converter = new LLCIMultiBindingConverter();
                ipri_num.SetBinding(TextBlock.TextProperty, mbinding);
                ipri1.Children.Add(ipri_num);
                ipri.Content = ipri1;
                this.lbSpecPara.Items.Add(ipri);
                #endregion
                #region 原边最小电流
                ListBoxItem ipri_min = new ListBoxItem();
                StackPanel ipri_min1 = new StackPanel();
                ipri_min1.Orientation = Orientation.Horizontal;
                ipri_min1.Children.Add(new TextBlock() { Text = "原边最小电流Ipri_min/A: ", Width = 230 });
                TextBlock ipri_min_num = new TextBlock();
                RegisterName("tbIpriMin", ipri_min_num);
                ipri_min_num.ToolTip = "Po/(Vpri_max）/η";
                Binding bVprimax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() };
                MultiBinding mbinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding2.Bindings.Add(bPos);
                mbinding2.Bindings.Add(bVprimax);
                mbinding2.Bindings.Add(bSLLCy);
                mbinding2.Converter = new LLCIMultiBindingConverter();
                ipri_min_num.SetBinding(TextBlock.TextProperty, mbinding2);
                ipri_min1.Children.Add(ipri_min_num);
                ipri_min.Content = ipri_min1;
                this.lbSpecPara.Items.Add(ipri_min);
                #endregion
                #region 副边电流
                ListBoxItem isec = new ListBoxItem();
                StackPanel isec1 = new StackPanel();
                isec1.Orientation = Orientation.Horizontal;
                isec1.Children.Add(new TextBlock() { Text = "副边电流Isec/A: ", Width = 230 });
                TextBlock isec_num = new TextBlock();
                RegisterName("tbIsecRate", isec_num);
                isec_num.ToolTip = "Po/(Vsec_rated）";
                // In the LLC block the secondary voltage is looked up as an output-voltage entry,
                // not under the DAB secondary-voltage name, and its current uses the DAB converter
                // without η.
                Binding bVsec = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "输出电压Vsec/V").First() };
                MultiBinding mbinding3 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding3.Bindings.Add(bPos);
                mbinding3.Bindings.Add(bVsec);
                mbinding3.Converter = new DABIMultiBindingConverter();
                isec_num.SetBinding(TextBlock.TextProperty, mbinding3);
                isec1.Children.Add(isec_num);
                isec.Content = isec1;
                this.lbSpecPara.Items.Add(isec);
                #endregion
                #region 副边最小电流
                ListBoxItem isec_min = new ListBoxItem();
                StackPanel isec_min1 = new StackPanel();
                isec_min1.Orientation = Orientation.Horizontal;
                isec_min1.Children.Add(new TextBlock() { Text = "副边最小电流Isec_min/A: ", Width = 230 });
                TextBlock isec_min_num = new TextBlock();
                RegisterName("tbIsecMin", isec_min_num);
                isec_min_num.ToolTip = "Po/(Vsec_max）";
                Binding bVsecMax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "输出电压Vsec/V").First() };
                MultiBinding mbinding4 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding4.Bindings.Add(bPos);
                mbinding4.Bindings.Add(bVsecMax);
                mbinding4.Converter = new DABIMultiBindingConverter();
                isec_min_num.SetBinding(TextBlock.TextProperty, mbinding4);
                isec_min1.Children.Add(isec_min_num);
                isec_min.Content = isec_min1;
                this.lbSpecPara.Items.Add(isec_min);
                #endregion
                #region 变压器匝比
                ListBoxItem N = new ListBoxItem();
                StackPanel n1 = new StackPanel();
                n1.Orientation = Orientation.Horizontal;
                n1.Children.Add(new TextBlock() { Text = "变压器匝比n: ", Width = 230 });
                TextBlock n_num = new TextBlock();
                // tbN must be registered here, before the Gain, GainMax and Re rows call FindName
                // on it. GetLLCHWn is attached through descriptor before the binding is set.
                RegisterName("tbN", n_num);
                descriptor.AddValueChanged(n_num, GetLLCHWn);
                n_num.ToolTip = "round(Vpri/Vsec,0)";
                MultiBinding mbinding5 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding5.Bindings.Add(bVpri);
                mbinding5.Bindings.Add(bVsec);
                // The argument 0 goes with the round(…, 0) tooltip, unlike the DAB ratio row. For
                // example, 400 V over 48 V would show 8.
                mbinding5.Converter = new DABNMultiBindingConverter(0);
                n_num.SetBinding(TextBlock.TextProperty, mbinding5);
                n1.Children.Add(n_num);
                N.Content = n1;
                this.lbSpecPara.Items.Add(N);
                #endregion
                #region 最小增益
                ListBoxItem Gain = new ListBoxItem();
                StackPanel Gain1 = new StackPanel();
                Gain1.Orientation = Orientation.Horizontal;
                Gain1.Children.Add(new TextBlock() { Text = "最小增益Gmin: ", Width = 230 });
                TextBlock Gain_num = new TextBlock();
                Gain_num.ToolTip = "Vsec_min/(Vpri_max/n）";
                Binding bSVoutmn = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == "输出电压Vsec/V").First() };
                // This binds to tbN's Text property, so the converter gets the displayed string,
                // already rounded, rather than the numeric ratio. FindName returns the object
                // registered above.
                Binding bn = new Binding("Text") { Source = (TextBlock)(this.FindName("tbN")) };
                MultiBinding mbinding6 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding6.Bindings.Add(bSVoutmn);
                mbinding6.Bindings.Add(bVprimax);
                mbinding6.Bindings.Add(bn);
                // The inputs are Vsec_min, Vpri_max and n, in that order. By the tooltip formula,
                // 48 / (400 / 8) = 0.96.
                mbinding6.Converter = new ACDCInvDelIMultiBindingConverter();
                Gain_num.SetBinding(TextBlock.TextProperty, mbinding6);
                Gain1.Children.Add(Gain_num);
                Gain.Content = Gain1;
                this.lbSpecPara.Items.Add(Gain);
                #endregion
                #region 最大增益
                ListBoxItem GainMax = new ListBoxItem();
                StackPanel GainMax1 = new StackPanel();
                GainMax1.Orientation = Orientation.Horizontal;
                GainMax1.Children.Add(new TextBlock() { Text = "最大增益Gmax: ", Width = 230 });
                TextBlock GainMax_num = new TextBlock();
                GainMax_num.ToolTip = "Vsec_max/(Vpri_min/n）";
                // The binding is named bSVoutmx, but it reads the Min of the primary-voltage
                // entry, which is what the Gmax tooltip uses as Vpri_min.
                Binding bSVoutmx = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == "原边电压Vpri/V").First() };
                MultiBinding mbinding7 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding7.Bindings.Add(bVsecMax);
                mbinding7.Bindings.Add(bSVoutmx);
                mbinding7.Bindings.Add(bn);
                mbinding7.Converter = new ACDCInvDelIMultiBindingConverter();
                GainMax_num.SetBinding(TextBlock.TextProperty, mbinding7);
                GainMax1.Children.Add(GainMax_num);
                GainMax.Content = GainMax1;
                this.lbSpecPara.Items.Add(GainMax);
                #endregion
                #region 原边等效阻抗
                ListBoxItem Re = new ListBoxItem();
                StackPanel Re1 = new StackPanel();
                Re1.Orientation = Orientation.Horizontal;
                Re1.Children.Add(new TextBlock() { Text = "原边等效阻抗Re/Ω: ", Width = 230 });
                TextBlock Re_num = new TextBlock();
                // tbRe must exist before the Cr row calls FindName("tbRe").
                RegisterName("tbRe", Re_num);
                Re_num.ToolTip = "8*n*n*Vsec_rated*Vsec_rated/（π*π*Po）";
                MultiBinding mbinding_Re = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding_Re.Bindings.Add(bn);
                mbinding_Re.Bindings.Add(bVsec);
                mbinding_Re.Bindings.Add(bPos);
                // The inputs are n as text, the rated Vsec and Po. By the tooltip formula, n = 8,
                // Vsec = 48 V and Po = 3000 W give 8 × 64 × 2304 / (π² × 3000) ≈ 39.8 Ω.
                mbinding_Re.Converter = new LLCReMultiBindingConverter(8);
                Re_num.SetBinding(TextBlock.TextProperty, mbinding_Re);
                Re1.Children.Add(Re_num);
                Re.Content = Re1;
                this.lbSpecPara.Items.Add(Re);
                #endregion
                #region 谐振电容容值
                ListBoxItem Cr = new ListBoxItem();
                StackPanel Cr1 = new StackPanel();
                Cr1.Orientation = Orientation.Horizontal;
                Cr1.Children.Add(new TextBlock() { Text = "谐振电容容值Cr/nF: ", Width = 230 });
                TextBlock Cr_num = new TextBlock();
                // tbCr is registered before the Lr row looks it up, and GetLLCHWCr is attached
                // through descriptor.
                RegisterName("tbCr", Cr_num);
                descriptor.AddValueChanged(Cr_num, GetLLCHWCr);
                Cr_num.ToolTip = "1000000/（2π*f*Re*Q）";
                Binding bllc_f = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关频率f/KHz").First() };
                // Re arrives as tbRe's text, so Cr depends on the chain n, then Re, then Cr. The
                // frequency entry is in kHz.
                Binding bReC = new Binding("Text") { Source = (TextBlock)(this.FindName("tbRe")) };
                Binding bllcQ = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "谐振回路Q值").First() };
                MultiBinding mbinding8 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding8.Bindings.Add(bllc_f);
                mbinding8.Bindings.Add(bReC);
                mbinding8.Bindings.Add(bllcQ);
                // By the tooltip formula, f = 100 kHz, Re = 39.8 Ω and Q = 0.4 give 1000000 /
                // (628.3 × 39.8 × 0.4) ≈ 100 nF.
                mbinding8.Converter = new LLCCrMultiBindingConverter(2);
                Cr_num.SetBinding(TextBlock.TextProperty, mbinding8);
                Cr1.Children.Add(Cr_num);
                Cr.Content = Cr1;
                this.lbSpecPara.Items.Add(Cr);
                #endregion
                #region 谐振电感感量
                ListBoxItem Lr = new ListBoxItem();
                StackPanel Lr1 = new StackPanel();
                Lr1.Orientation = Orientation.Horizontal;
                Lr1.Children.Add(new TextBlock() { Text = "谐振电感感量Lr/uH: ", Width = 230 });
                TextBlock Lr_num = new TextBlock();
                RegisterName("tbLr", Lr_num);
                descriptor.AddValueChanged(Lr_num, GetLLCHWLr);
                // By the tooltip formula, f = 100 kHz and Cr = 100 nF give 1000000000 / (628.3² ×
                // 100) ≈ 25.3 µH.
                Lr_num.ToolTip = "1000000000/（（2*π*f）*（2*π*f）*Cr）";
                MultiBinding mbinding9 = new MultiBinding() { Mode = BindingMode.OneWay };
                // Cr is read from tbCr's text, so Lr depends on the whole chain n, Re, Cr.
                Binding bCrC = new Binding("Text") { Source = (TextBlock)(this.FindName("tbCr")) };
                mbinding9.Bindings.Add(bllc_f);
                mbinding9.Bindings.Add(bCrC);
                mbinding9.Converter = new LLCLrMultiBindingConverter();
                Lr_num.SetBinding(TextBlock.TextProperty, mbinding9);
                Lr1.Children.Add(Lr_num);
                Lr.Content = Lr1;
                this.lbSpecPara.Items.Add(Lr);
                #endregion
                #region 谐振激磁电感感量
                ListBoxItem Lm = new ListBoxItem();
                StackPanel Lm1 = new StackPanel();
                Lm1.Orientation = Orientation.Horizontal;
                Lm1.Children.Add(new TextBlock() { Text = "激磁电感感量Lm/uH: ", Width = 230 });
                TextBlock Lm_num = new TextBlock();
                RegisterName("tbLm", Lm_num);
                descriptor.AddValueChanged(Lm_num, GetLLCHWLm);
                // With K = 5 and Lr ≈ 25.3 µH, the tooltip gives about 127 µH. The inputs are K
                // first, then Lr's text from tbLr.
                Lm_num.ToolTip = "K*Lr";
                MultiBinding mbinding10 = new MultiBinding() { Mode = BindingMode.OneWay };
                Binding bk = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "谐振激磁电感K值").First() };
                Binding bLrC = new Binding("Text") { Source = (TextBlock)(this.FindName("tbLr")) };
                mbinding10.Bindings.Add(bk);
                mbinding10.Bindings.Add(bLrC);
                mbinding10.Converter = new LLCLmMultiBindingConverter();
                Lm_num.SetBinding(TextBlock.TextProperty, mbinding10);
                Lm1.Children.Add(Lm_num);
                Lm.Content = Lm1;
                this.lbSpecPara.Items.Add(Lm);
                #endregion
                #region 变压器视在功率
                ListBoxItem Ps = new ListBoxItem();
                StackPanel Ps1 = new StackPanel();
                Ps1.Orientation = Orientation.Horizontal;
                Ps1.Children.Add(new TextBlock() { Text = "变压器视在功率Ps/W: ", Width = 230 });
                TextBlock Ps_num = new TextBlock();
                // tbPs is registered so the AP row can bind to its text. No handler is attached to
                // it.
                RegisterName("tbPs", Ps_num);
                // For example, Po = 3000 W and η = 0.95 give 3000 × (1/0.95 + 1) ≈ 6158 W.
                Ps_num.ToolTip = "Po*(1/η+1)";
                MultiBinding mbinding11 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding11.Bindings.Add(bPos);
                mbinding11.Bindings.Add(bSLLCy);
                mbinding11.Converter = new LLCPsMultiBindingConverter();
                Ps_num.SetBinding(TextBlock.TextProperty, mbinding11);
                Ps1.Children.Add(Ps_num);
                Ps.Content = Ps1;
                this.lbSpecPara.Items.Add(Ps);
                #endregion
                #region 变压器AP值
                ListBoxItem AP = new ListBoxItem();
                StackPanel AP1 = new StackPanel();
                AP1.Orientation = Orientation.Horizontal;
                AP1.Children.Add(new TextBlock() { Text = "变压器AP值: ", Width = 230 });
                TextBlock AP_num = new TextBlock();
                AP_num.ToolTip = "10*Ps/（f*Bm*J*Ku）";
                MultiBinding mbinding12 = new MultiBinding() { Mode = BindingMode.OneWay };
                // Ps comes in as tbPs's text. The other inputs are f in kHz, Bm, J and Ku, in that
                // order, and the converter is built with 10, as in the tooltip.
                Binding bPs = new Binding("Text") { Source = (TextBlock)(this.FindName("tbPs")) };
                Binding bBm = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "磁通密度Bm/T").First() };
                Binding bJ = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "电流密度J/A/mm²").First() };
                Binding bKu = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "波形系数Ku").First() };
                mbinding12.Bindings.Add(bPs);
                mbinding12.Bindings.Add(bllc_f);
                mbinding12.Bindings.Add(bBm);
                mbinding12.Bindings.Add(bJ);
                mbinding12.Bindings.Add(bKu);
                mbinding12.Converter = new LLCAPMultiBindingConverter(10);
                AP_num.SetBinding(TextBlock.TextProperty, mbinding12);
                AP1.Children.Add(AP_num);
                AP.Content = AP1;
                this.lbSpecPara.Items.Add(AP);
                #endregion

                #region 原边MOS电压应力
                ListBoxItem Vpri = new ListBoxItem();
                StackPanel Vpri1 = new StackPanel();
                Vpri1.Orientation = Orientation.Horizontal;
                Vpri1.Children.Add(new TextBlock() { Text = "原边MOS电压应力/V: ", Width = 230 });
                TextBlock Vpri_num = new TextBlock();
                // This reuses bVprimax from the primary minimum-current row, with the default
                // 1.5-factor converter as in the DAB block.
                Vpri_num.ToolTip = "1.5*Vpri_max";
                MultiBinding mbinding13 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding13.Bindings.Add(bVprimax);
                mbinding13.Converter = new DABVMultiBindingConverter();
                Vpri_num.SetBinding(TextBlock.TextProperty, mbinding13);
                Vpri1.Children.Add(Vpri_num);
                Vpri.Content = Vpri1;
                this.lbSpecPara.Items.Add(Vpri);
                #endregion
                #region 副边MOS电压应力
                ListBoxItem Vsec = new ListBoxItem();
                StackPanel Vsec1 = new StackPanel();
                Vsec1.Orientation = Orientation.Horizontal;
                Vsec1.Children.Add(new TextBlock() { Text = "副边MOS电压应力/V: ", Width = 230 });
                TextBlock Vsec_num = new TextBlock();
                Vsec_num.ToolTip = "1.5*Vsec_max";
                MultiBinding mbinding14 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding14.Bindings.Add(bVsecMax);
                mbinding14.Converter = new DABVMultiBindingConverter();
                Vsec_num.SetBinding(TextBlock.TextProperty, mbinding14);
                Vsec1.Children.Add(Vsec_num);
                Vsec.Content = Vsec1;
                this.lbSpecPara.Items.Add(Vsec);
                #endregion
                #region 原边bus电容容量
                ListBoxItem busV = new ListBoxItem();
                StackPanel bus1V = new StackPanel();
                bus1V.Orientation = Orientation.Horizontal;
                bus1V.Children.Add(new TextBlock() { Text = "最小原边bus电容容量/uF: ", Width = 230 });
                TextBlock bus_numV = new TextBlock();
                // The registered name is tbCBus with a capital B, which is a different name from
                // the tbCbus used in the AC/DC block. GetLLCHWCBus is attached through descriptor.
                RegisterName("tbCBus", bus_numV);
                descriptor.AddValueChanged(bus_numV, GetLLCHWCBus);
                bus_numV.ToolTip = "＞1000000*Isec/(2*f_rated*△V)";
                MultiBinding mbinding15 = new MultiBinding() { Mode = BindingMode.OneWay };
                // The ripple entry here is in mV. The converter is built with 1000, while the DAB
                // bus rows use the default. Inputs are Po, the rated Vsec, f and ripple, so this
                // bus value is computed from the output side.
                Binding bllcVr2 = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "输出电压纹波△V/mV").First() };
                mbinding15.Bindings.Add(bPos);
                mbinding15.Bindings.Add(bVsec);
                mbinding15.Bindings.Add(bllc_f);
                mbinding15.Bindings.Add(bllcVr2);
                mbinding15.Converter = new DABBCMultiBindingConverter(1000);
                bus_numV.SetBinding(TextBlock.TextProperty, mbinding15);
                bus1V.Children.Add(bus_numV);
                busV.Content = bus1V;
                this.lbSpecPara.Items.Add(busV);
                #endregion
            }
            #endregion            
            #region fsbb非隔离DCDC
            // The four-switch buck/boost block also uses exact ID equality. It registers nine
            // names, some shared with the LLC block.
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                // tbLr and tbIpri/tbIsec names are also used by the LLC block. Releasing them here
                // lets this block register them again.
                try//清空资源中绑定元素，重新生成新的绑定，一定要写在全局里，否则异常
                {
                    UnregisterName("tbIpriRate");
                    UnregisterName("tbIpriMin");
                    UnregisterName("tbIsecRate");
                    UnregisterName("tbIsecMin");
                    UnregisterName("tbLr");
                    UnregisterName("tbC");
                    UnregisterName("tbIzvs");
                    UnregisterName("tbD");
                    UnregisterName("tbM");
                }
                catch { }
                #region 原边电流
                ListBoxItem ipri = new ListBoxItem();
                StackPanel ipri1 = new StackPanel();
                ipri1.Orientation = Orientation.Horizontal;
                ipri1.Children.Add(new TextBlock() { Text = "原边电流Ipri/A: ", Width = 230 });
                TextBlock ipri_num = new TextBlock();
                RegisterName("tbIpriRate", ipri_num);
                ipri_num.ToolTip = "min(Po/(VpriMin）, Iomax)";
                // In this block bPos reads the Max of the power entry and bVpri reads the Min of
                // the forward-input voltage, unlike the Rate paths the same variable names use in
                // other blocks.
                Binding bPos = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "额定功率Po/W").First() };
                Binding bVpri = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == "正向输入电压Vpri/V").First() };
                Binding bAmps = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "最大输出电流Iomax/A").First() };
                MultiBinding mbinding = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding.Bindings.Add(bPos);
                mbinding.Bindings.Add(bVpri);
                mbinding.Bindings.Add(bAmps);
                // The third input is the Iomax current limit, and the tooltip takes the smaller of
                // Po/Vpri_min and Iomax. For example, 3000 W at 36 V is 83.3 A, so a 60 A Iomax
                // would be shown.
                mbinding.Converter = new FSBBIMultiBindingConverter();
                ipri_num.SetBinding(TextBlock.TextProperty, mbinding);
                ipri1.Children.Add(ipri_num);
                ipri.Content = ipri1;
                this.lbSpecPara.Items.Add(ipri);
                #endregion
                #region 原边最小电流
                ListBoxItem ipri_min = new ListBoxItem();
                StackPanel ipri_min1 = new StackPanel();
                ipri_min1.Orientation = Orientation.Horizontal;
                ipri_min1.Children.Add(new TextBlock() { Text = "原边最小电流Ipri_min/A: ", Width = 230 });
                TextBlock ipri_min_num = new TextBlock();
                RegisterName("tbIpriMin", ipri_min_num);
                ipri_min_num.ToolTip = "Po/(Vprimax）";
                Binding bVprimax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "正向输入电压Vpri/V").First() };
                MultiBinding mbinding2 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding2.Bindings.Add(bPos);
                mbinding2.Bindings.Add(bVprimax);
                // The primary minimum current uses the DAB converter with the Max power and Max
                // forward voltage.
                mbinding2.Converter = new DABIMultiBindingConverter();
                ipri_min_num.SetBinding(TextBlock.TextProperty, mbinding2);
                ipri_min1.Children.Add(ipri_min_num);
                ipri_min.Content = ipri_min1;
                this.lbSpecPara.Items.Add(ipri_min);
                #endregion
                #region 副边电流
                ListBoxItem isec = new ListBoxItem();
                StackPanel isec1 = new StackPanel();
                isec1.Orientation = Orientation.Horizontal;
                isec1.Children.Add(new TextBlock() { Text = "副边电流Isec/A: ", Width = 230 });
                TextBlock isec_num = new TextBlock();
                RegisterName("tbIsecRate", isec_num);
                isec_num.ToolTip = "min(Po/(VsecMin）, Iomax)";
                // The secondary side takes its minimum from the reverse-input voltage entry. bVsec
                // also feeds the D, M, Lmin and Cout rows.
                Binding bVsec = new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == "反向输入电压Vsec/V").First() };
                MultiBinding mbinding3 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding3.Bindings.Add(bPos);
                mbinding3.Bindings.Add(bVsec);
                mbinding3.Bindings.Add(bAmps);
                mbinding3.Converter = new FSBBIMultiBindingConverter();
                isec_num.SetBinding(TextBlock.TextProperty, mbinding3);
                isec1.Children.Add(isec_num);
                isec.Content = isec1;
                this.lbSpecPara.Items.Add(isec);
                #endregion
                #region 副边最小电流
                ListBoxItem isec_min = new ListBoxItem();
                StackPanel isec_min1 = new StackPanel();
                isec_min1.Orientation = Orientation.Horizontal;
                isec_min1.Children.Add(new TextBlock() { Text = "副边最小电流Isec_min/A: ", Width = 230 });
                TextBlock isec_min_num = new TextBlock();
                RegisterName("tbIsecMin", isec_min_num);
                isec_min_num.ToolTip = "Po/(Vsecmax）";
                Binding bVsecMax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "反向输入电压Vsec/V").First() };
                MultiBinding mbinding4 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding4.Bindings.Add(bPos);
                mbinding4.Bindings.Add(bVsecMax);
                mbinding4.Converter = new DABIMultiBindingConverter();
                isec_min_num.SetBinding(TextBlock.TextProperty, mbinding4);
                isec_min1.Children.Add(isec_min_num);
                isec_min.Content = isec_min1;
                this.lbSpecPara.Items.Add(isec_min);
                #endregion
                #region 软开关负电流
                ListBoxItem Izvs = new ListBoxItem();
                StackPanel Izvs1 = new StackPanel();
                Izvs1.Orientation = Orientation.Horizontal;
                Izvs1.Children.Add(new TextBlock() { Text = "软开关负电流Izvs/A: ", Width = 230 });
                TextBlock Izvs_num = new TextBlock();
                RegisterName("tbIzvs", Izvs_num);
                // tbIzvs is registered before the M and Lmin rows look it up. GetFSBBHWIzvs is
                // attached through descriptor.
                descriptor.AddValueChanged(Izvs_num, GetFSBBHWIzvs);
                // Coss is entered in pF and Tdead in ns. By the tooltip formula, 100 pF, a 400 V
                // maximum and 100 ns give 2 × 100e-12 × 400 / 100e-9 = 0.8 A.
                Izvs_num.ToolTip = "2*Coss*max(Vprimax, Vsecmax)/Tdead";
                Binding bCoss = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关管结电容Coss/pF").First() };
                Binding bTdead = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关管死区时间Tdead/nS").First() };
                MultiBinding mbinding5 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding5.Bindings.Add(bCoss);
                mbinding5.Bindings.Add(bVprimax);
                mbinding5.Bindings.Add(bVsecMax);
                mbinding5.Bindings.Add(bTdead);
                mbinding5.Converter = new FSBBIzvsMultiBindingConverter();
                Izvs_num.SetBinding(TextBlock.TextProperty, mbinding5);
                Izvs1.Children.Add(Izvs_num);
                Izvs.Content = Izvs1;
                this.lbSpecPara.Items.Add(Izvs);
                #endregion
                #region 方程系数D
                ListBoxItem D = new ListBoxItem();
                StackPanel D1 = new StackPanel();
                D1.Orientation = Orientation.Horizontal;
                D1.Children.Add(new TextBlock() { Text = "方程系数D: ", Width = 230 });
                TextBlock D_num = new TextBlock();
                RegisterName("tbD", D_num);
                // For example, Vprimin = 36 V and Vsecmin = 24 V give 1296 + 864 + 576 = 2736. The
                // inputs are the two Min voltages, in that order.
                D_num.ToolTip = "Vprimin*Vprimin + Vprimin*Vsecmin + Vsecmin*Vsecmin";
                MultiBinding mbinding6 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding6.Bindings.Add(bVpri);
                mbinding6.Bindings.Add(bVsec);
                mbinding6.Converter = new FSBBDMultiBindingConverter();
                D_num.SetBinding(TextBlock.TextProperty, mbinding6);
                D1.Children.Add(D_num);
                D.Content = D1;
                this.lbSpecPara.Items.Add(D);
                #endregion
                #region 方程系数M
                ListBoxItem M = new ListBoxItem();
                StackPanel M1 = new StackPanel();
                M1.Orientation = Orientation.Horizontal;
                M1.Children.Add(new TextBlock() { Text = "方程系数M: ", Width = 230 });
                TextBlock M_num = new TextBlock();
                RegisterName("tbM", M_num);
                M_num.ToolTip = "Izvs*Vprimin*(Vprinmin + Vsecmin) + Iomax*D";
                // Izvs and D arrive as the text of tbIzvs and tbD, so both of those rows must be
                // registered above. The inputs are Izvs, Vprimin, Vsecmin, Iomax, D.
                Binding bIzvs = new Binding("Text") { Source = (TextBlock)(this.FindName("tbIzvs")) };
                Binding bD = new Binding("Text") { Source = (TextBlock)(this.FindName("tbD")) };
                MultiBinding mbinding7 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding7.Bindings.Add(bIzvs);
                mbinding7.Bindings.Add(bVpri);
                mbinding7.Bindings.Add(bVsec);
                mbinding7.Bindings.Add(bAmps);
                mbinding7.Bindings.Add(bD);
                mbinding7.Converter = new FSBBMMultiBindingConverter();
                M_num.SetBinding(TextBlock.TextProperty, mbinding7);
                M1.Children.Add(M_num);
                M.Content = M1;
                this.lbSpecPara.Items.Add(M);
                #endregion
                #region 最小电感量
                ListBoxItem Lmin = new ListBoxItem();
                StackPanel Lmin1 = new StackPanel();
                Lmin1.Orientation = Orientation.Horizontal;
                Lmin1.Children.Add(new TextBlock() { Text = "最小电感量Lmin/uH: ", Width = 230 });
                TextBlock Lmin_num = new TextBlock();
                // The minimum inductor is registered under tbLr, the same name the LLC block uses
                // for its resonant inductor, and GetFSBBHWLr is attached through descriptor.
                RegisterName("tbLr", Lmin_num);
                descriptor.AddValueChanged(Lmin_num, GetFSBBHWLr);
                Lmin_num.ToolTip = "Ts*(M-sqrt(M*M - Izvs*Izvs*Vsecmin*Vprimin*Vprimin*Vprimin))/(Izvs*Izvs*Vprimin)";
                MultiBinding mbinding8 = new MultiBinding() { Mode = BindingMode.OneWay };
                Binding bf = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "开关频率f/KHz").First() };
                // M and Izvs are read as text from the rows above. Input order: f in kHz, M, Izvs,
                // Vprimin, Vsecmin. The converter is built with 1000.
                Binding bM = new Binding("Text") { Source = (TextBlock)(this.FindName("tbM")) };
                mbinding8.Bindings.Add(bf);
                mbinding8.Bindings.Add(bM);
                mbinding8.Bindings.Add(bIzvs);
                mbinding8.Bindings.Add(bVpri);
                mbinding8.Bindings.Add(bVsec);
                mbinding8.Converter = new FSBBLMultiBindingConverter(1000);
                Lmin_num.SetBinding(TextBlock.TextProperty, mbinding8);
                Lmin1.Children.Add(Lmin_num);
                Lmin.Content = Lmin1;
                this.lbSpecPara.Items.Add(Lmin);
                #endregion
                #region 输出电容
                ListBoxItem Icp = new ListBoxItem();
                StackPanel Icp1 = new StackPanel();
                Icp1.Orientation = Orientation.Horizontal;
                Icp1.Children.Add(new TextBlock() { Text = "输出电容Cout/uF: ", Width = 230 });
                TextBlock Icp_num = new TextBlock();
                RegisterName("tbC", Icp_num);
                descriptor.AddValueChanged(Icp_num, GetFSBBHWC);
                Icp_num.ToolTip = "Iomax*Vprimax/Vprimin/(fmax*Vsecmin*△Vr2)";
                MultiBinding mbinding9 = new MultiBinding() { Mode = BindingMode.OneWay };
                // This uses the Max of the switching-frequency entry, while the Lmin row uses its
                // Rate.
                Binding bfmax = new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == "开关频率f/KHz").First() };
                Binding bVr2 = new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == "反向输出电压纹波△Vr2/V").First() };
                mbinding9.Bindings.Add(bAmps);
                mbinding9.Bindings.Add(bVprimax);
                mbinding9.Bindings.Add(bVpri);
                mbinding9.Bindings.Add(bfmax);
                mbinding9.Bindings.Add(bVsec);
                mbinding9.Bindings.Add(bVr2);
                // Six inputs in the order Iomax, Vprimax, Vprimin, fmax, Vsecmin, △Vr2. The
                // converter is built with 1000, and the ripple entry is the reverse-output one.
                mbinding9.Converter = new FSBBCMultiBindingConverter(1000);
                Icp_num.SetBinding(TextBlock.TextProperty, mbinding9);
                Icp1.Children.Add(Icp_num);
                Icp.Content = Icp1;
                this.lbSpecPara.Items.Add(Icp);
                #endregion
                #region MOS管耐压
                ListBoxItem Cbus = new ListBoxItem();
                StackPanel Cbus1 = new StackPanel();
                Cbus1.Orientation = Orientation.Horizontal;
                Cbus1.Children.Add(new TextBlock() { Text = "MOS管耐压/V: ", Width = 230 });
                TextBlock Cbus_num = new TextBlock();
                // The row is held in variables named Cbus, but it shows the MOS voltage rating.
                // For example, 60 V and 54 V maxima give max(60, 54) × 1.5 = 90 V.
                Cbus_num.ToolTip = "max(Vinmax,Voutmax)*1.5";
                MultiBinding mbinding10 = new MultiBinding() { Mode = BindingMode.OneWay };
                mbinding10.Bindings.Add(bVprimax);
                mbinding10.Bindings.Add(bVsecMax);
                mbinding10.Converter = new FSBBMosMultiBindingConverter(1.5);
                Cbus_num.SetBinding(TextBlock.TextProperty, mbinding10);
                Cbus1.Children.Add(Cbus_num);
                Cbus.Content = Cbus1;
                this.lbSpecPara.Items.Add(Cbus);
                #endregion              
            }
            #endregion
        }
    }
}
