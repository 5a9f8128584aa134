/*
 * Fills the widget's list with one row per camera item, setting each row's tap targets, control
 * icons and snapshot image. PopulateViewAt wires taps to fill-in intents built by
 * WidgetCameraListUpdateService. It uses the hardware version to choose between a light toggle and
 * a camera power toggle in the same image slot. The snapshot hooks key each image by camera id and
 * download it through the camera process service. They then switch the row between placeholder,
 * bitmap and error text according to the image state.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using NordeLin.Core;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using QuasaDex.Resources.Core;
using System.Threading;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    public class WidgetCameraListRemoteViewsFactory : BaseWidgetRemoteViewsFactory<WidgetCameraListItem>
    {
        /// <summary>
        /// Resolved once in the constructor from the MvvmCross container and used only for snapshot
        /// downloads.
        /// </summary>
        private ICameraProcessService _cameraProcessService;

        public WidgetCameraListRemoteViewsFactory(Context context, IList<WidgetCameraListItem> items) : base(context, items)
        {
            _cameraProcessService = Mvx.Resolve<ICameraProcessService>();
        }

        protected override Type GetProviderType()
        {
            return typeof(WidgetCameraListProvider);
        }

        protected override int GetListItemLayoutResId()
        {
            return Resource.Layout.WidgetCameraListRow;
        }

        protected override int GetListItemLoadingLayoutResId()
        {
            return Resource.Layout.WidgetCameraListLoading;
        }

        protected override int GetListViewResId()
        {
            return Resource.Id.widgetListView;
        }

        /// <summary>
        /// Width and height both come from dimension resources, so they are the same for every key
        /// and item. The int cast truncates a fractional pixel value.
        /// </summary>
        protected override int GetRemoteImageWidth(string key, WidgetCameraListItem item)
        {
            return (int)Context.Resources.GetDimension(Resource.Dimension.widget_image_width);
        }

        protected override int GetRemoteImageHeight(string key, WidgetCameraListItem item)
        {
            return (int)Context.Resources.GetDimension(Resource.Dimension.widget_image_height);
        }

        /// <summary>
        /// The prefix is ignored, so each camera maps to exactly one key, its CameraId.
        /// </summary>
        protected override string GetKey(WidgetCameraListItem item, string prefix = null)
        {
            return item.Camera.CameraId;
        }

        protected override void PopulateViewAt(RemoteViews remoteView, int position, WidgetCameraListItem item)
        {
            // Both the detail area and the snapshot open the camera detail screen for this row's
            // camera.
            remoteView.SetOnClickFillInIntent(Resource.Id.widgetOpenDetailArea, WidgetCameraListUpdateService.PrepareOpenCameraDetailViewIntent(Context, item.Camera.CameraId));
            remoteView.SetOnClickFillInIntent(Resource.Id.widgetImageView, WidgetCameraListUpdateService.PrepareOpenCameraDetailViewIntent(Context, item.Camera.CameraId));

            // HW_2_0 cameras reuse the on/off slot for the front light instead of camera power. In
            // either branch the slot is hidden when the matching Enabled flag is false. Each
            // toggle intent carries the negated current state, so a tap asks for the opposite of
            // what the icon shows. For example, IsLightOn true builds a request to switch the
            // light off.
            if (item.Camera.HardwareVersion == Camera.HWVersion.HW_2_0)
            {
                remoteView.SetViewVisibility(Resource.Id.widgetOnOffImageView, item.IsLightEnabled ? ViewStates.Visible : ViewStates.Gone);
                remoteView.SetImageViewResource(Resource.Id.widgetOnOffImageView, item.IsLightOn ? Resource.Drawable.ic_lights_on_device : Resource.Drawable.ic_lights_off_device);
                remoteView.SetOnClickFillInIntent(Resource.Id.widgetOnOffImageView, WidgetCameraListUpdateService.PrepareSwitchLightOnOffIntent(Context, item.Camera.CameraId, !item.IsLightOn));
            }
            else
            {
                remoteView.SetViewVisibility(Resource.Id.widgetOnOffImageView, item.IsCameraEnabled ? ViewStates.Visible : ViewStates.Gone);
                remoteView.SetImageViewResource(Resource.Id.widgetOnOffImageView, item.IsCameraOn ? Resource.Drawable.ic_device_on : Resource.Drawable.ic_device_off);
                remoteView.SetOnClickFillInIntent(Resource.Id.widgetOnOffImageView, WidgetCameraListUpdateService.PrepareSwitchCameraOnOffIntent(Context, item.Camera.CameraId, !item.IsCameraOn));
            }

            // The notification toggle appears for every hardware version and is hidden only when
            // IsNotificationEnabled is false.
            remoteView.SetViewVisibility(Resource.Id.widgetNotificationOnOffImageView, item.IsNotificationEnabled ? ViewStates.Visible : ViewStates.Gone);
            remoteView.SetImageViewResource(Resource.Id.widgetNotificationOnOffImageView, item.IsNotificationOn ? Resource.Drawable.ic_notification_on : Resource.Drawable.ic_notification_off);
            remoteView.SetOnClickFillInIntent(Resource.Id.widgetNotificationOnOffImageView, WidgetCameraListUpdateService.PrepareSwitchNotificationOnOffIntent(Context, item.Camera.CameraId, !item.IsNotificationOn));
        }

        /// <summary>
        /// For a camera that is switched off, shows the error placeholder with the camera's status
        /// text and returns without the base image handling.
        /// </summary>
        protected override void PopulateImageAt(RemoteViews remoteView, int position, WidgetCameraListItem item, string key)
        {
            if (!item.IsCameraOn)
            {
                remoteView.SetImageViewResource(Resource.Id.widgetImageView, Resource.Drawable.snapshot_placeholder_error);
                remoteView.SetTextViewText(Resource.Id.widgetEmptyTitleTextView, item.Camera.GetStatusString());
                remoteView.SetViewVisibility(Resource.Id.widgetEmptyArea, ViewStates.Gone);

                return;
            }

            base.PopulateImageAt(remoteView, position, item, key);
        }

        /// <summary>
        /// Loading shows the placeholder with an empty title and the empty area visible. Succeeded
        /// shows the bitmap stored under the key. Failed shows the placeholder with the localized
        /// camera-unavailable title. Any other state leaves the row unchanged.
        /// </summary>
        protected override void OnRemoteImageStateChanged(RemoteViews remoteView, int position, string key, WidgetCameraListItem item, ImageState state)
        {
            if (state == ImageState.Loading)
            {
                remoteView.SetImageViewResource(Resource.Id.widgetImageView, Resource.Drawable.snapshot_placeholder_error);
                remoteView.SetTextViewText(Resource.Id.widgetEmptyTitleTextView, "");
                remoteView.SetViewVisibility(Resource.Id.widgetEmptyArea, ViewStates.Visible);
            }
            else if (state == ImageState.Succeeded)
            {
                remoteView.SetImageViewBitmap(Resource.Id.widgetImageView, GetBitmap(key));
                remoteView.SetTextViewText(Resource.Id.widgetEmptyTitleTextView, "");
                remoteView.SetViewVisibility(Resource.Id.widgetEmptyArea, ViewStates.Gone);
            }
            else if (state == ImageState.Failed)
            {
                remoteView.SetImageViewResource(Resource.Id.widgetImageView, Resource.Drawable.snapshot_placeholder_error);
                remoteView.SetTextViewText(Resource.Id.widgetEmptyTitleTextView, NMResources.GetString("camera_unavailable_title"));
                remoteView.SetViewVisibility(Resource.Id.widgetEmptyArea, ViewStates.Gone);
            }
        }

        /// <summary>
        /// forceLoad is negated before it reaches the service: true passes false, and false passes
        /// true.
        /// </summary>
        protected override Task<string> DownloadImageAsync(string key, WidgetCameraListItem item, bool forceLoad, CancellationToken token)
        {
            return _cameraProcessService.GetCachedOrDownloadedCameraSnapshot(item.Camera, !forceLoad);
        }

        /// <summary>
        /// Keeps the base result, but an authorization failure also starts the update service's
        /// exception handler with the auth code and is always reported as handled.
        /// </summary>
        protected override bool HandleRemoteImageException(string key, WidgetCameraListItem item, Exception exception)
        {
            var handled = base.HandleRemoteImageException(key, item, exception);

            if (exception is UserCannotBeAuthorizedException)
            {
                WidgetCameraListUpdateService.StartExceptionHandler(Context, AppWidgetUtils.AuthExceptionCode);
                handled = true;
            }

            return handled;
        }
    }
}
