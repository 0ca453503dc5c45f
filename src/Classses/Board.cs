using Chess_Engine.Controls;
using Chess_Engine.Forms;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Classses.Utils;

namespace Chess_Engine.Classses
{
    /// <summary>
    /// Global game state shared by all forms. Tiles are indexed [row, column], that is [Y, X].
    /// </summary>
    public static class Board
    {
        /// <summary>
        /// The current turn color.
        /// </summary>
        public static PieceColor CurrentPlayerColor
        {
            get;
            set;
        } = PieceColor.White;

        /// <inheritdoc cref="Tile"/>
        public static Tile[,] Tiles
        {
            get;
            set;
        } = new Tile[8, 8];

        /// <inheritdoc cref="Tile"/>
        public static Tile LastChoosenTile
        {
            get;
            internal set;
        }

        /// <summary>
        /// When there's a <see cref="Check"/> the flag is true until somebody moves a piece.
        /// </summary>
        public static bool Check
        {
            get;
            set;
        } = false;

        /// <summary>
        /// Used for ending the game when is <see cref="IsKingCheckmate(PieceColor)"/>.
        /// </summary>
        public static bool Checkmate
        {
            get;
            set;
        } = false;

        public static int NumberOfMoves
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Call backs for end of game. More info present in <see cref="IsKingCheckmate(PieceColor)"/>
        /// and <see cref="MovePiece(Point, Point, bool, bool)"/>
        /// </summary>
        public static Action OnCheckmate { get; set; }
        public static Action<bool, PieceColor> OnCheckChanged { get; set; }
        public static Action<Tile> OnUpdateCapturedPiecesUI { get; set; }
        public static Action<int, string> OnMoveMade { get; set; }

        /// <summary>
        /// Castling is always allowed for the selected rook.
        /// </summary>
        /// <param name="rookTile"></param>
        /// <returns></returns>
        public static bool CanCastle(Tile rookTile)
        {
            return true;
        }

        /// <summary>
        /// Variations of the castling move the king to the left and to the right.
        /// The selected rook moves together with king so that they can switch spaces.
        /// Important information about variation of castling:
        /// https://www.chess.com/terms/castling#:~:text=When%20castling%20kingside%20(O%2DO),push%20the%20pawn%20one%20square.
        /// </summary>
        /// <param name="rookTile">The rook that wants to castle.</param>
        public static void CastleMove(Tile rookTile)
        {
            // Queenside is any rook not in column 7 on row 0 or 7. The side is chosen from the
            // rook's row: row 7 means White and anything else Black.
            bool kingSide = rookTile.X == 7 && (rookTile.Y == 7 || rookTile.Y == 0);
            Tile kingTile = GetTile(PieceType.King, rookTile.Y == 7 ? PieceColor.White : PieceColor.Black);

            if (kingSide)
            {
                // Rook at (7, 7): the king goes to (6, 7) and the rook to (5, 7). The castle sound
                // replaces the per-move sounds. Each MovePiece call also toggles
                // CurrentPlayerColor and raises OnMoveMade.
                MovePiece(new Point(kingTile.X, kingTile.Y), new Point(6, rookTile.Y), false);
                MovePiece(new Point(rookTile.X, rookTile.Y), new Point(5, rookTile.Y), false);
            }
            else
            {
                MovePiece(new Point(kingTile.X, kingTile.Y), new Point(2, rookTile.Y), false);
                MovePiece(new Point(rookTile.X, rookTile.Y), new Point(3, rookTile.Y), false);
            }

            Audio.Castle.Play();
            CurrentPlayerColor = GetOponenetColor(CurrentPlayerColor);

            // The bot replies only when a game mode other than the default is set.
            if (SingleplayerForm.GameMode != default)
            {
                ChessBot.MakeMove();
            }
        }

