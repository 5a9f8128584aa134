/*
 * Carries the status code of a failed media tunnel creation and exposes it only through the debug
 * text. The title and message come from resource keys under the audio back prefix.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class CameraMediaTunnelCreationException : GeneralException
	{
		public CameraMediaTunnelCreationException(string statusCode)
		{
			StatusCode = statusCode;
		}


		public string StatusCode { get; private set; }


		public override string AlertTitle => NMResources.GetString("camera_audio_back_media_tunnel_creation_exception_alert_title");
		public override string ExceptionName => "a media tunnel creation exception";
		public override string AlertMessage => NMResources.GetString("camera_audio_back_media_tunnel_creation_exception_alert_message");
		/// <summary>
		/// The status code is kept as a string and passed as the only format argument.
		/// </summary>
		public override string DebugMessage => string.Format(NMResources.GetString("camera_audio_back_media_tunnel_creation_exception_alert_debug_message"), StatusCode);

	}
}
