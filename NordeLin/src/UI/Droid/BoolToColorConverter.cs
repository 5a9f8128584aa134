/*
 * Maps a bool to an Android color value. The converter parameter holds two color resource names,
 * and the chosen name is resolved through the app's resources.
 */
using System;
using Android.App;
using AndroidX.Core.Content;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
    public class BoolToColorConverter : MvxValueConverter<bool, int>
    {
        const char Separator = '|';

        protected override int Convert(bool value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Stays -1 when the parameter is null or empty, or does not split into exactly two
            // names.
            int returnColor = -1;
            string colorNames = (string)parameter;
            if (!string.IsNullOrEmpty(colorNames))
            {
                string[] colorString = colorNames.Split(Separator);
                if (colorString != null && colorString.Length == 2)
                {
                    // The first name is for true and the second for false; with parameter
                    // "accent|muted" and value false, "muted" is looked up.
                    string colorToConvert = value ? colorString[0] : colorString[1];
                    Android.Content.Context appContext = Application.Context;
                    // The name is looked up among the color resources of the application's own
                    // package, and the resource id is then turned into a color int.
                    returnColor = ContextCompat.GetColor(appContext, appContext.Resources.GetIdentifier(colorToConvert, "color", appContext.PackageName));
                }
            }
            return returnColor;
        }
    }
}
