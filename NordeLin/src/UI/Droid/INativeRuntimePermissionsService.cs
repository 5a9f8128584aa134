/*
 * Checks Android runtime permissions and requests them under a request code, either awaited as a
 * task or through a callback; OnRequestPermissionsResult receives the system's grant results.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;

namespace NordeLin.UI.Droid
{
	public interface INativeRuntimePermissionsService
	{
		PermissionResponse CheckPermissions(string[] permissions);

		Task<PermissionResponse> RequestPermissions(int requestCode, string[] permissions);

		void RequestPermissions(int requestCode, string[] permissions, Action<PermissionResponse> action);

		void OnRequestPermissionsResult(int requestCode, string[] permission, Permission[] grantResults);
	}
}
