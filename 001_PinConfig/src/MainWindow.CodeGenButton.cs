/*
 * Turns the pins configured on the main window into a generated firmware project. The click
 * handler checks the selected part and the driver library folder, keeps user code from an existing
 * main.c, writes fresh main sources and then starts one worker thread for the chosen IDE. A pin
 * counts as configured when its button has the LightSeaGreen background. Its pin name and function
 * come from the button Tag, or from the matching "Label"+name TextBox, depending on
 * selectedFootPrint.Side. Each worker copies the generated sources and the needed driver .c/.h
 * files, patches the HRC and XTAL defines in the copied headers, writes the project files and
 * hands control back to the UI thread through the Dispatcher. The workers read selectedFootPrint
 * and driverCList, which the click handler fills before starting them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Diagnostics;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;
using System.Windows.Shapes;
using Line = System.Windows.Shapes.Line;
using System.Xml.Linq;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Security.AccessControl;
using System.Security;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Interop;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Collects the distinct port prefixes of every configured digital pin, in pin order. The
        /// loop walks the first selectedFootPrint.PinList.Count entries of pinList, so pinList must
        /// hold at least that many buttons. A pin counts only when its Background is the
        /// Brushes.LightSeaGreen instance itself, because Brush does not overload == and the test
        /// compares references.
        /// </summary>
        private List<string> GetConfiguredGPIOPortList()
        {
            List<string> gpioPortList = new List<string>();

            int pinNum = selectedFootPrint.PinList.Count;
            for (int i = 0; i < pinNum; i++)
            {
                Button pin = pinList[i];
                if (pin.Background == Brushes.LightSeaGreen)
                {
                    // On Side 0 the button Tag holds "name;marker" and is split on ';'. On the
                    // other sides the Tag holds only the pin name, and the analog marker sits in
                    // the label TextBox's Tag.
                    if (selectedFootPrint.Side == 0)
                    {
                        // Analog pins are left out, so a port used only by analog pins does not
                        // appear in the result.
                        if (pin.Tag.ToString().Split(';')[1] == "Anal")
                        {
                            continue;
                        }
                        // Removes the trailing digits of the pin name to get its port: "PA13"
                        // becomes "PA" and "PB3" becomes "PB". \z anchors at the very end of the
                        // string, so only the final run of digits goes.
                        string gpioPort = Regex.Replace(pin.Tag.ToString().Split(';')[0], @"\d+\z", "");
                        // Duplicate check: three configured pins on port A still give a single
                        // "PA" entry.
                        if (gpioPortList.Where(GPIOPort => GPIOPort == gpioPort).Count() <= 0)
                        {
                            gpioPortList.Add(gpioPort);
                        }
                    }
                    else
                    {
                        // First() throws when no TextBox named "Label" plus the pin's Name exists,
                        // so every configured pin on these sides needs its label.
                        TextBox label = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                        if (label.Tag.ToString() == "Anal")
                        {
                            continue;
                        }
                        // The whole Tag is the pin name here, so the entire Tag has its trailing
                        // digits removed.
                        string gpioPort = Regex.Replace(pin.Tag.ToString(), @"\d+\z", "");
                        if (gpioPortList.Where(GPIOPort => GPIOPort == gpioPort).Count() <= 0)
                        {
                            gpioPortList.Add(gpioPort);
                        }
                    }
                }
            }
            // The list is empty when no configured digital pin exists.
            return gpioPortList;
        }

        /// <summary>
        /// Builds one C text entry per configured pin function for the generated code, in pin order
        /// and without duplicates. For the parts in the long name list, each entry is a
        /// GPIO_SetFunc call, possibly preceded by setup lines. For the part in the else-if branch,
        /// each entry is a plain name such as "&lt;pin&gt;_AF_&lt;function&gt;". Parts matched by
        /// neither branch give an empty list. As a side effect, the method sets m4PC1415Selected
        /// when PC14 or PC15 carries a function.
        /// </summary>
        private List<string> GetPinFuncList()
        {
            List<string> pinFuncList = new List<string>();

            int pinNum = selectedFootPrint.PinList.Count;
            for (int i = 0; i < pinNum; i++)
            {
                Button pin = pinList[i];
                if (pin.Background == Brushes.LightSeaGreen)
                {
                    // The same name list is repeated in Button_CodeGen_Click and GeneratorIARPro,
                    // so adding a part means updating every copy.
                    if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                        selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                        selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    {
                        // An empty pinFunc means nothing is added for this pin. The chain below
                        // only fills it when the pin has a function.
                        string pinFunc = string.Empty;
                        // On Side 0 the Tag holds both parts: ';' splits off the pin name and ':'
                        // splits off the function name.
                        if (selectedFootPrint.Side == 0)
                        {
                            // GPIO and analog pins get no alternate-function call. Split(':')[1]
                            // needs a ':' in the Tag, otherwise it throws.
                            if (pin.Content.ToString().Contains("GPIO") || pin.Tag.ToString().Split(':')[1].Contains("Anal"))
                            {
                                continue;
                            }
                            // An empty text after ':' means no function was assigned, so pinFunc
                            // stays empty and the pin adds nothing.
                            if (pin.Tag.ToString().Split(':')[1] != "")
                            {
                                // Debug-capable pins get a GPIO_SetDebugPort(..., DISABLE) line in
                                // front of their GPIO_SetFunc call, so the pin is released from
                                // its debug role first. Each prefix ends with "\n    " so the call
                                // that follows starts on its own indented line.
                                if (pin.Tag.ToString().Split(';')[0] == "PA13")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWDIO, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString().Split(';')[0] == "PA14")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWCLK, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString().Split(';')[0] == "PA15")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_TDI, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString().Split(';')[0] == "PB3")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWO, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString().Split(';')[0] == "PB4")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_TRST, DISABLE);\n    ";
                                }
                                // PC14 and PC15 get a GPIO_StructInit/GPIO_Init sequence setting
                                // PIN_ATTR_DIGITAL before the function call.
                                if (pin.Tag.ToString().Split(';')[0] == "PC14")
                                {
                                    pinFunc = "(void)GPIO_StructInit(&stcGpioInit);\n    stcGpioInit.u16PinAttr = PIN_ATTR_DIGITAL;\n    (void)GPIO_Init(GPIO_PORT_C, GPIO_PIN_14, &stcGpioInit);\n    ";
                                    // This window field is set to true in this method but is not
                                    // cleared here, so it stays true once either pin is seen.
                                    m4PC1415Selected = true;
                                }
                                if (pin.Tag.ToString().Split(';')[0] == "PC15")
                                {
                                    pinFunc = "(void)GPIO_StructInit(&stcGpioInit);\n    stcGpioInit.u16PinAttr = PIN_ATTR_DIGITAL;\n    (void)GPIO_Init(GPIO_PORT_C, GPIO_PIN_15, &stcGpioInit);\n    ";
                                    m4PC1415Selected = true;
                                }
                                // For pin "PB3" with function "XYZ": Substring(1,1) gives "B".
                                // Split('/')[0] drops any second name after '/'. Substring(2)
                                // gives "3" and PadLeft makes it "03". The result is
                                // "GPIO_SetFunc(GPIO_PORT_B,GPIO_PIN_03,GPIO_FUNC_XYZ);//"
                                // followed by the button Content as a C line comment.
                                pinFunc += "GPIO_SetFunc(GPIO_PORT_" + pin.Tag.ToString().Split(';')[0].Substring(1, 1) + ",GPIO_PIN_" + pin.Tag.ToString().Split(';')[0].Split('/')[0].Substring(2).PadLeft(2, '0') + ",GPIO_FUNC_" + pin.Tag.ToString().Split(':')[1] + ");//" + pin.Content?.ToString();
                            }

                            // Entries with identical text, prefix and trailing comment included,
                            // are kept once.
                            if (pinFunc != string.Empty && pinFuncList.Where(pF => pF == pinFunc).Count() <= 0)
                            {
                                pinFuncList.Add(pinFunc);
                            }

                        }
                        else
                        {
                            // On the other sides the pin name is the whole button Tag. The label's
                            // Text and its ':'-separated Tag supply the function and the markers.
                            TextBox label = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                            // Here the analog marker is the part of the label Tag before ':', and
                            // the GPIO test reads the label Text.
                            if (label.Text.Contains("GPIO") || label.Tag.ToString().Split(':')[0] == "Anal")
                            {
                                continue;
                            }
                            if (label.Tag.ToString().Split(':')[1] != "")
                            {
                                // Same prefixes as the Side 0 branch, compared against the bare
                                // Tag.
                                if (pin.Tag.ToString() == "PA13")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWDIO, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString() == "PA14")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWCLK, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString() == "PA15")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_TDI, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString() == "PB3")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_SWO, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString() == "PB4")
                                {
                                    pinFunc = "GPIO_SetDebugPort(GPIO_PIN_TRST, DISABLE);\n    ";
                                }
                                if (pin.Tag.ToString() == "PC14")
                                {
                                    pinFunc = "(void)GPIO_StructInit(&stcGpioInit);\n    stcGpioInit.u16PinAttr = PIN_ATTR_DIGITAL;\n    (void)GPIO_Init(GPIO_PORT_C, GPIO_PIN_14, &stcGpioInit);\n    ";
                                    m4PC1415Selected = true;
                                }
                                if (pin.Tag.ToString() == "PC15")
                                {
                                    pinFunc = "(void)GPIO_StructInit(&stcGpioInit);\n    stcGpioInit.u16PinAttr = PIN_ATTR_DIGITAL;\n    (void)GPIO_Init(GPIO_PORT_C, GPIO_PIN_15, &stcGpioInit);\n    ";
                                    m4PC1415Selected = true;
                                }
                                // Same layout as the Side 0 call, but the function comes from the
                                // label Tag after ':' and the trailing comment is the label Text.
                                pinFunc += "GPIO_SetFunc(GPIO_PORT_" + pin.Tag.ToString().Substring(1, 1) + ",GPIO_PIN_" + pin.Tag.ToString().Split('/')[0].Substring(2).PadLeft(2, '0') + ",GPIO_FUNC_" + label.Tag.ToString().Split(':')[1] + ");//" + label.Text;
                            }

                            if (pinFunc != string.Empty && pinFuncList.Where(pF => pF == pinFunc).Count() <= 0)
                            {
                                pinFuncList.Add(pinFunc);
                            }
                        }
                    }
                    else if (selectedFootPrint.Name.Contains("HC32F002"))
                    {
                        // For this part each entry is a name rather than a call: "<pin>_ANALOG",
                        // "<pin>_AF_CTRIM_ETR_TOG" or "<pin>_AF_<function>".
                        if (selectedFootPrint.Side == 0)
                        {
                            // PA00 is left to GetSysCtrlFuncList, which adds RESIO for it when its
                            // label is not "RESET-B".
                            if (pin.Tag.ToString().Split(';')[0] == "PA00" || pin.Content.ToString().Contains("GPIO"))
                            {
                                continue;
                            }
                            string pinFunc;
                            if (pin.Tag.ToString().Split(';')[1].Contains("Anal"))
                            {
                                pinFunc = pin.Tag.ToString().Split(';')[0] + "_ANALOG";
                            }
                            else if (pin.Content.ToString().Contains("CTRIM"))
                            {
                                // Any function text containing CTRIM maps to one fixed name,
                                // whatever else it contains.
                                pinFunc = pin.Tag.ToString().Split(';')[0] + "_AF_CTRIM_ETR_TOG";
                            }
                            else
                            {
                                // Dashes become underscores so the result is a valid C identifier:
                                // pin "PA01" with function "TIM-CH0" gives "PA01_AF_TIM_CH0".
                                pinFunc = pin.Tag.ToString().Split(';')[0] + "_AF_" + pin.Content.ToString().Replace("-", "_");
                            }
                            // Functions whose text contains TCLK never produce an entry.
                            if (pinFuncList.Where(pF => pF == pinFunc).Count() <= 0 && !pin.Content.ToString().Contains("TCLK"))
                            {
                                // This Replace also turns dashes in the pin-name part into
                                // underscores, not only those in the function part.
                                pinFuncList.Add(pinFunc.Replace("-", "_"));
                            }
                        }
                        else
                        {
                            // Same naming as Side 0. The pin name comes from the button Tag, and
                            // the function and analog marker come from the label.
                            TextBox label = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                            if (pin.Tag.ToString() == "PA00" || label.Text.Contains("GPIO"))
                            {
                                continue;
                            }
                            string pinFunc;
                            if (label.Tag.ToString().Contains("Anal"))
                            {
                                pinFunc = pin.Tag?.ToString() + "_ANALOG";
                            }
                            else if (label.Text.Contains("CTRIM"))
                            {
                                pinFunc = pin.Tag?.ToString() + "_AF_CTRIM_ETR_TOG";
                            }
                            else
                            {
                                pinFunc = pin.Tag?.ToString() + "_AF_" + label.Text.Replace("-", "_");
                            }
                            // The TCLK exclusion and the duplicate check match the Side 0 branch.
                            if (pinFuncList.Where(pF => pF == pinFunc).Count() <= 0 && !label.Text.Contains("TCLK"))
                            {
                                pinFuncList.Add(pinFunc.Replace("-", "_"));
                            }
                        }
                    }
                }
            }
            return pinFuncList;
        }

        /// <summary>
        /// Returns the system-control names for configured pins used outside their debug or reset
        /// role, each added at most once. "SWDIO" is added for a PC07 or PD01 pin whose label lacks
        /// "SWD"; "RESIO" for a PA00 pin whose label is not exactly "RESET-B". The result has at
        /// most two entries, ordered by the first pin that triggers each.
        /// </summary>
        private List<string> GetSysCtrlFuncList()
        {
            List<string> sysCtrlFuncList = new List<string>();

            int pinNum = selectedFootPrint.PinList.Count;
            for (int i = 0; i < pinNum; i++)
            {
                Button pin = pinList[i];
                if (pin.Background == Brushes.LightSeaGreen)
                {
                    // Contains matches anywhere in the Tag, so both the Side 0 form "PC07;..." and
                    // a bare "PC07" qualify.
                    if ((pin.Tag.ToString().Contains("PC07")) || (pin.Tag.ToString().Contains("PD01")))
                    {
                        // The label is read whatever the footprint side, so these pins always need
                        // a "Label"+Name TextBox, or First() throws.
                        TextBox label = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                        if (!label.Text.Contains("SWD"))
                        {
                            string sysCtrlFunc = "SWDIO";
                            if (sysCtrlFuncList.Where(sF => sF == sysCtrlFunc).Count() <= 0)
                            {
                                sysCtrlFuncList.Add(sysCtrlFunc);
                            }
                        }
                    }

                    if (pin.Tag.ToString().Contains("PA00"))
                    {
                        TextBox label = labelList.Where(tb => tb.Name == "Label" + pin.Name).First();
                        // The comparison is exact: any other label text, including an empty one,
                        // adds RESIO.
                        if (label.Text != "RESET-B")
                        {
                            string sysCtrlFunc = "RESIO";
                            if (sysCtrlFuncList.Where(sF => sF == sysCtrlFunc).Count() <= 0)
                            {
                                sysCtrlFuncList.Add(sysCtrlFunc);
                            }
                        }
                    }
                }
            }
            return sysCtrlFuncList;
        }

        /// <summary>
        /// Rewrites the frequency part of the first ICG_RB_HRC_FREQSEL define to freqSel and writes
        /// the file back. It returns false when the read or the write fails.
        /// </summary>
        public bool SetICGHFile(string path, string freqSel)
        {
            string[] lines;
            try
            {
                // Any read failure, such as a missing file, returns false before anything is
                // written.
                lines = File.ReadAllLines(path, Encoding.UTF8);
            }
            catch
            {
                return false;
            }

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Contains("#define ICG_RB_HRC_FREQSEL"))
                {
                    // The frequency is the text between the last '_' and the last uppercase 'M' of
                    // the line. For a line ending "..._16MHZ)", b points just after the '_', e
                    // points at the 'M', and sfreqsel is "16". If the last 'M' comes before that
                    // '_', the length is negative and Substring throws.
                    int b = lines[i].LastIndexOf("_") + 1;
                    int e = lines[i].LastIndexOf("M");
                    string sfreqsel = lines[i].Substring(b, e - b);
                    // String.Replace swaps every occurrence of the old text within that line. When
                    // the values already match, the line stays as it is, but the file is still
                    // written back.
                    if (freqSel != sfreqsel)
                        lines[i] = lines[i].Replace(sfreqsel, freqSel);
                    // Only the first matching define is changed. A file without the define is
                    // rewritten unchanged and the method returns true.
                    break;
                }
            }

            try
            {
                // File.WriteAllLines without an encoding writes UTF-8 without a byte-order mark,
                // so a file that had one loses it.
                File.WriteAllLines(path, lines);
            }
            catch
            {
                return false;
            }


            return true;

        }

        /// <summary>
        /// Replaces the value between the first '(' and the first ')' of the first "#define
        /// XTAL_VALUE" line. A value "(8000000UL)" holds "8000000UL", which becomes the xtal text,
        /// such as "12000000UL". Unlike SetICGHFile, a read failure is shown in a message box
        /// before false is returned. A file without the define is written back unchanged and true
        /// is returned.
        /// </summary>
        public bool SetXTALDef(string path, string xtal)
        {
            string[] lines = new string[] { };
            try
            {
                lines = File.ReadAllLines(path, Encoding.UTF8);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "请确认DDL选择是否正确！");
                return false;
            }


            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Contains("#define XTAL_VALUE"))
                {
                    // IndexOf takes the first parentheses in the line, so the define must carry
                    // its value in the first pair.
                    int b = lines[i].IndexOf("(") + 1;
                    int e = lines[i].IndexOf(")");
                    // A line whose first ')' comes before its first '(' gives a negative length,
                    // and Substring throws.
                    string sXTAL = lines[i].Substring(b, e - b);
                    if (xtal != sXTAL)
                        lines[i] = lines[i].Replace(sXTAL, xtal);
                    // Only the first XTAL_VALUE define is changed.
                    break;
                }
            }

            try
            {
                File.WriteAllLines(path, lines);
            }
            catch
            {
                return false;
            }


            return true;

        }

        /// <summary>
        /// Reports whether the project's common folder already holds a file whose upper-cased name
        /// contains the first eight characters of the selected part name. A missing or unreadable
        /// folder counts as no match. Only the file name is upper-cased, so a part name with
        /// lowercase letters in its first eight characters never matches. A part name shorter than
        /// eight characters makes Substring throw.
        /// </summary>
        private bool SamePN(string commonPath)
        {
            bool samePN = false;
            DirectoryInfo TheCommonFolder;
            FileInfo[] cleanInfos;
            try
            {
                TheCommonFolder = new DirectoryInfo(commonPath);
                cleanInfos = TheCommonFolder.GetFiles();
            }
            catch
            {
                return false;
            }

            foreach (FileInfo info in cleanInfos)
            {
                if (info.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                {
                    samePN = true;
                    return samePN;
                }
            }
            return samePN;
        }

        /// <summary>
        /// Validates the settings, prepares the main sources and starts the worker thread for the
        /// chosen IDE. The steps run in this order: part and name checks, driver library check,
        /// project folder creation or user-code harvest, main folder reset, main generation with
        /// the saved user code, frequency conversion, template configuration, thread start. A
        /// failure before the thread start logs or shows a message and returns, leaving the button
        /// enabled.
        /// </summary>
        private void Button_CodeGen_Click(object sender, RoutedEventArgs e)
        {

            // The supported parts are the ones GetPinFuncList handles.
            if (!selectedFootPrint.Name.Contains("HC32F460") && !selectedFootPrint.Name.Contains("HC32F4A0") && !selectedFootPrint.Name.Contains("HC32F448") && !selectedFootPrint.Name.Contains("HC32M441") &&
                !selectedFootPrint.Name.Contains("HC32F4A2") && !selectedFootPrint.Name.Contains("HC32F467") && !selectedFootPrint.Name.Contains("HC32F334") && !selectedFootPrint.Name.Contains("HC32A4A0") &&
                !selectedFootPrint.Name.Contains("HC32A448") && !selectedFootPrint.Name.Contains("HC32F002") && !selectedFootPrint.Name.Contains("HC32F4A8") && !selectedFootPrint.Name.Contains("HC32A4A8") &&
                !selectedFootPrint.Name.Contains("HC32A460"))
            {
                LogInfo("暂不支持生成代码! 敬请期待!", Brushes.Red);
                return;
            }
            if (string.IsNullOrEmpty(TBox_ProjectName.Text))
            {
                LogProjectSettingErrorInfo("工程名称不能为空!", Brushes.Red);
                return;
            }

            string sfr;
            // Picks the library subfolder that holds the register description (.sfr) files for the
            // part family. A part not matched by any branch falls back to the last, general
            // folder.
            if (selectedFootPrint.Name.Contains("HC32F002") || selectedFootPrint.Name.Contains("HC32F052"))
            {
                sfr = @"\mcu\MDK";
            }
            else if (selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                sfr = @"\drivers\cmsis\Device\TELVITO\hc32a4xx\Source\ARM\sfr";
            }
            else if (selectedFootPrint.Name.Contains("HC32A4A0"))
            {
                sfr = @"\drivers\cmsis\Device\GARLATIX\hc32a4xx\Source\ARM\sfr";
            }
            else if (selectedFootPrint.Name.Contains("HC32M441"))
            {
                sfr = @"\drivers\cmsis\Device\GARLATIX\hc32m4xx\Source\ARM\sfr";
            }
            else if (selectedFootPrint.Name.Contains("HC32F334"))
            {
                sfr = @"\drivers\cmsis\Device\GARLATIX\hc32f3xx\Source\ARM\sfr";
            }
            else
            {
                sfr = @"\drivers\cmsis\Device\GARLATIX\hc32f4xx\Source\ARM\sfr";
            }
            DirectoryInfo TheFolder;
            FileInfo[] cleanInfos;
            try
            {
                // An invalid or missing path throws here and is reported as a wrong driver
                // library.
                TheFolder = new DirectoryInfo(TBox_DDLLocation.Text + sfr);
                cleanInfos = TheFolder.GetFiles();
            }
            catch
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + sfr + ", 请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return;
            }
            bool samePN = false;
            // The library matches only if one of its files has the .SFR extension (compared
            // case-insensitively) and the first eight characters of the part name in its
            // upper-cased file name.
            foreach (FileInfo info in cleanInfos)
            {
                string StrPath = info.FullName;     //获取文件的绝对路径
                string fileExtension = System.IO.Path.GetExtension(StrPath);    //获取文件类型
                if (fileExtension.ToUpper() == ".SFR")
                {
                    if (info.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        samePN = true;
                        break;
                    }
                }
            }
            if (!samePN)
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return;
            }

            string projectPath;
            string commonPath;
            // Project layout: <location>\<name>\<IDE>\common and
            // <location>\<name>\<IDE>\source\main.c, with <IDE> taken from the combo box text.
            projectPath = TBox_ProjectLocation.Text + "\\" + TBox_ProjectName.Text;
            commonPath = projectPath + "\\" + CBox_ProjectIDE.Text + "\\common";

            string mainFileName = projectPath + "\\" + CBox_ProjectIDE.Text + "\\source\\main.c";

            // fileName is the part name up to its first '-', and itemName drops its last four
            // characters: "ABCDEFGHIJKL-Q" gives "ABCDEFGHIJKL" and "ABCDEFGH". The name must
            // contain '-', and fileName must have at least four characters, or Substring throws.
            string fileName = selectedFootPrint.Name.Substring(0, selectedFootPrint.Name.IndexOf("-"));
            string itemName = fileName.Substring(0, fileName.Length - 4);
            // Stays empty for a new project, so SetUserCodes then has nothing to restore.
            List<UserCode> userCodeList = new List<UserCode>();
            DirectoryInfo projectDirectoryInfo = new DirectoryInfo(projectPath);
            if (projectDirectoryInfo.Exists == false)
            {
                try
                {
                    projectDirectoryInfo.Create();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "请更换一个可写的目录！");
                    return;
                }
            }
            else
            {
                // User code is taken from the old main.c only when the existing project was made
                // for the same part, so code written for another part is not carried over.
                if (SamePN(commonPath))
                {
                    if (File.Exists(mainFileName))
                    {
                        userCodeList = GetUserCodes(mainFileName);
                    }
                }
            }

            string mainPath = projectPath + "\\" + "main";
            DirectoryInfo mainDirectoryInfo = new DirectoryInfo(mainPath);
            if (mainDirectoryInfo.Exists == false)
            {
                try
                {
                    mainDirectoryInfo.Create();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "请更换一个可写的目录！");
                    return;
                }
            }
            else
            {
                // An existing main folder is emptied file by file while its subfolders are kept.
                // Any delete failure stops the whole generation.
                var filePaths = Directory.GetFiles(mainPath);
                foreach (var file in filePaths)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "请以管理员身份运行该程序或更换一个可写的目录！");
                        return;
                    }
                }
            }

            string coreType = string.Empty;
            string cpuFreq = string.Empty;
            // Writes the fresh main sources into mainPath and returns, through the out parameters,
            // the core type and the CPU frequency text used in the project settings.
            GenerateMain(mainPath, out coreType, out cpuFreq);

            // Must run after GenerateMain, because it puts the saved user code into the newly
            // written main.c.
            SetUserCodes(mainPath + "\\main.c", userCodeList);

            try
            {
                cpuFreq = (Convert.ToDouble(cpuFreq) * 1e+6).ToString();
            }
            catch
            {
                cpuFreq = "8000000";
            }

            // This field is read later by the worker thread, which copies these .c files and
            // derives the .h names from them.
            driverCList = GetDriverFileList();
            string templateFilePath = string.Empty;
            // The template source folder lies under the application folder: the default template
            // tree, or the selected scheme's when isScheme is set, ending in itemName.
            if (!isScheme)
                templateFilePath = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\Source\\" + itemName;
            else
                templateFilePath = AppDomain.CurrentDomain.BaseDirectory + "scheme\\Template\\" + selectedScheme + "\\Source\\" + itemName;
            // Only the parts in this list need the template configuration step. The part in
            // GetPinFuncList's else-if branch skips it.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // A false result means the template folder is missing from the application's
                // install directory.
                if (!SetConfigFile(templateFilePath, driverCList, mainPath))
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + templateFilePath + "，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                    return;
                }
            }

            // Each IDE choice starts its own generator on a new thread with the same settings
            // except the target folder. The button stays disabled until the worker re-enables it.
            // Combo text matching none of the three starts nothing.
            if (CBox_ProjectIDE.Text == "Eclipse")
            {
                ProjectSettings proSettings = new ProjectSettings(
                     TBox_ProjectName.Text, projectPath + "\\Eclipse",
                     TBox_DDLLocation.Text, projectPath, fileName, itemName, coreType, cpuFreq);

                // A new Thread is a foreground thread by default, so the process keeps running
                // until a started generation ends, even after the window closes.
                Thread genEclipseProThread = new Thread(GeneratorEclipsePro);
                genEclipseProThread.Start(proSettings);
                Button_CodeGen.IsEnabled = false;
            }
            else if (CBox_ProjectIDE.Text == "MDK")
            {
                ProjectSettings proSettings = new ProjectSettings(
                    TBox_ProjectName.Text, projectPath + "\\MDK",
                    TBox_DDLLocation.Text, projectPath, fileName, itemName, coreType, cpuFreq);

                Thread genMDKProThread = new Thread(GeneratorMDKPro);
                genMDKProThread.Start(proSettings);
                Button_CodeGen.IsEnabled = false;
            }
            else if (CBox_ProjectIDE.Text == "EWARM V8")
            {
                ProjectSettings proSettings = new ProjectSettings(
                    TBox_ProjectName.Text, projectPath + "\\EWARM V8",
                    TBox_DDLLocation.Text, projectPath, fileName, itemName, coreType, cpuFreq);

                Thread genIARProThread = new Thread(GeneratorIARPro);
                genIARProThread.Start(proSettings);
                Button_CodeGen.IsEnabled = false;
            }
        }
        /// <summary>
        /// 删除指定目录下全部文件和子目录
        /// </summary>
        /// <param name="strPath">目录全路径</param>
        private void deleteDirFiles(string strPath)
        {
            // The strPath folder itself is kept. Subfolders are removed recursively first, then
            // the files. The first exception shows its message and skips everything not yet
            // deleted, and the caller carries on as if it had succeeded.
            try
            {
                if (Directory.GetDirectories(strPath).Length != 0)
                {
                    foreach (string directory in Directory.GetDirectories(strPath))

                    {

                        Directory.Delete(directory, true);

                    }
                }
                if (Directory.GetFiles(strPath).Length != 0)
                {
                    foreach (string file in Directory.GetFiles(strPath))

                    {

                        File.Delete(file);

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Worker for the third IDE choice, running on its own thread. It rebuilds pro.Location
        /// from scratch, copies the generated main sources and the needed driver sources and
        /// headers from the library, patches the HRC and XTAL defines, writes the project files,
        /// and then queues the final step on the UI thread.
        /// </summary>
        private void GeneratorIARPro(Object proSettings)
        {
            ProjectSettings pro = proSettings as ProjectSettings;

            string location = pro.Location;    //工程目录
            DirectoryInfo folder = new DirectoryInfo(location);
            // An existing project folder is emptied first, so no file from an earlier generation
            // remains.
            if (folder.Exists == false)
            {
                folder.Create();
            }
            else
            {                   //需要先清空已存在的IAR工程
                deleteDirFiles(location);
            }
            string DDLocation = pro.DDLLocation;
            DirectoryInfo driverFolder = new DirectoryInfo(DDLocation);
            // The library root is checked before any driver copying.
            if (!driverFolder.Exists)
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return;
            }

            // Copies the main folder written by the click handler into the project folder.
            CopyDirectory(pro.SourceLocation, "main", location);

            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // For the parts in the list, each name in driverCList is copied from the low-level
                // driver src folder, and a header of the same base name is copied from inc.
                string driverIncPath = DDLocation + "\\drivers\\hc32_ll_driver\\src";
                DirectoryInfo driverPath = new DirectoryInfo(driverIncPath);
                if (!driverPath.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\drivers\\hc32_ll_driver\\src，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return;
                }
                CopyFiles(driverIncPath, driverCList, location + "\\driver\\src");

                List<string> hFileList = new List<string>();
                // Header names follow the sources: "gpio.c" becomes "gpio.h". Remove cuts at the
                // first '.', so each name must contain one, or Remove throws.
                foreach (var driverC in driverCList)
                    hFileList.Add(driverC.Remove(driverC.IndexOf(".")) + ".h");
                // The def header is always added for these parts, whatever drivers are chosen.
                hFileList.Add("hc32_ll_def.h");

                string driverSrcPath = DDLocation + "\\drivers\\hc32_ll_driver\\inc";
                DirectoryInfo driverIncDir = new DirectoryInfo(driverSrcPath);
                if (!driverIncDir.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\drivers\\hc32_ll_driver\\inc，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return;
                }
                CopyFiles(driverSrcPath, hFileList, location + "\\driver\\inc");

                // The HRC value is written into the copied ICG header, so this must come after the
                // header copy above.
                if (!SetICGHFile(location + "\\driver\\inc\\hc32_ll_icg.h", pro.HRC))
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + location + "\\driver\\inc\\hc32_ll_icg.h，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                    return;
                }
            }
            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                // The part in this branch uses the library's driver\src and driver\inc folders and
                // gets no extra def header and no HRC patch.
                string driverIncPath = DDLocation + "\\driver\\src";
                DirectoryInfo driverPath = new DirectoryInfo(driverIncPath);
                if (!driverPath.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\driver\\src，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return;
                }
                CopyFiles(driverIncPath, driverCList, location + "\\driver\\src");

                List<string> hFileList = new List<string>();
                foreach (var driverC in driverCList)
                    hFileList.Add(driverC.Remove(driverC.IndexOf(".")) + ".h");

                string driverSrcPath = DDLocation + "\\driver\\inc";
                DirectoryInfo driverIncDir = new DirectoryInfo(driverSrcPath);
                if (!driverIncDir.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\driver\\inc，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return;
                }
                CopyFiles(driverSrcPath, hFileList, location + "\\driver\\inc");
            }


            // A null result stops the worker before the XTAL patch and before the project is
            // written.
            var ewpInfo = GenerateIARFile(pro);
            if (ewpInfo == null)
                return;

            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // The system header is "system_" plus the lower-cased first eight characters of
                // the part name, and its XTAL value becomes pro.XTAL followed by "UL". This step
                // comes after GenerateIARFile, so the header must exist by then.
                if (!SetXTALDef(location + "\\common\\system_" + selectedFootPrint.Name.Substring(0, 8).ToLower() + ".h", pro.XTAL + "UL"))
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + location + "\\common\\system_" + selectedFootPrint.Name.Substring(0, 8).ToLower() + ".h，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                    return;
                }
            }
            // Writes the project files from ewpInfo, the settings and the same driver list that
            // was copied.
            GenerateIAR(location, ewpInfo, pro, driverCList);
            // UI controls belong to the UI thread, so the last step is queued through the
            // Dispatcher at SystemIdle priority. It re-enables the button and offers to open the
            // project folder.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new System.Action(
            () =>
            {
                try
                {
                    Button_CodeGen.IsEnabled = true;
                    // The folder path is rebuilt from the text boxes at this moment, not taken
                    // from pro, and the shell opens it.
                    if (MessageBox.Show("IAR工程生成成功！打开工程目录？", "SolleDex", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(TBox_ProjectLocation.Text + "\\" + TBox_ProjectName.Text + "\\" + CBox_ProjectIDE.Text) { UseShellExecute = true });
                }
                catch
                {
                    // A failure while opening the folder is ignored.
                    return;
                }
            }
            ));


        }

        /// <summary>
        /// Runs on a worker thread, as GeneratorIARPro does: sources and drivers first, then the
        /// MDK files from the library, the XTAL define, the project from the templates.
        /// </summary>
        private void GeneratorMDKPro(Object proSettings)
        {
            ProjectSettings pro = proSettings as ProjectSettings;
            // CopyProjectSources logs its own error, so returning here just ends the worker.
            if (!CopyProjectSources(pro))
                return;

            // The XTAL patch runs only after GenerateMDKFile succeeds, the same order
            // GeneratorIARPro uses.
            var mdkInfo = GenerateMDKFile(pro);
            if (mdkInfo == null || !SetProjectXTALDef(pro))
                return;
            // Writes the project from mdkInfo, the settings and the shared driver list.
            GenerateMDK(pro.Location, mdkInfo, pro, driverCList);
            // Same hand-back to the UI thread as in GeneratorIARPro.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new System.Action(
            () =>
            {
                try
                {
                    Button_CodeGen.IsEnabled = true;
                    if (MessageBox.Show("MDK工程生成成功！打开工程目录？", "SolleDex", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(TBox_ProjectLocation.Text + "\\" + TBox_ProjectName.Text + "\\" + CBox_ProjectIDE.Text) { UseShellExecute = true });
                }
                catch
                {
                    return;
                }
            }
            ));
        }

        /// <summary>
        /// Runs on a worker thread, as GeneratorIARPro does. GenerateGCCFile only names the
        /// HC32F002 files, so its GCC folder and common sources are copied here, as GenerateIARFile
        /// copies the EWARM folder.
        /// </summary>
        private void GeneratorEclipsePro(Object proSettings)
        {
            ProjectSettings pro = proSettings as ProjectSettings;
            if (!CopyProjectSources(pro))
                return;

            // Copies go into pro.Location and its common subfolder before GenerateGCCFile runs.
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                CopyDirectory(pro.DDLLocation + "\\mcu\\Eclipse", pro.Location);
                CopyDirectory(pro.DDLLocation + "\\mcu\\common", pro.Location + "\\common");
            }
            var gccInfo = GenerateGCCFile(pro);
            if (gccInfo == null || !SetProjectXTALDef(pro))
                return;
            // Unlike the other two project writers, this one gets no driver list.
            GenerateEclipse(pro.Location, gccInfo, pro);
            // Same hand-back to the UI thread as in GeneratorIARPro.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, new System.Action(
            () =>
            {
                try
                {
                    Button_CodeGen.IsEnabled = true;
                    if (MessageBox.Show("Eclipse工程生成成功！打开工程目录？", "SolleDex", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(TBox_ProjectLocation.Text + "\\" + TBox_ProjectName.Text + "\\" + CBox_ProjectIDE.Text) { UseShellExecute = true });
                }
                catch
                {
                    return;
                }
            }
            ));
        }

        /// <summary>
        /// The first half of GeneratorIARPro for the MDK and Eclipse projects: clears or creates
        /// the project folder, copies the generated sources and the needed driver .c/.h files and
        /// patches the HRC define. Returns false after logging when the library is incomplete.
        /// </summary>
        private bool CopyProjectSources(ProjectSettings pro)
        {
            string location = pro.Location;    //工程目录
            DirectoryInfo folder = new DirectoryInfo(location);
            // Same folder reset as GeneratorIARPro: created when missing, otherwise emptied.
            if (folder.Exists == false)
                folder.Create();
            else
                deleteDirFiles(location);
            string DDLocation = pro.DDLLocation;
            if (!new DirectoryInfo(DDLocation).Exists)
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return false;
            }

            // Copies the main folder written by the click handler into the project folder.
            CopyDirectory(pro.SourceLocation, "main", location);

            string driverSrcPath, driverIncPath;
            List<string> hFileList = new List<string>();
            // Header names are derived by cutting each source name at its first '.' and adding
            // ".h", so every name must contain a dot.
            foreach (var driverC in driverCList)
                hFileList.Add(driverC.Remove(driverC.IndexOf(".")) + ".h");
            // The part checked here keeps its drivers in driver\src and driver\inc. The other
            // parts use the low-level driver tree plus the def header.
            if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                driverSrcPath = "\\driver\\src";
                driverIncPath = "\\driver\\inc";
            }
            else
            {
                driverSrcPath = "\\drivers\\hc32_ll_driver\\src";
                driverIncPath = "\\drivers\\hc32_ll_driver\\inc";
                hFileList.Add("hc32_ll_def.h");
            }
            // Both folders must exist. If either is missing, the method stops before any driver
            // file is copied.
            if (!Directory.Exists(DDLocation + driverSrcPath) || !Directory.Exists(DDLocation + driverIncPath))
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + driverSrcPath + "或" + driverIncPath + "，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return false;
            }
            // Sources go to driver\src and headers to driver\inc under the project folder.
            CopyFiles(DDLocation + driverSrcPath, driverCList, location + "\\driver\\src");
            CopyFiles(DDLocation + driverIncPath, hFileList, location + "\\driver\\inc");

            // The && short-circuits, so the HRC patch is skipped for the part checked above and
            // runs only on headers already copied.
            if (!selectedFootPrint.Name.Contains("HC32F002") && !SetICGHFile(location + "\\driver\\inc\\hc32_ll_icg.h", pro.HRC))
            {
                LogProjectSettingErrorInfo("程序不完整，未找到" + location + "\\driver\\inc\\hc32_ll_icg.h，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The XTAL step of GeneratorIARPro: the M4 parts get the XTAL value in the copied system
        /// header. Returns false after logging when the header is missing.
        /// </summary>
        private bool SetProjectXTALDef(ProjectSettings pro)
        {
            // That part has no XTAL define step, so this method always succeeds for it.
            if (selectedFootPrint.Name.Contains("HC32F002"))
                return true;
            // A part name starting "ABCDEFGH" gives "<location>\common\system_abcdefgh.h".
            string systemH = pro.Location + "\\common\\system_" + selectedFootPrint.Name.Substring(0, 8).ToLower() + ".h";
            if (!SetXTALDef(systemH, pro.XTAL + "UL"))
            {
                LogProjectSettingErrorInfo("程序不完整，未找到" + systemH + "，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                return false;
            }
            return true;
        }
    }
}
