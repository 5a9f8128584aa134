using System;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// Base of the app's own exceptions: each one names itself and brings the localized texts of
    /// the alert that reports it.
    /// </summary>
    public class GeneralException : Exception
    {
        public virtual string DebugMessage => AlertMessage;
        public virtual string ExceptionName => "a general exception";
        public virtual string AlertTitle => NMResources.GetString("general_exception_alert_title");
        public virtual string AlertMessage => NMResources.GetString("general_exception_alert_message");

        /// <summary>
        /// True for failures that are only reported, never shown to the user.
        /// </summary>
        public virtual bool ShouldNeverBeShownAsAlert => false;
    }
}
