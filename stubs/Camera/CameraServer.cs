// Stand-in for a camera on the local network, with just the protocol the app speaks: it answers
// the app's UDP discovery on 127.0.0.1 with its XML reply (challenge computed from the Wi-Fi token
// read from the app's QR code), serves HTTPS with a self-signed certificate whose subject is its
// MAC, opens, keeps and closes media tunnel sessions, and keeps and logs the audio packets each
// tunnel received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace NordeLin.LocalCamera
{
    public sealed class CameraServer : IDisposable
    {
        private const string Namespace = "OEMExt50:device-1-0";

        private readonly string _macAddress;
        private readonly string _user;
        private readonly string _password;
        private readonly X509Certificate2 _certificate;
        private readonly List<MediaTunnelSession> _sessions = new List<MediaTunnelSession>();
        private UdpClient _udp;
        private TcpListener _tcp;
        private int _handshakes;

        /// <summary>With a user name, every HTTPS request must bring it and the password as basic authorization.</summary>
        public CameraServer(string macAddress, string user = null, string password = null)
        {
            _macAddress = macAddress;
            _user = user;
            _password = password;
            using (var key = ECDsa.Create())
            {
                var request = new CertificateRequest("CN=" + macAddress, key, HashAlgorithmName.SHA256);
                var names = new SubjectAlternativeNameBuilder();
                names.AddDnsName("localhost");
                request.CertificateExtensions.Add(names.Build());
                using (var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)))
                    _certificate = X509CertificateLoader.LoadPkcs12(certificate.Export(X509ContentType.Pfx), null);
            }
        }

        /// <summary>The scan id and Wi-Fi token of the QR code the camera read; it answers discovery only once it has read one.</summary>
        public string ScanId { get; set; }
        public string WifiConfigToken { get; set; }
        public bool DhcpBound { get; set; } = true;
        public int DiscoveryPort { get; private set; }
        public int HttpsPort { get; private set; }
        public Action<string> Log { get; set; } = _ => { };

        public int Handshakes { get { lock (_sessions) return _handshakes; } }
        public IReadOnlyList<MediaTunnelSession> Sessions { get { lock (_sessions) return _sessions.ToList(); } }

        public void Start(int discoveryPort, int httpsPort)
        {
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, discoveryPort));
            DiscoveryPort = ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            _tcp = new TcpListener(IPAddress.Loopback, httpsPort);
            _tcp.Start();
            HttpsPort = ((IPEndPoint)_tcp.LocalEndpoint).Port;
            Task.Run(AnswerDiscovery);
            Task.Run(AcceptConnections);
        }

        public void Dispose()
        {
            _udp?.Dispose();
            _tcp?.Stop();
        }

        private async Task AnswerDiscovery()
        {
            while (true)
            {
                UdpReceiveResult received;
                try { received = await _udp.ReceiveAsync(); }
                catch (Exception) { return; }
                var replyPort = Regex.Match(Encoding.UTF8.GetString(received.Buffer), @"<oem:replyPort>(\d+)</oem:replyPort>");
                if (ScanId == null || !replyPort.Success)
                    continue;
                var random = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
                var response = Convert.ToBase64String(SHA256.HashData(Encoding.ASCII.GetBytes(WifiConfigToken + _macAddress + random)));
                var reply = $"<oem:device xmlns:oem=\"{Namespace}\"><oem:unitIPAddress>127.0.0.1</oem:unitIPAddress>" +
                    $"<oem:physAddress>{_macAddress}</oem:physAddress><oem:scanID>{ScanId}</oem:scanID>" +
                    $"<oem:dhcpState>{(DhcpBound ? 1 : 0)}</oem:dhcpState><oem:QrRnd>{random}</oem:QrRnd><oem:QrResp>{response}</oem:QrResp></oem:device>";
                var bytes = Encoding.UTF8.GetBytes(reply);
                Log("discovery from " + received.RemoteEndPoint + ": replied to port " + replyPort.Groups[1].Value);
                try { await _udp.SendAsync(bytes, bytes.Length, new IPEndPoint(received.RemoteEndPoint.Address, int.Parse(replyPort.Groups[1].Value))); }
                catch (SocketException) { }
            }
        }

        private async Task AcceptConnections()
        {
            while (true)
            {
                TcpClient client;
                try { client = await _tcp.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Serve(client));
            }
        }

        private async Task Serve(TcpClient client)
        {
            using (client)
            using (var ssl = new SslStream(client.GetStream()))
            {
                try
                {
                    await ssl.AuthenticateAsServerAsync(_certificate);
                    lock (_sessions) _handshakes++;
                    while (await ReadHead(ssl) is string head)
                    {
                        var lines = head.Split("\r\n");
                        var requestLine = lines[0].Split(' ');
                        var headers = lines.Skip(1).Select(l => l.Split(':', 2)).Where(p => p.Length == 2)
                            .ToDictionary(p => p[0].Trim().ToLowerInvariant(), p => p[1].Trim());
                        if (headers.TryGetValue("content-length", out var length))
                            await ReadExactly(ssl, int.Parse(length));
                        Log(requestLine[0] + " " + requestLine[1]);
                        var tunnel = Regex.Match(requestLine[1], @"^/media_tunnel/([^/]+)/02/00/01/01$");
                        if (!Authorized(headers))
                        {
                            await Respond(ssl, 401, "");
                        }
                        else if (requestLine[0] == "GET" && tunnel.Success)
                        {
                            await ReceiveStream(ssl, tunnel.Groups[1].Value);
                            return;
                        }
                        else
                        {
                            var (status, body) = Route(requestLine[0], requestLine[1]);
                            await Respond(ssl, status, body);
                        }
                    }
                }
                catch (Exception e) when (e is IOException || e is AuthenticationException || e is SocketException)
                {
                }
            }
        }

        private bool Authorized(Dictionary<string, string> headers)
        {
            if (_user == null)
                return true;
            var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));
            return headers.TryGetValue("authorization", out var given) && given == expected;
        }

        private (int, string) Route(string method, string path)
        {
            lock (_sessions)
            {
                if (method == "POST" && path == "/media_tunnel")
                {
                    var session = new MediaTunnelSession { Id = Guid.NewGuid().ToString("N") };
                    _sessions.Add(session);
                    return (200, JsonConvert.SerializeObject(new { sessionId = session.Id }));
                }
                var match = Regex.Match(path, @"^/media_tunnel/([^/]+)$");
                var open = match.Success ? _sessions.FirstOrDefault(s => s.Id == match.Groups[1].Value && !s.Closed) : null;
                if (open == null)
                    return (404, "");
                if (method == "PUT")
                    open.KeepAlives++;
                else if (method == "DELETE")
                    open.Closed = true;
                else
                    return (405, "");
                return (200, "");
            }
        }

        /// <summary>Keeps each packet of an open session's stream (source id, sequence number, payload length, payload) until the app closes it; an unknown session is refused.</summary>
        private async Task ReceiveStream(Stream stream, string id)
        {
            MediaTunnelSession session;
            lock (_sessions)
                session = _sessions.FirstOrDefault(s => s.Id == id && !s.Closed);
            if (session == null)
                return;
            while (await ReadExactly(stream, 8) is byte[] header)
            {
                var payload = await ReadExactly(stream, (header[6] << 8) | header[7]);
                if (payload == null)
                    return;
                var packet = new AudioPacket
                {
                    SourceId = (uint)((header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]),
                    SequenceNumber = (ushort)((header[4] << 8) | header[5]),
                    Payload = payload,
                };
                lock (_sessions)
                    session.Packets.Add(packet);
                Log($"media tunnel {id}: packet {packet.SequenceNumber} from source {packet.SourceId:X8}, {payload.Length} payload bytes");
            }
        }

        private static async Task<string> ReadHead(Stream stream)
        {
            var head = new StringBuilder();
            var one = new byte[1];
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                if (await stream.ReadAsync(one, 0, 1) == 0)
                    return null;
                head.Append((char)one[0]);
            }
            return head.ToString(0, head.Length - 4);
        }

        private static async Task<byte[]> ReadExactly(Stream stream, int count)
        {
            var data = new byte[count];
            for (int read = 0, n; read < count; read += n)
                if ((n = await stream.ReadAsync(data, read, count - read)) == 0)
                    return null;
            return data;
        }

        private static async Task Respond(Stream stream, int status, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body);
            var head = $"HTTP/1.1 {status} {(status == 200 ? "OK" : "Error")}\r\nContent-Type: application/json\r\nContent-Length: {bytes.Length}\r\n\r\n";
            await stream.WriteAsync(Encoding.ASCII.GetBytes(head).Concat(bytes).ToArray());
            await stream.FlushAsync();
        }
    }

    public sealed class MediaTunnelSession
    {
        public string Id { get; set; }
        public int KeepAlives { get; set; }
        public bool Closed { get; set; }
        public List<AudioPacket> Packets { get; } = new List<AudioPacket>();
    }

    public sealed class AudioPacket
    {
        public uint SourceId { get; set; }
        public ushort SequenceNumber { get; set; }
        public byte[] Payload { get; set; }
    }
}
