/*
 * A board square that holds a Piece, its grid coordinates and its colors, and turns clicks into
 * moves. A click on a piece of the side to move, while Program.TurnToPlay is set, clears the
 * highlights in Board.Tiles and records the tile as Board.LastChoosenTile. It then tints each
 * target from GetFilteredMoves and stores an OnMovePiece closure on it. A later click on a tile
 * holding such a closure runs Board.MovePiece and clears every closure. A rook clicked right after
 * the king hands over to Board.CastleMove when Board.CanCastle allows it.
 */
using Chess_Engine.Classses;
using Chess_Engine.Forms;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Properties;
using System.Windows.Forms;

namespace Chess_Engine.Controls
{
    public partial class Tile : UserControl
    {
        public bool CanEnPassant { get => canEnPassant; set => canEnPassant = value; }

        public Image Image { get => image; set 
            {
                image = value;
                PictureBoxPiece.Image = value;
            }   
        }

        public Color OriginalTileColor { get; set; }
        public TileType Type { get; set; }
        public int Y { get; set; } = 0;
        public int X { get; set; } = 0;
        public string File { get; set; } = "";
        public string Rank { get; set; } = "";
        public Piece Piece { get; set; } = new("", "");

        public Action OnMovePiece { get; set; } = null;

        private bool canEnPassant = false;
        private Image image = null;

        /// <summary>
        /// No child controls are created here, so Image and the labels must not be set on a tile
        /// built this way.
        /// </summary>
        public Tile() { }

        public Tile(Tile tile)
        {
            InitializeComponent();
            Image = tile.Image;
            File = tile.File;
            Rank = tile.Rank;
            OriginalTileColor = tile.OriginalTileColor;
            Type = tile.Type;
            // A new Piece object is built from the source's piece instead of sharing the
            // reference; OnMovePiece and CanEnPassant are not carried over.
            Piece = new Piece(tile.Piece);

            Location = tile.Location;
            Size = tile.Size;
            X = tile.X;
            Y = tile.Y;
        }

        public Tile(Piece piece, string file, string rank)
        {
            InitializeComponent();
            Image = null;
            File = file;
            Rank = rank;
            LabelRank.Text = Rank;
            LabelFile.Text = File;
            // Rank labels show only on file a and file labels only on rank 1, so coordinates line
            // the left edge and the bottom row.
            LabelRank.Visible = File == "a";
            LabelFile.Visible = Rank == "1";
            Piece = piece;
        }

        public Tile(Image image, string pieceType, string file, string rank, Color tileColor)
        {
            InitializeComponent();

            Image = image;
            File = file;
            Rank = rank;

            BackColor = tileColor;
            OriginalTileColor = tileColor;

            var blackValues = BaseGameForm.GetColorValue("Black");

            // A color whose RGB differs from the "Black" setting in any channel counts as Dark; an
            // exact match counts as Light.
            Type = tileColor.R != blackValues[0] || tileColor.G != blackValues[1] || tileColor.B != blackValues[2] ? TileType.Dark : TileType.Light;

            var labelValues = BaseGameForm.GetColorValue(Type == TileType.Dark ? "Black" : "White");
            // The fourth entry from GetColorValue is used as alpha, and the first three as red,
            // green and blue.
            LabelRank.ForeColor = LabelFile.ForeColor = Color.FromArgb(labelValues[3], labelValues[0], labelValues[1], labelValues[2]);
            LabelRank.Text = Rank;
            LabelFile.Text = File;
            LabelRank.Visible = File == "a";
            LabelFile.Visible = Rank == "1";
            // For "EMPTY" the default Piece and cursor stay.
            if (pieceType != "EMPTY")
            {
                Piece = new Piece(pieceType, "");
                PictureBoxPiece.Cursor = Cursors.Hand;
            }
        }

        /** <summary>
         * This function gets called whenever the Tile (or the Piece) 
         * gets clicked
         * </summary>
         */
        private void PictureBoxPiece_Click(object sender, EventArgs e)
        {
            // The click goes on only when the tile holds the current player's piece or is a
            // pending target, and Program.TurnToPlay is set.
            if (!(Piece.Color == Board.CurrentPlayerColor || OnMovePiece != null) || !Program.TurnToPlay)
                return;

            foreach (var tile in Board.Tiles)
            {
                tile.BackColor = tile.OriginalTileColor;
                // Tiles without an image lose the hand cursor they were given as targets.
                if (tile.Image == null)
                    tile.Cursor = Cursors.Default;
            }

            if (OnMovePiece != null)
            {
                // The stored move runs first, then every pending target is cleared so old
                // highlights cannot move a piece again; outside two-player mode the computer
                // replies straight after, unless the move mated and White opens the new board.
                OnMovePiece();
                // Reset the On Move Function
                foreach (var tile in Board.Tiles)
                {
                    tile.OnMovePiece = null;
                }

                if (SingleplayerForm.GameMode != GameMode.Human_VS_Human && Board.CurrentPlayerColor == ChessBot.BotColor)
                {
                    ChessBot.MakeMove();
                }

                return;
            }



            // Castling needs the king to be the last chosen tile; any click that reaches the
            // assignment below replaces it.
            if (Piece.Type == PieceType.Rook && Board.LastChoosenTile?.Piece.Type == PieceType.King && Board.CanCastle(this))
            {
                // The king's pending targets are cleared too, so none of them can move it later.
                foreach (var tile in Board.Tiles)
                {
                    tile.OnMovePiece = null;
                }
                Board.CastleMove(this);
                return;
            }

            Board.LastChoosenTile = this;

            // Empty Tiles
            if (Board.Tiles[Y, X].Piece.Type == PieceType.EMPTY)
            {
                return;
            }

            // Reset the On Move Function
            foreach (var tile in Board.Tiles)
            {
                tile.OnMovePiece = null;
            }

            var moves = Piece.GetFilteredMoves(X, Y);
            foreach (var move in moves)
            {
                Board.GetCoordinates(move, out int moveY, out int moveX);
                var tile = Board.Tiles[moveY, moveX];
                if (tile.Piece.Type != PieceType.EMPTY)
                {
                    // Occupied targets get a faint dark red; empty ones get a translucent green
                    // whose shade depends on the tile type.
                    tile.BackColor = Color.FromArgb(50, Color.DarkRed);
                }
                else
                {
                    tile.BackColor = tile.Type == TileType.Dark ? Color.FromArgb(100, 38, 71, 65) : Color.FromArgb(100, 58, 91, 85);
                }
                // moveX and moveY are declared inside the loop, so each closure keeps its own
                // target, while X and Y give this tile as the origin.
                tile.OnMovePiece = () => Board.MovePiece(new Point(X, Y), new Point(moveX, moveY), true, true);
                tile.Cursor = Cursors.Hand;

                Board.Tiles[moveY, moveX] = tile;
            }
        }


        /// <summary>
        /// Both queries pass this tile's coordinates to its Piece.
        /// </summary>
        public List<string> GetPossibleMoves()
        {
            return Piece.GetPossibleMoves(X, Y);
        }

        public List<string> GetFilteredMoves()
        {
            return Piece.GetFilteredMoves(X, Y);
        }

    }
}
