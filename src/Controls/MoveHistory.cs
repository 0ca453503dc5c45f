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
            (color == PieceColor.White ? listBox1 : listBox2).Items.Add(move);
        }

        public void Clear()
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
        }
    }
}
