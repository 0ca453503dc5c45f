using SuperSimpleTcp;
using Chess_Engine.Classses.Utils;
using System.Text;

namespace Chess_Engine.Forms.TCP
{
    /// <summary>
    /// The joining side of a network game: connects to a host's ServerForm, chats with it and
    /// plays Black once it accepts the host's invitation.
    /// </summary>
    public partial class ClientForm : Utils.TCP
    {
        #region Fields
        private SimpleTcpClient client;
        #endregion Fields

        #region Properties
        public MultiplayerForm Form { get; set; }
        #endregion Properties

        #region Constructors
        public ClientForm()
        {
            InitializeComponent();
            TitleBar.ParentForm = this;

            #region Style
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
        private void ClientForm_Load(object sender, EventArgs e)
        {
            // The host listens on its own address, port 8080; another host's ip:port is typed in.
            TBoxIP.Text = ServerForm.GetLocalIPAddress() + ":8080";
            ButtonSend.Enabled = false;
            TBoxInfo.Text = "";
        }

        /// <summary>
        /// Raised off the UI thread, so all control access goes through Invoke. The host's
        /// invitation asks the user; every other message gives this side the turn and goes to
        /// RecieveCommand, as on the host.
        /// </summary>
        private void OnDataReceived(object sender, DataReceivedEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                var str = Encoding.UTF8.GetString(e.Data);

                if (!str.Contains("move"))
                    TBoxInfo.AppendText(e.IpPort + ": " + str + Environment.NewLine);

                if (str == "signal=gamestart")
                {
                    if (MessageBox.Show("The host asks you to play. Play as Black?", "Ask to play", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        TBoxMessage.Text = "yes";
                        ButtonSend_Click(null, null);
                        Form = new MultiplayerForm(PieceColor.Black, SendCommand);
                        Form.ShowDialog();
                    }
                }
                else
                {
                    Program.TurnToPlay = true;
                    RecieveCommand(str);
                }
            }));
        }

        private void OnDisconnected(object sender, ConnectionEventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                TBoxInfo.SelectionColor = Color.Red;
                TBoxInfo.AppendText(e.IpPort + " disconnected..." + Environment.NewLine);
                client = null;
                ButtonSend.Enabled = false;
                Form?.Close();
            }));
        }

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                client = new SimpleTcpClient(TBoxIP.Text);
                client.Events.DataReceived += OnDataReceived;
                client.Events.Disconnected += OnDisconnected;
                client.Connect();
            }
            catch (Exception ex)
            {
                client = null;
                TBoxInfo.SelectionColor = Color.Red;
                TBoxInfo.AppendText("could not connect: " + ex.Message + Environment.NewLine);
                return;
            }

            TBoxInfo.SelectionColor = Color.Green;
            TBoxInfo.AppendText("connected to " + TBoxIP.Text + Environment.NewLine);
            ButtonSend.Enabled = true;
            ButtonConnect.Enabled = false;
        }

        private void ButtonSend_Click(object sender, EventArgs e)
        {
            // Nothing goes out before the connection is made or after the host has gone.
            if (client is null || string.IsNullOrEmpty(TBoxMessage.Text))
                return;

            client.Send(TBoxMessage.Text);

            if (!TBoxMessage.Text.Contains("move"))
            {
                TBoxInfo.AppendText("client: " + TBoxMessage.Text + Environment.NewLine);
            }

            TBoxMessage.Text = "";
            // As on the host, any message sent passes the turn to the opponent.
            Program.TurnToPlay = false;
        }

        /// <summary>
        /// Only commands starting with "move" go out, through the message box as on the host.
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
    }
}
