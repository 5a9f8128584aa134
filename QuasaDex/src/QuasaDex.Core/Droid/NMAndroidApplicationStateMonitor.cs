using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Plugins;

namespace QuasaDex.Core.Droid
{
    public enum NMAndroidApplicationState
    {
        Foreground,
        Background
    }

    /// <summary>
    /// Tells whether the app is in the foreground.
    /// </summary>
    public interface INMAndroidApplicationStateMonitor
    {
        NMAndroidApplicationState ApplicationState { get; }
    }

    /// <summary>
    /// The app is in the foreground while one of its activities is on top and not finishing.
    /// </summary>
    public class NMAndroidApplicationStateMonitor : INMAndroidApplicationStateMonitor
    {
        private readonly IMvxAndroidCurrentTopActivity _topActivity;

        public NMAndroidApplicationStateMonitor(IMvxAndroidCurrentTopActivity topActivity)
        {
            _topActivity = topActivity;
        }

        public NMAndroidApplicationState ApplicationState
        {
            get
            {
                var activity = _topActivity.Activity;
                return activity != null && !activity.IsFinishing ? NMAndroidApplicationState.Foreground : NMAndroidApplicationState.Background;
            }
        }
    }

    /// <summary>
    /// Registers the Android services of QuasaDex.Core.
    /// </summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.LazyConstructAndRegisterSingleton<INMAndroidApplicationStateMonitor, NMAndroidApplicationStateMonitor>();
        }
    }
}
