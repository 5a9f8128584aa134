/*
 * Reports that the MAC string obtained from Rcp differs from the one in the camera certificate. It
 * keeps the camera URL and both MAC strings so the debug text can show them side by side.
 */
using System;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class CameraMacDoesNotMatchCertificateException : GeneralException
	{
        public CameraMacDoesNotMatchCertificateException(Uri cameraBaseUrl, string cameraMacFromRcp, string cameraMacFromCertificate)
        {
            CameraBaseUrl = cameraBaseUrl;
            CameraMacFromRcp = cameraMacFromRcp;
            CameraMacFromCertificate = cameraMacFromCertificate;
        }

        public Uri CameraBaseUrl { get; private set; }
        public string CameraMacFromRcp { get; private set; }
        public string CameraMacFromCertificate { get; private set; }


		public override string ExceptionName => "a camera mac does not match certificate exception";
		public override string AlertTitle => NMResources.GetString("camera_mac_does_not_match_certificate_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("camera_mac_does_not_match_certificate_exception_alert_message");

		/// <summary>
		/// Fills the localized format string with the URL host, the Rcp MAC and the certificate
		/// MAC, in that order. CameraBaseUrl must be non-null when this is read, because Host is
		/// accessed directly.
		/// </summary>
		public override string DebugMessage => string.Format(NMResources.GetString("camera_mac_does_not_match_certificate_exception_alert_debug_message"), CameraBaseUrl.Host, CameraMacFromRcp, CameraMacFromCertificate);
    }
}
