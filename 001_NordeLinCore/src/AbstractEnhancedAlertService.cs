using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core.Alerts;

namespace NordeLin.Core
{
    /// <summary>
    /// Alerts with more choices than INMAlertService's: cancelable or not, and callbacks for how
    /// the alert was dismissed. The plain alerts go to the given alert service.
    /// </summary>
    public interface IEnhancedAlertService : INMAlertService
    {
        void ShowConfirmationAlert(string title, string message, bool isCancelable, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline);
    }

    public abstract class AbstractEnhancedAlertService : IEnhancedAlertService
    {
        private readonly INMAlertService _alertService;

        protected AbstractEnhancedAlertService(INMAlertService alertService)
        {
            _alertService = alertService;
        }

        public void ShowInfoAlert(string title, string message, string buttonText)
        {
            _alertService.ShowInfoAlert(title, message, buttonText);
        }

        public void ShowConfirmationAlert(string title, string message, string confirmButtonText, string cancelButtonText, Action onCancel, Action onConfirm)
        {
            _alertService.ShowConfirmationAlert(title, message, confirmButtonText, cancelButtonText, onCancel, onConfirm);
        }

        public abstract void ShowConfirmationAlert(string title, string message, bool isCancelable, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline);

        protected void DoOnMainThread(Action action)
        {
            Mvx.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(action);
        }
    }
}
