/*
 * Hosts a chess match over TCP. On load it binds a SimpleTcpServer to this machine's IPv4 address
 * on port 8080 and wires its connect, disconnect and data events, and the start button begins
 * listening. The server raises those events off the UI thread, so each handler marshals through
 * Invoke before touching controls. Outgoing text goes only to the client selected in the list. A
 * reply ending in "yes" opens a MultiplayerForm as White, whose moves return through SendCommand;
 * any other incoming text gives the host the turn and is passed to RecieveCommand.
 */
using SuperSimpleTcp;
using System.Net.Sockets;
using System.Net;
using Chess_Engine.Classses.Utils;
using System.Text;
using System;
using System.Drawing;
using System.Windows.Forms;
using Chess_Engine.Forms.Utils;
using Chess_Engine.Properties;

namespace Chess_Engine.Forms.TCP
{
    public partial class ServerForm : Utils.TCP
    {
        #region Fields
        /// <summary>
        /// Built in ServerForm_Load and disposed in Dispose; the start and send handlers throw if
        /// it is still null.
        /// </summary>
        private SimpleTcpServer server;

        /// <summary>
        /// Cursor offset inside the title bar at mouse-down. For example, if the bar is grabbed at
        /// (40, 10) and the cursor reaches screen (500, 300), the form moves to (460, 290), keeping
        /// the same grab point.
        /// </summary>
        private Point firstMouseLocation;
        private bool mouseMoving = false;
        #endregion Fields

        #region Properties
        /// <summary>
        /// The board opened when a client accepts; any client disconnect closes it.
        /// </summary>
        public MultiplayerForm Form { get; set; }
        #endregion Properties

        #region Construcors
        public ServerForm()
        {
            InitializeComponent();

            #region Style
            // The custom gradient and rounded corners are applied only outside DEV_MODE.
            if (!Program.DEV_MODE)
            {
                Style.SetLinearBackground(this, Color.FromArgb(15, 13, 11), Color.FromArgb(28, 23, 23), System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                Style.SetRoundedCorners(this, 25);
                Style.SetRoundedCornersTo<Button>(PanelMain, 5, Color.FromArgb(133, 111, 108), true);
            }
            #endregion Style
        }
        #endregion Constructors

        #region Methods
        private void ServerForm_Load(object sender, EventArgs e)
        {
            // The server binds to this exact ip:port string, so editing the box after load has no
            // effect on the server.
            TBoxIP.Text = GetLocalIPAddress() + ":8080";
            ButtonSend.Enabled = false;

            server = new SimpleTcpServer(TBoxIP.Text);

            server.Events.ClientConnected += OnClientConnected;
            server.Events.ClientDisconnected += OnClientDisconnected;
            server.Events.DataReceived += OnDataReceived;

            TBoxInfo.Text = "";
        }

        private void OnDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Invoke runs the body on the UI thread and blocks the network thread until it
            // finishes.
            Invoke(new MethodInvoker(() =>
            {
                var str = Encoding.UTF8.GetString(e.Data);

                // Text containing "move" is kept out of the log but is still handled below.
                if (!str.Contains("move"))
                    TBoxInfo.AppendText(e.IpPort + ": " + str + Environment.NewLine);

                // A reply ending in "yes" accepts the invitation: the host opens the board as
                // White and hands it SendCommand so its moves go back out. ShowDialog blocks this
                // handler until the board closes.
                if (str.EndsWith("yes"))
                {
                    Form = new MultiplayerForm(PieceColor.White, SendCommand);
                    Form.ShowDialog();
                }
                else
                {
                    // Every message that does not end in "yes", chat included, marks it as the
                    // host's turn.
                    Program.TurnToPlay = true;
                    RecieveCommand(str);
                }
            }));
        }

