// Stand-in for the SuperSimpleTcp package, which is not served here: plain TCP over
// System.Net.Sockets with only the members that the program calls. Text goes out as UTF-8 and
// arrives as the bytes of each read. Events are raised on the thread pool, off the receive loop,
// so a handler that waits (a modal window) does not hold up later messages.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace SuperSimpleTcp
{
    public class ConnectionEventArgs : EventArgs
    {
        internal ConnectionEventArgs(string ipPort) => IpPort = ipPort;

        public string IpPort { get; }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        internal DataReceivedEventArgs(string ipPort, byte[] data)
        {
            IpPort = ipPort;
            Data = data;
        }

        public string IpPort { get; }
        public byte[] Data { get; }
    }

    public class SimpleTcpServerEvents
    {
        public event EventHandler<ConnectionEventArgs> ClientConnected;
        public event EventHandler<ConnectionEventArgs> ClientDisconnected;
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        internal void OnClientConnected(object sender, string ipPort) =>
            Task.Run(() => ClientConnected?.Invoke(sender, new ConnectionEventArgs(ipPort)));

        internal void OnClientDisconnected(object sender, string ipPort) =>
            Task.Run(() => ClientDisconnected?.Invoke(sender, new ConnectionEventArgs(ipPort)));

        internal void OnDataReceived(object sender, string ipPort, byte[] data) =>
            Task.Run(() => DataReceived?.Invoke(sender, new DataReceivedEventArgs(ipPort, data)));
    }

    public class SimpleTcpClientEvents
    {
        public event EventHandler<ConnectionEventArgs> Disconnected;
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        internal void OnDisconnected(object sender, string ipPort) =>
            Task.Run(() => Disconnected?.Invoke(sender, new ConnectionEventArgs(ipPort)));

        internal void OnDataReceived(object sender, string ipPort, byte[] data) =>
            Task.Run(() => DataReceived?.Invoke(sender, new DataReceivedEventArgs(ipPort, data)));
    }

    internal static class Connection
    {
        internal static IPEndPoint ParseIpPort(string ipPort)
        {
            int colon = ipPort.LastIndexOf(':');
            return new IPEndPoint(IPAddress.Parse(ipPort.Substring(0, colon)), int.Parse(ipPort.Substring(colon + 1)));
        }

        /// <summary>
        /// Reads until the peer closes the connection, handing each read to onData.
        /// </summary>
        internal static async Task ReadAllAsync(TcpClient client, Action<byte[]> onData)
        {
            var buffer = new byte[65536];
            var stream = client.GetStream();
            try
            {
                int read;
                while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    var data = new byte[read];
                    Array.Copy(buffer, data, read);
                    onData(data);
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
            {
            }
            client.Close();
        }

        internal static void Send(TcpClient client, string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            client.GetStream().Write(bytes, 0, bytes.Length);
        }
    }

    public class SimpleTcpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly ConcurrentDictionary<string, TcpClient> clients = new ConcurrentDictionary<string, TcpClient>();

        public SimpleTcpServer(string ipPort)
        {
            listener = new TcpListener(Connection.ParseIpPort(ipPort));
        }

        public SimpleTcpServerEvents Events { get; } = new SimpleTcpServerEvents();

        public bool IsListening { get; private set; }

        public void Start()
        {
            listener.Start();
            IsListening = true;
            Task.Run(AcceptClientsAsync);
        }

        public void Send(string ipPort, string data)
        {
            if (clients.TryGetValue(ipPort, out var client))
                Connection.Send(client, data);
        }

        /// <summary>
        /// Stops listening and closes every client's connection.
        /// </summary>
        public void Dispose()
        {
            listener.Stop();
            foreach (var client in clients.Values)
                client.Close();
        }

        private async Task AcceptClientsAsync()
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync();
                string ipPort = client.Client.RemoteEndPoint.ToString();
                clients[ipPort] = client;
                Events.OnClientConnected(this, ipPort);

                _ = Task.Run(async () =>
                {
                    await Connection.ReadAllAsync(client, data => Events.OnDataReceived(this, ipPort, data));
                    clients.TryRemove(ipPort, out _);
                    Events.OnClientDisconnected(this, ipPort);
                });
            }
        }
    }

    public class SimpleTcpClient
    {
        private readonly string serverIpPort;
        private readonly IPEndPoint server;
        private TcpClient client;

        public SimpleTcpClient(string ipPort)
        {
            serverIpPort = ipPort;
            server = Connection.ParseIpPort(ipPort);
        }

        public SimpleTcpClientEvents Events { get; } = new SimpleTcpClientEvents();

        public void Connect()
        {
            client = new TcpClient();
            client.Connect(server);

            Task.Run(async () =>
            {
                await Connection.ReadAllAsync(client, data => Events.OnDataReceived(this, serverIpPort, data));
                Events.OnDisconnected(this, serverIpPort);
            });
        }

        /// <summary>
        /// SuperSimpleTcp throws an IOException when Send is called before Connect and an
        /// ArgumentNullException for empty data. This stub instead fails with a
        /// NullReferenceException before Connect and writes nothing for an empty string.
        /// </summary>
        public void Send(string data) => Connection.Send(client, data);
    }
}
