using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using NordeLin.Backend;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeLin.Tests
{
    /// <summary>
    /// The app as a phone runs it: the backend stand-in on a free port of 127.0.0.1, the app's
    /// settings pointed at it, and the Android stand-in booted with the app.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "nordelin-tests-" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo _culture;

        public TestApp(string culture = "en-GB")
        {
            var port = FreePort();
            BackendUrl = $"http://127.0.0.1:{port}/";
            Backend = new BackendServer(Path.Combine(AppContext.BaseDirectory, "seed.json"), BackendUrl);
            Backend.Start();
            var assets = Directory.CreateDirectory(Path.Combine(_directory, "Assets")).FullName;
            var settings = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.json")));
            settings["BackendUrl"] = BackendUrl;
            File.WriteAllText(Path.Combine(assets, "settings.json"), settings.ToString());
            _culture = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(culture);
            Device = Boot();
        }

        public BackendServer Backend { get; private set; }
        public string BackendUrl { get; }
        public AndroidDevice Device { get; private set; }

        /// <summary>Boots the phone again with the app's data kept, as after the app was closed.</summary>
        public AndroidDevice Boot()
        {
            var packageName = (string)XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml")).Root.Attribute("package");
            Device = AndroidDevice.Boot(typeof(NordeLin.UI.Droid.Setup).Assembly, Path.Combine(AppContext.BaseDirectory, "Resources"),
                Path.Combine(_directory, "Assets"), packageName, Path.Combine(_directory, "data"));
            return Device;
        }

        /// <summary>Starts the backend stand-in again on the same address with its seed changed, as if its data had changed meanwhile.</summary>
        public void ChangeBackend(Action<JObject> changeSeed)
        {
            Backend.Dispose();
            var seed = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
            changeSeed(seed);
            var seedFile = Path.Combine(_directory, "seed.json");
            File.WriteAllText(seedFile, seed.ToString());
            Backend = new BackendServer(seedFile, BackendUrl);
            Backend.Start();
        }

        public void Dispose()
        {
            Device.Shutdown();
            Backend.Dispose();
            CultureInfo.DefaultThreadCurrentCulture = _culture;
            Directory.Delete(_directory, true);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
