/*
 * Supplies permissive defaults for the platform permission service: every check reports granted,
 * SSID permission is reported as not required, and the request methods either do nothing or
 * complete at once with true. The three Ensure methods are not virtual. Each one awaits its
 * matching Get...Permissions method, which a subclass may override, and then either runs the
 * callback or throws an exception specific to that permission.
 */
using System;
using System.Threading.Tasks;

namespace NordeLin.Core {

	/// <summary>
	/// This class provides default implementations for the functions
	/// defined in IPlatformPermissionService.
	/// </summary>
	public abstract class AbstractPlatformPermissionService : IPlatformPermissionService
	{
		public virtual bool IsSSIDPermissionRequired() {
			return false;
		}

		public virtual bool IsSSIDPermissionGranted() {
			return true;
		}
	    
		public virtual bool IsCameraPermissionGranted() {
			return true;
		}
	    
		public virtual bool IsNotificationPermissionGranted() {
			return true;
		}

		public virtual bool IsCoarseLocationPermissionGranted() {
			return true;
		}

		public virtual void RequestLocalNetworkAccess(ILocalNetworkResult viewModel) {
		}

		/// <summary>
		/// With the default GetAudioRecordPermissions the callback always runs; a null callback is
		/// skipped and the task still completes successfully.
		/// </summary>
		public async Task EnsureAudioRecordPermissionGranted(Action callback) {
			if (await GetAudioRecordPermissions())
				callback?.Invoke();
			else
				throw new MissingAudioRecordPermissionException();
		}
		
		public async Task EnsureExternalStoragePermissionGranted( Action callback ) {
			if ( await GetExternalStoragePermissions() )
				callback?.Invoke();
			else
				throw new MissingWriteExternalStoragePermissionException();
		}

		public async Task EnsureReadContactsPermissionGranted(Action callback) {
			if ( await GetReadContactsPermissions() )
				callback?.Invoke();
			else
				throw new MissingReadContactsPermissionException();
		}
		
		/// <summary>
		/// Completes synchronously with true; an override returning false makes
		/// EnsureAudioRecordPermissionGranted throw instead of calling back.
		/// </summary>
		public virtual Task<bool> GetAudioRecordPermissions() {
			return Task.FromResult(true);
		}
		
		public virtual Task<bool> GetExternalStoragePermissions() {
			return Task.FromResult(true);
		}

		public virtual Task<bool> GetSSIDPermission() {
			return Task.FromResult(true);
		}

		public virtual Task<bool> GetReadContactsPermissions() {
			return Task.FromResult(true);
		}

		public virtual Task<bool> GrantCameraPermissionsAsync() {
			return Task.FromResult(true);
		}

		public virtual Task<bool> GrantNotificationPermissionsAsync() {
			return Task.FromResult(true);
		}

		public virtual void OpenAppSettings() {
		}
	}
}
