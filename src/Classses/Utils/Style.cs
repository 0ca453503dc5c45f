/*
 * Extension methods for WinForms controls: clip a control to a rounded rectangle, paint a rounded
 * one-pixel border or a two-color gradient, and apply the rounded border to every control of one
 * type in a control tree. Clipping sets Control.Region once, while the border and the gradient
 * come from Paint handlers that draw on every repaint.
 */
using System.Drawing.Drawing2D;

namespace Chess_Engine.Classses.Utils
{
    public static class Style
    {
        /// <summary>
        /// AddArc takes the arc's bounding square, so radius here is the corner's diameter: 20
        /// gives corners curved with a 10-pixel radius. The four arcs start at 180, 270, 0 and 90
        /// degrees, going clockwise from the top-left corner.
        /// </summary>
        internal static void SetRoundedCorners(this Control control, int radius)
        {
            using GraphicsPath path = new();
            path.AddArc(0, 0, radius, radius, 180, 90);
            path.AddArc(control.Width - radius, 0, radius, radius, 270, 90);
            path.AddArc(control.Width - radius, control.Height - radius, radius, radius, 0, 90);
            path.AddArc(0, control.Height - radius, radius, radius, 90, 90);
            path.CloseFigure();
            // The old Region is disposed only after the new one is assigned, so the control never
            // holds a disposed region.
            var previousRegion = control.Region;
            control.Region = new Region(path);
            previousRegion?.Dispose();


            // Buttons also get the main form's hover handlers; each call attaches them once more.
            if (control is Button button)
            {
                button.MouseEnter += new EventHandler(Program.BaseForm.ButtonMouseEnter);
                button.MouseLeave += new EventHandler(Program.BaseForm.ButtonMouseLeave);
            }
        }

        internal static void SetRoundedCorners(this Control control, int radius, bool border, Color borderColor)
        {
            SetRoundedCorners(control, radius);
            if (border)
            {
                SetBorder(control, radius, borderColor);
            }
        }

        private static void SetBorder(this Control control, int radius, Color borderColor)
        {
            control.Paint += (_, e) =>
            {
                // Clears the control and redraws its text centred, because this handler paints
                // over the usual look.
                e.Graphics.Clear(control.BackColor);
                TextRenderer.DrawText(e.Graphics, control.Text, control.Font, control.ClientRectangle, control.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                using GraphicsPath path = new();
                Rectangle rectangle = control.ClientRectangle;
                // The outline is inset by one pixel so the one-pixel pen stays inside the clipped
                // region.
                int borderWidth = 1;
                path.AddArc(rectangle.X + borderWidth, rectangle.Y + borderWidth, radius, radius, 180, 90);
                path.AddArc(rectangle.X + rectangle.Width - radius - borderWidth, rectangle.Y + borderWidth, radius, radius, 270, 90);
                path.AddArc(rectangle.X + rectangle.Width - radius - borderWidth, rectangle.Y + rectangle.Height - radius - borderWidth, radius, radius, 0, 90);
                path.AddArc(rectangle.X + borderWidth, rectangle.Y + rectangle.Height - radius - borderWidth, radius, radius, 90, 90);
                path.CloseFigure();

                using Pen pen = new Pen(borderColor, 1);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, path);
            };

        }

        internal static void SetLinearBackground(this Control control, Color first, Color second, LinearGradientMode mode = LinearGradientMode.Vertical)
        {
            control.Paint += (_, e) =>
            {
                Graphics graphics = e.Graphics;
                using Pen pen = new Pen(Color.FromArgb(0,0,0,0), 1);
                // One pixel smaller than the control on each axis, matching the pen width.
                Rectangle rectangle = new Rectangle(0, 0, control.Width - (int)pen.Width, control.Height - (int)pen.Width);
                using var brush = new LinearGradientBrush(rectangle, first, second, mode);
                graphics.FillRectangle(brush,  rectangle);
                graphics.DrawRectangle(pen, rectangle);
            };
        }

        /// <summary>
        /// Styles the control itself if it is a T, then walks its children; the nested calls omit
        /// recursive, so they always descend. For a form holding a panel of buttons with T as
        /// Button, the panel is skipped and each button is styled.
        /// </summary>
        internal static void SetRoundedCornersTo<T>(this Control control, int radius, Color borderColor, bool recursive = true) where T : Control
        {
            if (control is T button)
            {
                SetRoundedCorners(button, radius, true, borderColor);
            }

            if (recursive)
            {
                foreach (Control con in control.Controls)
                {
                    SetRoundedCornersTo<T>(con, radius, borderColor);
                }
            }
        }
    }
}
