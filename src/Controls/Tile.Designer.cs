namespace Chess_Engine.Controls
{
    partial class Tile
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
            PictureBoxPiece = new PictureBox();
            LabelRank = new Label();
            LabelFile = new Label();
            ((System.ComponentModel.ISupportInitialize)PictureBoxPiece).BeginInit();
            SuspendLayout();
            // 
            // PictureBoxPiece
            // 
            PictureBoxPiece.Dock = DockStyle.Fill;
            PictureBoxPiece.Location = new Point(0, 0);
            PictureBoxPiece.Name = "PictureBoxPiece";
            PictureBoxPiece.Size = new Size(60, 60);
            PictureBoxPiece.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBoxPiece.TabIndex = 1;
            PictureBoxPiece.TabStop = false;
            PictureBoxPiece.Click += PictureBoxPiece_Click;
            // 
            // LabelRank
            // 
            LabelRank.AutoSize = true;
            LabelRank.Font = new Font("JetBrains Mono", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelRank.ForeColor = Color.FromArgb(238, 216, 192);
            LabelRank.Location = new Point(0, 0);
            LabelRank.Name = "LabelRank";
            LabelRank.Size = new Size(14, 16);
            LabelRank.TabIndex = 2;
            LabelRank.Text = "A";
            // 
            // LabelFile
            // 
            LabelFile.AutoSize = true;
            LabelFile.Font = new Font("JetBrains Mono", 9F, FontStyle.Bold, GraphicsUnit.Point);
            LabelFile.ForeColor = Color.FromArgb(238, 216, 192);
            LabelFile.Location = new Point(46, 0);
            LabelFile.Name = "LabelFile";
            LabelFile.Size = new Size(14, 16);
            LabelFile.TabIndex = 3;
            LabelFile.Text = "A";
            // 
            // Tile
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(92, 64, 51);
            Controls.Add(LabelRank);
            Controls.Add(LabelFile);
            Controls.Add(PictureBoxPiece);
            Name = "Tile";
            Size = new Size(60, 60);
            ((System.ComponentModel.ISupportInitialize)PictureBoxPiece).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private PictureBox PictureBoxPiece;
        private Label LabelRank;
        private Label LabelFile;
    }
}
