/*
 * Lets the user set a 16-bit value bit by bit: the caller assigns U16BitConfig and sendMessage,
 * loading binds the config, checking a box refreshes its hex text, and the button returns the
 * config through sendMessage before closing.
 */
using System.Windows;
using System.Windows.Controls;

namespace PinConfig
{
    /// <summary>
    /// U16Bit.xaml 的交互逻辑
    /// </summary>
    public partial class U16Bit : Window
    {
        public delegate void SendMessage(U16BitConfigs u16BitConfig);
        public SendMessage sendMessage;
        public U16Bit()
        {
            InitializeComponent();
        }

        public U16BitConfigs U16BitConfig { get; set; }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            U16BitConfig.GetU16Value();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DataContext = U16BitConfig;
        }

        private void U16Value_Click(object sender, RoutedEventArgs e)
        {
            // Recomputed here so the callback receives hex text that matches the current
            // checkboxes.
            U16BitConfig.GetU16Value();
            sendMessage(U16BitConfig);
            this.Close();
        }
    }
}
