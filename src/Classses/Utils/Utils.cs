/*
 * Holds the game's sound effects, loaded from an Audio folder beside the executable, and reads the
 * system DPI to give the display scale.
 */
using System.Media;
using System.Runtime.InteropServices;

namespace Chess_Engine.Classses.Utils
{
    public static class Audio
    {
        /// <summary>
        /// Ends with a separator, so Path.Combine only appends the file name.
        /// </summary>
        private static readonly string filePath = AppDomain.CurrentDomain.BaseDirectory + @"\Audio\";
        public static SoundPlayer Capture { get; set; } = new SoundPlayer(Path.Combine(filePath, @"capture.wav"));
        public static SoundPlayer Castle { get; set; } = new SoundPlayer(Path.Combine(filePath, @"castle.wav"));
        public static SoundPlayer Check { get; set; } = new SoundPlayer(Path.Combine(filePath, @"check.wav"));
        public static SoundPlayer GameEnd { get; set; } = new SoundPlayer(Path.Combine(filePath, @"game-end.wav"));
        public static SoundPlayer Move { get; set; } = new SoundPlayer(Path.Combine(filePath, @"move.wav"));
        public static SoundPlayer Notify { get; set; } = new SoundPlayer(Path.Combine(filePath, @"notify.wav"));
        public static SoundPlayer Promote { get; set; } = new SoundPlayer(Path.Combine(filePath, @"promote.wav"));

        /// <summary>
        /// LoadAsync starts each load in the background, so this returns before the files are read.
        /// </summary>
        public static void LoadAll()
        {
            Capture.LoadAsync();
            Castle.LoadAsync();
            Check.LoadAsync();
            GameEnd.LoadAsync();
            Move.LoadAsync();
            Notify.LoadAsync();
            Promote.LoadAsync();
        }
    }

    public static class ScreenScaling
    {
        [DllImport("user32.dll")]
        private static extern int GetDpiForSystem();

        public static double GetScreenScaling()
        {
            var dpi = GetDpiForSystem();
            // 96 DPI is the 100% scale, so 144 DPI gives 1.5.
            return (dpi / 96.0);
        }

        public static int GetScreenScalingPercentage()
        {
            var dpi = GetDpiForSystem();
            // The cast truncates: 120 DPI gives 125 and 144 DPI gives 150.
            return (int)((dpi / 96.0) * 100);
        }
    }
}
