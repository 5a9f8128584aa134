/*
 * Renders each widget list row for one camera's latest event: click fill-in intents, a tag icon,
 * texts, an unseen count and a snapshot area. Layout ids, view ids and image sizes are supplied to
 * the generic base factory, which calls back into the populate and image methods here. Snapshots
 * are fetched by event id through the event process service. Their pending, succeeded and failed
 * states switch the placeholder image, the error text and the progress bar. Non-motion event types
 * get a fixed status drawable instead of a download. An authorization failure while loading an
 * image is routed to the update service's exception handler.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using NordeLin.Core;
using MvvmCross.Platform;
using QuasaDex.Resources.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NordeLin.UI.Droid;

namespace NordeLin.UI.Droid
{
    public class WidgetEventListRemoteViewsFactory : BaseWidgetRemoteViewsFactory<WidgetEventListItem>
    {
        /// <summary>
        /// Resolved once from the MvvmCross container in the constructor and used for every
        /// snapshot download.
        /// </summary>
        private IEventProcessService _eventProcessService;

        public WidgetEventListRemoteViewsFactory(Context context, IList<WidgetEventListItem> items) : base(context, items)
        {
            _eventProcessService = Mvx.Resolve<IEventProcessService>();
        }

        /// <summary>
        /// Tells the base which widget provider these rows belong to.
        /// </summary>
        protected override Type GetProviderType()
        {
            return typeof(WidgetEventListProvider);
        }

        protected override int GetListItemLayoutResId()
        {
            return Resource.Layout.widget_event_list_item;
        }

        protected override int GetListItemLoadingLayoutResId()
        {
            return Resource.Layout.widget_event_list_item_loading;
        }

        protected override int GetListViewResId()
        {
            return Resource.Id.widget_event_list_lv_events;
        }

        protected override int GetRemoteImageWidth(string key, WidgetEventListItem item)
        {
            // GetDimension returns pixels as a float, which is truncated to int here; the size is
            // the same for every item and key.
            return (int)Context.Resources.GetDimension(Resource.Dimension.widget_event_list_image_width);
        }

        protected override int GetRemoteImageHeight(string key, WidgetEventListItem item)
        {
            return (int)Context.Resources.GetDimension(Resource.Dimension.widget_event_list_image_height);
        }

        /// <summary>
        /// Image keys are the event id alone and the prefix is ignored, so the same event always
        /// maps to the same key.
        /// </summary>
        protected override string GetKey(WidgetEventListItem item, string prefix = null)
        {
            return item.Event.EventId;
        }

        protected override void PopulateViewAt(RemoteViews remoteView, int position, WidgetEventListItem item)
        {
            // Tapping the row opens the event detail, while tapping the count badge opens the
            // event list; both intents carry the camera and event ids.
            remoteView.SetOnClickFillInIntent(Resource.Id.widget_event_list_item_lo_parent, WidgetEventListUpdateService.PrepareOpenEventDetailViewIntent(Context, item.Event.CameraId, item.Event.EventId));
            remoteView.SetOnClickFillInIntent(Resource.Id.widget_event_list_item_tv_event_count, WidgetEventListUpdateService.PrepareOpenEventListViewIntent(Context, item.Event.CameraId, item.Event.EventId));

            // Tags are checked in the order Motion, Ai, Sound, so an event tagged both Motion and
            // Sound shows the motion icon; with none of these tags the icon is hidden.
            if (item.Event.MappedTags.Contains(EventTag.Motion))
            {
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_item_iv_event, ViewStates.Visible);
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_event, Resource.Drawable.event_list_motion);
            }
            else if (item.Event.MappedTags.Contains(EventTag.Ai))
            {
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_item_iv_event, ViewStates.Visible);
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_event, Resource.Drawable.event_list_ai);
            }
            else if (item.Event.MappedTags.Contains(EventTag.Sound))
            {
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_item_iv_event, ViewStates.Visible);
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_event, Resource.Drawable.event_list_sound);
            }
            else
            {
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_item_iv_event, ViewStates.Gone);
            }

            // The shared badge appears only when the camera is shared with the current user.
            remoteView.SetViewVisibility(Resource.Id.widget_event_list_item_iv_shared, item.Event.IsCameraBeingSharedWithMe ? ViewStates.Visible : ViewStates.Gone);
            remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_camera_title, item.Event.CameraTitleText);
            remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_time, Mvx.Resolve<ITimeCalculationService>().GetFormattedTimeInHourMinutesWithoutTimeZoneAdjustment(item.Event.TimeInLocalCameraTimeZone));
            remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message, item.Event.Title);
            // The count is capped in the text: 99 shows as 99, while 100 or more shows as 99+.
            remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_event_count, item.UnseenEventsCount < 100 ? item.UnseenEventsCount.ToString() : @"99+");
        }

        protected override void PopulateImageAt(RemoteViews remoteView, int position, WidgetEventListItem item, string key)
        {
            // The type is read from Items at this position rather than from item. When the
            // position is beyond Items, the type falls back to Motion, so the normal snapshot path
            // runs.
            var eventType = Items != null && Items.Count > position ? Items[position].Event.Type : EventType.Motion;
            // Only motion types download a snapshot. The other listed types set a fixed drawable,
            // clear the snippet and hide the spinner, and any unlisted type leaves the image views
            // unchanged.
            if (eventType == EventType.Motion || eventType == EventType.MotionExt)
            {
                base.PopulateImageAt(remoteView, position, item, key);
            }
            else if (eventType == EventType.SMSAlarm)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_status_disarmed);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
            else if (eventType == EventType.AlarmDisarmed)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_status_alarm_off);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
            else if (eventType == EventType.ColorNight)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_night_mode_on);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
            else if (eventType == EventType.ColorDay)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_night_mode_off);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
        }

        protected override void OnRemoteImageStateChanged(RemoteViews remoteView, int position, string key, WidgetEventListItem item, ImageState state)
        {
            // Pending and failed states both show the all-clear placeholder. They differ only in
            // that pending shows the spinner and failed shows the error text.
            if (state == ImageState.Pending)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_status_all_clear);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Visible);
            }
            else if (state == ImageState.Succeeded)
            {
                // The bitmap is read by the same event-id key used for the download.
                remoteView.SetImageViewBitmap(Resource.Id.widget_event_list_item_iv_snapshot, GetBitmap(key));
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, "");
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
            else if (state == ImageState.Failed)
            {
                remoteView.SetImageViewResource(Resource.Id.widget_event_list_item_iv_snapshot, Resource.Drawable.widget_event_list_status_all_clear);
                remoteView.SetTextViewText(Resource.Id.widget_event_list_item_tv_message_snippet, NMResources.GetString("widget_placeholder_error"));
                remoteView.SetViewVisibility(Resource.Id.widget_event_list_pb_event_snapshot_loading, ViewStates.Gone);
            }
        }

        protected override Task<string> DownloadImageAsync(string key, WidgetEventListItem item, bool forceLoad, CancellationToken token)
        {
            // The token is not forwarded, and forceLoad is inverted before it is passed, so a
            // forced load passes false.
            return _eventProcessService.GetCachedOrDownloadedEventSnapshot(item.Event.EventId, !forceLoad);
        }

        protected override bool HandleRemoteImageException(string key, WidgetEventListItem item, Exception exception)
        {
            // Starts from the base decision. For authorization failures it starts the widget's
            // auth exception handler and overrides the result to true; other exceptions keep the
            // base result.
            var result = base.HandleRemoteImageException(key, item, exception);
            if (exception is UserCannotBeAuthorizedException)
            {
                WidgetEventListUpdateService.StartExceptionHandler(Context, AppWidgetUtils.AuthExceptionCode);
                result = true;
            }

            return result;
        }
    }
}
