/*
 * App-widget receiver whose every update request, for any set of widget ids, just starts a refetch
 * in the update service.
 */
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using NordeLin.UI.Droid;

namespace NordeLin.UI.Droid
{
    [BroadcastReceiver(Label = "@string/widget_event_list_name", Exported = false)]
    [IntentFilter(new[] { "android.appwidget.action.APPWIDGET_UPDATE" })]
    [MetaData("android.appwidget.provider", Resource = "@xml/widget_event_list_provider")]
    public class WidgetEventListProvider : AppWidgetProvider
    {
        private const int UpdateWidgetRequestCode = 1232;

        // The appWidgetIds are not used, so the refetch is not limited to the widgets named in
        // this call.
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            WidgetEventListUpdateService.StartRefetch(context);
        }
    }
}
