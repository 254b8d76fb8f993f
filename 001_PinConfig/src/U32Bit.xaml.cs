/*
 * Lets the user set a 32-bit value bit by bit: the caller assigns U32BitConfig and sendMessage,
 * loading binds the config, checking a box refreshes its hex text, and the button returns the
 * config through sendMessage before closing.
 */
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    /// <summary>
    /// U32Bit.xaml 的交互逻辑
    /// </summary>
    public partial class U32Bit : Window
    {
        public delegate void SendMessage(U32BitConfigs u32BitConfig);
        public SendMessage sendMessage;
        public U32Bit()
        {
            InitializeComponent();
        }
        public U32BitConfigs U32BitConfig { get; set; }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = U32BitConfig;
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            U32BitConfig.GetU32Value();
        }

        private void U32Value_Click(object sender, RoutedEventArgs e)
        {
            // Recomputed here so the callback receives hex text that matches the current
            // checkboxes.
            U32BitConfig.GetU32Value();
            sendMessage(U32BitConfig);
            this.Close();
        }
    }
}
