using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    public partial class MainWindow : Window
    {
        #region 电源方案
        /// <summary>
        /// The scheme names GenerateMain compares. Each needs "scheme\&lt;name&gt; para.xml" (as
        /// saved by SOCLib) and the templates under scheme\Template\&lt;name&gt;.
        /// </summary>
        readonly string[] schemeNames = { "隔离DCDC DAB", "AC-DC CCM", "隔离DCDC 全桥LLC 单相", "隔离DCDC 全桥LLC 两相交错", "非隔离DCDC 四开关buckboost" };

        //HC32F334 可选方案：scheme 文件夹里有参数文件的方案，"" 为不用方案
        private void SetSchemeList()
        {
            List<string> schemes = new List<string> { string.Empty };
            if (selectedFootPrint.Name.Contains("HC32F334"))
                schemes.AddRange(schemeNames.Where(s => File.Exists("scheme\\" + s + " para.xml")));
            CBox_Scheme.ItemsSource = schemes;
            CBox_Scheme.SelectedIndex = 0;
        }

        private void CBox_Scheme_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            selectedScheme = CBox_Scheme.SelectedItem as string ?? string.Empty;
            isScheme = selectedScheme != string.Empty;
        }
        #endregion
    }
}
