/*
 * An exception that reports a missing write-external-storage permission, overriding the
 * GeneralException text properties with localized resource strings.
 */
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class MissingWriteExternalStoragePermissionException : GeneralException
    {
        #region Properties

        public override string DebugMessage
        {
            get
            {
                // Uses the same resource key as AlertMessage, so the debug message matches the
                // user-facing text.
                return NMResources.GetString("missing_write_external_storage_permission_exception_alert_message");
            }
        }

        public override string ExceptionName
        {
            get
            {
                // Fixed English text; only this property is not looked up in the resources.
                return "a missing Write External Storage permission exception";
            }
        }

        public override string AlertTitle
        {
            get
            {
                // Uses the same title resource key as the read-contacts permission exception, so
                // both show one shared heading.
                return NMResources.GetString("missing_permission_exception_alert_title");
            }
        }

        public override string AlertMessage
        {
            get
            {
                return NMResources.GetString("missing_write_external_storage_permission_exception_alert_message");
            }
        }

        #endregion
    }
}
