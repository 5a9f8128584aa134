/*
 * Opens the system contact picker from the current top activity and turns the returned contact
 * into a Contact that holds only its display name. Nothing is produced unless OnActivityResult is
 * called with the activity's result. The contact is then kept for GetSelectedContact and passed to
 * ContactSelected.
 */
using Android.App;
using Android.Content;
using Android.Provider;
using Android.Runtime;
using NordeLin.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using System;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
	public class ContactPickerService : IContactPickerService, ITransformToActivityService
	{
		/// <summary>
		/// OnActivityResult matches this request code to tell the picker's result apart from other
		/// results.
		/// </summary>
		const int CONTACT_PICKER_RESULT = 101;

		public ContactPickerService()
		{
		}

		Activity CurrentActivity => Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

		public async Task PresentContactPicker()
		{
			var intent = new Intent(Intent.ActionPick, ContactsContract.Contacts.ContentUri);
			CurrentActivity.StartActivityForResult(intent, CONTACT_PICKER_RESULT);
		}

		public Contact GetSelectedContact()
		{
			return _contact;
		}

		public Action<Contact> ContactSelected
		{
			get;
			set;
		}

		private Contact _contact;

		public void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
		{
			if (resultCode == Result.Ok)
			{
				if (requestCode == CONTACT_PICKER_RESULT)
				{
					// Only the first row for the returned contact URI is read. An empty cursor
					// keeps the previous contact and raises no event.
					var cursor = CurrentActivity.ManagedQuery(data.Data, null, null, null, null);
					if (cursor.MoveToFirst())
					{
						var displayName = cursor.GetString(cursor.GetColumnIndexOrThrow(ContactsContract.Data.InterfaceConsts.DisplayName));

						_contact = new Contact { NickName = displayName };
						ContactSelected?.Invoke(_contact);
					}
				}
			}
			else
			{
				Mvx.Trace("Warning: activity result not ok");
			}
		}
	}
}
