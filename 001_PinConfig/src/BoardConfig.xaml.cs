/*
 * Handlers for the WDT and SWDT settings controls keep the INT_SRC_WDT_REFUDF and
 * INT_SRC_SWDT_REFUDF entries current through UpdateINTCConfigOB, turning each on only while its
 * module is enabled and its "异常处理选择" value is "INT". Two getters copy five named entries from
 * wdtConfigOb or swdtConfigOb into an M010WDTConfigParameter.
 */
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Media.Animation;
using System.CodeDom;
using NPOI.XSSF.UserModel;

namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        private void WDTM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox _SelectOp = sender as ComboBox;
            // SelectionChanged can fire with no selected item, for example when the selection is
            // cleared, so there is nothing to read.
            if (_SelectOp.SelectedItem == null) return;
            // Only the exception-type box affects the interrupt source; the handler ignores other
            // combo boxes.
            if (_SelectOp.Name == "异常处理选择")
            {
                string type = _SelectOp.SelectedItem.ToString();
                // While the module is disabled, the interrupt source is left as it is.
                if (wdtConfigOb.En)
                {
                    if (type == "INT") UpdateINTCConfigOB("INT_SRC_WDT_REFUDF", true);
                    else UpdateINTCConfigOB("INT_SRC_WDT_REFUDF", false);
                }
            }
        }

        private void SWDTM010EnCheckChanged(object sender, RoutedEventArgs e)
        {
            CheckBox _SelectOp = sender as CheckBox;
            // A disabled checkbox changes nothing.
            if (_SelectOp.IsEnabled)
            {
                // Checking the box turns the source on only when entry 4 of swdtConfigOb holds
                // "INT". That entry is found by position, unlike the getters, which look entries
                // up by name.
                if (!_SelectOp.IsChecked.Value)
                {
                    // Unchecking clears the source whatever exception type is selected.
                    UpdateINTCConfigOB("INT_SRC_SWDT_REFUDF", false);
                }
                else
                {
                    //判断属于中断的话
                    if (swdtConfigOb[4].Value == "INT")
                        UpdateINTCConfigOB("INT_SRC_SWDT_REFUDF", true);
                }
            }
        }

        private void SWDTM010ConfigSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox _SelectOp = sender as ComboBox;
            if (_SelectOp.SelectedItem == null) return;
            if (_SelectOp.Name == "异常处理选择")
            {
                string type = _SelectOp.SelectedItem.ToString();
                if (swdtConfigOb.En)
                {
                    if (type == "INT") UpdateINTCConfigOB("INT_SRC_SWDT_REFUDF", true);
                    else UpdateINTCConfigOB("INT_SRC_SWDT_REFUDF", false);
                }
            }
        }
        private M010WDTConfigParameter GetM010WDTConfigParametersList()
        {
            M010WDTConfigParameter config = new M010WDTConfigParameter();

            // First() throws InvalidOperationException if no entry has this name, so all five
            // names must exist in wdtConfigOb.
            config.CountPeriod = wdtConfigOb.Where(para => para.Name == "计数周期").First().Value; ;
            config.ClockDiv = wdtConfigOb.Where(para => para.Name == "计数时钟").First().Value;
            config.RefreshRange = wdtConfigOb.Where(para => para.Name == "刷新允许区域计数值百分比").First().Value;
            config.LPMCount = wdtConfigOb.Where(para => para.Name == "低功耗模式计数状态").First().Value;
            config.ExceptionType = wdtConfigOb.Where(para => para.Name == "异常处理选择").First().Value;


            return config;
        }

        private M010WDTConfigParameter GetM010SWDTConfigParametersList()
        {
            M010WDTConfigParameter config = new M010WDTConfigParameter();

            // This reads the same five names from swdtConfigOb into the same parameter type that
            // the WDT getter uses.
            config.CountPeriod = swdtConfigOb.Where(para => para.Name == "计数周期").First().Value; ;
            config.ClockDiv = swdtConfigOb.Where(para => para.Name == "计数时钟").First().Value;
            config.RefreshRange = swdtConfigOb.Where(para => para.Name == "刷新允许区域计数值百分比").First().Value;
            config.LPMCount = swdtConfigOb.Where(para => para.Name == "低功耗模式计数状态").First().Value;
            config.ExceptionType = swdtConfigOb.Where(para => para.Name == "异常处理选择").First().Value;


            return config;
        }


    }
}
