using Chess_Engine.Classses;
using Chess_Engine.Controls;
using Chess_Engine.Forms.Utils;
using System.Reflection;

namespace Chess_Engine.Tests;

/// <summary>
/// Drives the forms the way a user does: finds controls, clicks tiles and lets the message loop
/// run until the program has answered.
/// </summary>
internal static class UI
{
    /// <summary>
    /// Mono's SoundPlayer takes its first sound file slowly, and plays started meanwhile wait and
    /// then run at once; two plays of one sound side by side crash it. A sound file is loaded
    /// before the tests play any, as one has been by the time a user makes a move. It has a player
    /// of its own: the program's players may be loading on the side, and their loads finish on
    /// this thread.
    /// </summary>
    static UI() => new System.Media.SoundPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Audio", "move.wav")).Load();

    public static T Find<T>(Control root, Func<T, bool> match) where T : Control
    {
        foreach (Control control in root.Controls)
        {
            if (control is T found && match(found)) return found;
            var inner = Find(control, match);
            if (inner != null) return inner;
        }
        return null;
    }

    public static Button Button(Control root, string text) => Find<Button>(root, b => b.Text == text);

    /// <summary>
    /// A click on the tile's picture, which is where the board takes its clicks.
    /// </summary>
    public static void Click(int y, int x) =>
        typeof(Tile).GetMethod("PictureBoxPiece_Click", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Board.Tiles[y, x], new object[] { null, EventArgs.Empty });

    /// <summary>
    /// Two clicks with a pause on either side, as between a user's moves: Mono's SoundPlayer
    /// crashes when a sound is started again while it still plays.
    /// </summary>
    public static void Move(int fromY, int fromX, int toY, int toX)
    {
        Pump(100);
        Click(fromY, fromX);
        Click(toY, toX);
        Pump(100);
    }

    /// <summary>
    /// Empties the drawn board, then places pieces named as the board names its images ("WKing").
    /// </summary>
    public static void Place(params (int y, int x, string piece)[] pieces)
    {
        foreach (var tile in Board.Tiles)
        {
            tile.Piece = new Piece();
            tile.Image = null;
        }
        foreach (var (y, x, piece) in pieces)
        {
            Board.Tiles[y, x].Piece = new Piece(piece);
            Board.Tiles[y, x].Image = BaseGameForm.PieceImages[piece];
        }
    }

    public static void WaitUntil(Func<bool> condition, int milliseconds = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(condition());
    }

    /// <summary>
    /// Lets the message loop run for a while, for checks that something did not happen.
    /// </summary>
    public static void Pump(int milliseconds)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    public static void Call(object owner, string name, params object[] arguments) =>
        owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(owner, arguments);

    /// <summary>
    /// Runs an action that opens modal windows and hands each one to answer, which must close it.
    /// Returns the texts that the windows showed. A failure inside answer closes the window and
    /// is thrown here.
    /// </summary>
    public static List<string> Answering(Action action, Action<Form> answer)
    {
        var texts = new List<string>();
        Exception failure = null;
        using var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            timer.Stop();
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                texts.AddRange(form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)));
                try
                {
                    answer(form);
                }
                catch (Exception e)
                {
                    failure ??= e;
                    form.Close();
                }
            }
            timer.Start();
        };
        timer.Start();
        try
        {
            action();
        }
        catch (Exception) when (failure != null)
        {
        }
        if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        return texts;
    }

    public static List<string> ClosingMessageBoxes(Action action) => Answering(action, form => form.Close());
}
