/*
 * Holds what stands on one square and generates the moves it may make from a given square of the
 * shared Board.Tiles grid. GetPossibleMoves dispatches by type to per-piece generators, which read
 * the grid and return destinations as 'y;x' strings, row first. GetFilteredMoves then drops moves
 * that leave the own king in check, by editing Board.Tiles in place and restoring it afterwards.
 * An empty square holds a piece with color UNKNOWN and type EMPTY, and the generators test for
 * that. The constructor fixes material values: pawn 1, knight and bishop 3, rook 5, queen 9, king
 * 0.
 */
using Chess_Engine.Controls;

namespace Chess_Engine.Classses
{
    public class Piece
    {
        public PieceColor Color { get; set; } = PieceColor.UNKNOWN;
        public PieceType Type { get; set; } = PieceType.EMPTY;
        public int NumberOfPoints { get; set; } = 0;
        public bool FirstMove { get; set; } = true;
        /// <summary>
        /// Pairs each square beside a corner on row 0 or 7 with that corner, with keys and values
        /// given as (X, Y) points.
        /// </summary>
        private readonly Dictionary<Point, Point> castleTiles = new()
        {
            [new Point(6, 7)] = new Point(7, 7),
            [new Point(1, 7)] = new Point(0, 7),
            [new Point(1, 0)] = new Point(0, 0),
            [new Point(6, 0)] = new Point(7, 0)
        };

        public Piece(Piece chessPiece)
        {
            Type = chessPiece.Type;
            Color = chessPiece.Color;
            FirstMove = chessPiece.FirstMove;
        }

        /// <summary>
        /// A color argument decides the color on its own: "W" means white and anything else means
        /// black. Otherwise a first letter on the type supplies it, and with both arguments empty
        /// the piece is an empty square.
        /// </summary>
        public Piece(string type = "", string color = "")
        {
            if (color != "")
            {
                Color = color == "W" ? PieceColor.White : PieceColor.Black;
            }
            else if (type != "")
            {
                // For example "BQueen" gives black and "Queen"; any first letter other than B
                // gives white.
                Color = type.StartsWith("B") ? PieceColor.Black : PieceColor.White;
                type = type.Remove(0, 1);
            }
            else
            {
                Color = PieceColor.UNKNOWN;
            }

            // An unrecognised name gives EMPTY with 0 points, even when a color was set above.
            switch (type)
            {
                case "Rook":
                    Type = PieceType.Rook;
                    NumberOfPoints = 5;
                    break;
                case "Bishop":
                    Type = PieceType.Bishop;
                    NumberOfPoints = 3;
                    break;
                case "Knight":
                    Type = PieceType.Knight;
                    NumberOfPoints = 3;
                    break;
                case "Queen":
                    Type = PieceType.Queen;
                    NumberOfPoints = 9;
                    break;
                case "Pawn":
                    Type = PieceType.Pawn;
                    NumberOfPoints = 1;
                    break;
                case "King":
                    Type = PieceType.King;
                    NumberOfPoints = 0;
                    break;
                default:
                    Type = PieceType.EMPTY;
                    NumberOfPoints = 0;
                    break;
            }
        }

        /// <summary>
        /// Any color that is not white maps to white, UNKNOWN included.
        /// </summary>
        public PieceColor GetOpponentColor() => Color == PieceColor.White ? PieceColor.Black : PieceColor.White;

        /// <summary>
        /// x is the column and y the row. The returned moves are a subset of GetPossibleMoves, and
        /// Board.Tiles is back as it was on return.
        /// </summary>
        public List<string> GetFilteredMoves(int x, int y)
        {
            Tile myTile = Board.Tiles[y, x];
            List<string> moves = GetPossibleMoves(x, y);
            List<string> filteredMoves = new();

            // For a king, each move is checked directly against the squares attacked after the
            // king moves; its own square is emptied, so it cannot retreat along a checking line.
            if (myTile.Piece.Type == PieceType.King)
            {
                Board.Tiles[y, x] = new Tile();
                foreach (string move in moves)
                {
                    if (Board.KingInCheckColor(Color, move) != Color)
                    {
                        filteredMoves.Add(move);
                    }
                }
                // Puts the king back on its square after the test.
                Board.Tiles[y, x] = myTile;
            }
            else
            {
                // Lifting the piece off shows whether its square shields the own king.
                Board.Tiles[y, x] = new Tile();
                // If the king is attacked with the piece gone (already in check, or the piece is
                // pinned), each move is tried by setting the piece on its target square.
                if (Board.IsKingInCheck(Color))
                {
                    foreach (string move in moves)
                    {
                        Board.GetCoordinates(move, out int moveY, out int moveX);
                        // The target's occupant is kept and put back after the test, so a trial
                        // capture leaves no trace.
                        Tile remTile = Board.Tiles[moveY, moveX];
                        Board.Tiles[moveY, moveX] = myTile;

                        if (!Board.IsKingInCheck(Color))
                        {
                            filteredMoves.Add(move);
                        }
                        Board.Tiles[moveY, moveX] = remTile;
                    }
                }
                else
                {
                    // Leaving the square exposes nothing here, so every move passes; the loop
                    // repeats the same check for each move.
                    foreach (string move in moves)
                    {
                        if (!Board.IsKingInCheck(Color))
                        {
                            filteredMoves.Add(move);
                        }
                    }
                }
                // Puts the piece back on its square in both branches.
                Board.Tiles[y, x] = myTile;
            }
            return filteredMoves;
        }

