using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Checks and requests the platform permissions the app needs.
    /// </summary>
    public interface IPlatformPermissionService
    {
        bool IsSSIDPermissionRequired();
        bool IsSSIDPermissionGranted();
        bool IsCameraPermissionGranted();
        bool IsNotificationPermissionGranted();
        bool IsCoarseLocationPermissionGranted();
        void RequestLocalNetworkAccess(ILocalNetworkResult viewModel);
        Task EnsureAudioRecordPermissionGranted(Action callback);
        Task EnsureExternalStoragePermissionGranted(Action callback);
        Task EnsureReadContactsPermissionGranted(Action callback);
        Task<bool> GetAudioRecordPermissions();
        Task<bool> GetExternalStoragePermissions();
        Task<bool> GetSSIDPermission();
        Task<bool> GetReadContactsPermissions();
        Task<bool> GrantCameraPermissionsAsync();
        Task<bool> GrantNotificationPermissionsAsync();
        void OpenAppSettings();
    }
}
