namespace Chess_Engine.Forms.TCP
{
    partial class ClientForm
    {
        #region Methods
        private void InitializeComponent()
        {
            TitleBar = new Chess_Engine.Controls.TitleBar();
            PanelMain = new System.Windows.Forms.Panel();
            TBoxInfo = new System.Windows.Forms.RichTextBox();
            ButtonSend = new System.Windows.Forms.Button();
            ButtonConnect = new System.Windows.Forms.Button();
            TBoxMessage = new System.Windows.Forms.TextBox();
            TBoxIP = new System.Windows.Forms.TextBox();
            PanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // TitleBar
            // 
            TitleBar.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            TitleBar.Buttons = Chess_Engine.Controls.TitleBarButtons.Close;
            TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            TitleBar.Image = Properties.Resources.WQueen;
            TitleBar.Location = new System.Drawing.Point(0, 0);
            TitleBar.Name = "TitleBar";
            TitleBar.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            TitleBar.Size = new System.Drawing.Size(446, 27);
            TitleBar.TabIndex = 1;
            TitleBar.Theme = Chess_Engine.Controls.Theme.Brown;
            TitleBar.Title = "join a game";
            // 
            // PanelMain
            // 
            PanelMain.BackColor = System.Drawing.Color.Transparent;
            PanelMain.Controls.Add(TBoxInfo);
            PanelMain.Controls.Add(ButtonSend);
            PanelMain.Controls.Add(ButtonConnect);
            PanelMain.Controls.Add(TBoxMessage);
            PanelMain.Controls.Add(TBoxIP);
            PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMain.Location = new System.Drawing.Point(0, 27);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new System.Drawing.Size(446, 312);
            PanelMain.TabIndex = 2;
            // 
            // TBoxInfo
            // 
            TBoxInfo.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            TBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TBoxInfo.Font = new System.Drawing.Font("SF Mono", 12F);
            TBoxInfo.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            TBoxInfo.Location = new System.Drawing.Point(12, 45);
            TBoxInfo.Name = "TBoxInfo";
            TBoxInfo.Size = new System.Drawing.Size(422, 224);
            TBoxInfo.TabIndex = 49;
            TBoxInfo.Text = "client info:";
            // 
            // ButtonSend
            // 
            ButtonSend.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            ButtonSend.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(28, 23, 23);
            ButtonSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ButtonSend.Font = new System.Drawing.Font("SF Mono", 11F);
            ButtonSend.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonSend.Location = new System.Drawing.Point(320, 275);
            ButtonSend.Name = "ButtonSend";
            ButtonSend.Size = new System.Drawing.Size(114, 27);
            ButtonSend.TabIndex = 45;
            ButtonSend.Text = "send";
            ButtonSend.UseVisualStyleBackColor = false;
            ButtonSend.Click += ButtonSend_Click;
            // 
            // ButtonConnect
            // 
            ButtonConnect.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            ButtonConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(28, 23, 23);
            ButtonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ButtonConnect.Font = new System.Drawing.Font("SF Mono", 11F);
            ButtonConnect.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonConnect.Location = new System.Drawing.Point(320, 11);
            ButtonConnect.Name = "ButtonConnect";
            ButtonConnect.Size = new System.Drawing.Size(114, 27);
            ButtonConnect.TabIndex = 42;
            ButtonConnect.Text = "connect";
            ButtonConnect.UseVisualStyleBackColor = false;
            ButtonConnect.Click += ButtonConnect_Click;
            // 
            // TBoxMessage
            // 
            TBoxMessage.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            TBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TBoxMessage.Font = new System.Drawing.Font("SF Mono", 12F);
            TBoxMessage.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            TBoxMessage.Location = new System.Drawing.Point(12, 275);
            TBoxMessage.Name = "TBoxMessage";
            TBoxMessage.PlaceholderText = "message:";
            TBoxMessage.Size = new System.Drawing.Size(302, 27);
            TBoxMessage.TabIndex = 44;
            TBoxMessage.KeyUp += TBoxMessage_KeyUp;
            // 
            // TBoxIP
            // 
            TBoxIP.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            TBoxIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TBoxIP.Font = new System.Drawing.Font("SF Mono", 12F);
            TBoxIP.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            TBoxIP.Location = new System.Drawing.Point(12, 11);
            TBoxIP.Name = "TBoxIP";
            TBoxIP.PlaceholderText = "ip:port";
            TBoxIP.Size = new System.Drawing.Size(302, 27);
            TBoxIP.TabIndex = 43;
            // 
            // ClientForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(22, 19, 19);
            ClientSize = new System.Drawing.Size(446, 339);
            Controls.Add(PanelMain);
            Controls.Add(TitleBar);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ClientForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Join";
            Load += ClientForm_Load;
            PanelMain.ResumeLayout(false);
            PanelMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion Methods

        #region Controls
        private Chess_Engine.Controls.TitleBar TitleBar;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.RichTextBox TBoxInfo;
        private System.Windows.Forms.Button ButtonSend;
        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.TextBox TBoxMessage;
        private System.Windows.Forms.TextBox TBoxIP;
        #endregion Controls
    }
}