        /// <summary>
        /// A queen gets the bishop rays first and then the rook rays; an empty square gets no
        /// moves.
        /// </summary>
        public List<string> GetPossibleMoves(int x, int y)
        {
            Tile[,] tiles = Board.Tiles;
            return Type switch
            {
                PieceType.Pawn => GetMovesPawn(x, y, tiles),
                PieceType.Bishop => GetMovesBishop(x, y, tiles),
                PieceType.Queen => GetMovesBishop(x, y, tiles).Concat(GetMovesRook(x, y, tiles)).ToList(),
                PieceType.Knight => GetMovesKnight(x, y, tiles),
                PieceType.Rook => GetMovesRook(x, y, tiles),
                PieceType.King => GetMovesKing(x, y, tiles),
                _ => new List<string>(),
            };
        }

        /// <summary>
        /// Lists both diagonal squares ahead of the pawn whatever stands on them, unlike
        /// GetMovesPawn, which requires an opposing piece there.
        /// </summary>
        public List<string> GetEatingMovesPawn(int x, int y)
        {
            List<string> movesEat = new();

            // White pawns move toward row 0 and black pawns toward row 7.
            int direction = (Color == PieceColor.White) ? -1 : 1;

            int eatY1 = y + direction;
            int eatX1 = x - 1;
            if (eatY1 >= 0 && eatY1 < 8 && eatX1 >= 0 && eatX1 < 8)
            {
                movesEat.Add($"{eatY1};{eatX1}");
            }

            int eatY2 = y + direction;
            int eatX2 = x + 1;
            if (eatY2 >= 0 && eatY2 < 8 && eatX2 >= 0 && eatX2 < 8)
            {
                movesEat.Add($"{eatY2};{eatX2}");
            }

            return movesEat;
        }

        private List<string> GetMovesPawn(int x, int y, Tile[,] tiles)
        {
            List<string> moves = new();

            int direction = (Color == PieceColor.White) ? -1 : 1;
            // A white pawn at column 4, row 6 gets "5;4" and "4;4" when both squares are empty.
            int startPosition = (Color == PieceColor.White) ? 6 : 1;

            int newY = y + direction;
            if (newY >= 0 && newY < 8 && tiles[newY, x].Piece.Color == PieceColor.UNKNOWN)
            {
                moves.Add($"{newY};{x}");

                // The double step is offered only when the single step was free. The start rows
                // are 6 and 1, so the two-step row is always on the board.
                if (y == startPosition)
                {
                    int twoStepsY = y + (2 * direction);
                    if (tiles[twoStepsY, x].Piece.Color == PieceColor.UNKNOWN)
                    {
                        moves.Add($"{twoStepsY};{x}");
                    }
                }
            }

            int eatY1 = y + direction;
            int eatX1 = x - 1;
            // A diagonal move is offered only onto a piece of the opposite color.
            if (eatY1 >= 0 && eatY1 < 8 && eatX1 >= 0 && eatX1 < 8 && tiles[eatY1, eatX1].Piece.Color == this.GetOpponentColor())
            {
                moves.Add($"{eatY1};{eatX1}");
            }

            int eatY2 = y + direction;
            int eatX2 = x + 1;
            if (eatY2 >= 0 && eatY2 < 8 && eatX2 >= 0 && eatX2 < 8 && tiles[eatY2, eatX2].Piece.Color == this.GetOpponentColor())
            {
                moves.Add($"{eatY2};{eatX2}");
            }

            return moves;
        }

        /// <summary>
        /// Each of the eight L-shaped jumps is bounds-checked and allowed onto an empty or opposing
        /// square; a knight at column 0, row 0 gets "2;1" and "1;2".
        /// </summary>
        private List<string> GetMovesKnight(int x, int y, Tile[,] tiles)
        {
            List<string> moves = new();

            if (y + 2 <= 7 && x + 1 <= 7 && tiles[y + 2, x + 1].Piece.Color != this.Color)
                moves.Add($"{y + 2};{x + 1}");
            if (y + 2 <= 7 && x - 1 >= 0 && tiles[y + 2, x - 1].Piece.Color != this.Color)
                moves.Add($"{y + 2};{x - 1}");
            if (y - 2 >= 0 && x + 1 <= 7 && tiles[y - 2, x + 1].Piece.Color != this.Color)
                moves.Add($"{y - 2};{x + 1}");
            if (y - 2 >= 0 && x - 1 >= 0 && tiles[y - 2, x - 1].Piece.Color != this.Color)
                moves.Add($"{y - 2};{x - 1}");

            if (y + 1 <= 7 && x + 2 <= 7 && tiles[y + 1, x + 2].Piece.Color != this.Color)
                moves.Add($"{y + 1};{x + 2}");
            if (y + 1 <= 7 && x - 2 >= 0 && tiles[y + 1, x - 2].Piece.Color != this.Color)
                moves.Add($"{y + 1};{x - 2}");
            if (y - 1 >= 0 && x + 2 <= 7 && tiles[y - 1, x + 2].Piece.Color != this.Color)
                moves.Add($"{y - 1};{x + 2}");
            if (y - 1 >= 0 && x - 2 >= 0 && tiles[y - 1, x - 2].Piece.Color != this.Color)
                moves.Add($"{y - 1};{x - 2}");

            return moves;
        }

