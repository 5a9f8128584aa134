/*
 * Declares a generic image cache over reference-type images, where each operation names an image
 * by source URL, key prefix and size. Getting and putting are asynchronous and cancellable,
 * CanPutImage is a synchronous check, and removal reports a boolean outcome.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

namespace QuasaDex.LazyLoading.Core
{
	public interface INMImageCache<TImage> where TImage : class
	{
		#region --- Public properties ---

		bool EnableLogging { get; set; }

		#endregion

		#region --- Public methods ---

		Task<NMCachedImage<TImage>> GetImage (Uri sourceUrl, string cacheKeyPrefix, NMImageSize requiredSize, CancellationToken cancellationToken);

		bool CanPutImage (NMImageSize size, string absoluteFilePath, TImage image);

		Task PutImage (Uri sourceUrl, string cacheKeyPrefix, NMImageSize size, string absoluteFilePath, TImage image, CancellationToken cancellationToken);

		Task<bool> TryRemoveImage (Uri sourceUrl, string cacheKeyPrefix, NMImageSize size);

		#endregion
	}
}
