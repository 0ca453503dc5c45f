/*
 * Shows three buttons. A click constructs the matching window, keeps it in ChosenForm and closes
 * this dialog without showing that window.
 */
using Chess_Engine.Classses.Utils;
using Chess_Engine.Controls;
using Chess_Engine.Forms.TCP;
using Chess_Engine.Properties;

namespace Chess_Engine.Forms
{
    /// <summary>
    /// The start dialog: each button opens one window of the program, which then runs as the main
    /// window.
    /// </summary>
    public class WelcomeForm : Form
    {
        /// <summary>
        /// Stays null when the dialog is closed without a choice.
        /// </summary>
        public Form ChosenForm { get; private set; }

        public WelcomeForm()
        {
            InitializeComponent();
            TitleBar.ParentForm = this;

            if (!Program.DEV_MODE)
            {
                PanelMain.SetRoundedCornersTo<Button>(15, Color.FromArgb(133, 111, 108));
                this.SetLinearBackground(Color.FromArgb(15, 13, 11), Color.FromArgb(28, 23, 23), System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            }
        }

        /// <summary>
        /// The form is stored before Close, so ChosenForm is already set when the dialog ends.
        /// </summary>
        private void Choose(Form form)
        {
            ChosenForm = form;
            Close();
        }

        /// <summary>
        /// Each handler builds its form only when pressed, so only the chosen window's constructor
        /// runs.
        /// </summary>
        private void ButtonSingleplayer_Click(object sender, EventArgs e) => Choose(new SingleplayerForm());

        private void ButtonHost_Click(object sender, EventArgs e) => Choose(new ServerForm());

        private void ButtonJoin_Click(object sender, EventArgs e) => Choose(new ClientForm());

        #region Designer Generated Stuff

        private void InitializeComponent()
        {
            TitleBar = new TitleBar();
            PanelMain = new Panel();
            ButtonSingleplayer = new Button();
            ButtonHost = new Button();
            ButtonJoin = new Button();
            PanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // TitleBar
            // 
            TitleBar.BackColor = Color.FromArgb(15, 13, 11);
            TitleBar.Buttons = TitleBarButtons.Close;
            TitleBar.Dock = DockStyle.Top;
            TitleBar.Image = Resources.WQueen;
            TitleBar.Location = new Point(0, 0);
            TitleBar.Name = "TitleBar";
            TitleBar.Padding = new Padding(7, 0, 0, 0);
            TitleBar.Size = new Size(300, 26);
            TitleBar.TabIndex = 0;
            TitleBar.Theme = Theme.Brown;
            TitleBar.Title = "chess";
            // 
            // PanelMain
            // 
            PanelMain.BackColor = Color.Transparent;
            PanelMain.Controls.Add(ButtonSingleplayer);
            PanelMain.Controls.Add(ButtonHost);
            PanelMain.Controls.Add(ButtonJoin);
            PanelMain.Dock = DockStyle.Fill;
            PanelMain.Location = new Point(0, 26);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new Size(300, 156);
            PanelMain.TabIndex = 1;
            // 
            // ButtonSingleplayer
            // 
            ButtonSingleplayer.BackColor = Color.FromArgb(15, 13, 11);
            ButtonSingleplayer.Cursor = Cursors.Hand;
            ButtonSingleplayer.FlatAppearance.BorderSize = 0;
            ButtonSingleplayer.FlatStyle = FlatStyle.Flat;
            ButtonSingleplayer.Font = new Font("SF Mono", 11.5F);
            ButtonSingleplayer.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonSingleplayer.Location = new Point(70, 20);
            ButtonSingleplayer.Name = "ButtonSingleplayer";
            ButtonSingleplayer.Size = new Size(160, 30);
            ButtonSingleplayer.TabIndex = 0;
            ButtonSingleplayer.Text = "single player";
            ButtonSingleplayer.UseVisualStyleBackColor = false;
            ButtonSingleplayer.Click += ButtonSingleplayer_Click;
            // 
            // ButtonHost
            // 
            ButtonHost.BackColor = Color.FromArgb(15, 13, 11);
            ButtonHost.Cursor = Cursors.Hand;
            ButtonHost.FlatAppearance.BorderSize = 0;
            ButtonHost.FlatStyle = FlatStyle.Flat;
            ButtonHost.Font = new Font("SF Mono", 11.5F);
            ButtonHost.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonHost.Location = new Point(70, 62);
            ButtonHost.Name = "ButtonHost";
            ButtonHost.Size = new Size(160, 30);
            ButtonHost.TabIndex = 1;
            ButtonHost.Text = "host a game";
            ButtonHost.UseVisualStyleBackColor = false;
            ButtonHost.Click += ButtonHost_Click;
            // 
            // ButtonJoin
            // 
            ButtonJoin.BackColor = Color.FromArgb(15, 13, 11);
            ButtonJoin.Cursor = Cursors.Hand;
            ButtonJoin.FlatAppearance.BorderSize = 0;
            ButtonJoin.FlatStyle = FlatStyle.Flat;
            ButtonJoin.Font = new Font("SF Mono", 11.5F);
            ButtonJoin.ForeColor = Color.FromArgb(133, 111, 108);
            ButtonJoin.Location = new Point(70, 104);
            ButtonJoin.Name = "ButtonJoin";
            ButtonJoin.Size = new Size(160, 30);
            ButtonJoin.TabIndex = 2;
            ButtonJoin.Text = "join a game";
            ButtonJoin.UseVisualStyleBackColor = false;
            ButtonJoin.Click += ButtonJoin_Click;
            // 
            // WelcomeForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(28, 23, 23);
            ClientSize = new Size(300, 182);
            Controls.Add(PanelMain);
            Controls.Add(TitleBar);
            FormBorderStyle = FormBorderStyle.None;
            Name = "WelcomeForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Welcome";
            PanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private TitleBar TitleBar;
        private Panel PanelMain;
        private Button ButtonSingleplayer;
        private Button ButtonHost;
        private Button ButtonJoin;
    }
}
