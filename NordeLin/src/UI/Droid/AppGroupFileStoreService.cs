/*
 * Provides the Android side of the app-group file store; writing a file here takes no action.
 */
using Android;
using NordeLin.Library.Core;
using QuasaDex.Core.Droid;

namespace NordeLin.UI.Droid
{
    public class AppGroupFileStoreService : IAppGroupFileStoreService
    {
        public void WriteFile(string fileName, string jsonString)
        {
        }
    }
}
