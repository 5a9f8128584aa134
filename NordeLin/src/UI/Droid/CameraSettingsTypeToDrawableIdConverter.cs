/*
 * MvvmCross value converter type from a camera settings entry view item to an int.
 */
using NordeLin.Core;
using MvvmCross.Platform.Converters;

namespace NordeLin.UI.Droid
{
    public class CameraSettingsTypeToDrawableIdConverter : MvxValueConverter<CameraSettingsEntryViewItem, int>
    {
    }
}
