/*
 * Shows status text in the window's info text block from any thread by queuing the update on the
 * dispatcher at idle priority. It also loads module descriptions by deserializing each file in the
 * relative IP folder into MCUModuleList. The second log method also moves to the third tab,
 * focuses the DDL location box and re-enables code generation. The tree view is filled from
 * selectedModuleList, which must be set before SetModuleTreeView runs.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Linq;
using System.Security;
using System.Windows.Threading;
using Microsoft.Win32.SafeHandles;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        //前台UI日志
        public void LogInfo(string Info, System.Windows.Media.Brush brush)
        {
            // BeginInvoke returns at once and the update runs later on the UI thread, so worker
            // threads are not blocked; the empty catch discards any exception from the UI update.
            this.Dispatcher.BeginInvoke(
                DispatcherPriority.SystemIdle,
                new Action(
                    delegate ()
                    {
                        try
                        {
                            TextBlockInfo.Foreground = brush;
                            TextBlockInfo.Text = Info;
                        }
                        catch 
                        {
                        }
                    }));
        }

        //前台UI日志
        public void LogProjectSettingErrorInfo(string Info, System.Windows.Media.Brush brush)
        {
            this.Dispatcher.BeginInvoke(
                DispatcherPriority.SystemIdle,
                new Action(
                    delegate ()
                    {
                        try
                        {
                            TextBlockInfo.Foreground = brush;
                            TextBlockInfo.Text = Info;
                            // Index 2 is the third tab.
                            tcMain.SelectedIndex = 2;
                            TBox_DDLLocation.Focus();
                            Button_CodeGen.IsEnabled = true;
                        }
                        catch 
                        {
                        }
                    }));
        }

        #region XML相关
        //从IP文件夹中读取XML文件
        private void GetModuleListFromIPXml()
        {
            // The list is cleared first, so repeated loads do not add entries twice; if the IP
            // folder is missing, the list stays empty.
            MCUModuleList.Clear();
            if (Directory.Exists("IP"))
            {
                DirectoryInfo Dir = new DirectoryInfo("IP");
                foreach (var dirChild in Dir.GetFiles())
                {
                    string xmlName = dirChild.Name;


                    // Every file in IP must deserialize as a ModuleList, whatever its extension. A
                    // file that fails throws out of the loop, and the entries read before it stay
                    // in the list.
                    using (FileStream type = new FileStream(dirChild.DirectoryName + "\\" + dirChild.Name, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer xmlser = new XmlSerializer(typeof(ModuleList));
                        MCUModuleList.Add((ModuleList)xmlser.Deserialize(type));
                    }
                }
            }
        }
        private void SetModuleTreeView(string selectedItem)
        {
            // The view shows the modules sorted by Name.
            this.ModuleTreeView.ItemsSource = selectedModuleList.modulePinsList.OrderBy(x => x.Name);

        }
        #endregion
    }

}
