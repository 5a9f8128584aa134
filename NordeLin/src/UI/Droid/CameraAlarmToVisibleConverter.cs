/*
 * Binding converter from an intrusion system state to a view visibility. It ignores the value and
 * always returns Visible.
 */
using Android.Views;
using MvvmCross.Platform.Converters;
using NordeLin.Core;

namespace NordeLin.UI.Droid {
    public class CameraAlarmToVisibleConverter : MvxValueConverter<CameraAlarmIntrusionSystem, ViewStates> {
        protected override ViewStates Convert(CameraAlarmIntrusionSystem value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture){
            return ViewStates.Visible;
        }
    }
}