        /// <summary>
        /// Walks the four diagonals in turn: up-right, up-left, down-right, down-left, where up
        /// means a lower row. Each ray stops before an own piece and includes the first opposing
        /// piece it meets.
        /// </summary>
        private List<string> GetMovesBishop(int x, int y, Tile[,] tiles)
        {
            List<string> moves = new();

            int row = y - 1;
            int col = x + 1;
            while (row >= 0 && col < 8)
            {
                if (tiles[row, col].Piece.Color != this.Color)
                {
                    moves.Add($"{row};{col}");
                    if (tiles[row, col].Piece.Color != PieceColor.UNKNOWN)
                        break;
                }
                else
                    break;
                row--;
                col++;
            }

            row = y - 1;
            col = x - 1;
            while (row >= 0 && col >= 0)
            {
                if (tiles[row, col].Piece.Color != this.Color)
                {
                    moves.Add($"{row};{col}");
                    if (tiles[row, col].Piece.Color != PieceColor.UNKNOWN)
                        break;
                }
                else
                    break;
                row--;
                col--;
            }

            row = y + 1;
            col = x + 1;
            while (row < 8 && col < 8)
            {
                if (tiles[row, col].Piece.Color != this.Color)
                {
                    moves.Add($"{row};{col}");
                    if (tiles[row, col].Piece.Color != PieceColor.UNKNOWN)
                        break;
                }
                else
                    break;
                row++;
                col++;
            }

            row = y + 1;
            col = x - 1;
            while (row < 8 && col >= 0)
            {
                if (tiles[row, col].Piece.Color != this.Color)
                {
                    moves.Add($"{row};{col}");
                    if (tiles[row, col].Piece.Color != PieceColor.UNKNOWN)
                        break;
                }
                else
                    break;
                row++;
                col--;
            }

            return moves;
        }

        /// <summary>
        /// Walks up, down, left and right. Each ray ends at the first occupied square, which is
        /// included only if it holds an opposing piece.
        /// </summary>
        private List<string> GetMovesRook(int x, int y, Tile[,] tiles)
        {
            List<string> moves = new();

            for (int i = y - 1; i >= 0; i--)
            {
                if (tiles[i, x].Piece.Color == PieceColor.UNKNOWN)
                {
                    moves.Add($"{i};{x}");
                }
                else
                {
                    if (tiles[i, x].Piece.Color != this.Color)
                        moves.Add($"{i};{x}");
                    break;
                }
            }

            for (int i = y + 1; i < 8; i++)
            {
                if (tiles[i, x].Piece.Color == PieceColor.UNKNOWN)
                {
                    moves.Add($"{i};{x}");
                }
                else
                {
                    if (tiles[i, x].Piece.Color != this.Color)
                        moves.Add($"{i};{x}");
                    break;
                }
            }

            for (int i = x - 1; i >= 0; i--)
            {
                if (tiles[y, i].Piece.Color == PieceColor.UNKNOWN)
                {
                    moves.Add($"{y};{i}");
                }
                else
                {
                    if (tiles[y, i].Piece.Color != this.Color)
                        moves.Add($"{y};{i}");
                    break;
                }
            }

            for (int i = x + 1; i < 8; i++)
            {
                if (tiles[y, i].Piece.Color == PieceColor.UNKNOWN)
                {
                    moves.Add($"{y};{i}");
                }
                else
                {
                    if (tiles[y, i].Piece.Color != this.Color)
                        moves.Add($"{y};{i}");
                    break;
                }
            }

            return moves;
        }

        private List<string> GetMovesKing(int x, int y, Tile[,] tiles)
        {
            List<string> moves = new();

            // Paired by index, the two offset arrays give the eight neighbouring squares, so a
            // king in a corner has at most three moves.
            int[] dx = { -1, 1, 0, 0, -1, -1, 1, 1 };
            int[] dy = { 0, 0, -1, 1, -1, 1, -1, 1 };

            for (int i = 0; i < dx.Length; i++)
            {
                int newX = x + dx[i];
                int newY = y + dy[i];

                if (newX >= 0 && newX < 8 && newY >= 0 && newY < 8 && tiles[newY, newX].Piece.Color != this.Color)
                {
                    moves.Add($"{newY};{newX}");
                }
            }

            return moves;
        }
    }
}
