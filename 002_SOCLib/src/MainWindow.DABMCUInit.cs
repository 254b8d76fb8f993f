/*
 * Rebuilds the MCU peripheral parameter list, dabMCUIPConfigOb, for whichever converter scheme
 * selectedSchemeD currently names. It first fills dabADCDic, then resets the list's name, contents
 * and enable flag, and then appends a fixed run of IPParameter entries chosen by the scheme ID.
 * Four separate if checks cover the DAB scheme, the AC/DC CCM family, the full-bridge LLC family
 * and the four-switch buck/boost scheme; an ID that matches none of them leaves the list empty.
 * Each entry pairs a signal name with a default pin, its selectable options and a default port,
 * and many entries take their option lists from MainWindow collection fields such as hrpwmOB,
 * embInputOB and the adc, emb and eev fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Concurrent;


namespace SOCLib
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 隔离DC、全桥LLC的代码生成，ADC初始化，IP参数初始化
        /// </summary>
        private void DABMCUInit()
        {
            // ADC需要初始化
            DABADCDicInit();

            // The list is relabelled, emptied and enabled on every call, before any scheme check
            // runs. Because of this, a second call after the scheme changes leaves only the
            // entries for the new scheme and does not append them to the old ones.
            this.dabMCUIPConfigOb.Name = "MCUIPConfig";
            this.dabMCUIPConfigOb.Clear();
            this.dabMCUIPConfigOb.En = true;

            // DAB is matched by exact equality, while the AC/DC and LLC checks below use Contains.
            // An ID that has "隔离DC/DC: DAB" plus any extra text therefore adds nothing in this
            // block. selectedSchemeD itself must be non-null here, since its ID is read directly.
            if (this.selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                // Each ADC sense entry is named "symbol|label". Its portContent is a new
                // ObservableCollection built from the dabADCDic keys, which is why DABADCDicInit
                // has to run first. Every entry gets its own list object. The default ADC channel
                // goes in port, and the field chosen for portObCollection follows that channel:
                // the ADC2 defaults use adc12PortOB and the ADC1-only defaults use adc1PortOB.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vpri_LSB|原边电压",
                    pin: "Pin11-PC3",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN13",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vsec_LSB|副边电压",
                    pin: "Pin16-PA2",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN2",
                    portObCollection: this.adc1PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Ipri_LSB|原边电流",
                    pin: "Pin15-PA1",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN1",
                    portObCollection: this.adc1PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Isec_LSB|副边电流",
                    pin: "Pin24-PC4",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN14",
                    portObCollection: this.adc12PortOB));
                // For the bridge arms, the arm number is passed as a pin string, and all four arms
                // receive the same hrpwmOB instance as portContent. Each arm defaults to "OFF" and
                // gets its own new two-item OFF/ON list.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "桥臂1",
                    pin: "2",
                    portContent: this.hrpwmOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "桥臂2",
                    pin: "3",
                    portContent: this.hrpwmOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "桥臂3",
                    pin: "6",
                    portContent: this.hrpwmOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "桥臂4",
                    pin: "4",
                    portContent: this.hrpwmOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                // Each hardware protection entry names an EMB input as its pin and a board pin as
                // its default port. Its portObCollection is the emb field for that same input or
                // comparator, for example EMB-PORT1-IN2 with embPort1In2OB and EMB-CMP1 with
                // embCmp1OB. valueName is passed through exactly as the string given.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "RESONANT_OCP_HW|谐振腔过流保护",
                    pin: "EMB-PORT1-IN2",
                    portContent: this.embInputOB,
                    port: "Pin60-PF3/MD",
                    portObCollection: this.embPort1In2OB,
                    valueName: "64"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PRIMARY_OCPP_HW|原边电流正向过流保护",
                    pin: "EMB-PORT1-IN5",
                    portContent: this.embInputOB,
                    port: "Pin38-PC7",
                    portObCollection: this.embPort1In5OB,
                    valueName: "64"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PRIMARY_OCPN_HW|原边电流负向过流保护",
                    pin: "EMB-CMP1",
                    portContent: this.embInputOB,
                    port: "Pin23-PA7-INP1",
                    portObCollection: this.embCmp1OB,
                    valueName: "1C2"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "SECONDARY_OCPP_HW|副边电流正向过流保护",
                    pin: "EMB-PORT1-IN1",
                    portContent: this.embInputOB,
                    port: "Pin59-PB7",
                    portObCollection: this.embPort1In1OB,
                    valueName: "64"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "SECONDARY_OCPN_HW|副边电流负向过流保护",
                    pin: "EMB-CMP2",
                    portContent: this.embInputOB,
                    port: "Pin26-PB0-INP1",
                    portObCollection: this.embCmp2OB,
                    valueName: "64"));
                // The dead-time and burst-period entries pass only a name and a pin. The setting
                // itself therefore travels in the pin string, and every other constructor argument
                // keeps its default.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "死区",
                    pin: "600"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "间歇模式周期值",
                    pin: "14"));

                // These GPIO switches carry their pin label inside the name and pass only a port
                // and a DISABLE/ENABLE list. For DAB, all three switches default to "DISABLE",
                // while the LLC and buck/boost blocks below default theirs to "ENABLE".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "绿灯-运行-PC11",
                    port: "DISABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "红灯-故障-PA12",
                    port: "DISABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "功率流动方向-PB3",
                    port: "DISABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
            }

            // This check calls Contains on ID, so a null ID, which gets past the equality test
            // above, throws here. Any ID that includes the "AC<->DC: CCM: " prefix selects this
            // block, whatever text follows it.
            if (this.selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {
                // ext is true only for IDs that also contain the two-channel marker "两路: ". It is
                // passed as valueEn to the second-channel items: the IL2 current sense, the L2
                // bridge arm and the IL2 OCP entry. For example, "AC<->DC: CCM: 两路: " in the ID
                // gives ext = true, and an ID with only "AC<->DC: CCM: " gives false.
                bool ext = this.selectedSchemeD.ID.Contains("AC<->DC: CCM: 两路: ");

                // The AC/DC sense entries give no portContent. They take a per-ADC pin collection
                // (adc1PinOB, adc2PinOB or adc3PinOB) as portObCollection and a bare ADC name as
                // the default port, so this block does not read dabADCDic. Each entry's pin
                // collection matches its default ADC, for example adc2PinOB with "ADC2".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "ACL_LSB|交流电压L线",
                    pin: "Pin25-PC5",
                    portObCollection: this.adc2PinOB,
                    port: "ADC2"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "ACN_LSB|交流电压N线",
                    pin: "Pin24-PC4",
                    portObCollection: this.adc1PinOB,
                    port: "ADC1"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "DC_LSB|直流母线电压",
                    pin: "Pin27-PB1",
                    portObCollection: this.adc3PinOB,
                    port: "ADC3"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IL1_LSB|L1电感电流",
                    pin: "Pin9-PC1",
                    portObCollection: this.adc1PinOB,
                    port: "ADC1"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IL2_LSB|L2电感电流",
                    pin: "Pin10-PC2",
                    portObCollection: this.adc2PinOB,
                    port: "ADC2",
                    valueEn: ext));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Iac_LSB|交流输入电流",
                    pin: "Pin11-PC3",
                    portObCollection: this.adc1PinOB,
                    port: "ADC1"));

                // The high-frequency L1 arm draws its options from hrpwmACDC1LOB, and the L2 and
                // line-frequency arms use hrpwmOB. Both high-frequency arms default to "ON" and
                // the line-frequency arm defaults to "OFF".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "高频L1桥臂",
                    pin: "1",
                    portContent: this.hrpwmACDC1LOB,
                    port: "ON",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));                
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "高频L2桥臂",
                    pin: "2",
                    portContent: this.hrpwmOB,
                    port: "ON",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }, valueEn: ext));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "工频桥臂",
                    pin: "5",
                    portContent: this.hrpwmOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                // Both portContent and portObCollection here are single-item lists. The pin and
                // the port therefore each have exactly one option, equal to their default.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IL1_OCP_CBC|高频L1桥臂电流OCP保护（IO输入选择外部事件源）",
                    pin: "CMP1",
                    portContent: new ObservableCollection<string> { "CMP1" },
                    port: "Pin23-PA7-INP1",
                    portObCollection: new ObservableCollection<string> { "Pin23-PA7-INP1" },
                    valueName: "BA2"));
                // The object initializer assigns ValueEn after the constructor has run. This entry
                // therefore ends with ValueEn false, whatever the valueEn: ext argument set.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IL2_OCP_CBC|高频L2桥臂电流OCP保护（IO输入选择外部事件源）",
                    pin: "CMP2",
                    portContent: new ObservableCollection<string> { "CMP2" },
                    port: "Pin26-PB0-INP1",
                    portObCollection: new ObservableCollection<string> { "Pin26-PB0-INP1" },
                    valueName: "NULL",
                    valueEn: ext) { ValueEn = false });
                // The zero-crossing entry offers four EMB-PORT1 inputs as pin choices, with IN3 as
                // the default, and uses embPort1In3OB for its port options. Its valueName is
                // descriptive text and not a short code like the other protection entries.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Power_FRE_ZERO_CBC|工频过零点封波",
                    pin: "EMB-PORT1-IN3",
                    portContent: new ObservableCollection<string> { "EMB-PORT1-IN1", "EMB-PORT1-IN2", "EMB-PORT1-IN3", "EMB-PORT1-IN5" },
                    port: "Pin14-PA0",
                    portObCollection: this.embPort1In3OB,
                    valueName: "默认连接GPIO:PA5"));

                // DC over-voltage protection uses a single-item list for both pin and port. AC
                // over-current protection keeps a single pin choice but takes its port options
                // from embPort1In4OB.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "DC_OVPP_HW|直流侧母线电压过压保护（IO输入选择EMB源）",
                    pin: "EMB-CMP3",
                    portContent: new ObservableCollection<string> { "EMB-CMP3" },
                    port: "Pin30-PB11-INP1",
                    portObCollection: new ObservableCollection<string> { "Pin30-PB11-INP1" },
                    valueName: "DED"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "AC_OCPP_HW|AC侧电流过流保护（IO输入选择EMB源）",
                    pin: "EMB-PORT1-IN4",
                    portContent: new ObservableCollection<string> { "EMB-PORT1-IN4" },
                    port: "Pin15-PA1",
                    portObCollection: this.embPort1In4OB,
                    valueName: "DED"));
                // The AC/DC dead-time value is given as the string "C05" in the pin argument, in
                // the same form as the other dead-time entries.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "死区",
                    pin: "C05"));

                // The two power-flow direction entries are enabled by separate Contains checks on
                // "CCM_PFC" and "CCM_Inverter". Depending on the ID, neither, one or both can be
                // enabled. Each one offers three pins and uses the first of them as its default
                // pin.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PFC功率流动方向",
                    pin: "Pin40-PC9",
                    portContent: new ObservableCollection<string> { "Pin40-PC9", "Pin53-PC12", "Pin3-PC14" },
                    valueEn: this.selectedSchemeD.ID.Contains("CCM_PFC")));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "逆变功率流动方向",
                    pin: "Pin29-PB10",
                    portContent: new ObservableCollection<string> { "Pin29-PB10", "Pin62-PB9", "Pin4-PC15" },
                    valueEn: this.selectedSchemeD.ID.Contains("CCM_Inverter")));
            } // end of ACDC

            // Every full-bridge LLC variant enters this block. Inside it, only an exact match with
            // "隔离DC/DC: 全桥LLC: 两相交错" changes the Phase1 arm numbers and the Phase1 OCP routing.
            if (this.selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                // Each LLC sense entry draws its options from the dabADCDic keys, but the port
                // collection varies per signal: adc12PortOB, adc123PortOB or adc1PortOB.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vin|输入电压",
                    pin: "Pin25-PC5",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN2",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vout|输出电压",
                    pin: "Pin27-PB1",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN4",
                    portObCollection: this.adc123PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Iout|输出电流",
                    pin: "Pin17-PA3",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN0",
                    portObCollection: this.adc1PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Ipri_Curr1|Phase1谐振腔电流",
                    pin: "Pin10-PC2",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN1",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Temp_Phase1|Temp_Phase1",
                    pin: "Pin8-PC0",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN3",
                    portObCollection: this.adc12PortOB));
                // The Phase1 arm numbers depend on the variant. The interleaved variant gets arms
                // 1, 5 and 3, and every other LLC variant gets arms 6, 2 and 4. All three arms
                // share hrpwmACDC1LOB and default to "OFF".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE1桥臂1",
                    pin: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? "1" : "6",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE1桥臂2",
                    pin: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? "5" : "2",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE1桥臂3|同步整流",
                    pin: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? "3" : "4",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));

                // Three ternaries make the same test, so the EMB input, the default pin and the
                // port list always change together. The interleaved variant gets EMB-PORT1-IN3,
                // Pin61-PB8 and embPort1In3OB, and any other variant gets EMB-PORT1-IN4, Pin62-PB9
                // and embPort1In4OB.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IPRI_PHASE1_OCP_HW|PHASE1谐振腔过流保护",
                    pin: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? "EMB-PORT1-IN3" : "EMB-PORT1-IN4",
                    portContent: this.embInputOB,
                    port: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? "Pin61-PB8" : "Pin62-PB9",
                    portObCollection: (this.selectedSchemeD.ID == "隔离DC/DC: 全桥LLC: 两相交错") ? this.embPort1In3OB : this.embPort1In4OB,
                    valueName: "64"));
                // Output over-current and over-voltage protection use the same EMB inputs, default
                // pins and port fields as the DAB resonant and secondary-positive protections
                // above, each with valueName "64".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "OUTPUT_OCP_HW|输出过流保护",
                    pin: "EMB-PORT1-IN2",
                    portContent: this.embInputOB,
                    port: "Pin60-PF3/MD",
                    portObCollection: this.embPort1In2OB,
                    valueName: "64"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "OUTPUT_OVP_HW|输出过压保护",
                    pin: "EMB-PORT1-IN1",
                    portContent: this.embInputOB,
                    port: "Pin59-PB7",
                    portObCollection: this.embPort1In1OB,
                    valueName: "64"));
                // The Phase1 and Phase2 dead times are both passed as "903", and the burst-period
                // value "14" matches the one used in the DAB block.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE1死区",
                    pin: "903"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "间歇模式周期值",
                    pin: "14"));

                // The LLC GPIO switches all default to "ENABLE". They cover the run and fault
                // LEDs, Phase1 synchronous rectification, the relay, fan and auxiliary-supply
                // controls, and the USART2 RX and TX pins.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "绿灯-运行-PC11",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "红灯-故障-PA12",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Phase1同步整流信号-PA6",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "继电器控制信号-PA5",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "风扇转速控制信号-PA00",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "辅助电源控制信号-PA01",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "USART2-RX-PA15",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "USART2-TX-PC10",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));


                // The Phase2 entries are appended after the GPIO switches and are added for every
                // LLC variant, not only the interleaved one. Their arm numbers 6, 2 and 4 and
                // their EMB-PORT1-IN4/Pin62-PB9 protection are the same values Phase1 receives
                // when the variant is not interleaved.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Ipri_Curr2|Phase2谐振腔电流",
                    pin: "Pin11-PC3",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN5",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Temp_Phase2|Temp_Phase2",
                    pin: "Pin9-PC1",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN6",
                    portObCollection: this.adc12PortOB));

                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE2桥臂1",
                    pin: "6",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE2桥臂2",
                    pin: "2",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE2桥臂3|同步整流",
                    pin: "4",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                // The Phase2 resonant-tank OCP always uses EMB-PORT1-IN4 with Pin62-PB9 and
                // embPort1In4OB, with no check on the variant.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IPRI_PHASE2_OCP_HW|PHASE2谐振腔过流保护",
                    pin: "EMB-PORT1-IN4",
                    portContent: this.embInputOB,
                    port: "Pin62-PB9",
                    portObCollection: this.embPort1In4OB,
                    valueName: "64"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PHASE2死区",
                    pin: "903"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Phase2同步整流信号-PB10",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
            }

            // The four-switch buck/boost scheme is matched by exact equality, like DAB, so an ID
            // with extra text after this string adds nothing here.
            if (this.selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                // Each sense entry draws its options from the dabADCDic keys. The ZCD sense pins
                // Pin23-PA7 and Pin26-PB0 are the same pins that appear, with an -INP1 suffix, as
                // default ports of the CMP1 and CMP2 protection entries further down.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vpri_LSB|原边电压",
                    pin: "Pin25-PC5",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN0",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Vsec_LSB|副边电压",
                    pin: "Pin27-PB1",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC3-IN0",
                    portObCollection: this.adc123PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Ipri_LSB|原边电流",
                    pin: "Pin28-PB2",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC3-IN1",
                    portObCollection: this.adc3PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Isec_LSB|副边电流",
                    pin: "Pin10-PC2",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC1-IN1",
                    portObCollection: this.adc12PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Zcd_Buck|原边ZCD检测",
                    pin: "Pin23-PA7",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN4",
                    portObCollection: this.adc123PortOB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Zcd_Boost|副边ZCD检测",
                    pin: "Pin26-PB0",
                    portContent: new ObservableCollection<string>(dabADCDic.Keys.ToList()),
                    port: "ADC2-IN5",
                    portObCollection: this.adc123PortOB));

                // The Buck, Boost and PWM2DAC arms are numbered 1, 2 and 4. All three share
                // hrpwmACDC1LOB and default to "OFF".
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Buck桥臂",
                    pin: "1",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "Boost桥臂",
                    pin: "2",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "PWM2DAC桥臂",
                    pin: "4",
                    portContent: this.hrpwmACDC1LOB,
                    port: "OFF",
                    portObCollection: new ObservableCollection<string> { "OFF", "ON" }));

                // The three comparator protections map EMB-CMP1, CMP2 and CMP3 to embCmp1OB,
                // embCmp2OB and embCmp3OB. Their valueName strings are passed exactly as written.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BUCK_IL_OCP|反向电感过流",
                    pin: "EMB-CMP1",
                    portContent: this.embInputOB,
                    port: "Pin23-PA7-INP1",
                    portObCollection: this.embCmp1OB,
                    valueName: "18E"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BOOST_IL_OCP|正向电感过流",
                    pin: "EMB-CMP2",
                    portContent: this.embInputOB,
                    port: "Pin26-PB0-INP1",
                    portObCollection: this.embCmp2OB,
                    valueName: "C1F"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "IN_OUT_OCP|正向电感过流",
                    pin: "EMB-CMP3",
                    portContent: this.embInputOB,
                    port: "Pin30-PB11-INP1",
                    portObCollection: this.embCmp3OB,
                    valueName: "C1F"));

                // In the external-event entries, pin holds the event number and portContent is the
                // shared eevOB. portObCollection is the eev field with that same number: 6 uses
                // eev6OB, 3 uses eev3OB and 8 uses eev8OB. The two BUCK_ZCD entries are built from
                // identical arguments.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BUCK_ZCD_CLR_EEVT",
                    pin: "6",
                    portContent: this.eevOB,
                    port: "Pin57-PB5",
                    portObCollection: this.eev6OB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BUCK_ZCD_AQ_EEVT",
                    pin: "6",
                    portContent: this.eevOB,
                    port: "Pin57-PB5",
                    portObCollection: this.eev6OB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BOOST_ZCD_CLR_EEVT",
                    pin: "3",
                    portContent: this.eevOB,
                    port: "Pin59-PB7",
                    portObCollection: this.eev3OB));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BOOST_ZCD_AQ_EEVT",
                    pin: "8",
                    portContent: this.eevOB,
                    port: "Pin61-PB8",
                    portObCollection: this.eev8OB));


                // The buck and boost dead times are given the same pair of values, "604" for the
                // UP entry and "302" for the DOWN entry.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BuckUP死区",
                    pin: "604"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BuckDOWN死区",
                    pin: "302"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BoostUP死区",
                    pin: "604"));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BoostDOWN死区",
                    pin: "302"));

                // The buck/boost GPIO switches all default to "ENABLE". They include the LEDs,
                // USART2, the BUCK and BOOST mode pins, and a power-flow direction signal on PC1,
                // which is a different pin from the PB3 entry in the DAB block.
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "绿灯-运行-PC11",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "红灯-故障-PA12",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "USART2-RX-PA15",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "USART2-TX-PC10",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BUCK模式-PC08",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "BOOST模式-PA10",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
                this.dabMCUIPConfigOb.Add(new IPParameter(
                    name: "功率流动方向-PC1",
                    port: "ENABLE",
                    portObCollection: new ObservableCollection<string> { "DISABLE", "ENABLE" }));
            }
        }

    }
}
