using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// No route to the camera: no credentials with a URL for it, locally or through the cloud.
    /// </summary>
    public class CameraUrlNotAvailableException : GeneralException
    {
        public override string ExceptionName => "a camera URL not available exception";
        public override string AlertTitle => NMResources.GetString("camera_url_not_available_exception_alert_title");
        public override string AlertMessage => NMResources.GetString("camera_url_not_available_exception_alert_message");
    }
}
