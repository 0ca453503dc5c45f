namespace Chess_Engine.Forms.TCP
{
    partial class ServerForm
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        #endregion Fields

        #region Methods
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerForm));
            PanelControl = new System.Windows.Forms.Panel();
            ButtonClose = new System.Windows.Forms.Button();
            LabelHeader = new System.Windows.Forms.Label();
            PictureBoxMain = new System.Windows.Forms.PictureBox();
            MenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            AskToPlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            PanelMain = new System.Windows.Forms.Panel();
            TBoxInfo = new System.Windows.Forms.RichTextBox();
            LabelNumberOfClients = new System.Windows.Forms.Label();
            LabelClients = new System.Windows.Forms.Label();
            ListBoxClients = new System.Windows.Forms.ListBox();
            ButtonSend = new System.Windows.Forms.Button();
            ButtonStart = new System.Windows.Forms.Button();
            TBoxMessage = new System.Windows.Forms.TextBox();
            TBoxIP = new System.Windows.Forms.TextBox();
            PanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBoxMain).BeginInit();
            MenuStrip.SuspendLayout();
            PanelMain.SuspendLayout();
            SuspendLayout();
            // 
            // PanelControl
            // 
            PanelControl.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            PanelControl.Controls.Add(ButtonClose);
            PanelControl.Controls.Add(LabelHeader);
            PanelControl.Controls.Add(PictureBoxMain);
            PanelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            PanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            PanelControl.Location = new System.Drawing.Point(0, 0);
            PanelControl.Name = "PanelControl";
            PanelControl.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            PanelControl.Size = new System.Drawing.Size(685, 27);
            PanelControl.TabIndex = 1;
            PanelControl.MouseDown += PanelControl_MouseDown;
            PanelControl.MouseMove += PanelControl_MouseMove;
            PanelControl.MouseUp += PanelControl_MouseUp;
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            ButtonClose.Dock = System.Windows.Forms.DockStyle.Right;
            ButtonClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(17, 16, 14);
            ButtonClose.FlatAppearance.BorderSize = 0;
            ButtonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkRed;
            ButtonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkRed;
            ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ButtonClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            ButtonClose.ForeColor = System.Drawing.Color.White;
            ButtonClose.Location = new System.Drawing.Point(662, 0);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new System.Drawing.Size(23, 27);
            ButtonClose.TabIndex = 17;
            ButtonClose.Text = "X";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += ButtonClose_Click;
            // 
            // LabelHeader
            // 
            LabelHeader.Dock = System.Windows.Forms.DockStyle.Left;
            LabelHeader.Font = new System.Drawing.Font("SF Mono", 12F);
            LabelHeader.ForeColor = System.Drawing.Color.Silver;
            LabelHeader.Location = new System.Drawing.Point(30, 0);
            LabelHeader.Name = "LabelHeader";
            LabelHeader.Size = new System.Drawing.Size(169, 27);
            LabelHeader.TabIndex = 16;
            LabelHeader.Text = "host a game";
            LabelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LabelHeader.MouseDown += PanelControl_MouseDown;
            LabelHeader.MouseMove += PanelControl_MouseMove;
            LabelHeader.MouseUp += PanelControl_MouseUp;
            // 
            // PictureBoxMain
            // 
            PictureBoxMain.Dock = System.Windows.Forms.DockStyle.Left;
            PictureBoxMain.Image = Properties.Resources.WQueen;
            PictureBoxMain.Location = new System.Drawing.Point(5, 0);
            PictureBoxMain.Name = "PictureBoxMain";
            PictureBoxMain.Size = new System.Drawing.Size(25, 27);
            PictureBoxMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBoxMain.TabIndex = 16;
            PictureBoxMain.TabStop = false;
            // 
            // MenuStrip
            // 
            MenuStrip.BackColor = System.Drawing.Color.FromArgb(22, 19, 19);
            MenuStrip.Font = new System.Drawing.Font("SF Mono", 12F);
            MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { AskToPlayToolStripMenuItem });
            MenuStrip.Name = "MenuStrip";
            MenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            MenuStrip.Size = new System.Drawing.Size(194, 26);
            // 
            // AskToPlayToolStripMenuItem
            // 
            AskToPlayToolStripMenuItem.AutoToolTip = true;
            AskToPlayToolStripMenuItem.Font = new System.Drawing.Font("SF Mono", 10F);
            AskToPlayToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(238, 216, 192);
            AskToPlayToolStripMenuItem.Name = "AskToPlayToolStripMenuItem";
            AskToPlayToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            AskToPlayToolStripMenuItem.Text = "Ask to play >";
            AskToPlayToolStripMenuItem.Click += AskToPlay_Click;
            // 
            // PanelMain
            // 
            PanelMain.BackColor = System.Drawing.Color.Transparent;
            PanelMain.Controls.Add(TBoxInfo);
            PanelMain.Controls.Add(LabelNumberOfClients);
            PanelMain.Controls.Add(LabelClients);
            PanelMain.Controls.Add(ListBoxClients);
            PanelMain.Controls.Add(ButtonSend);
            PanelMain.Controls.Add(ButtonStart);
            PanelMain.Controls.Add(TBoxMessage);
            PanelMain.Controls.Add(TBoxIP);
            PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            PanelMain.Location = new System.Drawing.Point(0, 27);
            PanelMain.Name = "PanelMain";
            PanelMain.Size = new System.Drawing.Size(685, 312);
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
            TBoxInfo.Text = "server info:";
            // 
            // LabelNumberOfClients
            // 
            LabelNumberOfClients.BackColor = System.Drawing.Color.Transparent;
            LabelNumberOfClients.Font = new System.Drawing.Font("SF Mono", 12F);
            LabelNumberOfClients.ForeColor = System.Drawing.Color.DarkGray;
            LabelNumberOfClients.Location = new System.Drawing.Point(583, 15);
            LabelNumberOfClients.Name = "LabelNumberOfClients";
            LabelNumberOfClients.Size = new System.Drawing.Size(61, 27);
            LabelNumberOfClients.TabIndex = 48;
            LabelNumberOfClients.Text = "(0)";
            LabelNumberOfClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelClients
            // 
            LabelClients.BackColor = System.Drawing.Color.Transparent;
            LabelClients.Font = new System.Drawing.Font("SF Mono", 12F);
            LabelClients.ForeColor = System.Drawing.Color.FromArgb(238, 216, 192);
            LabelClients.Location = new System.Drawing.Point(495, 15);
            LabelClients.Name = "LabelClients";
            LabelClients.Size = new System.Drawing.Size(94, 27);
            LabelClients.TabIndex = 47;
            LabelClients.Text = "Clients";
            LabelClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ListBoxClients
            // 
            ListBoxClients.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            ListBoxClients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ListBoxClients.ContextMenuStrip = MenuStrip;
            ListBoxClients.Font = new System.Drawing.Font("SF Mono", 11F);
            ListBoxClients.ForeColor = System.Drawing.Color.FromArgb(238, 216, 192);
            ListBoxClients.FormattingEnabled = true;
            ListBoxClients.ItemHeight = 18;
            ListBoxClients.Location = new System.Drawing.Point(457, 45);
            ListBoxClients.Name = "ListBoxClients";
            ListBoxClients.Size = new System.Drawing.Size(216, 254);
            ListBoxClients.TabIndex = 46;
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
            // ButtonStart
            // 
            ButtonStart.BackColor = System.Drawing.Color.FromArgb(15, 13, 11);
            ButtonStart.Cursor = System.Windows.Forms.Cursors.Hand;
            ButtonStart.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(28, 23, 23);
            ButtonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ButtonStart.Font = new System.Drawing.Font("SF Mono", 11F);
            ButtonStart.ForeColor = System.Drawing.Color.FromArgb(133, 111, 108);
            ButtonStart.Location = new System.Drawing.Point(320, 11);
            ButtonStart.Name = "ButtonStart";
            ButtonStart.Size = new System.Drawing.Size(114, 27);
            ButtonStart.TabIndex = 42;
            ButtonStart.Text = "start";
            ButtonStart.UseVisualStyleBackColor = false;
            ButtonStart.Click += ButtonStart_Click;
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
            TBoxIP.PlaceholderText = "ip:";
            TBoxIP.Size = new System.Drawing.Size(302, 27);
            TBoxIP.TabIndex = 43;
            // 
            // ServerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(22, 19, 19);
            ClientSize = new System.Drawing.Size(685, 339);
            Controls.Add(PanelMain);
            Controls.Add(PanelControl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "ServerForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Welcome";
            Load += ServerForm_Load;
            PanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBoxMain).EndInit();
            MenuStrip.ResumeLayout(false);
            PanelMain.ResumeLayout(false);
            PanelMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion Methods

        #region Controls
        private System.Windows.Forms.Panel PanelControl;
        private System.Windows.Forms.Label LabelHeader;
        private System.Windows.Forms.PictureBox PictureBoxMain;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.ContextMenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem AskToPlayToolStripMenuItem;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.RichTextBox TBoxInfo;
        private System.Windows.Forms.Label LabelNumberOfClients;
        private System.Windows.Forms.Label LabelClients;
        private System.Windows.Forms.ListBox ListBoxClients;
        private System.Windows.Forms.Button ButtonSend;
        private System.Windows.Forms.Button ButtonStart;
        private System.Windows.Forms.TextBox TBoxMessage;
        private System.Windows.Forms.TextBox TBoxIP;
        #endregion Controls
    }
}
