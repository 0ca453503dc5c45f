/* Stand-in for Windows' user32.dll on Linux: only GetDpiForSystem, which ScreenScaling calls.
   It answers the Windows default of 96 DPI (100 % scaling). */
int GetDpiForSystem(void)
{
    return 96;
}
