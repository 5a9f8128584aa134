/*
 * Friend detail row that holds a time-limit toggle, an end time with its minimum and two commands,
 * and turns EndTime into localized date and time captions that are recomputed on every read.
 */
using System;
using NordeLin.Core;
using NordeLin.Library.Core;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class FriendDetailDateAndTimeViewItem : IViewItem
	{
		public string Title { get; set; }
		public bool ShouldShowToggleTimeLimitedOption { get; set; }

		public bool IsOn { get; set; }

		public DateTime EndTime { get; set; }

		public DateTime MinimumTime { get; set; }

		///<summary>
		/// Retrieves the current end date for the display.
		/// </summary>
		public string EndDateText {
			get {
				// An unset EndTime yields empty captions instead of a formatted DateTime default
				// value.
				if (EndTime == default(DateTime)) {
					return "";
				}
				string dateString = NMResources.GetString ("friend_detail_date_label");
				DateTime localEndTime = DateTimeConverter.ConvertUnspecifiedDateTimeToLocalTimeWithIdenticalValues (EndTime);
				// Fills the resource format with the abbreviated weekday, two-digit day, a dot,
				// the abbreviated month and the four-digit year, using the current culture.
				return string.Format (dateString, localEndTime.ToString ("ddd, dd. MMM yyyy"));
			}
		}

		///<summary>
		/// Retrieve the current end time for the display.
		/// </summary>
		public string EndTimeText {
			get {
				if (EndTime == default(DateTime)) {
					return "";
				}
				string timeString = NMResources.GetString ("friend_detail_time_label");
				DateTime localEndTime = DateTimeConverter.ConvertUnspecifiedDateTimeToLocalTimeWithIdenticalValues (EndTime);
				// Uses the 24-hour clock, so 2:15 PM becomes 14:15.
				return string.Format (timeString, localEndTime.ToString ("HH:mm"));
			}
		}

		public IMvxCommand ChangeEndTimeCommand { get; set; }

		public IMvxCommand ToggleIsOnCommand { get; set; }
	}
}
