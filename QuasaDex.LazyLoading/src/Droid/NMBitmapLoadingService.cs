/*
 * Decodes a picture file into a bitmap on a thread-pool task, so the caller's thread isn't
 * blocked.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using QuasaDex.LazyLoading.Core;

namespace QuasaDex.LazyLoading.Droid
{
    /// <summary>
    /// Decodes picture files into bitmaps off the calling thread.
    /// </summary>
    public class NMBitmapLoadingService : NMLoadRequestCollapsingImageLoadingService<Bitmap>
    {
        protected override Task<Bitmap> DoLoadImage(string filePath, NMImageSize size, CancellationToken cancellationToken)
        {
            // The file is decoded at its own size, whatever size is asked for. DecodeFile returns
            // null for a file it can't read as a picture, and that becomes an IOException. The
            // token only stops a task that hasn't started yet.
            return Task.Run(() => BitmapFactory.DecodeFile(filePath) ?? throw new IOException("Not a picture: " + filePath), cancellationToken);
        }
    }
}
