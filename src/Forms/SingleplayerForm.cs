/*
 * Runs a chess game on one machine against a board, a bot and two clocks that are held in static
 * state. The constructor styles the window, and MainForm_Load builds a fresh game: it creates the
 * clocks, draws the board and binds the Board and ChessBot callbacks to labels, the move history
 * and the captured-piece panels. Every reset and mode button calls MainForm_Load again, and so
 * does the end of a game. TimerPlayer ticks charge only the side to move. When a clock runs out,
 * OnTimerDone scores the game by captured points, starts a new one and, in Bot_VS_Bot mode,
 * restarts the bot.
 */
using Chess_Engine.Classses;
using Chess_Engine.Classses.Utils;
using Chess_Engine.Controls;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Properties;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace Chess_Engine.Forms
{
    public class SingleplayerForm : BaseGameForm
    {
        /// <summary>
        /// Static, so one game state is shared by every SingleplayerForm instance.
        /// </summary>
        public static GameState GameState { get; set; } = GameState.NotStarted;
        public static GameMode GameMode { get; set; } = GameMode.Human_VS_Human;

        public PlayerTimer WhiteTimer { get; set; } = new();
        public PlayerTimer BlackTimer { get; set; } = new();

        public SingleplayerForm() : base(PieceColor.White)
        {
            InitializeComponent();
            Audio.LoadAll();

            ResizeControls(this, PanelBoard);

            Program.TurnToPlay = true;

            TitleBar.ParentForm = this;
            // This overrides the Human_VS_Human initializer, so the form opens in Human_VS_Bot
            // mode. Replacing underscores makes the label read "Human VS Bot".
            GameMode = GameMode.Human_VS_Bot;
            LabelGameModeValue.Text = GameMode.ToString().Replace("_", " ");

            // InitializeComponent sets both PointsLabel properties to null, so they are attached
            // here, after it has run.
            CapturedPiecesOponent.PointsLabel = LabelPointsOponent;
            CapturedPiecesPlayer.PointsLabel = LabelPointsPlayer;

            // The rounded buttons and gradient background are applied only when DEV_MODE is off.
            if (!Program.DEV_MODE)
            {
                PanelOptions.SetRoundedCornersTo<Button>(15, Color.FromArgb(133, 111, 108));
                this.SetLinearBackground(Color.FromArgb(15, 13, 11), Color.FromArgb(28, 23, 23), System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            }
        }

        /// <summary>
        /// Both clocks are built from this one string, so each side gets the same game length.
        /// </summary>
        private static readonly string gameLengthString = "3:0:0";

        /// <summary>
        /// This handles the form's Load event and is also called directly with null arguments. Each
        /// callback is set with '=', so a repeated call replaces the earlier handler instead of
        /// adding another one.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            Board.CurrentPlayerColor = PieceColor.White;
            ChessBot.BotColor = PieceColor.Black;
            ChessBot.OnMoveDone = (average, last) =>
            {
                LabelAverageMoveTime.Text = "avg time: " + average.ToString() + "ms";
                LabelLastMoveTime.Text = "last time: " + last.ToString() + "ms";
            };

            // Every load replaces both clocks. White's clock shows on the bottom player label and
            // Black's on the top opponent label.
            WhiteTimer = new PlayerTimer(LabelTimerPlayer, OnTimerDone, gameLengthString);
            BlackTimer = new PlayerTimer(LabelTimerOponent, OnTimerDone, gameLengthString);
            PlayerColor = PieceColor.White;

            // On a reload, the Board callbacks set by the previous call are still attached while
            // this draw runs.
            DrawBoard(PanelBoard, CapturedPiecesOponent, CapturedPiecesPlayer);

            Board.OnCheckmate = () =>
            {
                DrawBoard(PanelBoard, CapturedPiecesOponent, CapturedPiecesPlayer);
            };

            Board.OnMoveMade = (number, move) =>
            {
                LabelNumberOfMoves.Text = "num. moves: " + number;

                // Number 0 comes from Board.ResetValues when a new game starts; otherwise the
                // moved piece stands on the move's destination.
                if (number == 0)
                {
                    MoveHistory.Clear();
                }
                else
                {
                    // The second '|'-separated field of the move is its destination.
                    // GetCoordinates returns the row as y and the column as x, in the order that
                    // Tiles is indexed.
                    move.Split('|')[1].GetCoordinates(out int y, out int x);
                    MoveHistory.AddMove(Board.Tiles[y, x].Piece.Color, move);
                }

                // Only the first move after the state leaves Started starts the clock. Later moves
                // skip this block.
                if (GameState != GameState.Started)
                {
                    GameState = GameState.Started;
                    TimerPlayer.Start();
                }
            };

            Board.OnCheckChanged = (isChecked, color) =>
            {
                if (isChecked)
                {
                    LabelCheckState.ForeColor = Color.Red;
                    LabelCheckState.Text = color.ToString().ToLower();
                }
                else
                {
                    LabelCheckState.ForeColor = Color.Green;
                    LabelCheckState.Text = "none";
                }
            };

            // Captured white pieces go to the top opponent panel and captured black pieces go to
            // the bottom player panel.
            Board.OnUpdateCapturedPiecesUI = (tile) =>
            {
                if (tile.Piece.Color == PieceColor.White)
                    CapturedPiecesOponent.AddTile(tile);
                else
                    CapturedPiecesPlayer.AddTile(tile);
            };
        }

        /// <summary>
        /// Either clock calls this method when its time runs out.
        /// </summary>
        private void OnTimerDone()
        {
            TimerPlayer.Stop();
            GameState = GameState.Finished;

            // Determine the winner via points

            if (CapturedPiecesPlayer.Points == CapturedPiecesOponent.Points)
                MessageBox.Show($"This game was a draw!", "Game done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Equal points were handled above, so the comparison here is strict. For example,
                // player 5 and opponent 3 gives "White won by point difference! (5-3)".
                string winner = CapturedPiecesPlayer.Points > CapturedPiecesOponent.Points ? "White" : "Black";
                int min = Math.Min(CapturedPiecesPlayer.Points, CapturedPiecesOponent.Points);
                int max = Math.Max(CapturedPiecesPlayer.Points, CapturedPiecesOponent.Points);

                MessageBox.Show($"{winner} won by point difference! ({max}-{min})", "Game done!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Reloading rebuilds both PlayerTimer instances and redraws the board; the redraw's
            // OnMoveMade with number 0 finds GameState Finished, sets it to Started and restarts
            // the clock for the new game.
            MainForm_Load(null, null);
            // The end-of-game sound plays after the board has been reloaded.
            Audio.GameEnd.Play();

            // In bot-only play, the bot resumes at once with White to move and no human input.
            if (GameMode == GameMode.Bot_VS_Bot)
            {
                GameState = GameState.Started;

                Board.CurrentPlayerColor = PieceColor.White;
                ChessBot.MakeMove();
            }
        }

        /// <summary>
        /// Only the clock of Board.CurrentPlayerColor loses time on a tick.
        /// </summary>
        private void TimerPlayer_Tick(object sender, EventArgs e)
        {
            if (Board.CurrentPlayerColor == PieceColor.White)
                WhiteTimer.UpdateTime();
            else
                BlackTimer.UpdateTime();
        }

        /// <summary>
        /// In Bot_VS_Bot mode, ButtonBotVSBot_Click resets the bot and reloads the board a second
        /// time, then makes the first bot move.
        /// </summary>
        private void ButtonResetGame_Click(object sender, EventArgs e)
        {
            MainForm_Load(sender, e);

            ChessBot.ResetValues();
            if (GameMode == GameMode.Bot_VS_Bot)
                ButtonBotVSBot_Click(sender, e);
        }

        /// <summary>
        /// The mode is set before MainForm_Load so that the reload sees the new GameMode.
        /// </summary>
        private void ButtonPlayerVsBot_Click(object sender, EventArgs e)
        {
            GameMode = GameMode.Human_VS_Bot;
            LabelGameModeValue.Text = GameMode.ToString().Replace("_", " ");
            MainForm_Load(null, null);
            ChessBot.ResetValues();
        }

        private void ButtonPlayerVsPlayer_Click(object sender, EventArgs e)
        {
            GameMode = GameMode.Human_VS_Human;
            LabelGameModeValue.Text = GameMode.ToString().Replace("_", " ");
            MainForm_Load(null, null);
            ChessBot.ResetValues();
        }

        /// <summary>
        /// Unlike the other mode buttons, this one resets the bot before the reload, and then
        /// starts play with a bot move.
        /// </summary>
        private void ButtonBotVSBot_Click(object sender, EventArgs e)
        {
            ChessBot.ResetValues();
            GameMode = GameMode.Bot_VS_Bot;
            LabelGameModeValue.Text = GameMode.ToString().Replace("_", " ");
            MainForm_Load(null, null);

            ChessBot.MakeMove();
        }

        /// <summary>
        /// Any exception that OpenUrl lets through is shown in a message box instead of ending the
        /// program.
        /// </summary>
        private void ButtonDocumentation_Click(object sender, EventArgs e)
        {
            try
            {
                const string url = "https://chess-docs.example/chess-engine";
                OpenUrl(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Unable to open link that was clicked.\n{ex.Message}");
            }
        }

        /// <summary>
        /// This first tries a plain Process.Start. If that throws, it retries with UseShellExecute
        /// set to true and every '&amp;' replaced by "^&amp;". An exception from the retry goes to
        /// the caller.
        /// </summary>
        private static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
                Process.Start(new ProcessStartInfo(url.Replace("&", "^&")) { UseShellExecute = true });
            }
        }

        #region Designer Generated Stuff

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes TimerPlayer, because that timer was created
            // with components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleplayerForm));
            LabelCheck = new Label();
            LabelCheckState = new Label();
            ButtonResetGame = new Button();
            PanelOptions = new Panel();
            PanelDock = new Panel();
            LabelLastMoveTime = new Label();
            LabelAverageMoveTime = new Label();
            LabelNumberOfMoves = new Label();
            ButtonBotVSBot = new Button();
            PanelDivider = new Panel();
            ButtonPlayerVsBot = new Button();
            LabelGameModeValue = new Label();
            ButtonPlayerVsPlayer = new Button();
            ButtonDocumentation = new Button();
            PanelMain = new Panel();
            PanelGameMode = new Panel();
            PanelOponentData = new Panel();
            LabelPointsOponent = new Label();
            LabelTimerOponent = new Label();
            PanelPlayerData = new Panel();
            LabelPointsPlayer = new Label();
            LabelTimerPlayer = new Label();
            CapturedPiecesPlayer = new CapturedPieces();
            CapturedPiecesOponent = new CapturedPieces();
            PanelBoard = new Panel();
            TimerPlayer = new System.Windows.Forms.Timer(components);
            TitleBar = new TitleBar();
            MoveHistory = new MoveHistory();
            PanelOptions.SuspendLayout();
            PanelDock.SuspendLayout();
            PanelMain.SuspendLayout();
            PanelGameMode.SuspendLayout();
            PanelOponentData.SuspendLayout();
            PanelPlayerData.SuspendLayout();
            SuspendLayout();
            // 
            // LabelCheck
            // 
            LabelCheck.Font = new Font("JetBrains Mono", 12.749998F, FontStyle.Italic);
            LabelCheck.ForeColor = Color.FromArgb(238, 216, 192);
            LabelCheck.Location = new Point(3, 75);
            LabelCheck.Name = "LabelCheck";
            LabelCheck.Size = new Size(97, 26);
            LabelCheck.TabIndex = 18;
            LabelCheck.Text = "check:";
            LabelCheck.TextAlign = ContentAlignment.MiddleRight;
            // 
            // LabelCheckState
            // 
            LabelCheckState.Font = new Font("JetBrains Mono", 12.749998F, FontStyle.Italic);
            LabelCheckState.ForeColor = Color.Green;
            LabelCheckState.Location = new Point(98, 77);
            LabelCheckState.Name = "LabelCheckState";
            LabelCheckState.Size = new Size(84, 23);
            LabelCheckState.TabIndex = 19;
            LabelCheckState.Text = "none";
            LabelCheckState.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ButtonResetGame
            // 
            ButtonResetGame.BackColor = Color.FromArgb(15, 13, 11);
            ButtonResetGame.Cursor = Cursors.Hand;
            ButtonResetGame.FlatAppearance.BorderColor = Color.FromArgb(133, 111, 108);
            ButtonResetGame.FlatAppearance.BorderSize = 0;
            ButtonResetGame.FlatAppearance.MouseOverBackColor = Color.FromArgb(23, 20, 17);
            ButtonResetGame.FlatStyle = FlatStyle.Flat;
            ButtonResetGame.Font = new Font("SF Mono", 11.5F);
            ButtonResetGame.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonResetGame.Location = new Point(12, 104);
            ButtonResetGame.Name = "ButtonResetGame";
            ButtonResetGame.Size = new Size(160, 30);
            ButtonResetGame.TabIndex = 21;
            ButtonResetGame.Text = "reset game";
            ButtonResetGame.UseVisualStyleBackColor = false;
            ButtonResetGame.Click += ButtonResetGame_Click;
            ButtonResetGame.MouseEnter += ButtonMouseEnter;
            ButtonResetGame.MouseLeave += ButtonMouseLeave;
            // 
            // PanelOptions
            // 
            PanelOptions.Controls.Add(PanelDock);
            PanelOptions.Controls.Add(ButtonBotVSBot);
            PanelOptions.Controls.Add(PanelDivider);
            PanelOptions.Controls.Add(ButtonPlayerVsBot);
            PanelOptions.Controls.Add(LabelGameModeValue);
            PanelOptions.Controls.Add(ButtonPlayerVsPlayer);
            PanelOptions.Controls.Add(ButtonDocumentation);
            PanelOptions.Dock = DockStyle.Left;
            PanelOptions.Location = new Point(0, 0);
            PanelOptions.Name = "PanelOptions";
            PanelOptions.Size = new Size(185, 481);
            PanelOptions.TabIndex = 0;
            // 
            // PanelDock
            // 
            PanelDock.Controls.Add(LabelLastMoveTime);
            PanelDock.Controls.Add(LabelCheck);
            PanelDock.Controls.Add(LabelAverageMoveTime);
            PanelDock.Controls.Add(LabelCheckState);
            PanelDock.Controls.Add(ButtonResetGame);
            PanelDock.Controls.Add(LabelNumberOfMoves);
            PanelDock.Dock = DockStyle.Bottom;
            PanelDock.Location = new Point(0, 339);
            PanelDock.Name = "PanelDock";
            PanelDock.Size = new Size(185, 142);
            PanelDock.TabIndex = 32;
            // 
            // LabelLastMoveTime
            // 
            LabelLastMoveTime.AutoSize = true;
            LabelLastMoveTime.Font = new Font("SF Mono", 9.5F);
            LabelLastMoveTime.ForeColor = Color.FromArgb(238, 216, 192);
            LabelLastMoveTime.Location = new Point(3, 25);
            LabelLastMoveTime.Name = "LabelLastMoveTime";
            LabelLastMoveTime.Size = new Size(95, 15);
            LabelLastMoveTime.TabIndex = 33;
            LabelLastMoveTime.Text = "last time: ";
            LabelLastMoveTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelAverageMoveTime
            // 
            LabelAverageMoveTime.AutoSize = true;
            LabelAverageMoveTime.Font = new Font("SF Mono", 9.5F);
            LabelAverageMoveTime.ForeColor = Color.FromArgb(238, 216, 192);
            LabelAverageMoveTime.Location = new Point(3, 5);
            LabelAverageMoveTime.Name = "LabelAverageMoveTime";
            LabelAverageMoveTime.Size = new Size(87, 15);
            LabelAverageMoveTime.TabIndex = 27;
            LabelAverageMoveTime.Text = "avg time: ";
            LabelAverageMoveTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelNumberOfMoves
            // 
            LabelNumberOfMoves.AutoSize = true;
            LabelNumberOfMoves.Font = new Font("SF Mono", 9.5F);
            LabelNumberOfMoves.ForeColor = Color.FromArgb(238, 216, 192);
            LabelNumberOfMoves.Location = new Point(3, 45);
            LabelNumberOfMoves.Name = "LabelNumberOfMoves";
            LabelNumberOfMoves.Size = new Size(95, 15);
            LabelNumberOfMoves.TabIndex = 32;
            LabelNumberOfMoves.Text = "num. moves:";
            LabelNumberOfMoves.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ButtonBotVSBot
            // 
            ButtonBotVSBot.BackColor = Color.FromArgb(15, 13, 11);
            ButtonBotVSBot.Cursor = Cursors.Hand;
            ButtonBotVSBot.FlatAppearance.BorderColor = Color.FromArgb(133, 111, 108);
            ButtonBotVSBot.FlatAppearance.BorderSize = 0;
            ButtonBotVSBot.FlatAppearance.MouseOverBackColor = Color.FromArgb(23, 20, 17);
            ButtonBotVSBot.FlatStyle = FlatStyle.Flat;
            ButtonBotVSBot.Font = new Font("SF Mono", 11.5F);
            ButtonBotVSBot.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonBotVSBot.Location = new Point(12, 126);
            ButtonBotVSBot.Name = "ButtonBotVSBot";
            ButtonBotVSBot.Size = new Size(160, 30);
            ButtonBotVSBot.TabIndex = 30;
            ButtonBotVSBot.Text = "bot vs bot";
            ButtonBotVSBot.UseVisualStyleBackColor = false;
            ButtonBotVSBot.Click += ButtonBotVSBot_Click;
            ButtonBotVSBot.MouseEnter += ButtonMouseEnter;
            ButtonBotVSBot.MouseLeave += ButtonMouseLeave;
            // 
            // PanelDivider
            // 
            PanelDivider.BackColor = Color.FromArgb(155, 238, 216, 192);
            PanelDivider.Location = new Point(0, 36);
            PanelDivider.Name = "PanelDivider";
            PanelDivider.Size = new Size(196, 3);
            PanelDivider.TabIndex = 20;
            // 
            // ButtonPlayerVsBot
            // 
            ButtonPlayerVsBot.BackColor = Color.FromArgb(15, 13, 11);
            ButtonPlayerVsBot.Cursor = Cursors.Hand;
            ButtonPlayerVsBot.FlatAppearance.BorderColor = Color.FromArgb(133, 111, 108);
            ButtonPlayerVsBot.FlatAppearance.BorderSize = 0;
            ButtonPlayerVsBot.FlatAppearance.MouseOverBackColor = Color.FromArgb(23, 20, 17);
            ButtonPlayerVsBot.FlatStyle = FlatStyle.Flat;
            ButtonPlayerVsBot.Font = new Font("SF Mono", 11.5F);
            ButtonPlayerVsBot.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonPlayerVsBot.Location = new Point(12, 54);
            ButtonPlayerVsBot.Name = "ButtonPlayerVsBot";
            ButtonPlayerVsBot.Size = new Size(160, 30);
            ButtonPlayerVsBot.TabIndex = 25;
            ButtonPlayerVsBot.Text = "human vs bot";
            ButtonPlayerVsBot.UseVisualStyleBackColor = false;
            ButtonPlayerVsBot.Click += ButtonPlayerVsBot_Click;
            ButtonPlayerVsBot.MouseEnter += ButtonMouseEnter;
            ButtonPlayerVsBot.MouseLeave += ButtonMouseLeave;
            // 
            // LabelGameModeValue
            // 
            LabelGameModeValue.Dock = DockStyle.Top;
            LabelGameModeValue.Font = new Font("JetBrains Mono", 12.749998F, FontStyle.Italic);
            LabelGameModeValue.ForeColor = Color.FromArgb(238, 216, 192);
            LabelGameModeValue.Location = new Point(0, 0);
            LabelGameModeValue.Name = "LabelGameModeValue";
            LabelGameModeValue.Size = new Size(185, 33);
            LabelGameModeValue.TabIndex = 29;
            LabelGameModeValue.Text = "Player VS Player";
            LabelGameModeValue.TextAlign = ContentAlignment.BottomCenter;
            // 
            // ButtonPlayerVsPlayer
            // 
            ButtonPlayerVsPlayer.BackColor = Color.FromArgb(15, 13, 11);
            ButtonPlayerVsPlayer.Cursor = Cursors.Hand;
            ButtonPlayerVsPlayer.FlatAppearance.BorderColor = Color.FromArgb(133, 111, 108);
            ButtonPlayerVsPlayer.FlatAppearance.BorderSize = 0;
            ButtonPlayerVsPlayer.FlatAppearance.MouseOverBackColor = Color.FromArgb(23, 20, 17);
            ButtonPlayerVsPlayer.FlatStyle = FlatStyle.Flat;
            ButtonPlayerVsPlayer.Font = new Font("SF Mono", 11.5F);
            ButtonPlayerVsPlayer.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonPlayerVsPlayer.Location = new Point(12, 90);
            ButtonPlayerVsPlayer.Name = "ButtonPlayerVsPlayer";
            ButtonPlayerVsPlayer.Size = new Size(160, 30);
            ButtonPlayerVsPlayer.TabIndex = 26;
            ButtonPlayerVsPlayer.Text = "human vs human";
            ButtonPlayerVsPlayer.UseVisualStyleBackColor = false;
            ButtonPlayerVsPlayer.Click += ButtonPlayerVsPlayer_Click;
            ButtonPlayerVsPlayer.MouseEnter += ButtonMouseEnter;
            ButtonPlayerVsPlayer.MouseLeave += ButtonMouseLeave;
            // 
            // ButtonDocumentation
            // 
            ButtonDocumentation.BackColor = Color.FromArgb(15, 13, 11);
            ButtonDocumentation.Cursor = Cursors.Hand;
            ButtonDocumentation.FlatAppearance.BorderColor = Color.FromArgb(133, 111, 108);
            ButtonDocumentation.FlatAppearance.BorderSize = 0;
            ButtonDocumentation.FlatAppearance.MouseOverBackColor = Color.FromArgb(23, 20, 17);
            ButtonDocumentation.FlatStyle = FlatStyle.Flat;
            ButtonDocumentation.Font = new Font("SF Mono", 11.5F);
            ButtonDocumentation.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonDocumentation.Location = new Point(12, 171);
            ButtonDocumentation.Name = "ButtonDocumentation";
            ButtonDocumentation.Size = new Size(160, 30);
            ButtonDocumentation.TabIndex = 27;
            ButtonDocumentation.Text = "documentation";
            ButtonDocumentation.UseVisualStyleBackColor = false;
            ButtonDocumentation.Click += ButtonDocumentation_Click;
            ButtonDocumentation.MouseEnter += ButtonMouseEnter;
            ButtonDocumentation.MouseLeave += ButtonMouseLeave;
            // 
            // PanelMain
            // 
            PanelMain.BackColor = Color.Transparent;
            PanelMain.Controls.Add(PanelGameMode);
            PanelMain.Controls.Add(PanelBoard);
            PanelMain.Controls.Add(PanelOptions);
            PanelMain.Dock = DockStyle.Bottom;
            PanelMain.Location = new Point(0, 26);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new Size(850, 481);
            PanelMain.TabIndex = 2;
            // 
            // PanelGameMode
            // 
            PanelGameMode.Controls.Add(MoveHistory);
            PanelGameMode.Controls.Add(PanelOponentData);
            PanelGameMode.Controls.Add(PanelPlayerData);
            PanelGameMode.Controls.Add(CapturedPiecesPlayer);
            PanelGameMode.Controls.Add(CapturedPiecesOponent);
            PanelGameMode.Dock = DockStyle.Left;
            PanelGameMode.Location = new Point(665, 0);
            PanelGameMode.Name = "PanelGameMode";
            PanelGameMode.Size = new Size(185, 481);
            PanelGameMode.TabIndex = 0;
            // 
            // MoveHistory
            // 
            MoveHistory.BackColor = Color.FromArgb(28, 23, 23);
            MoveHistory.Dock = DockStyle.Fill;
            MoveHistory.Location = new Point(0, 88);
            MoveHistory.Name = "MoveHistory";
            MoveHistory.Size = new Size(185, 304);
            MoveHistory.TabIndex = 41;
            // 
            // PanelOponentData
            // 
            PanelOponentData.Controls.Add(LabelPointsOponent);
            PanelOponentData.Controls.Add(LabelTimerOponent);
            PanelOponentData.Dock = DockStyle.Top;
            PanelOponentData.Location = new Point(0, 60);
            PanelOponentData.Name = "PanelOponentData";
            PanelOponentData.Size = new Size(185, 28);
            PanelOponentData.TabIndex = 40;
            // 
            // LabelPointsOponent
            // 
            LabelPointsOponent.Dock = DockStyle.Left;
            LabelPointsOponent.Font = new Font("SF Mono", 12F);
            LabelPointsOponent.ForeColor = Color.FromArgb(133, 111, 108);
            LabelPointsOponent.Location = new Point(0, 0);
            LabelPointsOponent.Name = "LabelPointsOponent";
            LabelPointsOponent.Size = new Size(77, 28);
            LabelPointsOponent.TabIndex = 38;
            LabelPointsOponent.Text = "0pts";
            LabelPointsOponent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelTimerOponent
            // 
            LabelTimerOponent.Dock = DockStyle.Right;
            LabelTimerOponent.Font = new Font("SF Mono", 12F);
            LabelTimerOponent.ForeColor = Color.FromArgb(173, 151, 148);
            LabelTimerOponent.Location = new Point(101, 0);
            LabelTimerOponent.Name = "LabelTimerOponent";
            LabelTimerOponent.Size = new Size(84, 28);
            LabelTimerOponent.TabIndex = 35;
            LabelTimerOponent.Text = "00.00.0";
            LabelTimerOponent.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PanelPlayerData
            // 
            PanelPlayerData.Controls.Add(LabelPointsPlayer);
            PanelPlayerData.Controls.Add(LabelTimerPlayer);
            PanelPlayerData.Dock = DockStyle.Bottom;
            PanelPlayerData.Location = new Point(0, 392);
            PanelPlayerData.Name = "PanelPlayerData";
            PanelPlayerData.Size = new Size(185, 28);
            PanelPlayerData.TabIndex = 39;
            // 
            // LabelPointsPlayer
            // 
            LabelPointsPlayer.Dock = DockStyle.Left;
            LabelPointsPlayer.Font = new Font("SF Mono", 12F);
            LabelPointsPlayer.ForeColor = Color.FromArgb(133, 111, 108);
            LabelPointsPlayer.Location = new Point(0, 0);
            LabelPointsPlayer.Name = "LabelPointsPlayer";
            LabelPointsPlayer.Size = new Size(77, 28);
            LabelPointsPlayer.TabIndex = 37;
            LabelPointsPlayer.Text = "0pts";
            LabelPointsPlayer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelTimerPlayer
            // 
            LabelTimerPlayer.Dock = DockStyle.Right;
            LabelTimerPlayer.Font = new Font("SF Mono", 12F);
            LabelTimerPlayer.ForeColor = Color.FromArgb(173, 151, 148);
            LabelTimerPlayer.Location = new Point(101, 0);
            LabelTimerPlayer.Name = "LabelTimerPlayer";
            LabelTimerPlayer.Size = new Size(84, 28);
            LabelTimerPlayer.TabIndex = 36;
            LabelTimerPlayer.Text = "00.00.0";
            LabelTimerPlayer.TextAlign = ContentAlignment.MiddleRight;
            // 
            // CapturedPiecesPlayer
            // 
            CapturedPiecesPlayer.BackColor = Color.FromArgb(15, 13, 11);
            CapturedPiecesPlayer.Dock = DockStyle.Bottom;
            CapturedPiecesPlayer.ImageSize = 24;
            CapturedPiecesPlayer.Location = new Point(0, 420);
            CapturedPiecesPlayer.Name = "CapturedPiecesPlayer";
            CapturedPiecesPlayer.PieceColor = PieceColor.White;
            CapturedPiecesPlayer.Points = 0;
            CapturedPiecesPlayer.PointsLabel = null;
            CapturedPiecesPlayer.Size = new Size(185, 61);
            CapturedPiecesPlayer.StartingPoint = new Point(2, 2);
            CapturedPiecesPlayer.TabIndex = 33;
            // 
            // CapturedPiecesOponent
            // 
            CapturedPiecesOponent.BackColor = Color.FromArgb(15, 13, 11);
            CapturedPiecesOponent.Dock = DockStyle.Top;
            CapturedPiecesOponent.ImageSize = 24;
            CapturedPiecesOponent.Location = new Point(0, 0);
            CapturedPiecesOponent.Name = "CapturedPiecesOponent";
            CapturedPiecesOponent.PieceColor = PieceColor.Black;
            CapturedPiecesOponent.Points = 0;
            CapturedPiecesOponent.PointsLabel = null;
            CapturedPiecesOponent.Size = new Size(185, 60);
            CapturedPiecesOponent.StartingPoint = new Point(0, 0);
            CapturedPiecesOponent.TabIndex = 34;
            // 
            // PanelBoard
            // 
            PanelBoard.BackColor = Color.FromArgb(28, 23, 23);
            PanelBoard.Dock = DockStyle.Left;
            PanelBoard.Location = new Point(185, 0);
            PanelBoard.Name = "PanelBoard";
            PanelBoard.Size = new Size(480, 481);
            PanelBoard.TabIndex = 1;
            // 
            // TimerPlayer
            // 
            TimerPlayer.Tick += TimerPlayer_Tick;
            // 
            // TitleBar
            // 
            TitleBar.BackColor = Color.FromArgb(15, 13, 11);
            TitleBar.Buttons = TitleBarButtons.CloseMinimize;
            TitleBar.Dock = DockStyle.Top;
            TitleBar.Image = Resources.WQueen;
            TitleBar.Location = new Point(0, 0);
            TitleBar.Name = "TitleBar";
            TitleBar.Padding = new Padding(7, 0, 0, 0);
            TitleBar.Size = new Size(850, 26);
            TitleBar.TabIndex = 3;
            TitleBar.Theme = Theme.Brown;
            TitleBar.Title = "chess";
            // 
            // SingleplayerForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(28, 23, 23);
            ClientSize = new Size(850, 507);
            Controls.Add(TitleBar);
            Controls.Add(PanelMain);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "SingleplayerForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chess";
            Load += MainForm_Load;
            PanelOptions.ResumeLayout(false);
            PanelDock.ResumeLayout(false);
            PanelDock.PerformLayout();
            PanelMain.ResumeLayout(false);
            PanelGameMode.ResumeLayout(false);
            PanelOponentData.ResumeLayout(false);
            PanelPlayerData.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private Label LabelCheck;
        private Label LabelCheckState;
        private Button ButtonResetGame;
        private Panel PanelOptions;
        private Panel PanelMain;
        private Panel PanelGameMode;
        private Button ButtonPlayerVsBot;
        private Button ButtonPlayerVsPlayer;
        private Button ButtonDocumentation;
        private Label LabelGameModeValue;
        private Button ButtonBotVSBot;
        /// <summary>
        /// InitializeComponent sets no Interval, so the WinForms default of 100 ms applies, and it
        /// never calls Start. The timer runs only after the first move and stops in OnTimerDone.
        /// </summary>
        private System.Windows.Forms.Timer TimerPlayer;
        private Label LabelAverageMoveTime;
        private Panel PanelDivider;
        private Label LabelNumberOfMoves;
        private Panel PanelDock;
        private Panel PanelBoard;
        private CapturedPieces CapturedPiecesPlayer;
        private Label LabelTimerPlayer;
        private CapturedPieces CapturedPiecesOponent;
        private Label LabelTimerOponent;
        private Label LabelPointsPlayer;
        private Label LabelPointsOponent;
        private Panel PanelPlayerData;
        private Panel PanelOponentData;
        private TitleBar TitleBar;
        private Label LabelLastMoveTime;
        private MoveHistory MoveHistory;
        #endregion
    }
}
