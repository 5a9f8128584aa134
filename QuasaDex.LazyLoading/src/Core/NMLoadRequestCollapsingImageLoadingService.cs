/*
 * Routes each image load through a task collapser keyed by file path and size, so requests with
 * the same key can be collapsed; subclasses supply the actual load in DoLoadImage.
 */
using QuasaDex.Misc.Core;
using System.Threading;
using System.Threading.Tasks;

namespace QuasaDex.LazyLoading.Core
{
	public abstract class
        NMLoadRequestCollapsingImageLoadingService<TImage> : INMImageLoadingService<TImage>
			where TImage : class
    {
        readonly NMTaskCollapser<TImage> _taskCollapser = new NMTaskCollapser<TImage>("NMLoadRequestCollapser");

        #region INMImageLoadingService implementation

        public Task<TImage> LoadImage (string filePath, NMImageSize size, CancellationToken cancellationToken)
        {
            return _taskCollapser.RunCollapsed (GetCollapseKey (filePath, size), () => {
                // The load gets an empty token, so it does not depend on any one caller's token,
                // which goes to RunCollapsed instead.
                return DoLoadImage (filePath, size, default(CancellationToken));
            }, cancellationToken);
        }

		protected abstract Task<TImage> DoLoadImage (string filePath, NMImageSize size, CancellationToken cancellationToken);

        #endregion

        protected virtual string GetCollapseKey (string filePath, NMImageSize size)
        {
            // For example, "a.png" at 64 by 32 gives "a.png_64-32".
            return filePath + "_" + size.Width.ToString() + "-" + size.Height.ToString ();
        }
    }
}
