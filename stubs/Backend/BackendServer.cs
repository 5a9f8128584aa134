// Stand-in for the camera cloud's REST backend: a small HTTP server on 127.0.0.1 answering the
// requests the app's own services make, from in-memory data seeded from seed.json. Sign-in is not
// rebuilt: requests are not asked for a token.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NordeLin.Backend
{
    public sealed class BackendServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly JObject _data;
        private readonly object _lock = new object();
        private string _acceptedTermsIdentifier;

        public BackendServer(string seedFile, string prefix)
        {
            _data = JObject.Parse(File.ReadAllText(seedFile));
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Serve);
        }

        public void Dispose() => _listener.Close();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            int status;
            string body;
            lock (_lock)
                (status, body) = Route(request.HttpMethod, path, request);
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
            var bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = body != null && body.StartsWith("<") ? "text/html; charset=utf-8" : "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, string) Route(string method, string[] path, HttpListenerRequest request)
        {
            var route = method + " " + string.Join("/", path);
            if (route == "GET termsandconditions")
            {
                var terms = LatestTerms(request.QueryString["languageId"], request.QueryString["deviceType"]);
                return terms == null ? (400, Error("Unknown language or device type")) : (200, terms.ToString(Formatting.None));
            }
            if (method == "GET" && path.Length == 3 && path[0] == "termsandconditions" && path[2] == "changes")
            {
                var changes = (string)_data["changes"][path[1]];
                return changes == null ? (400, Error("Unknown terms and conditions")) : (200, changes);
            }
            if (route == "GET users/me/registration")
            {
                var latest = (string)_data["latestTermsIdentifier"];
                var problems = _acceptedTermsIdentifier == latest ? new JArray() : new JArray("NOT_ACCEPTED_VALID_TC");
                return (200, new JObject { ["loginProblems"] = problems }.ToString(Formatting.None));
            }
            if (method == "POST" && path.Length == 4 && route.StartsWith("POST users/me/termsandconditions/"))
            {
                if (!_data["terms"].Any(t => (string)t["identifier"] == path[3]))
                    return (400, Error("Unknown terms and conditions"));
                _acceptedTermsIdentifier = path[3];
                return (204, null);
            }
            if (route == "GET features")
                return (200, _data["features"].ToString(Formatting.None));
            if (route == "GET cameras")
                return (200, _data["cameras"].ToString(Formatting.None));
            return (404, Error("Not found"));
        }

        private JToken LatestTerms(string languageId, string deviceType)
        {
            var latest = (string)_data["latestTermsIdentifier"];
            return _data["terms"].FirstOrDefault(t => (string)t["identifier"] == latest
                && (string)t["userLanguage"] == languageId && (string)t["deviceType"] == deviceType);
        }

        private static string Error(string message) => new JObject { ["message"] = message }.ToString(Formatting.None);
    }
}
