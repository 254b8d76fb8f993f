/*
 * Copies folders and files from a source directory into a save directory, creating the destination
 * when it is missing and overwriting files that already exist. The three-argument CopyDirectory
 * looks for one immediate subfolder by name and passes it to the two-argument overload, which
 * recursively copies every file and subfolder. CopyFiles copies only the listed files found
 * directly in the source folder. Exceptions are not rethrown: each method logs the message in red
 * through the shared MainWindow.mainWindow instance, which ends the copying for that call.
 */
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        #region 文件夹拷贝
        /// <summary>
        /// 拷贝文件夹
        /// </summary>
        /// <param name="sourceDirPath">源文件夹路径</param>
        /// <param name="dirName">文件夹名</param>
        /// <param name="SaveDirPath">拷贝到文件夹路径</param>
        public static void CopyDirectory(string sourceDirPath,string dirName, string SaveDirPath)
        {
            try
            {
                if (!Directory.Exists(SaveDirPath))
                {
                    Directory.CreateDirectory(SaveDirPath);
                }

                string[] dirctories = Directory.GetDirectories(sourceDirPath);
                foreach (var dir in dirctories)
                {
                    // The name is taken after the last backslash and compared exactly and
                    // case-sensitively, so source\main matches dirName "main".
                    if (dir.Substring(dir.LastIndexOf("\\") + 1) == dirName)
                    {
                        // A folder named "main" is saved as "source". Any other match keeps its
                        // own name, so dirName "lib" is copied to SaveDirPath\lib.
                        if(dirName == "main")
                            CopyDirectory(dir, SaveDirPath + "\\" + "source");
                        else
                            CopyDirectory(dir, SaveDirPath + "\\" + System.IO.Path.GetFileName(dir));
                        // Only the first match is copied. If no folder matches, the call only
                        // creates the save folder.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MainWindow.mainWindow.LogInfo(ex.Message, Brushes.Red);
            }

        }

        /// <summary>
        /// 拷贝文件夹内的全部文件和子文件夹
        /// </summary>
        /// <param name="sourceDirPath">源文件夹路径</param>
        /// <param name="SaveDirPath">拷贝到文件夹路径</param>
        public static void CopyDirectory(string sourceDirPath, string SaveDirPath)
        {
            try
            {
                if (!Directory.Exists(SaveDirPath))
                {
                    Directory.CreateDirectory(SaveDirPath);
                }

                foreach (var file in Directory.GetFiles(sourceDirPath))
                {
                    File.Copy(file, SaveDirPath + "\\" + System.IO.Path.GetFileName(file), true);
                }

                foreach (var dir in Directory.GetDirectories(sourceDirPath))
                {
                    // Each subfolder is copied under the same name, so the whole tree is mirrored.
                    // An error inside a subfolder is logged by that nested call, and the loop then
                    // goes on to the next subfolder.
                    CopyDirectory(dir, SaveDirPath + "\\" + System.IO.Path.GetFileName(dir));
                }
            }
            catch (Exception ex)
            {
                MainWindow.mainWindow.LogInfo(ex.Message, Brushes.Red);
            }
        }
        #endregion

        #region 文件拷贝
        /// <summary>
        /// 把文件从一个目录复制到另一个目录
        /// </summary>
        /// <param name="sourceDirPath">源文件夹路径</param>
        /// <param name="fileNameList">文件名列表</param>
        /// <param name="SaveDirPath">要复制到的路径</param>
        public static void CopyFiles(string sourceDirPath, List<String> fileNameList, string SaveDirPath)
        {
            try
            {
                //要复制到的文件夹不存在则创建
                if (!Directory.Exists(SaveDirPath))
                {
                    Directory.CreateDirectory(SaveDirPath);
                }

                string[] files = Directory.GetFiles(sourceDirPath);
                foreach (var item in fileNameList)
                {
                    var file = item;
                    // The comparison is exact against the file-name part of each path. Names that
                    // are not found are skipped without any log, and a name listed twice is copied
                    // twice.
                    if(files.Where(name=>name.Substring(name.LastIndexOf("\\")+1)== file).Count()>0)
                    {
                        var srcefile = files.Where(name => name.Substring(name.LastIndexOf("\\") + 1) == file).First();
                        string savefile = SaveDirPath + "\\" + file;
                        File.Copy(srcefile, savefile,true);
                    }
                }
                
            }
            catch (Exception ex)
            {
                MainWindow.mainWindow.LogInfo(ex.Message,Brushes.Red);
            }
        }
        #endregion
    }

}
