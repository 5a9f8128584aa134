/*
 * Supplies the camera-list widget's rows: the base service hands its items to the factory made
 * here. The BindRemoteviews permission limits binding to callers that hold it.
 */
using Android.App;
using Android.Content;
using System.Collections.Generic;

namespace NordeLin.UI.Droid
{
    [Service(Permission = Android.Manifest.Permission.BindRemoteviews)]
    public class WidgetCameraListRemoteViewsService : BaseWidgetRemoteViewsService<WidgetCameraListItem>
    {
        protected override BaseWidgetRemoteViewsFactory<WidgetCameraListItem> OnCreateViewFactory(Context context, IList<WidgetCameraListItem> items)
        {
            return new WidgetCameraListRemoteViewsFactory(context, items);
        }
    }
}
