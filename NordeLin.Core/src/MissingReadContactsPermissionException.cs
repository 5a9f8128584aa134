/*
 * An exception that reports a missing read-contacts permission, supplying localized alert text and
 * a fixed name for the shared GeneralException handling.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class MissingReadContactsPermissionException : GeneralException
    {
        #region Properties

        /// <summary>
        /// The debug message uses the same resource key as AlertMessage, so both return identical
        /// localized text.
        /// </summary>
        public override string DebugMessage
        {
            get
            {
                return NMResources.GetString("missing_read_contacts_permission_exception_alert_message");
            }
        }

        public override string ExceptionName
        {
            get
            {
                // Fixed English text, not taken from resources, unlike the other three properties.
                return "a missing ReadContacts permission exception";
            }
        }

        public override string AlertTitle
        {
            get
            {
                // Shares a general permission alert title key with the other missing-permission
                // exceptions.
                return NMResources.GetString("missing_permission_exception_alert_title");
            }
        }

        public override string AlertMessage
        {
            get
            {
                return NMResources.GetString("missing_read_contacts_permission_exception_alert_message");
            }
        }

        #endregion
    }
}