        private void OnClientDisconnected(object sender, ConnectionEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                TBoxInfo.SelectionColor = Color.Red;
                TBoxInfo.AppendText(e.IpPort + " disconnected..." + Environment.NewLine);
                // Removal matches the same ip:port string that was added on connect.
                ListBoxClients.Items.Remove(e.IpPort);
                LabelNumberOfClients.Text = $"({ListBoxClients.Items.Count})";

                // Whichever client leaves, an open board is closed.
                Form?.Close();
            }));
        }

        private void OnClientConnected(object sender, ConnectionEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                TBoxInfo.SelectionColor = Color.Green;
                TBoxInfo.AppendText(e.IpPort + " connected..." + Environment.NewLine);
                ListBoxClients.Items.Add(e.IpPort);
                LabelNumberOfClients.Text = $"({ListBoxClients.Items.Count})";
            }));
        }

        private void ButtonStart_Click(object sender, EventArgs e)
        {
            if (server is null)
                throw new NullReferenceException("server is NULL! (ButtonStart_Click)");

            server.Start();

            TBoxInfo.SelectionColor = Color.Green;
            TBoxInfo.AppendText("started the server, status: OK" + Environment.NewLine);
            ButtonSend.Enabled = true;
            ButtonStart.Enabled = false;
        }

        private void ButtonSend_Click(object sender, EventArgs e)
        {
            if (server is null)
                throw new NullReferenceException("server is NULL! (ButtonSend_Click)");

            // Before Start nothing is sent. Empty text or no selected client also returns without
            // sending, and the turn flag is left unchanged.
            if (server.IsListening)
            {
                if (string.IsNullOrEmpty(TBoxMessage.Text) || ListBoxClients.SelectedItem == null)
                    return;

                // The selected list item is the client's ip:port key.
                server.Send(ListBoxClients.SelectedItem.ToString(), TBoxMessage.Text);

                if (!TBoxMessage.Text.Contains("move"))
                {
                    TBoxInfo.AppendText("server: " + TBoxMessage.Text + Environment.NewLine);
                }

                TBoxMessage.Text = "";
                // Any send, chat or move, ends the host's turn until the next non-"yes" message
                // arrives.
                Program.TurnToPlay = false;
            }
        }

        private void AskToPlay_Click(object sender, EventArgs e)
        {
            // The invitation; a client reply ending in "yes" opens the board in OnDataReceived.
            TBoxMessage.Text = "signal=gamestart";
            ButtonSend_Click(sender, e);
        }

        /// <summary>
        /// Returns the first IPv4 address in the DNS lookup order for this host name, skipping IPv6
        /// entries, and throws when none exists.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

        /// <summary>
        /// Callback handed to MultiplayerForm. Only commands starting with "move" go out, and they
        /// use the message box and send handler, so they reach the selected client and end the
        /// turn. With no client selected, nothing is sent.
        /// </summary>
        public void SendCommand(string command)
        {
            if (command.StartsWith("move"))
            {
                TBoxMessage.Text = command;
                ButtonSend_Click(null, null);
            }
        }
        #endregion Methods

        #region Events
        private void TBoxMessage_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) ButtonSend_Click(sender, e);
        }
        #endregion Events

        #region ControlEvents
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Disposing the server with the form stops it listening.
            if (disposing) server?.Dispose();
            base.Dispose(disposing);
        }

        private void PanelControl_MouseDown(object sender, MouseEventArgs e)
        {
            firstMouseLocation = new Point(e.X, e.Y);
            // Dragging stays active until MouseUp, even if the cursor leaves the bar.
            mouseMoving = true;
        }

        private void PanelControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseMoving)
            {
                var mousePosition = PointToScreen(e.Location);
                // The screen cursor minus the grab offset gives the form's new top-left corner.
                Location = new Point(mousePosition.X - firstMouseLocation.X, mousePosition.Y - firstMouseLocation.Y);
            }
        }

        private void PanelControl_MouseUp(object sender, MouseEventArgs e)
        {
            mouseMoving = false;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion ControlEvents
    }
}
