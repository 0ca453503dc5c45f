/*
 * A custom title bar for a borderless form. Pressing and dragging on the bar, its label or its
 * picture moves ParentForm, and the close, minimize and maximize buttons act on ParentForm too, so
 * drag and buttons do nothing until ParentForm is set. The Theme setter paints the bar's
 * background and recursively recolours the text of every child control. The Buttons setter decides
 * which window buttons are visible.
 */
using System.ComponentModel;

namespace Chess_Engine.Controls
{
    /// <inheritdoc/>
    public class TitleBar : UserControl
    {
        /// <summary>
        /// Offset of the press inside the control that received MouseDown. OnMouseMove subtracts it
        /// so the form keeps the same distance from the cursor while dragging.
        /// </summary>
        private Point firstMouseLocation = new();
        /// <summary>
        /// True only between MouseDown and MouseUp, so plain hovering never moves the form.
        /// </summary>
        private bool mouseMoving = false;
        private string title = "";
        private Image image;
        private TitleBarButtons buttons = TitleBarButtons.All;
        /// <summary>
        /// Starts as Dark without running the setter, so the designer's colours stay until Theme is
        /// assigned.
        /// </summary>
        private Theme theme = Theme.Dark;

        // Color dictionary for controls pairs <name, <Primary (for BACKGROUND), Secondary (for MENUS), Text>>
        private readonly Dictionary<string, TitleBarTheme> allThemes = new()
        {
            {
                Theme.Light.ToString(),
                new TitleBarTheme(
                    Color.FromArgb(230, 223, 220), // Primary
                    Color.FromArgb(250, 243, 240), // Secondary
                    Color.FromName("InactiveCaptionText") // Text
                )
            },
            {
                Theme.Dark.ToString(),
                new TitleBarTheme(
                    Color.FromArgb(15, 15, 15),
                    Color.FromArgb(35, 35, 35),
                    Color.FromArgb(152, 152, 152)
                )
            },
            {
                Theme.Brown.ToString(),
                new TitleBarTheme(
                    Color.FromArgb(15, 13, 11),
                    Color.FromArgb(28, 23, 23),
                    Color.FromArgb(173, 151, 148)
                )
            }
        };

        /// <summary>
        /// Reference for Form in order to have MouseMove to work.
        /// </summary>
        public Form? ParentForm
        {
            get;
            set;
        }

