using System.Resources;
using System.Runtime.Versioning;

namespace Chess_Engine;

internal static class ApplicationConfiguration
{
    /// <summary>
    ///  Initializes the high dpi, font and Visual style configuration for a single-project WinForms application.
    /// </summary>
    public static void Initialize()
    {
        // These calls must run before the first window is created, or they have no effect.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetHighDpiMode(HighDpiMode.SystemAware);
    }
}
