/*
 * Supplies the localized texts for an alert that turns the camera back on: a title, a cancel label
 * and a single other button, read from NMResources on each access, with no index-to-option
 * mapping.
 */
using QuasaDex.Resources.Core;
using System.Text;

namespace NordeLin.Core
{
    public class CameraEnabledAlert : Alert
    {
        public CameraEnabledAlert() { }

        public override string Title
        {
            get
            {
                return NMResources.GetString("EnableCameraAlertTitle");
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
                // The destructive title is an empty string rather than null.
                return string.Empty;
            }
        }

        public override string[] OtherButtonTitles
        {
            get
            {
                return new string[] { NMResources.GetString("EnableCameraAlertButtonTitle") };
            }
        }
    }
}
