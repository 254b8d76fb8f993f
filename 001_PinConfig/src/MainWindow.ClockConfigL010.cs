/*
 * Gathers the clock-tree settings currently shown in the window's controls into one
 * L010ClockConfigure record. It finds muxes, inputs, dividers and the HCLK output by fixed names
 * in MuxList, CLKInputList, CLKDivList and CLKOutputList. Which divider names it uses depends on
 * substrings of selectedFootPrint.Name. Each control's text is copied with its "/" or "*" prefix
 * stripped or turned into "DIV". Crystal and MCO settings come from clockConfigOb rows by name, so
 * all these lists, the footprint and clockConfigOb must be filled before the call, since every
 * lookup uses First().
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGrid = System.Windows.Controls.DataGrid;
using MessageBox = System.Windows.MessageBox;
using PinConfig;
namespace PinConfig
{
    /// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
    public partial class MainWindow : Window
    {
        #region Clock
        /// <summary>
        /// Builds a fresh record on each call, so the result reflects whatever the controls hold at
        /// that moment. When a named entry is missing, First() throws InvalidOperationException,
        /// and with no catch here the exception reaches the caller.
        /// </summary>
        public L010ClockConfigure GetL010ClockConfigure()
        {
            // Fields that the footprint checks below skip keep whatever L010ClockConfigure's
            // constructor gives them.
            L010ClockConfigure l010 = new L010ClockConfigure();
            // Throws InvalidCastException if the mux with this name is not a GARLATIXMux2.
            GARLATIXMux2 UPLL_Pin_Mux2 = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
            GARLATIXMux6 Sysclk_Pin_Mux2 = (GARLATIXMux6)MuxList.Where(mux => mux.Name == "CKSW").First();           
            HDSCCLKInput CLK_INPUT_Box1 = CLKInputList.Where(ip => ip.Name == "XTAL(4~25M)").First();
            HDSCCLKInput CLK_INPUT_Box2 = CLKInputList.Where(ip => ip.Name == "HRC(M)").First();
            HDSCCLKDiv UPLL_I_Div_Box = new HDSCCLKDiv(); ;
            // Names are matched by substring, so anything containing "HC32F45", such as a name
            // starting "HC32F451", joins the first group. The first group uses the UPLL divider
            // names and the second the PLLA names. A name matching neither leaves the box as the
            // freshly constructed HDSCCLKDiv.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                UPLL_I_Div_Box = CLKDivList.Where(div => div.Name == "UPLLM").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                UPLL_I_Div_Box = CLKDivList.Where(div => div.Name == "PLLAM").First();
            HDSCCLKDiv UPLL_N_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                UPLL_N_Box = CLKDivList.Where(div => div.Name == "UPLLN").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                UPLL_N_Box = CLKDivList.Where(div => div.Name == "PLLAN").First();
            // The R, Q and P output dividers follow the same pattern: UPLL names for the first
            // group, PLLA names for the second.
            HDSCCLKDiv UPLL_R_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                UPLL_R_Div_Box = CLKDivList.Where(div => div.Name == "UPLLRS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                UPLL_R_Div_Box = CLKDivList.Where(div => div.Name == "PLLARS").First();
            HDSCCLKDiv UPLL_Q_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                UPLL_Q_Div_Box = CLKDivList.Where(div => div.Name == "UPLLQS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                UPLL_Q_Div_Box = CLKDivList.Where(div => div.Name == "PLLAQS").First();
            HDSCCLKDiv UPLL_P_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                UPLL_P_Div_Box = CLKDivList.Where(div => div.Name == "UPLLPS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                UPLL_P_Div_Box = CLKDivList.Where(div => div.Name == "PLLAPS").First();
            // The MPLL second group is wider than the UPLL one. It adds HC32F448, HC32M441,
            // HC32A448, HC32F334, HC32F472 and HC32A472, for which no UPLL or PLLA divider is
            // looked up.
            HDSCCLKDiv MPLL_I_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                MPLL_I_Div_Box = CLKDivList.Where(div => div.Name == "MPLLM").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                MPLL_I_Div_Box = CLKDivList.Where(div => div.Name == "PLLHM").First();
            HDSCCLKDiv MPLL_N_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                MPLL_N_Box = CLKDivList.Where(div => div.Name == "MPLLN").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                MPLL_N_Box = CLKDivList.Where(div => div.Name == "PLLHN").First();
            HDSCCLKDiv MPLL_R_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                MPLL_R_Div_Box = CLKDivList.Where(div => div.Name == "MPLLRS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                MPLL_R_Div_Box = CLKDivList.Where(div => div.Name == "PLLHRS").First();
            HDSCCLKDiv MPLL_Q_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                MPLL_Q_Div_Box = CLKDivList.Where(div => div.Name == "MPLLQS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                MPLL_Q_Div_Box = CLKDivList.Where(div => div.Name == "PLLHQS").First();
            HDSCCLKDiv MPLL_P_Div_Box = new HDSCCLKDiv();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                MPLL_P_Div_Box = CLKDivList.Where(div => div.Name == "MPLLPS").First();
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                MPLL_P_Div_Box = CLKDivList.Where(div => div.Name == "PLLHPS").First();
            // The HCLK, PCLK, TPIU and PERI boxes are looked up for every footprint, so CLKDivList
            // must contain each of these names whatever the chip.
            HDSCCLKDiv Sysclk_Div_Box = CLKDivList.Where(div => div.Name == "HCLKS").First();//HCLK
            HDSCCLKDiv Extclk_Div_Box = new HDSCCLKDiv();
            HDSCCLKDiv USBclk_Div_Box = CLKDivList.Where(div => div.Name == "PCLK0S").First();//PCLK0
            HDSCCLKDiv ADCclk_Div_Box = CLKDivList.Where(div => div.Name == "PCLK1S").First();//PCLK1  
            HDSCCLKDiv CANclk_Div_Box = CLKDivList.Where(div => div.Name == "PCLK3S").First();//PCLK3
            HDSCCLKDiv Traceclk_Div_Box = CLKDivList.Where(div => div.Name == "TPIUCKS").First();//TPIU
            HDSCCLKDiv I2Sclk_Div_Box = CLKDivList.Where(div => div.Name == "PCLK2S").First();//PCLK2
            HDSCCLKDiv ETHclk_Div_Box = CLKDivList.Where(div => div.Name == "PCLK4S").First();//PCLK4
            HDSCCLKDiv Flashclk_Div_Box = CLKDivList.Where(div => div.Name == "PERICKS").First();//PERI
            HDSCCLKDiv USBFSclk_Div_Box = new HDSCCLKDiv();//USBFS
            HDSCCLKDiv I2Sclk_Div_Box1 = new HDSCCLKDiv();//I2S
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                Extclk_Div_Box = CLKDivList.Where(div => div.Name == "EXCKS").First();//EXCK
            }
            // The USB divider is loaded by two separate conditions with non-overlapping footprint
            // lists. HC32F472 and HC32A472 get the USB box here but no I2S box.
            if (selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472"))
            {
                USBFSclk_Div_Box = CLKDivList.Where(div => div.Name == "USBCKS").First();//USBFS
            }
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                USBFSclk_Div_Box = CLKDivList.Where(div => div.Name == "USBCKS").First();//USBFS
                I2Sclk_Div_Box1 = CLKDivList.Where(div => div.Name == "I2SnCKS").First();//I2S
            }
            HDSCCLKDiv CANFDclk_Div_Box = new HDSCCLKDiv();//CANFD
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                CANFDclk_Div_Box = CLKDivList.Where(div => div.Name == "CANnCKS").First();//CANFD
            }
            else if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334"))
            {
                CANFDclk_Div_Box = CLKDivList.Where(div => div.Name == "MCANnCKS").First();//CANFD
            }
            HDSCCLKDiv MCANFDclk_Div_Box = new HDSCCLKDiv();//MCANFD
            // Only HC32F4A8 and HC32A4A8 read "MCANnCKS" as a second CAN divider, in addition to
            // "CANnCKS" above.
            if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                MCANFDclk_Div_Box = CLKDivList.Where(div => div.Name == "MCANnCKS").First();//CANFD
            }
            HDSCCLKOutput Sysclk_Out_Box = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            // Both input values are stored as raw text without parsing or range checks.
            l010.XTAL = CLK_INPUT_Box1.TBox.Text;
            l010.HRC = CLK_INPUT_Box2.CBox.Text;
            // IsChecked is a nullable bool, and .Value throws InvalidOperationException if it is
            // null. Any state other than RadioButton1 checked stores "HRC".
            if (UPLL_Pin_Mux2.RadioButton1.IsChecked.Value)
                l010.PLLSRC = "XTAL";
            else
                l010.PLLSRC = "HRC";
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // Drops the slash, so a combo entry such as "/2" is stored as "2". The R, Q and P
                // dividers are treated the same way.
                l010.UPLLM = UPLL_I_Div_Box.CBox.Text.Replace("/", "");
                // A multiplier shown as "*50" is stored as "50".
                l010.UPLLN = UPLL_N_Box.CBox.Text.Replace("*", "");
                l010.UPLLRS = UPLL_R_Div_Box.CBox.Text.Replace("/", "");
                l010.UPLLQS = UPLL_Q_Div_Box.CBox.Text.Replace("/", "");
                l010.UPLLPS = UPLL_P_Div_Box.CBox.Text.Replace("/", "");
            }
            // The MPLL fields are written for every footprint. For a name outside both MPLL groups
            // they read the default-constructed boxes from above.
            l010.MPLLM = MPLL_I_Div_Box.CBox.Text.Replace("/", "");
            l010.MPLLN = MPLL_N_Box.CBox.Text.Replace("*", "");
            l010.MPLLRS = MPLL_R_Div_Box.CBox.Text.Replace("/", "");
            l010.MPLLQS = MPLL_Q_Div_Box.CBox.Text.Replace("/", "");
            l010.MPLLPS = MPLL_P_Div_Box.CBox.Text.Replace("/", "");
            // Buttons are tested from 1 to 5 and the first checked one wins. If none of the five
            // is checked, the source falls through to "LRC".
            if (Sysclk_Pin_Mux2.RadioButton1.IsChecked.Value)
                l010.CKSW = "PLL";
            else if (Sysclk_Pin_Mux2.RadioButton2.IsChecked.Value)
                l010.CKSW = "XTAL";
            else if (Sysclk_Pin_Mux2.RadioButton3.IsChecked.Value)
                l010.CKSW = "XTAL32";
            else if (Sysclk_Pin_Mux2.RadioButton4.IsChecked.Value)
                l010.CKSW = "HRC";
            else if (Sysclk_Pin_Mux2.RadioButton5.IsChecked.Value)
                l010.CKSW = "MRC";
            else
                l010.CKSW = "LRC";
            // Bus dividers keep their number but turn "/" into "DIV", so "/4" becomes "DIV4". The
            // PLL dividers above instead drop the slash entirely.
            l010.HCLKS = Sysclk_Div_Box.CBox.Text.Replace("/", "DIV");
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                l010.EXCKS = Extclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.PCLK0S = USBclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.PCLK1S = ADCclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.PCLK3S = CANclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.TPIUCKS = Traceclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.PCLK2S = I2Sclk_Div_Box.CBox.Text.Replace("/", "DIV");
            l010.PCLK4S = ETHclk_Div_Box.CBox.Text.Replace("/", "DIV");
            // The PERI box text names a clock source rather than a divider. The chain below
            // rewrites it into a fixed form, and "PCLK" is tested first so it wins over every PLL
            // rule.
            String Peri = Flashclk_Div_Box.CBox.Text;
            if (Peri.Contains("PCLK"))
                l010.PERICKS = "PCLK";
            else if (Peri.Contains("MPLL"))
                l010.PERICKS = Peri.Substring(1);
            else if (Peri.Contains("PLLH"))
                l010.PERICKS = Peri.Remove(3, 1);
            else if (Peri.Contains("PLLA"))
                l010.PERICKS = Peri.Replace('A', 'X');
            else
                l010.PERICKS = Peri.Substring(1).Insert(3, "X");
            if (selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472"))
            {
                l010.USBCKS = USBFSclk_Div_Box.CBox.Text.Replace("/", "DIV");
            }
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                l010.USBCKS = USBFSclk_Div_Box.CBox.Text.Replace("/", "DIV");
                l010.I2SnCKS = I2Sclk_Div_Box1.CBox.Text.Replace("/", "DIV");
            }
            if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                l010.CANnCKS = CANFDclk_Div_Box.CBox.Text.Replace("/", "DIV");
            // Only the two 4A8 footprints store the second CAN divider separately.
            if (selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                l010.MCANnCKS = MCANFDclk_Div_Box.CBox.Text.Replace("/", "DIV");
            // The dot is removed rather than read as a decimal point, so "200.000" becomes 200000.
            // The stored number therefore depends on how many decimals the output box shows.
            // Non-digit text throws FormatException, and a value beyond int range throws
            // OverflowException.
            l010.HCLK = Convert.ToInt32(Sysclk_Out_Box.TBox.Text.Replace(".", ""), 10);

            // The remaining crystal and MCO settings come from clockConfigOb rows matched by Name,
            // and each Value is copied unchanged. Every listed row must exist, or First() throws.
            l010.XtalDrv = clockConfigOb.Where(clk => clk.Name == "XTAL驱动能力").First().Value;
            l010.XtalMode = clockConfigOb.Where(clk => clk.Name == "XTAL模式").First().Value;
            // The super-drive row is read only for the first footprint group. The second group
            // stores an empty string, and any other footprint keeps the default.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32F45") || selectedFootPrint.Name.Contains("HC32D391"))
                l010.XtalSuperDrv = clockConfigOb.Where(clk => clk.Name == "XTAL超高速驱动").First().Value;
            else if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F472") || selectedFootPrint.Name.Contains("HC32A472") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                l010.XtalSuperDrv = "";
            // The stable-time and XTAL32 rows are read for every footprint, with no family check.
            l010.XtalStableTime = clockConfigOb.Where(clk => clk.Name == "XTAL稳定时间").First().Value;
            l010.Xtal32Drv = clockConfigOb.Where(clk => clk.Name == "XTAL32驱动能力").First().Value;
            l010.Xtal32Filter = clockConfigOb.Where(clk => clk.Name == "XTAL32滤波选择").First().Value;
            // MCO_1 and MCO_2 each contribute an enable flag, a divider and a source setting, each
            // read by its own row name.
            l010.MCO1E = clockConfigOb.Where(clk => clk.Name == "MCO_1输出许可").First().Value;
            l010.MCO1Div = clockConfigOb.Where(clk => clk.Name == "MCO_1分频选择").First().Value;
            l010.MCO1Src = clockConfigOb.Where(clk => clk.Name == "MCO_1时钟源选择").First().Value;
            l010.MCO2E = clockConfigOb.Where(clk => clk.Name == "MCO_2输出许可").First().Value;
            l010.MCO2Div = clockConfigOb.Where(clk => clk.Name == "MCO_2分频选择").First().Value;
            l010.MCO2Src = clockConfigOb.Where(clk => clk.Name == "MCO_2时钟源选择").First().Value;
            // En comes from clockConfigOb itself, not from one of its named rows.
            l010.En = clockConfigOb.En;
            return l010;
        }
        #endregion
    }
}
