/*
 * Setting ImageUrl to a new value cancels this view's running load and starts a new one through
 * the lazy loading service resolved from MvvmCross. A null or empty value only clears the picture.
 * ImageLoadingStarted fires before each load, and ImageLoadingSucceeded or ImageLoadingFailed
 * fires when the load ends. A cancelled load raises neither, and that includes one superseded by a
 * newer URL.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using MvvmCross.Platform;
using QuasaDex.LazyLoading.Core;

namespace QuasaDex.LazyLoading.Droid.Widgets
{
    /// <summary>
    /// An image view showing the picture at <see cref="ImageUrl"/>, loaded through the lazy loading
    /// service; it tells when each load starts, succeeds or fails. A load replaced by a newer one
    /// reports neither.
    /// </summary>
    [Register("quasadex.lazyloading.droid.widgets.NMLazyLoadingImageView")]
    public class NMLazyLoadingImageView : ImageView
    {
        private string _imageUrl;

        public NMLazyLoadingImageView(Context context)
            : base(context)
        {
        }

        public NMLazyLoadingImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public NMLazyLoadingImageView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object of this view.
        /// </summary>
        public NMLazyLoadingImageView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public event EventHandler ImageLoadingStarted;
        public event EventHandler ImageLoadingSucceeded;
        public event EventHandler<Exception> ImageLoadingFailed;

        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                // Setting the same string twice loads it once; the second assignment does nothing.
                if (_imageUrl != value)
                {
                    _imageUrl = value;
                    LoadImage(value);
                }
            }
        }

        protected virtual void OnImageLoadingStarted() => ImageLoadingStarted?.Invoke(this, EventArgs.Empty);

        protected virtual void OnImageLoadingSucceeded() => ImageLoadingSucceeded?.Invoke(this, EventArgs.Empty);

        protected virtual void OnImageLoadingFailed(Exception exception) => ImageLoadingFailed?.Invoke(this, exception);

        /// <summary>
        /// Nothing awaits this async void method, so it catches what the load throws itself.
        /// </summary>
        private async void LoadImage(string imageUrl)
        {
            var lazyLoadingService = Mvx.Resolve<INMLazyLoadingService<Bitmap, ImageView>>();
            // Cancelling first means that setting an empty URL also stops a load in progress,
            // which would otherwise set the old picture afterwards.
            lazyLoadingService.CancelLoading(this);
            if (string.IsNullOrEmpty(imageUrl))
            {
                SetImageBitmap(null);
                return;
            }

            OnImageLoadingStarted();
            try
            {
                // new Uri throws on a malformed string. ImageLoadingStarted has already fired by
                // then, so that case reports Started and then Failed.
                await lazyLoadingService.LoadImageAsync(new Uri(imageUrl), this);
                OnImageLoadingSucceeded();
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Every other exception, such as a malformed URL or a failed download, is handed
                // to the listeners.
                OnImageLoadingFailed(ex);
            }
        }
    }
}
