/*
 * Wraps an HTTP response reporting unknown terms and conditions. Like the other HTTP exceptions
 * here, it overrides only the name and the localized alert strings and inherits the debug message.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class UnknownTermsAndConditionsException : GeneralHttpRequestException
	{
		public UnknownTermsAndConditionsException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a unknown terms and conditions exception";
		public override string AlertTitle => NMResources.GetString("unknown_terms_and_conditions_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("unknown_terms_and_conditions_exception_alert_message");
	}
}
