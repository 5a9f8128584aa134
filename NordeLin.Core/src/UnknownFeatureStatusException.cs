/*
 * Wraps an HTTP response reporting an unknown feature status. It stores nothing extra and
 * overrides only the name and the localized alert title and message.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnknownFeatureStatusException : GeneralHttpRequestException
	{
		public UnknownFeatureStatusException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a unknown feature status exception";
		public override string AlertTitle => NMResources.GetString("unknown_feature_status_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unknown_feature_status_exception_alert_message");

	}
}
