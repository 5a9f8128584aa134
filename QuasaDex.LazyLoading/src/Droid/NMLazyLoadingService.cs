/*
 * Tracks one running load per image view in _loads, each with its own CancellationTokenSource.
 * LoadImageAsync cancels the view's previous load, downloads the file unless it is already on
 * disk, decodes it through the image loading service and sets it on the view. Downloads to one
 * file path go through _downloads with no token of their own, so a view's cancellation only ends
 * that view's wait. A cache file's name is the prefix plus the SHA-1 hex of the absolute URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Platform.Droid;
using QuasaDex.LazyLoading.Core;
using Path = System.IO.Path;

namespace QuasaDex.LazyLoading.Droid
{
    /// <summary>
    /// Downloads pictures into the app's cache folder, one file per address and key prefix, and
    /// sets them on image views; a new load for a view cancels the one it had running. Loads of one
    /// file share one download, which no single view's cancellation aborts.
    /// </summary>
    public class NMLazyLoadingService : INMLazyLoadingService<Bitmap, ImageView>
    {
        /// <summary>
        /// One static client serves every download of every instance.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        private readonly Context _context;
        private readonly INMImageLoadingService<Bitmap> _imageLoadingService;
        /// <summary>
        /// Maps each view to the source of its latest load. Every read or change of it happens
        /// under lock(_loads).
        /// </summary>
        private readonly Dictionary<ImageView, CancellationTokenSource> _loads = new Dictionary<ImageView, CancellationTokenSource>();
        private readonly NMTaskCollapser<string> _downloads = new NMTaskCollapser<string>("NMLazyLoadingDownloads");

        public NMLazyLoadingService(IMvxAndroidGlobals globals, INMImageLoadingService<Bitmap> imageLoadingService)
        {
            _context = globals.ApplicationContext;
            _imageLoadingService = imageLoadingService;
        }

        public async Task LoadImageAsync(Uri imageUrl, ImageView imageView, bool scaleImage = true, Action<Bitmap> onImageSet = null, bool allowCachedResult = true, string cacheKeyPrefix = null, bool clearImageViewBeforeLoad = true, string backupKey = null, bool shouldAnimateImageAssignment = true)
        {
            var cancellation = new CancellationTokenSource();
            lock (_loads)
            {
                if (_loads.TryGetValue(imageView, out var previous))
                {
                    // The older load throws OperationCanceledException at its next token check,
                    // and its finally block leaves this newer entry in place.
                    previous.Cancel();
                }
                _loads[imageView] = cancellation;
            }

            try
            {
                if (clearImageViewBeforeLoad)
                {
                    imageView.SetImageBitmap(null);
                }

                var filePath = GetCachedImageFilePathForUrl(imageUrl, cacheKeyPrefix);
                if (!allowCachedResult || !File.Exists(filePath))
                {
                    // With allowCachedResult false, the file is fetched again even when it exists.
                    // Download gets CancellationToken.None, and the view's token goes only to
                    // RunCollapsed.
                    await _downloads.RunCollapsed(filePath, () => Download(imageUrl, filePath, CancellationToken.None), cancellation.Token);
                }

                // default(NMImageSize) is 0 by 0. Otherwise the view's size is read now, which is
                // 0 by 0 if the view hasn't been laid out yet.
                var size = scaleImage ? new NMImageSize(imageView.Width, imageView.Height) : default(NMImageSize);
                var image = await _imageLoadingService.LoadImage(filePath, size, cancellation.Token);
                // The token is checked again after decoding, so a load replaced during the decode
                // never sets its bitmap over the newer one.
                cancellation.Token.ThrowIfCancellationRequested();
                imageView.SetImageBitmap(image);
                onImageSet?.Invoke(image);
            }
            finally
            {
                lock (_loads)
                {
                    // The entry is removed only if it is still this load's own. For example, if
                    // load A is replaced by B and A finishes later, A leaves B's entry in place,
                    // so CancelLoading(view) can still reach B.
                    if (_loads.TryGetValue(imageView, out var current) && current == cancellation)
                    {
                        _loads.Remove(imageView);
                    }
                }
            }
        }

        public Task<Bitmap> LoadCachedImageAsync(Uri imageUrl, string cacheKeyPrefix = null)
        {
            var filePath = GetCachedImageFilePathForUrl(imageUrl, cacheKeyPrefix);
            // This never downloads; a file that isn't on disk gives a null bitmap.
            return File.Exists(filePath) ? _imageLoadingService.LoadImage(filePath, default(NMImageSize), CancellationToken.None) : Task.FromResult<Bitmap>(null);
        }

        public void CancelLoading()
        {
            lock (_loads)
            {
                foreach (var load in _loads.Values)
                {
                    load.Cancel();
                }
                // After Clear, the finally blocks of the cancelled loads find nothing of theirs to
                // remove.
                _loads.Clear();
            }
        }

        public void CancelLoading(ImageView imageView)
        {
            lock (_loads)
            {
                if (_loads.Remove(imageView, out var load))
                {
                    load.Cancel();
                }
            }
        }

        private string GetCachedImageFilePathForUrl(Uri imageUrl, string cacheKeyPrefix = null)
        {
            // SHA-1 gives 20 bytes, so 40 hex characters. The prefix "thumb_" gives "thumb_"
            // followed by those 40 characters, and a null prefix counts as empty.
            var hash = SHA1.HashData(Encoding.UTF8.GetBytes(imageUrl.AbsoluteUri));
            var name = (cacheKeyPrefix ?? string.Empty) + string.Concat(hash.Select(b => b.ToString("x2")));
            return Path.Combine(_context.CacheDir.AbsolutePath, "NMLazyLoading", name);
        }

        private static async Task<string> Download(Uri imageUrl, string filePath, CancellationToken cancellationToken)
        {
            using (var response = await HttpClient.GetAsync(imageUrl, cancellationToken))
            {
                // A non-success status throws before anything is written.
                response.EnsureSuccessStatusCode();
                var bytes = await response.Content.ReadAsByteArrayAsync(cancellationToken);
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                // The bytes go to a ".part" file, which is then moved over the final name. The
                // existence check in LoadImageAsync therefore only ever sees a complete file.
                var partialPath = filePath + ".part";
                await File.WriteAllBytesAsync(partialPath, bytes, cancellationToken);
                File.Move(partialPath, filePath, true);
            }
            return filePath;
        }
    }
}
