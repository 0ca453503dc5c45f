/*
 * Plays moves for the computer side: it takes every legal move of its color from Board and picks
 * the one whose target square holds the most valuable piece. MakeMove is the entry point. It takes
 * the side to move as BotColor, then either keeps playing for both sides until checkmate or a
 * finished game, or waits briefly and plays one move. Moves arrive as a map from source tile to
 * 'y;x' destination strings and are applied through Board.MovePiece. Each greedy move is timed,
 * and OnMoveDone gets the running average and the latest time in milliseconds until ResetValues
 * clears the history.
 */
using Chess_Engine.Controls;
using Chess_Engine.Forms;

namespace Chess_Engine.Classses
{
    public static class ChessBot
    {
        /// <summary>
        /// Shared by the think delays and the random move picks.
        /// </summary>
        private static readonly Random random = new();
        /// <summary>
        /// Think time of every greedy move in milliseconds since the last ResetValues; OnMoveDone
        /// averages over it.
        /// </summary>
        private static readonly List<float> executionTimes = new();
        /// <summary>
        /// Reused for each move: restarted before the move list is built and stopped after the move
        /// is applied.
        /// </summary>
        private static readonly System.Diagnostics.Stopwatch stopwatch = new();

        /// <summary>
        /// Must be set to a real color before MakeMove is called, and MakeMove then replaces it
        /// with the side to move.
        /// </summary>
        public static PieceColor BotColor { get; set; } = PieceColor.UNKNOWN;
        /// <summary>
        /// Receives (average, latest) think time in milliseconds after each greedy move, and (0, 0)
        /// on reset.
        /// </summary>
        public static Action<float, float> OnMoveDone { get; set; }

        /// <summary>
        /// As an async void method it cannot be awaited, and an exception it throws is raised on
        /// the synchronization context rather than returned to the caller.
        /// </summary>
        public static async void MakeMove()
        {
            if (BotColor == PieceColor.UNKNOWN)
            {
                throw new Exception("You must choose the color!");
            }
            // From here on the bot plays whichever side is to move, whatever color was chosen.
            BotColor = Board.CurrentPlayerColor;

            if (SingleplayerForm.GameMode == GameMode.Bot_VS_Bot)
            {
                while (!Board.Checkmate)
                {
                    if (SingleplayerForm.GameState == GameState.Finished)
                        return;

                    // Waits 200 to 299 ms, since Next excludes its upper bound, and gives the
                    // thread back between moves.
                    await Task.Delay(random.Next(200, 300));
                    // Taken again on each pass, so one loop plays white and black in turn.
                    BotColor = Board.CurrentPlayerColor;

                    // Re-checked after the await, since the mode or result may have changed during
                    // the delay; a clock that ran out meanwhile ends this loop, and the next game
                    // starts its own.
                    if (SingleplayerForm.GameMode != GameMode.Bot_VS_Bot || Board.Checkmate || SingleplayerForm.GameState == GameState.Finished)
                        break;
                    MakeMoveBasedOnPoints();
                }
                return;
            }

            // There are three modes and bot-versus-bot returned above, so only human-versus-bot
            // gets here; human-versus-human makes no bot move.
            if (SingleplayerForm.GameMode != GameMode.Human_VS_Human)
            {
                // Waits 200 to 499 ms before the bot replies.
                await Task.Delay(random.Next(200, 500));

                Dictionary<Tile, List<string>> allTilesAndMoves = Board.GetAllTilesAndFilteredMoves(BotColor);
                Tile bestTile = new();

                foreach (KeyValuePair<Tile, List<string>> tileAndMove in allTilesAndMoves)
                {
                    Tile newBestTile = new();
                    Minimax(Board.Tiles, 2, true);

                    if (!(newBestTile.Piece.NumberOfPoints < bestTile.Piece.NumberOfPoints))
                    {
                        bestTile = newBestTile;
                    }
                }
                MakeMoveBasedOnPoints();
            }
        }

        /// <summary>
        /// Empties the timing history and reports zeros so a display can reset.
        /// </summary>
        public static void ResetValues()
        {
            executionTimes.Clear();
            stopwatch.Reset();
            OnMoveDone?.Invoke(0, 0);
        }


        private static void Minimax(Tile[,] tiles, int depth, bool maximizingPlayer)
        {
            if (depth == 0 || Board.Checkmate)
            {
                EvaluatePositions(tiles);
            }
        }

