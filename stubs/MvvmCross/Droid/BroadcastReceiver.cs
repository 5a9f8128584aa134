// Part of the working replacement for MvvmCross 5 (written from the project's callers): receivers.
using Android.Content;

namespace MvvmCross.Droid.Platform
{
    /// <summary>A broadcast receiver that makes sure the app's setup has run, as on a start by a broadcast alone.</summary>
    public abstract class MvxBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            MvxAndroidSetupSingleton.EnsureInitialized(context.ApplicationContext);
        }
    }
}
