/*
 * Plays the single-player form through its tile clicks, its buttons and its private handlers. It
 * checks the board, labels, clocks, trays and move history, and the dialogs the form opens. The
 * form plays against a bot unless a test first clicks human vs human. Moves are given as from-row,
 * from-column, to-row, to-column. Board, the game mode and the game state are static, so Dispose
 * puts the mode and state back and pumps the loop before the form goes; this keeps one test's game
 * from carrying into the next.
 */
using Chess_Engine.Classses;
using Chess_Engine.Controls;
using Chess_Engine.Forms;

namespace Chess_Engine.Tests;

/// <summary>
/// The single-player board as the welcome dialog opens it, played by clicks.
/// Squares are [row, column]: row 0 is Black's back rank, row 7 White's.
/// </summary>
public class SingleplayerTests : IDisposable
{
    private readonly SingleplayerForm form = new();

    public SingleplayerTests()
    {
        form.Show();
        // Pumping lets the shown form handle its start-up messages before the first click.
        UI.Pump(100);
    }

    public void Dispose()
    {
        SingleplayerForm.GameMode = GameMode.Human_VS_Human;
        UI.Pump(600);
        form.Dispose();
        SingleplayerForm.GameState = GameState.NotStarted;
    }

    private string Text(string label) => UI.Field<Label>(form, label).Text;

    private CapturedPieces Tray(string name) => UI.Field<CapturedPieces>(form, name);

    private void HumanVsHuman() => UI.Button(form, "human vs human").PerformClick();

    private static PieceType TypeAt(int y, int x) => Board.Tiles[y, x].Piece.Type;

    [Fact]
    public void HumanMoveLightsItsTargetsAndTheBotAnswers()
    {
        // Selecting White's e-pawn lights its one- and two-square targets but not the diagonal
        // (5,3), which holds no piece to take.
        UI.Click(6, 4);
        Assert.NotEqual(Board.Tiles[4, 4].OriginalTileColor, Board.Tiles[4, 4].BackColor);
        Assert.NotEqual(Board.Tiles[5, 4].OriginalTileColor, Board.Tiles[5, 4].BackColor);
        Assert.Equal(Board.Tiles[5, 3].OriginalTileColor, Board.Tiles[5, 3].BackColor);

        UI.Click(4, 4);
        Assert.Equal(PieceType.Pawn, TypeAt(4, 4));
        // The bot's reply arrives through the message loop, so the test waits for the count to
        // reach two.
        UI.WaitUntil(() => Board.NumberOfMoves == 2);

        Assert.Equal(PieceColor.White, Board.CurrentPlayerColor);
        Assert.Equal("num. moves: 2", Text("LabelNumberOfMoves"));
        Assert.Matches(@"^avg time: [\d.]+ms$", Text("LabelAverageMoveTime"));
        Assert.Matches(@"^last time: [\d.]+ms$", Text("LabelLastMoveTime"));
    }

    [Fact]
    public void HumanVsHumanMovesBothColoursOnlyInTurnAndNoBotPlays()
    {
        HumanVsHuman();
        // In human vs human mode, a black piece clicked on White's turn lights nothing.
        UI.Click(1, 4);
        Assert.Equal(Board.Tiles[3, 4].OriginalTileColor, Board.Tiles[3, 4].BackColor);

        UI.Move(6, 4, 4, 4);
        // The pause would give a bot time to answer; the count staying at one shows that none did.
        UI.Pump(700);
        Assert.Equal(1, Board.NumberOfMoves);

        UI.Move(1, 4, 3, 4);
        UI.Pump(700);
        Assert.Equal(PieceType.Pawn, TypeAt(3, 4));
        Assert.Equal(2, Board.NumberOfMoves);
    }

    [Fact]
    public void BotsPlayOnByThemselvesAndStopWhileTheClocksResultIsShown()
    {
        UI.Button(form, "bot vs bot").PerformClick();
        UI.WaitUntil(() => Board.NumberOfMoves >= 4);

        UI.Answering(() =>
        {
            // 1800 ticks of a tenth each run the player's three-minute clock to zero, which opens
            // the result box. While that box is open, the bots must make no move.
            for (int tenth = 0; tenth < 1800; tenth++)
                UI.Call(form, "TimerPlayer_Tick", null, EventArgs.Empty);
        }, box =>
        {
            int moves = Board.NumberOfMoves;
            UI.Pump(700);
            Assert.Equal(moves, Board.NumberOfMoves);
            box.Close();
        });
    }

    [Fact]
    public void ResetGivesAFreshBoardClocksCountersAndTrays()
    {
        HumanVsHuman();
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 3, 3, 3);
        UI.Move(4, 4, 3, 3);
        UI.Pump(300);

        UI.Button(form, "reset game").PerformClick();

