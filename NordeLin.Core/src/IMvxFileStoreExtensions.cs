/*
 * Waits for a remote stream and copies its contents into a named file through the MvvmCross file
 * store.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Plugins.File;

namespace NordeLin.Core
{
    public static class IMvxFileStoreExtensions
    {
        public static async Task DownloadFileAsync(this IMvxFileStore fileStore, Task<System.IO.Stream> remoteStream, string fileName)
        {
            using (var inStream = await remoteStream)
            {
                // The copy runs synchronously inside the WriteFile callback, and the input stream
                // is disposed only after WriteFile returns.
                fileStore.WriteFile(fileName, outStream => inStream.CopyTo(outStream));
            }
        }
    }
}
