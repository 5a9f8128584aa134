/*
 * Decides the app's first screen. When started, it asks the terms-and-conditions service whether
 * the user accepted the latest terms, then shows the camera list or the terms screen. Any failure
 * of the check is passed to the exception reporting service, and then no screen is opened.
 */
using System;

namespace NordeLin.Core
{
    /// <summary>
    /// The first screen of the app: opens the terms and conditions while the latest ones are not
    /// accepted, else the camera list.
    /// </summary>
    public class SplashViewModel : RALRAREXViewModel
    {
        private readonly ITermsAndConditionsProcessService _termsAndConditionsProcessService;
        private readonly INMDeviceCultureInfoService _deviceCultureInfoService;
        private readonly IExceptionReportingService _exceptionReportingService;

        public SplashViewModel(ITermsAndConditionsProcessService termsAndConditionsProcessService, INMDeviceCultureInfoService deviceCultureInfoService, IExceptionReportingService exceptionReportingService)
        {
            _termsAndConditionsProcessService = termsAndConditionsProcessService;
            _deviceCultureInfoService = deviceCultureInfoService;
            _exceptionReportingService = exceptionReportingService;
        }

        /// <summary>
        /// Start is async void, so no caller awaits it. The try/catch below is therefore the only
        /// place where a failed check gets handled.
        /// </summary>
        public override async void Start()
        {
            // Runs the base view model's start before the backend check is awaited.
            base.Start();
            try
            {
                if (await _termsAndConditionsProcessService.HasUserAcceptedLatestTermsAndConditions())
                {
                    ShowViewModel<CameraListViewModel>();
                }
                else
                {
                    // Following MvvmCross, the anonymous object's languageId becomes the parameter
                    // of SettingsTermsAndConditionsViewModel.Init. The other Init flags keep their
                    // defaults, so the accept and decline buttons stay visible.
                    ShowViewModel<SettingsTermsAndConditionsViewModel>(new { languageId = _deviceCultureInfoService.DeviceLanguage });
                }
            }
            catch (Exception ex)
            {
                // With the default shouldShowAlert, the user is shown the failure.
                _exceptionReportingService.ReportException(ex);
            }
        }
    }
}
