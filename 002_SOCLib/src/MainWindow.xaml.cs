/*
 * Builds the control-parameter page of the main window for the selected converter scheme.
 * DABCtrlInit fills the shared dabctrlIPConfigOb list with named default parameters chosen by the
 * ID string of selectedSchemeD, and DABCtrlReset later copies each item's ValueBuf back into
 * Value. ShowCtrlParameters wipes the control canvas, its shape lists and the parameter panel
 * through ClearCtrlParameters, then redraws the outer frame through SetCtrlParaFram, draws the
 * block diagram matching the scheme ID, and finally renders dabctrlIPConfigOb into
 * stackPanel_CtrlConfig. The parameter list and the diagram are chosen separately: the list by
 * selectedSchemeD in DABCtrlInit, the diagram mostly by the scheme argument. DEBUG is defined for
 * this file only, so any #if DEBUG code here compiles in every build configuration.
 */
#define DEBUG
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using VelocityTemplateEngine = NVelocity.App.VelocityEngine;
using VelocityTemplateInstance = NVelocity.VelocityContext;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Windows.Ink;
using System.Windows.Controls.Primitives;


namespace SOCLib
{
    /// <summary>
    /// ## MainWindow 主窗口类
    /// ## 将随着项目的深入进展，该类的规模将越来越大
    /// </summary>
    public partial class MainWindow
    {
        private ScaleTransform scaleTransform;
        private ObservableCollection<Scheme> schemes;

