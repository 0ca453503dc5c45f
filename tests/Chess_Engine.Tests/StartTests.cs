/*
 * Opens the welcome form twice. Choosing single player must hide it and hand over a singleplayer
 * form as ChosenForm, while closing it with the title bar's X must hide it with no choice made.
 */
using Chess_Engine.Controls;
using Chess_Engine.Forms;

namespace Chess_Engine.Tests;

public class StartTests
{
    [Fact]
    public void WelcomeChoiceBecomesTheMainWindowAndClosingChoosesNothing()
    {
        using var welcome = new WelcomeForm();
        welcome.Show();
        UI.Button(welcome, "single player").PerformClick();
        Assert.IsType<SingleplayerForm>(welcome.ChosenForm);
        Assert.False(welcome.Visible);
        welcome.ChosenForm.Dispose();

        using var closed = new WelcomeForm();
        closed.Show();
        UI.Button(UI.Find<TitleBar>(closed, _ => true), "X").PerformClick();
        Assert.False(closed.Visible);
        Assert.Null(closed.ChosenForm);
    }
}
