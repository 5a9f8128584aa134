using Android.Content;
using Android.Widget;
using MvvmCross.Droid.Platform;
using System.Collections.Generic;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Gives a widget's list its rows: the update service hands the rows over here, and the
    /// factory reads them again each time the update service tells the widget its data changed.
    /// </summary>
    public abstract class BaseWidgetRemoteViewsService<T> : RemoteViewsService
    {
        internal static IList<T> CurrentItems = new List<T>();

        /// <summary>
        /// Rows whose image is downloaded again on their next drawing.
        /// </summary>
        internal static readonly ISet<T> ItemsWithImageToRefresh = new HashSet<T>();

        public override void OnCreate()
        {
            base.OnCreate();
            MvxAndroidSetupSingleton.EnsureInitialized(ApplicationContext, GetType().Assembly);
        }

        public override IRemoteViewsFactory OnGetViewFactory(Intent intent)
        {
            return OnCreateViewFactory(ApplicationContext, CurrentItems);
        }

        protected abstract BaseWidgetRemoteViewsFactory<T> OnCreateViewFactory(Context context, IList<T> items);
    }
}
