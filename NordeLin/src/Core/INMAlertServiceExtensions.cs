/*
 * Shows an Android alert dialog on the current top activity, with web, email, phone and map text
 * in the message turned into tappable links. Tapping the single button and cancelling the dialog
 * both run onConfirm and then onDismissedWithConfirm. When no activity is available, nothing is
 * shown and no callback runs.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Text.Util;
using Android.Widget;
using MvvmCross.Platform;

namespace NordeLin.Core
{
	public static class INMAlertServiceExtensions
	{
		public static void ShowLinkifiedInfoAlert(this QuasaDex.Misc.Core.Alerts.INMAlertService alertService, string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null)
		{
			var currentActivity = Mvx.Resolve<MvvmCross.Platform.Droid.Platform.IMvxAndroidCurrentTopActivity>().Activity;
			if (currentActivity != null)
			{
				SpannableString linkifiedMessage = new SpannableString(message);
				// MatchOptions.All turns web URLs, email addresses, phone numbers and map
				// addresses into clickable spans inside the message.
				Linkify.AddLinks(linkifiedMessage, MatchOptions.All);
				AlertDialog dialog = new AlertDialog.Builder(currentActivity).Create();
				dialog.SetTitle(title);
				dialog.SetMessage(linkifiedMessage);
				dialog.SetButton(buttonText, (object s, DialogClickEventArgs ev) => { onConfirm?.Invoke(); onDismissedWithConfirm?.Invoke(); });
				dialog.CancelEvent += (object s, EventArgs ev) => { onConfirm?.Invoke(); onDismissedWithConfirm?.Invoke(); };
				dialog.Show();
				// The message view is looked up after Show() because the dialog builds its content
				// when shown. Without LinkMovementMethod the links would be styled but taps on
				// them would do nothing.
				TextView messageText = (TextView)dialog.FindViewById(Android.Resource.Id.Message);
				if (messageText != null) messageText.MovementMethod = LinkMovementMethod.Instance;
			}
		}
	}
}
