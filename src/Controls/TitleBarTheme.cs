/*
 * A record grouping primary, secondary and text colors.
 */
namespace Chess_Engine.Controls;

internal record TitleBarTheme(Color Primary, Color Secondary, Color Text);
