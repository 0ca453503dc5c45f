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
            panel1 = new Panel();
            PictureBoxWhite = new PictureBox();
            pictureBox1 = new PictureBox();
            listBox1 = new ListBox();
            listBox2 = new ListBox();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBoxWhite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(listBox2);
            panel1.Controls.Add(listBox1);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 24);
            panel1.Name = "panel1";
            panel1.Size = new Size(150, 232);
            panel1.TabIndex = 0;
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
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.BQueen;
            pictureBox1.Location = new Point(100, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(25, 25);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            // 
            // listBox1
            // 
            listBox1.BackColor = Color.FromArgb(28, 23, 23);
            listBox1.BorderStyle = BorderStyle.None;
            listBox1.Dock = DockStyle.Left;
            listBox1.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            listBox1.ForeColor = Color.FromArgb(173, 151, 148);
            listBox1.FormattingEnabled = true;
            listBox1.ItemHeight = 19;
            listBox1.Location = new Point(0, 0);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(75, 232);
            listBox1.TabIndex = 0;
            // 
            // listBox2
            // 
            listBox2.BackColor = Color.FromArgb(28, 23, 23);
            listBox2.BorderStyle = BorderStyle.None;
            listBox2.Dock = DockStyle.Fill;
            listBox2.Font = new Font("SF Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            listBox2.ForeColor = Color.FromArgb(173, 151, 148);
            listBox2.FormattingEnabled = true;
            listBox2.ItemHeight = 19;
            listBox2.Location = new Point(75, 0);
            listBox2.Name = "listBox2";
            listBox2.Size = new Size(75, 232);
            listBox2.TabIndex = 1;
            // 
            // MoveHistory
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(28, 23, 23);
            Controls.Add(pictureBox1);
            Controls.Add(PictureBoxWhite);
            Controls.Add(panel1);
            Name = "MoveHistory";
            Size = new Size(150, 256);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBoxWhite).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private PictureBox PictureBoxWhite;
        private PictureBox pictureBox1;
        private ListBox listBox1;
        private ListBox listBox2;
    }
}
