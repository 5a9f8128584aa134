/*
 * Declares cancellable asynchronous scaling from one absolute file path into another at a size.
 */
using System.Threading.Tasks;
using QuasaDex.Misc.Core;
using System.Threading;

namespace QuasaDex.LazyLoading.Core
{
    public interface INMImageScalingService
    {
		Task ScaleImage(string inAbsoluteFilePath, string outAbsoluteFilePath, NMImageSize outSize, CancellationToken cancellationToken);
    }
}
