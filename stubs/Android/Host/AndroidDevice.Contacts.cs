// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it): the stand-in's host,
// its contacts app (the pick) and contacts provider (the query).
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Provider;

namespace Android.Host
{
    public sealed partial class AndroidDevice
    {
        /// <summary>The phone's contacts by display name; a contact's address ends with its place in the list, from 1.</summary>
        public List<string> Contacts { get; } = new List<string>();

        static bool IsContactPick(Intent intent) =>
            intent.Action == Intent.ActionPick && Equals(intent.Data, ContactsContract.Contacts.ContentUri);

        /// <summary>The contacts app: a list of the contacts; a tap answers the caller with the contact's address, back cancels.</summary>
        void PickContact(Activity caller, int requestCode)
        {
            var picker = new AlertDialog(caller);
            picker.SetTitle("Choose a contact");
            List<string> names;
            lock (Contacts) names = Contacts.ToList();
            for (int i = 0; i < names.Count; i++)
            {
                var data = new Intent().SetData(Net.Uri.Parse(ContactsContract.Contacts.ContentUri + "/" + (i + 1)));
                picker.Buttons[names.Count - i] = (names[i], (s, e) => caller.ActivityResult(requestCode, Result.Ok, data));
            }
            picker.CancelEvent += (s, e) => caller.ActivityResult(requestCode, Result.Canceled, null);
            picker.Show();
        }

        /// <summary>The contacts provider: one row with the display name of the contact at that address, else none.</summary>
        internal ICursor Query(Net.Uri uri)
        {
            string name = null;
            lock (Contacts)
                if (uri.ToString().StartsWith(ContactsContract.Contacts.ContentUri + "/") && int.TryParse(uri.LastPathSegment, out var id) && id >= 1 && id <= Contacts.Count)
                    name = Contacts[id - 1];
            return new Cursor(name);
        }

        sealed partial class Cursor : Java.Lang.Object, ICursor
        {
            readonly string _displayName;

            public Cursor(string displayName) { _displayName = displayName; }

            public bool MoveToFirst() => _displayName != null;
            public string GetString(int columnIndex) => _displayName ?? throw new System.InvalidOperationException("The cursor is empty");
            public int GetColumnIndexOrThrow(string columnName) =>
                columnName == ContactsContract.Data.InterfaceConsts.DisplayName ? 0 : throw new System.ArgumentException("column '" + columnName + "' does not exist");
        }
    }
}