        /// <summary>
        /// DPA-CT
        /// 
        /// 控制参数初始化
        /// </summary>
        private void DABCtrlInit()
        {

            // Clear runs before any Add, so calling this again for another scheme replaces the
            // previous scheme's parameters instead of appending to them.
            dabctrlIPConfigOb.Name = "CtrlIPConfig";
            dabctrlIPConfigOb.Clear();
            // En is set to true whether or not a branch below matches, so an unmatched scheme ID
            // leaves an enabled but empty list.
            dabctrlIPConfigOb.En = true;

            // Exact string match. The four scheme blocks below are independent if statements, not
            // else-if, so an ID containing several of the tested substrings would collect
            // parameters from each matching block. This DAB block adds 30 entries.
            if (selectedSchemeD.ID == "隔离DC/DC: DAB")
            {
                // Each entry passes its default string twice. DABCtrlReset copies ValueBuf back
                // into Value, so a reset restores whatever string ValueBuf holds for the entry.
                dabctrlIPConfigOb.Add(new IPParameter("原边电压滤波器截止频率/Hz", "1000.0", "1000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("原边电流滤波器截止频率/Hz", "5000.0", "5000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("副边电压滤波器截止频率/Hz", "1000.0", "1000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("副边电流滤波器截止频率/Hz", "5000.0", "5000.0"));

                dabctrlIPConfigOb.Add(new IPParameter("正向运行副边电压软启斜率", "0.0025", "0.0025"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行原边电压软启斜率", "0.0076", "0.0076"));
                dabctrlIPConfigOb.Add(new IPParameter("正向运行电流环路k1", "2.0", "2.0"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行电流环路k2", "50.0", "50.0"));

                dabctrlIPConfigOb.Add(new IPParameter("正向运行P参数", "0.1", "0.1"));
                dabctrlIPConfigOb.Add(new IPParameter("正向运行I参数", "0.0002", "0.0002"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行P参数", "0.03", "0.03"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行I参数", "0.00004", "0.00004"));

                dabctrlIPConfigOb.Add(new IPParameter("控制中断频率/Hz", "100000.0", "100000.0"));

                // 2023/12/08, 增加间歇模式

                dabctrlIPConfigOb.Add(new IPParameter("正向运行进入间歇模式环路输出阈值", "0.2", "0.2"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行进入间歇模式环路输出阈值", "0.1", "0.1"));
                dabctrlIPConfigOb.Add(new IPParameter("恒流模式下参考电流比例", "1.04", "1.04"));

                // 2025/04/07: 增加软件过压欠压过流保护值
                dabctrlIPConfigOb.Add(new IPParameter("副边软件OVP标幺保护点", "1.2", "1.2"));
                dabctrlIPConfigOb.Add(new IPParameter("副边软件UVP标幺保护点", "0.7", "0.7"));
                dabctrlIPConfigOb.Add(new IPParameter("副边软件OVP标幺保护恢复点", "1.2", "1.2"));
                dabctrlIPConfigOb.Add(new IPParameter("副边软件UVP标幺保护恢复点", "0.8", "0.8"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件OVP标幺保护点", "1.15", "1.15"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件UVP标幺保护点", "0.85", "0.85"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件OVP标幺保护恢复点", "1.1", "1.1"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件UVP标幺保护恢复点", "0.9", "0.9"));
                dabctrlIPConfigOb.Add(new IPParameter("副边软件OCP标幺保护点", "1.32", "1.32"));
                dabctrlIPConfigOb.Add(new IPParameter("副边软件OCP标幺保护恢复点", "0.5", "0.5"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件OCP标幺保护点", "1.6", "1.6"));
                dabctrlIPConfigOb.Add(new IPParameter("原边软件OCP标幺保护恢复点", "0.5", "0.5"));

                // Start-permission thresholds are given in volts, unlike the per-unit protection
                // points above. Forward operation uses 340.0 and reverse operation uses 41.5.
                dabctrlIPConfigOb.Add(new IPParameter("正向运行时原边电压允许启动的阈值/V", "340.0", "340.0"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行时原边电压允许启动的阈值/V", "41.5", "41.5"));

            }

            // Substring match, so all AC<->DC CCM variants share this block. Sub-blocks then stack
            // according to further substrings. A two-channel ID containing CCM_PFC+CCM_Inverter
            // gets 1 + 6 + 8 + 8 + 12 = 35 entries. A single-channel ID that contains CCM_PFC but
            // no inverter tag gets 1 + 4 + 12 = 17.
            if (selectedSchemeD.ID.Contains("AC<->DC: CCM: "))
            {               
                // The AC/DC interrupt frequency default is 30000.0, against 100000.0 for DAB and
                // 50000.0 for four-switch buck/boost.
                dabctrlIPConfigOb.Add(new IPParameter("控制中断频率/Hz", "30000.0", "30000.0"));

                // The combined tag CCM_PFC+CCM_Inverter satisfies both this test and the grid-tied
                // test below, so the combined scheme receives both the off-grid and the grid-tied
                // parameter sets.
                if (selectedSchemeD.ID.Contains("CCM_Inverter_off") || selectedSchemeD.ID.Contains("CCM_PFC+CCM_Inverter"))
                {

                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制低通系数B0", "0.0", "0.0"));
                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制低通系数B1", "0.136947691000599", "0.136947691000599"));
                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制低通系数B2", "0.098298367233659", "0.098298367233659"));
                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制低通系数A1", "-1.136580295297818", "-1.136580295297818"));
                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制低通系数A2", "0.371826353532076", "0.371826353532076"));
                    // K is written as an integer string, unlike the decimal coefficients above it.
                    dabctrlIPConfigOb.Add(new IPParameter("离网重复控制相位补偿系数K", "7", "7"));

                }

                if (selectedSchemeD.ID.Contains("CCM_Inverter_grid") || selectedSchemeD.ID.Contains("CCM_PFC+CCM_Inverter"))
                {
                    dabctrlIPConfigOb.Add(new IPParameter("并网逆变P1_ERR参数", "1.4275", "1.4275"));//---2023/12/09, INV，修改为1.4275
                    dabctrlIPConfigOb.Add(new IPParameter("并网逆变P1_ERR_ABS参数", "0.1190625", "0.1190625"));//---2023/12/09, INV，修改为0.1190625
                    dabctrlIPConfigOb.Add(new IPParameter("并网逆变I1_ERR参数", "1.4275", "1.4275"));//---2023/12/09, INV，修改为1.4275
                    dabctrlIPConfigOb.Add(new IPParameter("并网逆变I1_ERR_ABS参数", "0.1190625", "0.1190625"));//---2023/12/09, INV，修改为0.1190625

                    // The ID must contain the full prefix, including the trailing space after the
                    // colon, for the second-channel set to be added. Second-channel defaults
                    // differ from the first channel, for example 1.2275 against 1.4275.
                    if (selectedSchemeD.ID.Contains("AC<->DC: CCM: 两路: "))
                    {
                        dabctrlIPConfigOb.Add(new IPParameter("并网逆变P2_ERR参数", "1.2275", "1.2275"));
                        dabctrlIPConfigOb.Add(new IPParameter("并网逆变P2_ERR_ABS参数", "0.1110625", "0.1110625"));
                        dabctrlIPConfigOb.Add(new IPParameter("并网逆变I2_ERR参数", "1.2275", "1.2275"));
                        dabctrlIPConfigOb.Add(new IPParameter("并网逆变I2_ERR_ABS参数", "0.1110625", "0.1110625"));
                    }

                }

                // Contains("CCM_PFC") also matches the combined CCM_PFC+CCM_Inverter ID, so the
                // combined scheme gets the rectifier set as well.
                if (selectedSchemeD.ID.Contains("CCM_PFC"))
                {
                    dabctrlIPConfigOb.Add(new IPParameter("整流P1_ERR参数", "1.4275", "1.4275"));
                    dabctrlIPConfigOb.Add(new IPParameter("整流P1_ERR_ABS参数", "0.1190625", "0.1190625"));
                    dabctrlIPConfigOb.Add(new IPParameter("整流I1_ERR参数", "1.4275", "1.4275"));
                    dabctrlIPConfigOb.Add(new IPParameter("整流I1_ERR_ABS参数", "0.1190625", "0.1190625"));

                    if (selectedSchemeD.ID.Contains("AC<->DC: CCM: 两路: "))
                    {
                        dabctrlIPConfigOb.Add(new IPParameter("整流P2_ERR参数", "1.4275", "1.4275"));
                        dabctrlIPConfigOb.Add(new IPParameter("整流P2_ERR_ABS参数", "0.1190625", "0.1190625"));
                        dabctrlIPConfigOb.Add(new IPParameter("整流I2_ERR参数", "1.4275", "1.4275"));
                        dabctrlIPConfigOb.Add(new IPParameter("整流I2_ERR_ABS参数", "0.1690625", "0.1690625"));
                    }
                }

                // These 12 AC and DC protection entries are added for every AC<->DC CCM variant,
                // after the variant-specific sets. They are per-unit values. For example, AC
                // overfrequency trips at 1.1 and recovers at 1.05, and AC underfrequency trips at
                // 0.9 and recovers at 0.95.
                dabctrlIPConfigOb.Add(new IPParameter("AC软件OVP标幺保护点", "1.25", "1.25"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件UVP标幺保护点", "0.7", "0.7"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件OVP标幺保护恢复点", "1.2", "1.2"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件UVP标幺保护恢复点", "0.8", "0.8"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件OFP标幺保护点", "1.1", "1.1"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件UFP标幺保护点", "0.9", "0.9"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件OFP标幺保护恢复点", "1.05", "1.05"));
                dabctrlIPConfigOb.Add(new IPParameter("AC软件UFP标幺保护恢复点", "0.95", "0.95"));
                dabctrlIPConfigOb.Add(new IPParameter("DC软件OVP标幺保护点", "1.2", "1.2"));
                dabctrlIPConfigOb.Add(new IPParameter("DC软件UVP标幺保护点", "0.85", "0.85"));
                dabctrlIPConfigOb.Add(new IPParameter("DC软件OVP标幺保护恢复点", "1.15", "1.15"));
                dabctrlIPConfigOb.Add(new IPParameter("DC软件UVP标幺保护恢复点", "0.9", "0.9"));
            }

            // The LLC block adds 55 entries. Its names carry no "/Hz" suffix, so a lookup by the
            // name "控制中断频率/Hz" finds the entry in the DAB, AC/DC and buck/boost lists but not in
            // this one.
            if (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {
                dabctrlIPConfigOb.Add(new IPParameter("输入电压滤波器截止频率", "1000.0", "1000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电流滤波器截止频率", "5000.0", "5000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压滤波器截止频率", "10000.0", "10000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("Phase1谐振腔电流滤波器截止频率", "2000.0", "2000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("Phase2谐振腔电流滤波器截止频率", "2000.0", "2000.0"));

                dabctrlIPConfigOb.Add(new IPParameter("输出电流软起斜率", "2.0", "2.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压软启斜率", "0.5", "0.5"));

                // The voltage loop, current loop and current-sharing loop each get the same
                // five-name group: A1, A2, B0, B1 and B2.
                dabctrlIPConfigOb.Add(new IPParameter("输出电压环A1", "1.0", "1.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压环A2", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压环B0", "0.024", "0.024"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压环B1", "-0.020", "-0.020"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电压环B2", "0.0", "0.0"));

                dabctrlIPConfigOb.Add(new IPParameter("输出电流环A1", "1.0", "1.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电流环A2", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电流环B0", "0.012", "0.012"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电流环B1", "-0.010", "-0.010"));
                dabctrlIPConfigOb.Add(new IPParameter("输出电流环B2", "0.0", "0.0"));

                dabctrlIPConfigOb.Add(new IPParameter("均流环A1", "1.0", "1.0"));
                dabctrlIPConfigOb.Add(new IPParameter("均流环A2", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("均流环B0", "0.000125", "0.000125"));
                dabctrlIPConfigOb.Add(new IPParameter("均流环B1", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("均流环B2", "0.0", "0.0"));

                dabctrlIPConfigOb.Add(new IPParameter("SR开通电流", "7.5", "7.5"));
                dabctrlIPConfigOb.Add(new IPParameter("SR关断电流", "5.0", "5.0"));
                dabctrlIPConfigOb.Add(new IPParameter("SR封波电流变化值", "8.0", "8.0"));

                dabctrlIPConfigOb.Add(new IPParameter("控制中断频率", "100000.0", "100000.0"));
                // The Burst frequency and the protection times below are written without a decimal
                // point. All values are strings, so numeric parsing happens wherever they are
                // read.
                dabctrlIPConfigOb.Add(new IPParameter("Burst频率", "300000", "300000"));
                dabctrlIPConfigOb.Add(new IPParameter("Burst电压阈值", "-2.5", "-2.5"));
                dabctrlIPConfigOb.Add(new IPParameter("恒流模式下参考电流比例", "1.03", "1.03"));

                // LLC protection points are absolute values, not per-unit as in the DAB and AC/DC
                // sets. For example, input UVP trips at 340.0 and recovers at 360.0, and output
                // OVP trips at 60.0 and recovers at 55.0.
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护点", "60.0", "60.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护恢复点", "55.0", "55.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件UVP保护点", "40.0", "40.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护点", "430.0", "430.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护点", "340.0", "340.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护恢复点", "420.0", "420.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护恢复点", "360.0", "360.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护点", "85.0", "85.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护恢复点", "20.0", "20.0"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP1保护点", "65.0", "65.0"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP1保护恢复点", "55.0", "55.0"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP2保护点", "65.0", "65.0"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP2保护恢复点", "55.0", "55.0"));
                // Each protection has a trip time of 20 and a recovery time of 600. The unit is
                // not fixed in this code.
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件UVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP1保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP1保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP2保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("软件OTP2保护恢复时间", "600", "600"));
            }

            // Exact string match. This block adds 53 entries. It reuses the DAB filter, soft-start
            // and loop-gain names with different defaults, for example a 5000.0 voltage filter
            // cutoff against 1000.0 for DAB.
            if (selectedSchemeD.ID == "非隔离DC/DC: 四开关buck/boost")
            {
                dabctrlIPConfigOb.Add(new IPParameter("原边电压滤波器截止频率/Hz", "5000.0", "5000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("原边电流滤波器截止频率/Hz", "5000.0", "5000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("副边电压滤波器截止频率/Hz", "5000.0", "5000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("副边电流滤波器截止频率/Hz", "5000.0", "5000.0"));

                dabctrlIPConfigOb.Add(new IPParameter("正向运行副边电压软启斜率", "0.005", "0.005"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行原边电压软启斜率", "0.0025", "0.0025"));
                dabctrlIPConfigOb.Add(new IPParameter("正向运行电流环路k1", "2.0", "2.0"));
                dabctrlIPConfigOb.Add(new IPParameter("反向运行电流环路k2", "33.5", "33.5"));

                // Separate A and B coefficient groups for buck mode and boost mode. Like the other
                // groups in this list, each group has five names.
                dabctrlIPConfigOb.Add(new IPParameter("BUCK模式参数A1", "1.0", "1.0"));
                dabctrlIPConfigOb.Add(new IPParameter("BUCK模式参数A2", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("BUCK模式参数B0", "0.00000116", "0.00000116"));
                dabctrlIPConfigOb.Add(new IPParameter("BUCK模式参数B1", "-0.00000112", "-0.00000112"));
                dabctrlIPConfigOb.Add(new IPParameter("BUCK模式参数B2", "0.0", "0.0"));

                dabctrlIPConfigOb.Add(new IPParameter("BOOST模式参数A1", "1.0", "1.0"));
                dabctrlIPConfigOb.Add(new IPParameter("BOOST模式参数A2", "0.0", "0.0"));
                dabctrlIPConfigOb.Add(new IPParameter("BOOST模式参数B0", "0.00000128", "0.00000128"));
                dabctrlIPConfigOb.Add(new IPParameter("BOOST模式参数B1", "-0.00000112", "-0.00000112"));
                dabctrlIPConfigOb.Add(new IPParameter("BOOST模式参数B2", "0.0", "0.0"));

                // The MPPT and PV soft-start entries appear only in this scheme's list.
                dabctrlIPConfigOb.Add(new IPParameter("MPPT最大STEP", "0.5", "0.5"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT最小STEP", "0.2", "0.2"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT稳态STEP", "0.05", "0.05"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT上升速率", "20.0", "20.0"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT下降速率", "7.0", "7.0"));
                dabctrlIPConfigOb.Add(new IPParameter("PV软起动斜率", "0.1", "0.1"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT电压初始化率", "0.95", "0.95"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT控制参数KP", "0.01", "0.01"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT控制参数KI", "0.0001", "0.0001"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT控制参数OutMax", "10.0", "10.0"));
                dabctrlIPConfigOb.Add(new IPParameter("MPPT控制参数OutMin", "1.0", "1.0"));


                dabctrlIPConfigOb.Add(new IPParameter("控制中断频率/Hz", "50000.0", "50000.0"));
                dabctrlIPConfigOb.Add(new IPParameter("恒流模式下参考电流比例", "1.04", "1.04"));

                // The input and output limits share the same trip values, 80.0 for OVP and 9.0 for
                // UVP. Input UVP recovers at 11.0, above its 9.0 trip point.
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护点", "80.0", "80.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件UVP保护点", "9.0", "9.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护恢复点", "75.0", "75.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护点", "15.0", "15.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护恢复点", "5.0", "5.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护点", "80.0", "80.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护点", "9.0", "9.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护恢复点", "75.0", "75.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护恢复点", "11.0", "11.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OCP保护点", "15.0", "15.0"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OCP保护恢复点", "5.0", "5.0"));

                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件UVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件UVP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输出软件OCP保护恢复时间", "600", "600"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OCP保护时间", "20", "20"));
                dabctrlIPConfigOb.Add(new IPParameter("输入软件OCP保护恢复时间", "600", "600"));
            }

        }

        /// <summary>
        /// Restores every item of the current list from its ValueBuf. It does not rebuild the list,
        /// so after a scheme change DABCtrlInit is what supplies the new scheme's entries.
        /// </summary>
        private void DABCtrlReset()
        {
            foreach (IPParameter ipPara in dabctrlIPConfigOb)
            {
                // Value is overwritten unconditionally, so any user edit held in Value is
                // discarded for every entry.
                ipPara.Value = ipPara.ValueBuf;
            }
        }

        /// <summary>
        /// 基于框图搭建控制部分图纸
        /// </summary>
        /// <param name="scheme">方案</param>
        private void ShowCtrlParameters(Scheme scheme)
        {
            // Clearing must come first. It empties Canvas_Ctrl, including ctrlFrameRec, so that
            // SetCtrlParaFram can add the frame again. It also empties the shape lists so the
            // diagram starts from nothing.
            ClearCtrlParameters();

            SetCtrlParaFram();

            // DAB and four-switch buck/boost are matched exactly, while AC<->DC and LLC are
            // matched by substring. The else-if chain draws at most one diagram. If nothing
            // matches, only the frame is drawn, and the parameter panel is still filled below.
            if (scheme.ID == "隔离DC/DC: DAB")
            {

                // The same shape lists that ClearCtrlParameters empties are handed to the diagram
                // builder, together with the canvas and the frame rectangle.
                SetDABCtrlDiagram(true, this.Canvas_Ctrl, this.ctrlFrameRec,
                    this.ctrlMosfetList, this.ctrlInductanceList,
                    this.ctrlTransformerList, this.ctrlCapacityList,
                    this.ctrlCoilList, this.ctrlLabelBoxList,
                    this.ctrlTriangleList, this.ctrlSigamaList,
                    this.ctrlFilterList, this.ctrlTextBlockList, this.ctrlArrowLineList, this.ctrlPathList, this.ctrlEllipseList);                

            }
            else if (scheme.ID.Contains("AC<->DC: CCM: "))//AC<->DC
            {

                // The AC/DC and LLC builders also receive the scheme, since one substring covers
                // several variants.
                SetACDCCtrlDiagram(true, this.Canvas_Ctrl, this.ctrlFrameRec,
                    this.ctrlMosfetList, this.ctrlInductanceList,
                    this.ctrlTransformerList, this.ctrlCapacityList,
                    this.ctrlCoilList, this.ctrlLabelBoxList,
                    this.ctrlTriangleList, this.ctrlSigamaList,
                    this.ctrlFilterList, this.ctrlTextBlockList, this.ctrlArrowLineList, this.ctrlPathList, this.ctrlEllipseList,scheme);               
                                
            }
            else if (selectedScheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
            {

                SetLLCCtrlDiagram(true, this.Canvas_Ctrl, this.ctrlFrameRec,
                        this.ctrlMosfetList, this.ctrlInductanceList,
                        this.ctrlTransformerList, this.ctrlCapacityList,
                        this.ctrlCoilList, this.ctrlLabelBoxList,
                        this.ctrlTriangleList, this.ctrlSigamaList,
                        this.ctrlFilterList, this.ctrlTextBlockList, this.ctrlArrowLineList, this.ctrlPathList, this.ctrlEllipseList,scheme);              
                                                    
            }
            else if (scheme.ID == "非隔离DC/DC: 四开关buck/boost")
            {

                SetBBCtrlDiagram(true, this.Canvas_Ctrl, this.ctrlFrameRec,
                        this.ctrlMosfetList, this.ctrlInductanceList,
                        this.ctrlTransformerList, this.ctrlCapacityList,
                        this.ctrlCoilList, this.ctrlLabelBoxList,
                        this.ctrlTriangleList, this.ctrlSigamaList,
                        this.ctrlFilterList, this.ctrlTextBlockList, this.ctrlArrowLineList, this.ctrlPathList, this.ctrlEllipseList);               
                                
            }
            // The panel shows whatever dabctrlIPConfigOb currently holds. That list is filled by
            // DABCtrlInit from selectedSchemeD, so DABCtrlInit has to run for the same selection
            // before this call for the parameters to match the diagram.
            ShowIPConfig(this.dabctrlIPConfigOb, this.stackPanel_CtrlConfig);

        }

        /// <summary>
        /// 清除原边控制器的框图与参数
        /// </summary>
        private void ClearCtrlParameters()
        {

            // Removing all canvas children also detaches ctrlFrameRec. WPF throws
            // InvalidOperationException when an element that already has a parent is added again,
            // so SetCtrlParaFram depends on this line running first.
            Canvas_Ctrl.Children.Clear();
            // The 13 shape lists are cleared together with the canvas, so they hold no elements
            // that have already been removed from it.
            ctrlMosfetList.Clear();
            ctrlInductanceList.Clear();
            ctrlTransformerList.Clear();
            ctrlCapacityList.Clear();
            ctrlCoilList.Clear();
            ctrlLabelBoxList.Clear();
            ctrlTriangleList.Clear();
            ctrlSigamaList.Clear();
            ctrlFilterList.Clear();
            ctrlTextBlockList.Clear();
            ctrlArrowLineList.Clear();
            ctrlPathList.Clear();
            ctrlEllipseList.Clear();

            // Only the displayed parameter controls are removed. dabctrlIPConfigOb itself is left
            // intact here, and DABCtrlInit is the method that replaces its contents.
            stackPanel_CtrlConfig.Children.Clear();
        }

        /// <summary>
        /// 控制参数框架设置
        /// </summary>
        private void SetCtrlParaFram()
        {
            // The frame is 686 by 436 and placed at (10, 10), so it spans x from 10 to 696 and y
            // from 10 to 446 on Canvas_Ctrl.
            double width = 686, height = 436;
            this.ctrlFrameRec.Width = width;
            this.ctrlFrameRec.Height = height;
            this.ctrlFrameRec.Stroke = Brushes.Black;
            Canvas.SetLeft(this.ctrlFrameRec, 10);
            Canvas.SetTop(this.ctrlFrameRec, 10);
            // The frame is added right after the canvas is cleared, so it is the first child. With
            // equal ZIndex it renders beneath the diagram elements added after it.
            this.Canvas_Ctrl.Children.Add(this.ctrlFrameRec);
        }

    }

}
