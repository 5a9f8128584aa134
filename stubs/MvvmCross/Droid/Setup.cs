// Part of the working replacement for MvvmCross 5 (written from the project's callers): the Android setup.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Host;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Platform.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Platform.Droid
{
    public interface IMvxAndroidGlobals
    {
        Context ApplicationContext { get; }
        Assembly ExecutableAssembly { get; }
    }
}

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }

    public class MvxAndroidCurrentTopActivity : IMvxAndroidCurrentTopActivity
    {
        public Activity Activity => AndroidDevice.Current?.TopActivity;
    }

    public class MvxAndroidMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action)
        {
            // Exceptions from the action are not caught here, so they reach the caller or the main
            // looper; MvvmCross's dispatcher catches and traces them.
            if (SynchronizationContext.Current == Application.SynchronizationContext)
                action();
            else
                Application.SynchronizationContext.Post(_ => action(), null);
            return true;
        }
    }
}

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup : IMvxAndroidGlobals
    {
        protected MvxAndroidSetup(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        public Context ApplicationContext { get; }

        public Assembly ExecutableAssembly => GetType().Assembly;

        public void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            Mvx.RegisterSingleton(CreateDebugTrace());
            Mvx.RegisterSingleton<IMvxAndroidGlobals>(this);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(new MvxAndroidMainThreadDispatcher());
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            Mvx.RegisterSingleton<IMvxPluginManager>(new MvxPluginManager());
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            var targetFactories = new MvxTargetBindingFactoryRegistry();
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(targetFactories);
            var converters = new MvxValueConverterRegistry();
            converters.Fill(ExecutableAssembly);
            Mvx.RegisterSingleton(converters);
            InitializePlatformServices();
            foreach (var bootstrap in ExecutableAssembly.CreatableTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t)))
                ((IMvxBootstrapAction)Activator.CreateInstance(bootstrap)).Run();
            CreateApp().Initialize();
            var presenter = CreateViewPresenter();
            Mvx.RegisterSingleton(presenter);
            Mvx.RegisterSingleton(CreateViewsContainer(ApplicationContext));
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new MvxAndroidViewDispatcher(presenter));
            FillTargetFactories(targetFactories);
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IMvxTrace CreateDebugTrace() => new MvxDebugTrace();

        protected virtual IMvxAndroidViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter();

        protected virtual MvxAndroidViewsContainer CreateViewsContainer(Context applicationContext) => new MvxAndroidViewsContainer(applicationContext);

        protected virtual void InitializePlatformServices()
        {
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }
    }

    /// <summary>Creates the app's class named "Setup" once per application context and initializes it.</summary>
    public static class MvxAndroidSetupSingleton
    {
        private static Context _context;

        /// <summary>Runs the app's Setup (a class named Setup among the loaded assemblies) for a start without the launcher.</summary>
        public static void EnsureInitialized(Context applicationContext) =>
            EnsureInitialized(applicationContext, AppDomain.CurrentDomain.GetAssemblies().First(HasSetup));

        private static bool HasSetup(Assembly assembly)
        {
            try { return assembly.GetTypes().Any(t => t.Name == "Setup" && typeof(MvxAndroidSetup).IsAssignableFrom(t)); }
            catch (ReflectionTypeLoadException) { return false; }
        }

        public static void EnsureInitialized(Context applicationContext, Assembly appAssembly)
        {
            // Setup runs again whenever a different context object is passed, because only the
            // last one is remembered; MvvmCross initializes its setup once per process.
            if (_context == applicationContext)
                return;
            var setupType = appAssembly.GetTypes().First(t => t.Name == "Setup" && typeof(MvxAndroidSetup).IsAssignableFrom(t));
            var setup = (MvxAndroidSetup)Activator.CreateInstance(setupType, applicationContext);
            setup.Initialize();
            _context = applicationContext;
        }
    }
}
