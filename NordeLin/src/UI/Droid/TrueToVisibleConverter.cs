/*
 * Maps a bound bool to an Android view state, showing the view on true and hiding it on false.
 */
using MvvmCross.Platform.Converters;
using System;
using Android.Views;
using System.Globalization;

namespace NordeLin.UI.Droid
{
	public class TrueToVisibleConverter : MvxValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool value, System.Type targetType, object parameter, CultureInfo culture)
		{
			if (!value)
			{
				// Only the exact string "invisible" keeps layout space when hidden; anything else
				// collapses the view.
				if (parameter != null && parameter.Equals("invisible"))
				{
					return ViewStates.Invisible;
				}
				else {
                    return ViewStates.Gone;
                }
			}
            return ViewStates.Visible;
		}
	}
}
