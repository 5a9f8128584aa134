/*
 * Turns each permission need of the shared code into a runtime request for that one permission,
 * sent through the native permissions service. It awaits the response and returns its IsAllGranted
 * flag. Setup registers this native service, and NordeLinActivity passes each permission answer
 * back to it, which completes the awaited request.
 */
using System.Threading.Tasks;
using Android;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    /// <summary>
    /// Asks Android for the runtime permissions the app's features need; each answer comes back
    /// through the activity on top.
    /// </summary>
    public class PlatformPermissionService : AbstractPlatformPermissionService
    {
        /// <summary>
        /// Each permission has its own request code; the code travels with the request and comes
        /// back with Android's answer, so that answers to different requests can be told apart.
        /// </summary>
        const int AudioRecordRequestCode = 1;
        const int ReadContactsRequestCode = 2;
        const int ExternalStorageRequestCode = 3;

        private readonly INativeRuntimePermissionsService _nativeRuntimePermissionsService;

        public PlatformPermissionService(INativeRuntimePermissionsService nativeRuntimePermissionsService)
        {
            _nativeRuntimePermissionsService = nativeRuntimePermissionsService;
        }

        public override Task<bool> GetAudioRecordPermissions() => Request(AudioRecordRequestCode, Manifest.Permission.RecordAudio);

        public override Task<bool> GetReadContactsPermissions() => Request(ReadContactsRequestCode, Manifest.Permission.ReadContacts);

        public override Task<bool> GetExternalStoragePermissions() => Request(ExternalStorageRequestCode, Manifest.Permission.WriteExternalStorage);

        private async Task<bool> Request(int requestCode, string permission)
        {
            var response = await _nativeRuntimePermissionsService.RequestPermissions(requestCode, new[] { permission });
            return response.IsAllGranted;
        }
    }
}
