using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.Host;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using Newtonsoft.Json.Linq;
using NordeLin.Backend;
using NordeLin.LocalCamera;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NordeLin.Tests
{
    /// <summary>
    /// The app as a phone runs it: the backend and camera stand-ins on free ports of 127.0.0.1, the
    /// app's settings pointed at them, and the Android stand-in booted with the app.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "nordelin-tests-" + Guid.NewGuid().ToString("N"));
        private readonly CultureInfo _culture;

        /// <summary>The camera's user and password, as the backend's seed serves them.</summary>
        public const string CameraUser = "camera-user";
        public const string CameraPassword = "camera-password";

        public TestApp(string culture = "en-GB", Action<JObject> configure = null)
        {
            Directory.CreateDirectory(Path.Combine(_directory, "Assets"));
            var settings = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.json")));
            Camera = new CameraServer("00075F0A1B2C", CameraUser, CameraPassword);
            Camera.Start(0, 0);
            settings["DiscoveryPort"] = Camera.DiscoveryPort;
            settings["CameraHttpsPort"] = Camera.HttpsPort;
            // A free port can be taken again before the backend listens on it: then another one is picked.
            for (var attempt = 1; ; attempt++)
            {
                BackendUrl = $"http://127.0.0.1:{FreePort()}/";
                settings["BackendUrl"] = BackendUrl;
                configure?.Invoke(settings);
                File.WriteAllText(SettingsFile, settings.ToString());
                Backend = new BackendServer(Path.Combine(AppContext.BaseDirectory, "seed.json"), BackendUrl, SettingsFile);
                try
                {
                    Backend.Start();
                    break;
                }
                catch (HttpListenerException) when (attempt < 5)
                {
                    Backend.Dispose();
                }
            }
            _culture = CultureInfo.DefaultThreadCurrentCulture;
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(culture);
            Device = Boot();
        }

        public BackendServer Backend { get; private set; }
        public CameraServer Camera { get; }
        public string BackendUrl { get; private set; }
        public AndroidDevice Device { get; private set; }
        private string SettingsFile => Path.Combine(_directory, "Assets", "settings.json");

        /// <summary>Boots the phone again with the app's data kept, as after the app was closed.</summary>
        public AndroidDevice Boot()
        {
            Device = AndroidDevice.Boot(typeof(NordeLin.UI.Droid.Setup).Assembly, Path.Combine(AppContext.BaseDirectory, "Resources"),
                Path.Combine(_directory, "Assets"), Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"), Path.Combine(_directory, "data"));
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
            Backend = new BackendServer(seedFile, BackendUrl, SettingsFile);
            Backend.Start();
        }

        /// <summary>Shows a view model through the app's view dispatcher, as the app's own navigation does.</summary>
        public void Show(Type viewModelType, IDictionary<string, string> parameters = null)
        {
            Device.RunOnMain(() => Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(viewModelType, new MvxBundle(parameters))));
            Device.RunUntilIdle();
        }

        public void Dispose()
        {
            Device.Shutdown();
            Backend.Dispose();
            Camera.Dispose();
            CultureInfo.DefaultThreadCurrentCulture = _culture;
            Directory.Delete(_directory, true);
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