        // After e4, d5 and exd5, the reset must put back the moved pawns, the clock, the counter
        // and the empty tray.
        Assert.Equal(PieceType.Pawn, TypeAt(6, 4));
        Assert.Equal(PieceType.EMPTY, TypeAt(3, 3));
        Assert.Equal(PieceColor.White, Board.CurrentPlayerColor);
        Assert.Equal("num. moves: 0", Text("LabelNumberOfMoves"));
        Assert.Equal("03:00.0", Text("LabelTimerPlayer"));
        Assert.Equal(0, Tray("CapturedPiecesPlayer").Points);
        Assert.Empty(Tray("CapturedPiecesPlayer").PanelImages.Controls);
        Assert.Equal("0pts", Text("LabelPointsPlayer"));
    }

    [Fact]
    public void CheckTurnsTheLabelRedAndMateIsAnnouncedWithANewBoard()
    {
        HumanVsHuman();
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 5, 2, 5);
        // The queen's move to (3,7) gives check along the diagonal that f6 opened; g6 then blocks
        // it.
        UI.Move(7, 3, 3, 7);
        var label = UI.Field<Label>(form, "LabelCheckState");
        Assert.Equal(("black", Color.Red), (label.Text, label.ForeColor));

        UI.Move(1, 6, 2, 6);
        Assert.Equal(("none", Color.Green), (label.Text, label.ForeColor));

        UI.Button(form, "reset game").PerformClick();
        // Fool's mate: f3, e5, g4 and then the queen to (4,7) mate White. The box is closed and
        // the board is found reset.
        UI.Move(6, 5, 5, 5);
        UI.Move(1, 4, 3, 4);
        UI.Move(6, 6, 4, 6);
        var shown = UI.ClosingMessageBoxes(() => UI.Move(0, 3, 4, 7));

        Assert.Contains("White king has been checked!", shown);
        Assert.Equal(PieceType.Queen, TypeAt(0, 3));
        Assert.Equal(PieceType.Pawn, TypeAt(6, 6));
        Assert.Equal(0, Board.NumberOfMoves);
        Assert.False(Board.Checkmate);
    }

    [Fact]
    public void AfterTheHumanMatesTheBotTheNewGameWaitsForTheHumansFirstMove()
    {
        // A back-rank position: the queen's move to (0,0) mates the black king, which is boxed in
        // by its own pawns.
        UI.Place((0, 7, "BKing"), (1, 6, "BPawn"), (1, 7, "BPawn"), (7, 0, "WQueen"), (7, 6, "WKing"));
        var shown = UI.ClosingMessageBoxes(() => UI.Move(7, 0, 0, 0));
        Assert.Contains("Black king has been checked!", shown);

        UI.Pump(700);
        // The new game must wait for the human: after the pause no bot move has been made and the
        // e-pawn is home.
        Assert.Equal((0, PieceColor.White), (Board.NumberOfMoves, Board.CurrentPlayerColor));
        Assert.Equal(PieceType.Pawn, TypeAt(6, 4));

        UI.Move(6, 4, 4, 4);
        UI.WaitUntil(() => Board.NumberOfMoves == 2);
        Assert.Equal(PieceColor.White, Board.CurrentPlayerColor);
    }

    [Fact]
    public void TheBotTakesTheMostValuablePieceItCan()
    {
        // After the king's quiet move, the bot can take the queen on (2,4) with its pawn or the
        // pawn on (6,0) with its rook; it must choose the queen.
        UI.Place((0, 7, "BKing"), (1, 3, "BPawn"), (2, 4, "WQueen"), (5, 0, "BRook"), (6, 0, "WPawn"), (7, 7, "WKing"));
        UI.Move(7, 7, 7, 6);
        UI.WaitUntil(() => Board.NumberOfMoves == 2);
        Assert.Equal((PieceType.Pawn, PieceColor.Black), (TypeAt(2, 4), Board.Tiles[2, 4].Piece.Color));
        Assert.Equal(PieceType.Pawn, TypeAt(6, 0));
    }

    [Fact]
    public void EachCaptureShowsInTheTakersTrayWithItsPoints()
    {
        HumanVsHuman();
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 3, 3, 3);
        UI.Move(4, 4, 3, 3);
        Assert.Equal(1, Tray("CapturedPiecesPlayer").Points);
        Assert.Single(Tray("CapturedPiecesPlayer").PanelImages.Controls);
        Assert.Equal("1pts", Text("LabelPointsPlayer"));

        // Black's queen retakes on (3,3), scoring into Black's tray while White's tray stays at
        // one point.
        UI.Move(0, 3, 3, 3);
        Assert.Equal(1, Tray("CapturedPiecesOponent").Points);
        Assert.Equal("1pts", Text("LabelPointsOponent"));
        Assert.Equal(1, Tray("CapturedPiecesPlayer").Points);
    }

    [Fact]
    public void ClockAtZeroAnnouncesTheWinnerByPointsAndTheNextGameRunsItsClock()
    {
        HumanVsHuman();
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 3, 3, 3);
        UI.Move(4, 4, 3, 3);
        Assert.Equal("03:00.0", Text("LabelTimerOponent"));

        var shown = UI.ClosingMessageBoxes(() =>
        {
            // 1800 tenths run the player's three-minute clock out while White leads by the pawn
            // taken.
            for (int tenth = 0; tenth < 1800; tenth++)
                UI.Call(form, "TimerPlayer_Tick", null, EventArgs.Empty);
        });

        Assert.Contains("White won by point difference! (1-0)", shown);
        Assert.Equal(PieceType.Pawn, TypeAt(1, 3));
        Assert.Equal("03:00.0", Text("LabelTimerOponent"));

        UI.Move(6, 4, 4, 4);
        // The next game's first move restarts the player's clock.
        Assert.True(UI.Field<System.Windows.Forms.Timer>(form, "TimerPlayer").Enabled);
    }

    [Fact]
    public void CastlingTakesTheKingThenAnOwnRookAndLeavesNoStaleTargets()
    {
        HumanVsHuman();
        UI.Click(7, 7);
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 4, 3, 4);
        UI.Move(7, 6, 5, 5);
        UI.Move(0, 1, 2, 2);
        UI.Move(7, 5, 4, 2);
        UI.Move(0, 6, 2, 5);

        // Clicking the king and then its own rook castles kingside.
        UI.Click(7, 4);
        UI.Click(7, 7);

        Assert.Equal((PieceType.King, PieceType.Rook), (TypeAt(7, 6), TypeAt(7, 5)));
        Assert.Equal((PieceType.EMPTY, PieceType.EMPTY), (TypeAt(7, 4), TypeAt(7, 7)));
        Assert.Equal(PieceColor.Black, Board.CurrentPlayerColor);

        // (6,4) was one of the king's targets before it castled, so clicking it now must move
        // nothing.
        UI.Click(6, 4);
        Assert.Equal(PieceColor.Black, Board.CurrentPlayerColor);
        Assert.Equal(PieceType.King, TypeAt(7, 6));
    }

    [Fact]
    public void PawnOnTheLastRowBecomesThePieceChosenInThePromotionDialog()
    {
        HumanVsHuman();
        // The a-pawn captures its way from (4,0) to (1,1). On White's next move it takes the rook
        // on (0,0) and reaches the last row.
        UI.Move(6, 0, 4, 0);
        UI.Move(1, 1, 3, 1);
        UI.Move(4, 0, 3, 1);
        UI.Move(1, 0, 2, 0);
        UI.Move(3, 1, 2, 0);
        UI.Move(0, 2, 1, 1);
        UI.Move(2, 0, 1, 1);
        UI.Move(0, 6, 2, 5);

        // The promotion dialog is modal, so it is answered from the timer that Answering runs
        // while the move waits.
        UI.Answering(() => UI.Move(1, 1, 0, 0), dialog => UI.Button(dialog, "knight").PerformClick());

        Assert.Equal((PieceType.Knight, PieceColor.White), (TypeAt(0, 0), Board.Tiles[0, 0].Piece.Color));
        Assert.Equal(PieceType.EMPTY, TypeAt(1, 1));
    }

    [Fact]
    public void MoveHistoryListsTheMovesByColourAndANewGameEmptiesIt()
    {
        HumanVsHuman();
        UI.Move(6, 4, 4, 4);
        UI.Move(1, 4, 3, 4);
        var history = UI.Field<MoveHistory>(form, "MoveHistory");
        // Each entry gives from and to as "row;column|row;column", kept in a separate list for
        // each colour.
        Assert.Equal(new object[] { "6;4|4;4" }, UI.Field<ListBox>(history, "ListBoxWhite").Items.Cast<object>());
        Assert.Equal(new object[] { "1;4|3;4" }, UI.Field<ListBox>(history, "ListBoxBlack").Items.Cast<object>());

        UI.Button(form, "reset game").PerformClick();
        Assert.Empty(UI.Field<ListBox>(history, "ListBoxWhite").Items);
        Assert.Empty(UI.Field<ListBox>(history, "ListBoxBlack").Items);
    }

    [Fact]
    public void DocumentationSaysWhenItCannotOpenTheLink()
    {
        var shown = UI.ClosingMessageBoxes(() => UI.Button(form, "documentation").PerformClick());
        Assert.Contains(shown, text => text != null && text.StartsWith("Unable to open link that was clicked."));
    }

    [Fact]
    public void TitleBarDragsAndCloses()
    {
        var titleBar = UI.Find<TitleBar>(form, _ => true);
        var start = form.Location;
        // A left-button drag of 100 by 50 pixels moves the form by as much. A later move with no
        // button held must not move it.
        UI.Call(titleBar, "OnMouseDown", titleBar, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
        UI.Call(titleBar, "OnMouseMove", titleBar, new MouseEventArgs(MouseButtons.Left, 0, 110, 55, 0));
        UI.Call(titleBar, "OnMouseUp", titleBar, new MouseEventArgs(MouseButtons.Left, 1, 110, 55, 0));
        UI.Call(titleBar, "OnMouseMove", titleBar, new MouseEventArgs(MouseButtons.None, 0, 300, 300, 0));
        Assert.Equal(new Point(start.X + 100, start.Y + 50), form.Location);

        UI.Button(titleBar, "X").PerformClick();
        Assert.False(form.Visible);
    }
}
