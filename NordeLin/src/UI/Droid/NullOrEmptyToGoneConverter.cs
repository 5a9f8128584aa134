/*
 * Binding converter that hides a view when its string is null, empty or whitespace and shows it
 * otherwise.
 */
using System;
using System.Globalization;
using Android.Views;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
    public class NullOrEmptyToGoneConverter : MvxValueConverter<string, ViewStates>
    {
        protected override ViewStates Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, "  " gives Gone, while "a" gives Visible.
            return string.IsNullOrWhiteSpace(value) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
