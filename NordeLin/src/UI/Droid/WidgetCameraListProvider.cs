/*
 * Registers a non-exported home screen widget provider for the camera list, configured by an XML
 * resource. It answers each widget update broadcast by starting a refetch through the widget
 * update service, whichever widget ids asked.
 */
using Android.App;
using Android.Appwidget;
using Android.Content;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [BroadcastReceiver(Label = "@string/widget_camera_list_name", Exported = false)]
    [IntentFilter(new string[] { AppWidgetManager.ActionAppwidgetUpdate })]
    [MetaData(AppWidgetManager.MetaDataAppwidgetProvider, Resource = "@xml/widget_camera_list_provider")]
    public class WidgetCameraListProvider : AppWidgetProvider
    {
        private const int UpdateWidgetRequestCode = 1231;

        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
            WidgetCameraListUpdateService.StartRefetch(context);
        }
    }
}
