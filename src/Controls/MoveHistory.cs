using Chess_Engine.Properties;

namespace Chess_Engine.Controls
{
    public partial class MoveHistory : UserControl
    {
        public MoveHistory()
        {
            InitializeComponent();
        }

        public void AddMove(PieceColor color, string move)
        {
            // The label is built but not added to any control.
            Label label = new() { Dock = DockStyle.Top, Text = move };

        }
    }
}
