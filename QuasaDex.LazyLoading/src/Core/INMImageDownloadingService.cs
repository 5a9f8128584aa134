/*
 * Declares cancellable asynchronous fetching of URL contents as a string, plus synchronous image
 * duplication to a path.
 */
using System;
using System.Threading.Tasks;
using QuasaDex.Misc.Core;
using System.Threading;

namespace QuasaDex.LazyLoading.Core
{
    public interface INMImageDownloadingService
    {
		Task<string> GetUrlContentsAsync(Uri url, CancellationToken cancellationToken);

		string DuplicateImage(Uri url, string filePath);
    }
}
