// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.IO;
using System.Net.Sockets;
using Java.IO;

namespace Java.Net
{
    /// <summary>A TCP connection through .NET.</summary>
    public partial class Socket : Java.Lang.Object
    {
        readonly TcpClient _client;
        OutputStream _output;

        public Socket(string host, int port)
        {
            _client = new TcpClient();
            _client.Connect(host, port);
        }

        protected Socket(Socket plain) { _client = plain._client; }

        public bool IsConnected => _client.Connected;
        internal virtual Stream Stream => _client.GetStream();
        public OutputStream OutputStream => _output ??= new StreamOutputStream(Stream);
        public void Close() => _client.Close();
    }
}
