/*
 * Supplies the localized texts for an alert that switches the camera off: a title, a cancel label,
 * a destructive label and three other labels. Each text is fetched from NMResources every time it
 * is read. A caller shows these texts and then passes the chosen button's index to
 * GetCameraOffTimeOptionForButtonIndex to learn how long the camera stays off.
 */
using QuasaDex.Resources.Core;
using System.Text;

namespace NordeLin.Core
{
    public class CameraDisabledAlert : Alert
    {
        public CameraDisabledAlert() { }

        public override string Title
        {
            get
            {
                return NMResources.GetString("DisableCameraAlertTitle");
            }
        }

        public override string CancelButtonTitle
        {
            get
            {
                return NMResources.GetString("Cancel");
            }
        }
        public override string DestructiveButtonTitle
        {
            get
            {
                return NMResources.GetString("DisableNotificationsAlertButtonTextForever");
            }
        }

        public override string[] OtherButtonTitles
        {
            get
            {
                // The order matters: GetCameraOffTimeOptionForButtonIndex maps positions 0, 1 and
                // 2 to three hours, tonight and tomorrow morning.
                return new string[] { NMResources.GetString("DisableNotificationsAlertButtonText3Hours"), NMResources.GetString("DisableNotificationsAlertButtonTextUntilTodayEvening"), NMResources.GetString("DisableNotificationsAlertButtonTextUntilTomorrowMorning") };
            }
        }

        public CameraOffTimeOption GetCameraOffTimeOptionForButtonIndex(int buttonIndex)
        {
            switch (buttonIndex)
            {
                case 0:
                    return CameraOffTimeOption.OffForNextThreeHours;
                case 1:
                    return CameraOffTimeOption.OffUntilTonight;
                case 2:
                    return CameraOffTimeOption.OffUntilTomorrowMorning;
                case 3:
                    return CameraOffTimeOption.Always;
            }
            // Index 3 and any unmatched value, such as -1 or 7, end up as Always.
            return CameraOffTimeOption.Always;
        }
    }
}
