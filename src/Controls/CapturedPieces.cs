/*
 * Shows a grid of captured-piece images with a running point total. Each AddTile call places an
 * image at StartingPoint, advances that cursor and adds the piece's points to Points and
 * PointsLabel. Reset disposes the images and sets the cursor, list and total back to zero.
 * PointsLabel must be assigned before either call, since both write to it.
 */
using Chess_Engine.Forms.Utils;
using System.ComponentModel;

namespace Chess_Engine.Controls
{
    public partial class CapturedPieces : UserControl
    {
        public int Points { get; set; } = 0;

        public int ImageSize { get; set; }

        public List<Tile> Tiles { get; set; } = new List<Tile>();

        public Label PointsLabel { get; set; }
        [Browsable(true)]
        public PieceColor PieceColor { get; set; }

        public Point StartingPoint { get; set; } = new Point(0, 0);
        public CapturedPieces()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(15, 13, 11);

            // Eight images fit per row. With the designer width of 195 this gives 24, by integer
            // division.
            ImageSize = Width / 8;
        }

        public void AddTile(Tile tile)
        {
            Tiles.Add(tile);
            // The image key takes the letter of the opposite color to PieceColor, so a White
            // control given a Rook looks up "BRook".
            var tileName = PieceColor == PieceColor.White ? "B" : "W";
            tileName += tile.Piece.Type.ToString();
            PictureBox box = new()
            {
                Image = BaseGameForm.PieceImages[tileName],
                Size = new Size(ImageSize, ImageSize),
                Location = StartingPoint,
                SizeMode = PictureBoxSizeMode.Zoom,
                BackColor = tile.Piece.Color == PieceColor.Black ? Color.FromArgb(92, 60, 51) : BackColor
            };
            // When the eighth tile is added, the next image starts a new row one ImageSize lower,
            // at x 0.
            if (Tiles.Count == 8)
            {
                StartingPoint = new Point(0, StartingPoint.Y + ImageSize);
            }
            else
            {
                StartingPoint = new Point(StartingPoint.X + ImageSize, StartingPoint.Y);
            }

            PanelImages.Controls.Add(box);
            Points += tile.Piece.NumberOfPoints;
            PointsLabel.Text = Points.ToString() + "pts";
        }

        public void Reset()
        {
            // The controls are copied to a list first because disposing a control removes it from
            // the collection being enumerated.
            foreach (Control box in PanelImages.Controls.Cast<Control>().ToList()) box.Dispose();
            PanelImages.Controls.Clear();
            Tiles = new List<Tile>();
            Points = 0;
            StartingPoint = new Point(0, 0);
            PointsLabel.Text = "0pts";
        }
    }
}
