/*
 * Maps an integer to Android view visibility for MvvmCross bindings: -1 hides the view as Gone,
 * any other value shows it.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
    public class DefaultTimeStringValueToVisiblityConverter : MvxValueConverter<int, ViewStates>
    {
        protected override ViewStates Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // Gone also frees the view's layout space, not just hides it.
            if (value == -1)
                return ViewStates.Gone;

            return ViewStates.Visible;
        }
    }
}
