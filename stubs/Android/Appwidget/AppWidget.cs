// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Content;
using Android.Widget;
using Device = Android.Host.AndroidDevice;

namespace Android.Appwidget
{
    public partial class AppWidgetProvider : BroadcastReceiver
    {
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
    }
}
