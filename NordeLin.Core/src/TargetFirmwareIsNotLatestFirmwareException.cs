/*
 * Wraps an HTTP response reporting that the target firmware is not the latest firmware. It adds no
 * fields and keeps the base debug format, overriding only the name and localized alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class TargetFirmwareIsNotLatestFirmwareException : GeneralHttpRequestException
	{
        public TargetFirmwareIsNotLatestFirmwareException(HttpResponseMessage responseMessage) : base(responseMessage)
        {
        }


		public override string ExceptionName => "a target firmware is not latest firmware exception";
		public override string AlertTitle => NMResources.GetString("target_firmware_is_not_latest_firmware_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("target_firmware_is_not_latest_firmware_exception_alert_message");
    }

}
