/*
 * Talks to one camera over HTTPS. During setup it opens a raw TLS connection only to read the
 * camera's certificate subject. For media tunnels it sends POST, PUT and DELETE requests through
 * one shared HttpClient. Every request is built by SendAsync, which resolves the path against the
 * camera's base URL. SendAsync also takes any "user:password" out of that URL and sends it as a
 * Basic Authorization header instead.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuasaDex.Security.Shared;

namespace NordeLin.Core
{
    /// <summary>
    /// Talks to a camera on its HTTPS port: reads its certificate while it is set up, and opens,
    /// keeps and closes its media tunnel sessions. The user name and password of a base URL go
    /// with each request as basic authorization.
    /// </summary>
    public class CameraConfigurationService : ICameraConfigurationService
    {
        private readonly IConfigurationService _configurationService;
        private readonly HttpClient _httpClient;

        public CameraConfigurationService(IConfigurationService configurationService, INMSelfSignedCertificateValidationServiceEx certificateValidationService)
        {
            _configurationService = configurationService;
            var handler = new SocketsHttpHandler();
            // Every request on this client has its server certificate judged by the injected
            // validation service.
            handler.SslOptions.RemoteCertificateValidationCallback = certificateValidationService.RemoteCertificateValidationCallback;
            _httpClient = new HttpClient(handler);
        }

        /// <summary>
        /// The certificate of a camera being set up is not known yet, so it is only read here;
        /// its subject's common name is the camera's MAC address.
        /// </summary>
        public async Task<string> GetCameraMacFromCertificateSubject(string ipAddress, string wifiConfigToken)
        {
            string subject = null;
            using (var tcpClient = new TcpClient())
            {
                // The port comes from configuration, not from the address passed in.
                await tcpClient.ConnectAsync(ipAddress, _configurationService.CameraHttpsPort);
                // The callback stores the certificate's subject, and the handshake goes on only
                // when a certificate was presented.
                using (var sslStream = new SslStream(tcpClient.GetStream(), false, (sender, cert, chain, errors) => (subject = cert?.Subject) != null))
                {
                    // The handshake exists only to run the callback; no data is sent or read over
                    // the stream.
                    await sslStream.AuthenticateAsClientAsync(ipAddress);
                }
            }
            // Takes the common name up to the first comma, so "CN = cam01, O=Org" gives "cam01"; a
            // subject with no CN gives an empty string.
            return Regex.Match(subject, @"CN\s*=\s*([^,]*)").Groups[1].Value;
        }

        public async Task<string> GetMediaTunnelSessionId(Uri cameraBaseUrl)
        {
            using (var response = await SendAsync(HttpMethod.Post, cameraBaseUrl, "media_tunnel"))
            {
                if (!response.IsSuccessStatusCode)
                {
                    // The message is only the numeric status, so a 503 reply gives "503".
                    throw new CameraMediaTunnelCreationException(((int)response.StatusCode).ToString());
                }
                // Reads the "sessionId" field of the JSON body; if that field is missing, the
                // result is null.
                return JObject.Parse(await response.Content.ReadAsStringAsync()).Value<string>("sessionId");
            }
        }

        public Task KeepMediaTunnelAliveForSessionId(Uri cameraBaseUrl, string sessionId)
        {
            // The session id is appended without escaping, so it must already be a valid path
            // segment.
            return SendExpectingSuccessAsync(HttpMethod.Put, cameraBaseUrl, "media_tunnel/" + sessionId);
        }

        public Task CloseMediaTunnelForSessionId(Uri cameraBaseUrl, string sessionId)
        {
            return SendExpectingSuccessAsync(HttpMethod.Delete, cameraBaseUrl, "media_tunnel/" + sessionId);
        }

        private async Task SendExpectingSuccessAsync(HttpMethod method, Uri cameraBaseUrl, string path)
        {
            using (var response = await SendAsync(method, cameraBaseUrl, path))
            {
                if (!response.IsSuccessStatusCode)
                {
                    throw new GeneralHttpRequestException(response);
                }
            }
        }

        private Task<HttpResponseMessage> SendAsync(HttpMethod method, Uri cameraBaseUrl, string path)
        {
            // Resolves the path under the base URL and clears the user info, so the credentials
            // travel only in the header below.
            var url = new UriBuilder(new Uri(cameraBaseUrl, path)) { UserName = "", Password = "" }.Uri;
            var request = new HttpRequestMessage(method, url);
            if (!string.IsNullOrEmpty(cameraBaseUrl.UserInfo))
            {
                // UserInfo is the escaped "user:password", so "user:p%40ss" is unescaped to
                // "user:p@ss" before UTF-8 and Base64 encoding.
                var userInfo = Encoding.UTF8.GetBytes(Uri.UnescapeDataString(cameraBaseUrl.UserInfo));
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(userInfo));
            }
            // Callers dispose the response through their using blocks.
            return _httpClient.SendAsync(request);
        }
    }
}
