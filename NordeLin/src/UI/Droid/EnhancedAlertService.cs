/*
 * Builds and shows native Android confirm/decline dialogs on whatever activity is currently on
 * top, resolved through Mvx. The dialog work is handed to DoOnMainThread, and the activity is
 * looked up inside that action.
 */
using Android.App;
using Android.Content;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using QuasaDex.Misc.Core.Alerts;

namespace NordeLin.UI.Droid
{
	public class EnhancedAlertService : AbstractEnhancedAlertService
	{		
		public EnhancedAlertService(INMAlertService alertService) : base(alertService)
		{
		}

		/// <summary>
		/// Returns null after logging an error when no top activity exists.
		/// </summary>
		private Context GetContext()
		{
			Context currentContext = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
			if(currentContext != null)
			{
				return currentContext;
			}
			Mvx.Error("{0}: Cannot get current top activity", this);
			return null;
		}

		public override void ShowConfirmationAlert(string title, string message, bool isCancelable, string buttonTextConfirm, string buttonTextDecline, System.Action onConfirm, System.Action onDecline, System.Action onDismissedWithConfirm, System.Action onDismissedWithDecline)
		{
			DoOnMainThread(() =>
			{
				Context currentContext = GetContext();
				// Without an activity, nothing is shown and no callback ever runs.
				if (currentContext != null)
				{
					new AlertDialog.Builder(currentContext)
					.SetTitle(title)
					.SetMessage(message)
					.SetCancelable(isCancelable)
					.SetPositiveButton(buttonTextConfirm, (s, ev) => 
					{ 
						// The press callback runs before its dismissed callback; null callbacks
						// are skipped.
						onConfirm?.Invoke();
						onDismissedWithConfirm?.Invoke();
					})
					.SetNegativeButton(buttonTextDecline, (s, ev) =>
					{
						onDecline?.Invoke();
						onDismissedWithDecline?.Invoke();
					})
					.Create()
					.Show();
				}
			});
		}

	}
}
