using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.Serialization;
using PinConfig;
using Xunit;

namespace Tests.PinConfig
{
    /// <summary>
    /// The part data shipped in 001_PinConfig/src/FP and IP, checked against the rules the program's
    /// code rests on. FP files go through the same XmlSerializer(typeof(FootPrint)) path as
    /// GetFootPrintFromFPXml. IP files are read as XML: ModulePins sets a WPF brush in its
    /// constructor, so XmlSerializer(typeof(ModuleList)) cannot run here.
    /// </summary>
    public class ShippedDataTests
    {
        static string SrcDir([CallerFilePath] string sourceFile = "")
        {
            foreach (string start in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(sourceFile) })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string src = Path.Combine(dir.FullName, "001_PinConfig", "src");
                    if (Directory.Exists(Path.Combine(src, "FP"))) return src;
                }
            }
            throw new DirectoryNotFoundException("001_PinConfig/src/FP not found");
        }

        public static IEnumerable<object[]> FPFiles() =>
            Directory.GetFiles(Path.Combine(SrcDir(), "FP")).OrderBy(f => f).Select(f => new object[] { Path.GetFileName(f) });

        public static IEnumerable<object[]> IPFiles() =>
            Directory.GetFiles(Path.Combine(SrcDir(), "IP")).OrderBy(f => f).Select(f => new object[] { Path.GetFileName(f) });

        static FootPrint LoadFP(string file)
        {
            using (var fs = new FileStream(Path.Combine(SrcDir(), "FP", file), FileMode.Open, FileAccess.Read))
                return (FootPrint)new XmlSerializer(typeof(FootPrint)).Deserialize(fs);
        }

        static XElement LoadIP(string series) => XElement.Load(Path.Combine(SrcDir(), "IP", series + ".xml"));

        [Theory]
        [MemberData(nameof(FPFiles))]
        public void FootPrintFile_LoadsWithPartNameSidesAndPinNamesTheDrawingCodeNeeds(string file)
        {
            FootPrint fp = LoadFP(file);

            // "-" before the package (Split('-')[1]) and 12 characters before it: fileName minus its
            // last 4 characters is the 8-character series (itemName, DeviceSeries, mcus\<series>).
            Assert.Equal(12, fp.Name.IndexOf('-'));
            Assert.True(fp.PinList.Count > 0);
            int n = fp.PinList.Count;
            switch (fp.Side)
            {
                case 2: Assert.True(n % 2 == 0, "Set2SideFP rejects an odd pin count"); break;
                case 4: Assert.True(n % 4 == 0, "Set4SideFP rejects a count that is not a multiple of 4"); break;
                case 14: Assert.Equal(14, n); break;
                case 0:
                case -1:
                    // Grid pins are found only as row letter + column number inside SideNum x SideNumx.
                    string[] rows = { "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M", "N", "P", "R" };
                    int cols = fp.Side == 0 ? fp.SideNum : fp.SideNumx;
                    var cells = rows.Take(fp.SideNum).SelectMany(r => Enumerable.Range(1, cols).Select(c => r + c)).ToList();
                    Assert.All(fp.PinList, p => Assert.Contains(p.Index, cells));
                    break;
                default: Assert.Fail("SetFootPrint draws nothing for Side " + fp.Side); break;
            }
            // Index becomes a WPF element name (Button.Name, "ContextMenu" + Index, "Label" + Index).
            Assert.All(fp.PinList, p => Assert.Matches("^[A-Za-z_][A-Za-z0-9_]*$", p.Index));
            Assert.Equal(n, fp.PinList.Select(p => p.Index).Distinct().Count());
            // A pin can be un-assigned only through a signal named Reset.
            Assert.All(fp.PinList.Where(p => p.SignalList.Count > 0), p => Assert.Contains(p.SignalList, s => s.Name == "Reset"));
        }

        [Theory]
        [MemberData(nameof(IPFiles))]
        public void ModuleListFile_HasTheShapeTheTreeCodeReads(string file)
        {
            XElement root = XElement.Load(Path.Combine(SrcDir(), "IP", file));

            Assert.Equal("ModuleList", root.Name.LocalName);
            // TBoxPn_TextChanged picks the module list whose Name is the part's 8-character series.
            Assert.Equal(Path.GetFileNameWithoutExtension(file), (string)root.Attribute("Name"));
            Assert.NotEmpty(root.Elements("Module"));
            Assert.All(root.Elements(), m => Assert.Equal("Module", m.Name.LocalName));
            // Only a top-level module (no ParentName) opens a panel.
            Assert.All(root.Elements("Module"), m => Assert.Null(m.Attribute("ParentName")));
            foreach (XElement node in root.Descendants().Where(e => e.Parent != root))
            {
                Assert.Equal("ModulePins", node.Name.LocalName);
                Assert.Equal((string)node.Parent.Attribute("Name"), (string)node.Attribute("ParentName"));
            }
            // IPConfigObListIni names the comparator rows "CMPx", "CMPx_1".. from this module: as
            // it stands on the 460 families, with "x" added on the others (MainWindow.IPConfigObList.cs:965-992).
            foreach (XElement cmp in root.Elements("Module").Where(m => ((string)m.Attribute("Name")).StartsWith("CMP")))
                Assert.Equal(file.Contains("460") ? "CMPx" : "CMP", (string)cmp.Attribute("Name"));
        }

        [Fact]
        public void EveryUserCodeSectionOfAMainTemplate_HoldsOneLine()
        {
            // SetUserCodes (MainWindow.MDKAndEclipseProjects.cs) puts the saved lines after each BEGIN marker of the
            // new main.c and removes the one line that followed it; with none there it removes END.
            var mains = Directory.GetFiles(Path.Combine(SrcDir(), "Template"), "main.c", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(Path.Combine(SrcDir(), "scheme", "Template"), "main.c", SearchOption.AllDirectories));
            foreach (string main in mains)
            {
                string[] lines = File.ReadAllLines(main);
                for (int i = 0; i < lines.Length; i++)
                    if (lines[i].Contains("/* USER CODE BEGIN"))
                        Assert.True(i + 2 < lines.Length && lines[i + 2].Contains("/* USER CODE END"), main + ":" + (i + 1));
            }
        }

        [Theory]
        [MemberData(nameof(FPFiles))]
        public void EverySignalOfAPin_HasALeafForThatPinInItsModuleTree(string file)
        {
            FootPrint fp = LoadFP(file);
            List<XElement> modules = LoadIP(fp.Name.Substring(0, 8)).Elements("Module").ToList();

            foreach (Pin pin in fp.PinList)
            {
                foreach (Signal signal in pin.SignalList.Where(s => s.Name != "Reset"))
                {
                    XElement function;
                    if (signal.Name.Contains("GPIO"))
                    {
                        // GrandModule, then the port group whose name is the longest prefix of the
                        // pin text, then the GPIO_Input/GPIO_Output node (MainWindow.PinMenu.cs:480-518).
                        XElement module = modules.FirstOrDefault(m => m.Elements().Elements().Any(f => (string)f.Attribute("Name") == signal.Name));
                        Assert.True(module != null, pin.Index + ": no module holds " + signal.Name);
                        XElement port = module.Elements()
                            .Where(p => pin.Content.StartsWith((string)p.Attribute("Name")))
                            .OrderByDescending(p => ((string)p.Attribute("Name")).Length).FirstOrDefault();
                        Assert.True(port != null, pin.Index + ": no port group for " + pin.Content);
                        function = port.Elements().FirstOrDefault(f => (string)f.Attribute("Name") == signal.Name);
                    }
                    else
                    {
                        // ParentModule, then the function node (MainWindow.PinMenu.cs:528-538).
                        XElement module = modules.FirstOrDefault(m => m.Elements().Any(f => (string)f.Attribute("Name") == signal.Name));
                        Assert.True(module != null, pin.Index + ": no module holds " + signal.Name);
                        function = module.Elements().First(f => (string)f.Attribute("Name") == signal.Name);
                    }
                    Assert.True(function != null, pin.Index + ": no node " + signal.Name);
                    Assert.True(function.Elements().Any(leaf => (string)leaf.Attribute("Name") == pin.Index),
                        signal.Name + " has no leaf " + pin.Index + " (First() throws when the pin is assigned)");
                }
            }

            // And every leaf names a pin that carries the signal of its node.
            foreach (XElement leaf in modules.Descendants().Where(e => !e.HasElements && e.Parent.Name.LocalName == "ModulePins"))
            {
                string signal = (string)leaf.Attribute("ParentName");
                Pin pin = fp.PinList.FirstOrDefault(p => p.Index == (string)leaf.Attribute("Name"));
                Assert.True(pin != null && pin.SignalList.Any(s => s.Name == signal), "leaf " + leaf.Attribute("Name") + " under " + signal);
            }
        }

        [Fact]
        public void HC32F002Part_HasThePC07PD01DebugPairAndTheSPIModuleTheCodeLooksUp()
        {
            // GenerateMain (MainWindow.GenerateMain.cs:1641) always reads the SPI rows that
            // L022IPParameterIni adds to the object made from the module named "SPI".
            Assert.Contains(LoadIP("HC32F002").Elements("Module"), m => (string)m.Attribute("Name") == "SPI");
            // MenuItem_Pin_Click (MainWindow.PinMenu.cs:267-330) looks up PD01 when PC07 is set and
            // PC07 when PD01 is set, and their SWD-CLK / SWD-IO menu items, with First().
            foreach (string file in Directory.GetFiles(Path.Combine(SrcDir(), "FP"), "HC32F002*"))
            {
                FootPrint fp = LoadFP(Path.GetFileName(file));
                Pin pc07 = fp.PinList.FirstOrDefault(p => p.Content == "PC07");
                Pin pd01 = fp.PinList.FirstOrDefault(p => p.Content == "PD01");
                Assert.Equal(pc07 == null, pd01 == null);
                if (pc07 == null) continue;
                Assert.Equal(pc07.SignalList.Any(s => s.Name == "SWD_IO"), pd01.SignalList.Any(s => s.Name == "SWD_CLK"));
            }
        }
    }
}
