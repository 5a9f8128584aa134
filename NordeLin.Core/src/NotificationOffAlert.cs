/*
 * Supplies the localized texts for an alert that switches notifications off, with a title that
 * depends on the device platform. The other texts are a cancel label, a destructive label and
 * three other labels, all read from NMResources on each access. A caller shows these texts and
 * then passes the chosen button's index to GetNotificationOffTimeOptionForButtonIndex to get how
 * long notifications stay off.
 */
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;
using System.Text;

namespace NordeLin.Core
{
    public class NotificationOffAlert : Alert
    {
        public NotificationOffAlert() { }

        public override string Title
        {
            get
            {
                // The device info service is resolved from the MvvmCross container on every read,
                // so it must be registered before Title is used; Android gets its own title key.
                var nmPlatform = MvvmCross.Platform.Mvx.Resolve<INMDeviceInfoService>().Platform;
                if (nmPlatform == NMPlatform.Android)
                {
                    return NMResources.GetString("DisableNotificationsAlertTitleDroid");
                }
                else
                {
                    return NMResources.GetString("DisableNotificationsAlertTitle");
                }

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
                // Positions 0, 1 and 2 here match cases 0, 1 and 2 of
                // GetNotificationOffTimeOptionForButtonIndex.
                return new string[] { NMResources.GetString("DisableNotificationsAlertButtonText3Hours"), NMResources.GetString("DisableNotificationsAlertButtonTextUntilTodayEvening"), NMResources.GetString("DisableNotificationsAlertButtonTextUntilTomorrowMorning") };
            }
        }

        public NotificationOffTimeOption GetNotificationOffTimeOptionForButtonIndex(int buttonIndex)
        {
            switch (buttonIndex)
            {
                case 0:
                    return NotificationOffTimeOption.OffForNextThreeHours;
                case 1:
                    return NotificationOffTimeOption.OffUntilTonight;
                case 2:
                    return NotificationOffTimeOption.OffUntilTomorrowMorning;
                case 3:
                    return NotificationOffTimeOption.Always;
            }
            // Index 3 and every other value, such as -1 or 5, give Always.
            return NotificationOffTimeOption.Always;
        }
    }
}
