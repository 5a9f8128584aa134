/*
 * Maps a sharing item to a view visibility. The converter parameter picks which kind of item,
 * switch or time, makes the view visible.
 */
using Android.Views;
using NordeLin.Core;
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace NordeLin.UI.Droid
{
	public class SharingItemTypeConverter : MvxValueConverter<EditSharingRightsViewModel.EditSharingItem, ViewStates>
	{
		const string SwitchParameter = "switch";
		const string TimeParameter = "time";

		protected override ViewStates Convert(EditSharingRightsViewModel.EditSharingItem value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter.Equals(SwitchParameter))
			{
				// The type must match exactly, so a subclass of SwitchSharingItem yields Gone.
				if (value.GetType() == typeof(EditSharingRightsViewModel.SwitchSharingItem))
					return ViewStates.Visible;
				else
					return ViewStates.Gone;
			}
			else if (parameter.Equals(TimeParameter))
			{
				if (value.GetType() == typeof(EditSharingRightsViewModel.TimeSharingItem))
					return ViewStates.Visible;
				else
					return ViewStates.Gone;
			}
			// Any parameter other than "switch" or "time" hides the view.
			return ViewStates.Gone;
		}
	}
}
