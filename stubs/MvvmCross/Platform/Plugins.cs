// Part of the working replacement for MvvmCross 5 (written from the project's callers): plugins and their bootstrap actions.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPlugin
    {
        void Load();
    }

    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxPluginManager
    {
        void EnsurePluginLoaded<TLoader>() where TLoader : IMvxPluginLoader;
        void EnsurePlatformAdaptionLoaded<TLoader>() where TLoader : IMvxPluginLoader;
    }

    /// <summary>
    /// Loads a plugin through the static Instance of its loader; the platform part of a plugin is the
    /// class "Plugin" in the loader's namespace plus ".Droid", in any assembly of the app.
    /// </summary>
    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public void EnsurePluginLoaded<TLoader>() where TLoader : IMvxPluginLoader
        {
            if (!_loaded.Add(typeof(TLoader)))
                return;
            ((IMvxPluginLoader)typeof(TLoader).GetField("Instance").GetValue(null)).EnsureLoaded();
        }

        public void EnsurePlatformAdaptionLoaded<TLoader>() where TLoader : IMvxPluginLoader
        {
            var name = typeof(TLoader).Namespace + ".Droid.Plugin";
            var pluginType = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
            if (pluginType == null || !_loaded.Add(pluginType))
                return;
            ((IMvxPlugin)MvxSimpleIoCContainer.Instance.IocConstruct(pluginType)).Load();
        }
    }

    public interface IMvxBootstrapAction
    {
        void Run();
    }

    public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction where TLoader : IMvxPluginLoader
    {
        public void Run() => Load(Mvx.Resolve<IMvxPluginManager>());

        protected virtual void Load(IMvxPluginManager manager) => manager.EnsurePluginLoaded<TLoader>();
    }
}
