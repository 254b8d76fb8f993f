namespace PinConfig
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A clock source of the clock diagram (CLKInputList): a value box with its name above it.
    /// SetCLKInputWithTB gives it a TextBox (TBox), SetCLKInputWithCB a ComboBox (CBox); the
    /// other one stays null.
    /// </summary>
    internal class HDSCCLKInput
    {
        private string name;
        private Point centerPoint;
        private TextBox tBox;
        private ComboBox cBox;
        private TextBlock tb;

        public string Name { get => name; set => name = value; }
        /// <summary>The connector: the middle of the right edge of the value box.</summary>
        public Point CenterPoint { get => centerPoint; set => centerPoint = value; }
        public TextBox TBox { get => tBox; set => tBox = value; }
        public ComboBox CBox { get => cBox; set => cBox = value; }
        public TextBlock TB { get => tb; set => tb = value; }

        public HDSCCLKInput(string name, Point centerPoint)
        {
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.TB = new TextBlock
            {
                Text = name,
                FontSize = 12.0,
            };
        }

        /// <summary>
        /// Where the wire to the rest of the tree starts; follows CenterPoint after a redraw.
        /// </summary>
        public Point GetConnector()
        {
            return new Point(this.CenterPoint.X, this.CenterPoint.Y);
        }
    }
}
