/*
 * Builds the widget's item list, one item per camera, from the newest event held locally for that
 * camera. A request either reads the current local camera and event stores directly, or first
 * reloads both from the backend and then builds from the refreshed stores. Reloads run under a
 * named request key, so pending loads can be cancelled through CancelAllRequests. IsDataCached
 * lets callers decide whether local data is enough before asking for a reload.
 */
using NordeLin.Core;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    public class WidgetEventListProcessService : AbstractWidgetProcessService, IWidgetEventListProcessService
    {
        private const string GetEventsRequestKey = "GetEventsRequestKey";
        private readonly IEventProcessService _eventProcessService;
        private readonly IEventDataService _eventDataService;

        public WidgetEventListProcessService(IExceptionReportingService exceptionReportingService,
            ICameraProcessService cameraProcessService,
            ICameraDataService cameraDataService,
            IEventProcessService eventProcessService,
            IEventDataService eventDataService) : base(exceptionReportingService, cameraProcessService, cameraDataService)
        {
            _eventProcessService = eventProcessService;
            _eventDataService = eventDataService;
        }

        public bool IsDataCached
        {
            get
            {
                var events = GetLocalEvents();
                var cameras = GetLocalCameras();

                // Both stores must be non-empty, so cameras without events, or events without
                // cameras, count as not cached.
                return events != null && events.Count > 0 && cameras != null && cameras.Count > 0;
            }
        }

        public async Task<IList<WidgetEventListItem>> GetWidgetEventListItems(bool fromMemoryCache)
        {
            if (!fromMemoryCache)
            {
                // The two backend loads run concurrently, and the items are built from local data
                // only afterwards, so the result reflects whatever the loads stored.
                return await EnsureCancellationNotRequested(
                    GetEventsRequestKey,
                    Task.WhenAll(_cameraProcessService.LoadCamerasFromBackend(), _eventProcessService.LoadEventsFromBackend()),
                    ConstructWidgetEventListItemFromLocalData
                );
            }

            return ConstructWidgetEventListItemFromLocalData();
        }

        public void CancelAllRequests()
        {
            CancelAllTokenSources();
        }

        private async Task<IList<Event>> GetRemoteEvents()
        {
            await _eventProcessService.LoadEventsFromBackend();
            return GetLocalEvents();
        }

        private IList<Camera> GetLocalCameras()
        {
            return _cameraDataService.Cameras;
        }

        private IList<Event> GetLocalEvents()
        {
            return _eventDataService.Events;
        }

        private IList<WidgetEventListItem> ConstructWidgetEventListItemFromLocalData()
        {
            var result = new List<WidgetEventListItem>();
            var cameras = _cameraDataService.Cameras;
            var events = _eventDataService.Events;

            // If either store is null or empty, the result is an empty list, not null.
            if (cameras != null && cameras.Count > 0 && events != null && events.Count > 0)
            {
                foreach (var camera in cameras)
                {
                    // Picks the newest event per camera by local time; for example, events at
                    // 09:00 and 11:30 yield the 11:30 one.
                    var lastEvent = _eventDataService.GetEvents(camera.CameraId)
                                                     .OrderByDescending(k => k.Time.ToLocalTime())
                                                     .FirstOrDefault();

                    var unseenEventsCount = _eventDataService.GetUnseenEventsTotal(camera.CameraId);
                    // Cameras with no events produce no item, so the list can be shorter than the
                    // camera list.
                    if (lastEvent != null)
                    {
                        result.Add(WidgetEventListItem.FromEvent(lastEvent, unseenEventsCount));
                    }
                }
            }

            return result;
        }
    }
}
