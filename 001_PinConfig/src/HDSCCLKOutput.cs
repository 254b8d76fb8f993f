namespace PinConfig
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A computed clock of the clock diagram (CLKOutputList): a read-only TextBox (TBox) whose
    /// text the diagram binds to a converter, and its name (TB).
    /// </summary>
    internal class HDSCCLKOutput
    {
        private string name;
        private Point centerPoint;
        private TextBox tBox;
        private TextBlock tb;

        public string Name { get => name; set => name = value; }
        /// <summary>The connector: the middle of the left edge of the value box.</summary>
        public Point CenterPoint { get => centerPoint; set => centerPoint = value; }
        public TextBox TBox { get => tBox; set => tBox = value; }
        public TextBlock TB { get => tb; set => tb = value; }

        public HDSCCLKOutput(string name, Point centerPoint)
        {
            this.Name = name;
            this.CenterPoint = centerPoint;
            this.TBox = new TextBox
            {
                IsReadOnly = true,
                FontSize = 12.0,
            };
            this.TB = new TextBlock
            {
                Text = name,
                FontSize = 12.0,
            };
        }

        /// <summary>
        /// Where the wire from the tree ends; follows CenterPoint after a redraw.
        /// </summary>
        public Point GetConnector()
        {
            return new Point(this.CenterPoint.X, this.CenterPoint.Y);
        }
    }
}
