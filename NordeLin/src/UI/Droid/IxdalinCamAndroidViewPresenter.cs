/*
 * Changes how intents are started so that bringing an existing activity to the front skips the
 * default transition animation.
 */
using Android.App;
using Android.Content;
using MvvmCross.Platform.IoC;
using QuasaDex.Core.Droid;
using QuasaDex.Core.Droid.Fragging;

namespace NordeLin.UI.Droid
{
    public class IxdalinCamAndroidViewPresenter : NMSupportFragmentHostsSupportingPresenter
    {
        protected override void Show(Intent intent)
        {
            if (intent.Flags.HasFlag(ActivityFlags.ReorderToFront))
            {
                Activity.StartActivity(intent);
                // Passing 0, 0 removes both the enter and exit animation for this switch.
                Activity.OverridePendingTransition(0, 0);
            }
            else
            {
                base.Show(intent);
            }
        }
    }
}
