/*
 * Shows either a one-button info alert or a two-button confirmation that calls back on each
 * choice.
 */
using System;

namespace QuasaDex.Misc.Core.Alerts
{
    public interface INMAlertService
    {
        void ShowInfoAlert(string title, string message, string buttonText);
        void ShowConfirmationAlert(string title, string message, string confirmButtonText, string cancelButtonText, Action onCancel, Action onConfirm);
    }
}
