/*
 * Builds Keil MDK and Eclipse/GCC project folders for the footprint held in selectedFootPrint, and
 * carries user-written code from an old main.c into a new one. GenerateMDKFile and GenerateGCCFile
 * copy device files out of the DDL folder named in ProjectSettings, plus a .pack from the
 * application's mcus folder, and record the chosen file names in an MDKFileNames or GCCFileNames
 * object. GenerateMDK and GenerateEclipse then render every template in a template folder through
 * NVelocity with that object in the context, so the file-name step must run first. GetUserCodes
 * saves the text between USER CODE BEGIN/END markers and SetUserCodes puts it back into a
 * regenerated file.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NVelocity;
using NVelocity.App;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Returns the file names an MDK template needs, or null as soon as a required DDL or
        /// application folder cannot be listed; copies made before that point stay on disk. A
        /// footprint that matches neither branch gets back an object with only ProjectName and
        /// ProjectPath filled in. The code reads selectedFootPrint.Name with Substring(0, 8) and
        /// Substring(9, 1), so names in the first branch must have at least ten characters.
        /// </summary>
        public MDKFileNames GenerateMDKFile(ProjectSettings projectSettings)
        {
            string dDLLocation = projectSettings.DDLLocation;
            MDKFileNames mDKFileNames = new MDKFileNames();
            mDKFileNames.ProjectName = projectSettings.Name;
            mDKFileNames.ProjectPath = projectSettings.Location;

            // Twelve footprint prefixes share one DDL layout, under
            // drivers\cmsis\Device\<vendor>\<six-character prefix>xx. The same prefix list is
            // repeated in GenerateMDK, GenerateGCCFile and GenerateEclipse, so a new family must
            // be added to all four.
            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {

                mDKFileNames.Vendor = "GARLATIX";

                // Two of the twelve families keep their device files under a second vendor folder.
                // Vendor and relativeDevicePath must name the same folder, so these two checks
                // must stay in step.
                if (selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    mDKFileNames.Vendor = "TELVITO";

                // Keeps the first six characters of the footprint name and appends "xx", so a name
                // starting "ABCDEF12" gives the folder "ABCDEFxx".
                string relativeDevicePath = selectedFootPrint.Name.Substring(0, 6) + "xx";

                if (selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    relativeDevicePath = @"\drivers\cmsis\Device\TELVITO\" + relativeDevicePath;
                else
                    relativeDevicePath = @"\drivers\cmsis\Device\GARLATIX\" + relativeDevicePath;

                DirectoryInfo dirInfo;
                FileInfo[] arrayFileInfo;

                // The sfr, startup and flashloader files all sit under the ARM folder of the
                // device path. Every path below is built by plain string concatenation onto
                // dDLLocation, which must therefore not end with a backslash.
                string ARMpath = relativeDevicePath + @"\Source\ARM";


                // The .pack file comes from the application's own install folder, not from the
                // DDL, so its error message points at the application rather than the driver
                // library.
                string mcuPath = AppDomain.CurrentDomain.BaseDirectory
                    + @"mcus\" + projectSettings.DeviceSeries;



                // GetFiles throws when the folder does not exist. The catch-all turns any failure
                // into a red log line and a null result.
                try
                {
                    dirInfo = new DirectoryInfo(mcuPath);
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + mcuPath + "，请至官网(www.vendor.example)下载最新的APP!", System.Windows.Media.Brushes.Red);
                    return null;
                }


                // Only the first .pack found is used, and the extension test ignores case. If no
                // pack exists, PackID is left unset and the method carries on.
                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToUpper() == ".PACK")
                    {
                        mDKFileNames.PackID = fileInfo.Name;
                        break;
                    }
                }

                // From here on, every DDL file is chosen by requiring that the upper-cased file
                // name contains the first eight characters of the footprint name. The footprint
                // prefix is not upper-cased, so it must already be in capitals to match anything.
                string sfrPath = dDLLocation + ARMpath + @"\sfr";
                try
                {
                    dirInfo = new DirectoryInfo(sfrPath);
                    arrayFileInfo = dirInfo.GetFiles();


                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + ARMpath + @"\sfr, 请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToUpper() == ".SFR" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        mDKFileNames.SfrName = fileInfo.Name;
                        // The sfr file is copied to the project root, overwriting any earlier
                        // copy. Only its name is kept for the template.
                        File.Copy(fullName, projectSettings.Location + @"\" + fileInfo.Name, true);
                        break;
                    }
                }

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + ARMpath);
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + ARMpath + "，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    // The first .s startup file that matches the prefix is copied beside the sfr
                    // file and becomes StartupName.
                    if (fileExtension.ToUpper() == ".S" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        mDKFileNames.StartupName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\" + fileInfo.Name, true);
                        break;
                    }
                }



                // This listing, and the two that follow it before a CopyDirectory, only checks
                // that the folder exists, so a missing folder is reported rather than copied. The
                // file array it returns is replaced before it is read.
                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + relativeDevicePath + @"\Include");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + relativeDevicePath + @"\Include，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                // The device headers and then the CMSIS core headers both go into the project's
                // common folder. The two sources are merged there.
                CopyDirectory(dDLLocation + relativeDevicePath + @"\Include", projectSettings.Location + @"\common");

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + @"\drivers\cmsis\Include");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + @"\drivers\cmsis\Include，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                CopyDirectory(dDLLocation + @"\drivers\cmsis\Include", projectSettings.Location + @"\common");

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + relativeDevicePath + @"\Source");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + relativeDevicePath + @"\Source，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                // Only the first .c file that matches the prefix is copied into common, after
                // which the loop stops. InterruptsName or SystemName is set only when that single
                // file's name contains the matching word.
                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToLower() == ".c" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        if (fileInfo.Name.Contains("interrupts"))
                            mDKFileNames.InterruptsName = fileInfo.Name;
                        if (fileInfo.Name.Contains("system"))
                            mDKFileNames.SystemName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\common\" + fileInfo.Name, true);
                        break;
                    }
                }

                // The flashloader folder supplies the .FLM names; only the names are recorded, and
                // no file is copied from here.
                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + ARMpath + @"\flashloader");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + ARMpath + @"\flashloader，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                // The tenth character of the footprint name chooses the flash size token to look
                // for in each flashloader file name. For example, a name whose tenth character is
                // 'E' in a family checked by that branch selects the file containing "512K".
                // Because every file is tested and each match overwrites the last, the last
                // matching file in listing order wins.
                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        && selectedFootPrint.Name.Substring(9, 1) == "C")
                    {
                        if (fileInfo.Name.Contains("256K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        // In every size branch, any file whose name contains "_otp" also sets
                        // FlmOtpName, again keeping the last match.
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if ((selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32A460"))
                        && selectedFootPrint.Name.Substring(9, 1) == "E")
                    {
                        if (fileInfo.Name.Contains("512K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467"))
                        && selectedFootPrint.Name.Substring(9, 1) == "G")
                    {
                        if (fileInfo.Name.Contains("1M"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if ((selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32A4A0") || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
                        && selectedFootPrint.Name.Substring(9, 1) == "I")
                    {
                        if (fileInfo.Name.Contains("2M"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                        && selectedFootPrint.Name.Substring(9, 1) == "A")
                    {
                        if (fileInfo.Name.Contains("128K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if ((selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441") || selectedFootPrint.Name.Contains("HC32A448"))
                        && selectedFootPrint.Name.Substring(9, 1) == "C")
                    {
                        if (fileInfo.Name.Contains("256K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if (selectedFootPrint.Name.Contains("HC32F334")
                        && selectedFootPrint.Name.Substring(9, 1) == "A")
                    {
                        if (fileInfo.Name.Contains("128K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else if (selectedFootPrint.Name.Contains("HC32F334")
                        && selectedFootPrint.Name.Substring(9, 1) == "8")
                    {
                        if (fileInfo.Name.Contains("64K"))
                            mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                        if (fileInfo.Name.Contains("_otp"))
                            mDKFileNames.FlmOtpName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                    else
                    {
                        mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));

                    }
                }
            }

            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                DirectoryInfo hc32f002DirInfo = new DirectoryInfo(dDLLocation + @"\mcu\MDK");
                foreach (FileInfo fileInfo in hc32f002DirInfo.GetFiles())
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);
                    // The extension checks here are case-sensitive and the loop does not stop at
                    // the first hit. Each .sfr or .s file is copied, and the last one of each kind
                    // names the project's file.
                    if (fileExtension == ".sfr")
                    {
                        mDKFileNames.SfrName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\" + fileInfo.Name, true);
                    }

                    if (fileExtension == ".s")
                    {
                        mDKFileNames.StartupName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\" + fileInfo.Name, true);
                    }
                }

                // The whole mcu\common folder is copied into the project's common folder. The loop
                // below only records names: any .c file containing "interrupts" or "system" sets
                // the matching field.
                DirectoryInfo hc32f002FileInfo = new DirectoryInfo(projectSettings.DDLLocation + @"\mcu\common");
                CopyDirectory(projectSettings.DDLLocation + @"\mcu\common", projectSettings.Location + @"\common");
                foreach (FileInfo fileInfo in hc32f002FileInfo.GetFiles())
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);
                    if (fileExtension == ".c")
                    {
                        if (fileInfo.Name.Contains("interrupts"))
                            mDKFileNames.InterruptsName = fileInfo.Name;
                        if (fileInfo.Name.Contains("system"))
                            mDKFileNames.SystemName = fileInfo.Name;

                    }
                }

                DirectoryInfo mdkConfigDirInfo = new DirectoryInfo(projectSettings.DDLLocation + @"\mcu\MDK\config");
                foreach (FileInfo fileInfo in mdkConfigDirInfo.GetFiles())
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);
                    // Only an upper-case ".FLM" extension counts, and its name is stored without
                    // the extension. The last such file listed wins.
                    if (fileExtension == ".FLM")
                    {
                        mDKFileNames.FlmName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf("."));
                    }
                }
            }

            return mDKFileNames;
        }

        /// <summary>
        /// Renders each file in the chosen MDK template folder into targetPath, using the names
        /// from GenerateMDKFile. mdkFileNames must not be null, since templates read it through the
        /// context.
        /// </summary>
        private void GenerateMDK(string targetPath, MDKFileNames mdkFileNames, ProjectSettings projectSettings, List<string> driverFileList)
        {
            // This folder is the default, and it also serves any footprint in neither family
            // branch below.
            string projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m0p\MDK";

            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                // With isScheme set, the MDK template comes from the scheme folder named by
                // selectedScheme instead of the generic m4 template.
                if (isScheme)
                    projectPath = AppDomain.CurrentDomain.BaseDirectory + @"scheme\Template\" + selectedScheme + @"\MDK";
                else
                    projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m4\MDK";
            }

            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m0p\MDK";
            }


            DirectoryInfo dirInfo = new DirectoryInfo(projectPath);

            // The file resource loader is rooted at the template folder. This lets GetTemplate
            // below take a bare file name taken from the same folder listing.
            VelocityEngine velocityEngine = new VelocityEngine();
            //使用file加载模板
            velocityEngine.SetProperty("resource.loader", (object)"file");
            //模板的路径
            velocityEngine.SetProperty("file.resource.loader.path", (object)projectPath);

            velocityEngine.Init();

            // Templates reach the data through these three keys, so renaming a key breaks every
            // template that uses it.
            VelocityContext context = new VelocityContext();
            //内容填充
            context.Put("mDKFileNames", mdkFileNames);
            context.Put("projectSettings", projectSettings);
            context.Put("driverFileList", driverFileList);
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // .ini files keep their template name, and every other template gets the project
                // name put in front. For project "Demo", template "a.uvprojx" becomes "Demo" +
                // "a.uvprojx" = "Demoa.uvprojx".
                string targetFile = string.Format("{0}\\{1}", targetPath, fileInfo.Extension == ".ini" ? fileInfo.Name : projectSettings.Name + fileInfo.Name);

                NVelocity.Template template = velocityEngine.GetTemplate(fileInfo.Name);
                // FileMode.Create replaces any existing output file. The MDK files are written in
                // GB2312, unlike the Eclipse files below.
                FileStream fileStream = new FileStream(targetFile, FileMode.Create);
                StreamWriter stringWriter = new StreamWriter(fileStream, Encoding.GetEncoding("gb2312"));
                template.Merge(context, stringWriter);
                // Closing the writer flushes the merged text and also closes the underlying
                // FileStream.
                stringWriter.Close();
                // The success message is logged once for each template file written, not once for
                // the whole project.
                LogInfo("MDK工程生成成功!", System.Windows.Media.Brushes.Purple);
            }
        }

        /// <summary>
        /// Returns the Dname of the device whose IROM1 memory is largest in the pdsc, or an empty
        /// string when none is found. For example, sizes 0x40000 and 0x80000 give the second
        /// device's name.
        /// </summary>
        public string GetPyocdDeviceNameFromPdsc(Stream pdscStream)
        {
            System.Xml.XmlDocument pdscDoc = new System.Xml.XmlDocument();
            // With no resolver, the document loader does not fetch external DTDs or entities
            // referenced by the pdsc.
            pdscDoc.XmlResolver = null;
            pdscDoc.Load(pdscStream);

            // Selects memory elements directly under each device, so ParentNode below is the
            // device element that carries Dname.
            System.Xml.XmlNodeList deviceNodeList = pdscDoc.SelectNodes(@"//package/devices/family/subFamily/device/memory");
            uint maxSizeOfIRAM1 = 0;
            string deviceName = string.Empty;
            foreach (System.Xml.XmlNode device in deviceNodeList)
            {
                if (device.Attributes["id"].Value == "IROM1")
                {
                    // Base 16 parsing accepts values written with or without a "0x" prefix. A
                    // missing id or size attribute, or a bad number, throws.
                    uint sizeOfIRAM1 = Convert.ToUInt32(device.Attributes["size"].Value, 16);
                    // The comparison is strict, so when two devices have the same size the first
                    // one listed keeps the result.
                    if (sizeOfIRAM1 > maxSizeOfIRAM1)
                    {
                        maxSizeOfIRAM1 = sizeOfIRAM1;
                        deviceName = device.ParentNode.Attributes["Dname"].Value;
                    }
                }
            }

            return deviceName;
        }

        /// <summary>
        /// Opens a .pack file as a zip archive and returns the device name from the first entry
        /// whose name contains ".pdsc". It returns an empty string when the archive has no such
        /// entry.
        /// </summary>
        public string GetPdscFileFromPack(string packPath)
        {
            using (FileStream packFile = new FileStream(packPath, FileMode.Open, FileAccess.Read))
            {
                using (System.IO.Compression.ZipArchive archive = new System.IO.Compression.ZipArchive(packFile, System.IO.Compression.ZipArchiveMode.Read))
                {
                    foreach (System.IO.Compression.ZipArchiveEntry file in archive.Entries)
                    {
                        string filename = file.Name;
                        if (filename.Contains(".pdsc"))
                        {
                            // The entry stream is read inside the using blocks, before the archive
                            // and file are closed by the return.
                            return GetPyocdDeviceNameFromPdsc(file.Open());
                        }
                    }

                    return string.Empty;
                }

            }
        }

        /// <summary>
        /// Returns the file names an Eclipse/GCC template needs, or null when a required folder
        /// cannot be listed. It mirrors GenerateMDKFile but copies into a GCC subfolder and also
        /// records the linker script, SVD, J-Link name and pyOCD name.
        /// </summary>
        public GCCFileNames GenerateGCCFile(ProjectSettings projectSettings)
        {
            string dDLLocation = projectSettings.DDLLocation;
           
            GCCFileNames gCCFileNames = new GCCFileNames();
            gCCFileNames.ProjectName = projectSettings.Name;
            gCCFileNames.ProjectPath = projectSettings.Location;


            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                string relativeDevicePath = selectedFootPrint.Name.Substring(0, 6) + "xx";

                if (selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32A4A8"))
                    relativeDevicePath = @"\drivers\cmsis\Device\TELVITO\" + relativeDevicePath;
                else
                    relativeDevicePath = @"\drivers\cmsis\Device\GARLATIX\" + relativeDevicePath;

                DirectoryInfo dirInfo;
                FileInfo[] arrayFileInfo;

                string GCCPath = relativeDevicePath + @"\Source\GCC";

                // The .settings folder is copied before any DDL check. A later failure therefore
                // still leaves it in the project folder.
                CopyDirectory(AppDomain.CurrentDomain.BaseDirectory + @"mcus\.settings", projectSettings.Location + @"\.settings");

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + @"\drivers\cmsis\Include");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + @"\drivers\cmsis\Include，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                // GCC projects keep the CMSIS core headers in CMSIS\Core\Include rather than in
                // common.
                CopyDirectory(dDLLocation + @"\drivers\cmsis\Include", projectSettings.Location + @"\CMSIS\Core\Include");

                // The GCC folder must exist before the pack, startup, linker and svd files are
                // copied into it.
                dirInfo = new DirectoryInfo(projectSettings.Location + @"\GCC");
                if (!dirInfo.Exists)
                    dirInfo.Create();

                string mcuPath = AppDomain.CurrentDomain.BaseDirectory
                    + @"mcus\" + projectSettings.DeviceSeries;

                try
                {
                    dirInfo = new DirectoryInfo(mcuPath);
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("程序不完整，未找到" + mcuPath + "，请至官网(www.vendor.example)下载最新的APP!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToUpper() == ".PACK")
                    {
                        gCCFileNames.PackName = fileInfo.Name;

                        // The pyOCD device name is read from inside the pack before it is copied,
                        // and it stays empty if the pack has no pdsc.
                        gCCFileNames.PyocdDeviceName = GetPdscFileFromPack(fullName);

                        File.Copy(fullName, projectSettings.Location + @"\GCC\" + fileInfo.Name, true);
                        break;
                    }
                }


                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + GCCPath);
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + GCCPath + "，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToUpper() == ".S" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        gCCFileNames.StartupName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\GCC\" + fileInfo.Name, true);
                        break;
                    }
                }

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + GCCPath + @"\linker");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + GCCPath + @"\linker, 请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    // A linker script must match both the eight-character prefix and the size
                    // letter. Character 9 of the upper-cased file name is compared with character
                    // 9 of the footprint name, so a script name shorter than ten characters that
                    // passes the prefix test throws.
                    if (fileExtension == ".ld" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8))
                        && fileInfo.Name.ToUpper().Substring(9,1) == selectedFootPrint.Name.Substring(9, 1))
                    {
                        gCCFileNames.LdName = fileInfo.Name;
                        // The J-Link device name is simply the first eight characters of the
                        // footprint name.
                        gCCFileNames.JLinkDeviceName = selectedFootPrint.Name.Substring(0, 8);

                        File.Copy(fullName, projectSettings.Location + @"\GCC\" + fileInfo.Name, true);

                        break;
                    }
                }

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + GCCPath + @"\svd");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + GCCPath + @"\svd, 请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    if (fileExtension.ToUpper() == ".SVD" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        gCCFileNames.SvdName = fileInfo.Name;
                        File.Copy(fullName, projectSettings.Location + @"\GCC\" + fileInfo.Name, true);
                        break;
                    }
                }

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + relativeDevicePath + @"\Include");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + relativeDevicePath + @"\Include，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                CopyDirectory(dDLLocation + relativeDevicePath + @"\Include", projectSettings.Location + @"\common");

                try
                {
                    dirInfo = new DirectoryInfo(dDLLocation + relativeDevicePath + @"\Source");
                    arrayFileInfo = dirInfo.GetFiles();
                }
                catch
                {
                    LogProjectSettingErrorInfo("驱动库(DDL)不正确，未找到" + relativeDevicePath + @"\Source，请至官网(www.vendor.example)下载最新的DDL!", System.Windows.Media.Brushes.Red);
                    return null;
                }

                foreach (FileInfo fileInfo in arrayFileInfo)
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);

                    // Only the first matching .c file is copied into common. No name is recorded
                    // for it, because the GCC templates do not receive it through gCCFileNames.
                    if (fileExtension.ToLower() == ".c" && fileInfo.Name.ToUpper().Contains(selectedFootPrint.Name.Substring(0, 8)))
                    {
                        File.Copy(fullName, projectSettings.Location + @"\common\" + fileInfo.Name, true);
                        break;
                    }
                }
            }

            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                DirectoryInfo hc32f002DirInfo = new DirectoryInfo(dDLLocation + @"\mcu\Eclipse\GCC");
                foreach (FileInfo fileInfo in hc32f002DirInfo.GetFiles())
                {
                    string fullName = fileInfo.FullName;
                    string fileExtension = Path.GetExtension(fullName);
                    switch (fileExtension)
                    {
                        case ".svd":
                            gCCFileNames.SvdName = fileInfo.Name;
                            break;
                        case ".ld":
                            gCCFileNames.LdName = fileInfo.Name;
                            // The J-Link name is the linker script name up to its first dot, so
                            // "abc.ld" gives "abc".
                            gCCFileNames.JLinkDeviceName = fileInfo.Name.Substring(0, fileInfo.Name.IndexOf("."));
                            break;
                        case ".S":
                            gCCFileNames.StartupName = fileInfo.Name;
                            break;
                        case ".pack":
                            gCCFileNames.PackName = fileInfo.Name; 
                            gCCFileNames.PyocdDeviceName = GetPdscFileFromPack(fullName);
                            break;
                        default:
                            break;
                    }
                }
            }
            return gCCFileNames;
        }

        /// <summary>
        /// Renders every file in the chosen Eclipse template folder into targetPath with
        /// gCCFileNames and projectSettings in the context. Unlike GenerateMDK, it has no scheme
        /// template path.
        /// </summary>
        private void GenerateEclipse(string targetPath, GCCFileNames gCCFileNames, ProjectSettings projectSettings)
        {
            string projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m0p\Eclipse";

            if (selectedFootPrint.Name.Contains("HC32F460") || selectedFootPrint.Name.Contains("HC32F4A0") || selectedFootPrint.Name.Contains("HC32F448") || selectedFootPrint.Name.Contains("HC32M441")
                || selectedFootPrint.Name.Contains("HC32F4A2") || selectedFootPrint.Name.Contains("HC32F467") || selectedFootPrint.Name.Contains("HC32A460") || selectedFootPrint.Name.Contains("HC32A4A0")
                || selectedFootPrint.Name.Contains("HC32A448") || selectedFootPrint.Name.Contains("HC32F334") || selectedFootPrint.Name.Contains("HC32F4A8") || selectedFootPrint.Name.Contains("HC32A4A8"))
            {
                projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m4\Eclipse";
            }

            else if (selectedFootPrint.Name.Contains("HC32F002"))
            {
                projectPath = AppDomain.CurrentDomain.BaseDirectory + @"Template\m0p\Eclipse";
            }


            DirectoryInfo dirInfo = new DirectoryInfo(projectPath);

            VelocityEngine velocityEngine = new VelocityEngine();
            //使用file加载模板
            velocityEngine.SetProperty("resource.loader", (object)"file");
            //模板的路径
            velocityEngine.SetProperty("file.resource.loader.path", (object)projectPath);

            velocityEngine.Init();

            VelocityContext context = new VelocityContext();
            //内容填充
            context.Put("gCCFileNames", gCCFileNames);
            context.Put("projectSettings", projectSettings);
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                string debugFileName;
                // Launch configurations get the project name and a space in front. For project
                // "Demo", "Debug.launch" becomes "Demo Debug.launch", while every other template
                // keeps its own name.
                if (fileInfo.Name.Contains("Debug.launch"))
                {
                    debugFileName = gCCFileNames.ProjectName + " " + fileInfo.Name;
                }
                else
                {
                    debugFileName = fileInfo.Name;
                }
                string targetFile = string.Format("{0}\\{1}", targetPath, debugFileName);

                NVelocity.Template template = velocityEngine.GetTemplate(fileInfo.Name);
                FileStream fileStream = new FileStream(targetFile, FileMode.Create);
                // Eclipse output is written as UTF-8, while the MDK output above uses GB2312.
                StreamWriter stringWriter = new StreamWriter(fileStream, Encoding.GetEncoding("UTF-8"));
                template.Merge(context, stringWriter);
                stringWriter.Close();
                LogInfo("Eclipse工程生成成功!", System.Windows.Media.Brushes.Purple);
            }
        }

        public List<UserCode> GetUserCodes(string mainPath)
        {
            List<UserCode> userCodes = new List<UserCode>();
            string headBegin = "/* USER CODE BEGIN";
            string headEnd = "/* USER CODE END";
            List<string> lines = new List<string>();
            string[] mains = { };
            try
            {
                mains = File.ReadAllLines(mainPath, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogInfo(ex.Message + "未找到main.c！", System.Windows.Media.Brushes.Red);

                return null;
            }

            for (int i = 0; i < mains.Length; i++)
            {
                if (mains[i].Contains(headBegin))
                {
                    string name = mains[i].Substring(mains[i].IndexOf(headBegin) + headBegin.Length);
                    for (int j = i + 1; j < mains.Length; j++)
                    {
                        if (mains[j].Contains(headEnd) && mains[j].Substring(mains[j].IndexOf(headEnd) + headEnd.Length) == name)
                        {
                            userCodes.Add(new UserCode(name, lines));
                            lines = new List<string>();
                            // Moving i to the END line means the outer loop's i++ resumes after
                            // the block, so marker-like text inside it is not scanned again.
                            i = j;
                            break;
                        }
                        // Lines are gathered until the matching END is found. The END line itself
                        // is not included.
                        lines.Add(mains[j]);
                    }

                }
            }
            return userCodes;
        }

        /// <summary>
        /// Writes saved user code blocks back into a regenerated main.c and reports whether the
        /// rewrite was saved. It returns false when the file cannot be read or written.
        /// </summary>
        public bool SetUserCodes(string mainPath, List<UserCode> userCodes)
        {
            bool is_set_success = false;
            string headBegin = "/* USER CODE BEGIN";
            List<string> lines = new List<string>();
            try
            {
                lines = File.ReadAllLines(mainPath, Encoding.UTF8).ToList();
            }
            catch (Exception ex)
            {
                LogInfo(ex.Message + "未找到main.c！", System.Windows.Media.Brushes.Red);
                return is_set_success;
            }

            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].Contains(headBegin))
                {
                    string userName = lines[i].Substring(lines[i].IndexOf(headBegin) + headBegin.Length);
                    // Blocks are matched by the same marker key that GetUserCodes used. When two
                    // saved blocks share a key, the first one is used.
                    if (userCodes.Where(u => u.Name == userName).Count() > 0)
                    {
                        UserCode userCode = userCodes.Where(u => u.Name == userName).First();
                        // A saved block holding one empty line is left out, so the file keeps
                        // whatever the template put between the markers.
                        if (userCode.Lines.Count == 1 && userCode.Lines[0] == "") continue;
                        // The saved lines go in directly after the BEGIN line, and then the single
                        // line that originally followed the marker is removed. This assumes the
                        // new file has one line between BEGIN and END.
                        lines.InsertRange(i + 1, userCode.Lines);
                        lines.RemoveAt(i + 1 + userCode.Lines.Count());
                        i = i + 1 + userCode.Lines.Count();

                    }
                }
            }

            try
            {
                // WriteAllLines uses its default UTF-8 encoding, while the file was read as UTF-8
                // with Encoding.UTF8.
                File.WriteAllLines(mainPath, lines);
            }
            catch
            {
                return is_set_success;
            }
            is_set_success = true;
            return is_set_success;

        }
    }
}
