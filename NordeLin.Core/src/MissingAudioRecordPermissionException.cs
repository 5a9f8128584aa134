/*
 * Signals a missing audio recording permission. The title uses a generic missing-permission key,
 * while the debug message and the alert message read the same specific resource key.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class MissingAudioRecordPermissionException : GeneralException
	{
		public MissingAudioRecordPermissionException()
		{
		}


        public override string DebugMessage => NMResources.GetString("missing_audio_record_permission_exception_alert_message");
		public override string ExceptionName => "a missing AudioRecord permission exception";
		public override string AlertTitle => NMResources.GetString("missing_permission_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("missing_audio_record_permission_exception_alert_message");
	}
}
