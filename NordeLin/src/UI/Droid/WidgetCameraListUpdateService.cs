/*
 * Declared with the job-service bind permission, this service loads the camera list for the
 * widget, turns it into rows and carries out the actions sent back by widget taps. The static
 * Prepare and Start methods pack a camera id and a boolean into a Bundle under CameraIdKey and
 * ValueKey, tagged with a CameraWidgetUpdateAction name. ExecuteActionWithUserLoggedIn parses that
 * name back and dispatches it. Each toggle reads the camera list, redraws the row with the
 * requested state at once, then calls the process service. On failure it hands HandleException a
 * callback that redraws the row from the camera. _widgetCameraListProcessService is set in
 * InitData, so InitData must run before any data load, toggle or OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using NordeLin.Core;
using MvvmCross.Platform;

namespace NordeLin.UI.Droid
{
    [Service(Permission = "android.permission.BIND_JOB_SERVICE")]
    public class WidgetCameraListUpdateService : BaseWidgetUpdateService<IList<Camera>, WidgetCameraListItem, WidgetCameraListUpdateService, WidgetCameraListRemoteViewsService>
    {
        /// <summary>
        /// Member names double as action strings: ToString builds them and Enum.TryParse reads them
        /// back, so renaming a member changes the action string inside intents.
        /// </summary>
        private enum CameraWidgetUpdateAction
        {
            OpenCameraDetail,
            SwitchCameraOnOff,
            SwitchNotificationOnOff,
            SwitchLightOnOff,
            RefreshCamera
        }

        /// <summary>
        /// These keys are shared by every action. ValueKey holds the requested on/off state for
        /// toggles and the force-image flag for RefreshCamera.
        /// </summary>
        private const string CameraIdKey = "CameraIdKey";
        private const string ValueKey = "ValueKey";

        private IWidgetCameraListProcessService _widgetCameraListProcessService;

        /// <summary>
        /// Unlike the Prepare methods, this starts the service at once instead of returning an
        /// intent for a later tap.
        /// </summary>
        public static void StartRefreshCamera(Context context, string cameraId, bool forceRefreshImage)
        {
            var extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutBoolean(ValueKey, forceRefreshImage);
            StartWithAction(context, CameraWidgetUpdateAction.RefreshCamera.ToString(), extras);
        }

        public static Intent PrepareOpenCameraDetailViewIntent(Context context, string cameraId)
        {
            var extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            return PrepareActionIntent(context, CameraWidgetUpdateAction.OpenCameraDetail.ToString(), extras);
        }

        /// <summary>
        /// on is the requested new state, not the current one; the list factory passes the negated
        /// current state.
        /// </summary>
        public static Intent PrepareSwitchCameraOnOffIntent(Context context, string cameraId, bool on)
        {
            var extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutBoolean(ValueKey, on);
            return PrepareActionIntent(context, CameraWidgetUpdateAction.SwitchCameraOnOff.ToString(), extras);
        }

        public static Intent PrepareSwitchNotificationOnOffIntent(Context context, string cameraId, bool on)
        {
            var extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutBoolean(ValueKey, on);
            return PrepareActionIntent(context, CameraWidgetUpdateAction.SwitchNotificationOnOff.ToString(), extras);
        }

        public static Intent PrepareSwitchLightOnOffIntent(Context context, string cameraId, bool on)
        {
            var extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutBoolean(ValueKey, on);
            return PrepareActionIntent(context, CameraWidgetUpdateAction.SwitchLightOnOff.ToString(), extras);
        }

        protected override Type GetProviderType()
        {
            return typeof(WidgetCameraListProvider);
        }

        protected override int GetLayoutResId()
        {
            return Resource.Layout.WidgetCameraList;
        }

        protected override int GetTextViewMessageResId()
        {
            return Resource.Id.widgetMessageTextView;
        }

        protected override int GetProgressBarResId()
        {
            return Resource.Id.widgetProgressBar;
        }

        protected override int GetListViewResId()
        {
            return Resource.Id.widgetListView;
        }

        /// <summary>
        /// The base runs first, then the process service is resolved; every later data call depends
        /// on this field.
        /// </summary>
        protected override void InitData()
        {
            base.InitData();

            _widgetCameraListProcessService = Mvx.Resolve<IWidgetCameraListProcessService>();
        }

        /// <summary>
        /// fromMemoryCache is forwarded unchanged, and every action handler here passes true.
        /// </summary>
        protected override Task<IList<Camera>> DoGetData(bool fromMemoryCache)
        {
            return _widgetCameraListProcessService.GetCameras(fromMemoryCache);
        }

        /// <summary>
        /// Keeps the order of the service's list. Select throws on null data, and IsDataEmpty
        /// treats null as empty.
        /// </summary>
        protected override IList<WidgetCameraListItem> GetListItemsFromData(IList<Camera> data)
        {
            return data
                .Select(x => WidgetCameraListItem.FromCamera(x))
                .ToList();
        }

        protected override bool IsDataEmpty(IList<Camera> data)
        {
            return data == null || data.Count == 0;
        }

        protected override bool IsDataCached()
        {
            return _widgetCameraListProcessService.IsDataCached;
        }

        public override void OnDestroy()
        {
            // After base teardown, outstanding requests of the process service are cancelled.
            base.OnDestroy();

            _widgetCameraListProcessService.CancelAllRequests();
        }

        protected override async Task<bool> ExecuteActionWithUserLoggedIn(string action, Bundle extras)
        {
            // Actions the base handles take precedence. Only unhandled names that parse as a
            // CameraWidgetUpdateAction reach the switch. Enum.TryParse also accepts numeric
            // strings, so "2" selects SwitchNotificationOnOff. Any parsed action is marked
            // handled, even when its handler found no camera. OpenCameraDetail runs directly,
            // while the others go through RefetchIfNeededThenExecuteTask.
            var handled = await base.ExecuteActionWithUserLoggedIn(action, extras);
            if (!handled && Enum.TryParse<CameraWidgetUpdateAction>(action, out CameraWidgetUpdateAction actionEnum))
            {
                switch (actionEnum)
                {
                    case CameraWidgetUpdateAction.OpenCameraDetail:
                        OpenCameraDetail(extras);
                        break;
                    case CameraWidgetUpdateAction.SwitchCameraOnOff:
                        await RefetchIfNeededThenExecuteTask(() => SwitchCameraOnOff(extras));
                        break;
                    case CameraWidgetUpdateAction.SwitchNotificationOnOff:
                        await RefetchIfNeededThenExecuteTask(() => SwitchNotificationOnOff(extras));
                        break;
                    case CameraWidgetUpdateAction.SwitchLightOnOff:
                        await RefetchIfNeededThenExecuteTask(() => SwitchLightOnOff(extras));
                        break;
                    case CameraWidgetUpdateAction.RefreshCamera:
                        await RefetchIfNeededThenExecuteTask(() => RefreshCamera(extras));
                        break;
                }

                handled = true;
            }

            return handled;
        }

        /// <summary>
        /// GeneralOfflineCameraException leads to a refetch instead of base handling, and
        /// exceptionHandler is not called on that path. Only an exception thrown by the refetch
        /// itself reaches the base, together with the callback. Being async void, this method
        /// returns to its caller at the first await.
        /// </summary>
        protected override async void HandleException(Exception ex, Action<Exception> exceptionHandler = null)
        {
            if (ex is GeneralOfflineCameraException)
            {
                try
                {
                    await Refetch();
                }
                catch (Exception newException)
                {
                    base.HandleException(newException, exceptionHandler);
                }
            }
            else
            {
                base.HandleException(ex, exceptionHandler);
            }
        }

        private void OpenCameraDetail(Bundle extras)
        {
            // A null bundle passes a null camera id onward.
            var openDetailIntent = AppWidgetUtils.PrepareOpenCameraDetailIntent(extras?.GetString(CameraIdKey));
            // NewTask is needed because the activity is started from a service rather than from an
            // activity.
            openDetailIntent.AddFlags(ActivityFlags.NewTask);
            StartActivity(openDetailIntent);
        }

        /// <summary>
        /// A null or empty list ends the action with no change.
        /// </summary>
        private async Task RefreshCamera(Bundle extras)
        {
            var data = await DoGetData(true);
            if (data == null || data.Count == 0)
            {
                return;
            }

            var cameraId = extras?.GetString(CameraIdKey);
            // The true default applies only when extras itself is null; a bundle without the key
            // yields false.
            var forceRefreshImage = extras?.GetBoolean(ValueKey) ?? true;

            // Takes the first camera whose id equals cameraId, using string Equals, which is
            // ordinal and case-sensitive.
            var camera = data.Where(x => x.CameraId.Equals(cameraId)).FirstOrDefault();
            if (camera != null)
            {
                NotifyItemChanged(WidgetCameraListItem.FromCamera(camera), forceRefreshImage);
            }
            else
            {
                // The id is no longer in the list, so the whole widget is redrawn from the list
                // instead of one row.
                UpdateUIToContentState(data);
            }
        }

        /// <summary>
        /// Shows the requested power state immediately, then redraws the row from the camera the
        /// service returns.
        /// </summary>
        private async Task SwitchCameraOnOff(Bundle extras)
        {
            var data = await DoGetData(true);
            if (data == null || data.Count == 0)
            {
                return;
            }

            var cameraId = extras?.GetString(CameraIdKey);
            // Null extras default to false, so a toggle without extras requests off.
            var on = extras?.GetBoolean(ValueKey) ?? false;

            var camera = data.Where(x => x.CameraId.Equals(cameraId)).FirstOrDefault();
            if (camera != null)
            {
                try
                {
                    var onOffItem = WidgetCameraListItem.FromCamera(camera);
                    onOffItem.IsCameraOn = on;
                    NotifyItemChanged(onOffItem, false);

                    // Switching on sends 0 extra seconds. Switching off sends the seconds the time
                    // service gives for the one-hour off option.
                    var additionalSeconds = on
                        ? 0
                        : Mvx.Resolve<ITimeCalculationService>().GetNumberOfSecondsForCameraOffTimeOption(CameraOffTimeOption.OneHour);

                    camera = await _widgetCameraListProcessService.SwitchCameraOnOrOff(camera, on, additionalSeconds);
                    NotifyItemChanged(WidgetCameraListItem.FromCamera(camera), false);
                }
                catch (Exception e)
                {
                    // When the service call throws, camera has not been reassigned, so the
                    // callback redraws the state from before the toggle.
                    HandleException(e, _ => NotifyItemChanged(WidgetCameraListItem.FromCamera(camera), false));
                }
            }
            else
            {
                UpdateUIToContentState(data);
            }
        }

        /// <summary>
        /// Follows SwitchCameraOnOff using the notification flag and the notification off-time
        /// option. After success, the row keeps the state set before the call.
        /// </summary>
        private async Task SwitchNotificationOnOff(Bundle extras)
        {
            var data = await DoGetData(true);
            if (data == null || data.Count == 0)
            {
                return;
            }

            var cameraId = extras?.GetString(CameraIdKey);
            var on = extras?.GetBoolean(ValueKey) ?? false;

            var camera = data.Where(x => x.CameraId.Equals(cameraId)).FirstOrDefault();
            if (camera != null)
            {
                try
                {
                    var onOffItem = WidgetCameraListItem.FromCamera(camera);
                    onOffItem.IsNotificationOn = on;
                    NotifyItemChanged(onOffItem, false);

                    var additionalSeconds = on
                        ? 0
                        : Mvx.Resolve<ITimeCalculationService>().GetNumberOfSecondsForNotificationOffTimeOption(NotificationOffTimeOption.OneHour);

                    camera = await _widgetCameraListProcessService.ChangeNotificationSettings(camera, on, additionalSeconds);
                }
                catch (Exception e)
                {
                    HandleException(e, _ => NotifyItemChanged(WidgetCameraListItem.FromCamera(camera), false));
                }
            }
            else
            {
                UpdateUIToContentState(data);
            }
        }

        private async Task SwitchLightOnOff(Bundle extras)
        {
            var data = await DoGetData(true);
            if (data == null || data.Count == 0)
            {
                return;
            }

            var cameraId = extras?.GetString(CameraIdKey);
            var on = extras?.GetBoolean(ValueKey) ?? false;

            var camera = data.Where(x => x.CameraId.Equals(cameraId)).FirstOrDefault();
            if (camera != null)
            {
                try
                {
                    var onOffItem = WidgetCameraListItem.FromCamera(camera);
                    onOffItem.IsLightOn = on;
                    NotifyItemChanged(onOffItem, false);

                    // Light toggles send no extra seconds.
                    camera = await _widgetCameraListProcessService.SwitchLightOnOrOff(camera, on);
                }
                catch (Exception e)
                {
                    HandleException(e, _ => NotifyItemChanged(WidgetCameraListItem.FromCamera(camera), false));
                }
            }
            else
            {
                UpdateUIToContentState(data);
            }
        }

        /// <summary>
        /// A null view is ignored. The icon, title and camera-count text each open the app through
        /// an activity pending intent, and the refetch button sends a broadcast built by
        /// PrepareRefetchIntent. Each pending intent's request code comes from GenerateRequestCode,
        /// keyed by that view's id.
        /// </summary>
        protected override void UpdateHeader(RemoteViews widgetView)
        {
            if (widgetView == null)
            {
                return;
            }

            var openAppIntent = AppWidgetUtils.PrepareOpenAppIntent();

            widgetView.SetOnClickPendingIntent(Resource.Id.widgetIconImageView,
                PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widgetIconImageView), openAppIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widgetTitleTextView,
                PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widgetTitleTextView), openAppIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widgetCamerasNumberTextView,
                PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widgetCamerasNumberTextView), openAppIntent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widgetRefetchButtonView,
                PendingIntent.GetBroadcast(this, GenerateRequestCode(Resource.Id.widgetRefetchButtonView), PrepareRefetchIntent(this), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable));
        }
    }
}
