/*
 * Builds the chessboard as 64 Tile controls on a panel and sizes the form for the screen's
 * scaling. DrawBoard resets the shared static Board state, then calls DrawRank once per row, top
 * to bottom, and stores the finished tiles array in Board.Tiles. DrawRank takes each tile's colour
 * from BoardColors through GetColorValue, and its starting piece from the row index and
 * MainLineElements. DrawRank reads tileSizeLength, so ResizeControls must run before DrawBoard for
 * the tiles to fill the resized panel.
 */
using Chess_Engine.Classses;
using Chess_Engine.Classses.Utils;
using Chess_Engine.Controls;
using Chess_Engine.Properties;

namespace Chess_Engine.Forms.Utils
{
    public class BaseGameForm : Form
    {

        /// <summary>
        /// Index 0 is rank 8, so row 0 of the tiles array is labelled 8 and holds black's back
        /// rank.
        /// </summary>
        internal static readonly string ranks = "87654321";


        /// <summary>
        /// Column index i gives the file letter, so column 0 is file a.
        /// </summary>
        internal static readonly string files = "abcdefgh";


        internal double screenScaling = 1.0;


        /// <summary>
        /// Pixel side of one tile. Each ResizeControls call multiplies the current value, so
        /// calling it twice compounds the scaling: 60 at 1.5 becomes 90, then 135.
        /// </summary>
        internal int tileSizeLength = 60;

        private System.ComponentModel.IContainer components = null;

        public BaseGameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the side the board is drawn for and does not call InitializeComponent.
        /// </summary>
        public BaseGameForm(PieceColor playerColor)
        {
            PlayerColor = playerColor;
        }


        /// <summary>
        /// Keys are a colour letter plus a piece name, as built in DrawRank. "EMPTY" maps to null,
        /// so empty tiles get no image.
        /// </summary>
        public static Dictionary<string, Image> PieceImages { get; } = new()
        {
            {"BBishop", Resources.BBishop },
            {"BKnight", Resources.BKnight },
            {"BRook", Resources.BRook },
            {"BKing", Resources.BKing },
            {"BQueen", Resources.BQueen },
            {"BPawn",  Resources.BPawn },
            {"WBishop", Resources.WBishop },
            {"WKnight", Resources.WKnight },
            {"WRook", Resources.WRook },
            {"WKing", Resources.WKing },
            {"WQueen", Resources.WQueen },
            {"WPawn",  Resources.WPawn },
            {"EMPTY", null! }
        };


        /// <summary>
        /// Each value is "R, G, B, A". GetColorValue parses it, and DrawRank passes the fourth
        /// number as alpha.
        /// </summary>
        public static Dictionary<string, string> BoardColors { get; } = new()
        {
            { "White", "238, 216, 192, 155" },
            { "Black", "171, 121, 101, 155" }
        };

        /// <summary>
        /// Back-rank pieces from file a to file h. DrawRank indexes this list by column.
        /// </summary>
        public static List<string> MainLineElements { get; } = new List<string>
        {
            "Rook",
            "Knight",
            "Bishop",
            "Queen",
            "King",
            "Bishop",
            "Knight",
            "Rook"
        };
        public static List<string> PromotionElements { get; } = new List<string>
        {
            "Rook",
            "Knight",
            "Bishop",
            "Queen",
        };

        public PieceColor PlayerColor { get; set; }

        /// <summary>
        /// On hover, the text takes the light tile colour at alpha 155. ButtonMouseLeave sets an
        /// opaque brown.
        /// </summary>
        public void ButtonMouseEnter(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.FromArgb(155, 238, 216, 192);
        }

