/*
 * Registers the code-page encoding provider when the application object is created, so legacy code
 * pages become available through Encoding.GetEncoding.
 */
using System.Windows;

namespace PinConfig
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        public App() { System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance); }
    }
}
