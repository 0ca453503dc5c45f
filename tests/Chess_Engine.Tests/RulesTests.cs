/*
 * Checks move filtering, check and mate detection, castling, bot promotion, the clock and move
 * text. Each position draws a full board through a game form, then clears it and places only the
 * named pieces. Tiles are indexed [row, column] and moves are written "row;column".
 */
using Chess_Engine.Classses;
using Chess_Engine.Forms;
using Chess_Engine.Forms.Utils;

namespace Chess_Engine.Tests;

/// <summary>
/// The rules that play on the board rests on, on positions set up on a drawn board.
/// </summary>
public class RulesTests
{
    public RulesTests()
    {
        // These callbacks and the game mode are static; clearing them detaches handlers that an
        // earlier form left.
        Board.OnCheckChanged = null;
        Board.OnMoveMade = null;
        Board.OnCheckmate = null;
        Board.OnUpdateCapturedPiecesUI = null;
        SingleplayerForm.GameMode = GameMode.Human_VS_Human;
    }

    /// <summary>
    /// Draws a board, then leaves only the given pieces on it.
    /// </summary>
    private static void Position(params (int y, int x, string piece)[] pieces)
    {
        new BaseGameForm(PieceColor.White).DrawBoard(new Panel());
        UI.Place(pieces);
    }

    [Fact]
    public void OnlyMovesThatLeaveTheKingOutOfCheckAreLegal()
    {
        Position((7, 4, "WKing"), (6, 0, "WRook"), (0, 4, "BRook"), (0, 0, "BKing"));
        // The rook on (0,4) checks down column 4. White's rook can only block on 6;4, and the king
        // may not stay on that file but may step to 7;3.
        Assert.Equal(new[] { "6;4" }, Board.Tiles[6, 0].GetFilteredMoves());
        Assert.DoesNotContain("6;4", Board.Tiles[7, 4].GetFilteredMoves());
        Assert.Contains("7;3", Board.Tiles[7, 4].GetFilteredMoves());

        Position((7, 4, "WKing"), (6, 4, "WRook"), (0, 4, "BRook"), (0, 0, "BKing"));
        // Pinned on that file, the rook keeps only column 4, up to taking the pinner on 0;4, and
        // listing its moves leaves it in place.
        Assert.Equal(new[] { "5;4", "4;4", "3;4", "2;4", "1;4", "0;4" }, Board.Tiles[6, 4].GetFilteredMoves());
        Assert.Equal(PieceType.Rook, Board.Tiles[6, 4].Piece.Type);
    }

    [Fact]
    public void CheckmateIsFoundOnlyWhenNoMoveEndsTheCheck()
    {
        // The rook on (7,0) checks along row 7 and White's own pawns box the king in. Adding a
        // rook on (6,3), which can block on 7;3, ends the mate.
        Position((7, 6, "WKing"), (6, 5, "WPawn"), (6, 6, "WPawn"), (6, 7, "WPawn"), (7, 0, "BRook"), (0, 6, "BKing"));
        Assert.Equal(PieceColor.White, Board.KingInCheckColor());
        Assert.True(Board.IsKingCheckmate(PieceColor.White));
        Assert.Equal(PieceType.King, Board.Tiles[7, 6].Piece.Type);

        Position((7, 6, "WKing"), (6, 5, "WPawn"), (6, 6, "WPawn"), (6, 7, "WPawn"), (6, 3, "WRook"), (7, 0, "BRook"), (0, 6, "BKing"));
        Assert.False(Board.IsKingCheckmate(PieceColor.White));
    }

    [Fact]
    public void AKingCannotTakeADefendedPieceSoADefendedQueenMates()
    {
        // The queen on (1,5) gives check and is defended along the diagonal by the bishop on
        // (4,2). The king's other squares hold its own pieces or lie on the queen's lines.
        Position((0, 4, "BKing"), (0, 3, "BQueen"), (0, 5, "BBishop"), (1, 3, "BPawn"), (1, 5, "WQueen"), (4, 2, "WBishop"), (7, 4, "WKing"));
        Assert.DoesNotContain("1;5", Board.Tiles[0, 4].GetFilteredMoves());
        Assert.Equal(PieceType.Queen, Board.Tiles[1, 5].Piece.Type);
        Assert.True(Board.IsKingCheckmate(PieceColor.Black));
    }

    [Fact]
    public void QueensideCastlingPutsTheKingOnCAndTheRookOnDAndPassesTheTurn()
    {
        Position((7, 4, "WKing"), (7, 0, "WRook"), (0, 4, "BKing"));
        Board.CastleMove(Board.Tiles[7, 0]);

        Assert.Equal(PieceType.King, Board.Tiles[7, 2].Piece.Type);
        Assert.Equal(PieceType.Rook, Board.Tiles[7, 3].Piece.Type);
        Assert.Equal(PieceColor.Black, Board.CurrentPlayerColor);
    }

    [Fact]
    public void ABotsPawnOnTheLastRowBecomesAPromotionPieceOfItsColour()
    {
        Position((7, 4, "WKing"), (0, 4, "BKing"), (6, 0, "BPawn"));
        Board.CurrentPlayerColor = ChessBot.BotColor = PieceColor.Black;
        // MovePiece takes points as (column, row), so this moves the pawn from tile [6,0] to
        // [7,0].
        Board.MovePiece(new Point(0, 6), new Point(0, 7));

        var piece = Board.Tiles[7, 0].Piece;
        Assert.Equal(PieceColor.Black, piece.Color);
        Assert.Contains(piece.Type.ToString(), BaseGameForm.PromotionElements);
        Assert.Equal(PieceType.EMPTY, Board.Tiles[6, 0].Piece.Type);
    }

    [Fact]
    public void ClockBorrowsDownwardsTurnsRedAndCallsBackOnlyAtZero()
    {
        var label = new Label();
        int done = 0;
        // The text is minutes, seconds and tenths. Each UpdateTime takes a tenth, so 1:0:0 borrows
        // down to 00:59.9.
        var timer = new PlayerTimer(label, () => done++, "1:0:0");
        timer.UpdateTime();
        Assert.Equal("00:59.9", label.Text);
        Assert.NotEqual(Color.Red, label.ForeColor);

        timer = new PlayerTimer(label, () => done++, "0:0:2");
        timer.UpdateTime();
        // From 0:0:2 one tick leaves a tenth, which is red but brings no callback; the next tick
        // reaches zero and calls back once.
        Assert.Equal((0, Color.Red), (done, label.ForeColor));
        timer.UpdateTime();
        Assert.Equal(("00:00.0", 1), (label.Text, done));
    }

    [Fact]
    public void MoveReadsBackWhatItWritesInBothForms()
    {
        var move = new Move(4, 6, 3, 5);
        Assert.Equal("5;3", move.ToString());
        Assert.Equal("move-(5;3)", move.ToString(true));
        Assert.Equal(move.DestinationPoint, new Move().FromString(move.ToString()).DestinationPoint);
        Assert.Equal(move.DestinationPoint, new Move().FromString(move.ToString(true)).DestinationPoint);
    }
}
