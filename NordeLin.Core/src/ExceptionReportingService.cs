using System;
using MvvmCross.Platform;
using QuasaDex.Misc.Core.Alerts;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    /// <summary>
    /// Logs each failure and, unless told otherwise, shows its localized texts in an alert.
    /// Failures that are no GeneralException are shown with the general texts.
    /// </summary>
    public class ExceptionReportingService : IExceptionReportingService
    {
        private readonly INMAlertService _alertService;

        public ExceptionReportingService(INMAlertService alertService)
        {
            _alertService = alertService;
        }

        public void ReportException(Exception exception, bool shouldShowAlert = true)
        {
            Mvx.Error("Exception reported: {0}", exception);
            var generalException = exception as GeneralException ?? new GeneralException();
            if (shouldShowAlert && !generalException.ShouldNeverBeShownAsAlert)
            {
                _alertService.ShowInfoAlert(generalException.AlertTitle, generalException.AlertMessage, NMResources.GetString("common_ok"));
            }
        }
    }
}
