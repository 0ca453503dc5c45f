// Members that the code calls and that .NET Framework 4.8 does not have.
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Needed by the compiler for records and init-only setters.
    /// </summary>
    internal static class IsExternalInit
    {
    }
}

namespace Chess_Engine
{
    internal static class Compat
    {
        /// <summary>
        /// string.Split with a single string separator, as newer frameworks have it.
        /// </summary>
        public static string[] Split(this string text, string separator) =>
            text.Split(new[] { separator }, StringSplitOptions.None);

        extension(Application)
        {
            /// <summary>
            /// net48 takes its DPI mode from the application manifest, so this has nothing to set
            /// and reports that it did not change the mode.
            /// </summary>
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;
        }

        extension(TextBox textBox)
        {
            /// <summary>
            /// net48's TextBox has no placeholder text; the hint is accepted and not drawn.
            /// </summary>
            public string PlaceholderText { set { } }
        }
    }

    internal enum HighDpiMode
    {
        SystemAware,
    }
}
