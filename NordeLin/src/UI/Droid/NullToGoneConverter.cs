/*
 * Binding converter that sets a view to Gone, taking no layout space, when its bound string is
 * null, and to Visible otherwise.
 */
using Android.Views;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
    public class NullToGoneConverter : MvxValueConverter<string, ViewStates>
    {
        protected override ViewStates Convert(string value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return ViewStates.Gone;
            }
            else
            {
                // An empty string is not null, so it still shows the view.
                return ViewStates.Visible;
            }
        }
    }
}
