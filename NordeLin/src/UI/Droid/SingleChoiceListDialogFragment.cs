/*
 * Builds an alert dialog holding the title and the cancel button, and OnCreateView supplies the
 * rows shown in it. A row tap raises ItemSelected with that row's zero-based index and then closes
 * the dialog. The cancel button and OnCancel both raise Canceled.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;

namespace NordeLin.UI.Droid
{
	/// <summary>
	/// An action sheet: a title, one row per choice and a cancel button. Picking a row reports its
	/// position; the cancel button, back or a tap outside report a cancel.
	/// </summary>
	public class SingleChoiceListDialogFragment : DialogFragment
	{
		private string _title;
		private string[] _items;
		private string _cancelButtonTitle;

		public event EventHandler<SingleChoiceItemSelectedEventArgs> ItemSelected;
		public event EventHandler Canceled;

		/// <summary>
		/// The three fields are set only here. A fragment made any other way has a null _items, and
		/// OnCreateView throws when it reads _items.Length.
		/// </summary>
		public static SingleChoiceListDialogFragment CreateFragment(string title, string[] items, string cancelButtonTitle)
		{
			return new SingleChoiceListDialogFragment { _title = title, _items = items, _cancelButtonTitle = cancelButtonTitle };
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			return new AlertDialog.Builder(Activity)
				.SetTitle(_title)
				.SetNegativeButton(_cancelButtonTitle, (sender, e) => Canceled?.Invoke(this, EventArgs.Empty))
				.Create();
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var list = new LinearLayout(Activity) { Orientation = Orientation.Vertical };
			for (int i = 0; i < _items.Length; i++)
			{
				// This copy is needed because the for variable is one variable shared by every
				// pass. Without it, each row's handler would report _items.Length. With three
				// rows, the last row reports 2.
				var position = i;
				var row = new TextView(Activity) { Text = _items[i] };
				row.Click += (sender, e) =>
				{
					ItemSelected?.Invoke(this, new SingleChoiceItemSelectedEventArgs(position));
					// Handlers of ItemSelected run before the dialog closes.
					Dismiss();
				};
				list.AddView(row);
			}
			return list;
		}

		public override void OnCancel(IDialogInterface dialog)
		{
			base.OnCancel(dialog);
			Canceled?.Invoke(this, EventArgs.Empty);
		}
	}
}
