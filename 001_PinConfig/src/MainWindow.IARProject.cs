/*
 * Builds the pieces of an IAR Embedded Workbench project for the selected chip footprint.
 * GetDriverFileList uses the footprint name and the enabled peripheral settings held on the window
 * to decide which low-level driver sources are needed. SetConfigFile then turns on the matching
 * LL_*_ENABLE switches in a copy of the library's configuration header. GenerateIARFile copies
 * SVD, startup, linker, flashloader, include and device source files from the driver library (DDL)
 * folder into the project folder and records their names in an IARFileNames object, which
 * GenerateIAR passes to its NVelocity templates along with the project settings and driver list.
 * The two pack helpers instead extract a .s startup file from a zipped device pack.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Functions;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;
using NVelocity.App;
using NVelocity;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns the start positions of all non-overlapping occurrences of Target in Sourcefile,
        /// in ascending order. After a hit, the search resumes just past the match. So "ab" in
        /// "abab" gives [0, 2], while "aa" in "aaa" gives only [0], because a second match would
        /// overlap the first.
        /// </summary>
        private List<int> GetListOfIndex(string Sourcefile, string Target)
        {
            List<int> result = new List<int>();
            for (int index = Sourcefile.IndexOf(Target);
            index > -1; index = Sourcefile.IndexOf(Target, index))
            {
                result.Add(index);
                index += Target.Length;
                // Ends the loop once the resume position reaches the end of the string. For "ab"
                // in "abab" the resume index becomes 4, equal to the length, so no further search
                // is made.
                if (index >= Sourcefile.Length)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the list of driver .c file names the project needs. The footprint name selects
        /// the path. For the twelve listed M4 names, a fixed core set is added and more files are
        /// appended further down according to which peripherals are enabled. HC32F002 and HC32F052
        /// derive the list from include file names and return at once. Any other name yields an
        /// empty list.
        /// </summary>
        private List<string> GetDriverFileList()
        {
            List<string> driverCList = new List<string>();
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // Core files added for the M4 family regardless of configuration. The hc32_ll.c
                // name has its dot at index 7, so SetConfigFile skips it when turning switches on.
                driverCList.Add("hc32_ll.c");
                driverCList.Add("hc32_ll_icg.c");
                driverCList.Add("hc32_ll_utility.c");
                driverCList.Add("hc32_ll_pwc.c");
                driverCList.Add("hc32_ll_sram.c");
                driverCList.Add("hc32_ll_efm.c");
                driverCList.Add("hc32_ll_clk.c");
                driverCList.Add("hc32_ll_gpio.c");
                driverCList.Add("hc32_ll_fcg.c");
                driverCList.Add("hc32_ll_aos.c");
                driverCList.Add("hc32_ll_cmp.c");
            }
            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                driverCList.Add("sysctrl.c");
                // Only configured modules contribute here. Each include file name becomes a source
                // name by cutting at its first dot, so a name like "adc.h" becomes "adc.c".
                List<ModulePins> ConfiguredModulesList = GetConfiguredIPList();
                List<string> IncludesFilesList = GetIncludeFileList(ConfiguredModulesList);

                foreach (string iter in IncludesFilesList)
                {
                    driverCList.Add(iter.Remove(iter.IndexOf(".")) + ".c");
                }
                return driverCList;
            }
            else if (selectedFootPrint.Name.Contains("HC32F052"))
            {
                // Uses the GetIncludeFileList overload without the configured-module argument,
                // then applies the same .h to .c renaming.
                List<string> IncludesFilesList = GetIncludeFileList();

                foreach (string iter in IncludesFilesList)
                {
                    driverCList.Add(iter.Remove(iter.IndexOf(".")) + ".c");
                }
                return driverCList;
            }
            else
            {
                // Footprints matching none of the names above get an empty list.
                return driverCList;
            }
            // Reached from the M4 branch, since the other branches return. Adds the interrupt
            // sources and one driver per enabled peripheral type.
            if (!selectedFootPrint.Name.Contains("HC32F002"))
            {
                driverCList.Add("hc32_ll_interrupts.c");
                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    driverCList.Add(selectedFootPrint.Name.Substring(0, 8).ToLower() + "_ll_interrupts_share.c");

                // The ADC driver is needed when any channel of ADC1, ADC2 or, on parts with a
                // third unit, ADC3 has both CbEn and En set. The flag collects this across the
                // loops so the file is added once.
                bool EnAdc = false;
                foreach (ADCCH tempAdcCH in adc1ChCongfigOb)
                {
                    if (tempAdcCH.CbEn && tempAdcCH.En)
                    {
                        EnAdc = true;
                        break;
                    }
                }
                foreach (ADCCH tempAdcCH in adc2ChCongfigOb)
                {
                    if (tempAdcCH.CbEn && tempAdcCH.En)
                    {
                        EnAdc = true;
                        break;
                    }
                }

                // ADC3 channels are consulted only for these names. HC32F460 and HC32A460 are not
                // among them, so their adc3 settings play no part.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    foreach (ADCCH tempAdcCH in adc3ChCongfigOb)
                    {
                        if (tempAdcCH.CbEn && tempAdcCH.En)
                        {
                            EnAdc = true;
                            break;
                        }
                    }
                }

                if (EnAdc)
                    driverCList.Add("hc32_ll_adc.c");

                // This loop and those that follow add their driver once and stop at the first
                // enabled instance. Two enabled USARTs, for example, still yield a single
                // hc32_ll_usart.c.
                foreach (DMAConfig tempDma in dmaCongfigOb)
                {
                    if (tempDma.En)
                    {
                        driverCList.Add("hc32_ll_dma.c");
                        break;
                    }
                }

                // Timer units of this kind count as used through CntEn, not En.
                foreach (M010TIMER4ConfigParameter iter in m010TIMER4ConfigParametersList)
                {
                    if (iter.CntEn)
                    {
                        driverCList.Add("hc32_ll_tmr4.c");
                        break;
                    }
                }

                foreach (M010TIMER6ConfigParameter iter in m010TIMER6ConfigParametersList)
                {
                    if (iter.CntEn)
                    {
                        driverCList.Add("hc32_ll_tmr6.c");
                        break;
                    }
                }

                foreach (M010TIMERAConfigParameter iter in m010TIMERAConfigParametersList)
                {
                    if (iter.CntEn)
                    {
                        driverCList.Add("hc32_ll_tmra.c");
                        break;
                    }
                }

                // Peripherals present on only some parts are guarded by a name test before their
                // settings are read. This applies to TIMER2 here, and further down to I2S, DAC,
                // CAN, MCAN, HRPWM, DVP, WDT and SWDT.
                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    foreach (M020TIMER2ConfigParameter iter in m020TIMER2ConfigParametersList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_tmr2.c");
                            break;
                        }
                    }
                }

                foreach (M010TIMER0ConfigParameter iter in m010TIMER0ConfigParametersList)
                {
                    if (iter.En)
                    {
                        driverCList.Add("hc32_ll_tmr0.c");
                        break;
                    }
                }

                foreach (M010USARTConfigParameter iter in m010USARTConfigParametersList)
                {
                    if (iter.En)
                    {
                        driverCList.Add("hc32_ll_usart.c");
                        break;
                    }
                }
                foreach (M010I2CConfigParameter iter in m010I2CConfigParametersList)
                {
                    if (iter.En)
                    {
                        driverCList.Add("hc32_ll_i2c.c");
                        break;
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    foreach (M010I2SConfigParameter iter in m010I2SConfigParametersList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_i2s.c");
                            break;
                        }
                    }
                }


                foreach (M010SPIConfigParameter iter in m010SPIConfigParametersList)
                {
                    if (iter.En)
                    {
                        driverCList.Add("hc32_ll_spi.c");
                        break;
                    }
                }

                // QSPI, RTC, DVP, WDT and SWDT are held as single objects, so their own En flag
                // decides directly.
                if (qspiConfigOb.En)
                {
                    driverCList.Add("hc32_ll_qspi.c");
                }

                if (rtcConfigOb.En)
                {
                    driverCList.Add("hc32_ll_rtc.c");
                }

                foreach (M010EMBConfigParameter iter in m010EMBConfigParametersList)
                {
                    if (iter.En)
                    {
                        driverCList.Add("hc32_ll_emb.c");
                        break;
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    foreach (M020DACConfigParameter iter in m020DACConfigParametersList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_dac.c");
                            break;
                        }
                    }
                }


                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    foreach (M010CANConfigParameter iter in m010CANConfigParametersList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_can.c");
                            break;
                        }
                    }
                }

                // MCAN is checked on a different set of names than CAN above. A footprint in
                // neither set gets no CAN-type driver.
                if (selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32A448"))
                {
                    foreach (M032MCANConfigParameter iter in m032MCANConfigParametersList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_mcan.c");
                            break;
                        }
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F334"))
                {
                    foreach (M039HRPWMCMParameter iter in m039HRPWMConfigParameterList)
                    {
                        if (iter.En)
                        {
                            driverCList.Add("hc32_ll_hrpwm.c");
                            break;
                        }
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    if (dvpConfigOb.En)
                    {
                        driverCList.Add("hc32_ll_dvp.c");
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    if (wdtConfigOb.En)
                    {
                        driverCList.Add("hc32_ll_wdt.c");
                    }
                }

                if (selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    if (swdtConfigOb.En)
                    {
                        driverCList.Add("hc32_ll_swdt.c");
                    }
                }
            }
            return driverCList;
        }

        /// <summary>
        /// Finds the configuration header in the folder at path. It takes the first .h file, in
        /// listing order, whose uppercase name contains "_CONF" and the first six characters of the
        /// footprint name; footprint "HC32F460..." matches a header named like "hc32f4xx_conf.h".
        /// The prefix is compared as-is against the uppercased file name, so it matches when the
        /// footprint name is uppercase. Returns null after logging when the folder cannot be
        /// listed, and null without logging when no file matches.
        /// </summary>
        public string GetM4ConfigFile(string path)
        {
            DirectoryInfo folder;
            FileInfo[] files;
            try
            {
                folder = new DirectoryInfo(path);
                files = folder.GetFiles();
            }
            catch (Exception e)
            {
                LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + path + ", 请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                return null;
            }

            foreach (FileInfo fileM4Template in files)
            {
                string strFile = fileM4Template.FullName;
                string fileExtension = Path.GetExtension(strFile);
                // The extension test is case-insensitive because both sides are uppercased.
                if (fileExtension.ToUpper() == ".H" && fileM4Template.Name.ToUpper().Contains("_CONF") && fileM4Template.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 6)))
                {
                    return fileM4Template.Name;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies the configuration header from sourcePath to targetPath, turning on the switches
        /// for the drivers in driverCList. Returns false when no header is found or the write
        /// fails. Read errors are not caught and reach the caller.
        /// </summary>
        public bool SetConfigFile(string sourcePath, List<string> driverCList, string targetPath)
        {
            string ConfigFile = GetM4ConfigFile(sourcePath);
            if (ConfigFile == null)
                return false;

            string FilePath = sourcePath + "\\" + ConfigFile;
            string[] allLine;

            allLine = File.ReadAllLines(FilePath, Encoding.UTF8);

            for (int i = 0; i < allLine.Length; i++)
            {
                // Only "#define LL_" lines are edited; all other lines are written back unchanged.
                if (allLine[i].Contains("#define LL_"))
                {
                    foreach (string iterator in driverCList)
                    {
                        // The switch name is derived from the driver file name. For
                        // "hc32_ll_gpio.c" the dot is at index 12, Substring(5, 7) gives
                        // "ll_gpio", and the search text becomes "LL_GPIO_ENABLE". Names with the
                        // dot at index 7 or less, such as "hc32_ll.c" or "sysctrl.c", are skipped.
                        int num = iterator.IndexOf(".");
                        if (num > 7)
                        {
                            // The second test switches on any line mentioning
                            // LL_INTERRUPTS_SHARE_ENABLE once the list holds at least one entry
                            // that passes the length check.
                            if (allLine[i].Contains(iterator.Substring(5, num - 5).ToUpper() + "_ENABLE") || allLine[i].Contains("LL_INTERRUPTS_SHARE_ENABLE"))
                            {
                                // The break stops after the first matching driver, since the line
                                // has already been switched from DDL_OFF to DDL_ON.
                                allLine[i] = allLine[i].Replace("DDL_OFF", "DDL_ON");
                                break;
                            }
                        }
                    }
                }
            }

            try
            {
                // The output keeps the source file name. WriteAllLines replaces an existing file
                // and writes UTF-8 without a byte order mark.
                File.WriteAllLines(targetPath + "\\" + ConfigFile, allLine);
            }
            catch
            {
                return false;
            }

            return true;
        }


        // 读取Pack启动文件到工程目录
        public string CopyMDKStartupFileFromPack(string packPath, string desPath)
        {
            // Opens the pack as a zip archive and looks for the first entry whose name has exactly
            // "s" after its first dot and whose full path contains "ARM". It extracts that entry
            // into desPath and returns its name, or returns null when no entry matches. The path
            // test is a case-sensitive substring match over the whole entry path.
            string startupFileName = null;

            using (FileStream fs = new FileStream(packPath, FileMode.Open, FileAccess.Read))
            {
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        string startup = entry.Name;
                        if (startup.Contains("."))
                        {
                            // The text after the first dot is compared. So "startup_x.s" matches,
                            // but "a.b.s" (giving "b.s") and "x.S" do not.
                            string extension = startup.Substring(startup.IndexOf(".") + 1);
                            if (extension == "s")
                            {
                                if (entry.FullName.Contains("ARM"))
                                {
                                    using (Stream entryStream = entry.Open())
                                    {
                                        // FileMode.Create replaces an existing file of the same
                                        // name. Returning from inside the using blocks still
                                        // disposes both streams and the archive.
                                        using (FileStream fileStream = new FileStream(desPath + "\\" + startup, FileMode.Create))
                                        {
                                            entryStream.CopyTo(fileStream);
                                            startupFileName = startup;
                                            return startupFileName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return startupFileName;
        }


        public string CopyIARStartupFileFromPack(string packPath, string desPath)
        {
            // Works like the MDK variant above but selects entries whose path contains "IAR".
            string startupFileName = null;

            using (FileStream fs = new FileStream(packPath, FileMode.Open, FileAccess.Read))
            {
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        string startup = entry.Name;
                        if (startup.Contains("."))
                        {
                            string extension = startup.Substring(startup.IndexOf(".") + 1);
                            if (extension == "s")
                            {
                                if (entry.FullName.Contains("IAR"))
                                {
                                    using (Stream entryStream = entry.Open())
                                    {
                                        using (FileStream fileStream = new FileStream(desPath + "\\" + startup, FileMode.Create))
                                        {
                                            entryStream.CopyTo(fileStream);
                                            startupFileName = startup;
                                            return startupFileName;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return startupFileName;
        }

        /// <summary>
        /// Copies the device support files the IAR project needs from the DDL into
        /// projectSettings.Location and records their names in the returned IARFileNames. Two
        /// layouts are handled: the M4 family and HC32F002. For any other footprint, only
        /// ProjectName and ProjectPath are filled in. When a folder it checks is missing, the
        /// method logs the error and returns null, even if some files were already copied.
        /// </summary>
        public IARFileNames GenerateIARFile(ProjectSettings projectSettings)
        {
            string ddlPath = projectSettings.DDLLocation;
            IARFileNames iarFileNames = new IARFileNames();
            iarFileNames.ProjectName = projectSettings.Name;
            iarFileNames.ProjectPath = projectSettings.Location;

            // HDSC芯片IAR文件生成
            if (!(selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8")) == false)
            {
                // 获取svd文件
                string temp_Path = selectedFootPrint.Name.Substring(0, 6) + "xx";
                // This branch runs when the name contains one of the twelve M4 names, since !(…)
                // == false equals the condition itself. The device folder keeps the first six
                // footprint characters plus "xx" ("HC32F460..." gives "HC32F4xx"). A448 and A4A8
                // parts sit under a different vendor folder of drivers\cmsis\Device than the rest.
                if (selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32A4A8"))
                {
                    temp_Path = "\\drivers\\cmsis\\Device\\TELVITO\\" + temp_Path;
                }
                else
                {
                    temp_Path = "\\drivers\\cmsis\\Device\\GARLATIX\\" + temp_Path;
                }

                DirectoryInfo folder;
                FileInfo[] files;
                // The SVD (in the debugger subfolder), the startup file and the linker file (in
                // the linker subfolder) are all looked up under Source\IAR of the device folder.
                string temp_SvdPath = temp_Path + "\\Source\\IAR";
                try
                {
                    folder = new DirectoryInfo(ddlPath + temp_SvdPath + "\\debugger");
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + temp_SvdPath + "\\svd, 请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                foreach (FileInfo svd in files)
                {
                    string strFile = svd.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Picks the first SVD whose uppercase name contains the first eight footprint
                    // characters and copies it to the project root, overwriting any earlier copy.
                    // If none matches, SvdName is not assigned and nothing is copied.
                    if (fileExtension.ToUpper() == ".SVD" && svd.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        iarFileNames.SvdName = svd.Name;
                        System.IO.File.Copy(strFile, projectSettings.Location + "\\" + svd.Name, true);
                        break;
                    }
                }

                //获取startup文件
                try
                {
                    folder = new DirectoryInfo(ddlPath + temp_SvdPath);
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + temp_SvdPath + "，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                foreach (FileInfo startup in files)
                {
                    string strFile = startup.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Applies the same eight-character test to the .s startup file, which is
                    // copied to the project root.
                    if (fileExtension.ToUpper() == ".S" && startup.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        iarFileNames.StartupName = startup.Name;
                        System.IO.File.Copy(strFile, projectSettings.Location + "\\" + startup.Name, true);
                        break;
                    }
                }

                //向工程目录复制flashloader需要的文件
                string flashloaderSrc = System.AppDomain.CurrentDomain.BaseDirectory + "mcus\\" + projectSettings.DeviceSeries + "\\flashloader";
                // The flashloader files come from the application's own
                // mcus\<DeviceSeries>\flashloader folder, not from the DDL. They are copied into
                // config\flashloader before that source folder is listed for the board file.
                CopyDirectory(flashloaderSrc, projectSettings.Location + "\\config\\flashloader");

                //获取board文件
                try
                {
                    folder = new DirectoryInfo(flashloaderSrc);
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + flashloaderSrc + "，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                    return null;
                }
                foreach (FileInfo board in files)
                {
                    string strFile = board.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Besides the eight-character prefix, the board file's fifteenth character
                    // (index 14, uppercased) must equal the footprint's tenth character (index 9).
                    // The extension test here is case-sensitive, and the board file is only named,
                    // not copied again.
                    if (fileExtension == ".board" && board.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)) && board.Name.ToUpper().Substring(14, 1) == selectedFootPrint.Name.Substring(9, 1))
                    {
                        iarFileNames.BoardName = board.Name;
                        break;
                    }
                }


                //获取icf文件
                try
                {
                    folder = new DirectoryInfo(ddlPath + temp_SvdPath + "\\linker");
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + temp_SvdPath + "\\linker, 请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                foreach (FileInfo ICF in files)
                {
                    string strFile = ICF.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Linker files are matched on their tenth character against the footprint's
                    // tenth character. The chosen .icf goes into config rather than the project
                    // root.
                    if (fileExtension == ".icf" && ICF.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)) && ICF.Name.ToUpper().Substring(9, 1) == selectedFootPrint.Name.Substring(9, 1))
                    {
                        iarFileNames.IcfName = ICF.Name;
                        System.IO.File.Copy(strFile, projectSettings.Location + "\\config\\" + ICF.Name, true);
                        break;
                    }
                }

                //获取Include文件
                try
                {
                    // The device Include folder is listed only to confirm it can be read; the
                    // whole folder is then copied into common.
                    folder = new DirectoryInfo(ddlPath + temp_Path + "\\Include");
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + temp_Path + "\\Include，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                CopyDirectory(ddlPath + temp_Path + "\\Include", projectSettings.Location + "\\common");

                // 更换成新的cmsis文件夹
                try
                {
                    folder = new DirectoryInfo(ddlPath + "\\drivers\\cmsis\\Include");
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\drivers\\cmsis\\Include，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                // The CMSIS core headers are copied into the same common folder, after the device
                // headers.
                CopyDirectory(ddlPath + "\\drivers\\cmsis\\Include", projectSettings.Location + "\\common");

                //复制.c文件
                try
                {
                    folder = new DirectoryInfo(ddlPath + temp_Path + "\\Source");
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + temp_Path + "\\Source，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                // The loop stops at the first .c file whose name contains the eight-character
                // prefix, so one device source is copied. InterruptsName or SystemName is set only
                // if that file's name contains "interrupts" or "system".
                foreach (FileInfo soure in files)
                {
                    string strFile = soure.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    if (fileExtension.ToLower() == ".c" && soure.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        if (soure.Name.Contains("interrupts"))
                            iarFileNames.InterruptsName = soure.Name;
                        if (soure.Name.Contains("system"))
                            iarFileNames.SystemName = soure.Name;

                        System.IO.File.Copy(strFile, projectSettings.Location + "\\common\\" + soure.Name, true);
                        break;
                    }
                }
            }
            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                // The HC32F002 layout keeps its IAR files together in mcu\EWARM, whose contents
                // are copied into the project root. Here existence is checked with Exists rather
                // than by catching an exception.
                DirectoryInfo folderDir = new DirectoryInfo(ddlPath + "\\mcu\\EWARM");
                if (!folderDir.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\mcu\\EWAR，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                CopyDirectory(ddlPath + "\\mcu\\EWARM", projectSettings.Location);

                //向工程目录复制flashloader需要的文件
                string flashloaderSrc = System.AppDomain.CurrentDomain.BaseDirectory + "mcus\\" + projectSettings.DeviceSeries + "\\flashloader";
                CopyDirectory(flashloaderSrc, projectSettings.Location + "\\config\\flashloader");

                DirectoryInfo folder;
                FileInfo[] files;
                try
                {
                    folder = new DirectoryInfo(flashloaderSrc);
                    files = folder.GetFiles();
                }
                catch (Exception e)
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + flashloaderSrc + "，请至官网(www.telvito.com.cn)下载最新的APP!", Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileExt in files)
                {
                    string strFile = fileExt.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Takes the first .board file listed in the flashloader folder, with no name
                    // matching.
                    if (fileExtension == ".board")
                    {
                        iarFileNames.BoardName = fileExt.Name;
                        break;
                    }
                }

                // Names are read from the EWARM folder without breaking, so when several .svd or
                // .s files exist the last one listed wins. These files were already copied with
                // the folder above.
                foreach (FileInfo file in folderDir.GetFiles())
                {
                    string strFile = file.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    if (fileExtension == ".svd")
                    {
                        iarFileNames.SvdName = file.Name;
                    }
                    if (fileExtension == ".s")
                    {
                        iarFileNames.StartupName = file.Name;
                    }
                }

                DirectoryInfo folderConfigDir = new DirectoryInfo(ddlPath + "\\mcu\\EWARM\\config");
                if (!folderConfigDir.Exists)
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到\\mcu\\EWAR\\config，请至官网(www.telvito.com.cn)下载最新的DDL!", Brushes.Red);
                    return null;
                }
                foreach (FileInfo file in folderConfigDir.GetFiles())
                {
                    string strFile = file.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    // Only a file named exactly "hc32f002.icf" is accepted as the linker file. Its
                    // name is recorded, but it is not copied separately here.
                    if (fileExtension == ".icf" && file.Name == "hc32f002.icf")
                    {
                        iarFileNames.IcfName = file.Name;
                    }
                }


                // mcu\common is copied into common and then scanned for the interrupts and system
                // sources; as above, the last matching name listed wins.
                DirectoryInfo folderSourceDir = new DirectoryInfo(projectSettings.DDLLocation + "\\mcu\\common");
                CopyDirectory(projectSettings.DDLLocation + "\\mcu\\common", projectSettings.Location + "\\common");
                foreach (FileInfo file in folderSourceDir.GetFiles())
                {
                    string strFile = file.FullName;
                    string fileExtension = Path.GetExtension(strFile);
                    if (fileExtension == ".c")
                    {
                        if (file.Name.Contains("interrupts"))
                            iarFileNames.InterruptsName = file.Name;
                        if (file.Name.Contains("system"))
                            iarFileNames.SystemName = file.Name;
                    }
                }
            }
            return iarFileNames;
        }

        private void GenerateIAR(string targetPath, IARFileNames iarFileNames, ProjectSettings projectSettings, List<string> driverFileList)
        {
            // M4 footprints use the m4 template set and all others the m0p set, both under
            // Template in the application folder.
            string template_Path1;
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") ||
                    selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0") ||
                    selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                template_Path1 = AppDomain.CurrentDomain.BaseDirectory + "Template\\m4\\EWARM V8";
            }
            else
            {
                template_Path1 = AppDomain.CurrentDomain.BaseDirectory + "Template\\m0p\\EWARM V8";
            }

            DirectoryInfo folder = new DirectoryInfo(template_Path1);

            // The NVelocity engine loads templates by file name from that folder. The context
            // exposes iarFileNames, projectSettings and driverFileList to the templates under
            // those same names.
            VelocityEngine velocityTest = new VelocityEngine();
            velocityTest.SetProperty("resource.loader", "file");
            velocityTest.SetProperty("file.resource.loader.path", template_Path1);
            velocityTest.Init();
            VelocityContext vc = new VelocityContext();
            vc.Put("iarFileNames", iarFileNames);
            vc.Put("projectSettings", projectSettings);
            vc.Put("driverFileList", driverFileList);

            // Every top-level file in the template folder is rendered, with subfolders ignored.
            // The output name is the project name followed by the template file name: project
            // "Demo" with a template named ".eww" gives "Demo.eww" in targetPath, replacing any
            // existing file.
            foreach (FileInfo file in folder.GetFiles())
            {
                string target_file_working = string.Format("{0}\\{1}", targetPath, projectSettings.Name + file.Name);
                NVelocity.Template t = velocityTest.GetTemplate(file.Name);
                FileStream fileStream = new FileStream(target_file_working, FileMode.Create);
                // Output is written in the GB2312 code page, not UTF-8. Closing the writer also
                // closes the underlying file stream.
                StreamWriter sw = new StreamWriter(fileStream, Encoding.GetEncoding("gb2312"));
                t.Merge(vc, sw);
                sw.Close();
                // The success message is logged once for every rendered file.
                LogInfo("IAR工程生成成功!", Brushes.Purple);
            }
        }
    }
}
