/*
 * Declares one lookup from an image URL and optional prefix to a file path.
 */
using System;

namespace QuasaDex.LazyLoading.Core
{
    public interface INMDiskCachingLazyLoadingService
    {
        string GetCachedImageFilePathForUrl(Uri imageUrl, string cacheKeyPrefix = null);
    }
}
