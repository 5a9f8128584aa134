/*
 * Signals that in-app billing is unavailable. The alert title and message are localized from
 * resources, while the debug message and exception name are fixed English literals rather than
 * lookups.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InAppPurchasesNotAvaiableException : GeneralException
	{
        public InAppPurchasesNotAvaiableException()
        {
        }

		public override string DebugMessage => "In-app billing not available";

		public override string ExceptionName => "InAppPurchasesNotAvaiableException";
		public override string AlertTitle => NMResources.GetString("subscription_inapppayment_not_available_alert_title");
		public override string AlertMessage => NMResources.GetString("subscription_inapppayment_not_available_alert_message");
    }

}
