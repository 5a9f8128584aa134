/*
 * Each row is built from Items, filled by the subclass, then given the image state of its key. A
 * key not yet seen starts a download and is reported Pending; later drawings while the download
 * runs report Loading; a finished download leaves Succeeded, with the scaled bitmap in memory, or
 * Failed. The rows come from BaseWidgetRemoteViewsService's static lists, read again in every
 * OnDataSetChanged, where rows marked for refresh lose their state so that their next drawing
 * downloads again with forceLoad.
 */
using Android.Appwidget;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Platform;
using NordeLin.Core;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Draws the rows of a widget's list. A row's remote image is downloaded once per key and kept
    /// in memory; when a download ends the widget is told its list changed, so the row is drawn
    /// again with the image or its failure.
    /// </summary>
    public abstract class BaseWidgetRemoteViewsFactory<T> : Java.Lang.Object, RemoteViewsService.IRemoteViewsFactory
    {
        /// <summary>
        /// Scaled bitmaps by key, which subclasses read through GetBitmap once the key is
        /// Succeeded; a new download replaces the entry.
        /// </summary>
        private readonly IDictionary<string, Bitmap> _bitmaps = new Dictionary<string, Bitmap>();
        private readonly IDictionary<string, ImageState> _imageStates = new Dictionary<string, ImageState>();
        /// <summary>
        /// Keys whose next download passes forceLoad true; LoadImage takes each key out as it
        /// starts.
        /// </summary>
        private readonly ISet<string> _keysToForceLoad = new HashSet<string>();
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        protected BaseWidgetRemoteViewsFactory(Context context, IList<T> items)
        {
            Context = context;
            Items = items;
        }

        protected Context Context { get; }

        protected IList<T> Items { get; private set; }

        public int Count => Items?.Count ?? 0;

        public RemoteViews LoadingView => new RemoteViews(Context.PackageName, GetListItemLoadingLayoutResId());

        public void SetItems(IList<T> items)
        {
            Items = items;
        }

        protected Bitmap GetBitmap(string key)
        {
            return _bitmaps.TryGetValue(key, out var bitmap) ? bitmap : null;
        }

        public void OnCreate()
        {
        }

        public void OnDataSetChanged()
        {
            SetItems(BaseWidgetRemoteViewsService<T>.CurrentItems);
            foreach (var item in BaseWidgetRemoteViewsService<T>.ItemsWithImageToRefresh)
            {
                var key = GetKey(item);
                _imageStates.Remove(key);
                _keysToForceLoad.Add(key);
            }
            BaseWidgetRemoteViewsService<T>.ItemsWithImageToRefresh.Clear();
        }

        public RemoteViews GetViewAt(int position)
        {
            // The position can be past the end when Items was replaced by a shorter list; no row
            // is built then.
            if (Items == null || position >= Items.Count)
            {
                return null;
            }

            var item = Items[position];
            var remoteView = new RemoteViews(Context.PackageName, GetListItemLayoutResId());
            PopulateViewAt(remoteView, position, item);
            PopulateImageAt(remoteView, position, item, GetKey(item));
            return remoteView;
        }

        protected abstract Type GetProviderType();

        protected abstract int GetListItemLayoutResId();

        protected abstract int GetListItemLoadingLayoutResId();

        protected abstract int GetListViewResId();

        protected abstract int GetRemoteImageWidth(string key, T item);

        protected abstract int GetRemoteImageHeight(string key, T item);

        protected abstract string GetKey(T item, string prefix = null);

        protected abstract void PopulateViewAt(RemoteViews remoteView, int position, T item);

        protected abstract void OnRemoteImageStateChanged(RemoteViews remoteView, int position, string key, T item, ImageState state);

        /// <summary>
        /// The local file path of the item's image.
        /// </summary>
        protected abstract Task<string> DownloadImageAsync(string key, T item, bool forceLoad, CancellationToken token);

        protected virtual void PopulateImageAt(RemoteViews remoteView, int position, T item, string key)
        {
            // A key with no state, first seen or cleared by OnDataSetChanged, starts its download
            // here; LoadImage records Pending before its first await, so the next drawing takes
            // the other branch.
            if (!_imageStates.TryGetValue(key, out var state))
            {
                state = ImageState.Pending;
                LoadImage(key, item);
            }
            else if (state == ImageState.Pending)
            {
                // Only the reported value changes: the stored state stays Pending until the
                // download ends, so every drawing after the first shows Loading while it runs.
                state = ImageState.Loading;
            }

            OnRemoteImageStateChanged(remoteView, position, key, item, state);
        }

        /// <summary>
        /// True when the failure needs no report.
        /// </summary>
        protected virtual bool HandleRemoteImageException(string key, T item, Exception exception)
        {
            // Cancelled downloads are not reported; a subclass can add its own expected failures.
            return exception is OperationCanceledException;
        }

        private async void LoadImage(string key, T item)
        {
            _imageStates[key] = ImageState.Pending;
            // Remove returns whether the key was marked, so one refresh request forces only one
            // download.
            var forceLoad = _keysToForceLoad.Remove(key);
            try
            {
                var path = await DownloadImageAsync(key, item, forceLoad, _cancellationTokenSource.Token);
                // DecodeFile gives null for a file that is not a picture; the exception sends that
                // case to Failed like any other failure.
                var bitmap = BitmapFactory.DecodeFile(path) ?? throw new System.IO.IOException("Not a picture: " + path);
                // The bitmap is scaled, with filtering, to the size the subclass gives for this
                // key and item.
                _bitmaps[key] = Bitmap.CreateScaledBitmap(bitmap, GetRemoteImageWidth(key, item), GetRemoteImageHeight(key, item), true);
                _imageStates[key] = ImageState.Succeeded;
            }
            catch (Exception exception)
            {
                _imageStates[key] = ImageState.Failed;
                if (!HandleRemoteImageException(key, item, exception))
                {
                    Mvx.Resolve<IExceptionReportingService>().ReportException(exception, false);
                }
            }

            // Every placed widget of the provider is told its list changed, on success and on
            // failure alike, so GetViewAt runs again and reports Succeeded or Failed.
            var appWidgetManager = AppWidgetManager.GetInstance(Context);
            var appWidgetIds = appWidgetManager.GetAppWidgetIds(new ComponentName(Context, Java.Lang.Class.FromType(GetProviderType())));
            appWidgetManager.NotifyAppWidgetViewDataChanged(appWidgetIds, GetListViewResId());
        }
    }
}
