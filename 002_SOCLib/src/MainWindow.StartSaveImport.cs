/*
 * Sets up the main window, saves the confirmed scheme's settings to XML or Excel and reads them
 * back, handles the scheme tree, zoom and drag of the scheme diagram, and draws the secondary-side
 * UI curve on the spec page. The constructor fills the part-number box, builds the scheme tree and
 * hooks the drag handlers. Wnd_Loaded then imports the newest " para.xml" file beside the
 * executable, if one exists. Import and a double click both confirm a scheme through SelectScheme,
 * which calls SchParaInit, and then build every page through ShowSchParameters. Import writes the
 * saved values only after SelectScheme, so they land in the lists that SchParaInit prepared.
 * GetUserConfig is the one builder of the saved content and both save formats use it, so it needs
 * selectedSchemeD to be set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.IO.Ports;
using System.Xml.Linq;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Path = System.Windows.Shapes.Path;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        #region 系统配置变量
        //hw contrl rectangle
        private Rectangle ctrlFrameRec = new Rectangle();

        /// <summary>
        /// Diagram elements of the control page, one list per element kind; the hw, mcu and scheme
        /// groups below repeat the same set for their own pages.
        /// </summary>
        private List<GARLATIXMosfet> ctrlMosfetList = new List<GARLATIXMosfet>();
        private List<GARLATIXInductance> ctrlInductanceList = new List<GARLATIXInductance>();
        private List<GARLATIXTransformer> ctrlTransformerList = new List<GARLATIXTransformer>();
        private List<GARLATIXCapacity> ctrlCapacityList = new List<GARLATIXCapacity>();
        private List<GARLATIXCoil> ctrlCoilList = new List<GARLATIXCoil>();
        private List<GARLATIXLabelBox> ctrlLabelBoxList = new List<GARLATIXLabelBox>();
        private List<GARLATIXTriangel> ctrlTriangleList = new List<GARLATIXTriangel>();
        private List<GARLATIXSigama> ctrlSigamaList = new List<GARLATIXSigama>();
        private List<GARLATIXFilter> ctrlFilterList = new List<GARLATIXFilter>();
        private List<TextBlock> ctrlTextBlockList = new List<TextBlock>();
        private List<Polygon> ctrlArrowLineList = new List<Polygon>();
        private List<Path> ctrlPathList = new List<Path>();
        private List<Ellipse> ctrlEllipseList = new List<Ellipse>();
        /// <summary>
        /// Control-page parameter rows. GetUserConfig writes them under an element named after this
        /// collection's Name, with one attribute per row. The attribute is named after the row Name
        /// up to its first '/' and holds Value. ImportIPConfig reads them back with the same '/'
        /// cut.
        /// </summary>
        private GARLATIXOb<IPParameter> dabctrlIPConfigOb = new GARLATIXOb<IPParameter>();
        //hw rectangle
        private Rectangle hwFrameRec = new Rectangle();

        private List<GARLATIXMosfet> hwMosfetList = new List<GARLATIXMosfet>();
        private List<GARLATIXInductance> hwInductanceList = new List<GARLATIXInductance>();
        private List<GARLATIXTransformer> hwTransformerList = new List<GARLATIXTransformer>();
        private List<GARLATIXCapacity> hwCapacityList = new List<GARLATIXCapacity>();
        private List<GARLATIXCoil> hwCoilList = new List<GARLATIXCoil>();
        private List<GARLATIXLabelBox> hwLabelBoxList = new List<GARLATIXLabelBox>();
        private List<GARLATIXTriangel> hwTriangleList = new List<GARLATIXTriangel>();
        private List<GARLATIXSigama> hwlSigamaList = new List<GARLATIXSigama>();
        private List<Polygon> hwArrowLineList = new List<Polygon>();
        private List<Path> hwPathList = new List<Path>();
        private List<Ellipse> hwEllipseList = new List<Ellipse>();
        private List<TextBlock> hwTextBlockList = new List<TextBlock>();
        /// <summary>
        /// HW-page parameter rows. They are saved and imported like the control rows: the attribute
        /// name is cut at the first '/' and only Value is kept.
        /// </summary>
        private GARLATIXOb<IPParameter> dabHWIPConfigOb = new GARLATIXOb<IPParameter>();
        //mcu rectangle
        private Rectangle mcuFrameRec = new Rectangle();

        private List<GARLATIXMosfet> mcuMosfetList = new List<GARLATIXMosfet>();
        private List<GARLATIXInductance> mcuInductanceList = new List<GARLATIXInductance>();
        private List<GARLATIXTransformer> mcuTransformerList = new List<GARLATIXTransformer>();
        private List<GARLATIXCapacity> mcuCapacityList = new List<GARLATIXCapacity>();
        private List<GARLATIXCoil> mcuCoilList = new List<GARLATIXCoil>();
        private List<GARLATIXLabelBox> mcuLabelBoxList = new List<GARLATIXLabelBox>();
        private List<GARLATIXTriangel> mcuTriangleList = new List<GARLATIXTriangel>();
        private List<GARLATIXSigama> mculSigamaList = new List<GARLATIXSigama>();
        private List<Polygon> mcuArrowLineList = new List<Polygon>();
        private List<Path> mcuPathList = new List<Path>();
        private List<Ellipse> mcuEllipseList = new List<Ellipse>();
        private List<TextBlock> mcuTextBlockList = new List<TextBlock>();
        /// <summary>
        /// MCU-page parameter rows. The attribute name is cut at the first '|', and the attribute
        /// holds "Value|ValueBuf|ValueBufBuf", so none of these three values may contain '|' if it
        /// is to come back into the same field.
        /// </summary>
        private GARLATIXOb<IPParameter> dabMCUIPConfigOb = new GARLATIXOb<IPParameter>();
        private Dictionary<string, string> dabADCDic = new Dictionary<string, string>();
        private ObservableCollection<string> adc1PortOB = new ObservableCollection<string>();
        private ObservableCollection<string> adc12PortOB = new ObservableCollection<string>();
        private ObservableCollection<string> adc123PortOB = new ObservableCollection<string>();
        private ObservableCollection<string> adc3PortOB = new ObservableCollection<string>();
        private ObservableCollection<string> hrpwmOB = new ObservableCollection<string>();
        private ObservableCollection<string> hrpwmACDC1LOB = new ObservableCollection<string>();
        private ObservableCollection<string> hrpwmACDC2LOB = new ObservableCollection<string>();
        private ObservableCollection<string> embInputOB = new ObservableCollection<string>();
        private ObservableCollection<string> embPort1In1OB = new ObservableCollection<string>();
        private ObservableCollection<string> embPort1In2OB = new ObservableCollection<string>();
        private ObservableCollection<string> embPort1In3OB = new ObservableCollection<string>();
        private ObservableCollection<string> embPort1In4OB = new ObservableCollection<string>();
        private ObservableCollection<string> embPort1In5OB = new ObservableCollection<string>();
        private ObservableCollection<string> embCmp1OB = new ObservableCollection<string>();
        private ObservableCollection<string> embCmp2OB = new ObservableCollection<string>();
        private ObservableCollection<string> embCmp3OB = new ObservableCollection<string>();
        private ObservableCollection<string> adc1PinOB = new ObservableCollection<string>();
        private ObservableCollection<string> adc2PinOB = new ObservableCollection<string>();
        private ObservableCollection<string> adc3PinOB = new ObservableCollection<string>();
        private ObservableCollection<string> eevOB = new ObservableCollection<string>();
        private ObservableCollection<string> eev1OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev2OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev3OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev4OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev5OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev6OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev7OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev8OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev9OB = new ObservableCollection<string>();
        private ObservableCollection<string> eev10OB = new ObservableCollection<string>();
        /// <summary>
        /// Interrupt and other rows. They are saved as "Value|ValueBuf" under a name cut at the
        /// first '|'; ImportIPConfig would also accept a third part into ValueBufBuf.
        /// </summary>
        private GARLATIXOb<IPParameter> dabOtherConfigOb = new GARLATIXOb<IPParameter>();
        private ObservableCollection<string> hrpwmIntOB = new ObservableCollection<string>();
        private ObservableCollection<string> timer0IntOB = new ObservableCollection<string>();
        private ObservableCollection<string> timeraIntOB = new ObservableCollection<string>();
        private ObservableCollection<string> timer6IntOB = new ObservableCollection<string>();
        private ObservableCollection<string> adcIntOB = new ObservableCollection<string>();

        #endregion

        #region 工具栏变量

        //工具栏目录
        public string proLoc = string.Empty;
        /// <summary>
        /// Import sets proLoc and ddlLoc from ProjectSettings. GetUserConfig, however, saves the
        /// text of textBox_ProLoc and textBox_DDLLoc, not these fields.
        /// </summary>
        public string ddlLoc = string.Empty;

        #endregion

        #region 方案配置变量

        //sch rectangle
        private Rectangle scheFrameRec = new Rectangle();

        private List<GARLATIXMosfet> scheMosfetList = new List<GARLATIXMosfet>();
        private List<GARLATIXInductance> scheInductanceList = new List<GARLATIXInductance>();
        private List<GARLATIXTransformer> scheTransformerList = new List<GARLATIXTransformer>();
        private List<GARLATIXCapacity> scheCapacityList = new List<GARLATIXCapacity>();
        private List<GARLATIXCoil> scheCoilList = new List<GARLATIXCoil>();
        private List<GARLATIXLabelBox> scheLabelBoxList = new List<GARLATIXLabelBox>();
        private List<GARLATIXTriangel> scheTriangleList = new List<GARLATIXTriangel>();
        private List<GARLATIXSigama> schlSigamaList = new List<GARLATIXSigama>();
        private List<Polygon> scheArrowLineList = new List<Polygon>();
        private List<Path> schePathList = new List<Path>();
        private List<Ellipse> scheEllipseList = new List<Ellipse>();
        private List<Ellipse> schePointList = new List<Ellipse>();
        private List<TextBlock> schTextBlockList = new List<TextBlock>();
        //参数配置
        private Rectangle paraFrameRec = new Rectangle();

        private List<Polygon> paraArrowLineList = new List<Polygon>();
        private List<Path> paraPathList = new List<Path>();
        private List<TextBlock> paraTextBlockList = new List<TextBlock>();

        #endregion

        #region 全局变量

        //specification parameters
        private ObservableCollection<SchemeParameter> dabSpecParameters = new ObservableCollection<SchemeParameter>();
        //选择的方案
        private Scheme selectedScheme = null;
        /// <summary>
        /// The confirmed scheme, set by a double click or by Import through SelectScheme and shown
        /// in red. selectedScheme follows single clicks in the tree. Saving refuses to run while
        /// this field is null, because GetUserConfig reads its ID.
        /// </summary>
        private Scheme selectedSchemeD = null;
        /// <summary>
        /// Running sum of Zoom steps since the last fit. Zoom clamps it at -60 and
        /// Button_ZoomFit_Click resets it to 0.
        /// </summary>
        private int totalScale = 0;
        /// <summary>
        /// Drag state shared by the three canvas handlers in MoveCanvasContent. DragStart is the
        /// pointer position at the last move, not at the press.
        /// </summary>
        private bool Dragging = false;
        private Point DragStart;
        /// <summary>
        /// The only part number offered in CombBox_PN.
        /// </summary>
        private string selectedMCU = "HC32F334KATI-LQFP64";

        #endregion


        #region 初始化配置，每次启动软件时调用

        /// <summary>
        /// InitializeComponent must run first, because the calls after it use named controls such
        /// as CombBox_PN and Canvas_Scheme.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            MCUPNInit();
            SchemeInit();
            MoveCanvasContent();
        }

        private void MCUPNInit()
        {
            // A one-item source; index 0 preselects that single part number.
            List<string> pnList = new List<string>() { selectedMCU };
            CombBox_PN.ItemsSource = pnList;
            CombBox_PN.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs on every scheme confirmation, including confirming the same scheme again, before
        /// the pages are built.
        /// </summary>
        private void SchParaInit()
        {
            DABSpecParaInit();
            DABHWInit();
            DABMCUInit();
            DABCtrlInit();
            DABOtherInit();
        }

        public void MoveCanvasContent()
        {
            // The handlers are attached once, from the constructor. Calling this method again
            // would attach a second set, and each move would then shift the frame twice.
            Canvas_Scheme.MouseLeftButtonDown += delegate (object sender, MouseButtonEventArgs e)
            {
                this.Cursor = Cursors.Hand;
                Dragging = true;
                DragStart = e.GetPosition(Canvas_Scheme);
            };
            // MouseUp fires on any button release, so releasing any button ends a drag.
            Canvas_Scheme.MouseUp += delegate (object sender, MouseButtonEventArgs e)
            {
                this.Cursor = Cursors.Arrow;
                Dragging = false;
            };
            Canvas_Scheme.MouseMove += delegate (object sender, MouseEventArgs e)
            {
                if (Dragging)
                {
                    // Moves the frame by the pointer's change since the previous move. For
                    // example, with Left 100, DragStart.X 50 and the pointer now at X 58, Left
                    // becomes 108. DragStart is then reset, so the next move adds only its own
                    // change, and the diagram is redrawn around the moved frame.
                    Canvas.SetLeft(scheFrameRec, Canvas.GetLeft(scheFrameRec) + e.GetPosition(Canvas_Scheme).X - DragStart.X);
                    Canvas.SetTop(scheFrameRec, Canvas.GetTop(scheFrameRec) + e.GetPosition(Canvas_Scheme).Y - DragStart.Y);
                    DragStart = e.GetPosition(Canvas_Scheme);
                    SetSchDiagram(false);
                }
            };
        }

        /// <summary>
        /// Auto-import at startup: scans the application base directory for names that contain "
        /// para.xml" (with the leading space) and imports only the one written most recently. If
        /// there is no match, str stays empty and nothing is imported.
        /// </summary>
        private void Wnd_Loaded(object sender, RoutedEventArgs e)
        {
            DirectoryInfo theFolder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            //遍历初始化的文件 
            string str = string.Empty;
            DateTime dt = DateTime.MinValue;
            foreach (FileInfo NextFile in theFolder.GetFiles())
            {
                if (NextFile.Name.Contains(" para.xml"))
                {
                    // dt keeps the latest time seen so far, and str is taken only when this file's
                    // time equals that maximum. Trace: file A at 10:00 sets dt and str to A; file
                    // B at 09:00 leaves both unchanged. A later file with exactly the same time as
                    // the current maximum replaces str.
                    dt = (NextFile.LastWriteTime > dt) ? NextFile.LastWriteTime : dt;
                    str = (NextFile.LastWriteTime == dt) ? NextFile.FullName : str;
                }
            }
            if (str != string.Empty) Import(str);
        }

        private void Button_SaveAs_Click(object sender, ExecutedRoutedEventArgs e)
        {
            // GetUserConfig reads selectedSchemeD.ID, so saving is refused until a scheme has been
            // confirmed.
            if (selectedSchemeD == null)
            {
                MessageBox.Show("Double click a Scheme to Select it first!", "None Scheme Selected", MessageBoxButton.OK);
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "xml file (*.xml)|*.xml|excel 2007 file (*.xlsx)|*.xlsx|excel 2003 file (*.xls)|*.xls";
                if (saveFileDialog.ShowDialog() == true)
                {
                    string pathName = saveFileDialog.FileName;
                    // Only an exact lower-case "xml" after the last dot takes the XML path. Every
                    // other extension goes to SaveAsExcel, which picks the workbook format itself.
                    if (pathName.Substring(pathName.LastIndexOf(".") + 1) == "xml")
                    {
                        SaveAsXml(pathName);
                    }
                    else
                    {
                        SaveAsExcel(pathName);
                    }
                }
            }
        }

        private bool SaveAsXml(string path)
        {
            XDocument xdoc = new XDocument();
            // The declaration sets version 1.0 and UTF-8, so Chinese parameter names and values
            // are written as UTF-8.
            xdoc.Declaration = new XDeclaration("1.0", "UTF-8", "");
            xdoc.Add(GetUserConfig());
            // Only the file write is guarded. Errors raised while building the attributes in
            // GetUserConfig are not caught here. The return value reports whether the file was
            // written.
            try
            {
                xdoc.Save(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "请以管理员身份运行该程序或更换一个可写的目录！");
                return false;
            }
            return true;
        }

        // SaveAsXml 和 SaveAsExcel 共用的配置内容
        private XElement GetUserConfig()
        {
            // Builds one UserConfig tree: the confirmed scheme ID, one SpecPara per spec row with
            // Name, Min, Rate and Max, four config elements whose attributes are named after the
            // rows, and ProjectSettings. Within one config list the cut labels must be unique and
            // must be valid XML names. Otherwise Add or the XAttribute constructor throws, and
            // neither caller catches that.
            var UserConfig = new XElement("UserConfig");

            //Scheme select
            UserConfig.Add(new XElement("selectedSchemeD", selectedSchemeD.ID));

            //Spec parameter
            var SecParaConfig = new XElement("SpecParameters");
            for (int i = 0; i < dabSpecParameters.Count; i++)
            {
                XElement xlement = new XElement("SpecPara");
                XAttribute atr0 = new XAttribute("Name", dabSpecParameters[i].Name);
                XAttribute atr1 = new XAttribute("Min", dabSpecParameters[i].Min);
                XAttribute atr2 = new XAttribute("Rate", dabSpecParameters[i].Rate);
                XAttribute atr3 = new XAttribute("Max", dabSpecParameters[i].Max);
                xlement.Add(atr0, atr1, atr2, atr3);
                SecParaConfig.Add(xlement);
            }
            UserConfig.Add(SecParaConfig);

            //HW parameter
            var HWParaConfig = new XElement(dabHWIPConfigOb.Name);
            foreach (var p in dabHWIPConfigOb)
            {
                // The label is the row name up to the first '/'. For example, "A/B" becomes "A",
                // and a name without '/' is used whole.
                string label = (p.Name.Contains("/")) ? p.Name.Substring(0, p.Name.IndexOf("/")) : p.Name;
                HWParaConfig.Add(new XAttribute(label, p.Value));
            }
            UserConfig.Add(HWParaConfig);

            //MCU parameter
            var MCUParaConfig = new XElement(dabMCUIPConfigOb.Name);
            foreach (var p in dabMCUIPConfigOb)
            {
                string label = (p.Name.Contains("|")) ? p.Name.Substring(0, p.Name.IndexOf("|")) : p.Name;
                // Example: Value "x", ValueBuf "y" and a null ValueBufBuf give "x|y|", because
                // string concatenation turns null into an empty string. Import then splits this
                // into "x", "y" and "".
                MCUParaConfig.Add(new XAttribute(label, p.Value + "|" + p.ValueBuf + "|" + p.ValueBufBuf));
            }
            UserConfig.Add(MCUParaConfig);

            //Control parameter
            var CtrlParaConfig = new XElement(dabctrlIPConfigOb.Name);
            foreach (var p in dabctrlIPConfigOb)
            {
                string label = (p.Name.Contains("/")) ? p.Name.Substring(0, p.Name.IndexOf("/")) : p.Name;
                CtrlParaConfig.Add(new XAttribute(label, p.Value));
            }
            UserConfig.Add(CtrlParaConfig);

            //interupt others parameter
            var OthersParaConfig = new XElement(dabOtherConfigOb.Name);
            foreach (var p in dabOtherConfigOb)
            {
                string label = (p.Name.Contains("|")) ? p.Name.Substring(0, p.Name.IndexOf("|")) : p.Name;
                // Only two parts are written here, so on import ValueBufBuf of these rows is never
                // touched.
                OthersParaConfig.Add(new XAttribute(label, p.Value + "|" + p.ValueBuf));
            }
            UserConfig.Add(OthersParaConfig);

            //project setting parameter
            var ProjectSetting = new XElement("ProjectSettings");
            // The locations come from the two text boxes looked up by name at save time, not from
            // the proLoc and ddlLoc fields.
            XAttribute proLoc = new XAttribute("ProLocation", (this.FindName("textBox_ProLoc") as TextBox).Text);
            XAttribute ddlLoc = new XAttribute("DDLLocation", (this.FindName("textBox_DDLLoc") as TextBox).Text);
            ProjectSetting.Add(proLoc);
            ProjectSetting.Add(ddlLoc);
            UserConfig.Add(ProjectSetting);

            return UserConfig;
        }

        /// <summary>
        /// Writes the same content as SaveAsXml to one sheet: a row per element of UserConfig, then
        /// a row per attribute (name, value) or per SpecPara (Name, Min, Rate, Max).
        /// </summary>
        private void SaveAsExcel(string path)
        {
            // A path ending in ".xls" (any case) gets the old binary HSSF format. Everything else,
            // including ".xlsx", gets XSSF, since ".xlsx" does not end with ".xls".
            IWorkbook hssfworkbook = path.ToLower().EndsWith(".xls") ? new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet1 = hssfworkbook.CreateSheet("UserConfig");
            // NPOI widths are in 1/256 of a character, so 7680 makes the first five columns 30
            // characters wide.
            for (int i = 0; i < 5; i++)
                sheet1.SetColumnWidth(i, 7680);

            ICellStyle titleRowStyle = hssfworkbook.CreateCellStyle();//设置表头
            IFont titleRowFont = hssfworkbook.CreateFont();//设置字体
            titleRowFont.IsBold = true;
            titleRowStyle.SetFont(titleRowFont);

            int i_row = 0;
            // Layout trace: selectedSchemeD has neither children nor attributes, so it becomes one
            // row holding its name and its ID. SpecParameters becomes a bold title row with
            // headers Name, Min, Rate and Max, which are copied from the first SpecPara's
            // attribute names, followed by one row per SpecPara with its values in columns 1 to 4.
            // Each config element and ProjectSettings become a title row followed by one row per
            // attribute, with the name in column 1 and the value in column 2.
            foreach (XElement element in GetUserConfig().Elements())
            {
                IRow titleRow = sheet1.CreateRow(i_row++);
                titleRow.CreateCell(0).SetCellValue(element.Name.LocalName);
                titleRow.GetCell(0).CellStyle = titleRowStyle;
                if (!element.HasElements && !element.HasAttributes)
                    titleRow.CreateCell(1).SetCellValue(element.Value);
                int i_col = 1;
                // Take(1) reads header names from the first child only. An element with no
                // children adds no header cells.
                foreach (XAttribute atr in element.Elements().Take(1).Attributes())
                    titleRow.CreateCell(i_col++).SetCellValue(atr.Name.LocalName);

                foreach (XAttribute atr in element.Attributes())
                {
                    IRow row1 = sheet1.CreateRow(i_row++);
                    row1.CreateCell(1).SetCellValue(atr.Name.LocalName);
                    row1.CreateCell(2).SetCellValue(atr.Value);
                }
                foreach (XElement para in element.Elements())
                {
                    IRow row1 = sheet1.CreateRow(i_row++);
                    i_col = 1;
                    foreach (XAttribute atr in para.Attributes())
                        row1.CreateCell(i_col++).SetCellValue(atr.Value);
                }
            }

            // FileMode.Create overwrites an existing file. A failed write is only shown in a
            // message box; unlike SaveAsXml, nothing is returned.
            try
            {
                using (FileStream file = new FileStream(path, FileMode.Create))
                    hssfworkbook.Write(file);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "请以管理员身份运行该程序或更换一个可写的目录！");
            }
        }

        private void Button_Import_Click(object sender, ExecutedRoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only XML can be imported; the Excel output of SaveAsExcel is not read back.
            openFileDialog.Filter = "xml file (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == true)
            {
                Import(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Inverse of SaveAsXml: selects the saved scheme as a double click does, puts the saved
        /// values into the rows that have the same name, then builds the pages. Missing elements and
        /// attributes keep the defaults.
        /// </summary>
        private void Import(string path)
        {
            // Every failure, from file loading to applying values, ends in a message box. An
            // exception thrown after SelectScheme leaves that scheme confirmed and its values
            // partly applied, and ShowSchParameters does not run.
            try
            {
                XElement root = XElement.Load(path);
                // A missing selectedSchemeD element casts to null, and FindScheme never matches a
                // null ID. The import then stops silently, with nothing changed.
                Scheme scheme = FindScheme(schemes, (string)root.Element("selectedSchemeD"));
                if (scheme == null)
                    return;
                scheme.IsSelected = true;
                SelectScheme(scheme);

                foreach (XElement xlement in root.Elements("SpecParameters").Elements("SpecPara"))
                {
                    // Rows are matched by Name. Saved rows with no current match are skipped, and
                    // if two rows share a name, only the first is updated.
                    SchemeParameter para = dabSpecParameters.FirstOrDefault(p => p.Name == (string)xlement.Attribute("Name"));
                    if (para == null)
                        continue;
                    // A missing attribute keeps the current value through ??, while an empty
                    // attribute overwrites it with an empty string.
                    para.Min = (string)xlement.Attribute("Min") ?? para.Min;
                    para.Rate = (string)xlement.Attribute("Rate") ?? para.Rate;
                    para.Max = (string)xlement.Attribute("Max") ?? para.Max;
                }
                // The separator passed for each list must match the one GetUserConfig used for it,
                // or the labels will not line up.
                ImportIPConfig(root, dabHWIPConfigOb, '/');
                ImportIPConfig(root, dabMCUIPConfigOb, '|');
                ImportIPConfig(root, dabctrlIPConfigOb, '/');
                ImportIPConfig(root, dabOtherConfigOb, '|');
                // The ?. lets a file without ProjectSettings keep the current locations.
                proLoc = (string)root.Element("ProjectSettings")?.Attribute("ProLocation") ?? proLoc;
                ddlLoc = (string)root.Element("ProjectSettings")?.Attribute("DDLLocation") ?? ddlLoc;

                // The pages are built last, so they show the imported values rather than the
                // values SchParaInit set up.
                ShowSchParameters();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads one IPConfig element back. The attribute name is the row name up to labelEnd, as
        /// SaveAsXml writes it. With '/' (HW, control) the attribute is the Value; with '|' (MCU,
        /// other) it is "Value|ValueBuf|ValueBufBuf" or "Value|ValueBuf".
        /// </summary>
        private void ImportIPConfig(XElement root, GARLATIXOb<IPParameter> configOb, char labelEnd)
        {
            // A file that lacks this config element leaves every row of the list as it was.
            XElement xlement = root.Element(configOb.Name);
            if (xlement == null)
                return;
            foreach (var p in configOb)
            {
                // The same cut as GetUserConfig: "A/B" with '/' looks up attribute "A". A row
                // whose attribute is missing is skipped.
                string label = (p.Name.Contains(labelEnd)) ? p.Name.Substring(0, p.Name.IndexOf(labelEnd)) : p.Name;
                XAttribute atr = xlement.Attribute(label);
                if (atr == null)
                    continue;
                if (labelEnd == '/')
                {
                    p.Value = atr.Value;
                    continue;
                }
                // Example: "a|b" sets Value to "a" and ValueBuf to "b" and leaves ValueBufBuf
                // alone. "a" alone sets only Value.
                string[] values = atr.Value.Split('|');
                p.Value = values[0];
                if (values.Length > 1) p.ValueBuf = values[1];
                if (values.Length > 2) p.ValueBufBuf = values[2];
            }
        }

        /// <summary>
        /// Finds the scheme leaf with this ID and expands its parents, so the tree shows it.
        /// </summary>
        private Scheme FindScheme(IEnumerable<Scheme> schemeList, string id)
        {
            // Depth-first search in tree order. Only a leaf (no child schemes) can match, so a
            // group that carries the same ID is passed over. Each ancestor on the way back up from
            // a match is expanded, and the first match found wins.
            foreach (Scheme scheme in schemeList)
            {
                if (id != null && scheme.ID == id && scheme.Schemes.Count == 0)
                    return scheme;
                Scheme found = FindScheme(scheme.Schemes, id);
                if (found != null)
                {
                    scheme.IsExpanded = true;
                    return found;
                }
            }
            return null;
        }

        // 单击：显示方案拓扑
        private void SchemeTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // NewValue may be null or not a Scheme; both cases leave selectedScheme null. A single
            // click never changes the confirmed scheme.
            selectedScheme = e.NewValue as Scheme;
            SetDiagram();
        }

        // 双击：确认方案，生成所有页面；分组节点只展开/折叠
        private void SchemeTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // For group nodes and ID-less items the method returns with e.Handled still false, so
            // the tree's own double-click handling still runs for them.
            Scheme scheme = SchemeTreeView.SelectedItem as Scheme;
            if (scheme == null || scheme.ID == null || scheme.Schemes.Count > 0)
                return;
            // 只有DAB、CCM、全桥LLC、四开关buck/boost有页面；其余叶节点（SRDAB、半桥LLC、单向/双向buck、boost、三相等）没有
            if (!(scheme.ID == "隔离DC/DC: DAB" || scheme.ID.Contains("AC<->DC: CCM: ") || scheme.ID.Contains("隔离DC/DC: 全桥LLC: ") || scheme.ID == "非隔离DC/DC: 四开关buck/boost"))
                return;
            // Marking the event handled stops it from bubbling further once a scheme with pages
            // has been confirmed.
            e.Handled = true;
            SelectScheme(scheme);
            ShowSchParameters();
        }

        /// <summary>
        /// Makes the scheme the confirmed one (shown in red) and sets up its parameter lists.
        /// </summary>
        private void SelectScheme(Scheme scheme)
        {
            // Resets the previous confirmed scheme to black, so at most one scheme is shown in
            // red.
            if (selectedSchemeD != null)
                selectedSchemeD.ForeBrush = Brushes.Black;
            selectedScheme = selectedSchemeD = scheme;
            selectedSchemeD.ForeBrush = Brushes.Red;
            SchParaInit();
        }

        /// <summary>
        /// Builds every page for selectedSchemeD. The scheme diagram comes first because
        /// ShowSpecParameters zooms it to fit, and the spec page comes before the HW page because
        /// the HW page reads the calculated values (tbL, tbCbus, tbLr...) the spec page registers.
        /// </summary>
        private void ShowSchParameters()
        {
            SetDiagram();
            ShowSpecParameters(selectedSchemeD);
            ShowHWParameters(selectedSchemeD);
            ShowMCUParameters(selectedSchemeD);
            ShowCtrlParameters(selectedSchemeD);
            ShowOtherParameters(selectedSchemeD);
        }

        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing until a scheme has been confirmed. The dialog offers only Yes and No,
            // so any answer other than No resets all five groups to their defaults.
            if (selectedSchemeD == null)
                return;
            var cfm = MessageBox.Show("所有参数将被重置到默认值！", "提醒", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            if (cfm == MessageBoxResult.No)
                return;
            DABSpecParaReset();
            DABHWReset();
            DABMCUReset();
            DABCtrlReset();
            DABOtherReset();
        }
        #endregion

        #region 方案框图缩放

        /// <summary>
        /// Grows or shrinks the scheme frame by scale units on each side and redraws the diagram,
        /// which scales with the frame width. The running total is clamped at -60.
        /// </summary>
        private void Zoom(int scale)
        {
            // totalScale changes before any check. Trace from 0: six zoom-outs reach exactly -60
            // and each shrinks the frame. The seventh would give -70, so it is clamped back to -60
            // and the frame is left as is. Zooming in has no upper limit.
            totalScale += scale;
            if (totalScale < -60)
            {
                totalScale = -60;
                return;
            }
            // The width changes by twice the step, one step on each side. The height keeps the
            // 644:414 ratio: width 644 gives height 414, and width 624 gives about 401.1. A step
            // that would make the width zero or negative is skipped, but the total has already
            // moved.
            if (scheFrameRec.Width + scale * 2 > 0)
            {
                scheFrameRec.Width += scale * 2;
                scheFrameRec.Height = scheFrameRec.Width * 414 / 644;
                SetSchDiagram(false);
            }
        }

        private void Button_ZoomIn_Click(object sender, RoutedEventArgs e)
        {
            Zoom(10);
        }

        private void Button_ZoomOut_Click(object sender, RoutedEventArgs e)
        {
            Zoom(-10);
        }

        /// <summary>
        /// Resets the zoom total and sizes the scheme frame (644:414) to fit Canvas_Scheme,
        /// centred. Also called with null arguments from ShowSpecParameters.
        /// </summary>
        private void Button_ZoomFit_Click(object sender, RoutedEventArgs e)
        {
            totalScale = 0;
            // w is the largest width that fits within a 10-unit margin on each side, in both
            // directions. Trace for a 700×400 canvas: 680 and 380×644/414 ≈ 591.1, so w ≈ 591.1,
            // the height is 380, Left ≈ 54.4 and Top is 10.
            double w = Math.Min(Canvas_Scheme.ActualWidth - 20, (Canvas_Scheme.ActualHeight - 20) * 644 / 414);
            // A canvas not yet measured leaves the layout unchanged.
            if (w <= 0)
                return;
            scheFrameRec.Width = w;
            scheFrameRec.Height = w * 414 / 644;
            Canvas.SetLeft(scheFrameRec, (Canvas_Scheme.ActualWidth - w) / 2);
            Canvas.SetTop(scheFrameRec, (Canvas_Scheme.ActualHeight - scheFrameRec.Height) / 2);
            SetSchDiagram(false);
        }
        #endregion

        #region 获取页面所有的指定类型的元素

        /// <summary>
        /// Collects, depth-first, every visual descendant whose runtime type is exactly typename. A
        /// subclass of typename is not collected even though it passes the "is T" test. The search
        /// also continues into the children of matched elements.
        /// </summary>
        public List<T> GetChildObjects<T>(DependencyObject obj, Type typename) where T : FrameworkElement // 定义方法 传入控件集合的父级 要查找的类型
        {
            DependencyObject child = null; // 创建DependencyObject类实例用于存储子控件
            List<T> childList = new List<T>(); // 创建与查找类型相同的控件集合
            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++) // 开始遍历集合
            {
                child = VisualTreeHelper.GetChild(obj, i); // 遍历取出子控件
                if (child is T && ((T)child).GetType() == typename) // 验证子控件是否与查找类型一致
                {
                    childList.Add((T)child); // 将符合条件的控件存入集合
                }
                childList.AddRange(GetChildObjects<T>(child, typename)); // 重复执行该方法
            }
            return childList; // 返回符合条件的集合
        }

        /// <summary>
        /// Returns the first element of type T, in depth-first order, whose Name equals name. A
        /// null or empty name matches the first T found. If a T has a different name, its own
        /// descendants are still searched. Returns null when nothing matches.
        /// </summary>
        public T GetChildObject<T>(DependencyObject obj, string name) where T : FrameworkElement   // 定义方法 传入控件集合的父级 要查找的名称
        {
            DependencyObject child = null;  // 创建DependencyObject类实例用于存储子控件
            T grandChild = null;
            for (int i = 0; i <= VisualTreeHelper.GetChildrenCount(obj) - 1; i++)  // 开始遍历集合
            {
                child = VisualTreeHelper.GetChild(obj, i);  // 遍历取出子控件
                if (child is T && (((T)child).Name == name | string.IsNullOrEmpty(name)))  // 验证子控件的类型与名称是否一致
                {
                    return (T)child;  // 返回符合条件的控件
                }
                else
                {
                    grandChild = GetChildObject<T>(child, name);  // 重复执行该方法
                    if (grandChild != null)
                        return grandChild;
                }
            }
            return null;  // 未找到时返回空
        }
        #endregion

        #region specification Parameters init
        /// <summary>
        /// Draws the secondary-side U/I curve on Canvas_SpecPara, placed relative to paraFrameRec:
        /// two axes, a level current segment joined by an arc to a vertical voltage segment, dashed
        /// guides, and labels. setFlag is passed unchanged to every drawing helper. The Vmin,
        /// Vrated and Vmax labels are bound to one spec row, and the two current labels are bound
        /// to other TextBlocks.
        /// </summary>
        private void SetLLCParaUI(bool setFlag)
        {
            double rec_width = paraFrameRec.Width;
            double rec_height = paraFrameRec.Height;

            double vsecl = Canvas.GetLeft(paraFrameRec) + 30;
            double vsec = Canvas.GetTop(paraFrameRec) + rec_height - 30;

            double isec = Canvas.GetLeft(paraFrameRec) + 20 + (rec_width / 2 - 40);
            double usec = Canvas.GetTop(paraFrameRec) + 10;

            double lineXmin = Canvas.GetLeft(paraFrameRec) + 20 + (rec_width / 2 - 40) * 1 / 5;
            double lineXrat = Canvas.GetLeft(paraFrameRec) + 20 + (rec_width / 2 - 40) * 2 / 5;
            double lineXmax = Canvas.GetLeft(paraFrameRec) + 20 + (rec_width / 2 - 40) * 4 / 5;
            double lineYu = Canvas.GetTop(paraFrameRec) + 10 + (rec_height - 40) * 3 / 5;
            double lineYi = Canvas.GetTop(paraFrameRec) + 10 + (rec_height - 40) / 5;

            // Trace with Left 0 and width 400: the inner span is 400/2-40 = 160. That gives rXMin
            // 130, rBegin 152 (20+100+32), rEnd 184 (20+100+64), vsecMain 248 (20+100+128) and
            // rXMax ≈ 286.7.
            double rXMin = Canvas.GetLeft(paraFrameRec) + 30 + rec_width / 4;
            double rXMax = Canvas.GetLeft(paraFrameRec) + rec_width * 2 / 3 + 20;
            double rBegin = Canvas.GetLeft(paraFrameRec) + 20 + rec_width / 4 + (rec_width / 2 - 40) * 1 / 5;
            double rEnd = Canvas.GetLeft(paraFrameRec) + 20 + rec_width / 4 + (rec_width / 2 - 40) * 2 / 5;
            double vsecMain=Canvas.GetLeft(paraFrameRec) + 20 + rec_width / 4 + (rec_width / 2 - 40) * 4 / 5;
            #region U/I 坐标轴线
            SetArrowLineBlack("SecU", new Point(rXMin, vsec), new Point(rXMax, vsec), setFlag, Canvas_SpecPara, paraFrameRec, paraArrowLineList);
            SetArrowLineBlack("SecI", new Point(rXMin, vsec), new Point(rXMin, usec), setFlag, Canvas_SpecPara, paraFrameRec, paraArrowLineList);
            #endregion
            #region UI 工作区域
            SetPath("SecI", new Point(rXMin, lineYi), new Point[] {new Point(rEnd,lineYi)
                                                                    }, setFlag, Canvas_SpecPara, paraPathList);
            SetPath("SecU", new Point(vsecMain, vsec), new Point[] {new Point(vsecMain, lineYu)
                                                                    }, setFlag, Canvas_SpecPara, paraPathList);
            #endregion
            #region arc
            SetArc("SecUI", new Point(rEnd, lineYi), new Point(vsecMain, lineYu), new Size(rec_width / 5, rec_height / 2), setFlag, Canvas_SpecPara, paraPathList);
            #endregion
            #region DashLine
            SetDashPath("SecDashI", new Point(rXMin, lineYu), new Point[] {new Point(vsecMain,lineYu)
                                                                    }, setFlag, Canvas_SpecPara, paraPathList);
            SetDashPath("SecDashUmin", new Point(rBegin, vsec), new Point[] {new Point(rBegin,lineYi)
                                                                    }, setFlag, Canvas_SpecPara, paraPathList);
            SetDashPath("SecDashUrate", new Point(rEnd, vsec), new Point[] {new Point(rEnd, lineYi)
                                                                    }, setFlag, Canvas_SpecPara, paraPathList);
            #endregion
            #region Label
            SetTextblock("SecUI", "副边侧UI曲线", new Point(rEnd - 12, usec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            SetTextblock("SecU", "U/V", new Point(rXMax - 12, vsec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            SetTextblock("SecI", "I/A", new Point(rXMin - 32, usec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            // Full-bridge LLC schemes bind the voltage labels to the output-voltage row; every
            // other scheme uses the secondary-voltage row. dabSpecParameters must contain the
            // chosen row, or First throws.
            string SecVType = (selectedSchemeD.ID.Contains("隔离DC/DC: 全桥LLC: ")) ? "输出电压Vsec/V" : "副边电压Vsec/V";
            TextBlock vsecminTextblock = SetTextblock("SecVmin", "Vmin", new Point(rBegin - 6, vsec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            // Each voltage label is bound to one property of the same row (Min, Rate or Max), so
            // the label reads from that row and not from a fixed text.
            vsecminTextblock.SetBinding(TextBlock.TextProperty, new Binding("Min") { Source = dabSpecParameters.Where(n => n.Name == SecVType).First() });
            TextBlock vsecRatetextblock = SetTextblock("SecVrated", "Vrated", new Point(rEnd - 6, vsec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            vsecRatetextblock.SetBinding(TextBlock.TextProperty, new Binding("Rate") { Source = dabSpecParameters.Where(n => n.Name == SecVType).First() });
            TextBlock vsecMaxtextblock = SetTextblock("SecVmax", "Vmax", new Point(vsecMain - 6, vsec + 5), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            vsecMaxtextblock.SetBinding(TextBlock.TextProperty, new Binding("Max") { Source = dabSpecParameters.Where(n => n.Name == SecVType).First() });

            TextBlock isecRatetextblock = SetTextblock("SecIrated", "Irated", new Point(rXMin - 32, lineYi - rec_height / 30), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            // The current labels take their text from the tbIsecRate and tbIsecMin TextBlocks,
            // which are found by name in this window.
            isecRatetextblock.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = this.FindName("tbIsecRate") as TextBlock });
            TextBlock isecMintextblock = SetTextblock("SecImin", "Imin", new Point(rXMin - 32, lineYu - rec_height / 30), rec_width, rec_height, setFlag, Canvas_SpecPara, paraTextBlockList);
            isecMintextblock.SetBinding(TextBlock.TextProperty, new Binding("Text") { Source = this.FindName("tbIsecMin") as TextBlock });
            #endregion
        }
        #endregion
    }
}