        /// <summary>
        /// Material balance seen from the side to move. With white at 39 and black at 36 points it
        /// returns 3 when white is to move and -3 when black is; kings count 0 and empty squares
        /// are skipped.
        /// </summary>
        private static int EvaluatePositions(Tile[,] tiles)
        {
            int whitePointsSum = 0;
            int blackPointsSum = 0;

            foreach (Tile tile in tiles)
            {
                if (tile.Piece.Type == PieceType.EMPTY)
                {
                    continue;
                }
                if (tile.Piece.Color == PieceColor.Black)
                {
                    blackPointsSum += tile.Piece.NumberOfPoints;
                }
                else
                {
                    whitePointsSum += tile.Piece.NumberOfPoints;
                }
            }
            return ((whitePointsSum - blackPointsSum) * (Board.CurrentPlayerColor == PieceColor.White ? 1 : -1));
        }

        /// <summary>
        /// Greedy one-ply choice: the move whose destination holds the highest-valued piece, timed
        /// with the shared stopwatch.
        /// </summary>
        private static void MakeMoveBasedOnPoints()
        {
            stopwatch.Restart();

            Dictionary<Tile, List<string>> allTilesAndMoves = Board.GetAllTilesAndFilteredMoves(BotColor);
            // With no legal move (stalemate) the bot makes none, and the clock ends the game.
            if (allTilesAndMoves.Count == 0) return;
            // A random move is the starting candidate.
            KeyValuePair<Tile, string> bestTileAndMove = GetRandomMove(allTilesAndMoves);

            foreach (KeyValuePair<Tile, List<string>> tileAndMove in allTilesAndMoves)
            {
                foreach (string move in tileAndMove.Value)
                {
                    Board.GetCoordinates(move, out int destinationY, out int destinationX);
                    Board.GetCoordinates(bestTileAndMove.Value, out int bestY, out int bestX);
                    // The test is 'not less than', so ties replace the candidate and the result is
                    // the last listed move whose target holds the top value. Targets worth 0, 3
                    // and 3 end on the second 3, and with no capture at all the very last move
                    // wins.
                    if (!(Board.Tiles[destinationY, destinationX].Piece.NumberOfPoints < Board.Tiles[bestY, bestX].Piece.NumberOfPoints))
                    {
                        bestTileAndMove = new KeyValuePair<Tile, string>(tileAndMove.Key, move);
                    }
                }
            }

            // The string gives row then column, but MovePiece takes points as (X, Y), so the order
            // is swapped here.
            Board.GetCoordinates(bestTileAndMove.Value, out int destY, out int destX);
            Board.MovePiece(new Point(bestTileAndMove.Key.X, bestTileAndMove.Key.Y), new Point(destX, destY), true, true);

            stopwatch.Stop();
            // The thinking time in milliseconds, whole seconds included: 00:00:01.0123456 gives
            // 1012.3456 ms.
            executionTimes.Add((float)stopwatch.Elapsed.TotalMilliseconds);

            // After moves timed at 10 and 30 ms this reports 20 and 30.
            OnMoveDone?.Invoke(executionTimes.Average(), executionTimes.Last());

        }

        /// <summary>
        /// Picks a random tile, then a random move of that tile, and plays it without timing or a
        /// callback.
        /// </summary>
        private static void MakeRandomMove()
        {
            Dictionary<Tile, List<string>> allTilesAndMoves = Board.GetAllTilesAndFilteredMoves(BotColor);
            KeyValuePair<Tile, List<string>> tileAndMove = allTilesAndMoves.ElementAt(random.Next(allTilesAndMoves.Count));
            Tile tile = tileAndMove.Key;
            List<string> moves = tileAndMove.Value;

            Board.GetCoordinates(moves[random.Next(moves.Count)], out int destY, out int destX);
            Board.MovePiece(new Point(tile.X, tile.Y), new Point(destX, destY), true, true);
        }

        /// <summary>
        /// Picks a tile first and then one of its moves, so a move from a tile with few moves is
        /// likelier than one from a tile with many. The dictionary must not be empty; the count
        /// check in MakeMoveBasedOnPoints ensures that there.
        /// </summary>
        private static KeyValuePair<Tile, string> GetRandomMove(Dictionary<Tile, List<string>> allTilesAndMoves)
        {
            KeyValuePair<Tile, List<string>> tileAndMove = allTilesAndMoves.ElementAt(random.Next(allTilesAndMoves.Count));
            Tile tile = tileAndMove.Key;
            List<string> moves = tileAndMove.Value;

            string move = moves[random.Next(moves.Count)];

            return new KeyValuePair<Tile, string>(tile, move);
        }
    }
}
