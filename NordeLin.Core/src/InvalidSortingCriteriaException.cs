/*
 * Wraps an HTTP response that rejected the sorting criteria. It stores nothing beyond the base URL
 * and status code and overrides only the name and the localized alert strings.
 */
using System.Net.Http;
using System.Text;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InvalidSortingCriteriaException : GeneralHttpRequestException
	{
		public InvalidSortingCriteriaException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a invalid sorting criteria exception";
		public override string AlertTitle => NMResources.GetString("invalid_sorting_criteria_exception_alert_title");
		public override string AlertMessage => NMResources.GetString("invalid_sorting_criteria_exception_alert_message");
	}
}
