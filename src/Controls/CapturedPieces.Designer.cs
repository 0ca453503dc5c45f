namespace Chess_Engine.Controls
{
    partial class CapturedPieces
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
            PanelImages = new Panel();
            SuspendLayout();
            // 
            // PanelImages
            // 
            PanelImages.Dock = DockStyle.Fill;
            PanelImages.Location = new Point(0, 0);
            PanelImages.Name = "PanelImages";
            PanelImages.Size = new Size(195, 60);
            PanelImages.TabIndex = 41;
            // 
            // CapturedPieces
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(15, 13, 11);
            Controls.Add(PanelImages);
            Name = "CapturedPieces";
            Size = new Size(195, 60);
            ResumeLayout(false);
        }

        #endregion

        public Panel PanelImages;
    }
}
