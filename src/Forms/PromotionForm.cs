/*
 * Lays out the promotion dialog in code: a docked title bar, then one flat button per entry
 * stacked downward, with the window height following the last button. A click stores that entry's
 * own string, not the lower-cased button text, before asking the form to close.
 */
using Chess_Engine.Classses.Utils;
using Chess_Engine.Controls;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Properties;

namespace Chess_Engine.Forms
{
    /// <summary>
    /// Modal choice of the piece that a pawn becomes: one button per entry of
    /// BaseGameForm.PromotionElements. It closes only once a piece has been chosen.
    /// </summary>
    public class PromotionForm : Form
    {
        public string ChoosenPiece { get; set; }

        public PromotionForm()
        {
            var titleBar = new TitleBar(Resources.WQueen, "promote to", TitleBarButtons.None)
            {
                Dock = DockStyle.Top,
                Size = new Size(184, 26),
                Theme = Theme.Brown,
            };
            Controls.Add(titleBar);

            Point location = new(12, 36);
            // Buttons sit 36 pixels apart: with four entries, say, they start at y 36, 72, 108 and
            // 144, and location ends at 180.
            foreach (var element in BaseGameForm.PromotionElements)
            {
                var button = new Button
                {
                    BackColor = Color.FromArgb(15, 13, 11),
                    Cursor = Cursors.Hand,
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("SF Mono", 11.5F),
                    ForeColor = Color.FromArgb(133, 111, 108),
                    Location = location,
                    Name = "Button" + element,
                    Size = new Size(160, 30),
                    Text = element.ToLower(),
                };
                button.FlatAppearance.BorderSize = 0;
                // The foreach variable is fresh on each pass, so every handler keeps its own
                // entry.
                button.Click += (_, _) =>
                {
                    ChoosenPiece = element;
                    Close();
                };
                Controls.Add(button);
                location = new Point(location.X, location.Y + 36);
            }

            BackColor = Color.FromArgb(28, 23, 23);
            // In that example the height is 186, which leaves 12 pixels below the last button
            // (bottom at 174), the same as the left margin.
            ClientSize = new Size(184, location.Y + 6);
            FormBorderStyle = FormBorderStyle.None;
            Name = "PromotionForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Promotion";

            if (!Program.DEV_MODE)
                this.SetRoundedCornersTo<Button>(15, Color.FromArgb(133, 111, 108));
        }

        /// <summary>
        /// Cancel is set before the base call, which raises FormClosing, so that event's
        /// subscribers see the decision.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Without a choice the pawn would have nothing to become.
            e.Cancel = ChoosenPiece == null;
            base.OnFormClosing(e);
        }
    }
}
