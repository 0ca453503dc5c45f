/*
 * Keeps a two-column move log, with White's moves in the left list and every other color's in the
 * right; Clear empties both.
 */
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
            (color == PieceColor.White ? ListBoxWhite : ListBoxBlack).Items.Add(move);
        }

        public void Clear()
        {
            ListBoxWhite.Items.Clear();
            ListBoxBlack.Items.Clear();
        }
    }
}
