// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System.Linq;
using Android.Content;
using Android.Widget;
using Device = Android.Host.AndroidDevice;

namespace Android.Appwidget
{
    public partial class AppWidgetProvider : BroadcastReceiver
    {
        /// <summary>
        /// Handles only the update action here; Android's provider also passes deleted, enabled,
        /// disabled, options-changed and restored broadcasts to their callbacks.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action == AppWidgetManager.ActionAppwidgetUpdate && intent.GetIntArrayExtra(AppWidgetManager.ExtraAppwidgetIds) is int[] ids && ids.Length > 0)
                OnUpdate(context, AppWidgetManager.GetInstance(context), ids);
        }

        public virtual void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds) { }
    }

    /// <summary>Keeps the views of each widget the host placed; list adapters are bound when the host shows a widget.</summary>
    public sealed partial class AppWidgetManager : Java.Lang.Object
    {
        public const string ActionAppwidgetUpdate = "android.appwidget.action.APPWIDGET_UPDATE";
        public const string ExtraAppwidgetIds = "appWidgetIds";
        public const string MetaDataAppwidgetProvider = "android.appwidget.provider";

        internal AppWidgetManager() { }

        public static AppWidgetManager GetInstance(Context context) => Device.Require().AppWidgetManager;

        static Device.Widget[] Placed(int[] appWidgetIds)
        {
            var widgets = Device.Require().Widgets;
            lock (widgets) return appWidgetIds.Where(widgets.ContainsKey).Select(id => widgets[id]).ToArray();
        }

        public int[] GetAppWidgetIds(ComponentName provider)
        {
            var widgets = Device.Require().Widgets;
            lock (widgets) return widgets.Where(w => w.Value.Provider == provider.Type).Select(w => w.Key).ToArray();
        }

        public void UpdateAppWidget(ComponentName provider, RemoteViews views)
        {
            foreach (var widget in Placed(GetAppWidgetIds(provider))) widget.Views = views;
        }

        public void NotifyAppWidgetViewDataChanged(int[] appWidgetIds, int viewId)
        {
            foreach (var widget in Placed(appWidgetIds))
                if (widget.Adapters.TryGetValue(viewId, out var adapter)) adapter.Changed = true;
        }
    }
}
