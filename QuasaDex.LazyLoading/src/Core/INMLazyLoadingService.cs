/*
 * Declares the lazy-loading entry point, generic over reference-type images and views, with
 * view-targeted loading, direct cached-image loading and two cancel overloads.
 */
using System;
using QuasaDex.Data.Core;
using QuasaDex.Misc.Core;
using QuasaDex.Network.Core;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using QuasaDex.LazyLoading.Core;

namespace QuasaDex.LazyLoading.Core
{
	public interface INMLazyLoadingService<TImage, TImageView> where TImage : class where TImageView : class
	{
		/// <summary>
		/// Only the URL and view are required: scaling, cached results, clearing the view and
		/// animated assignment default to true.
		/// </summary>
		Task LoadImageAsync(Uri imageUrl, TImageView imageView, bool scaleImage = true, Action<TImage> onImageSet = null, bool allowCachedResult = true, string cacheKeyPrefix = null, bool clearImageViewBeforeLoad = true, string backupKey = null, bool shouldAnimateImageAssignment = true);

		Task<TImage> LoadCachedImageAsync(Uri imageUrl, string cacheKeyPrefix = null);

		void CancelLoading();

		/// <summary>
		/// This overload takes one view, whereas the other takes no argument.
		/// </summary>
		void CancelLoading(TImageView imageView);
	}
}
