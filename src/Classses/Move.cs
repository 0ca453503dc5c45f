/*
 * A move held as start and destination points plus a move type; its text form carries only the
 * destination, as 'y;x', optionally wrapped as 'move-(y;x)' for sending as a command.
 */
namespace Chess_Engine.Classses
{
    public class Move
    {
        public Point StartingPoint { get; set; }
        public Point DestinationPoint { get; set; }
        public MoveType MoveType { get; set; }

        public Move()
        {

        }

        public Move(int startX, int startY, int destX, int destY)
        {
            StartingPoint = new Point(startX, startY);
            DestinationPoint = new Point(destX, destY);
        }

        /// <summary>
        /// Gives row before column, matching the 'y;x' text order.
        /// </summary>
        public void GetCoordinates(out int y, out int x)
        {
            y = DestinationPoint.Y;
            x = DestinationPoint.X;
        }

        public string ToString(bool isForCommandSend = false)
        {
            if (isForCommandSend)
                return $"move-({DestinationPoint.Y};{DestinationPoint.X})";
            else
                return $"{DestinationPoint.Y};{DestinationPoint.X}";
        }

        /// <summary>
        /// Reads back what ToString writes, in either of its forms.
        /// </summary>
        public Move FromString(string str)
        {
            // For example, "move-(3;4)" becomes "3;4", which sets the destination to X 4 and Y 3;
            // the start point stays at its default.
            str.Replace("move-(", "").TrimEnd(')').GetCoordinates(out int y, out int x);
            return new Move { DestinationPoint = new Point(x, y) };
        }
    }
}
