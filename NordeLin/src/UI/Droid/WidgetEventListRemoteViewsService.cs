/*
 * Hands out a single static row factory shared across all service creations, and refreshes its
 * items on every request.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using System.Collections.Generic;
using NordeLin.UI.Droid;

namespace NordeLin.UI.Droid
{
    [Service(Permission = Android.Manifest.Permission.BindRemoteviews)]
    public class WidgetEventListRemoteViewsService : BaseWidgetRemoteViewsService<WidgetEventListItem>
    {
        private static WidgetEventListRemoteViewsFactory _instance;

        protected override BaseWidgetRemoteViewsFactory<WidgetEventListItem> OnCreateViewFactory(Context context, IList<WidgetEventListItem> items)
        {
            // Only the first call's context is kept and later contexts are ignored, but SetItems
            // still replaces the row items each time.
            if (_instance == null)
            {
                _instance = new WidgetEventListRemoteViewsFactory(context, items);
            }
            _instance.SetItems(items);

            return _instance;
        }
    }
}
