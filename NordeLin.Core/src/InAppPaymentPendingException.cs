/*
 * Signals that an in-app payment is still pending. It declares no constructor, so it uses the
 * implicit default one, and its debug text is a fixed English literal.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	public class InAppPaymentPendingException : GeneralException
	{
		public override string DebugMessage => "Transaction in pending state";
		public override string ExceptionName => "InAppPaymentPendingException";
		public override string AlertTitle => NMResources.GetString("subscription_inapppayment_purchase_pending_title");
		public override string AlertMessage => NMResources.GetString("subscription_inapppayment_purchase_pending_message");
	}
}
