// Part of the working replacement for MvvmCross 5 (written from the project's callers): the File, Json, Email, Color and WebBrowser plugins.
using System;
using System.IO;
using MvvmCross.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Plugins.File
{
    public interface IMvxFileStore
    {
        void WriteFile(string path, Action<Stream> writeMethod);
        bool Exists(string path);
        string NativePath(string path);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() => Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
    }
}

namespace MvvmCross.Plugins.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded() => Mvx.Resolve<IMvxPluginManager>().EnsurePlatformAdaptionLoaded<PluginLoader>();
    }
}

namespace MvvmCross.Plugins.Json
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>
        /// Registers nothing in this stub, unlike the MvvmCross Json plugin, which registers its
        /// JSON converter.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace MvvmCross.Plugins.Email
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        /// <summary>
        /// Loads no platform part here, unlike the MvvmCross Email plugin, which loads its platform
        /// email task.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace MvvmCross.Plugins.Color
{
    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
        }
    }
}
