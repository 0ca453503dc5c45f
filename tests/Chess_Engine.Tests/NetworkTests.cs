/*
 * Drives the real ServerForm and ClientForm through their controls, while the test plays the other
 * end with a raw TcpClient so the exact text on the wire can be checked. The host test connects,
 * chats, invites, trades moves both ways and feeds malformed moves. PlayAsJoiner runs the mirror
 * setup and is shared by three tests: chat with an ordinary game, two commands in one read, and
 * promotions.
 */
using Chess_Engine.Classses;
using Chess_Engine.Controls;
using Chess_Engine.Forms;
using Chess_Engine.Forms.TCP;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Chess_Engine.Tests;

/// <summary>
/// Each side's forms against a plain socket as the other side, over loopback. The board is
/// static, so the two sides can't share one process.
/// </summary>
public class NetworkTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so these static settings are reset before every
    /// one.
    /// </summary>
    public NetworkTests()
    {
        // As in a process that opened no single-player board: no bot answers or promotes.
        SingleplayerForm.GameMode = GameMode.Human_VS_Human;
        ChessBot.BotColor = PieceColor.UNKNOWN;
    }

    private static void Send(TcpClient peer, string text)
    {
        var bytes = Encoding.UTF8.GetBytes(text);
        peer.GetStream().Write(bytes, 0, bytes.Length);
    }

    /// <summary>
    /// The 5-second timeout makes a missing message fail the read instead of hanging, and one read
    /// returns whatever has arrived, up to 1024 bytes.
    /// </summary>
    private static string Read(TcpClient peer)
    {
        peer.ReceiveTimeout = 5000;
        var buffer = new byte[1024];
        int read = peer.GetStream().Read(buffer, 0, buffer.Length);
        return Encoding.UTF8.GetString(buffer, 0, read);
    }

    private static string Title(Form board) => UI.Find<TitleBar>(board, _ => true).Title;

    [Fact]
    public void HostPlaysWhiteAgainstAnInvitedPeerAndEachMoveCrossesOnce()
    {
        using var host = new ServerForm();
        host.Show();
        UI.Pump(100);
        // Once started, the host listens, and the test dials the ip:port the host shows in TBoxIP.
        UI.Button(host, "start").PerformClick();

        using var peer = new TcpClient();
        var address = UI.Field<TextBox>(host, "TBoxIP").Text.Split(':');
        peer.Connect(address[0], int.Parse(address[1]));
        var clients = UI.Field<ListBox>(host, "ListBoxClients");
        UI.WaitUntil(() => clients.Items.Count == 1);

        Send(peer, "hello");
        UI.WaitUntil(() => UI.Field<RichTextBox>(host, "TBoxInfo").Text.Contains(": hello"));

        clients.SelectedIndex = 0;
        UI.Field<ToolStripMenuItem>(host, "AskToPlayToolStripMenuItem").PerformClick();
        Assert.Equal("signal=gamestart", Read(peer));

        bool played = false;
        UI.Answering(() =>
        {
            Send(peer, "yes");
            UI.WaitUntil(() => played && clients.Items.Count == 0);
        }, board =>
        {
            Assert.Equal(("server", PieceColor.White), (Title(board), ((MultiplayerForm)board).PlayerColor));

            // Row 6, column 4 to row 4, column 4; the command carries from and to as row;col
            // pairs.
            UI.Move(6, 4, 4, 4);
            Assert.Equal("move-(6;4|4;4)", Read(peer));

            Send(peer, "move-(1;4|3;4)");
            UI.WaitUntil(() => Board.Tiles[3, 4].Piece.Type == PieceType.Pawn);
            Assert.Equal(PieceType.EMPTY, Board.Tiles[1, 4].Piece.Type);
            // After one move by each side, the turn is White's again and NumberOfMoves reads 1.
            Assert.Equal(PieceColor.White, Board.CurrentPlayerColor);
            Assert.Equal(1, Board.NumberOfMoves);

            // Neither a target off the board (row 9) nor a move without a target may change the
            // board, pass the turn or make the host send anything back.
            Send(peer, "move-(1;3|9;3)");
            UI.Pump(300);
            Send(peer, "move-(1;3)");
            UI.Pump(300);
            Assert.Equal(PieceType.Pawn, Board.Tiles[1, 3].Piece.Type);
            Assert.Equal(PieceColor.White, Board.CurrentPlayerColor);
            Assert.Equal(0, peer.Available);

            // Setting played lets the waiting action finish, and dropping the socket should make
            // the host close its board.
            played = true;
            peer.Close();
            UI.WaitUntil(() => !board.Visible);
        });

        host.Close();
        // After the host closes, its port refuses connections, so its listening has stopped.
        Assert.Throws<SocketException>(() => new TcpClient().Connect(address[0], int.Parse(address[1])));
    }

    /// <summary>
    /// Connects a joiner to a socket that stands for the host, lets chat run on both, then
    /// invites the joiner and runs play on its board once it has accepted.
    /// </summary>
    private static void PlayAsJoiner(Action<TcpClient, MultiplayerForm> play, Action<TcpClient, ClientForm> chat = null)
    {
        // Port 0 lets the system pick a free port. The listener is stopped after the single
        // accept, since only the joiner connects.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using var joiner = new ClientForm();
        joiner.Show();
        UI.Pump(100);
        UI.Field<TextBox>(joiner, "TBoxIP").Text = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        UI.Button(joiner, "connect").PerformClick();
        using var host = listener.AcceptTcpClient();
        listener.Stop();
        chat?.Invoke(host, joiner);

        bool played = false;
        UI.Answering(() =>
        {
            Send(host, "signal=gamestart");
            UI.WaitUntil(() => played);
        }, form =>
        {
            // The first window is the prompt asking to play Black. Its Yes button is found with
            // any '&' mnemonic marker removed from the text.
            if (form is not MultiplayerForm board)
            {
                UI.Find<Button>(form, b => b.Text.Replace("&", "") == "Yes").PerformClick();
                return;
            }
            Assert.Equal("yes", Read(host));
            play(host, board);

            played = true;
            host.Close();
            UI.WaitUntil(() => !board.Visible);
        });
    }

    [Fact]
    public void JoinerChatsAcceptsTheInvitationAndPlaysBlack() => PlayAsJoiner((host, board) =>
    {
        Assert.Equal(("client", PieceColor.Black), (Title(board), board.PlayerColor));

        // White moves first, so Black's early move is refused and nothing reaches row 3.
        UI.Move(1, 4, 3, 4);
        Assert.Equal(PieceType.EMPTY, Board.Tiles[3, 4].Piece.Type);

        Send(host, "move-(6;4|4;4)");
        UI.WaitUntil(() => Board.Tiles[4, 4].Piece.Type == PieceType.Pawn);
        UI.Move(1, 4, 3, 4);
        Assert.Equal("move-(1;4|3;4)", Read(host));

        Send(host, "move-(6;3|4;3)");
        UI.WaitUntil(() => Board.Tiles[4, 3].Piece.Type == PieceType.Pawn);
        // Black's pawn on row 3, column 4 captures White's pawn on row 4, column 3.
        UI.Move(3, 4, 4, 3);
        Assert.Equal("move-(3;4|4;3)", Read(host));
        // Black's own capture counts for this side, and a1 is drawn on its right, h1 on its left.
        Assert.Equal(("1pts", "0pts"), (UI.Field<Label>(board, "LabelPointsPlayer").Text, UI.Field<Label>(board, "LabelPointsOponent").Text));
        Assert.True(Board.Tiles[7, 0].Left > Board.Tiles[7, 7].Left);
    }, (host, joiner) =>
    {
        Send(host, "hello");
        UI.WaitUntil(() => UI.Field<RichTextBox>(joiner, "TBoxInfo").Text.Contains(": hello"));
        UI.Field<TextBox>(joiner, "TBoxMessage").Text = "hi";
        UI.Button(joiner, "send").PerformClick();
        Assert.Equal("hi", Read(host));
    });

    [Fact]
    public void ACastleArrivingBackToBackIsOneTurnOnTheReceivingBoard() => PlayAsJoiner((host, board) =>
    {
        UI.Place((7, 4, "WKing"), (7, 7, "WRook"), (0, 4, "BKing"), (1, 0, "BPawn"));
        // The host's two commands, as one read gives them.
        Send(host, "move-(7;4|7;6)move-(7;7|7;5)");
        UI.WaitUntil(() => Board.Tiles[7, 5].Piece.Type == PieceType.Rook);
        Assert.Equal(PieceType.King, Board.Tiles[7, 6].Piece.Type);
        // Both halves of the castle count as one White turn, so Black is to move afterwards and
        // can answer at once.
        Assert.Equal(PieceColor.Black, Board.CurrentPlayerColor);

        UI.Move(1, 0, 2, 0);
        Assert.Equal("move-(1;0|2;0)", Read(host));
    });

    [Fact]
    public void APromotionCrossesWithThePieceItsMoverChose() => PlayAsJoiner((host, board) =>
    {
        UI.Place((7, 4, "WKing"), (1, 0, "WPawn"), (0, 4, "BKing"), (6, 1, "BPawn"));
        // Were a dialog to open on this side, its answer would differ from the mover's choice.
        UI.Answering(() =>
        {
            // The mover's choice travels as the command's third part.
            Send(host, "move-(1;0|0;0|Knight)");
            UI.WaitUntil(() => Board.Tiles[0, 0].Piece.Type != PieceType.EMPTY);
        }, dialog => UI.Button(dialog, "rook")?.PerformClick());
        Assert.Equal((PieceType.Knight, PieceColor.White), (Board.Tiles[0, 0].Piece.Type, Board.Tiles[0, 0].Piece.Color));

        // Black's own promotion opens this side's dialog. Its button reads bishop, and the command
        // carries Bishop.
        UI.Answering(() => UI.Move(6, 1, 7, 1), dialog => UI.Button(dialog, "bishop")?.PerformClick());
        Assert.Equal("move-(6;1|7;1|Bishop)", Read(host));
    });
}
