/*
 * Binding converter that marks an intrusion system state as selected: ArmAway and ArmStay give
 * true.
 */
using MvvmCross.Platform.Converters;
using NordeLin.Core;

namespace NordeLin.UI.Droid {
    public class CameraAlarmIntrusionToSelectedConverter : MvxValueConverter<CameraAlarmIntrusionSystem, bool> {
        protected override bool Convert(CameraAlarmIntrusionSystem value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture){
            // Any other value gives false, including numbers that no enum member defines.
            if(value == CameraAlarmIntrusionSystem.ArmAway || value == CameraAlarmIntrusionSystem.ArmStay)
                return true;
            else
                return false;
        }
    }
}