        public void ButtonMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).ForeColor = Color.FromArgb(133, 111, 108);
        }

        /// <summary>
        /// Also empties both captured-piece displays. Board.ResetValues runs before the new tiles
        /// are assigned, and white is always set to move first.
        /// </summary>
        public void DrawBoard(Panel panelBoard,
            CapturedPieces capturedPiecesWhite,
            CapturedPieces capturedPiecesBlack)
        {
            Board.CurrentPlayerColor = PieceColor.White;
            panelBoard.Controls.Clear();
            capturedPiecesBlack.Reset();
            capturedPiecesWhite.Reset();
            Board.ResetValues();
            Point location = new(0, 0);

            Tile[,] tiles = new Tile[8, 8];
            // For black, rank index 7 (white's back rank) is drawn first, at the top of the panel,
            // and file h on the left, so black's pieces are nearest the player. The tiles array
            // keeps the same indexing either way.
            if (PlayerColor == PieceColor.Black)
            {
                for (int rank = 7; rank >= 0; rank--)
                {
                    DrawRank(panelBoard, tiles, rank, location);
                    location = new Point(location.X, location.Y + tileSizeLength);
                }
            }
            else
            {
                for (int rank = 0; rank < 8; rank++)
                {
                    DrawRank(panelBoard, tiles, rank, location);
                    location = new Point(location.X, location.Y + tileSizeLength);
                }
            }
            // Board.Tiles is replaced only after all 64 tiles exist and have been added to the
            // panel.
            Board.Tiles = tiles;
        }

        /// <summary>
        /// Same as the other overload, but the captured-piece displays are left untouched.
        /// </summary>
        public void DrawBoard(Panel panelBoard)
        {
            Board.CurrentPlayerColor= PieceColor.White;
            panelBoard.Controls.Clear();
            Board.ResetValues();
            Point location = new(0, 0);

            Tile[,] tiles = new Tile[8, 8];
            if (PlayerColor == PieceColor.Black)
            {
                for (int rank = 7; rank >= 0; rank--)
                {
                    DrawRank(panelBoard, tiles, rank, location);
                    location = new Point(location.X, location.Y + tileSizeLength);
                }
            }
            else
            {
                for (int rank = 0; rank < 8; rank++)
                {
                    DrawRank(panelBoard, tiles, rank, location);
                    location = new Point(location.X, location.Y + tileSizeLength);
                }
            }
            Board.Tiles = tiles;
        }

        /// <summary>
        /// The rank is the row index into ranks and tiles. It also decides which pieces start on
        /// the row: 0 and 1 are black, 6 and 7 are white.
        /// </summary>
        private void DrawRank(Panel panelBoard, Tile[,] tiles,
            int rank, Point location)
        {
            for (int i = 0; i < 8; i++)
            {
                // Even rank plus column gives a light square: rank 0, i 0 (a8) is light, and rank
                // 7, i 0 (a1) gives 7, so it is dark.
                List<int> tileColorValues =
                    GetColorValue((rank + i) % 2 == 0 ? "White" : "Black");


                // The list is R, G, B, A, so index 3 goes first as alpha.
                Color tileColor = Color.FromArgb(
                    tileColorValues[3],
                    tileColorValues[0],
                    tileColorValues[1],
                    tileColorValues[2]);

                string imageName = rank switch
                {
                    0 => "B" + MainLineElements[i],
                    1 => "BPawn",
                    6 => "WPawn",
                    7 => "W" + MainLineElements[i],
                    _ => "EMPTY",
                };
                // For black, column i is drawn at slot 7 - i, so file a at 60 px sits at x = 420.
                // Y and X keep the array indices whatever the drawing position.
                var tile = new Tile(PieceImages[imageName], imageName,
                    files[i].ToString(), ranks[rank].ToString(), tileColor)
                {
                    Location = new(location.X + (PlayerColor == PieceColor.Black ? 7 - i : i) * tileSizeLength, location.Y),
                    Size = new(tileSizeLength, tileSizeLength),
                    Y = rank,
                    X = i,
                };
                tiles[rank, i] = tile;
                panelBoard.Controls.Add(tile);
            }
        }

        /// <summary>
        /// Example: a 480 px panel with tiles scaled to 90 gives newWidth 720, so the form grows
        /// 240 px wider.
        /// </summary>
        public void ResizeControls(Form form, Panel panelBoard)
        {
            screenScaling = ScreenScaling.GetScreenScaling();
            tileSizeLength = (int)(tileSizeLength * screenScaling);

            int newWidth = tileSizeLength * 8;

            form.Width += newWidth - panelBoard.Width;

            int oldHeight = form.Height;
            form.Height -= panelBoard.Height - newWidth;
            // The panel that holds the board changes with the form, so the board keeps its height.
            panelBoard.Parent.Height -= panelBoard.Height - newWidth;
            // Offset is the change in the form's height, 240 in the example above. The board panel
            // is then moved down by that amount.
            int offset = Math.Abs(oldHeight - form.Height);
            panelBoard.Size = new(newWidth, newWidth);
            panelBoard.Location =
                new(panelBoard.Location.X, panelBoard.Location.Y + offset);
        }

        /// <summary>
        /// Splits on ", " and parses each part. An unknown colour name throws KeyNotFoundException,
        /// and a part that is not an integer throws FormatException.
        /// </summary>
        public static List<int> GetColorValue(string tileColor)
        {
            List<int> tileColorValuesList = new();
            foreach (string rgbaValue in BoardColors[tileColor].Split(", "))
            {
                tileColorValuesList.Add(int.Parse(rgbaValue));
            }
            return tileColorValuesList;
        }

        /// <summary>
        /// Counts every descendant recursively, but not the control itself. A panel holding 64
        /// tiles that have no children gives 64.
        /// </summary>
        public static int CountAllChildren(Control control)
        {
            int childCount = control.Controls.Count;

            foreach (Control subControl in control.Controls)
            {
                childCount += CountAllChildren(subControl);
            }

            return childCount;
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
            ClientSize = new Size(214, 0);
            Name = "MainGameForm";
            Text = "MainGameForm";
            ResumeLayout(false);
        }
    }
}
