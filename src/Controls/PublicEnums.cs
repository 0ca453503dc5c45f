/*
 * Option sets for which title-bar buttons are shown and which of three themes is used.
 */
namespace Chess_Engine.Controls
{
    public enum TitleBarButtons
    {
        None,
        All,
        Close,
        CloseMinimize,
        CloseMaximize
    }

    public enum Theme
    {
        Light,
        Dark,
        Brown
    }
}
