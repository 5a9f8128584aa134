// Stand-in for the camera cloud's REST backend: a small HTTP server on 127.0.0.1 answering the
// requests the app's own services make, from in-memory data seeded from seed.json. Sign-in is not
// rebuilt: requests are not asked for a token. Switching a camera or its notifications off for a time
// switches it on again when the time is over; snapshots are small blank pictures. Each camera's local
// credentials are the seed's user and password with the camera stand-in's HTTPS address, whose port
// comes from the app's settings file.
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
        private static readonly byte[] Snapshot = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAKAAAABaCAIAAACwpMoFAAAAnElEQVR42u3RAQEAAAjCMPqXhh66R/hSnS4WABZgARZgARZgAQYswAIswAIswAIMWIAFWIAFWIAFWIABC7AAC7AAC7AAAxZgARZgARZgAQYswAIswAIswAIswIAFWIAFWIAFWIABC7AAC7AAC7AAAxZgARZgARZgARZgwAIswAIswAIswIAFWIAFWIAFWIAFGLAAC7AAC7AAC/CvBmdTIRl48NlvAAAAAElFTkSuQmCC");
        private readonly object _lock = new object();
        private readonly string _localCameraUrl;
        private string _acceptedTermsIdentifier;

        public BackendServer(string seedFile, string prefix, string settingsFile)
        {
            _data = JObject.Parse(File.ReadAllText(seedFile));
            // localhost: the name the camera's self-signed certificate carries, as the app's certificate check requires.
            _localCameraUrl = $"https://localhost:{(int)JObject.Parse(File.ReadAllText(settingsFile))["CameraHttpsPort"]}/";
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
            object body;
            lock (_lock)
                (status, body) = Route(request.HttpMethod, path, request);
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} -> {status}");
            var bytes = body as byte[] ?? Encoding.UTF8.GetBytes((string)body ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = body is byte[] ? "image/png" : body is string text && text.StartsWith("<") ? "text/html; charset=utf-8" : "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, object) Route(string method, string[] path, HttpListenerRequest request)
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
                return (200, Cameras().ToString(Formatting.None));
            if (method == "GET" && path.Length == 3 && path[0] == "cameras" && path[2] == "snapshot")
                return Camera(path[1]) == null ? (404, Error("Unknown camera")) : (200, Snapshot);
            if (method == "GET" && path.Length == 4 && path[0] == "cameras" && path[2] == "credentials")
                return Camera(path[1]) == null || path[3] != "local" ? (404, Error("No credentials"))
                    : (200, new JObject((JObject)_data["localCameraCredentials"]) { ["urls"] = new JArray(_localCameraUrl) }.ToString(Formatting.None));
            if (method == "POST" && path.Length == 3 && path[0] == "cameras")
                return Switch(Camera(path[1]), path[2], JObject.Parse(new StreamReader(request.InputStream).ReadToEnd()));
            if (route == "GET events")
                return (200, new JArray(_data["events"].Select(e => (e, c: Camera((string)e["cameraId"]))).Where(x => x.c != null).Select(x => new JObject((JObject)x.e)
                    { ["cameraTitleText"] = x.c["title"], ["isCameraBeingSharedWithMe"] = x.c["isCameraBeingSharedWithMe"] ?? false })).ToString(Formatting.None));
            if (method == "GET" && path.Length == 3 && path[0] == "events" && path[2] == "snapshot")
                return _data["events"].Any(e => (string)e["eventId"] == path[1]) ? (200, Snapshot) : (404, Error("Unknown event"));
            return (404, Error("Not found"));
        }

        // The cameras, each switched on again where its off time is over.
        private JToken Cameras()
        {
            foreach (var camera in _data["cameras"])
                foreach (var (flag, until) in new[] { ("enabled", "enabledOffUntil"), ("areNotificationsEnabled", "notificationsOffUntil") })
                    if (camera[until] is JToken t && (DateTime)t <= DateTime.UtcNow)
                    {
                        camera[flag] = true;
                        ((JObject)camera).Remove(until);
                    }
            return _data["cameras"];
        }

        private JToken Camera(string cameraId) => Cameras().FirstOrDefault(c => (string)c["cameraId"] == cameraId);

        // Camera, notification and light switches: an unknown camera is refused with 404, an offline one with 409.
        private (int, object) Switch(JToken camera, string what, JObject change)
        {
            if (camera == null)
                return (404, Error("Unknown camera"));
            if (!(bool)camera["isOnline"])
                return (409, Error("Camera offline"));
            if (what == "lighting")
                camera["cameraLighting"]["frontLightOn"] = (bool)change["frontLightOn"];
            else if (what == "enabled" || what == "notifications")
            {
                var (flag, until) = what == "enabled" ? ("enabled", "enabledOffUntil") : ("areNotificationsEnabled", "notificationsOffUntil");
                var on = (bool)change["enabled"];
                var seconds = (int)change["offForSeconds"];
                camera[flag] = on;
                ((JObject)camera).Remove(until);
                if (!on && seconds > 0)
                    camera[until] = DateTime.UtcNow.AddSeconds(seconds);
            }
            else
                return (404, Error("Not found"));
            return (200, camera.ToString(Formatting.None));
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
