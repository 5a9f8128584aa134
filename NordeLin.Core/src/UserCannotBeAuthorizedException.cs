/*
 * An exception that reports a user who cannot be authorized, with localized alert text and a flag
 * that opts it out of alerts.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class UserCannotBeAuthorizedException : GeneralException
    {
        #region Properties

        public override string DebugMessage
        {
            get
            {
                // Returns the localized alert message, so debug output and user text cannot drift
                // apart.
                return AlertMessage;
            }
        }

        public override string ExceptionName
        {
            get
            {
                // Fixed English name, not looked up in the resources.
                return "an user cannot be authorized exception";
            }
        }

        public override bool ShouldNeverBeShownAsAlert
        {
            get
            {
                // Returns true for every instance, while the title and message below are still
                // supplied for any code that reads them.
                return true;
            }
        }

        public override string AlertTitle
        {
            get
            {
                // Both alert strings come from resource keys specific to this exception.
                return NMResources.GetString("user_cannot_be_authorized_exception_alert_title");
            }
        }

        public override string AlertMessage
        {
            get
            {
                return NMResources.GetString("user_cannot_be_authorized_exception_alert_message");
            }
        }

        #endregion
    }
}
