/*
 * Maps a bound bool to an Android view state, hiding the view on true and showing it on false.
 */
using MvvmCross.Platform.Converters;
using System;
using Android.Views;
using System.Globalization;


namespace NordeLin.UI.Droid
{
	public class TrueToGoneConverter : MvxValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool value, System.Type targetType, object parameter, CultureInfo culture)
		{
			if (value)
            {
                // Only the exact string "invisible" keeps the hidden view's layout space; any
                // other parameter, null included, removes it from layout.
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