        /// <inheritdoc/>
        [Browsable(true)]
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                LabelHeader.Text = title;
            }
        }
        /// <inheritdoc/>
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // A null image leaves the current picture unchanged. Otherwise the shown image is
                // a Bitmap copy, and the previous one is disposed first.
                if (image != null)
                {
                    PictureBoxMain.Image?.Dispose();
                    PictureBoxMain.Image = new Bitmap(image);
                }
            }
        }
        /// <inheritdoc/>
        public Theme Theme
        {
            get
            {
                return theme;
            }
            set
            {
                theme = value;
                // Only Light, Dark and Brown have entries, so any other Theme value throws
                // KeyNotFoundException here.
                TitleBarTheme currentTheme = allThemes[theme.ToString()];
                BackColor = currentTheme.Primary;
                // Only the bar gets the primary colour. The buttons keep their Transparent
                // background and show it through.
                ApplyForecolor(this, currentTheme.Text, true);
            }
        }
        /// <inheritdoc/>
        public TitleBarButtons Buttons
        {
            get
            {
                return buttons;
            }
            set
            {
                buttons = value;
                // All shows all three buttons. CloseMinimize and CloseMaximize show close plus the
                // named one, None hides all, and any other value leaves only close visible.
                ButtonMinimize.Visible = buttons == TitleBarButtons.All || buttons == TitleBarButtons.CloseMinimize;
                ButtonMaximize.Visible = buttons == TitleBarButtons.All || buttons == TitleBarButtons.CloseMaximize;
                ButtonClose.Visible = buttons != TitleBarButtons.None;
            }
        }

        /// <summary>
        /// The necessary public constructor with no params for loading the designed control.
        /// </summary>
        public TitleBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public constructor with params in order to initialize the controls fields.
        /// </summary>
        /// <param name="image"></param>
        /// <param name="title"></param>
        /// <param name="buttons"></param>
        public TitleBar(Image image, string title, TitleBarButtons buttons)
        {
            // InitializeComponent must run first because these setters write to the label, picture
            // box and buttons it creates.
            InitializeComponent();
            Image = image;
            Title = title;
            Buttons = buttons;
        }

        /// <inheritdoc/>
        public void ApplyForecolor(Control titleBar, Color forecolor, bool recursive)
        {
            // Recolours only the children of titleBar, not titleBar itself. With recursive set, it
            // descends into every nested control.
            foreach (Control item in titleBar.Controls)
            {
                item.ForeColor = forecolor;

                if (recursive)
                {
                    ApplyForecolor(item, forecolor, true);
                }
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            firstMouseLocation = new Point(e.X, e.Y);
            mouseMoving = true;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (ParentForm != null && mouseMoving)
            {
                // The point is converted with this control's coordinates. For example, a press at
                // offset (10, 5) and a cursor at screen (300, 200) put the form at (290, 195).
                Point newLocation = PointToScreen(e.Location);
                ParentForm.Location = new Point(newLocation.X - firstMouseLocation.X, newLocation.Y - firstMouseLocation.Y);
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            mouseMoving = false;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            ParentForm?.Close();
        }

        private void Minimize_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.WindowState = FormWindowState.Minimized;
            }
        }

        private void Maximize_Click(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                // Toggles between Maximized and Normal. A minimized form also goes to Maximized.
                ParentForm.WindowState = ParentForm.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
        }

        #region Designer
        private System.ComponentModel.IContainer? components = null;
        private Button ButtonMaximize;
        private Button ButtonClose;
        private Label LabelHeader;
        private PictureBox PictureBoxMain;
        private Button ButtonMinimize;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ButtonMaximize = new Button();
            ButtonClose = new Button();
            LabelHeader = new Label();
            PictureBoxMain = new PictureBox();
            ButtonMinimize = new Button();
            ((System.ComponentModel.ISupportInitialize)PictureBoxMain).BeginInit();
            SuspendLayout();
            // 
            // ButtonMaximize
            // 
            ButtonMaximize.BackColor = Color.Transparent;
            ButtonMaximize.Cursor = Cursors.Hand;
            ButtonMaximize.Dock = DockStyle.Right;
            ButtonMaximize.FlatAppearance.BorderColor = Color.FromArgb(15, 13, 11);
            ButtonMaximize.FlatAppearance.BorderSize = 0;
            ButtonMaximize.FlatAppearance.CheckedBackColor = Color.FromArgb(15, 13, 11);
            ButtonMaximize.FlatAppearance.MouseDownBackColor = Color.FromArgb(15, 13, 11);
            ButtonMaximize.FlatAppearance.MouseOverBackColor = Color.FromArgb(15, 13, 11);
            ButtonMaximize.FlatStyle = FlatStyle.Flat;
            ButtonMaximize.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            ButtonMaximize.ForeColor = Color.White;
            ButtonMaximize.Location = new Point(434, 0);
            ButtonMaximize.Name = "ButtonMaximize";
            ButtonMaximize.Size = new Size(23, 26);
            ButtonMaximize.TabIndex = 3;
            ButtonMaximize.Text = "🗖";
            ButtonMaximize.UseVisualStyleBackColor = false;
            ButtonMaximize.Click += this.Maximize_Click!;
            // 
            // ButtonClose
            // 
            ButtonClose.BackColor = Color.Transparent;
            ButtonClose.Cursor = Cursors.Hand;
            ButtonClose.Dock = DockStyle.Right;
            ButtonClose.FlatAppearance.BorderColor = Color.FromArgb(17, 16, 14);
            ButtonClose.FlatAppearance.BorderSize = 0;
            ButtonClose.FlatAppearance.MouseDownBackColor = Color.DarkRed;
            ButtonClose.FlatAppearance.MouseOverBackColor = Color.DarkRed;
            ButtonClose.FlatStyle = FlatStyle.Flat;
            ButtonClose.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            ButtonClose.ForeColor = Color.White;
            ButtonClose.Location = new Point(457, 0);
            ButtonClose.Name = "ButtonClose";
            ButtonClose.Size = new Size(23, 26);
            ButtonClose.TabIndex = 2;
            ButtonClose.Text = "X";
            ButtonClose.UseVisualStyleBackColor = false;
            ButtonClose.Click += this.Close_Click!;
            // 
            // LabelHeader
            // 
            LabelHeader.Dock = DockStyle.Left;
            LabelHeader.Font = new Font("JetBrains Mono", 12F, FontStyle.Regular, GraphicsUnit.Point);
            LabelHeader.ForeColor = Color.Silver;
            LabelHeader.Location = new Point(33, 0);
            LabelHeader.Name = "LabelHeader";
            LabelHeader.Size = new Size(222, 26);
            LabelHeader.TabIndex = 17;
            LabelHeader.Text = "Title";
            LabelHeader.TextAlign = ContentAlignment.MiddleLeft;
            LabelHeader.MouseDown += this.OnMouseDown!;
            LabelHeader.MouseMove += this.OnMouseMove!;
            LabelHeader.MouseUp += this.OnMouseUp!;
            // 
            // PictureBoxMain
            // 
            PictureBoxMain.Dock = DockStyle.Left;
            PictureBoxMain.Image = Chess_Engine.Properties.Resources.noimage_image;
            PictureBoxMain.Location = new Point(7, 0);
            PictureBoxMain.Name = "PictureBoxMain";
            PictureBoxMain.Size = new Size(26, 26);
            PictureBoxMain.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBoxMain.TabIndex = 18;
            PictureBoxMain.TabStop = false;
            PictureBoxMain.MouseDown += this.OnMouseDown!;
            PictureBoxMain.MouseMove += this.OnMouseMove!;
            PictureBoxMain.MouseUp += this.OnMouseUp!;
            // 
            // ButtonMinimize
            // 
            ButtonMinimize.BackColor = Color.Transparent;
            ButtonMinimize.Cursor = Cursors.Hand;
            ButtonMinimize.Dock = DockStyle.Right;
            ButtonMinimize.FlatAppearance.BorderColor = Color.FromArgb(15, 13, 11);
            ButtonMinimize.FlatAppearance.BorderSize = 0;
            ButtonMinimize.FlatAppearance.CheckedBackColor = Color.FromArgb(15, 13, 11);
            ButtonMinimize.FlatAppearance.MouseDownBackColor = Color.FromArgb(15, 13, 11);
            ButtonMinimize.FlatAppearance.MouseOverBackColor = Color.FromArgb(15, 13, 11);
            ButtonMinimize.FlatStyle = FlatStyle.Flat;
            ButtonMinimize.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            ButtonMinimize.ForeColor = Color.White;
            ButtonMinimize.Location = new Point(411, 0);
            ButtonMinimize.Name = "ButtonMinimize";
            ButtonMinimize.Size = new Size(23, 26);
            ButtonMinimize.TabIndex = 2;
            ButtonMinimize.Text = "🗕";
            ButtonMinimize.UseVisualStyleBackColor = false;
            ButtonMinimize.Click += this.Minimize_Click!;
            // 
            // TitleBar
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(15, 13, 11);
            Controls.Add(ButtonMinimize);
            Controls.Add(LabelHeader);
            Controls.Add(PictureBoxMain);
            Controls.Add(ButtonMaximize);
            Controls.Add(ButtonClose);
            Name = "TitleBar";
            Padding = new Padding(7, 0, 0, 0);
            Size = new Size(480, 26);
            MouseDown += this.OnMouseDown!;
            MouseMove += this.OnMouseMove!;
            MouseUp += this.OnMouseUp!;
            ((System.ComponentModel.ISupportInitialize)PictureBoxMain).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
