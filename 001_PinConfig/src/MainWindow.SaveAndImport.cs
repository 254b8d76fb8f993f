/*
 * Exports the current pin configuration to XML or Excel and imports a saved XML configuration, as
 * handlers on the main window. The save handler checks that a part is selected, asks for a path,
 * and picks SaveAsXml or SaveAsExcel by file extension. SaveAsExcel builds one sheet from the part
 * number text box and the gpioCongfigOb collection. The import handler lets the user pick an XML
 * file and passes its path to ImportConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using System.Windows.Media.Media3D;
using static System.Net.Mime.MediaTypeNames;
using System.Windows.Controls;
using System.Security.AccessControl;
using System.Windows.Controls.Primitives;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Writes three heading rows (part number, a section title, four column names) and then one
        /// row per pin config. Only the heading cells get bold styles.
        /// </summary>
        private void SaveAsExcel(string path)
        {

            int configCount = selectedFootPrint.PinList.Count;

            IWorkbook hssfworkbook = null;
            // The .xlsx test must come first because ".xls" is also found inside ".xlsx". The
            // check is case-sensitive and only matches when the extension appears after the first
            // character of the path.
            if (path.IndexOf(".xlsx") > 0) // 2007版本
                hssfworkbook = new XSSFWorkbook();
            else if (path.IndexOf(".xls") > 0) // 2003版本
                hssfworkbook = new HSSFWorkbook();
            ISheet sheet1 = hssfworkbook.CreateSheet("TELVITO MCU Config");

            // Widths are in 1/256 of a character, so 7680 gives 30 characters for each of the
            // first 26 columns.
            for (int i = 0; i < 26; i++)
        sheet1.SetColumnWidth(i, 7680);


            IRow headRows = sheet1.CreateRow(0);
            headRows.CreateCell(0).SetCellValue(TBoxPn.Text);
            ICellStyle PnTitleStyle = hssfworkbook.CreateCellStyle();//设置表头
            IFont font1 = hssfworkbook.CreateFont();//设置字体
            font1.IsBold = true;
            font1.FontHeightInPoints = 16;
            PnTitleStyle.SetFont(font1);
            headRows.GetCell(0).CellStyle = PnTitleStyle;

            IRow functionRow = sheet1.CreateRow(1);
            functionRow.CreateCell(0).SetCellValue("Pin Config");
            ICellStyle functionRowStyle = hssfworkbook.CreateCellStyle();//设置表头
            IFont functionRowFont = hssfworkbook.CreateFont();//设置字体
            functionRowFont.IsBold = true;
            functionRowFont.FontHeightInPoints = 14;
            functionRowStyle.SetFont(functionRowFont);
            functionRow.GetCell(0).CellStyle = functionRowStyle;

            IRow titleRow = sheet1.CreateRow(2);
            titleRow.CreateCell(0).SetCellValue("管脚序号");
            titleRow.CreateCell(1).SetCellValue("管脚名称");
            titleRow.CreateCell(2).SetCellValue("信号");
            titleRow.CreateCell(3).SetCellValue("标签");

            ICellStyle titleRowStyle = hssfworkbook.CreateCellStyle();//设置表头
            IFont titleRowFont = hssfworkbook.CreateFont();//设置字体
            titleRowFont.IsBold = true;
            titleRowFont.FontHeightInPoints = 12;
            titleRowStyle.SetFont(titleRowFont);
            titleRow.GetCell(0).CellStyle = titleRowStyle;
            titleRow.GetCell(1).CellStyle = titleRowStyle;
            titleRow.GetCell(2).CellStyle = titleRowStyle;
            titleRow.GetCell(3).CellStyle = titleRowStyle;

            /*Sort cfgOb by Pin Index*/
            int i_row = 3;
            List<GPIOConfig> gpioRankList;
            // Sorting by length before text keeps numeric pin indexes in numeric order. For
            // example, "2", "10", "1" sort as "1", "2", "10", while plain string order would put
            // "10" before "2".
            gpioRankList = gpioCongfigOb
        .OrderBy(n => n.PinIndex.Length)
        .ThenBy(n => n.PinIndex)
        .ToList();
            for (int i = 0; i < gpioRankList.Count(); i++)
            {
                // Data rows start at row 3, just below the column titles, and i_row advances in
                // step with i.
                IRow row1 = sheet1.CreateRow(i_row);

                row1.CreateCell(0).SetCellValue(gpioRankList[i].PinIndex);
                row1.CreateCell(1).SetCellValue(gpioRankList[i].Name);
                row1.CreateCell(2).SetCellValue(gpioRankList[i].Signal);
                row1.CreateCell(3).SetCellValue(gpioRankList[i].UserLabel);
                i_row++;
            }

           // FileMode.Create replaces any existing file at the path. The whole workbook is written
           // before the stream is closed.
           FileStream file = new FileStream(path, FileMode.Create);
            hssfworkbook.Write(file);
            file.Close();
        }



        private void Button_SaveAs_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Both savers read the selected part, so saving waits until a part number is chosen.
            if (selectedModuleList == null)
            {
                MessageBox.Show("请先选择芯片型号！", "提醒", MessageBoxButton.OK);
            }
            else
            {
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.Filter = "xml file (*.xml)|*.xml|excel 2007 file (*.xlsx)|*.xlsx|excel 2003 file (*.xls)|*.xls";
                if (saveFileDialog.ShowDialog() == true)
                {
                    string pathName = saveFileDialog.FileName;
                    // Only a lowercase "xml" after the last dot selects the XML saver. Every other
                    // name, including ".XML", goes to SaveAsExcel.
                    if (pathName.Substring(pathName.LastIndexOf(".") + 1) == "xml")
                        SaveAsXml(pathName);
                    else
                        SaveAsExcel(pathName);
                }
            }
        }

        /*INPORT TEMPLATE*/
        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {

            //*从指定路径读取GPIO配置表*//
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            // The dialog only lists XML files, matching the one format ImportConfig is given.
            openFileDialog.Filter = "xml file (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == true)
            {
                // Nothing happens if the dialog is cancelled.
                ImportConfig(openFileDialog.FileName);
            }
        }

    }


}
