/*
 * Shows the base dialog service's choice dialogs as a list dialog fragment on the current top
 * AppCompat activity. ShowDialog builds the button titles, routes a selected position or a cancel
 * to the caller's callbacks, and keeps the fragment in a field so DismissDialog can close it
 * later.
 */
using System;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;

namespace NordeLin.UI.Droid
{
	public class FragmentBasedDialogService : DialogService
	{
		private SingleChoiceListDialogFragment _dialogFragment;

		private AppCompatActivity CurrentActivity =>
			Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity as AppCompatActivity;

		protected override void ShowDialog(string message, string cancelButtonTitle, string destructiveButtonTitle, string[] otherButtonTitles, Action<int> onConfirm, Action onCancel)
		{
			var activity = CurrentActivity;
			// A finishing activity, or one that is not an AppCompatActivity (the cast yields
			// null), cannot host the fragment, so the request is only logged.
			if (activity != null && !activity.IsFinishing)
			{
				// add the deconstructive button to the end of otherButtonTitles
				string[] allButtonTitles;
				if (string.IsNullOrEmpty(destructiveButtonTitle))
				{
					allButtonTitles = otherButtonTitles;
				}
				else
				{
					// Example: two other titles plus a destructive one give three entries, the
					// destructive at index 2, so selecting it reports otherButtonTitles.Length.
					allButtonTitles = new string[otherButtonTitles.Length + 1];
					Array.Copy(otherButtonTitles, allButtonTitles, otherButtonTitles.Length);
					allButtonTitles[allButtonTitles.Length - 1] = destructiveButtonTitle;
				}

				_dialogFragment = SingleChoiceListDialogFragment.CreateFragment(message, allButtonTitles, cancelButtonTitle);
				_dialogFragment.ItemSelected += (sender, e) =>
				{
					onConfirm(e.SelectedItemPosition);
					ResetDialogFragmentReference();
				};
				_dialogFragment.Canceled += (sender, e) =>
				{
					if (onCancel != null)
					{
						onCancel();
						ResetDialogFragmentReference();
					}
				};

				var transaction = activity.SupportFragmentManager.BeginTransaction();
				transaction.Add(_dialogFragment, CreateRandomTag());
				// Allowing state loss lets the dialog be added after the activity saved its state,
				// where Commit would throw.
				transaction.CommitAllowingStateLoss();
			}
			else
			{
				Mvx.Error("Cannot show dialog without current ActionBarActivity instance");
			}
		}

		private static string CreateRandomTag()
		{
			// A random 16-character suffix gives each dialog fragment its own tag.
			string randomString = Mvx.Resolve<ISecurityService>().GenerateRandomAlphanumericString(16);
			return $"ActionSheetDialog-{randomString}";
		}

		protected override void DismissDialog()
		{
			if (_dialogFragment != null && _dialogFragment.IsAdded)
			{
				_dialogFragment.Dismiss();
				ResetDialogFragmentReference();
			}
		}

		private void ResetDialogFragmentReference()
		{
			_dialogFragment = null;
		}
	}
}