        /// <summary>
        /// The logic is when playing in English format for writing moves:
        /// Swap locations of the <paramref name="oldLocation"/>(old) and <paramref name="newLocation"/>(new)
        /// pieces without playing a move sound <paramref name="playSound"/>
        /// </summary>
        /// <param name="oldLocation"></param>
        /// <param name="newLocation"></param>
        /// <param name="playSound"></param>
        /// <param name="promotion">The piece that a peer's pawn becomes, as its mover chose it.</param>
        public static void MovePiece(Point oldLocation, Point newLocation, bool playSound = true, bool moveMadeInvoke = true, string promotion = null)
        {
            // Tiles is indexed [Y, X], while Points carry (X, Y).
            var from = Tiles[oldLocation.Y, oldLocation.X];
            var to = Tiles[newLocation.Y, newLocation.X];
            // The sound is chosen before the target tile is overwritten, because a piece image on
            // it marks a capture.
            var sound = to.Image != null ? Audio.Capture : Audio.Move;

            if (to.Image != null)
            {
                // Raised before the target tile is overwritten, so the handler still sees the
                // captured piece.
                OnUpdateCapturedPiecesUI?.Invoke(to);
            }

            // Any pawn reaching row 0 or row 7 is promoted in place of a normal move.
            if (from.Piece.Type == PieceType.Pawn && (to.Y == 0 || to.Y == 7))
            {
                PromotionForm promoForm = new();
                // The human picks the piece in a modal dialog. On the bot's turn a random entry of
                // PromotionElements is used, and a peer's move brings its mover's choice.
                if (promotion != null)
                {
                    promoForm.ChoosenPiece = promotion;
                }
                else if (ChessBot.BotColor != CurrentPlayerColor)
                {
                    promoForm.ShowDialog();
                }
                else
                {
                    promoForm.ChoosenPiece = BaseGameForm.PromotionElements[new Random().Next(BaseGameForm.PromotionElements.Count)];
                }
                // Row 0 gives "W" and row 7 gives "B". The image key is that letter plus the piece
                // name.
                var color = to.Y == 0 ? "W" : "B";
                to.Piece = new Piece(promoForm.ChoosenPiece, color);
                to.Image = BaseGameForm.PieceImages[color + promoForm.ChoosenPiece];
                sound = Audio.Promote;
                promotion = promoForm.ChoosenPiece;
            }
            else
            {
                if (from.Piece.Type == PieceType.Pawn &&
                           Math.Abs(newLocation.Y - oldLocation.Y) == 2)
                {
                    // A white pawn moving from row 6 to row 4 marks row 6 + (-1) = 5 as the square
                    // it skipped.
                    var direction = from.Piece.Color == PieceColor.White ? -1 : 1;
                    Tiles[from.Y + direction, from.X].CanEnPassant = true;
                }

                to.Piece = from.Piece;
                to.Piece.FirstMove = false;
                to.Image = from.Image;

                //Set all EnPassant to false whos turn is for the oponenet
                for (int i = 0; i < 8; i++)
                {
                    if (Tiles[3, i].Piece.Type != PieceType.Pawn) Tiles[2, i].CanEnPassant = false;
                    if (Tiles[4, i].Piece.Type != PieceType.Pawn) Tiles[5, i].CanEnPassant = false;
                }
            }

            if (playSound)
            {
                sound.Play();
            }

            // Both tiles lose their pending move handler so a stale selection cannot fire.
            to.OnMovePiece = from.OnMovePiece = null;
            from.Image = null;
            // The source tile becomes an empty piece.
            from.Piece = new("", "");
            Tiles[newLocation.Y, newLocation.X] = to;
            Tiles[oldLocation.Y, oldLocation.X] = from;

            // Check is recomputed from the whole board after every move, so the flag lasts only
            // until the next move.
            var coloredKingInCheck = KingInCheckColor();
            Check = coloredKingInCheck != PieceColor.UNKNOWN;
            OnCheckChanged?.Invoke(Check, coloredKingInCheck);

            CurrentPlayerColor = GetOponenetColor(CurrentPlayerColor);

            if (moveMadeInvoke)
            {
                // Record format is "fromY;fromX|toY;toX". Moving from (X 4, Y 6) to (X 4, Y 4)
                // gives "6;4|4;4"; a promotion adds the chosen piece, as in "1;0|0;0|Queen". The
                // count is pre-incremented, so the first move is 1.
                OnMoveMade?.Invoke(++NumberOfMoves, $"{oldLocation.Y};{oldLocation.X}|{newLocation.Y};{newLocation.X}" + (promotion == null ? "" : "|" + promotion));
            }

            if (Check)
            {
                Audio.Notify.Play();
                // Mate is tested only when a check exists. ResetValues runs after OnCheckmate, so
                // handlers still see the final counters.
                if (IsKingCheckmate(coloredKingInCheck))
                {
                    Checkmate = true;
                    MessageBox.Show($"{coloredKingInCheck} king has been checked!", "Checkmate!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Audio.GameEnd.Play();
                    OnCheckmate?.Invoke();
                    ResetValues();
                }
            }
        }

        public static void GetCoordinates(this string move, out int y, out int x)
        {
            // Expects "y;x". Non-numeric parts throw FormatException, and a missing ';' throws
            // IndexOutOfRangeException.
            y = int.Parse(move.Split(";")[0]);
            x = int.Parse(move.Split(";")[1]);
        }

        /// <summary>
        /// After every restart of game, the values for showing GameObjects needs to be reseeted.
        /// OnCheckChanged is an EventHandler triggered from BaseGame class.
        /// </summary>
        public static void ResetValues()
        {
            Checkmate = Check = false;
            // Show and Hide CheckMessageBoxes
            OnCheckChanged?.Invoke(false, PieceColor.UNKNOWN);
            NumberOfMoves = 0;
            OnMoveMade?.Invoke(NumberOfMoves, "");
        }

        /// <summary>
        /// Checks if all tiles for currently checked king have a check available.
        /// </summary>
        /// <param name="kingColor"></param>
        /// <returns></returns>
        public static bool IsKingCheckmate(PieceColor kingColor)
        {
            // Any filtered move for this color means it is not mate, without testing king escapes.
            if (GetAllMoves(kingColor).Count > 0) return false;

            var king = GetTile(PieceType.King, kingColor);
            var kingMoves = king.GetPossibleMoves();

            // The king's square is emptied so sliding attackers are not blocked by the king itself
            // when testing escape squares behind it.
            Tiles[king.Y, king.X] = new();

            foreach (var item in kingMoves)
            {
                if (KingInCheckColor(kingColor, item) != kingColor)
                {
                    Tiles[king.Y, king.X] = king;
                    return false;
                }
            }

            Tiles[king.Y, king.X] = king;
            return true;
        }

        /// <summary>
        /// Checks if current <paramref name="kingColor"/> mached with the two kings color. It it mathches
        /// the king is in check <see cref="PieceColor"/>.
        /// </summary>
        /// <param name="kingColor"></param>
        /// <returns></returns>
        public static bool IsKingInCheck(PieceColor kingColor)
        {
            var king = GetTile(PieceType.King, kingColor);

            foreach (var item in Tiles)
            {
                if (item.Piece.Type != PieceType.EMPTY && item.Piece.Color != kingColor)
                {
                    var possibleMoves = item.Piece.GetPossibleMoves(item.X, item.Y);
                    foreach (var move in possibleMoves)
                    {
                        // Moves are compared as "y;x" strings.
                        if (move == $"{king.Y};{king.X}")
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Used after move has been made to check if opponent has any possible move,
        /// if it has checkmate is false, otherwise true if he does not have any available moves
        /// plus King is in check.
        /// This method also filters moves(<see cref="Piece.GetFilteredMoves(int, int)"/>
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static List<string> GetAllMoves(PieceColor color)
        {
            List<string> moves = new();
            foreach (var item in Tiles)
            {
                if (item.Piece.Type != PieceType.EMPTY && item.Piece.Color == color)
                {
                    moves = moves.Concat(item.Piece.GetFilteredMoves(item.X, item.Y)).ToList();
                }
            }
            return moves;
        }

        /// <summary>
        /// Checks if new location is capturing a king, if so indetifies its color
        /// </summary>
        /// <param name="kingColor"></param>
        /// <param name="newLocation"></param>
        /// <returns></returns>
        public static PieceColor KingInCheckColor(PieceColor kingColor, string newLocation)
        {
            // While it is tested, the square holds a piece of the king's colour, so an enemy piece
            // that defends it lists it as a capture and an enemy piece on it is not counted.
            newLocation.GetCoordinates(out int y, out int x);
            var target = Tiles[y, x];
            Tiles[y, x] = new Tile { Piece = new Piece { Color = kingColor } };

            foreach (var item in Tiles)
            {
                if (item.Piece.Type != PieceType.EMPTY && item.Piece.Color != kingColor)
                {
                    // Pawns count only their capture squares, because a forward push does not
                    // attack.
                    var possibleMoves = item.Piece.Type == PieceType.Pawn ?
                        item.Piece.GetEatingMovesPawn(item.X, item.Y) :
                        item.Piece.GetPossibleMoves(item.X, item.Y);

                    foreach (var move in possibleMoves)
                    {
                        if (move == newLocation)
                        {
                            Tiles[y, x] = target;
                            return kingColor;
                        }
                    }
                }
            }

            Tiles[y, x] = target;
            return PieceColor.UNKNOWN;
        }

        /// <summary>
        /// Used to highlight king that has a check yet to be completed.
        /// </summary>
        /// <returns></returns>
        public static PieceColor KingInCheckColor()
        {
            foreach (var item in Tiles)
            {
                // Kings are skipped as attackers. The result is the color of the first king found
                // attacked by either side, or UNKNOWN.
                if (item.Piece.Type != PieceType.EMPTY && item.Piece.Type != PieceType.King)
                {
                    var possibleMoves = item.Piece.GetPossibleMoves(item.X, item.Y);
                    foreach (var move in possibleMoves)
                    {
                        int y = int.Parse(move.Split(';')[0]);
                        int x = int.Parse(move.Split(';')[1]);
                        if (Tiles[y, x].Piece.Type == PieceType.King)
                        {
                            return Tiles[y, x].Piece.Color;
                        }
                    }
                }
            }

            return PieceColor.UNKNOWN;
        }

        public static PieceColor GetOponenetColor(PieceColor color)
        {
            // Any value other than White maps to White, including UNKNOWN.
            return color == PieceColor.White ? PieceColor.Black : PieceColor.White;
        }

        /// <summary>
        /// This method is mainly usefull for printing all available tiles in order to cut calculation time by precalculating
        /// All filtered moves for all tiles to syncronizes calculations only once. Used for chess bot and for highlighting
        /// all available tile options for movement.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Dictionary<Tile, List<string>> GetAllTilesAndFilteredMoves(PieceColor color)
        {
            Dictionary<Tile, List<string>> dic = new();
            foreach (var tile in Tiles)
            {
                if (tile.Piece.Type != PieceType.EMPTY && tile.Piece.Color == color)
                {
                    var moves = tile.GetFilteredMoves();
                    // Pieces with no moves are left out, so an empty dictionary means the color
                    // has no move.
                    if (moves.Count > 0)
                        dic.Add(tile, moves);
                }
            }
            return dic;
        }

        /// <summary>
        /// Find specific piece <see cref="Piece"/>, by given Type <see cref="PieceType"/> and given Color
        /// <see cref="PieceColor"/>. It returns the first matching piece found on the board.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Piece GetPiece(PieceType type, PieceColor color)
        {
            foreach (var item in Tiles)
            {
                if (item.Piece.Type == type && item.Piece.Color == color)
                {
                    return item.Piece;
                }
            }

            // Null when no piece of that type and color is on the board.
            return null;
        }

        /// <summary>
        /// Returns the tile holding the piece for the input color and type from predefined board <see cref="Tiles"/>.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Tile GetTile(PieceType type, PieceColor color)
        {
            foreach (var item in Tiles)
            {
                if (item.Piece.Type == type && item.Piece.Color == color)
                {
                    return item;
                }
            }

            // Null when no matching piece exists. Callers such as CastleMove dereference the
            // result directly.
            return null;
        }
    }
}
