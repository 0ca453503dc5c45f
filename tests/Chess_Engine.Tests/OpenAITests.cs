/*
 * Checks the program's private start-up connection routine against a local HTTP completion
 * service, with the key and URL passed through environment variables. Each test picks a loopback
 * port, points the URL at it, calls the routine by reflection and collects the message boxes shown
 * while the message loop runs. Dispose clears both variables and puts back the synchronization
 * context in place before the test.
 */
using OpenAIService;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Chess_Engine.Tests;

/// <summary>
/// The start-up connection test against the completion stand-in. Its awaits come back to this
/// thread, so the message boxes that it shows can be answered here.
/// </summary>
public class OpenAITests : IDisposable
{
    private readonly SynchronizationContext context = SynchronizationContext.Current;

    public OpenAITests()
    {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // Connected is static, so it is cleared here, and waiting on it can then only succeed
        // through this test's connection.
        Program.Connected = false;
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("openai_api_key", null);
        Environment.SetEnvironmentVariable("openai_api_url", null);
        SynchronizationContext.SetSynchronizationContext(context);
    }

    private static void ConnectToOpenAI() =>
        typeof(Program).GetMethod("ConnectToOpenAI", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

    private static int FreePort()
    {
        // Binding to port 0 lets the system pick a free loopback port, which is read and released
        // for the service to take.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void WithAKeyEachOfFiveCompletionsIsShownAndTheConnectionIsMade()
    {
        int port = FreePort();
        var service = CompletionService.Start($"http://127.0.0.1:{port}/");
        Environment.SetEnvironmentVariable("openai_api_key", "test-key");
        // The doubled braces give the literal placeholders {0} and {1} in the URL.
        Environment.SetEnvironmentVariable("openai_api_url", $"http://127.0.0.1:{port}/{{0}}/{{1}}");

        var shown = UI.ClosingMessageBoxes(() =>
        {
            ConnectToOpenAI();
            UI.WaitUntil(() => Program.Connected);
        });
        service.Stop();

        Assert.Equal(Enumerable.Range(1, 5).Select(n => $"This is a test prompt! ({n} of 5)"),
            shown.Where(text => text != null && text.StartsWith("This is a test prompt!")));
    }

    [Fact]
    public void WithoutAKeyNoRequestIsMadeAndNothingIsShown()
    {
        var service = new TcpListener(IPAddress.Loopback, 0);
        service.Start();
        Environment.SetEnvironmentVariable("openai_api_url", $"http://127.0.0.1:{((IPEndPoint)service.LocalEndpoint).Port}/{{0}}/{{1}}");

        var shown = UI.ClosingMessageBoxes(() =>
        {
            ConnectToOpenAI();
            UI.Pump(500);
        });

        // Nothing accepts on this listener, so any request made without a key would be left queued
        // here.
        Assert.False(service.Pending());
        service.Stop();
        Assert.Empty(shown);
        Assert.False(Program.Connected);
    }
}
