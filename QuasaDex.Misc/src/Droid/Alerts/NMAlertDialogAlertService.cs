/*
 * Shows the INMAlertService alerts as Android alert dialogs. Both public methods only describe the
 * dialog as a step on a builder. Show runs that step on the main thread, using whatever activity
 * is on top at that moment, and drops the alert when there is none.
 */
using System;
using Android.App;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid.Platform;
using QuasaDex.Misc.Core.Alerts;

namespace QuasaDex.Misc.Droid.Alerts
{
    /// <summary>
    /// Alerts as Android alert dialogs on the current top activity; nothing is shown without one.
    /// </summary>
    public class NMAlertDialogAlertService : INMAlertService
    {
        public void ShowInfoAlert(string title, string message, string buttonText)
        {
            // The button's handler is empty: a click only closes the dialog.
            Show(builder => builder.SetTitle(title).SetMessage(message).SetPositiveButton(buttonText, (s, e) => { }));
        }

        public void ShowConfirmationAlert(string title, string message, string confirmButtonText, string cancelButtonText, Action onCancel, Action onConfirm)
        {
            // Null callbacks are allowed: the ?. leaves such a button just closing the dialog.
            Show(builder => builder.SetTitle(title).SetMessage(message)
                .SetPositiveButton(confirmButtonText, (s, e) => onConfirm?.Invoke())
                .SetNegativeButton(cancelButtonText, (s, e) => onCancel?.Invoke()));
        }

        private void Show(Func<AlertDialog.Builder, AlertDialog.Builder> build)
        {
            Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() =>
            {
                var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                if (activity != null)
                {
                    build(new AlertDialog.Builder(activity)).Show();
                }
            });
        }
    }
}
