/*
 * Implements IWidgetService by forwarding each refresh request to the static start methods of the
 * camera-list and event-list widget update services. These calls pass the application context,
 * which is resolved through MvvmCross.
 */
using NordeLin.Core;
using MvvmCross;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using System;

namespace NordeLin.UI.Droid
{
    public class WidgetService : IWidgetService
    {
        /// <summary>
        /// The application context is resolved from the MvvmCross container on every access rather
        /// than cached.
        /// </summary>
        private Android.Content.Context AppContext
        {
            get { return Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext; }
        }

        public void RefreshWidgets()
        {
            // Starts the camera widget refresh first, then the event widget refresh.
            RefreshCamerasWidget();
            RefreshEventsWidget();
        }

        public void RefreshCamerasWidget()
        {
            WidgetCameraListUpdateService.StartRefetch(AppContext);
        }

        public void RefreshEventsWidget()
        {
            WidgetEventListUpdateService.StartRefetch(AppContext);
        }

        public void RefreshCamera(string cameraId, bool forceRefreshImage)
        {
            // Passes the camera id and the force-image flag through unchanged.
            WidgetCameraListUpdateService.StartRefreshCamera(AppContext, cameraId, forceRefreshImage);
        }

        public void RefreshEvent(string eventId, bool forceRefreshImage)
        {
            WidgetEventListUpdateService.StartRefreshEvent(AppContext, eventId, forceRefreshImage);
        }
    }
}
