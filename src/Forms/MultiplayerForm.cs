/*
 * Hosts one side of a two-player networked chess game. The constructor scales the board panel to
 * the screen and resizes the window around it. The Load handler draws the board and connects the
 * Board callbacks to the side panel and to SendCommand. Each move is sent out as a text command,
 * and the first move of a game marks the shared GameState as started and starts TimerPlayer. When
 * the timer ends a game, OnTimerDone compares captured-piece points, announces the result and
 * reruns the Load handler to reset the board.
 */
using Chess_Engine.Classses;
using Chess_Engine.Classses.Utils;
using Chess_Engine.Controls;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Properties;
using System.Drawing.Drawing2D;
using static Chess_Engine.Classses.Utils.ScreenScaling;

namespace Chess_Engine.Forms;

public partial class MultiplayerForm : BaseGameForm
{
    /// <summary>
    /// Cursor offset inside the pressed control, captured on mouse down and subtracted on every
    /// move while dragging.
    /// </summary>
    Point firstMouseLocation;
    bool mouseMoving = false;
    /// <summary>
    /// Static, so every MultiplayerForm instance shares it; it decides whether a move starts a new
    /// game and its timer.
    /// </summary>
    public static GameState GameState { get; set; }
    /// <summary>
    /// Receives outgoing protocol text of the form "move-(...)"; when it is null, moves are simply
    /// not sent.
    /// </summary>
    public Action<string> SendCommand { get; set; }

    public MultiplayerForm() : base(PieceColor.White)
    {
    }

    public MultiplayerForm(PieceColor playerColor, Action<string> sendCommand = null) : base(playerColor)
    {
        // Must run first, since the sizing below reads and resizes the designer's panels.
        InitializeComponent();

        Audio.LoadAll();

        screenScaling = GetScreenScaling();

        // The base tile length is scaled by the screen factor, and the board is eight tiles
        // square; for example, a scaled tile of 70 gives a 560-pixel board.
        tileSizeLength = (int)(tileSizeLength * screenScaling);

        int tileSizeWidth = tileSizeLength * 8;

        // Grows the form by however much the board outgrows its designer size: with the designer's
        // 480×483 panel and a 560 board, the width grows by 80 and the height by 77.
        this.Width += tileSizeWidth - this.PanelBoard.Width;
        this.Height -= this.PanelBoard.Height - tileSizeWidth;

        this.PanelBoard.Size = new Size(tileSizeWidth, tileSizeWidth);
        this.PanelMain.Height = tileSizeWidth;
        this.PanelBoard.Location = new Point(100, 100);

        SendCommand = sendCommand;
        // White is the hosting side, so its title reads server and Black's reads client; only
        // White starts with TurnToPlay set.
        TitleBar.Title = playerColor == PieceColor.White ? "server" : "client";
        TitleBar.ParentForm = this;
        Program.TurnToPlay = playerColor == PieceColor.White;

        // Linked here because the designer leaves PointsLabel null, so the point totals would
        // otherwise not be shown.
        CapturedPiecesPlayer.PointsLabel = LabelPointsPlayer;
        CapturedPiecesOponent.PointsLabel = LabelPointsOponent;

        // The gradient and the rounded corners are applied only outside dev mode.
        if (!Program.DEV_MODE) Style.SetLinearBackground(this, Color.FromArgb(15, 13, 11), Color.FromArgb(28, 23, 23), LinearGradientMode.Vertical);
        if (!Program.DEV_MODE) Style.SetRoundedCorners(this, 25);
    }

    private void MultiplayerForm_Load(object sender, EventArgs e)
    {
        // Resets the side to move to White before redrawing, so a rerun after a finished game also
        // starts with White.
        Board.CurrentPlayerColor = PieceColor.White;
        DrawBoard(PanelBoard, CapturedPiecesOponent, CapturedPiecesPlayer);

        // The handlers are assigned with = rather than +=, so rerunning this method replaces them
        // instead of stacking duplicates.
        Board.OnCheckmate = () => DrawBoard(PanelBoard, CapturedPiecesOponent, CapturedPiecesPlayer);
        Board.OnMoveMade = (int number, string move) =>
        {
            SendCommand?.Invoke($"move-({move})");

            // The first move made, by either side, starts the game and the timer, also in a game
            // that follows a finished one.
            if (GameState != GameState.Started)
            {
                GameState = GameState.Started;
                TimerPlayer.Start();
            }
        };

        // Shows red text naming the checked colour while a king is in check, otherwise the
        // designer's green "none".
        Board.OnCheckChanged = (isChecked, color) =>
        {
            if (isChecked)
            {
                LabelCheckState.ForeColor = Color.Red;
                LabelCheckState.Text = color.ToString();
            }
            else
            {
                LabelCheckState.ForeColor = Color.Green;
                LabelCheckState.Text = "none";
            }
        };

        Board.OnUpdateCapturedPiecesUI = (tile) =>
        {
            // A captured piece of this side's colour counts for the opponent panel, one of the
            // other colour for the player panel.
            if (tile.Piece.Color == PlayerColor)
            {
                CapturedPiecesOponent.AddTile(tile);
            }
            else
            {
                CapturedPiecesPlayer.AddTile(tile);
            }
        };
    }

    private void OnTimerDone()
    {
        TimerPlayer.Stop();
        GameState = GameState.Finished;

        // Equal points give a draw. Otherwise, with 5 points against 3, for example, this side's
        // colour wins and the message ends with "(5-3)".
        if (CapturedPiecesPlayer.Points == CapturedPiecesOponent.Points)
        {
            MessageBox.Show("This game was a draw!", "Game done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            // Player points are this side's colour: White on the host, Black on the joining side.
            string winner = (CapturedPiecesPlayer.Points > CapturedPiecesOponent.Points ? PlayerColor : Board.GetOponenetColor(PlayerColor)).ToString();

            int minPoints = Math.Min(CapturedPiecesPlayer.Points, CapturedPiecesOponent.Points);
            int maxPoints = Math.Max(CapturedPiecesPlayer.Points, CapturedPiecesOponent.Points);

            MessageBox.Show($"{winner} won by point difference! ({maxPoints}-{minPoints})", "Game done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Rerunning Load redraws the board and reinstalls the handlers; GameState stays Finished,
        // so the next move starts a new game and its timer.
        MultiplayerForm_Load(null, null);

        Audio.GameEnd.Play();
    }

    private void TimerPlayer_Tick(object sender, EventArgs e)
    {
        if (Board.CurrentPlayerColor == PieceColor.White)
        {
        }
        else
        {
        }
    }

    private void ButtonResetGame_Click(object sender, EventArgs e)
    {
    }

    private void PanelControl_MouseUp(object sender, MouseEventArgs e)
    {
        mouseMoving = false;
    }

    private void PanelControl_MouseMove(object sender, MouseEventArgs e)
    {
        if (mouseMoving)
        {
            // Converts the cursor to screen coordinates and subtracts the press offset, so the
            // grabbed point stays under the cursor.
            Point current = this.PointToScreen(e.Location);
            this.Location = new Point(current.X - firstMouseLocation.X, current.Y - firstMouseLocation.Y);
        }
    }

    private void PanelControl_MouseDown(object sender, MouseEventArgs e)
    {
        firstMouseLocation = new Point(e.X, e.Y);
        mouseMoving = true;
    }

    private void ButtonMe_Click(object sender, EventArgs e)
    {
        // Does the same as ButtonMinimize_Click.
        WindowState = FormWindowState.Minimized;
    }

    private void ButtonClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ButtonMinimize_Click(object sender, EventArgs e)
    {
        WindowState = FormWindowState.Minimized;
    }
}
