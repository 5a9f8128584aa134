using System;

namespace NordeLin.Core
{
    /// <summary>
    /// Reports a failure: logs it and, unless told otherwise, shows it to the user.
    /// </summary>
    public interface IExceptionReportingService
    {
        void ReportException(Exception exception, bool shouldShowAlert = true);
    }
}
