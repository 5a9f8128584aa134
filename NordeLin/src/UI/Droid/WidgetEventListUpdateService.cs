/*
 * Background service that builds the event-list widget. It supplies layout and view ids to the
 * generic update-service base, fetches items through the widget event list process service, and
 * wires the header taps. Static helpers pack a camera id, an event id or a refresh flag into a
 * Bundle and hand it to the base as an action. When the base does not handle an action itself, the
 * three actions here open the event list, open one event's detail, or refresh one row once data is
 * available. Pending requests are cancelled when the service is destroyed.
 */
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using NordeLin.Core;
using MvvmCross.Platform;
using QuasaDex.Resources.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    [Service(Permission = Android.Manifest.Permission.BindJobService)]
    public class WidgetEventListUpdateService : BaseWidgetUpdateService<IList<WidgetEventListItem>, WidgetEventListItem, WidgetEventListUpdateService, WidgetEventListRemoteViewsService>
    {
        /// <summary>
        /// These Bundle keys are shared by the static intent builders and the action handlers
        /// below; ValueKey holds the force-image-refresh flag.
        /// </summary>
        private const string CameraIdKey = "CameraIdKey";
        private const string EventIdKey = "EventIdKey";
        private const string ValueKey = "ValueKey";
        private IWidgetEventListProcessService _widgetEventListProcessService;

        public static void StartRefreshEvent(Context context, string eventId, bool forceRefreshImage)
        {
            Bundle extras = new Bundle();
            extras.PutString(EventIdKey, eventId);
            extras.PutBoolean(ValueKey, forceRefreshImage);
            // The enum name becomes the action string, which ExecuteActionWithUserLoggedIn parses
            // back with Enum.TryParse.
            StartWithAction(context, EventWidgetUpdateAction.RefreshEvent.ToString(), extras);
        }
        #region Prepare intent

        /// <summary>
        /// Returns an intent rather than starting anything; the row factory uses it as a click
        /// fill-in, so each row carries its own ids.
        /// </summary>
        public static Intent PrepareOpenEventDetailViewIntent(Context context, string cameraId, string eventId)
        {
            Bundle extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutString(EventIdKey, eventId);

            return PrepareActionIntent(context, EventWidgetUpdateAction.OpenEventDetail.ToString(), extras);
        }

        public static Intent PrepareOpenEventListViewIntent(Context context, string cameraId, string eventId)
        {
            Bundle extras = new Bundle();
            extras.PutString(CameraIdKey, cameraId);
            extras.PutString(EventIdKey, eventId);

            return PrepareActionIntent(context, EventWidgetUpdateAction.OpenEventList.ToString(), extras);
        }

        #endregion Prepare intent
        protected override Type GetProviderType()
        {
            return typeof(WidgetEventListProvider);
        }

        protected override int GetLayoutResId()
        {
            return Resource.Layout.widget_event_list;
        }

        protected override int GetTextViewMessageResId()
        {
            return Resource.Id.widget_event_list_tv_message;
        }

        protected override int GetProgressBarResId()
        {
            return Resource.Id.widget_event_list_pb_loading_all_events;
        }

        protected override int GetListViewResId()
        {
            return Resource.Id.widget_event_list_lv_events;
        }

        protected override void InitData()
        {
            base.InitData();
            // Other overrides dereference this field, so they rely on InitData having run first.
            _widgetEventListProcessService = Mvx.Resolve<IWidgetEventListProcessService>();
        }

        protected override Task<IList<WidgetEventListItem>> DoGetData(bool fromMemoryCache)
        {
            return _widgetEventListProcessService.GetWidgetEventListItems(fromMemoryCache);
        }

        protected override IList<WidgetEventListItem> GetListItemsFromData(IList<WidgetEventListItem> data)
        {
            return data;
        }

        protected override bool IsDataEmpty(IList<WidgetEventListItem> data)
        {
            return data == null || data.Count == 0;
        }

        protected override bool IsDataCached()
        {
            return _widgetEventListProcessService.IsDataCached;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Cancellation runs after the base teardown and cancels any request tokens the process
            // service still holds.
            _widgetEventListProcessService.CancelAllRequests();
        }

        protected override async Task<bool> ExecuteActionWithUserLoggedIn(string action, Bundle extras)
        {
            var actionExecuted = await base.ExecuteActionWithUserLoggedIn(action, extras);
            // The actions here run only when the base did not handle the action and the string
            // names a value of the private enum; any such action then reports as executed.
            if (!actionExecuted && Enum.TryParse(action, out EventWidgetUpdateAction eventWidgetUpdateAction))
            {
                switch (eventWidgetUpdateAction)
                {
                    case EventWidgetUpdateAction.OpenEventList:
                        OpenEventList(extras);
                        break;

                    case EventWidgetUpdateAction.OpenEventDetail:
                        OpenEventDetail(extras);
                        break;

                    case EventWidgetUpdateAction.RefreshEvent:
                        await RefetchIfNeededThenExecuteTask(() => RefreshEvent(extras));
                        break;
                }

                actionExecuted = true;
            }

            return actionExecuted;
        }

        private async Task RefetchIfNeeded()
        {
            // Skips the backend entirely whenever both cameras and events are present locally.
            if (!_widgetEventListProcessService.IsDataCached)
            {
                await Refetch();
            }
        }

        private void OpenEventDetail(Bundle extras)
        {
            var intent = AppWidgetUtils.PrepareOpenEventDetailIntent(extras?.GetString(CameraIdKey), extras?.GetString(EventIdKey));
            StartActivity(intent);
        }

        private void OpenEventList(Bundle extras)
        {
            // The extras are not read, so every list tap opens the same event list regardless of
            // camera or event.
            var intent = AppWidgetUtils.PrepareOpenEventListIntent();
            StartActivity(intent);
        }

        private async Task RefreshEvent(Bundle extras)
        {
            // Reads local data only, so no backend call happens here; with nothing local there is
            // nothing to refresh.
            var data = await DoGetData(true);
            if (data == null || data.Count == 0)
            {
                return;
            }
            var eventId = extras?.GetString(EventIdKey);
            // A missing bundle defaults to forcing an image refresh, while a bundle without the
            // key yields false from GetBoolean.
            var forceRefreshImage = extras?.GetBoolean(ValueKey) ?? true;
            // Matches by event id; a null id finds nothing, since Equals(null) is false.
            var eventItem = data.Where((WidgetEventListItem x) => { return x.Event.EventId.Equals(eventId); })
                                .FirstOrDefault();
            if (eventItem != null)
            {
                NotifyItemChanged(eventItem, forceRefreshImage);
            }
        }

        protected override void UpdateHeader(RemoteViews widgetView)
        {
            if (widgetView == null)
            {
                return;
            }

            // The title, count and icon all open the event list, while the refresh icon sends the
            // refetch broadcast. Each pending intent gets a request code generated from its own
            // view id. The Immutable flag stops receivers from altering the intent.
            widgetView.SetOnClickPendingIntent(Resource.Id.widget_event_list_tv_title, PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widget_event_list_tv_title), AppWidgetUtils.PrepareOpenEventListIntent(), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widget_event_list_tv_event_count, PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widget_event_list_tv_event_count), AppWidgetUtils.PrepareOpenEventListIntent(), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widget_event_list_iv_icon, PendingIntent.GetActivity(this, GenerateRequestCode(Resource.Id.widget_event_list_iv_icon), AppWidgetUtils.PrepareOpenEventListIntent(), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable));
            widgetView.SetOnClickPendingIntent(Resource.Id.widget_event_list_ic_refresh, PendingIntent.GetBroadcast(this, GenerateRequestCode(Resource.Id.widget_event_list_ic_refresh), PrepareRefetchIntent(this), PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable));
        }

        /// <summary>
        /// Member names are stored as action strings, so renaming a member breaks intents already
        /// handed to the widget host.
        /// </summary>
        private enum EventWidgetUpdateAction
        {
            OpenEventDetail,
            OpenEventList,
            RefreshEvent
        }
    }
}
