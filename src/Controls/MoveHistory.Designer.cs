namespace Chess_Engine.Controls
{
    partial class MoveHistory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            PanelMoves = new Panel();
            PictureBoxWhite = new PictureBox();
            PictureBoxBlack = new PictureBox();
            ListBoxWhite = new ListBox();
            ListBoxBlack = new ListBox();
            PanelMoves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBoxWhite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxBlack).BeginInit();
            SuspendLayout();
            // 
            // PanelMoves
            // 
            PanelMoves.Controls.Add(ListBoxBlack);
            PanelMoves.Controls.Add(ListBoxWhite);
            PanelMoves.Dock = DockStyle.Bottom;
            PanelMoves.Location = new Point(0, 24);
            PanelMoves.Name = "PanelMoves";
            PanelMoves.Size = new Size(150, 232);
            PanelMoves.TabIndex = 0;
            // 
            // PictureBoxWhite
            // 
            PictureBoxWhite.Image = Properties.Resources.WQueen;
            PictureBoxWhite.Location = new Point(27, 0);
            PictureBoxWhite.Name = "PictureBoxWhite";
            PictureBoxWhite.Size = new Size(25, 25);
            PictureBoxWhite.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBoxWhite.TabIndex = 1;
            PictureBoxWhite.TabStop = false;
            // 
            // PictureBoxBlack
            // 
            PictureBoxBlack.Image = Properties.Resources.BQueen;
            PictureBoxBlack.Location = new Point(100, 0);
            PictureBoxBlack.Name = "PictureBoxBlack";
            PictureBoxBlack.Size = new Size(25, 25);
            PictureBoxBlack.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBoxBlack.TabIndex = 2;
            PictureBoxBlack.TabStop = false;
            // 
            // ListBoxWhite
            // 
            ListBoxWhite.BackColor = Color.FromArgb(28, 23, 23);
            ListBoxWhite.BorderStyle = BorderStyle.None;
            ListBoxWhite.Dock = DockStyle.Left;
            ListBoxWhite.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ListBoxWhite.ForeColor = Color.FromArgb(173, 151, 148);
            ListBoxWhite.FormattingEnabled = true;
            ListBoxWhite.ItemHeight = 19;
            ListBoxWhite.Location = new Point(0, 0);
            ListBoxWhite.Name = "ListBoxWhite";
            ListBoxWhite.Size = new Size(75, 232);
            ListBoxWhite.TabIndex = 0;
            // 
            // ListBoxBlack
            // 
            ListBoxBlack.BackColor = Color.FromArgb(28, 23, 23);
            ListBoxBlack.BorderStyle = BorderStyle.None;
            ListBoxBlack.Dock = DockStyle.Fill;
            ListBoxBlack.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            ListBoxBlack.ForeColor = Color.FromArgb(173, 151, 148);
            ListBoxBlack.FormattingEnabled = true;
            ListBoxBlack.ItemHeight = 19;
            ListBoxBlack.Location = new Point(75, 0);
            ListBoxBlack.Name = "ListBoxBlack";
            ListBoxBlack.Size = new Size(75, 232);
            ListBoxBlack.TabIndex = 1;
            // 
            // MoveHistory
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(28, 23, 23);
            Controls.Add(PictureBoxBlack);
            Controls.Add(PictureBoxWhite);
            Controls.Add(PanelMoves);
            Name = "MoveHistory";
            Size = new Size(150, 256);
            PanelMoves.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBoxWhite).EndInit();
            ((System.ComponentModel.ISupportInitialize)PictureBoxBlack).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel PanelMoves;
        private PictureBox PictureBoxWhite;
        private PictureBox PictureBoxBlack;
        private ListBox ListBoxWhite;
        private ListBox ListBoxBlack;
    }
}
