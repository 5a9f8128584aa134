/*
 * Pairs a loaded image with its cache file's absolute path and that file's last modification time.
 */
using System;
using QuasaDex.Misc.Core;

namespace QuasaDex.LazyLoading.Core
{
    public class NMCachedImage<TImage>
			where TImage : class
    {
        public TImage Image { get; set; }
        public string AbsoluteCacheFilePath { get; set; }
        public DateTime LastFileModificationDate { get; set; }
    }
}
