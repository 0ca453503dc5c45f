namespace Chess_Engine.Forms
{
    partial class MultiplayerForm
    {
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
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiplayerForm));
            PanelBoard = new Panel();
            LabelCheck = new Label();
            LabelCheckState = new Label();
            CapturedPiecesOponent = new Controls.CapturedPieces();
            CapturedPiecesPlayer = new Controls.CapturedPieces();
            LabelVS = new Label();
            PanelDock02 = new Panel();
            GameInfoLabel = new Label();
            PanelDivider = new Panel();
            PanelMain = new Panel();
            PanelGameMode = new Panel();
            LabelPointsPlayer = new Label();
            LabelPointsOponent = new Label();
            TimerPlayer = new System.Windows.Forms.Timer(components);
            TitleBar = new Controls.TitleBar();
            PanelDock02.SuspendLayout();
            PanelMain.SuspendLayout();
            PanelGameMode.SuspendLayout();
            SuspendLayout();
            // 
            // PanelBoard
            // 
            PanelBoard.Dock = DockStyle.Left;
            PanelBoard.Location = new Point(0, 0);
            PanelBoard.Name = "PanelBoard";
            PanelBoard.Size = new Size(480, 483);
            PanelBoard.TabIndex = 1;
            // 
            // LabelCheck
            // 
            LabelCheck.Font = new Font("JetBrains Mono", 12.749998F, FontStyle.Italic, GraphicsUnit.Point);
            LabelCheck.ForeColor = Color.FromArgb(238, 216, 192);
            LabelCheck.Location = new Point(3, 6);
            LabelCheck.Name = "LabelCheck";
            LabelCheck.Size = new Size(97, 26);
            LabelCheck.TabIndex = 18;
            LabelCheck.Text = "check:";
            LabelCheck.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelCheckState
            // 
            LabelCheckState.Font = new Font("JetBrains Mono", 12.749998F, FontStyle.Italic, GraphicsUnit.Point);
            LabelCheckState.ForeColor = Color.Green;
            LabelCheckState.Location = new Point(106, 8);
            LabelCheckState.Name = "LabelCheckState";
            LabelCheckState.Size = new Size(86, 23);
            LabelCheckState.TabIndex = 19;
            LabelCheckState.Text = "none";
            LabelCheckState.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CapturedPiecesOponent
            // 
            CapturedPiecesOponent.BackColor = Color.FromArgb(155, 171, 121, 101);
            CapturedPiecesOponent.ImageSize = 26;
            CapturedPiecesOponent.Location = new Point(0, 60);
            CapturedPiecesOponent.Name = "CapturedPiecesOponent";
            CapturedPiecesOponent.PieceColor = PieceColor.White;
            CapturedPiecesOponent.Points = 0;
            CapturedPiecesOponent.PointsLabel = null;
            CapturedPiecesOponent.Size = new Size(196, 87);
            CapturedPiecesOponent.StartingPoint = new Point(4, 4);
            CapturedPiecesOponent.TabIndex = 22;
            // 
            // CapturedPiecesPlayer
            // 
            CapturedPiecesPlayer.BackColor = Color.FromArgb(15, 13, 11);
            CapturedPiecesPlayer.ImageSize = 26;
            CapturedPiecesPlayer.Location = new Point(0, 187);
            CapturedPiecesPlayer.Name = "CapturedPiecesPlayer";
            CapturedPiecesPlayer.PieceColor = PieceColor.Black;
            CapturedPiecesPlayer.Points = 0;
            CapturedPiecesPlayer.PointsLabel = null;
            CapturedPiecesPlayer.Size = new Size(196, 87);
            CapturedPiecesPlayer.StartingPoint = new Point(4, 4);
            CapturedPiecesPlayer.TabIndex = 23;
            // 
            // LabelVS
            // 
            LabelVS.Font = new Font("JetBrains Mono", 13F, FontStyle.Regular, GraphicsUnit.Point);
            LabelVS.ForeColor = Color.FromArgb(238, 216, 192);
            LabelVS.Location = new Point(131, 150);
            LabelVS.Name = "LabelVS";
            LabelVS.Size = new Size(62, 34);
            LabelVS.TabIndex = 24;
            LabelVS.Text = "VS";
            LabelVS.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PanelDock02
            // 
            PanelDock02.Controls.Add(LabelCheckState);
            PanelDock02.Controls.Add(LabelCheck);
            PanelDock02.Dock = DockStyle.Bottom;
            PanelDock02.Location = new Point(0, 444);
            PanelDock02.Name = "PanelDock02";
            PanelDock02.Size = new Size(197, 39);
            PanelDock02.TabIndex = 32;
            // 
            // GameInfoLabel
            // 
            GameInfoLabel.Dock = DockStyle.Top;
            GameInfoLabel.Font = new Font("JetBrains Mono", 14F, FontStyle.Regular, GraphicsUnit.Point);
            GameInfoLabel.ForeColor = Color.FromArgb(238, 216, 192);
            GameInfoLabel.Location = new Point(0, 0);
            GameInfoLabel.Name = "GameInfoLabel";
            GameInfoLabel.Size = new Size(197, 33);
            GameInfoLabel.TabIndex = 31;
            GameInfoLabel.Text = "Game info";
            GameInfoLabel.TextAlign = ContentAlignment.BottomCenter;
            // 
            // PanelDivider
            // 
            PanelDivider.BackColor = Color.FromArgb(155, 238, 216, 192);
            PanelDivider.Location = new Point(0, 36);
            PanelDivider.Name = "PanelDivider";
            PanelDivider.Size = new Size(196, 3);
            PanelDivider.TabIndex = 30;
            // 
            // PanelMain
            // 
            PanelMain.BackColor = Color.Transparent;
            PanelMain.Controls.Add(PanelGameMode);
            PanelMain.Controls.Add(PanelBoard);
            PanelMain.Dock = DockStyle.Bottom;
            PanelMain.Location = new Point(0, 29);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new Size(677, 483);
            PanelMain.TabIndex = 2;
            // 
            // PanelGameMode
            // 
            PanelGameMode.BackColor = Color.Transparent;
            PanelGameMode.Controls.Add(LabelPointsPlayer);
            PanelGameMode.Controls.Add(LabelPointsOponent);
            PanelGameMode.Controls.Add(PanelDock02);
            PanelGameMode.Controls.Add(PanelDivider);
            PanelGameMode.Controls.Add(GameInfoLabel);
            PanelGameMode.Controls.Add(LabelVS);
            PanelGameMode.Controls.Add(CapturedPiecesPlayer);
            PanelGameMode.Controls.Add(CapturedPiecesOponent);
            PanelGameMode.Dock = DockStyle.Left;
            PanelGameMode.Location = new Point(480, 0);
            PanelGameMode.Name = "PanelGameMode";
            PanelGameMode.Size = new Size(197, 483);
            PanelGameMode.TabIndex = 25;
            // 
            // LabelPointsPlayer
            // 
            LabelPointsPlayer.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            LabelPointsPlayer.ForeColor = Color.FromArgb(133, 111, 108);
            LabelPointsPlayer.Location = new Point(3, 277);
            LabelPointsPlayer.Name = "LabelPointsPlayer";
            LabelPointsPlayer.Size = new Size(94, 34);
            LabelPointsPlayer.TabIndex = 39;
            LabelPointsPlayer.Text = "0pts";
            LabelPointsPlayer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelPointsOponent
            // 
            LabelPointsOponent.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            LabelPointsOponent.ForeColor = Color.FromArgb(133, 111, 108);
            LabelPointsOponent.Location = new Point(3, 150);
            LabelPointsOponent.Name = "LabelPointsOponent";
            LabelPointsOponent.Size = new Size(94, 34);
            LabelPointsOponent.TabIndex = 40;
            LabelPointsOponent.Text = "0pts";
            LabelPointsOponent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TimerPlayer
            // 
            TimerPlayer.Tick += TimerPlayer_Tick;
            // 
            // TitleBar
            // 
            TitleBar.BackColor = Color.FromArgb(15, 15, 15);
            TitleBar.Buttons = Chess_Engine.Controls.TitleBarButtons.CloseMinimize;
            TitleBar.Dock = DockStyle.Top;
            TitleBar.Image = Properties.Resources.WQueen;
            TitleBar.Location = new Point(0, 0);
            TitleBar.Name = "TitleBar";
            TitleBar.Padding = new Padding(7, 0, 0, 0);
            TitleBar.Size = new Size(677, 26);
            TitleBar.TabIndex = 3;
            TitleBar.Theme = Chess_Engine.Controls.Theme.Dark;
            TitleBar.Title = "chess";
            // 
            // MultiplayerForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(28, 23, 23);
            ClientSize = new Size(677, 512);
            Controls.Add(TitleBar);
            Controls.Add(PanelMain);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "MultiplayerForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chess";
            Load += MultiplayerForm_Load;
            PanelDock02.ResumeLayout(false);
            PanelMain.ResumeLayout(false);
            PanelGameMode.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel PanelBoard;
        private Label LabelCheck;
        private Label LabelCheckState;
        private Controls.CapturedPieces CapturedPiecesOponent;
        private Controls.CapturedPieces CapturedPiecesPlayer;
        private Label LabelVS;
        private Panel PanelMain;
        private Panel PanelGameMode;
        private System.Windows.Forms.Timer TimerPlayer;
        private Label GameInfoLabel;
        private Panel PanelDivider;
        private Panel PanelDock02;
        private Label LabelPointsPlayer;
        private Label LabelPointsOponent;
        private Controls.TitleBar TitleBar;
    }
}
