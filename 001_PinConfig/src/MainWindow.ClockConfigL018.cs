/*
 * Reads the current state of the clock-tree controls on the main window and packs it into an
 * L018ClockConfigure. Each control is found by its display name in MuxList, CLKInputList,
 * CLKDivList or CLKOutputList, so these names must match the control names exactly. Radio buttons
 * pick source names, and combo-box texts are rewritten into symbolic tokens.
 */
namespace PinConfig
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public L018ClockConfigure GetL018ClockConfigure()
        {
            L018ClockConfigure LCClockConfig = new L018ClockConfigure();
            // First() throws if a name is absent, and the casts throw if that mux is not the
            // expected Mux4 or Mux2 type.
            GARLATIXMux4 CLKSRC = (GARLATIXMux4)MuxList.Where(mux => mux.Name == "CLKSRC").First();
            HDSCCLKInput XTH = CLKInputList.Where(ip => ip.Name == "XTH(8~32M)").First();
            GARLATIXMux2 PLLSRC = (GARLATIXMux2)MuxList.Where(mux => mux.Name == "PLLSRC").First();
            HDSCCLKDiv DIVN = CLKDivList.Where(div => div.Name == "DIVN").First();
            HDSCCLKDiv MULM = CLKDivList.Where(div => div.Name == "MULM").First();
            HDSCCLKDiv OD = CLKDivList.Where(div => div.Name == "OD").First();
            HDSCCLKInput RCH = CLKInputList.Where(ip => ip.Name == "RCH(M)").First();
            HDSCCLKDiv DIV = CLKDivList.Where(div => div.Name == "DIV").First();
            HDSCCLKInput RCL = CLKInputList.Where(ip => ip.Name == "RCL(K)").First();
            HDSCCLKDiv HCLKPrs = CLKDivList.Where(div => div.Name == "HCLKPRS").First();
            HDSCCLKDiv PCLK0Prs = CLKDivList.Where(div => div.Name == "PCLK0PRS").First();
            HDSCCLKDiv PCLK1Prs = CLKDivList.Where(div => div.Name == "PCLK1PRS").First();
            HDSCCLKOutput HCLK = CLKOutputList.Where(op => op.Name == "HCLK(K)").First();
            HDSCCLKOutput PCLK0 = CLKOutputList.Where(op => op.Name == "PCLK0(K)").First();
            HDSCCLKOutput PCLK1 = CLKOutputList.Where(op => op.Name == "PCLK1(K)").First();

            // IsChecked.Value throws when a radio button's state is null. If none of the first
            // three buttons is checked, the source falls back to RCL.
            if (CLKSRC.RadioButton1.IsChecked.Value)
                LCClockConfig.CLKSRC = "XTH";
            else if (CLKSRC.RadioButton2.IsChecked.Value)
                LCClockConfig.CLKSRC = "PLL";
            else if (CLKSRC.RadioButton3.IsChecked.Value)
                LCClockConfig.CLKSRC = "RCH";
            else
                LCClockConfig.CLKSRC = "RCL";
            LCClockConfig.XTH = XTH.TBox.Text;
            // Any state other than button 1 checked yields RCH.
            if (PLLSRC.RadioButton1.IsChecked.Value)
                LCClockConfig.PLLSRC = "XTH";
            else
                LCClockConfig.PLLSRC = "RCH";
            // "/" becomes "PRS", so a divider text of "/4" is stored as "PRS4".
            LCClockConfig.DIVN = DIVN.CBox.Text.Replace("/", "PRS");
            // "*" becomes "MUL", so "*8" is stored as "MUL8".
            LCClockConfig.MULM = MULM.CBox.Text.Replace("*", "MUL");
            LCClockConfig.OD = OD.CBox.Text.Replace("/", "PRS");
            // These inputs are copied unchanged, with no token rewriting.
            LCClockConfig.RCH = RCH.CBox.Text;
            LCClockConfig.DIV = DIV.CBox.Text.Replace("/", "PRS");
            LCClockConfig.RCL = RCL.CBox.Text;
            LCClockConfig.HCLKPrs = HCLKPrs.CBox.Text.Replace("/", "PRS");
            LCClockConfig.PCLK0Prs = PCLK0Prs.CBox.Text.Replace("/", "PRS");
            LCClockConfig.PCLK1Prs = PCLK1Prs.CBox.Text.Replace("/", "PRS");
            // Output frequencies are taken as the text shown, without parsing or validation.
            LCClockConfig.HCLK = HCLK.TBox.Text;
            LCClockConfig.PCLK0 = PCLK0.TBox.Text;
            LCClockConfig.PCLK1 = PCLK1.TBox.Text;
            return LCClockConfig;
        }
    }
}
