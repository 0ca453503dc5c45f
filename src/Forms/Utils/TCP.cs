using Chess_Engine.Classses;
using System.Drawing;

namespace Chess_Engine.Forms.Utils
{
    public class TCP : Form
    {
        private System.ComponentModel.IContainer components = null;

        public TCP()
        {
        }

        internal static void RecieveCommand(string command)
        {
            // Commands sent back to back, as the king's and the rook's moves of a castle, can
            // arrive in one read; each is applied in turn.
            int next = command.IndexOf(")move") + 1;
            if (next > 0)
            {
                RecieveCommand(command.Substring(0, next));
                RecieveCommand(command.Substring(next));
                return;
            }

            if (command.StartsWith("move"))
            {
                // Drops the last character, then splits on "-(". For example, "move-(6;4|4;4)" gives
                // "6;4|4;4".
                var commandParts = command.Remove(command.Length - 1, 1).Split("-(");
                if (commandParts.Length < 2)
                {
                    return;
                }
                command = commandParts[1];
                var squares = command.Split('|');
                // Commands with fewer than two parts are ignored without any error.
                if (squares.Length < 2)
                {
                    return;
                }
                var initial = squares[0];
                var destination = squares[1];
                int y, x, destinationy, destinationx;
                Board.GetCoordinates(initial, out y, out x);
                Board.GetCoordinates(destination, out destinationy, out destinationx);
                // GetCoordinates can produce indices that are off the board, so this check comes
                // before MovePiece, which would otherwise be indexing into the 8×8 tiles array.
                if (!IsOnBoard(x, y) || !IsOnBoard(destinationx, destinationy))
                {
                    return;
                }
                // The peer moves its own piece, so its colour is to move while the move is applied.
                // A castle's rook then moves after its king has passed the turn, and the castle is
                // one turn here as on the peer's board. The rook moves without a sound, so the
                // castle sounds once, and Mono's SoundPlayer, which crashes when a playing sound
                // is started again, does not get the move sound twice at once.
                bool castleRook = Board.Tiles[y, x].Piece.Color != Board.CurrentPlayerColor;
                Board.CurrentPlayerColor = Board.Tiles[y, x].Piece.Color;
                // A third part is the piece that a promoted pawn becomes.
                Board.MovePiece(new Point(x, y), new Point(destinationx, destinationy), !castleRook, moveMadeInvoke: false, promotion: squares.ElementAtOrDefault(2));
            }

        }

        private static bool IsOnBoard(int x, int y)
        {
            return x >= 0 && x < 8 && y >= 0 && y < 8;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(212, 0);
            Name = "TCPForm";
            Text = "TCPForm";
            ResumeLayout(false);
        }

    }
}
