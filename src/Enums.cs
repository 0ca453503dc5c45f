/*
 * Shared enumerations for square shade, move kind, game mode and state, and piece color and type.
 */
namespace Chess_Engine
{
    public enum TileType
    {
        Light,
        Dark,
    }

    public enum MoveType
    {
        Move,
        Capture,
        Promote,
        Castle,
    }

    public enum GameMode
    {
        Human_VS_Human,
        Human_VS_Bot,
        Bot_VS_Bot
    }

    public enum GameState
    {
        NotStarted,
        Started,
        Finished
    }

    public enum PieceColor
    {
        /// <summary>
        /// As the first member, Black is the default value, so Piece sets UNKNOWN explicitly.
        /// </summary>
        Black,
        White,
        /// <summary>
        /// Marks an empty square; the move generators treat a target of this color as free.
        /// </summary>
        UNKNOWN
    }

    public enum PieceType
    {
        King,
        Queen,
        Pawn,
        Bishop,
        Knight,
        Rook,
        /// <summary>
        /// The type of empty squares, worth 0 points.
        /// </summary>
        EMPTY
    }
}
