// Part of the working replacement for MvvmCross 5 (written from the project's callers): the Android parts of the File and WebBrowser plugins.
using System;
using System.IO;
using Android.Content;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.File.Droid
{
    /// <summary>Files under the app's private files folder.</summary>
    public class MvxAndroidFileStore : IMvxFileStore
    {
        public void WriteFile(string path, Action<Stream> writeMethod)
        {
            var fullPath = NativePath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            using (var stream = System.IO.File.Create(fullPath))
                writeMethod(stream);
        }

        public bool Exists(string path) => System.IO.File.Exists(NativePath(path));

        public string NativePath(string path) => Path.Combine(Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.FilesDir.AbsolutePath, path);
    }

    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.RegisterSingleton<IMvxFileStore>(new MvxAndroidFileStore());
    }
}

namespace MvvmCross.Plugins.WebBrowser.Droid
{
    public class MvxWebBrowserTask : IMvxWebBrowserTask
    {
        public void ShowWebPage(string url)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // The page is started from the application context with the NewTask flag, where
            // MvvmCross starts it from the current top activity.
            intent.AddFlags(ActivityFlags.NewTask);
            Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext.StartActivity(intent);
        }
    }

    public class Plugin : IMvxPlugin
    {
        public void Load() => Mvx.RegisterSingleton<IMvxWebBrowserTask>(new MvxWebBrowserTask());
    }
}
