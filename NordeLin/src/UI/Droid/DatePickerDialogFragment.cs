/*
 * Shows an Android date picker dialog that opens on today's date and re-raises the date the user
 * sets as PickerHasDateSet, with the DatePicker view as sender.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;

namespace NordeLin.UI.Droid
{
    public class DatePickerDialogFragment : DialogFragment,
                                            DatePickerDialog.IOnDateSetListener
    {

        public event EventHandler<DatePickerEventArgs> PickerHasDateSet;

		public class DatePickerEventArgs : EventArgs
		{

            public DatePickerEventArgs(int year, int month, int day)
            {
                Year = year;
                Month = month;
                Day = day;
            }

            public int Year
            {
                get;
                private set;
            }

            public int Month
            {
                get;
                private set;
            }

            public int Day
            {
                get;
                private set;
            }
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{

            // DatePickerDialog takes a zero-based month, so DateTime's 1–12 month is shifted down
            // by one; in March it passes 2.
            return new DatePickerDialog(Activity, this, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
		}

		public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
		{
			// monthOfYear is passed on unshifted, so the event's Month is zero-based as well.
			this.PickerHasDateSet?.Invoke(view, new DatePickerEventArgs(year, monthOfYear, dayOfMonth));
		}
    }


}
