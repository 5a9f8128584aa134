using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core.Alerts;

namespace NordeLin.Core
{
    /// <summary>
    /// Alerts with more choices than INMAlertService's: cancelable or not, and callbacks for how
    /// the alert was dismissed.
    /// </summary>
    public interface IEnhancedAlertService
    {
    }

    public abstract class AbstractEnhancedAlertService : IEnhancedAlertService
    {
        protected AbstractEnhancedAlertService(INMAlertService alertService)
        {
        }

        public abstract void ShowConfirmationAlert(string title, string message, bool isCancelable, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline);

        protected void DoOnMainThread(Action action)
        {
            Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(action);
        }
    }
}
