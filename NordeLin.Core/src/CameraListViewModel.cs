/*
 * Fills an observable list of camera rows when the view model starts. The process service first
 * loads the cameras from the backend into the shared camera data service, and the rows are then
 * updated from that data. Any failure goes to the exception reporting service.
 */
using System;
using System.Collections.ObjectModel;

namespace NordeLin.Core
{
    /// <summary>
    /// The list of the user's cameras, as the backend has them.
    /// </summary>
    public class CameraListViewModel : RALRAREXViewModel
    {
        private readonly ICameraProcessService _cameraProcessService;
        private readonly ICameraDataService _cameraDataService;
        private readonly IExceptionReportingService _exceptionReportingService;

        public CameraListViewModel(ICameraProcessService cameraProcessService, ICameraDataService cameraDataService, IExceptionReportingService exceptionReportingService)
        {
            _cameraProcessService = cameraProcessService;
            _cameraDataService = cameraDataService;
            _exceptionReportingService = exceptionReportingService;
        }

        public ObservableCollection<CameraListViewItem> Cameras { get; } = new ObservableCollection<CameraListViewItem>();

        /// <summary>
        /// Errors are caught inside because an async void method gives the caller no task through
        /// which to observe them.
        /// </summary>
        public override async void Start()
        {
            base.Start();
            try
            {
                await _cameraProcessService.LoadCamerasFromBackend();
                Cameras.UpdateFromNewCameraList(_cameraDataService.Cameras);
            }
            catch (Exception ex)
            {
                _exceptionReportingService.ReportException(ex);
            }
        }
    }
}
