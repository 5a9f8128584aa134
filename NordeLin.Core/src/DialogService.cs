using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Shows an action sheet: a message, choices with an optional destructive one, and a cancel
    /// button; the platform draws it.
    /// </summary>
    public abstract class DialogService
    {
        public void Show(string message, string cancelButtonTitle, string destructiveButtonTitle, string[] otherButtonTitles, Action<int> onConfirm, Action onCancel)
        {
            ShowDialog(message, cancelButtonTitle, destructiveButtonTitle, otherButtonTitles, onConfirm, onCancel);
        }

        public void Dismiss()
        {
            DismissDialog();
        }

        protected abstract void ShowDialog(string message, string cancelButtonTitle, string destructiveButtonTitle, string[] otherButtonTitles, Action<int> onConfirm, Action onCancel);

        protected abstract void DismissDialog();
    }
}
